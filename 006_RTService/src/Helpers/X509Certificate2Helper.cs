using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace RTService.Helpers
{
    public static class X509Certificate2Helper
    {
        /// <summary>
        /// The cast requires the key to be RSACng. A certificate without an RSA key gives null here
        /// and the next member access throws.
        /// </summary>
        public static byte[] GetRsaPublicBlobFromX509Certificate2(X509Certificate2 x509Certificate2)
        {
            return ((RSACng)x509Certificate2.GetRSAPublicKey()).Key.Export(new CngKeyBlobFormat("RSAPUBLICBLOB"));
        }

        public static byte[] GetProperty(X509Certificate2 x509Certificate2, string propertyName)
        {
            return ((RSACng)x509Certificate2.GetRSAPublicKey()).Key.GetProperty(propertyName, CngPropertyOptions.None).GetValue();
        }
    }
}
