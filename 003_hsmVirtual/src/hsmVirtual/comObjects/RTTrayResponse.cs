/*
 * Collects the fields of a reply through its setters: the result code or text, plus optional auth
 * request, token, user, client and endpoint values. ToXml writes these as child elements of an
 * RTTrayResponse root.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class RTTrayResponse
    {
        /// <summary>
        /// A text result is kept as given. The int overload stores its decimal text, so 0 becomes
        /// "0".
        /// </summary>
        public RTTrayResponse(string result) => this._result = result;

        public RTTrayResponse(int result) => this._result = result.ToString();

        public void SetRequestAuth(string requestAuth) => this._requestAuth = requestAuth;

        public void SetRequestAuthId(string requestAuthId) => this._requestAuthId = requestAuthId;

        public void SetPersonalToken(string token) => this._personal_token = token;

        public void SetUsername(string username) => this._username = username;

        public void SetClientId(string clientId) => this._clientId = clientId;

        public void SetClientSecret(string clientSecret) => this._clientSecret = clientSecret;

        public void SetAuthorizationEndpoint(string authorizationEndpoint) => this._authorizationEndpoint = authorizationEndpoint;

        public void SetTokenRequestEndpoint(string tokenRequestEndpoint) => this._tokenRequestEndpoint = tokenRequestEndpoint;

        /// <summary>
        /// The reply as TelveDex.RTTrayResponse reads it: one element per field that is set.
        /// </summary>
        public string ToXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("RTTrayResponse");
            doc.AppendChild(root);
            // Names and values alternate: each even index holds an element name and the next index
            // holds its value. Adding a field means adding both entries, or the loop pairs every
            // later name with the wrong value. The element order follows this array, not the order
            // in which the setters ran.
            string[] fields = { "result", this._result, "personaltoken", this._personal_token, "requestAuth", this._requestAuth,
                "requestAuthId", this._requestAuthId, "username", this._username, "clientId", this._clientId, "clientSecret", this._clientSecret,
                "authorizationEndpoint", this._authorizationEndpoint, "tokenRequestEndpoint", this._tokenRequestEndpoint };
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Null fields are omitted, so only the result is written unless a setter ran, and
                // a null result from the string constructor is left out too. An empty string still
                // produces an empty element.
                if (fields[i + 1] != null)
                {
                    // Setting InnerText escapes characters such as < and & in the values.
                    root.AppendChild(doc.CreateElement(fields[i])).InnerText = fields[i + 1];
                }
            }
            return doc.OuterXml;
        }

        private string _result;

        private string _personal_token;

        private string _requestAuth;

        private string _requestAuthId;

        private string _username;

        private string _clientId;

        private string _clientSecret;

        private string _authorizationEndpoint;

        private string _tokenRequestEndpoint;
    }
}
