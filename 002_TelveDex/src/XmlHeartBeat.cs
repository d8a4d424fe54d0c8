/*
 * Builds the heartbeat request,
 * <HeartBeatCall><HeartBeat><token>…</token></HeartBeat></HeartBeatCall> after an XML 1.0
 * declaration; unlike the other requests it carries a token and no SID.
 */
namespace TelveDex
{
    using System.Xml;

    public class XmlHeartBeat
    {
        private string _token = null;

        public XmlHeartBeat(string token)
        {
            this._token = token;
        }

        public string ToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

            xmlDoc.AppendChild(xmldecl);

            XmlElement logintCall = xmlDoc.CreateElement("HeartBeatCall");
            xmlDoc.AppendChild(logintCall);

            XmlElement login = xmlDoc.CreateElement("HeartBeat");
            logintCall.AppendChild(login);

            XmlElement sid = xmlDoc.CreateElement("token");
            // InnerText escapes markup characters, so the token text cannot change the element
            // structure.
            sid.InnerText = this._token;
            login.AppendChild(sid);

            return xmlDoc.InnerXml;
        }
    }
}
