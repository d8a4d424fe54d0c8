namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries the session id with the current and new passwords.
    /// </summary>
    public class ChangePassword
    {
        private string _sid;

        private string _currentPassword;

        private string _newPassword;

        public string getSid() => this._sid;

        public string getCurrentPassword() => this._currentPassword;

        public string getNewPassword() => this._newPassword;
    }
}
