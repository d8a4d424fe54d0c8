/*
 * Loads a fixed PFX certificate at type initialization and exports a certificate's RSA public key
 * as a CNG public-key blob.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace DalneTo.Helpers
{
    public static class X509Certificate2Helper
    {
        public static X509Certificate2 DemoCertificate = new X509Certificate2(
            @"c:\demo.user@company.example.pfx",
            "<certificate-password>");

        public static byte[] GetRsaPublicBlobFromX509Certificate2(X509Certificate2 x509Certificate2)
        {
            // The cast throws when the key is not CNG-backed.
            RSACng rsaCom = (RSACng)x509Certificate2.GetRSAPublicKey();
            return rsaCom.Key.Export(new CngKeyBlobFormat("RSAPUBLICBLOB"));
        }
    }
}
