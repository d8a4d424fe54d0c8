/*
 * Encrypts and decrypts strings, byte arrays and string lists with AES-256 in CBC mode, and
 * carries ciphertext as Base64. The key is derived again on each call from a password and salt
 * through PasswordDeriveBytes. The named helpers only pick the salt (the current user SID, the
 * computer SID or the fixed SALT_VALUE) and pass PASSWORD and INITIAL_VECTOR to the four core
 * overloads, so a value decrypts only with the salt it was encrypted under. The core overloads log
 * failures and return null instead of throwing. The last members draw random doubles, strings and
 * integers from the system cryptographic generator.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using log4net;


namespace TelveDex.Helpers
{
    public static class CryptoHelper
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr Destination, int Length);

        /// <summary>
        /// Its ASCII bytes become the AES IV in every overload; AES rejects an IV that is not 16
        /// bytes long, and then each core method logs the error and returns null.
        /// </summary>
        public static string INITIAL_VECTOR
        {
            get
            {
                return "IV_PLACEHOLDER_1";
            }
        }

        /// <summary>
        /// Changing this salt changes the derived key, so values already encrypted under the old
        /// salt stop decrypting.
        /// </summary>
        public static string SALT_VALUE
        {
            get
            {
                return "<SALT_VALUE_PLACEHOLDER>";
            }
        }

        public static string PASSWORD
        {
            get
            {
                return "<PASSWORD_PLACEHOLDER>";
            }
        }

        /// <summary>
        /// The iteration count, HASH_ALGORITHM and the salt must match between encryption and
        /// decryption, or a different key is derived.
        /// </summary>
        public const int PASSWORD_ITERATIONS = 2;
        /// <summary>
        /// KEY_SIZE / 8 = 32 key bytes, which selects AES-256.
        /// </summary>
        private const int KEY_SIZE = 256;
        public const string HASH_ALGORITHM = "SHA1";
        public const bool ENCRYPT = true;
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        
        /// <summary>
        /// Encodes PlainText as UTF-8, encrypts it and returns Base64, or returns null after
        /// logging on any exception. The default PKCS7 padding fills the data to whole 16-byte
        /// blocks: 5 bytes give 16 ciphertext bytes and 24 Base64 characters, and 16 bytes give 32,
        /// because a full padding block is added.
        /// </summary>
        public static string Encrypt(String PlainText, string Password, string SaltValue, string InitialVector)
        {
            try
            {
                byte[] bytesVector = Encoding.ASCII.GetBytes(InitialVector);
                byte[] bytesSalt = Encoding.ASCII.GetBytes(SaltValue);
                byte[] bytesPlain = Encoding.UTF8.GetBytes(PlainText);
                // A fresh PasswordDeriveBytes per call restarts the derivation, so the first 32
                // bytes are the same for the same inputs; that is what lets Decrypt rebuild the
                // same key.
                using (PasswordDeriveBytes passwordDerivation = new PasswordDeriveBytes(Password, bytesSalt, HASH_ALGORITHM, PASSWORD_ITERATIONS))
                {
                    using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
                    {
                        byte[] bytesKey = passwordDerivation.GetBytes(KEY_SIZE / 8);
                        aesProvider.Mode = CipherMode.CBC;
                        ICryptoTransform iCrypyoTransform = aesProvider.CreateEncryptor(bytesKey, bytesVector);
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, iCrypyoTransform, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(bytesPlain, 0, bytesPlain.Length);
                                // Only FlushFinalBlock writes the padded last block, so it must
                                // run before ToArray.
                                cryptoStream.FlushFinalBlock();

                                return Convert.ToBase64String(memoryStream.ToArray());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to encrypt plain text", e);
                log.Debug(e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Runs the same pipeline on raw bytes with no text encoding; to reverse it, Base64-decode
        /// the result and pass the bytes to the byte-array Decrypt.
        /// </summary>
        public static string Encrypt(byte[] inputBytes, string Password, string SaltValue, string InitialVector)
        {
            try
            {
                byte[] bytesVector = Encoding.ASCII.GetBytes(InitialVector);
                byte[] bytesSalt = Encoding.ASCII.GetBytes(SaltValue);
                using (PasswordDeriveBytes passwordDerivation = new PasswordDeriveBytes(Password, bytesSalt, HASH_ALGORITHM, PASSWORD_ITERATIONS))
                {
                    using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
                    {
                        byte[] bytesKey = passwordDerivation.GetBytes(KEY_SIZE / 8);
                        aesProvider.Mode = CipherMode.CBC;
                        ICryptoTransform iCrypyoTransform = aesProvider.CreateEncryptor(bytesKey, bytesVector);
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, iCrypyoTransform, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                                cryptoStream.FlushFinalBlock();

                                return Convert.ToBase64String(memoryStream.ToArray());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to encrypt byte array", e);
                log.Debug(e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Takes raw ciphertext, not Base64, and returns the plaintext bytes Base64-encoded rather
        /// than as text. It returns null after logging on a wrong key, bad padding or a length that
        /// is not a multiple of 16.
        /// </summary>
        public static string Decrypt(byte[] EncryptedBytes, string Password, string SaltValue, string InitialVector)
        {
            try
            {
                byte[] bytesVector = Encoding.ASCII.GetBytes(InitialVector);
                byte[] bytesSalt = Encoding.ASCII.GetBytes(SaltValue);
                using (PasswordDeriveBytes passwordDerivation = new PasswordDeriveBytes(Password, bytesSalt, HASH_ALGORITHM, PASSWORD_ITERATIONS))
                {
                    using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
                    {
                        byte[] bytesKey = passwordDerivation.GetBytes(KEY_SIZE / 8);
                        aesProvider.Mode = CipherMode.CBC;
                        ICryptoTransform iCrypyoTransform = aesProvider.CreateDecryptor(bytesKey, bytesVector);
                        using (MemoryStream memoryStream = new MemoryStream(EncryptedBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, iCrypyoTransform, CryptoStreamMode.Read))
                            {
                                // Padding only adds bytes, so a buffer the size of the ciphertext
                                // holds the plaintext; only the count that Read reports is
                                // encoded.
                                byte[] bytesPlainText = new byte[EncryptedBytes.Length];

                                int lenOfDecryptedBytes = cryptoStream.Read(bytesPlainText, 0, bytesPlainText.Length);

                                return Convert.ToBase64String(bytesPlainText, 0, lenOfDecryptedBytes);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to decrypt byte array", e);
                log.Debug(e.StackTrace);
                return null;
            }
        }

        public static string Decrypt(string PlainText)
        {
            return Decrypt(PlainText, PASSWORD, SystemUtils.GetSid(), INITIAL_VECTOR);
        }

        /// <summary>
        /// Reverses EncryptInBase64: the outer Base64 decodes to the Base64 ciphertext string,
        /// which Decrypt then decodes again. Malformed outer Base64 throws FormatException here,
        /// outside Decrypt's catch.
        /// </summary>
        public static string DecryptCipheredTextInBase64(string cipheredTextInBase64)
        {
            return CryptoHelper.Decrypt(Encoding.UTF8.GetString(Convert.FromBase64String(cipheredTextInBase64)), CryptoHelper.PASSWORD, CryptoHelper.SALT_VALUE, CryptoHelper.INITIAL_VECTOR);
        }

        /// <summary>
        /// The decrypted text must itself be Base64 of UTF-8 text; a null from Decrypt makes
        /// Convert.FromBase64String throw ArgumentNullException to the caller.
        /// </summary>
        public static string DecryptBase64Text(string cipheredText)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(CryptoHelper.Decrypt(cipheredText, CryptoHelper.PASSWORD, CryptoHelper.SALT_VALUE, CryptoHelper.INITIAL_VECTOR)));
        }

        /// <summary>
        /// Adds a second Base64 layer over the ciphertext; a null from Encrypt makes GetBytes throw
        /// ArgumentNullException instead of returning null.
        /// </summary>
        public static string EncryptInBase64(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(CryptoHelper.Encrypt(plainText, CryptoHelper.PASSWORD, CryptoHelper.SALT_VALUE, CryptoHelper.INITIAL_VECTOR)));
        }

        /// <summary>
        /// Inverse of the string Encrypt when password, salt and IV all match; malformed Base64 is
        /// caught like any other failure and gives null.
        /// </summary>
        public static string Decrypt(String PlainText, string Password, string SaltValue, string InitialVector)
        {
            try
            {
                byte[] bytesVector = Encoding.ASCII.GetBytes(InitialVector);
                byte[] bytesSalt = Encoding.ASCII.GetBytes(SaltValue);
                byte[] bytesPlain = Convert.FromBase64String(PlainText);
                using (PasswordDeriveBytes passwordDerivation = new PasswordDeriveBytes(Password, bytesSalt, HASH_ALGORITHM, PASSWORD_ITERATIONS))
                {
                    using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
                    {
                        byte[] bytesKey = passwordDerivation.GetBytes(KEY_SIZE / 8);
                        aesProvider.Mode = CipherMode.CBC;
                        ICryptoTransform iCrypyoTransform = aesProvider.CreateDecryptor(bytesKey, bytesVector);
                        using (MemoryStream memoryStream = new MemoryStream(bytesPlain))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, iCrypyoTransform, CryptoStreamMode.Read))
                            {
                                byte[] bytesPlainText = new byte[bytesPlain.Length];

                                int lenOfDecryptedBytes = cryptoStream.Read(bytesPlainText, 0, bytesPlainText.Length);

                                return Encoding.UTF8.GetString(bytesPlainText, 0, lenOfDecryptedBytes);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to decrypt plain text", e);
                log.Debug(e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Salting with the current user's SID means the result decrypts only through
        /// DecryptCredentials, or the one-argument Decrypt, run as the same account.
        /// </summary>
        public static string EncryptReport(string DecryptedReport)
        {
            return Encrypt(DecryptedReport, PASSWORD, SystemUtils.GetSid(), INITIAL_VECTOR);
        }

        public static string EncryptCredentials(string DecryptedCredentials)
        {
            return Encrypt(DecryptedCredentials, PASSWORD, SystemUtils.GetSid(), INITIAL_VECTOR);
        }

        public static string DecryptCredentials(string EncryptedCredentials)
        {
            return Decrypt(EncryptedCredentials, PASSWORD, SystemUtils.GetSid(), INITIAL_VECTOR);
        }

        /// <summary>
        /// The computer SID salt lets any user on this machine decrypt the value, but not a user on
        /// another machine.
        /// </summary>
        public static string EncryptSetupCredentials(string DecryptedCredentials)
        {
            return Encrypt(DecryptedCredentials, PASSWORD, SystemUtils.GetSidComputer(), INITIAL_VECTOR);
        }

        public static string DecryptSetupCredentials(string EncryptedCredentials)
        {
            return Decrypt(EncryptedCredentials, PASSWORD, SystemUtils.GetSidComputer(), INITIAL_VECTOR);
        }

        /// <summary>
        /// With the fixed salt the key depends only on this class's constants, not on the user or
        /// machine; ServiceComBase encrypts every socket message with this pair.
        /// </summary>
        public static string EncryptToken(string DecryptedToken)
        {
            return Encrypt(DecryptedToken, PASSWORD, SALT_VALUE, INITIAL_VECTOR);
        }

        public static string DecryptToken(string EncryptedToken)
        {
            return Decrypt(EncryptedToken, PASSWORD, SALT_VALUE, INITIAL_VECTOR);
        }

        public static string EncryptTrayCommunication(string DecryptedTrayCommunication)
        {
            return Encrypt(DecryptedTrayCommunication, PASSWORD, SALT_VALUE, INITIAL_VECTOR);
        }

        public static string DecryptTrayCommunication(string EncryptedTrayCommunication)
        {
            return Decrypt(EncryptedTrayCommunication, PASSWORD, SALT_VALUE, INITIAL_VECTOR);
        }

        /// <summary>
        /// Encrypts each item separately and joins the results, dropping the trailing separator, so
        /// two items give "c1:c2". The default ':' never occurs in Base64, so DecryptArray's split
        /// is unambiguous. A null or empty list gives "", and an item whose encryption fails leaves
        /// an empty segment.
        /// </summary>
        public static string EncryptArray(List<string> DecryptedList, char separator = ':')
        {
            StringBuilder listEncrypted = new StringBuilder();
            if (DecryptedList != null && DecryptedList.Count > 0)
            {
                foreach (string listItem in DecryptedList)
                {
                    listEncrypted.Append(Encrypt(listItem, PASSWORD, SALT_VALUE, INITIAL_VECTOR));
                    listEncrypted.Append(separator);
                }
                listEncrypted.Remove(listEncrypted.Length - 1, 1);
            }
            return listEncrypted.ToString();
        }

        /// <summary>
        /// A piece that fails to decrypt becomes a null entry, while a null input throws
        /// NullReferenceException from Split.
        /// </summary>
        public static List<string> DecryptArray(string EncryptedList, char separator = ':')
        {
            List<string> listDecrypted = EncryptedList.Split(separator)
                .Select(item => Decrypt(item, PASSWORD, SALT_VALUE, INITIAL_VECTOR)).ToList();
            return listDecrypted;
        }

        /// <summary>
        /// Returns a uniform double in [0, 1): the top 53 bits of a random 64-bit value divided by
        /// 2^53, the precision a double holds exactly. The largest result is (2^53 - 1) / 2^53.
        /// </summary>
        private static double SecureNextDouble()
        {
            byte[] randomBytes = new byte[8];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            ulong randomValue = BitConverter.ToUInt64(randomBytes, 0) >> 11;
            return randomValue / (double)(1UL << 53);
        }

        /// <summary>
        /// Each of the size characters is an uppercase letter or a digit with about even odds,
        /// lowered at the end when lowerCase is set; a size of 0 or less gives "".
        /// </summary>
        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            char ch;

            for (int i = 0; i < size; i++)
            {
                if (SecureNextDouble() > 0.5)
                {
                    // floor(26 * d + 65) for d in [0, 1) falls in 65..90, 'A' to 'Z'; d = 0.5
                    // gives 78, 'N'.
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * SecureNextDouble() + 65)));
                    builder.Append(ch);
                }
                else
                {
                    // floor(10 * d + 48) falls in 48..57, '0' to '9'; d = 0.37 gives 51, '3'.
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(10 * SecureNextDouble() + 48)));
                    builder.Append(ch);
                }
            }

            if (lowerCase)
                return builder.ToString().ToLower();

            return builder.ToString();
        }

        /// <summary>
        /// Max comes first. The result lies in [min, max) when max &gt; min and is min when the two
        /// are equal; max = 10 and min = 3 give floor(7 * d) in 0..6, so 3..9.
        /// </summary>
        public static int RandomInt(int max, int min)
        {
            int valor = Convert.ToInt32(Math.Floor((max - min) * SecureNextDouble()) + min);

            return valor;
        }

    }
}
