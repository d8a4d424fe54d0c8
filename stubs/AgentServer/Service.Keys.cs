// Stand-in for the agent web service: the operations on the users' keys. initSession opens a
// crypto session for a logged-in user (by session token); allowUrl, lunaProxy/cspProxy (CryptoAPI calls
// as ActionMessageCSP_p_1_0 XML) and pkcs11Proxy (ActionMessagePKCS11_p_1_0 XML) work in it;
// NCryptSignHash / NCryptDecrypt take the KSP models with their fields encrypted by 002's CryptoHelper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;

namespace AgentServer
{
    class CryptoSession { public string Token; public User User; public Cert Key; public readonly Dictionary<ulong, object> Handles = new Dictionary<ulong, object>(); }

    class HashState { public Cert Cert; public HashAlgorithmName Algorithm; public readonly MemoryStream Data = new MemoryStream(); }

    class UserKey { public Cert Cert; public ulong Spec; }

    public partial class Service
    {
        // CryptoAPI error codes (winerror.h) and PKCS#11 return values.
        const uint NTE_BAD_UID = 0x80090001, NTE_BAD_HASH = 0x80090002, NTE_BAD_KEY = 0x80090003, NTE_BAD_DATA = 0x80090005, NTE_BAD_ALGID = 0x80090008, NTE_BAD_TYPE = 0x8009000A,
            NTE_NO_KEY = 0x8009000D, NTE_BAD_KEYSET = 0x80090016, NTE_NOT_SUPPORTED = 0x80090029, SCARD_W_WRONG_CHV = 0x8010006B;
        const ulong CKR_OK = 0, CKR_ARGUMENTS_BAD = 7, CKR_DATA_INVALID = 0x20, CKR_FUNCTION_NOT_SUPPORTED = 0x54, CKR_KEY_HANDLE_INVALID = 0x60, CKR_PIN_INCORRECT = 0xA0, CKR_SESSION_HANDLE_INVALID = 0xB3;
        static readonly Dictionary<ulong, HashAlgorithmName> AlgIds = new Dictionary<ulong, HashAlgorithmName>
            { [0x8003] = HashAlgorithmName.MD5, [0x8004] = HashAlgorithmName.SHA1, [0x800c] = HashAlgorithmName.SHA256, [0x800d] = HashAlgorithmName.SHA384, [0x800e] = HashAlgorithmName.SHA512 };
        // DER DigestInfo prefixes (PKCS#1) of the hashes a CKM_RSA_PKCS signature may carry.
        static readonly Dictionary<string, HashAlgorithmName> DigestInfos = new Dictionary<string, HashAlgorithmName>
        {
            ["3021300906052B0E03021A05000414"] = HashAlgorithmName.SHA1, ["3031300D060960864801650304020105000420"] = HashAlgorithmName.SHA256,
            ["3041300D060960864801650304020205000430"] = HashAlgorithmName.SHA384, ["3051300D060960864801650304020305000440"] = HashAlgorithmName.SHA512,
        };
        readonly Dictionary<string, CryptoSession> cryptoSessions = new Dictionary<string, CryptoSession>();
        ulong lastHandle;

        /// <summary>A new session id for a live session token (null otherwise); with stream, the user's
        /// certificates as getCertHashList(PRIVATE) lists them, in UTF-8.</summary>
        KeyValuePair<string, MemoryStream> InitSession(string token, bool stream)
        {
            if (!sessions.TryGetValue(token ?? "", out var user)) return new KeyValuePair<string, MemoryStream>(null, null);
            string id = Guid.NewGuid().ToString("N");
            cryptoSessions[id] = new CryptoSession { Token = token, User = user };
            return new KeyValuePair<string, MemoryStream>(id, stream ? new MemoryStream(Encoding.UTF8.GetBytes(HashList(user, CertificateType.PRIVATE))) : null);
        }

