/*
 * Holds the sid, currentUrl, postData and pid read from a message. Each getter returns one of
 * these values, with postData returned by getCurrentPostData.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class MonitorParser
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public MonitorParser(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._currentUrl = RTCore.RTProcessHandler.getXmlValue(message, "currentUrl");
            this._post_data = RTCore.RTProcessHandler.getXmlValue(message, "postData");
            // A pid that is missing, or is not a whole number within int range, leaves getPid
            // returning 0.
            int.TryParse(RTCore.RTProcessHandler.getXmlValue(message, "pid"), out this._pid);
        }

        private int _pid;

        private string _sid;

        private string _currentUrl;

        private string _post_data;

        public int getPid() => this._pid;

        public string getCurrentUrl() => this._currentUrl;

        public string getCurrentPostData() => this._post_data;

        public string getSid() => this._sid;
    }
}
