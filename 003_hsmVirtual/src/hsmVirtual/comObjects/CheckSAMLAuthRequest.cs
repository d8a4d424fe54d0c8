namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries a session id and the auth request id to check.
    /// </summary>
    public class CheckSAMLAuthRequest
    {
        private string _sid;

        private string _authRequestId;

        public string getSid() => this._sid;

        public string getAuthRequestId() => this._authRequestId;
    }
}
