/*
 * Builds the CheckConnectivity request,
 * <TrayIconCall><CheckConnectivity><sid>…</sid></CheckConnectivity></TrayIconCall> after an XML
 * 1.0 declaration, and returns it as one string through InnerXml.
 */
namespace TelveDex
{
    using System.Xml;

    public class XmlCheckConnectivity
    {
        private string _sid = null;
        
        public XmlCheckConnectivity(string sid)
        {
            this._sid = sid;
        }

        public string ToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

            xmlDoc.AppendChild(xmldecl);

            XmlElement checkCall = xmlDoc.CreateElement("TrayIconCall");
            xmlDoc.AppendChild(checkCall);

            XmlElement login = xmlDoc.CreateElement("CheckConnectivity");
            checkCall.AppendChild(login);

            XmlElement sid = xmlDoc.CreateElement("sid");
            // InnerText escapes markup characters, so a SID containing '<' or '&' cannot break the
            // document.
            sid.InnerText = this._sid;
            login.AppendChild(sid);

            return xmlDoc.InnerXml;
        }
    }
}
