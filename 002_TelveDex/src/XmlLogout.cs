/*
 * Builds the logout request, <LocalUsersCall><Logout><sid>…</sid></Logout></LocalUsersCall> after
 * an XML 1.0 declaration. It shares its root element with the login request and differs only in
 * the child element's name and in carrying just the SID.
 */
namespace TelveDex
{
    using System.Xml;

    public class XmlLogout
    {
        private string _sid = null;
        
        public XmlLogout(string sid)
        {
            this._sid = sid;
        }

        public string ToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

            xmlDoc.AppendChild(xmldecl);

            XmlElement logoutCall = xmlDoc.CreateElement("LocalUsersCall");
            xmlDoc.AppendChild(logoutCall);

            XmlElement logout = xmlDoc.CreateElement("Logout");
            logoutCall.AppendChild(logout);

            XmlElement sid = xmlDoc.CreateElement("sid");
            sid.InnerText = this._sid;
            logout.AppendChild(sid);

            return xmlDoc.InnerXml;
        }
    }
}
