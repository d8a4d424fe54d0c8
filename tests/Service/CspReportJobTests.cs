/*
 * Exercises the service's CSP request channel and its report loop end to end against a running
 * service. The nested Csp class holds one TCP connection and frames each XML request with
 * ServiceCrypt. Init opens a session and lists the user's certificates, and Function sends one
 * call inside that session. The CSP tests log the user in through ServiceCom, then pass the
 * handles one reply returns (session, container, provider, hash, key) into the next request, while
 * AnswerPin plays the tray on a background task. The report test instead polls files the service
 * writes, and a tray query, until the expected results appear or a deadline passes.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Encrypt;
using FenraLia;
using TelveDex;
using TelveDex.Helpers;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Jobs S4 (CSP requests on TCP id 0, framed with ServiceCrypt, as the Windows CSP module sends
    /// them) and S11 (the report loop), through the running service and the AgentServer stand-in.
    /// </summary>
    [Collection("RTService")]
    public class CspReportJobTests
    {
        /// <summary>
        /// Used by every Init, the tray login and the PIN answers; Init only returns certificates
        /// once ServiceCom has logged in under this same value.
        /// </summary>
        private const string Sid = "S-1-5-21-1111-2222-3333-1001";
        /// <summary>
        /// Its file name, signer.exe, is in the ALLOWEDAPPS list the refusal test configures, so
        /// Init with it succeeds there while other.exe is turned away.
        /// </summary>
        private const string Process = "C:\\Apps\\signer.exe";

        /// <summary>One CSP connection: "len|0|" + InternalEncrypt(xml); the reply is "len|" + InternalEncrypt(xml).</summary>
        private sealed class Csp : IDisposable
        {
            private readonly TcpClient client = new TcpClient();
            private readonly NetworkStream stream;

            /// <summary>
            /// Connects at construction, so a service not yet listening fails the test here; the 60
            /// s receive timeout bounds the wait for replies held back until a PIN prompt is
            /// answered.
            /// </summary>
            public Csp()
            {
                client.Connect(IPAddress.Loopback, 51598);
                client.ReceiveTimeout = 60000;
                stream = client.GetStream();
            }

            public XmlElement Call(string xml)
            {
                // The length prefix counts the encrypted body, not the XML: a 48-byte ciphertext
                // gives the header "48|0|". The reply carries only the length field, with no 0
                // field.
                byte[] body = ServiceCrypt.InternalEncrypt(Encoding.UTF8.GetBytes(xml));
                byte[] head = Encoding.UTF8.GetBytes(body.Length + "|0|");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
                var length = new StringBuilder();
                // Reads the reply's decimal length one byte at a time up to the '|', which is
                // consumed but not appended; a -1 means the service closed the connection before
                // the separator and fails the test.
                for (int b; (b = stream.ReadByte()) != '|'; length.Append((char)b)) Assert.NotEqual(-1, b);
                var answer = new byte[int.Parse(length.ToString())];
                // Stream.Read may return fewer bytes than asked, so the loop keeps reading into
                // the rest of the buffer until the declared length is filled; a 0 return means end
                // of stream and fails the assertion.
                for (int read = 0, n; read < answer.Length; read += n) Assert.NotEqual(0, n = stream.Read(answer, read, answer.Length - read));
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(ServiceCrypt.InternalDecrypt(answer)));
                return doc.DocumentElement;
            }

            /// <summary>
            /// Values are concatenated into the XML unescaped, so process and sid must not contain
            /// '&lt;' or '&amp;'; the pid is fixed.
            /// </summary>
            public XmlElement Init(string sid, string process) => Call("<InitSessionMessage><process>" + process + "</process><commandLine>" + process + " /sign</commandLine><pid>4242</pid><sid>" + sid + "</sid></InitSessionMessage>");

            /// <summary>A CryptoAPI call (lunaCSPFunctionCall id) with its fields.</summary>
            public XmlElement Function(int function, string session, string container, string fields = "") =>
                Call("<ActionMessageCSP_p_1_0><_functionCall>" + function + "</_functionCall><_sessionID>" + session + "</_sessionID><_szContainer>" + container + "</_szContainer>" + fields + "</ActionMessageCSP_p_1_0>");

            public void Dispose() => client.Close();
        }

        /// <summary>The tray's side of a PIN prompt: waits for AskUserForPin on the push channel (id 2), answers setPin on id 3 and gives the prompt.</summary>
        private static Task<string> AnswerPin(RunningService s, string pin, bool cancel) => Task.Run(() =>
        {
            // Polls the push channel at most four times; each Tcp(2) call returns one message, and
            // anything but a PIN prompt is skipped. If none of the four is AskUserForPin the task
            // yields null, and a later Contains on prompt.Result fails.
            for (int i = 0; i < 4; i++)
            {
                string message = s.Tcp(2, "{\"sid\":\"" + Sid + "\",\"token\":\"" + ServiceComBase.GetToken() + "\"}");
                if (message.Contains("AskUserForPin"))
                {
                    // The prompt's CertificateId is echoed to setPin so the answer reaches the
                    // right prompt; cancel true answers it as cancelled instead of with a PIN.
                    string certificateId = Newtonsoft.Json.Linq.JObject.Parse(message)["CertificateId"].ToString();
                    Assert.Equal(0, new ServiceCom(Sid).setPin(certificateId, pin, "", cancel));
                    return message;
                }
            }
            return null;
        });

        [Fact]
        public void LoggedInUserSignsThroughTheServer()
        {
            // Login must precede Init: before it, Init answers error true, as the refusal test
            // checks.
            using (var s = new RunningService())
            using (var csp = new Csp())
            {
                Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));
                XmlElement certs = csp.Init(Sid, Process);
                Assert.Equal("false", certs["error"].InnerText);
                string session = certs["sessionID"].InnerText;
                XmlElement info = (XmlElement)certs.SelectSingleNode("certs/CertificateInfo");
                var certificate = new X509Certificate2(Convert.FromBase64String(info["_x509_64"].InnerText));
                string container = info["_container_name"].InnerText;
                // The container name reported for a certificate is its thumbprint, and later calls
                // address the key by it.
                Assert.Equal(certificate.Thumbprint, container);
                Assert.Equal("true", info["_needPin"].InnerText);

                // Each reply's handle feeds the next request: the provider handle goes to hash
                // creation, and the hash handle to the hashing and signing calls.
                XmlElement context = csp.Function(1, session, container);
                Assert.Equal("true", context["_response"].InnerText);
                string prov = context["_phProv"].InnerText;
                string hash = csp.Function(2, session, container, "<_phProv>" + prov + "</_phProv><_algid>32772</_algid>")["_hHash"].InnerText;
                byte[] data = Encoding.UTF8.GetBytes("document to sign");
                // AnswerPin runs on its own task, started before the hashing call, because the
                // prompt it answers comes while that call is still pending.
                Task<string> prompt = AnswerPin(s, "1234", false);
                Assert.Equal("true", csp.Function(15, session, container, "<_hHash>" + hash + "</_hHash><_pbData64>" + Convert.ToBase64String(data) + "</_pbData64>")["_response"].InnerText);
                Assert.Contains("\"CertificateId\":\"" + certificate.Thumbprint + "\"", prompt.Result);
                XmlElement signed = csp.Function(22, session, container, "<_hHash>" + hash + "</_hHash><_dwKeySpec>2</_dwKeySpec>");
                Assert.Equal("0", signed["_lastError"].InnerText);
                byte[] signature = Convert.FromBase64String(signed["_pbSignature64"].InnerText);
                // CryptoAPI returns the signature little-endian; reversing it gives the big-endian
                // order VerifyData expects, here with SHA-1 and PKCS#1 v1.5 padding over the
                // original data.
                Array.Reverse(signature);
                Assert.True(certificate.GetRSAPublicKey().VerifyData(data, signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));

                // Decryption with the exchange key: PKCS#1 v1.5 ciphertext in CryptoAPI's little-endian order.
                string key = csp.Function(14, session, container, "<_phProv>" + prov + "</_phProv><_dwKeySpec>1</_dwKeySpec>")["_hUserKey"].InnerText;
                byte[] secret = Encoding.UTF8.GetBytes("session key");
                byte[] cipher = certificate.GetRSAPublicKey().Encrypt(secret, RSAEncryptionPadding.Pkcs1);
                Array.Reverse(cipher);
                // The plaintext comes back base64 in normal byte order, so it compares directly
                // with the original bytes.
                XmlElement decrypted = csp.Function(3, session, container, "<_hKey>" + key + "</_hKey><_pbData64>" + Convert.ToBase64String(cipher) + "</_pbData64>");
                Assert.Equal(secret, Convert.FromBase64String(decrypted["_pbData64"].InnerText));
            }
        }

        [Fact]
        public void RefusesWhatTheRulesRefuse()
        {
            // Turns on filtering by allowed applications, with a semicolon-separated list that
            // includes signer.exe but not other.exe.
            using (var s = new RunningService("<value name=\"filterByAllowedApps\" type=\"string\">1</value><value name=\"ALLOWEDAPPS\" type=\"string\">notepad.exe;signer.exe</value>"))
            using (var csp = new Csp())
            {
                // Not logged in: no session, and a call in it is refused before the server.
                Assert.Equal("true", csp.Init(Sid, Process)["error"].InnerText);
                // An empty session id is answered with an error message rather than a CryptoAPI
                // code.
                Assert.Equal("SESSION_NOT_INITIATED", csp.Function(1, "", "x")["_errorMessage"].InnerText);

                Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));
                // A process outside ALLOWEDAPPS gets no session.
                Assert.Equal("true", csp.Init(Sid, "C:\\Apps\\other.exe")["error"].InnerText);
                // This session from the allowed process is reused below, although the container
                // name comes from a later Init.
                string session = csp.Init(Sid, Process)["sessionID"].InnerText;
                Assert.Equal("2148073494", csp.Function(1, session, "no-such-container")["_lastError"].InnerText); // NTE_BAD_KEYSET
                Assert.Equal("CONTAINER_NOT_FOUND", csp.Function(15, session, "no-such-container")["_errorMessage"].InnerText);

                // A PIN the server refuses is asked for again, saying so; a cancelled prompt refuses the call.
                string container = csp.Init(Sid, Process).SelectSingleNode("certs/CertificateInfo/_container_name").InnerText;
                string prov = csp.Function(1, session, container)["_phProv"].InnerText;
                string hash = csp.Function(2, session, container, "<_phProv>" + prov + "</_phProv><_algid>32772</_algid>")["_hHash"].InnerText;
                // 0000 is not the PIN that signs in the first test (1234), so the signing call
                // gets the wrong-PIN code and this first prompt carries FirstTime true.
                Task<string> prompt = AnswerPin(s, "0000", false);
                Assert.Equal("2148532331", csp.Function(22, session, container, "<_hHash>" + hash + "</_hHash>")["_lastError"].InnerText); // SCARD_W_WRONG_CHV
                Assert.Contains("\"FirstTime\":true", prompt.Result);
                // The next prompt for the same certificate carries FirstTime false; answering it
                // with cancel true makes the signing call fail with PIN_CANCELLED instead of a
                // code.
                prompt = AnswerPin(s, "", true);
                Assert.Equal("PIN_CANCELLED", csp.Function(22, session, container, "<_hHash>" + hash + "</_hHash>")["_errorMessage"].InnerText);
                Assert.Contains("\"FirstTime\":false", prompt.Result);
            }
        }

        [Fact]
        public void ReportRoundRegistersReportsAndInstallsCAs()
        {
            // Turns on the report loop; the CA and agentId checks below depend on a report round
            // running.
            using (var s = new RunningService("<value name=\"EnableReport\" type=\"string\">1</value><value name=\"force_report\" type=\"string\">1</value>"))
            {
                // The service's registry writes land under the test directory as folders with a
                // values.xml per key; this key's values.xml receives agentId, and its ca subfolder
                // receives installed CAs.
                string key = Path.Combine(s.Dir, "registry", "LocalMachine", "software", "dorteto", "ellaren");
                // A certificate of the user's report that the server lacks is sent back.
                var lost = new X509Certificate2(Path.Combine(RunningService.Root, "stubs", "AgentServer", "localhost.p12"), "agentserver");
                string report = "<CurrentUserData><U><My><CertificateRaw>" + Convert.ToBase64String(lost.RawData) + "</CertificateRaw></My></U></CurrentUserData>";
                var tray = new ServiceCom(Sid);
                Assert.Equal(0, tray.Login("alice", "alice-pass"));
                // The report is encrypted with CryptoHelper, with the user's SID among its inputs,
                // before sendReport hands it to the service.
                tray.sendReport(CryptoHelper.Encrypt(report, CryptoHelper.PASSWORD, Sid, CryptoHelper.INITIAL_VECTOR));
                string ca = new X509Certificate2(Path.Combine(RunningService.Root, "stubs", "AgentServer", "ca.crt")).Thumbprint;
                string caFile = Path.Combine(key, "ca", "values.xml");
                // The first round comes 3 minutes after the start (force_report=1).
                for (DateTime end = DateTime.UtcNow.AddMinutes(5); !(File.Exists(caFile) && File.ReadAllText(caFile).Contains(ca)); Thread.Sleep(2000))
                {
                    Assert.True(DateTime.UtcNow < end, "no CA installed");
                    Assert.False(s.Service.HasExited, "the service ended");
                }
                // A report round also stores an agentId of 36 hex-digit-and-dash characters, the
                // length of a hyphenated GUID, in the key's own values.xml.
                Assert.Matches("name=\"agentId\"\\s+type=\"string\">[0-9a-f-]{36}<", File.ReadAllText(Path.Combine(key, "values.xml")));
                string sentBack = null;
                // getPublicCertificate gives null or empty until the certificate is back, so it is
                // polled every 2 s for up to one more minute.
                for (DateTime end = DateTime.UtcNow.AddMinutes(1); string.IsNullOrEmpty(sentBack = tray.getPublicCertificate(lost.Thumbprint)); Thread.Sleep(2000))
                {
                    Assert.True(DateTime.UtcNow < end, "the lost certificate was not sent back");
                }
                // The returned value must be exactly the base64 of the raw certificate bytes the
                // report carried.
                Assert.Equal(Convert.ToBase64String(lost.RawData), sentBack);
                Assert.False(s.Service.HasExited, "the service ended");
            }
        }
    }
}
