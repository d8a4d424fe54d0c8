namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries only the session id.
    /// </summary>
    public class CheckConnectivity
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public CheckConnectivity(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
        }

        private string _sid;

        public string getSid() => this._sid;
    }
}
