using System.Security.Cryptography;
using System.Text;
using TelveDex.Helpers;

namespace Encrypt
{
    /// <summary>
    /// AES (CBC) for the service's local channels; the key is derived from CryptoHelper's key
    /// material the way CryptoHelper derives its keys. The class has no state beyond its sizes.
    /// </summary>
    public class ServiceCrypt
    {
        public ServiceCrypt()
        {
        }

        /// <summary>
        /// Block size in bytes; 16 bytes is 128 bits.
        /// </summary>
        const int _block_size = 16;
        /// <summary>
        /// Key length in bytes; 32 bytes is 256 bits.
        /// </summary>
        const int _key_len = 32;

        public static byte[] InternalEncrypt(byte[] data)
        {
            return Transform(data, true);
        }

        public static byte[] InternalDecrypt(byte[] data)
        {
            return Transform(data, false);
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            using (PasswordDeriveBytes derivation = new PasswordDeriveBytes(CryptoHelper.PASSWORD, Encoding.ASCII.GetBytes(CryptoHelper.SALT_VALUE), CryptoHelper.HASH_ALGORITHM, CryptoHelper.PASSWORD_ITERATIONS))
            using (Aes aes = new AesCryptoServiceProvider())
            {
                aes.BlockSize = _block_size * 8;
                aes.KeySize = _key_len * 8;
                aes.Mode = CipherMode.CBC;
                byte[] key = derivation.GetBytes(_key_len);
                byte[] iv = Encoding.ASCII.GetBytes(CryptoHelper.INITIAL_VECTOR);
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }

}
