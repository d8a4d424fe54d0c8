/*
 * Gathers the values of a verification request: sid, user password, certificate PIN, full name,
 * email, token, a new-user flag and two numeric ids, each returned unchanged by its getter.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class Verify
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public Verify(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._userPassword = RTCore.RTProcessHandler.getXmlValue(message, "userPassword");
            this._certificatePin = RTCore.RTProcessHandler.getXmlValue(message, "certificatePin");
            // The userFullName element is stored in _userName and returned by getUserName.
            this._userName = RTCore.RTProcessHandler.getXmlValue(message, "userFullName");
            this._userEmail = RTCore.RTProcessHandler.getXmlValue(message, "userEmail");
            this._userToken = RTCore.RTProcessHandler.getXmlValue(message, "userToken");
            // isNewUser is true only for the text true in any letter case; anything else,
            // including a missing element, gives false.
            this._isNewUser = "true".Equals(RTCore.RTProcessHandler.getXmlValue(message, "isNewUser"), System.StringComparison.OrdinalIgnoreCase);
            // policyId and templateId fall back to 0 when absent or not a whole number in int
            // range; for example, "12a" and "3000000000" both give 0.
            int.TryParse(RTCore.RTProcessHandler.getXmlValue(message, "policyId"), out this._policyId);
            int.TryParse(RTCore.RTProcessHandler.getXmlValue(message, "templateId"), out this._templateId);
        }

        private string _sid;

        private bool _isNewUser;

        private int _policyId;

        private string _userPassword;

        private string _certificatePin;

        private string _userName;

        private string _userEmail;

        private string _userToken;

        private int _templateId;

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
