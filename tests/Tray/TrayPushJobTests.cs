/*
 * Covers the tray's certificate preselection window, the messages the service pushes to ClientCom,
 * and the report the tray sends, through the tray's own classes. Push calls ClientCom's private
 * processMessageFromService by reflection, so a message is handled as if it came over the push
 * channel, and OnDialog polls open forms from a WinForms timer so a test can act on a modal dialog
 * from the UI thread's loop. Where the service produces a behaviour the tests run against
 * RunningService; otherwise FakeTrayService answers with scripted replies. The report test instead
 * starts the tray executable under mono as a separate process with its own HOME and registry
 * directory, and certificate stores and that directory are cleared in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenraLia;
using FenraLia.Interfaces;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using RTCore;
using TelveDex;
using TelveDex.Helpers;
using Tests.Service;
using Xunit;
using static Tests.Tray.TrayUI;

namespace Tests.Tray
{
    /// <summary>
    /// Jobs T6, T9, T11: my certificates, the messages the service pushes (ClientCom) and the hourly
    /// report, through the tray's own classes against the real service (RunningService) or, for
    /// pushes no service part produces, FakeTrayService.
    /// </summary>
    [Collection("RTService")]
    public class TrayPushJobTests
    {
        /// <summary>
        /// The SID of the user running the tests; it is S-1-5-18 under root, which decides how the
        /// report test starts the tray.
        /// </summary>
        private static readonly string Sid = SystemUtils.GetSid();
        /// <summary>
        /// A values.xml entry setting AuthMode to LocalUsers, passed to RunningService by the tests
        /// that log in with a user name and password.
        /// </summary>
        private const string LocalUsers = "<value name=\"AuthMode\" type=\"string\">LocalUsers</value>";
        /// <summary>
        /// alice's certificate, loaded from the agent server's PKCS#12 file with its password; its
        /// thumbprint and raw data identify her certificate in every test below.
        /// </summary>
        private static readonly X509Certificate2 Alice = new X509Certificate2(Path.Combine(RunningService.Root, "stubs", "AgentServer", "alice1.p12"), "1234");

        [Fact]
        public void MyCertificatesPreselectionIsKeptByTheServiceAndStored()
        {
            // One tray window throughout: under Mono a BackgroundWorker reports its end to the first UI thread only.
            var service = new RunningService(LocalUsers);
            Run("LocalUsers", "", ui =>
            {
                using (service)
                {
                    // Any stored preselection is cleared first, so the first window opens with the
                    // certificate unticked.
                    RegistryHelper.WriteBySpecifications("CERTIFICATEPRESELECTION", "", Registry.CurrentUser, @"Software\Dorteto\Ellaren\alice");
                    // Logs in directly through ServiceCom and sets the tray's user and status by
                    // hand, so the menu acts as if alice had logged in through the form.
                    Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));
                    Set("_userIdentifier", "alice");
                    ui.Base.changeSessionStatus(AuthenticationProgress.Connect);

                    var ticked = new List<string>();
                    // The first pass ticks the certificate and saves with OK, the second ticks it
                    // and cancels; each records the first item's text and tick state as the window
                    // opened.
                    foreach (bool save in new[] { true, false })
                    {
                        OnDialog<frmCertPreselect>(f =>
                        {
                            CheckedListBox list = All(f).OfType<CheckedListBox>().Single();
                            ticked.Add(list.Items[0] + ":" + list.GetItemChecked(0));
                            list.SetItemChecked(0, true);
                            All(f).OfType<Button>().First(b => b.Text == L(save ? "OK" : "CANCEL")).PerformClick();
                        });
                        ui.Item("certificadosToolStripMenuItem").PerformClick();
                        // Waits up to 60 seconds for the handler to run: one entry after the first
                        // pass, two after the second.
                        Assert.True(ui.Pump(() => ticked.Count == (save ? 1 : 2), 60), "no certificate window");
                    }
                    // The alias is shown as text; the saved selection is ticked when the window opens again.
                    Assert.Equal(new[] { "Alice Example:False", "Alice Example:True" }, ticked);

                    // The service returns alice's one certificate and reports it as preselected.
                    new ServiceCom(Sid).getUserCertificates(out List<CertificateInfo> certificates, out List<string> preselected);
                    Assert.Equal(new[] { Alice.Thumbprint }, certificates.Select(c => c._id));
                    Assert.Equal(new[] { Alice.Thumbprint }, preselected);
                    // The stored value is read and then reset to empty before the check, so a
                    // failing check still leaves no preselection behind.
                    string stored = (string)RegistryHelper.Read(Registry.CurrentUser, @"Software\Dorteto\Ellaren\alice", "CERTIFICATEPRESELECTION");
                    RegistryHelper.WriteBySpecifications("CERTIFICATEPRESELECTION", "", Registry.CurrentUser, @"Software\Dorteto\Ellaren\alice");
                    // Stored encrypted as a ':'-separated array of thumbprints.
                    Assert.Equal(new[] { Alice.Thumbprint }, CryptoHelper.DecryptArray(stored, ':'));
                }
                // A fetch the service fails opens no certificate window.
                using (new FakeTrayService(r => "<r><result>-1</result></r>"))
                {
                    // Every request now gets -1; the handler closes any window that opens, so a
                    // failure cannot leave it blocking the loop.
                    bool opened = false;
                    OnDialog<frmCertPreselect>(f => { opened = true; f.Close(); });
                    ui.Item("certificadosToolStripMenuItem").PerformClick();
                    // Five seconds of pumping with no window shows the failed fetch ends without
                    // one.
                    Assert.False(ui.Pump(() => opened, 5));
                }
            });
        }

        [Fact]
        public void SigningAsksThePinThroughThePinWindow()
        {
            using (var s = new RunningService(LocalUsers))
            {
                // Waits until the KSP port accepts connections before the tray starts, since Sign
                // posts there.
                ServiceStartTests.WaitForPort(s.Service, RunningService.KspPort);
                Run("LocalUsers", "", ui =>
                {
                    Assert.Equal(0, new ServiceCom(Sid).Login("alice", "alice-pass"));
                    bool stop = false;
                    // A background thread keeps reading the push channel (id 2) with the current
                    // SID and token and hands what it gets to Push; any error waits 200 ms and
                    // retries until stop is set in finally.
                    new Thread(() =>
                    {
                        // ClientCom's handling of each message the push channel (id 2) gives.
                        while (!stop)
                        {
                            try { Push(s.Tcp(2, new JObject { ["sid"] = Sid, ["token"] = ServiceComBase.GetToken() }.ToString())); }
                            catch (Exception) { Thread.Sleep(200); }
                        }
                    }) { IsBackground = true }.Start();
                    try
                    {
                        // A wrong PIN is asked again with INCORRECT_PIN; then the right one signs.
                        List<string> shown = AnswerPins("1111", "1234");
                        // The correct PIN must end the request with 1|256, error code then output.
                        Task<string> sign = Sign();
                        Assert.True(ui.Pump(() => sign.IsCompleted, 90));
                        Assert.Equal("1|256", sign.Result);
                        // The first window shows the certificate alias without the incorrect-PIN
                        // warning; the second, after 1111 is refused, shows it.
                        Assert.DoesNotContain(L("INCORRECT_PIN"), shown[0]);
                        Assert.Contains("Alice Example", shown[0]);
                        Assert.Contains(L("INCORRECT_PIN"), shown[1]);

                        // Cancel is the user's cancel: the signing is refused.
                        AnswerPins((string)null);
                        // The single null answer clicks Cancel in the PIN window, and the request
                        // ends with 3 and no output.
                        sign = Sign();
                        Assert.True(ui.Pump(() => sign.IsCompleted, 90));
                        Assert.Equal("3|", sign.Result);
                    }
                    finally
                    {
                        // Stops the push loop even when an assertion fails; being a background
                        // thread, it would also end with the process.
                        stop = true;
                    }
                });
            }
        }

        [Fact]
        public void PinWindowClosedByTheServiceShowUrlAndIdleEndSession()
        {
            using (var service = new FakeTrayService(r => "<r><result>0</result></r>"))
            {
                Run("LocalUsers", "", ui =>
                {
                    // Status set to Connect without a login, so the idle message below has a
                    // session to end.
                    ui.Base.changeSessionStatus(AuthenticationProgress.Connect);
                    // The open PIN window is registered, so CancelAskUserForPin closes it; no answer goes out.
                    bool registered = false;
                    // The pushes run on a pool thread while the test thread pumps the UI loop
                    // below, where the PIN window appears.
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        Push("{\"MessageType\":\"AskUserForPin\",\"CertificateId\":\"c-9\",\"ContainerName\":\"c-9\",\"CertificateAlias\":\"Sign\",\"FirstTime\":true,\"NeedPin\":true,\"ModificablePin\":false,\"NeedUsageReason\":false,\"PreviousUsageReason\":\"\"}");
                        // Waits up to 10 seconds (100 tries of 100 ms) for pinWindows to hold a
                        // frmAskForPin for c-9, so the cancel has a registered window to close.
                        for (int i = 0; i < 100 && !(registered = frmAskForPin.pinWindows["c-9"] is frmAskForPin); i++) Thread.Sleep(100);
                        Push("{\"MessageType\":\"CancelAskUserForPin\",\"CertificateId\":\"c-9\"}");
                    });
                    // Passes once the window had been registered and no PIN form is open any more;
                    // its entry is then null.
                    Assert.True(ui.Pump(() => registered && !Application.OpenForms.OfType<frmAskForPin>().Any(), 30));
                    Assert.Null(frmAskForPin.pinWindows["c-9"]);

                    string message = null;
                    OnDialog<frmMessage>(f => { message = Texts(f); f.Close(); });
                    // ShowUrl carries HTML; the message window must show its text without the
                    // markup and also show the link target.
                    Push("{\"MessageType\":\"ShowUrl\",\"url\":\"<style>p{}</style><p>Enable the extension <a href='https://ext.example/add'>here</a></p>\",\"labelUrl\":\"\"}");
                    Assert.True(ui.Pump(() => message != null, 30));
                    Assert.Contains("Enable the extension here", message);
                    Assert.Contains("https://ext.example/add", message);

                    // EndSession false leaves the session connected for at least a second; true
                    // disconnects within 10 seconds.
                    Push("{\"MessageType\":\"IdleMessage\",\"EndSession\":false}");
                    Assert.False(ui.Pump(() => ui.Status != AuthenticationProgress.Connect, 1));
                    Push("{\"MessageType\":\"IdleMessage\",\"EndSession\":true}");
                    Assert.True(ui.Pump(() => ui.Status == AuthenticationProgress.Disconnected, 10));
                    // The closed PIN window sent no setPin to the service.
                    Assert.Null(service.WaitFor(r => r.Contains("<setPin>"), 1));
                });
            }
        }

        [Fact]
        public void PushedCertificateUpdateAndDeleteInTheUsersStores()
        {
            // Read only for the side effects of its getter, before the certificate stores are
            // touched.
            _ = Tests.Base.TestRegistry.Dir;
            // A 40-character hash, the length of a SHA-1 thumbprint, that the reply below answers
            // with an empty result.
            string unknown = new string('A', 40);
            // The service returns alice's certificate in base64 only when the request has her
            // thumbprint between tags, and an empty result otherwise.
            Func<string, string> reply = r => "<r><result>" + (r.Contains(">" + Alice.Thumbprint + "<") ? Convert.ToBase64String(Alice.RawData) : "") + "</result></r>";
            using (var service = new FakeTrayService(reply))
            {
                try
                {
                    // An unknown hash gets nothing from the service and is skipped.
                    Push("{\"MessageType\":\"UpdateEmailCertificates\",\"HashList\":\"" + unknown + ";" + Alice.Thumbprint + "\"}");
                    // Proves the unknown hash was asked for and skipped; only alice's certificate
                    // ends up in AddressBook.
                    Assert.NotNull(service.WaitFor(r => r.Contains("<GetPublicCertificate><sid>" + Sid + "</sid><certificateHash>" + unknown), 5));
                    Assert.Equal(1, InStore(StoreName.AddressBook, null));

                    // A copy in My gives the delete message something to remove.
                    InStore(StoreName.My, store => store.Add(new X509Certificate2(Alice.RawData)));
                    Push("{\"MessageType\":\"DeleteLocalCertificate\",\"CertHash\":\"" + Alice.Thumbprint + "\"}");
                    Assert.Equal(0, InStore(StoreName.My, null));
                }
                finally
                {
                    // Removes alice's certificate from both stores whatever the outcome, so a
                    // rerun starts without it.
                    foreach (StoreName name in new[] { StoreName.AddressBook, StoreName.My })
                        InStore(name, store => store.RemoveRange(store.Certificates.Find(X509FindType.FindByThumbprint, Alice.Thumbprint, false)));
                }
            }
        }

        /// <summary>Alice's certificates in the user's store, after act on it.</summary>
        private static int InStore(StoreName name, Action<X509Store> act)
        {
            // Opens the current user's store read-write, applies act when given, then counts
            // certificates with alice's thumbprint, invalid ones included since validOnly is
            // false.
            using (var store = new X509Store(name, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                act?.Invoke(store);
                return store.Certificates.Find(X509FindType.FindByThumbprint, Alice.Thumbprint, false).Count;
            }
        }

        [Fact]
        public void HourlyReportReachesTheServiceAndBrowserToolsRun()
        {
            // A new HOME for the tray process, holding its registry files, certificate stores,
            // browser profiles and tool scripts; it is removed in finally.
            string dir = Path.Combine(Path.GetTempPath(), "fenralia-" + Guid.NewGuid().ToString("N"));
            // Current-user stores are registry-style folders below HOME/.mono; one folder is made
            // for each StoreName, and alice's certificate goes into my.
            string stores = Path.Combine(dir, ".mono", "registry", "CurrentUser", "software", "dorteto", "ellaren", "currentcertificates");
            foreach (StoreName name in Enum.GetValues(typeof(StoreName))) Directory.CreateDirectory(Path.Combine(stores, name.ToString().ToLowerInvariant()));
            Values(Path.Combine(stores, "my"), ("alice", Convert.ToBase64String(Alice.RawData)));
            // Machine values under the directory later given as MONO_REGISTRY_PATH: the install
            // path points at dir/install/, and the ca key holds the agent server's CA certificate.
            string machine = Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren");
            Values(machine, ("EllaRenInstallPath", dir + "/install/"));
            Values(Path.Combine(machine, "ca"), ("ca", Convert.ToBase64String(new X509Certificate2(Path.Combine(RunningService.Root, "stubs", "AgentServer", "ca.crt")).RawData)));
            // The external tools, where the install path has them: each logs its arguments.
            foreach (string tool in new[] { "1ac852249811e3bf72f9b6678b6e3623.exe", "pkcs11utils/3c9f545e048a4a0c2bcc56c6ac6f6122.exe", "pkcs11utils/aa73f95ab37f36c53a69fe31f4052b80.exe" })
            {
                // Each tool is a shell script appending its arguments to tools.txt, so the test
                // can see how the tray ran it.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, "install", tool)));
                File.WriteAllText(Path.Combine(dir, "install", tool), "#!/bin/sh\necho \"$@\" >> " + dir + "/tools.txt\n");
            }
            // Empty Firefox and Thunderbird profiles, ff1 and tb1, for the tools to be run
            // against.
            Directory.CreateDirectory(Path.Combine(dir, ".config", "mozilla", "firefox", "Profiles", "ff1"));
            Directory.CreateDirectory(Path.Combine(dir, ".config", "Thunderbird", "Profiles", "tb1"));
            // The X authority file, when set, is copied into the new HOME so the tray started
            // there can find it.
            string xauthority = Environment.GetEnvironmentVariable("XAUTHORITY");
            if (xauthority != null) File.Copy(xauthority, Path.Combine(dir, ".Xauthority"));
            // Everything is made world-writable because, under root, the tray runs as uid 65534.
            Process.Start("chmod", "-R a+rwx " + dir).WaitForExit();

            using (var service = new FakeTrayService(r => "<r><result>0</result></r>"))
            {
                // A user's tray: root is LocalSystem, whose report the tray skips.
                bool root = Sid == "S-1-5-18";
                // Under root, setpriv runs mono as uid and gid 65534 with no supplementary groups;
                // otherwise mono runs the tray as the current user.
                var info = new ProcessStartInfo(root ? "setpriv" : "mono", (root ? "--reuid=65534 --regid=65534 --clear-groups mono " : "") + "\"" + Path.Combine(RunningService.Root, "008_FenraLia", "bin", RunningService.Config, "FenraLia.exe") + "\"") { UseShellExecute = false };
                // HOME, MONO_REGISTRY_PATH and MONO_IOMAP point the tray at the prepared
                // directory; MONO_IOMAP=all makes mono match file paths case-insensitively, which
                // the mixed-case registry names need.
                info.EnvironmentVariables["HOME"] = dir;
                info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                if (xauthority != null) info.EnvironmentVariables["XAUTHORITY"] = Path.Combine(dir, ".Xauthority");
                Process tray = Process.Start(info);
                try
                {
                    // Waits up to 60 seconds for the tray's sendReport request.
                    string request = service.WaitFor(r => r.Contains("<sendReport>"), 60);
                    Assert.NotNull(request);
                    // The first two characters are dropped before the request is read as XML.
                    request = request.Substring(2);
                    string sid = RTProcessHandler.getXmlValue(request, "sid");
                    // The service keeps it for that SID, where RTProxy's report reads it.
                    Assert.Contains("<result>0</result>", RTTrayHandle.processMessage(request));
                    Assert.Contains(Convert.ToBase64String(Alice.RawData), (string)RTProxy.userReports[sid]);
                    // The same report with 9 appended to the SID must be refused with result 1.
                    Assert.Contains("<result>1</result>", RTTrayHandle.processMessage(request.Replace(sid, sid + "9")));

                    string tools = Path.Combine(dir, "tools.txt");
                    // Waits up to 20 seconds (100 tries of 200 ms) for a logged tool call
                    // containing -add.
                    for (int i = 0; i < 100 && !(File.Exists(tools) && File.ReadAllText(tools).Contains("-add")); i++) Thread.Sleep(200);
                    string ran = File.ReadAllText(tools);
                    // Expects the -A -t cTC,cTC,cTC call and the RTPKCS11.dll -dbdir call, with
                    // both ff1 and tb1 among the arguments.
                    Assert.Contains("-A -t cTC,cTC,cTC", ran);
                    Assert.Contains("ff1", ran);
                    Assert.Contains("RTPKCS11.dll -dbdir", ran);
                    Assert.Contains("tb1", ran);
                    // The tray must still be running after sending its report.
                    Assert.False(tray.HasExited);
                }
                finally
                {
                    // Kills the tray if needed, waits up to 10 seconds for it, then deletes the
                    // whole directory with rm -rf.
                    if (!tray.HasExited) tray.Kill();
                    tray.WaitForExit(10000);
                    Process.Start("rm", "-rf " + dir).WaitForExit();
                }
            }
        }

        /// <summary>ClientCom's handling of one message of the push channel.</summary>
        private static void Push(string message)
        {
            // Invokes the private handler on a new ClientCom each time, so no instance state
            // carries from one push to the next; static state such as frmAskForPin.pinWindows
            // does.
            typeof(ClientCom).GetMethod("processMessageFromService", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new ClientCom(), new object[] { message });
        }

        /// <summary>Acts once on the first visible dialog of type T, from the UI thread's message loop.</summary>
        private static void OnDialog<T>(Action<T> act, T not = null) where T : Form
        {
            // Polls every 200 ms from a WinForms timer, which ticks on the UI thread's loop, so
            // act runs there even while a modal dialog is open; disposing the timer before act
            // makes it fire once, and not skips a form already being answered.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != not);
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next PIN windows in turn (null cancels); returns what each showed.</summary>
        private static List<string> AnswerPins(params string[] pins)
        {
            // Each window found takes the next PIN; while more remain, a handler for the next
            // window is set up first, passing the current form as not so it is not picked again.
            var shown = new List<string>();
            var queue = new Queue<string>(pins);
            Action<frmAskForPin> answer = null;
            answer = f =>
            {
                shown.Add(Texts(f));
                string pin = queue.Dequeue();
                if (queue.Count > 0) OnDialog(answer, f);
                if (pin == null)
                {
                    ((Button)f.CancelButton).PerformClick();
                    return;
                }
                // Enters the PIN in the first visible text box and clicks the form's accept
                // button.
                All(f).OfType<TextBox>().First(t => t.Visible).Text = pin;
                ((Button)f.AcceptButton).PerformClick();
            };
            OnDialog(answer);
            return shown;
        }

        /// <summary>The KSP module's NCryptSignHash (length only, which asks the PIN): "errorCode|output".</summary>
        private static Task<string> Sign()
        {
            // Each string field is base64-encoded from UTF-8, encrypted with ServiceCrypt, and
            // base64-encoded again before it is sent.
            Func<string, string> e = v => Convert.ToBase64String(global::Encrypt.ServiceCrypt.InternalEncrypt(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(v)))));
            // OnlyLength asks only for the signature length for a SHA-256 hash of "doc" with
            // PKCS#1 padding; the process name, command line and PID describe the calling program.
            var model = new JObject
            {
                ["ProcessName"] = e("signtool.exe"), ["CommandLine"] = e("signtool sign doc"), ["SID"] = e(Sid), ["PID"] = 4242, ["OnlyLength"] = true,
                ["KeyUseToSign"] = e(Alice.Thumbprint), ["BytesToSignInBase64"] = e(Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("doc")))),
                ["AlgId"] = e("SHA256"), ["IsBCRYPT_PKCS1_PADDING_INFO"] = true,
            };
            return Task.Run(() =>
            {
                // Only a server certificate with subject CN=localhost is accepted; the 150-second
                // timeout outlasts the 90-second pumps that wait for it.
                var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, er) => c.Subject == "CN=localhost" };
                using (var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(150) })
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, "https://localhost:" + RunningService.KspPort + "/api/RTKSP/NCryptSignHash") { Content = new StringContent(model.ToString(), Encoding.UTF8, "application/json") };
                    // Basic authentication with the service's KSP credentials.
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(RunningService.KspCredentials)));
                    JObject reply = JObject.Parse(http.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
                    // errorCode and output joined by |; a missing output gives an empty string
                    // after the bar.
                    return reply["errorCode"] + "|" + reply["output"];
                }
            });
        }

        /// <summary>
        /// Yields every control below parent depth-first, each one before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        /// <summary>
        /// Creates the key folder and writes values.xml with the given string values in the layout
        /// the registry tests read; values are XML-escaped, names are not.
        /// </summary>
        private static void Values(string key, params (string Name, string Value)[] values)
        {
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>" + string.Concat(values.Select(v =>
                "<value name=\"" + v.Name + "\" type=\"string\">" + System.Security.SecurityElement.Escape(v.Value) + "</value>")) + "</values>");
        }
    }
}
