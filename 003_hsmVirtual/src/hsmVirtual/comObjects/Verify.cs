namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries the session, user details, secrets and the policy and template ids read through
    /// getters.
    /// </summary>
    public class Verify
    {
        private string _sid;

        private bool _isNewUser;

        private int _policyId;

        private string _userPassword;

        private string _certificatePin;

        private string _userName;

        private string _userEmail;

        private string _userToken;

        private int _templateId;

        /// <summary>
        /// Every field is private and has no setter, so values are filled from outside this code.
        /// </summary>
        public string getSid() => this._sid;

        public bool getIsNewUser() => this._isNewUser;

        public int getPolicyId() => this._policyId;

        public int getTemplateId() => this._templateId;

        public string getUserPassword() => this._userPassword;

        public string getCertificatePin() => this._certificatePin;

        public string getUserName() => this._userName;

        public string getUserEmail() => this._userEmail;

        public string getUserToken() => this._userToken;
    }
}
