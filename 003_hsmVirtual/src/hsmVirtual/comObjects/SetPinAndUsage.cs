namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries the PIN and usage reason for one certificate, or marks that the user cancelled.
    /// </summary>
    public class SetPinAndUsage
    {
        private string _sid;
        private string _certificate_id;
        private string _pin;
        private string _usage_reason;

        private bool _user_cancelled;

        public string getSid() => this._sid;

        public string getCertificateId() => this._certificate_id;

        public string getPin() => this._pin;

        public string getUsageReason() => this._usage_reason;

        public bool isUserCancelled() => this._user_cancelled;
    }
}