        /// <summary>The crypto session, while its user's session token is live.</summary>
        CryptoSession Crypto(string id) => cryptoSessions.TryGetValue(id ?? "", out var s) && sessions.ContainsKey(s.Token) ? s : null;

        ALLOW_URL AllowUrl(string sessionId, string url) => Crypto(sessionId) == null ? ALLOW_URL.SESSION_EXPIRED
            : Uri.TryCreate(url, UriKind.Absolute, out var uri) && allowedHosts.Contains(uri.Host) ? ALLOW_URL.ALLOW_URLMember : ALLOW_URL.BLOCK_URL;

        /// <summary>The user's certificate a container names: its SHA-1 thumbprint, or "rt...-thumbprint" as the
        /// KSP controller reads container names.</summary>
        Cert FindCert(User user, string container)
        {
            Match match = Regex.Match(container ?? "", "^rt.*-(.+)$");
            string thumbprint = match.Success ? match.Groups[1].Value : container;
            return certs.FirstOrDefault(c => user != null && c.Owner == user && c.X509.Thumbprint.Equals(thumbprint, StringComparison.OrdinalIgnoreCase));
        }

        ulong NewHandle(CryptoSession session, object value)
        {
            session.Handles[++lastHandle] = value;
            return lastHandle;
        }

        /// <summary>A CryptoAPI call: the message comes back with _response, _lastError (0 or the winerror
        /// code) and its out fields set.</summary>
        string Csp(string sessionId, string call)
        {
            var doc = new XmlDocument();
            doc.LoadXml(call);
            string Get(string name) => doc.DocumentElement[name]?.InnerText;
            void Set(string name, object value) => (doc.DocumentElement[name] ?? doc.DocumentElement.AppendChild(doc.CreateElement(name))).InnerText = value.ToString();
            ulong Handle(string name) => ulong.TryParse(Get(name), out var h) ? h : 0;
            CryptoSession session = Crypto(sessionId);
            uint error = 0;
            if (session == null)
            {
                Set("_errorMessage", "SESSION_EXPIRED");
                error = NTE_BAD_UID;
            }
            else
            {
                int function = int.Parse(Get("_functionCall"));
                // The handle the call works on: the context's, the key's or the hash's.
                ulong handle = Handle(new[] { 2, 14, 18 }.Contains(function) ? "_phProv" : new[] { 3, 6, 8 }.Contains(function) ? "_hKey" : "_hHash");
                session.Handles.TryGetValue(handle, out object target);
                var hash = target as HashState;
                var key = target as UserKey;
                switch (function)
                {
                    case 1: // CryptAcquireContext
                        // Only _szContainer is read, and provider name, type and flags are
                        // ignored. So a CRYPT_VERIFYCONTEXT call with no container, which
                        // CryptoAPI grants, gets NTE_BAD_KEYSET here.
                        Cert cert = FindCert(session.User, Get("_szContainer"));
                        if (cert == null) error = NTE_BAD_KEYSET;
                        else Set("_phProv", NewHandle(session, cert));
                        break;
                    case 2: // CryptCreateHash
                        if (!(target is Cert owner)) error = NTE_BAD_UID;
                        else if (!AlgIds.TryGetValue(Handle("_algid"), out var algorithm)) error = NTE_BAD_ALGID;
                        else Set("_hHash", NewHandle(session, new HashState { Cert = owner, Algorithm = algorithm }));
                        break;
                    case 15: // CryptHashData
                        byte[] data = Convert.FromBase64String(Get("_pbData64") ?? "");
                        if (hash == null) error = NTE_BAD_HASH;
                        else hash.Data.Write(data, 0, data.Length);
                        break;
                    case 22: // CryptSignHash: PKCS#1 v1.5, in CryptoAPI's little-endian byte order
                        if (hash == null) error = NTE_BAD_HASH;
                        else if (hash.Cert.Has("pin") && Get("_pin") != hash.Cert.Pin) error = SCARD_W_WRONG_CHV;
                        else
                        {
                            // The kept data is signed, but the hash stays open afterwards, so
                            // CryptHashData can still add data. In CryptoAPI, CryptSignHash
                            // finishes the hash object.
                            byte[] signature = hash.Cert.X509.GetRSAPrivateKey().SignData(hash.Data.ToArray(), hash.Algorithm, RSASignaturePadding.Pkcs1);
                            Array.Reverse(signature);
                            Set("_pbSignature64", Convert.ToBase64String(signature));
                            Set("_dwSigLen", signature.Length);
                        }
                        break;
                    case 14: // CryptGetUserKey: AT_KEYEXCHANGE (1) or AT_SIGNATURE (2) of the context's certificate
                        if (!(target is Cert keyOwner)) error = NTE_BAD_UID;
                        else if (Handle("_dwKeySpec") != 1 && Handle("_dwKeySpec") != 2) error = NTE_NO_KEY;
                        else Set("_hUserKey", NewHandle(session, new UserKey { Cert = keyOwner, Spec = Handle("_dwKeySpec") }));
                        break;
                    case 8: // CryptExportKey: PUBLICKEYBLOB (BLOBHEADER, RSAPUBKEY, little-endian modulus)
                        if (key == null) error = NTE_BAD_KEY;
                        else if (Handle("_dwBlobType") != 6) error = NTE_BAD_TYPE;
                        else
                        {
                            var publicKey = new RSACryptoServiceProvider();
                            publicKey.ImportParameters(key.Cert.X509.GetRSAPublicKey().ExportParameters(false));
                            byte[] blob = publicKey.ExportCspBlob(false);
                            BitConverter.GetBytes(key.Spec == 2 ? 0x2400 : 0xA400).CopyTo(blob, 4); // CALG_RSA_SIGN / CALG_RSA_KEYX
                            Set("_pbData64", Convert.ToBase64String(blob));
                            Set("_dwDataLen", blob.Length);
                        }
                        break;
                    case 3: // CryptDecrypt: PKCS#1 v1.5 ciphertext in CryptoAPI's little-endian byte order
                        if (key == null) error = NTE_BAD_KEY;
                        else if (key.Cert.Has("pin") && Get("_pin") != key.Cert.Pin) error = SCARD_W_WRONG_CHV;
                        else
                        {
                            byte[] cipher = Convert.FromBase64String(Get("_pbData64") ?? "");
                            Array.Reverse(cipher);
                            try
                            {
                                byte[] plain = key.Cert.X509.GetRSAPrivateKey().Decrypt(cipher, RSAEncryptionPadding.Pkcs1);
                                Set("_pbData64", Convert.ToBase64String(plain));
                                Set("_dwDataLen", plain.Length);
                            }
                            catch (CryptographicException) { error = NTE_BAD_DATA; }
                        }
                        break;
                    case 11: // CryptGetHashParam: HP_HASHVAL (2) or HP_HASHSIZE (4)
                        if (hash == null) error = NTE_BAD_HASH;
                        else if (Handle("_dwParam") != 2 && Handle("_dwParam") != 4) error = NTE_BAD_TYPE;
                        else
                        {
                            // The value is recomputed from all data kept so far, and the hash
                            // stays open. In CryptoAPI, reading HP_HASHVAL finishes the hash, and
                            // later CryptHashData calls fail.
                            byte[] value = HashAlgorithm.Create(hash.Algorithm.Name).ComputeHash(hash.Data.ToArray());
                            if (Handle("_dwParam") == 4) value = BitConverter.GetBytes(value.Length);
                            Set("_pbData64", Convert.ToBase64String(value));
                            Set("_dwDataLen", value.Length);
                        }
                        break;
                    case 5: // CryptDestroyHash
                        if (hash == null) error = NTE_BAD_HASH;
                        else session.Handles.Remove(handle);
                        break;
                    case 6: // CryptDestroyKey
                        if (key == null) error = NTE_BAD_KEY;
                        else session.Handles.Remove(handle);
                        break;
                    case 18: // CryptReleaseContext
                        if (!(target is Cert)) error = NTE_BAD_UID;
                        else session.Handles.Remove(handle);
                        break;
                    default:
                        error = NTE_NOT_SUPPORTED;
                        break;
                }
            }
            Set("_response", error == 0 ? "true" : "false");
            Set("_lastError", error);
            return doc.OuterXml;
        }

