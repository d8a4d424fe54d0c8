namespace FenraLia.Interfaces
{
    /// <summary>
    /// The tray side of the service's comObjects.CertificateInfo: one certificate of the user, as
    /// ServiceCom.getUserCertificates reads it from the service's JSON (same field names).
    /// </summary>
    public class CertificateInfo
    {
        public string _id;
        public string _x509_64;
        public string _container_name;
        public string _certificate_alias;
        public bool _needPin;
        public bool _usage_reason;
        public bool _modificablePin;
        public int _certificate_type;
    }
}
