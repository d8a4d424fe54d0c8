using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using TelveDex;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Job S9: the KSP API of the running RTService.exe over HTTPS with Basic auth, as the native
    /// KSP module (not in the repository) calls it: string fields encrypted as the controller's
    /// DecryptData reads them, the user logged in through the tray channel (id 3), the PIN given by
    /// a tray that polls the push channel (id 2) and answers AskUserForPin with setPin.
    /// </summary>
    [Collection("RTService")]
    public class KspJobTests
    {
        private const string Sid = "S-1-5-21-1001-1002-1003-1001";
        private static readonly X509Certificate2 Alice = new X509Certificate2(Path.Combine(RunningService.Root, "stubs", "AgentServer", "alice1.p12"), "1234");
        private const string AuthMode = "<value name=\"AuthMode\" type=\"string\">LocalUsers</value>";
        // The primary server is down (this later value replaces the set-up's): calls fail over to the secondary.
        private const string PrimaryDown = "<value name=\"PrimaryServer\" type=\"string\">https://localhost:18444/AgentServices/IRTAgentServices.svc</value>";

        [Fact]
        public void KspOperationsForALoggedInUser()
        {
            using (var s = new RunningService(AuthMode + PrimaryDown))
            using (var tray = new Tray(Sid))
            {
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                Assert.Contains("Api OK", Send(HttpMethod.Get, "Test", null, RunningService.KspCredentials).Content.ReadAsStringAsync().Result);
                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));

                // The KSP asks the length first (that call prompts for the PIN), then the signature.
                byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("document"));
                tray.Pins.Add("1234");
                Assert.Equal("1|256", Call("NCryptSignHash", SignModel(hash, true)));
                string[] signed = Call("NCryptSignHash", SignModel(hash, false)).Split('|');
                Assert.Equal("1", signed[0]);
                Assert.True(Alice.GetRSAPublicKey().VerifyHash(hash, Output(signed[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

                byte[] secret = Encoding.UTF8.GetBytes("session key");
                string[] decrypted = Call("NCryptDecrypt", Model(("KeyUseToDecrypt", "rt-" + Alice.Thumbprint), ("BytesToDecryptInBase64", Convert.ToBase64String(Alice.GetRSAPublicKey().Encrypt(secret, RSAEncryptionPadding.Pkcs1))))).Split('|');
                Assert.Equal("1", decrypted[0]);
                Assert.Equal(secret, Output(decrypted[1]));

                // RSAPUBLICBLOB (BCRYPT_RSAKEY_BLOB): magic "RSA1", bit length, exponent and modulus sizes, 0, 0, exponent, modulus.
                string[] exported = Call("NCryptExportKey", Model(("KeyToExport", Alice.Thumbprint), ("BlobType", "RSAPUBLICBLOB"))).Split('|');
                RSAParameters key = Alice.GetRSAPublicKey().ExportParameters(false);
                byte[] blob = Output(exported[1]);
                Assert.Equal(new[] { 0x31415352, 2048, key.Exponent.Length, key.Modulus.Length, 0, 0 }, Enumerable.Range(0, 6).Select(i => BitConverter.ToInt32(blob, 4 * i)));
                Assert.Equal(key.Exponent.Concat(key.Modulus), blob.Skip(24));
                Assert.Equal("2|", Call("NCryptExportKey", Model(("KeyToExport", Alice.Thumbprint), ("BlobType", "RSAPRIVATEBLOB"))));

                // CNG's "Length" of the 2048-bit key: a little-endian DWORD; "Algorithm Group" "RSA" in UTF-16LE.
                string[] length = Call("NCryptGetProperty", Model(("Key", Alice.Thumbprint), ("PszProperty", "Length"))).Split('|');
                Assert.Equal("1", length[0]);
                Assert.Equal(new byte[] { 0, 8, 0, 0 }, Output(length[1]));
                Assert.Equal("RSA\0", Encoding.Unicode.GetString(Output(Call("NCryptGetProperty", Model(("Key", Alice.Thumbprint), ("PszProperty", "Algorithm Group"))).Split('|')[1])));

                // Within the 60 s the server's answer is kept, the same hash signed with a wrong PIN gets none.
                tray.Pins.Add("1111");
                tray.Pins.Add(null);
                Assert.Equal("3|", Call("NCryptSignHash", SignModel(hash, true)));
                Assert.False(s.Service.HasExited);
            }
        }

        [Fact]
        public void KspRefusals()
        {
            using (var s = new RunningService(AuthMode))
            using (var tray = new Tray(Sid))
            {
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                Assert.Equal(HttpStatusCode.Unauthorized, Send(HttpMethod.Get, "Test", null, "ksp:wrong").StatusCode);
                byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("refused"));
                // LocalUsers with no tray session: ValidateUserIsLogged lets it by, the session has no
                // certificate and the controller answers its exception path (400).
                Assert.Equal(HttpStatusCode.BadRequest, Send(HttpMethod.Post, "NCryptSignHash", SignModel(hash, true), RunningService.KspCredentials).StatusCode);

                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));
                tray.Pins.Add(null);
                Assert.Equal("3|", Call("NCryptSignHash", SignModel(hash, true)));

                // Each wrong PIN answers PinMustSynchronize; after the third prompt the tray is told.
                foreach (var pin in new[] { "1111", "2222", "3333" }) tray.Pins.Add(pin);
                Assert.Equal("3|", Call("NCryptSignHash", SignModel(hash, true)));
                Assert.True(tray.Pins.Count == 0, "the tray was not asked three times");
                Assert.Contains(tray.Messages.ToArray(), m => m.Contains("The maximum number of PIN attempts has been exceeded."));
            }
        }

        [Fact]
        public void ChangedPinFromTheTraySigns()
        {
            using (var s = new RunningService(AuthMode))
            using (var tray = new Tray(Sid))
            {
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));
                // The tray's PIN window names the certificate by its thumbprint.
                var com = new FenraLia.ServiceCom(Sid);
                Assert.Equal(10, com.changePin(Alice.Thumbprint, "0000", "5678"));
                Assert.Equal(0, com.changePin(Alice.Thumbprint, "1234", "5678"));

                // The old PIN is refused and asked again; the new one signs.
                byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("new pin"));
                tray.Pins.Add("1234");
                tray.Pins.Add("5678");
                Assert.Equal("1|256", Call("NCryptSignHash", SignModel(hash, true)));
                Assert.Empty(tray.Pins);
                string[] signed = Call("NCryptSignHash", SignModel(hash, false)).Split('|');
                Assert.True(Alice.GetRSAPublicKey().VerifyHash(hash, Output(signed[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        private static JObject SignModel(byte[] hash, bool onlyLength)
        {
            JObject model = Model(("KeyUseToSign", Alice.Thumbprint), ("BytesToSignInBase64", Convert.ToBase64String(hash)), ("AlgId", "SHA256"));
            model["OnlyLength"] = onlyLength;
            model["IsBCRYPT_PKCS1_PADDING_INFO"] = true;
            return model;
        }

        /// <summary>A request of a plain (non-browser) process of the user, its strings encrypted.</summary>
        private static JObject Model(params (string Name, string Value)[] fields)
        {
            var model = new JObject { ["ProcessName"] = Encrypt("signtool.exe"), ["CommandLine"] = Encrypt("signtool sign doc"), ["SID"] = Encrypt(Sid), ["PID"] = 4242, ["OnlyLength"] = false };
            foreach (var field in fields) model[field.Name] = Encrypt(field.Value);
            return model;
        }

        private static string Encrypt(string value) =>
            Convert.ToBase64String(global::Encrypt.ServiceCrypt.InternalEncrypt(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)))));

        private static byte[] Output(string output) =>
            Convert.FromBase64String(Encoding.UTF8.GetString(global::Encrypt.ServiceCrypt.InternalDecrypt(Convert.FromBase64String(output))));

        /// <summary>POST with the right credentials: "errorCode|output".</summary>
        private static string Call(string operation, JObject model)
        {
            HttpResponseMessage response = Send(HttpMethod.Post, operation, model, RunningService.KspCredentials);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            JObject reply = JObject.Parse(response.Content.ReadAsStringAsync().Result);
            return reply["errorCode"] + "|" + reply["output"];
        }

        private static HttpResponseMessage Send(HttpMethod method, string operation, JObject model, string credentials)
        {
            var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => c.Subject == "CN=localhost" };
            using (var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(150) })
            {
                var request = new HttpRequestMessage(method, "https://localhost:" + RunningService.KspPort + "/api/RTKSP/" + operation);
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
                if (model != null) request.Content = new StringContent(model.ToString(), Encoding.UTF8, "application/json");
                return http.SendAsync(request).Result;
            }
        }

        /// <summary>
        /// The user's tray: polls the push channel (id 2) and answers each AskUserForPin with the next
        /// of Pins through the tray's own ServiceCom (id 3, setPin); null cancels.
        /// </summary>
        private sealed class Tray : IDisposable
        {
            public readonly BlockingCollection<string> Pins = new BlockingCollection<string>();
            public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
            private volatile bool stop;

            public Tray(string sid)
            {
                new Thread(() =>
                {
                    while (!stop)
                    {
                        string message;
                        try { message = ServiceStartTests.TcpRequest(2, new JObject { ["sid"] = sid, ["token"] = "" }.ToString()); }
                        catch (Exception) { Thread.Sleep(200); continue; }
                        Messages.Enqueue(message);
                        JObject json = JObject.Parse(message);
                        if ((string)json["MessageType"] != "AskUserForPin" || !Pins.TryTake(out string pin, 5000)) continue;
                        new FenraLia.ServiceCom(sid).setPin((string)json["CertificateId"], pin ?? "", "", pin == null);
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => stop = true;
        }
    }
}
