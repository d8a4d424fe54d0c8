namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// The result is an int whose meaning is not defined here.
    /// </summary>
    public class HeartBeat
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public HeartBeat(string message)
        {
            this._token = RTCore.RTProcessHandler.getXmlValue(message, "token");
        }

        private string _token;

        private int _heartBeatResult;

        public int getHeartBeatResult() => this._heartBeatResult;

        public string getToken() => this._token;
    }
}
