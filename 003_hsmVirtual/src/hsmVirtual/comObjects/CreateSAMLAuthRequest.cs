namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries a session id and a domain.
    /// </summary>
    public class CreateSAMLAuthRequest
    {
        private string _sid;

        private string _domain;

        public string getSid() => this._sid;

        public string getDomain() => this._domain;
    }
}
