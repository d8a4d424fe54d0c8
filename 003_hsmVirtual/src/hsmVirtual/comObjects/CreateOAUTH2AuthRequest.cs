/*
 * Carries the sid and domain read from a request message by RTProcessHandler.getXmlValue. Both are
 * set once in the constructor and returned unchanged by the getters.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class CreateOAUTH2AuthRequest
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public CreateOAUTH2AuthRequest(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._domain = RTCore.RTProcessHandler.getXmlValue(message, "domain");
        }

        private string _sid;

        private string _domain;

        public string getSid() => this._sid;

        public string getDomain() => this._domain;
    }
}