        /// <summary>A PKCS#11 call: C_SignInit chooses the key, C_Sign signs pData (CKM_RSA_PKCS: a DigestInfo or a
        /// bare hash) into pSignature and its length into pulSignatureLen (params found by name, else by type).
        /// The key is the user's certificate a param value (or a child of the root) names by thumbprint, else
        /// the C_SignInit one. A pin (or pPin) param is checked for a certificate that needs a PIN. The message
        /// comes back with function_result set.</summary>
        string Pkcs11(string sessionId, string call)
        {
            var doc = new XmlDocument();
            doc.LoadXml(call);
            var parameters = doc.GetElementsByTagName("param").Cast<XmlElement>().ToList();
            string Field(XmlElement p, string name) => p[name]?.InnerText ?? "";
            byte[] Value(XmlElement p) { try { return Convert.FromBase64String(Field(p, "param_value")); } catch (FormatException) { return new byte[0]; } }
            XmlElement Param(string name, string type) => parameters.FirstOrDefault(p => Field(p, "param_name").Equals(name, StringComparison.OrdinalIgnoreCase))
                ?? parameters.FirstOrDefault(p => Field(p, "param_type").Equals(type, StringComparison.OrdinalIgnoreCase));
            CryptoSession session = Crypto(sessionId);
            ulong function = ulong.Parse(doc.GetElementsByTagName("function")[0].InnerText), result;
            Cert key = session == null ? null : parameters.Select(p => Encoding.UTF8.GetString(Value(p))).Concat(doc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText))
                .Select(name => FindCert(session.User, name)).FirstOrDefault(c => c != null) ?? session.Key;
            XmlElement pin = Param("pin", null) ?? Param("pPin", null), data = Param("pData", "CK_BYTE_ARRAY_INPUT");
            byte[] signature = null;
            if (session == null) result = CKR_SESSION_HANDLE_INVALID;
            else if (function != 43 && function != 44) result = CKR_FUNCTION_NOT_SUPPORTED; // C_SignInit, C_Sign
            else if (key == null) result = CKR_KEY_HANDLE_INVALID;
            else if (pin != null && key.Has("pin") && Encoding.UTF8.GetString(Value(pin)) != key.Pin) result = CKR_PIN_INCORRECT;
            else if (function == 43) { session.Key = key; result = CKR_OK; }
            else if (data == null) result = CKR_ARGUMENTS_BAD;
            else result = (signature = SignDigestInfo(key, Value(data))) == null ? CKR_DATA_INVALID : CKR_OK;
            if (signature != null)
            {
                XmlElement output = Param("pSignature", "CK_BYTE_ARRAY_OUTPUT"), length = Param("pulSignatureLen", "CK_ULONG_PTR");
                if (output != null) { output["param_value"].InnerText = Convert.ToBase64String(signature); (output["param_len"] ?? output.AppendChild(doc.CreateElement("param_len"))).InnerText = signature.Length.ToString(); }
                if (length != null) length["param_value"].InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(signature.Length.ToString()));
            }
            XmlNode functionResult = doc.GetElementsByTagName("function_result").Cast<XmlNode>().FirstOrDefault()
                ?? doc.DocumentElement.InsertAfter(doc.CreateElement("function_result"), doc.GetElementsByTagName("function")[0]);
            functionResult.InnerText = result.ToString();
            return doc.OuterXml;
        }

        static byte[] SignDigestInfo(Cert key, byte[] data)
        {
            string hex = BitConverter.ToString(data).Replace("-", "");
            var prefix = DigestInfos.FirstOrDefault(d => hex.StartsWith(d.Key) && data.Length == d.Key.Length / 2 + data[d.Key.Length / 2 - 1]);
            var bare = new Dictionary<int, HashAlgorithmName> { [20] = HashAlgorithmName.SHA1, [32] = HashAlgorithmName.SHA256, [48] = HashAlgorithmName.SHA384, [64] = HashAlgorithmName.SHA512 };
            if (prefix.Key != null) return key.X509.GetRSAPrivateKey().SignHash(data.Skip(prefix.Key.Length / 2).ToArray(), prefix.Value, RSASignaturePadding.Pkcs1);
            return bare.TryGetValue(data.Length, out var algorithm) ? key.X509.GetRSAPrivateKey().SignHash(data, algorithm, RSASignaturePadding.Pkcs1) : null;
        }

        /// <summary>NCryptSignHash / NCryptDecrypt for the session token's user and the container's key. A
        /// wrong PIN answers PinMustSynchronize for a certificate flagged sync, Error otherwise. OutPut and
        /// CryptoSessionId go back as CryptoHelper.DecryptBase64Text reads them.</summary>
        ReturnNcryptModel NCrypt(NCryptBaseModel model)
        {
            string D(string value) => string.IsNullOrEmpty(value) ? value : CryptoHelper.DecryptCipheredTextInBase64(value);
            string E(string value) => CryptoHelper.Encrypt(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)), CryptoHelper.PASSWORD, CryptoHelper.SALT_VALUE, CryptoHelper.INITIAL_VECTOR);
            try
            {
                Cert cert = FindCert(sessions.TryGetValue(D(model.Token) ?? "", out var user) ? user : null, D(model.ContainerName));
                if (cert == null) return new ReturnNcryptModel { ErrorType = ErrorType.Error, ErrorMessage = user == null ? "Session expired" : "Unknown container" };
                if (cert.Has("pin") && D(model.Pin) != cert.Pin)
                    return new ReturnNcryptModel { ErrorType = cert.Has("sync") ? ErrorType.PinMustSynchronize : ErrorType.Error, ErrorMessage = "Wrong PIN" };
                // OAEP here always uses SHA-1, whatever hash a BCRYPT_OAEP_PADDING_INFO would name
                // for NCryptDecrypt. PSS takes .NET's salt length, equal to the hash size, rather
                // than a cbSalt given by the caller.
                RSA rsa = cert.X509.GetRSAPrivateKey();
                // RSASignaturePaddingResult 0 or 2 (BCRYPT_PAD_PKCS1) is PKCS#1 v1.5, any other PSS.
                byte[] output = model is NCryptSignHashModel sign
                    ? rsa.SignHash(Convert.FromBase64String(D(sign.BytesToSignInBase64)), new HashAlgorithmName(D(sign.AlgId)), sign.RSASignaturePaddingResult == 0 || sign.RSASignaturePaddingResult == 2 ? RSASignaturePadding.Pkcs1 : RSASignaturePadding.Pss)
                    : rsa.Decrypt(Convert.FromBase64String(D(((NCryptDecryptModel)model).BytesToDecryptBase64)), ((NCryptDecryptModel)model).IsOAEPPadding ? RSAEncryptionPadding.OaepSHA1 : RSAEncryptionPadding.Pkcs1);
                string cryptoSession = D(model.CryptoSessionId);
                return new ReturnNcryptModel { ErrorType = ErrorType.Ok, OutPut = E(Convert.ToBase64String(output)), CryptoSessionId = E(string.IsNullOrEmpty(cryptoSession) ? Guid.NewGuid().ToString("N") : cryptoSession) };
            }
            catch (Exception e)
            {
                return new ReturnNcryptModel { ErrorType = ErrorType.Error, ErrorMessage = e.Message };
            }
        }
    }
}
