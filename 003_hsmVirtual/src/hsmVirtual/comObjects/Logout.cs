namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries only the session id.
    /// </summary>
    public class Logout
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public Logout(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
        }

        private string _sid;

        public string getSid() => this._sid;
    }
}
