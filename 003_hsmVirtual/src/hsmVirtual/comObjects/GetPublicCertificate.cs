/*
 * Carries the sid and certificateHash read from a request message by RTProcessHandler.getXmlValue.
 * The constructor sets both fields once, and the two getters return them unchanged.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class GetPublicCertificate
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public GetPublicCertificate(string message)
        {
            this._sid = RTCore.RTProcessHandler.getXmlValue(message, "sid");
            this._certificateHash = RTCore.RTProcessHandler.getXmlValue(message, "certificateHash");
        }

        private string _sid;

        private string _certificateHash;

        public string getSid() => this._sid;

        public string getCertificateHash() => this._certificateHash;
    }
}
