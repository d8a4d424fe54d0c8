using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using TelveDex;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Jobs S6 (IE monitor, TCP id 1), S7 (Chrome/Edge monitors, TCP and HTTP ids 4 and 8) and S8
    /// (Firefox monitor, HTTP id 6) through the running RTService.exe and the AgentServer stand-in,
    /// with the messages the browser parts (not in the repository) send. The user logs in through
    /// the tray channel (id 3); the stand-in allows pages of www.example.com only.
    /// </summary>
    [Collection("RTService")]
    public class MonitorJobTests
    {
        private const string Sid = "S-1-5-21-3001-3002-3003-1001";
        private const string Allowed = "https://www.example.com/form";
        private const string Blocked = "https://other.example.org/form";

        [Fact]
        public void IEMonitorAnswersWhetherTheUserSignedOnThePage()
        {
            using (var s = new RunningService("<value name=\"AuthMode\" type=\"string\">LocalUsers</value>"))
            {
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                Assert.Equal(Ok(true), s.Tcp(1, "<RegisterBHO><pid>11</pid></RegisterBHO>"));
                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));
                Assert.Equal(Ok(false), s.Tcp(1, Page(11, Allowed)));

                // A signing in that IE (the KSP reads the page back) authenticates the page's host for the user.
                Task<string> length = Task.Run(() => SignInIE(11, true));
                JObject ask;
                do ask = JObject.Parse(s.Tcp(2, new JObject { ["sid"] = Sid, ["token"] = ServiceComBase.GetToken() }.ToString()));
                while ((string)ask["MessageType"] != "AskUserForPin" && !length.IsCompleted);
                new FenraLia.ServiceCom(Sid).setPin((string)ask["CertificateId"], "1234", "", false);
                Assert.Equal("1", length.Result);
                Assert.Equal("1", SignInIE(11, false));

                Assert.Equal(Ok(true), s.Tcp(1, Page(11, Allowed + "?sent")));
                // A page's form data (a password, say) stays out of the service's log.
                string form = "password=" + Guid.NewGuid();
                Assert.Equal(Ok(true), s.Tcp(1, Page(11, Allowed + "?sent").Replace("q=1", form)));
                using (var log = new StreamReader(new FileStream(Path.Combine(Path.GetTempPath(), "RTService.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    Assert.DoesNotContain(form, log.ReadToEnd());
                }
                Assert.Equal(Ok(false), s.Tcp(1, Page(11, Blocked)));
                Assert.Equal(Ok(true), s.Tcp(1, "<UnregisterBHO><pid>11</pid></UnregisterBHO>"));
            }
        }

        [Fact]
        public void ChromeAndEdgeMonitorsAskTheServer()
        {
            using (var s = new RunningService())
            {
                // No session for the user yet.
                Assert.Equal(Ok(false), s.Tcp(4, Page(21, Allowed)));
                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));
                Assert.Equal(Ok(true), s.Tcp(4, Page(22, Allowed)));
                Assert.Equal(Ok(false), s.Tcp(8, Page(23, Blocked)));
                Assert.Equal("1", Http("1|8|" + Page(24, Allowed)));
                Assert.Equal("0", Http("1|4|" + Page(25, Blocked)));
                // The answer of before the login stands for its page for 60 s; another page of that
                // browser is asked in the user's new session.
                Assert.Equal(Ok(false), s.Tcp(4, Page(21, Allowed)));
                Assert.Equal(Ok(true), s.Tcp(4, Page(21, Allowed + "?next")));
            }
        }

        [Fact]
        public void FirefoxMonitorAsksTheServer()
        {
            using (var s = new RunningService())
            {
                Assert.Equal("0", Http("1|6|" + Page(31, Allowed)));
                Assert.Equal(0, new ServiceComBase(Sid, 3).Login("alice", "alice-pass"));
                Assert.Equal("1", Http("1|6|" + Page(31, Allowed)));
                Assert.Equal("0", Http("1|6|" + Page(31, Blocked)));
            }
        }

        [Fact]
        public void UnknownIdsAndMalformedMessages()
        {
            using (var s = new RunningService(withAgentServer: false))
            {
                Assert.Equal(Ok(false, "unknown message"), s.Tcp(1, "<ShowUrl><pid>11</pid></ShowUrl>"));
                Assert.Equal(Ok(false, "unknown message"), s.Tcp(4, "<SetCurrentUrl><pid>21"));
                Assert.ThrowsAny<Exception>(() => s.Tcp(9, Page(21, Allowed)));
                Assert.Equal("", Http("1|9|" + Page(21, Allowed)));
                Assert.Equal("", Http("chrome|4|" + Page(21, Allowed)));
                Assert.Equal("0", Http("1|6|<SetCurrentUrl><pid>31"));
                Assert.False(s.Service.HasExited);
            }
        }

        private static string Ok(bool ok, string error = "") => "<OkResponse><ok>" + (ok ? "true" : "false") + "</ok><error>" + error + "</error></OkResponse>";

        private static string Page(int pid, string url) =>
            "<SetCurrentUrl><pid>" + pid + "</pid><sid>" + Sid + "</sid><currentUrl>" + WebUtility.HtmlEncode(url) + "</currentUrl><postData>q=1</postData></SetCurrentUrl>";

        /// <summary>A browser extension's request on the HTTP port: the reply body.</summary>
        private static string Http(string body)
        {
            using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
            {
                return http.PostAsync("http://" + IPAddress.Loopback + ":51599/", new StringContent(body)).Result.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>NCryptSignHash of IE process pid with alice's key through the KSP API: its errorCode.</summary>
        private static string SignInIE(int pid, bool onlyLength)
        {
            var model = new JObject { ["ProcessName"] = Encrypt("iexplore.exe"), ["CommandLine"] = Encrypt("iexplore"), ["SID"] = Encrypt(Sid), ["PID"] = pid,
                ["KeyUseToSign"] = Encrypt("2AE1CB067D2FA481367F434031DAA8BC847D3AB5"), ["BytesToSignInBase64"] = Encrypt(Convert.ToBase64String(new byte[32])),
                ["AlgId"] = Encrypt("SHA256"), ["OnlyLength"] = onlyLength, ["IsBCRYPT_PKCS1_PADDING_INFO"] = true };
            var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => c.Subject == "CN=localhost" };
            using (var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(150) })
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
