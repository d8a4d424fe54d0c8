/*
 * Holds the sid, certificateId, pin, usageReason and a cancel flag read from a message. Each value
 * is returned unchanged by its getter.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class SetPinAndUsage
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public SetPinAndUsage(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._certificate_id = RTCore.RTProcessHandler.getXmlValue(message, "certificateId");
            this._pin = RTCore.RTProcessHandler.getXmlValue(message, "pin");
            this._usage_reason = RTCore.RTProcessHandler.getXmlValue(message, "usageReason");
            // Only the text true, in any letter case, sets the cancel flag. A missing element, "1"
            // and "yes" all leave the flag false, since Equals with a null argument returns false.
            this._user_cancelled = "true".Equals(RTCore.RTProcessHandler.getXmlValue(message, "userCancelled"), System.StringComparison.OrdinalIgnoreCase);
        }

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
