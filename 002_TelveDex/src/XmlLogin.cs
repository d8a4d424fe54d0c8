/*
 * Builds the login request, <LocalUsersCall><Login> with sid, Username and Password children in
 * that order, after an XML 1.0 declaration, and returns it as one string. The password goes into
 * the XML as given; ServiceComBase encrypts the whole message before sending it.
 */
namespace TelveDex
{
    using System.Xml;

    public class XmlLogin
    {
        private string _sid = null;
        private string _username = null;
        private string _password = null;

        public XmlLogin(string sid, string username, string password)
        {
            this._sid = sid;
            this._username = username;
            this._password = password;
        }

        public string ToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

            xmlDoc.AppendChild(xmldecl);

            XmlElement userCall = xmlDoc.CreateElement("LocalUsersCall");
            xmlDoc.AppendChild(userCall);

            XmlElement login = xmlDoc.CreateElement("Login");
            userCall.AppendChild(login);

            XmlElement sid = xmlDoc.CreateElement("sid");
            sid.InnerText = this._sid;
            login.AppendChild(sid);

            XmlElement username = xmlDoc.CreateElement("Username");
            username.InnerText = this._username;
            login.AppendChild(username);

            // InnerText escapes characters such as '<' and '&', so any password text stays a
            // single text node.
            XmlElement password = xmlDoc.CreateElement("Password");
            password.InnerText = this._password;
            login.AppendChild(password);

            return xmlDoc.InnerXml;
        }
    }
}
