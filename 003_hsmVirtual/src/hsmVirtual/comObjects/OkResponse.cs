/*
 * Reports whether an operation worked, together with an error text, as a small XML reply.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class OkResponse
    {
        public OkResponse(bool ok, string error)
        {
            this._ok = ok;
            this._error = error;
        }

        /// <summary>
        /// &lt;OkResponse&gt;&lt;ok&gt;true|false&lt;/ok&gt;&lt;error&gt;...&lt;/error&gt;&lt;/OkResponse&gt;
        /// </summary>
        public string toXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("OkResponse");
            doc.AppendChild(root);
            // ok is written as the lowercase text true or false.
            root.AppendChild(doc.CreateElement("ok")).InnerText = this._ok ? "true" : "false";
            // A null error still produces an empty error element, so the reply always has both
            // children.
            root.AppendChild(doc.CreateElement("error")).InnerText = this._error ?? "";
            return doc.OuterXml;
        }

        private bool _ok;

        private string _error;
    }
}
