namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Selects a certificate by its hash within a session.
    /// </summary>
    public class GetPublicCertificate
    {
        private string _sid;

        private string _certificateHash;

        public string getSid() => this._sid;

        public string getCertificateHash() => this._certificateHash;
    }
}
