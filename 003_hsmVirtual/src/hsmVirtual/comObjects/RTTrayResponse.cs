namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Reply to the tray client: the result is always kept as a string, and optional auth fields
    /// stay null until their setters are called.
    /// </summary>
    public class RTTrayResponse
    {
        public RTTrayResponse(string result) => this._result = result;

        /// <summary>
        /// Stores the number as decimal text, so 3 becomes "3".
        /// </summary>
        public RTTrayResponse(int result) => this._result = result.ToString();

        public void SetRequestAuth(string requestAuth) => this._requestAuth = requestAuth;

        public void SetRequestAuthId(string requestAuthId) => this._requestAuthId = requestAuthId;

        public void SetPersonalToken(string token) => this._personal_token = token;

        public void SetUsername(string username) => this._username = username;

        public void SetClientId(string clientId) => this._clientId = clientId;

        /// <summary>
        /// The client secret is carried in this reply object.
        /// </summary>
        public void SetClientSecret(string clientSecret) => this._clientSecret = clientSecret;

        public void SetAuthorizationEndpoint(string authorizationEndpoint) => this._authorizationEndpoint = authorizationEndpoint;

        public void SetTokenRequestEndpoint(string tokenRequestEndpoint) => this._tokenRequestEndpoint = tokenRequestEndpoint;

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
