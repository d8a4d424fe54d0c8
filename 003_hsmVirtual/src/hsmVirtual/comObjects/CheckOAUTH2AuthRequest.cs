/*
 * Carries the sid and authRequestId that RTProcessHandler.getXmlValue reads from a request
 * message. The object does not change once built, and its getters return the values as read.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class CheckOAUTH2AuthRequest
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public CheckOAUTH2AuthRequest(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._authRequestId = RTCore.RTProcessHandler.getXmlValue(message, "authRequestId");
        }

        private string _sid;

        private string _authRequestId;

        public string getSid() => this._sid;

        public string getAuthRequestId() => this._authRequestId;
    }
}
