namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries a session id with the user's credentials.
    /// </summary>
    public class Login
    {
        private string _sid;

        private string _username;

        private string _password;

        public string getSid() => this._sid;

        public string getUsername() => this._username;

        public string getPassword() => this._password;
    }
}
