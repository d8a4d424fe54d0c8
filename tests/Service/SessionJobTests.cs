using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using FenraLia;
using Newtonsoft.Json.Linq;
using TelveDex;
using TelveDex.Helpers;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Jobs S2 (tray session requests, TCP id 3 with the tray crypto), S3 (push channel, TCP id 2)
    /// and S10 (server mode) through the running RTService.exe and the AgentServer stand-in.
    /// </summary>
    [Collection("RTService")]
    public class SessionJobTests
    {
        private const string Sid = "S-1-5-21-2001-2002-2003-1001";
        private const string LocalUsers = "<value name=\"AuthMode\" type=\"string\">LocalUsers</value>";

        [Fact]
        public void TrayLoginHeartBeatLogout()
        {
            using (new RunningService())
            {
                var tray = new ServiceCom(Sid);
                Assert.Equal(0, tray.Login("alice", "alice-pass"));
                string token = ServiceComBase.GetToken();
                Assert.NotEmpty(token);
                Assert.Equal(0, tray.HeartBeat(token));
                Assert.Equal(7, tray.getAgentParameters());
                Assert.Equal(0, tray.Logout());
                // The token of the closed session is stale: HeartBeatResult.RELOGIN.
                Assert.Equal(1, tray.HeartBeat(token));
            }
        }

        [Fact]
        public void TrayRequestErrors()
        {
            using (new RunningService())
            {
                var tray = new ServiceCom(Sid);
                Assert.Equal(10, tray.Login("alice", "wrong"));
                Assert.Empty(ServiceComBase.GetToken());

                // A known code gives the user's credentials the way Server.Login(code) decrypts them.
                string[] known = tray.ActivationCode("ACT-ALICE-0001").Split(':');
                Assert.Equal(new[] { "1", "alice", "alice-pass" }, new[] { known[0], CryptoHelper.DecryptCredentials(known[1]), CryptoHelper.DecryptCredentials(known[2]) });
                Assert.Equal("2", tray.ActivationCode("ACT-UNKNOWN"));

                string user = null;
                Assert.Equal(2, tray.CheckSAMLAuthRequest("no-such-request", ref user)); // AUTHNREQUEST_NOT_EXISTS
                Assert.Equal(2, tray.CheckOAUTH2AuthRequest("no-such-request", ref user));
            }
        }

        [Fact]
        public void PushChannelGivesTheQueuedMessageToItsSid()
        {
            string values = LocalUsers + "<value name=\"inactive_extension_msg\" type=\"string\">Install [TAG_URL] ([TAG_MODE])</value>" +
                "<value name=\"chrome_extension_url\" type=\"string\">https://extensions.example/agent</value>";
            using (var s = new RunningService(values))
            {
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                // Another user's tray still holds a token the service does not know: nothing is
                // queued for it, so it gets an IdleMessage that ends its session.
                Task<string> other = Task.Run(() => s.Tcp(2, new JObject { ["sid"] = "S-1-5-21-2001-2002-2003-1002", ["token"] = "old" }.ToString()));
                Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));

                // Signing in Chrome without the extension is refused and the user told (ShowUrl).
                Assert.Equal("3", SignInChrome());
                JObject message = JObject.Parse(s.Tcp(2, new JObject { ["sid"] = Sid, ["token"] = ServiceComBase.GetToken() }.ToString()));
                Assert.Equal("ShowUrl", (string)message["MessageType"]);
                Assert.Equal("Install https://extensions.example/agent (block)", (string)message["url"]);

                Assert.Equal("{\"MessageType\":\"IdleMessage\",\"EndSession\":true}", other.Result);
            }
        }

        [Theory]
        [InlineData("-authMode=LocalUsers -username=agent@corp -password=agent-pass", "agent@corp", false)]
        [InlineData("-authMode=ActivationCode -code=ACT-ALICE-0001", "alice", true)]
        public void ServerModeLogsInWithTheCredentialsOfRtsetup(string setup, string user, bool setupCredentialsKept)
        {
            using (var s = new RunningService(Setup(setup)))
            {
                Assert.Contains("Login success", WaitForEvent(s, "Login"));
                // Mono writes a changed registry key to its file a few seconds later.
                Dictionary<string, string> values = Values(s.Dir);
                for (int i = 0; i < 20 && !values.ContainsKey("SAVED_CREDENTIALS"); i++, Thread.Sleep(500)) values = Values(s.Dir);
                string[] saved = CryptoHelper.DecryptCredentials(values["SAVED_CREDENTIALS"]).Split(':');
                Assert.Equal(user, Encoding.UTF8.GetString(Convert.FromBase64String(saved[0])));
                Assert.Equal(setupCredentialsKept, values.ContainsKey("AgentServerCredentials"));
            }
        }

        [Fact]
        public void ServerModeWrongPasswordIsLogged()
        {
            using (var s = new RunningService(Setup("-authMode=LocalUsers -username=agent@corp -password=wrong")))
            {
                // The stand-in answers WRONG_PASSWORD (10), which Server.Login has no case for.
                string events = WaitForEvent(s, "Login failed");
                Assert.Contains("Login Failed: Unexpected error", events);
                Dictionary<string, string> values = Values(s.Dir);
                Assert.False(values.ContainsKey("SAVED_CREDENTIALS"));
                Assert.True(values.ContainsKey("AgentServerCredentials"));
            }
        }

        /// <summary>
        /// AgentMode=SERVER plus what the real rtsetup.exe stores for these arguments, as registry
        /// values for RunningService.
        /// </summary>
        private static string Setup(string arguments)
        {
            string dir = Path.Combine(Path.GetTempPath(), "rtsetup-" + Guid.NewGuid().ToString("N"));
            string key = Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren");
            Directory.CreateDirectory(key);
            string agentMode = "<value name=\"AgentMode\" type=\"string\">SERVER</value>";
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>" + agentMode + "</values>");
            using (var setup = RunningService.Launch(Path.Combine(AppContext.BaseDirectory, "rtsetup.exe"), arguments, dir))
            {
                Assert.True(setup.WaitForExit(30000));
            }
            string stored = string.Concat(XDocument.Load(Path.Combine(key, "values.xml")).Root.Elements("value")
                .Where(v => (string)v.Attribute("name") == "AuthMode" || (string)v.Attribute("name") == "AgentServerCredentials"));
            Directory.Delete(dir, true);
            return agentMode + stored;
        }

        private static Dictionary<string, string> Values(string dir)
        {
            // Mono rewrites the file in place: a read while it does finds no root, and is made again.
            for (int i = 0; ; i++, Thread.Sleep(200))
            {
                try
                {
                    return XDocument.Load(Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren", "values.xml"))
                        .Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
                }
                catch (System.Xml.XmlException) when (i < 20)
                {
                }
            }
        }

        /// <summary>The service's event-log entries once one containing text is written.</summary>
        private static string WaitForEvent(RunningService s, string text)
        {
            string log = Path.Combine(s.Dir, "eventlog");
            for (var deadline = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < deadline; Thread.Sleep(500))
            {
                string events = Directory.Exists(log) ? string.Concat(Directory.GetFiles(log, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)) : "";
                if (events.Contains(text)) return events;
            }
            throw new TimeoutException("no event " + text);
        }

        /// <summary>NCryptSignHash of Chrome for alice's key through the KSP API: its errorCode.</summary>
        private static string SignInChrome()
        {
            var model = new JObject { ["ProcessName"] = Encrypt("chrome.exe"), ["CommandLine"] = Encrypt("chrome"), ["SID"] = Encrypt(Sid), ["PID"] = 4243,
                ["KeyUseToSign"] = Encrypt("2AE1CB067D2FA481367F434031DAA8BC847D3AB5"), ["BytesToSignInBase64"] = Encrypt(Convert.ToBase64String(new byte[32])), ["AlgId"] = Encrypt("SHA256") };
            var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => c.Subject == "CN=localhost" };
            using (var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(60) })
            {
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(RunningService.KspCredentials)));
                var content = new StringContent(model.ToString(), Encoding.UTF8, "application/json");
                return (string)JObject.Parse(http.PostAsync("https://localhost:" + RunningService.KspPort + "/api/RTKSP/NCryptSignHash", content).Result.Content.ReadAsStringAsync().Result)["errorCode"];
            }
        }

        private static string Encrypt(string value) =>
            Convert.ToBase64String(global::Encrypt.ServiceCrypt.InternalEncrypt(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)))));
    }
}
