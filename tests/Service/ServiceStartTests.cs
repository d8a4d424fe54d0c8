using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// Job S1: the real RTService.exe started with /debug under an isolated registry.
    /// </summary>
    [Collection("RTService")]
    public class ServiceStartTests
    {
        private const int KspPort = 51610;

        [Fact]
        public void DebugStartBringsUpListenersAndGuardsKspApi()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rtservice-" + Guid.NewGuid().ToString("N"));
            string key = Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"),
                "<values><value name=\"KSP_WEBAPI_PORT\" type=\"int\">" + KspPort + "</value>" +
                "<value name=\"KSP_WEBAPI_CREDENTIALS\" type=\"string\">ksp:secret</value>" +
                "<value name=\"PrimaryServer\" type=\"string\">https://localhost:1</value>" +
                "<value name=\"SecondaryServer\" type=\"string\">https://localhost:1</value></values>");
            Process service = StartService(dir);
            try
            {
                WaitForPort(service, 51598);
                WaitForPort(service, 51599);
                WaitForPort(service, KspPort);

                Assert.Contains("<ok>true</ok>", TcpRequest(1, "<UnregisterBHO><pid>1</pid></UnregisterBHO>"));

                var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => c.Subject == "CN=localhost" };
                using (var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) })
                {
                    // The listener's prefix names the loopback address, so the Host header must too.
                    var web = http.PostAsync("http://" + IPAddress.Loopback + ":51599/", new StringContent("0|0|")).Result;
                    Assert.Equal(HttpStatusCode.OK, web.StatusCode);

                    string url = "https://localhost:" + KspPort + "/api/RTKSP/Test";
                    var anonymous = http.GetAsync(url).Result;
                    Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
                    Assert.Contains("RTKSP", anonymous.Headers.WwwAuthenticate.ToString());

                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("ksp:secret")));
                    var authorized = http.SendAsync(request).Result;
                    Assert.Equal(HttpStatusCode.OK, authorized.StatusCode);
                    Assert.Contains("Api OK", authorized.Content.ReadAsStringAsync().Result);
                }
                // The report thread has met the unreachable server by now; the service must live on.
                Thread.Sleep(2000);
                Assert.False(service.HasExited, "the service ended");
            }
            finally
            {
                if (!service.HasExited) service.Kill();
                service.WaitForExit(10000);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        internal static Process StartService(string dir)
        {
            return RunningService.Launch(Path.Combine(RunningService.Root, "006_RTService", "bin", RunningService.Config, "RTService.exe"), "/debug", dir);
        }

        internal static void WaitForPort(Process service, int port)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                Assert.False(service.HasExited, "the service ended before port " + port + " opened");
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Assert.True(DateTime.UtcNow < deadline, "port " + port + " did not open");
                    Thread.Sleep(250);
                }
            }
        }

        internal static string TcpRequest(int command, string payload)
        {
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, 51598);
                // The push channel (id 2) answers IdleMessage only after 30 s.
                client.ReceiveTimeout = 60000;
                NetworkStream stream = client.GetStream();
                byte[] body = Encoding.UTF8.GetBytes(payload);
                byte[] head = Encoding.UTF8.GetBytes(body.Length + "|" + command + "|");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
                // Reply frame: "<length>|<payload>".
                var reply = new MemoryStream();
                int b;
                while ((b = stream.ReadByte()) != '|') { Assert.NotEqual(-1, b); reply.WriteByte((byte)b); }
                int length = int.Parse(Encoding.UTF8.GetString(reply.ToArray()));
                var answer = new byte[length];
                for (int read = 0; read < length; )
                {
                    int n = stream.Read(answer, read, length - read);
                    Assert.NotEqual(0, n);
                    read += n;
                }
                return Encoding.UTF8.GetString(answer);
            }
        }
    }
}
