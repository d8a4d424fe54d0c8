/*
 * Drives the service's PKCS#11 request handler over TCP id 5 as a module would, for a user logged
 * in through the tray under the same SID. Call wraps every request in function_params XML with the
 * caller's sid and pid prepended, and splits the reply into a CKR result and a name-to-value map.
 * B, U, Attr and Template build the nested base64 parameter encodings, and Attributes decodes
 * them. OpenSession must run first to get the session handle that Find, Read and the signing calls
 * send back, and Find brackets each search with C_FindObjectsInit and C_FindObjectsFinal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using ActionMessagePKCS11;
using FenraLia;
using Newtonsoft.Json.Linq;
using TelveDex;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Job S5: the PKCS#11 module's requests on TCP id 5 (ActionMessagePKCS11_p_1_0 XML, params in
    /// PKCS11ParamList's encoding) for a user the tray logged in (TCP id 3); the PIN prompt goes
    /// through the tray's push channel (id 2) and setPin.
    /// </summary>
    [Collection("RTService")]
    public class Pkcs11JobTests
    {
        /// <summary>
        /// Every request carries this SID, and the tray logs in under it, so the objects found are
        /// that user's.
        /// </summary>
        private const string Sid = "S-1-5-21-1000-2000-3000-1001";
        /// <summary>
        /// Class values matched through CKA_CLASS, sent as 4-byte unsigned integers in
        /// BitConverter's byte order.
        /// </summary>
        private const ulong CKO_CERTIFICATE = 1, CKO_PRIVATE_KEY = 3;

        [Fact]
        public void FindsReadsAndSignsWithTheUsersCertificate()
        {
            using (var s = new RunningService())
            {
                // The login must come before OpenSession and the searches; the same ServiceCom
                // later answers the PIN prompt.
                var tray = new ServiceCom(Sid);
                Assert.Equal(0, tray.Login("alice", "alice-pass"));
                ulong session = OpenSession(s);

                var certs = Find(s, session, Attr(CKA.CKA_CLASS, BitConverter.GetBytes((uint)CKO_CERTIFICATE)));
                Assert.Single(certs);
                var values = Read(s, session, certs[0], CKA.CKA_VALUE, CKA.CKA_ID, CKA.CKA_LABEL);
                var cert = new X509Certificate2(values[CKA.CKA_VALUE]);
                // CKA_ID holds the thumbprint as UTF-8 text; the comparison ignores case.
                Assert.Equal(cert.Thumbprint, Encoding.UTF8.GetString(values[CKA.CKA_ID]), true);
                // The label names the certificate and its two keys.
                Assert.Equal(3, Find(s, session, Attr(CKA.CKA_LABEL, values[CKA.CKA_LABEL])).Count);

                // Class plus the certificate's CKA_ID picks out exactly its private key among the
                // three objects sharing the label.
                var keys = Find(s, session, Attr(CKA.CKA_CLASS, BitConverter.GetBytes((uint)CKO_PRIVATE_KEY)), Attr(CKA.CKA_ID, values[CKA.CKA_ID]));
                Assert.Single(keys);
                Assert.Equal(CKR.CKR_OK, Call(s, PKCS11_Function.C_SignInit, U("hSession", session, "CK_SESSION_HANDLE"), U("hKey", keys[0], "CK_OBJECT_HANDLE")).Result);
                byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("to be signed"));
                // A fixed prefix is joined to the 32-byte hash, and that whole buffer is what
                // C_Sign signs; the check below verifies the result as a SHA-256 PKCS#1 signature
                // over the hash alone.
                byte[] digestInfo = FromHex("3031300D060960864801650304020105000420").Concat(hash).ToArray();
                // C_Sign runs on a task because its reply only comes after the PIN prompt is
                // answered; pSignature goes out empty and pulSignatureLen as 0.
                var signing = Task.Run(() => Call(s, PKCS11_Function.C_Sign, U("hSession", session, "CK_SESSION_HANDLE"), B("pData", digestInfo, "CK_BYTE_ARRAY_INPUT"),
                    B("pSignature", new byte[0], "CK_BYTE_ARRAY_OUTPUT"), U("pulSignatureLen", 0, "CK_ULONG")));

                // The certificate needs a PIN: the service asks the tray, which answers with setPin.
                JObject ask = JObject.Parse(s.Tcp(2, new JObject { ["sid"] = Sid, ["token"] = ServiceComBase.GetToken() }.ToString()));
                // The first push message after C_Sign must be the prompt; any other message fails
                // here rather than being skipped.
                Assert.Equal("AskUserForPin", (string)ask["MessageType"]);
                Assert.Equal(0, tray.setPin((string)ask["CertificateId"], "1234", "", false));
                var signed = signing.Result;
                Assert.Equal(CKR.CKR_OK, signed.Result);
                // pSignature comes back as base64 of the raw signature bytes, unlike handles,
                // which are base64 of decimal text.
                byte[] signature = Convert.FromBase64String(signed.Values["pSignature"]);
                Assert.True(cert.GetRSAPublicKey().VerifyHash(hash, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        [Fact]
        public void AnswersTheStandardErrors()
        {
            using (var s = new RunningService())
            {
                Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));
                ulong session = OpenSession(s);
                // A handle 100 past the open one must be answered CKR_SESSION_HANDLE_INVALID, not
                // treated as that session.
                Assert.Equal(CKR.CKR_SESSION_HANDLE_INVALID, Call(s, PKCS11_Function.C_FindObjectsInit, U("hSession", session + 100, "CK_SESSION_HANDLE"), Template("pTemplate")).Result);
                Assert.Equal(CKR.CKR_OBJECT_HANDLE_INVALID, Call(s, PKCS11_Function.C_GetAttributeValue, U("hSession", session, "CK_SESSION_HANDLE"), U("hObject", 9999, "CK_OBJECT_HANDLE"),
                    Template("pTemplate", Attr(CKA.CKA_LABEL, null))).Result);
                // An empty template finds every object: each certificate with its private and public key.
                Assert.Equal(3, Find(s, session).Count);
            }
        }

        /// <summary>
        /// C_Initialize, then C_OpenSession; the reply's phSession is base64 of the handle's
        /// decimal digits, e.g. "MQ==" decodes to "1" and parses to 1.
        /// </summary>
        private static ulong OpenSession(RunningService s)
        {
            Assert.Equal(CKR.CKR_OK, Call(s, PKCS11_Function.C_Initialize).Result);
            var open = Call(s, PKCS11_Function.C_OpenSession, U("slotID", 1), U("flags", 6), U("phSession", 0));
            Assert.Equal(CKR.CKR_OK, open.Result);
            return ulong.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(open.Values["phSession"])));
        }

        /// <summary>C_GetAttributeValue as a module calls it: the lengths first, then the values.</summary>
        private static Dictionary<CKA, byte[]> Read(RunningService s, ulong session, ulong handle, params CKA[] types)
        {
            // values is null on the first pass, so every attribute goes out as (null) with length
            // 0 and the reply gives lengths; Attributes turns each (null) with length n into an
            // n-byte zero array. The second pass sends buffers of exactly those lengths and gets
            // the values: a label answered as (null) with length 5 is asked for again with 5 zero
            // bytes.
            Dictionary<CKA, byte[]> values = null;
            for (int pass = 0; pass < 2; pass++)
            {
                var read = Call(s, PKCS11_Function.C_GetAttributeValue, U("hSession", session, "CK_SESSION_HANDLE"), U("hObject", handle, "CK_OBJECT_HANDLE"),
                    Template("pTemplate", types.Select(t => Attr(t, values == null ? null : new byte[values[t].Length])).ToArray()));
                Assert.Equal(CKR.CKR_OK, read.Result);
                values = Attributes(read.Values["pTemplate"]);
            }
            return values;
        }

        /// <summary>
        /// At most 10 handles are asked for. The phObject reply is base64 of handles joined by ':';
        /// empty entries are dropped, so "4:7:" yields 4 and 7. With no template arguments, every
        /// object matches.
        /// </summary>
        private static List<ulong> Find(RunningService s, ulong session, params string[] template)
        {
            Assert.Equal(CKR.CKR_OK, Call(s, PKCS11_Function.C_FindObjectsInit, U("hSession", session, "CK_SESSION_HANDLE"), Template("pTemplate", template)).Result);
            var found = Call(s, PKCS11_Function.C_FindObjects, U("hSession", session, "CK_SESSION_HANDLE"), B("phObject", new byte[0], "CK_ULONG_ARR_OUT"),
                U("ulMaxObjectCount", 10), U("pulObjectCount", 0));
            Assert.Equal(CKR.CKR_OK, found.Result);
            Assert.Equal(CKR.CKR_OK, Call(s, PKCS11_Function.C_FindObjectsFinal, U("hSession", session, "CK_SESSION_HANDLE")).Result);
            string list = Encoding.UTF8.GetString(Convert.FromBase64String(found.Values["phObject"]));
            return list.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Select(ulong.Parse).ToList();
        }

        /// <summary>The module's request, as the README shows it; every call carries the caller's sid and pid.</summary>
        private static (CKR Result, Dictionary<string, string> Values) Call(RunningService s, PKCS11_Function function, params string[] parameters)
        {
            // sid and pid go ahead of the caller's parameters in every request; the process name
            // is fixed.
            string request = "<function_params><function>" + (ulong)function + "</function><process>signer.exe</process><params>" +
                B("sid", Encoding.UTF8.GetBytes(Sid), "CK_BYTE_ARRAY_INPUT") + U("pid", 4242) + string.Concat(parameters) + "</params></function_params>";
            var reply = new XmlDocument();
            reply.LoadXml(s.Tcp(5, request));
            // Reply parameters are keyed by param_name; ToDictionary throws if a name repeats.
            var values = reply.GetElementsByTagName("param").Cast<XmlElement>().ToDictionary(p => p["param_name"].InnerText, p => p["param_value"].InnerText);
            // The result is parsed as ulong and cast to CKR, so a code outside the enum still
            // compares by its number.
            return ((CKR)ulong.Parse(reply.GetElementsByTagName("function_result")[0].InnerText), values);
        }

        /// <summary>
        /// param_len is the length of the raw bytes before base64, e.g. 3 for a value sent as 4
        /// base64 characters.
        /// </summary>
        private static string B(string name, byte[] value, string type) =>
            "<param><param_name>" + name + "</param_name><param_type>" + type + "</param_type><param_value>" + Convert.ToBase64String(value) +
            "</param_value><param_len>" + value.Length + "</param_len></param>";

        /// <summary>
        /// Numbers travel as decimal text: 4242 becomes the 4 bytes of "4242", so param_len is 4,
        /// not a fixed integer width.
        /// </summary>
        private static string U(string name, ulong value, string type = "CK_ULONG") => B(name, Encoding.UTF8.GetBytes(value.ToString()), type);

        /// <summary>An attribute: base64 of "type:value-base64-or-(null):length".</summary>
        private static string Attr(CKA type, byte[] value) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes((ulong)type + ":" + (value == null ? "(null)" : Convert.ToBase64String(value)) + ":" + (value?.Length ?? 0)));

        /// <summary>
        /// Each attribute is already base64, so ':' cannot occur inside one and serves as the
        /// separator; B base64-encodes the joined text again. No attributes give an empty value of
        /// length 0.
        /// </summary>
        private static string Template(string name, params string[] attributes) => B(name, Encoding.UTF8.GetBytes(string.Join(":", attributes)), "CK_ATTRIBUTE_ARRAY");

        /// <summary>
        /// Undoes Template and Attr: split the outer text on ':', decode each attribute, and split
        /// it into type, value and length. A (null) value becomes a zero-filled array of the stated
        /// length, which Read uses as its second-pass buffer size.
        /// </summary>
        private static Dictionary<CKA, byte[]> Attributes(string template) =>
            Encoding.UTF8.GetString(Convert.FromBase64String(template)).Split(':').Select(a => Encoding.UTF8.GetString(Convert.FromBase64String(a)).Split(':'))
                .ToDictionary(a => (CKA)ulong.Parse(a[0]), a => a[1] == "(null)" ? new byte[int.Parse(a[2])] : Convert.FromBase64String(a[1]));

        /// <summary>
        /// Reads two hex digits per byte; since the count is hex.Length / 2, a trailing odd
        /// character is ignored.
        /// </summary>
        private static byte[] FromHex(string hex) => Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
    }
}
