/*
 * Holds the sid, Username and Password read from a login message. The element names are looked up
 * with the capitalisation shown, and each getter returns its field unchanged for the life of the
 * object.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class Login
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public Login(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._username = RTCore.RTProcessHandler.getXmlValue(message, "Username");
            this._password = RTCore.RTProcessHandler.getXmlValue(message, "Password");
        }

        private string _sid;

        private string _username;

        private string _password;

        public string getSid() => this._sid;

        public string getUsername() => this._username;

        public string getPassword() => this._password;
    }
}
