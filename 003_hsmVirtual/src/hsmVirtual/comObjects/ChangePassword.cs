/*
 * Wraps a password change request. The constructor pulls sid, currentPassword and newPassword from
 * the message text through RTProcessHandler.getXmlValue, and the getters return them unchanged.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class ChangePassword
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public ChangePassword(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._currentPassword = RTCore.RTProcessHandler.getXmlValue(message, "currentPassword");
            this._newPassword = RTCore.RTProcessHandler.getXmlValue(message, "newPassword");
        }

        /// <summary>
        /// The fields are set only in the constructor, so an instance does not change after it is
        /// built.
        /// </summary>
        private string _sid;

        private string _currentPassword;

        private string _newPassword;

        public string getSid() => this._sid;

        public string getCurrentPassword() => this._currentPassword;

        public string getNewPassword() => this._newPassword;
    }
}
