using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace RTService.Helpers
{
    public static class X509Certificate2Helper
    {
        /// <summary>
        /// The key is exported by CNG (RSACng). A certificate without an RSA key gives null here
        /// and the next member access throws.
        /// </summary>
        public static byte[] GetRsaPublicBlobFromX509Certificate2(X509Certificate2 x509Certificate2)
        {
            RSA rsa = x509Certificate2.GetRSAPublicKey();
            if (!(rsa is RSACng))
            {
                // Mono has no CNG: the same BCRYPT_RSAKEY_BLOB ("RSA1", bit length, exponent and modulus sizes, 0, 0, exponent, modulus) from the key's parameters.
                RSAParameters key = rsa.ExportParameters(false);
                var blob = new System.IO.MemoryStream();
                foreach (int field in new[] { 0x31415352, key.Modulus.Length * 8, key.Exponent.Length, key.Modulus.Length, 0, 0 })
                {
                    blob.Write(System.BitConverter.GetBytes(field), 0, 4);
                }
                blob.Write(key.Exponent, 0, key.Exponent.Length);
                blob.Write(key.Modulus, 0, key.Modulus.Length);
                return blob.ToArray();
            }
            return ((RSACng)rsa).Key.Export(new CngKeyBlobFormat("RSAPUBLICBLOB"));
        }

        public static byte[] GetProperty(X509Certificate2 x509Certificate2, string propertyName)
        {
            RSA rsa = x509Certificate2.GetRSAPublicKey();
            if (!(rsa is RSACng))
            {
                // Mono has no CNG: what CNG gives for an RSA key, from the key's parameters; null for a property it lacks.
                switch (propertyName)
                {
                    case "Length": return System.BitConverter.GetBytes(rsa.ExportParameters(false).Modulus.Length * 8);
                    case "Algorithm Group":
                    case "Algorithm Name": return System.Text.Encoding.Unicode.GetBytes("RSA\0");
                    default: return null;
                }
            }
            return ((RSACng)rsa).Key.GetProperty(propertyName, CngPropertyOptions.None).GetValue();
        }

        /// <summary>
        /// The certificate from the base64 text the server gives.
        /// </summary>
        public static X509Certificate2 FromBase64Text(string x509Base64)
        {
            try { return new X509Certificate2(System.Text.Encoding.UTF8.GetBytes(x509Base64)); }
            // Mono does not read base64 text as a certificate: decode it first.
            catch (CryptographicException) { return new X509Certificate2(System.Convert.FromBase64String(x509Base64)); }
        }
    }
}
