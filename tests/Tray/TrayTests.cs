/*
 * Tests the tray program against a FakeTrayService that answers each request with the reply
 * function the test gives it; tests wait with WaitFor for a request that matches a predicate.
 * Process tests make a fresh home directory with NewDir and seed registry values into it with
 * WriteValues. StartTray then runs the built executable with HOME and MONO_REGISTRY_PATH pointing
 * at that directory. Each finally block kills the tray if it is still running and deletes the
 * directory. The other two tests call ClientResources and ServiceCom directly in the test process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using FenraLia;
using FenraLia.Interfaces;
using TelveDex;
using TelveDex.Helpers;
using Xunit;

namespace Tests.Tray
{
    /// <summary>
    /// The tray (FenraLia.exe) against a stand-in of the service's tray ports. Port 51598 is the
    /// service's, hence the shared collection. Process tests need a display (the README's command
    /// runs under xvfb-run).
    /// </summary>
    [Collection("RTService")]
    public class TrayTests
    {
        /// <summary>
        /// Holds the value SystemUtils.GetSid returns; tests expect it inside the sid element of
        /// the CheckConnectivity and Login requests.
        /// </summary>
        private static readonly string Sid = SystemUtils.GetSid();

        [Fact]
        public void AnyArgumentChecksConnectivityThenExits()
        {
            string dir = NewDir();
            using (var service = new FakeTrayService(request => "<TrayResponse><result>0</result></TrayResponse>"))
            {
                Process tray = StartTray(dir, "check");
                try
                {
                    // The test expects the tray, given an argument, to exit within 60 s with code
                    // 0 after a reply whose result is 0.
                    Assert.True(tray.WaitForExit(60000), "the tray did not exit");
                    Assert.Equal(0, tray.ExitCode);
                    Assert.NotNull(service.WaitFor(r => r.Contains("<CheckConnectivity><sid>" + Sid + "</sid>"), 5));
                }
                finally
                {
                    // Only a running process is killed, and the wait lets it end before its
                    // directory is removed; an IOException from the delete is ignored so cleanup
                    // does not replace the assertion's outcome.
                    if (!tray.HasExited) tray.Kill();
                    tray.WaitForExit(10000);
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            }
        }

        [Fact]
        public void StartLogsInWithSavedCredentialsAndPushChannelCarriesToken()
        {
            string dir = NewDir();
            // The machine hive lives under the registry root passed in MONO_REGISTRY_PATH, while
            // current-user values go under HOME/.mono/registry.
            WriteValues(Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren"), "AuthMode", "LocalUsers");
            // The saved credentials are the base64 user name and base64 password joined by a
            // colon, then encrypted; the Login request is expected to carry both decoded.
            string saved = CryptoHelper.EncryptCredentials(B64("jdoe@corp") + ":" + B64("Secret1"));
            WriteValues(Path.Combine(dir, ".mono", "registry", "CurrentUser", "software", "dorteto", "ellaren"), "SAVED_CREDENTIALS", saved);
            // Replies are chosen by request body: getAgentParameters gets result 4, Login gets
            // result 0 with personaltoken tok-1, and anything else gets result 0.
            Func<string, string> reply = request =>
                request.Contains("<getAgentParameters>") ? "<r><result>4</result></r>"
                : request.Contains("<Login>") ? "<r><result>0</result><personaltoken>tok-1</personaltoken></r>"
                : "<r><result>0</result></r>";
            using (var service = new FakeTrayService(reply, push => "{\"MessageType\":\"IdleMessage\",\"EndSession\":false}"))
            {
                Process tray = StartTray(dir, null);
                try
                {
                    // Recorded requests start with a channel id and a bar, so "3|" matches only a
                    // CheckConnectivity sent on channel 3.
                    Assert.NotNull(service.WaitFor(r => r.StartsWith("3|") && r.Contains("<CheckConnectivity>"), 60));
                    Assert.NotNull(service.WaitFor(r => r.Contains("<Login><sid>" + Sid + "</sid><Username>jdoe@corp</Username><Password>Secret1</Password>"), 30));
                    // The session token of the login goes out on the push channel (ClientCom, id 2).
                    Assert.NotNull(service.WaitFor(r => r.StartsWith("2|") && r.Contains("tok-1"), 30));
                    // With no argument, the tray must still be running after login, unlike the
                    // check run.
                    Assert.False(tray.HasExited);
                }
                finally
                {
                    if (!tray.HasExited) tray.Kill();
                    tray.WaitForExit(10000);
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            }
        }

        [Fact]
        public void LiteralsAreEnglishWhenLanguageIsUnsetAndKeysStandForMissingTexts()
        {
            // language is a static field of FenraLia.FenraLia, reached by reflection; with it
            // null, getLiteral is expected to give English, and a key with no text comes back as
            // the key itself.
            FieldInfo language = typeof(ClientResources).Assembly.GetType("FenraLia.FenraLia").GetField("language");
            language.SetValue(null, null);
            Assert.Equal("Login", ClientResources.getLiteral("LOGIN"));
            Assert.Equal("NO_SUCH_KEY", ClientResources.getLiteral("NO_SUCH_KEY"));
        }

        [Fact]
        public void ServiceComReadsCertificateListsAndTakesTokenOnlyFromFinishedAuthRequest()
        {
            // Reading TestRegistry.Dir only triggers its setup; the discard drops the value.
            _ = Tests.Base.TestRegistry.Dir;
            string json = "{\"certificates\":[{\"_id\":\"c1\",\"_certificate_alias\":\"Signing\",\"_needPin\":true,\"_certificate_type\":2}],\"preselected\":[\"c1\"]}";
            Func<string, string> reply = request =>
                request.Contains("<getUserCertificates>") ? "<r><result>" + System.Security.SecurityElement.Escape(json) + "</result></r>"
                : request.Contains("<authRequestId>pending</authRequestId>") ? "<r><result>1</result><personaltoken>early</personaltoken><username>x</username></r>"
                : "<r><result>0</result><personaltoken>tok-saml</personaltoken><username>jdoe@corp</username></r>";
            using (new FakeTrayService(reply))
            {
                var sc = new ServiceCom(Sid);
                sc.getUserCertificates(out List<CertificateInfo> certificates, out List<string> preselected);
                Assert.Equal("Signing", Assert.Single(certificates)._certificate_alias);
                Assert.True(certificates[0]._needPin);
                Assert.Equal(new[] { "c1" }, preselected);

                // A pending request (result 1) must leave user empty and must not adopt its early
                // token; only the finished one (result 0) sets user and the token GetToken
                // returns.
                string user = "";
                Assert.Equal(1, sc.CheckSAMLAuthRequest("pending", ref user));
                Assert.Equal("", user);
                Assert.NotEqual("early", ServiceComBase.GetToken());
                Assert.Equal(0, sc.CheckSAMLAuthRequest("done", ref user));
                Assert.Equal("jdoe@corp", user);
                Assert.Equal("tok-saml", ServiceComBase.GetToken());
            }
        }

        private static string B64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        private static string NewDir()
        {
            // A GUID in format N is 32 hex digits, so separate runs get separate directories.
            string dir = Path.Combine(Path.GetTempPath(), "fenralia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void WriteValues(string key, string name, string value)
        {
            Directory.CreateDirectory(key);
            // Each registry key is a directory holding values.xml; this writes a single escaped
            // string value and replaces any earlier content of that file.
            File.WriteAllText(Path.Combine(key, "values.xml"),
                "<values><value name=\"" + name + "\" type=\"string\">" + System.Security.SecurityElement.Escape(value) + "</value></values>");
        }

        private static Process StartTray(string dir, string argument)
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "RTAgent.slnx"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string config = Path.GetFileName(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string exe = Path.Combine(root, "008_FenraLia", "bin", config, "FenraLia.exe");
            // The executable's path is quoted for mono; a null argument starts the tray without
            // arguments.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"" + (argument == null ? "" : " " + argument)) { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = dir;
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
            return Process.Start(info);
        }
    }
}
