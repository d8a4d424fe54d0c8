/*
 * Exercises the rules shared by the setup, service and tray jobs by calling the helpers directly
 * in the test process. It covers string and byte encryption round trips, registry values that
 * ignore name case and track changes made on disk, log-level filtering, and how extension status
 * is derived from a Firefox profile or from Internet Explorer registry keys. Each test builds its
 * own temp directory or a GUID-named registry subkey, so no test depends on another's data.
 * Registry values land as values.xml files under TestRegistry.Dir, which is why the registry tests
 * read or build paths from it first.
 */
using System;
using System.IO;
using System.Text;
using CalsaVex.Enums;
using DalneTo.Concrete.Utils;
using Encrypt;
using Microsoft.Win32;
using TelveDex;
using TelveDex.Constants;
using TelveDex.Helpers;
using TorriVo.Enums;
using TorriVo.Loggers;
using Xunit;

namespace Tests.Base
{
    /// <summary>
    /// The rules the setup, service and tray jobs rest on, called in-process.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Returns a newly created directory under the system temp path, named with a GUID in "N"
        /// format (32 hex digits, no dashes), so each call gets a distinct directory; nothing here
        /// deletes it afterwards.
        /// </summary>
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rtbase-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void CryptoRoundTrips()
        {
            // Setup credentials and tray messages must decrypt back to exactly the input; the tray
            // ciphertext is also checked against the plaintext, so an encryption that changed
            // nothing would fail.
            string setup = CryptoHelper.EncryptSetupCredentials("code=A1B2C3");
            Assert.Equal("code=A1B2C3", CryptoHelper.DecryptSetupCredentials(setup));
            string tray = CryptoHelper.EncryptTrayCommunication("<result>0</result>");
            Assert.NotEqual("<result>0</result>", tray);
            Assert.Equal("<result>0</result>", CryptoHelper.DecryptTrayCommunication(tray));
            // Salted with the user's SID: root stands for LocalSystem, other users get S-1-22-1-<uid>.
            Assert.Matches(@"^S-1-(5-18|22-1-\d+)$", SystemUtils.GetSid());
            // The credential pair is in the same base64-colon-base64 form the tray saves, and it
            // must come back unchanged through EncryptCredentials and DecryptCredentials.
            Assert.Equal("dXNlcg==:cGFzcw==", CryptoHelper.DecryptCredentials(CryptoHelper.EncryptCredentials("dXNlcg==:cGFzcw==")));

            byte[] plain = Encoding.UTF8.GetBytes("<CSP><Operation>Sign</Operation></CSP>");
            // ServiceCrypt works on raw bytes; the 38-byte XML input must come out as exactly 48
            // bytes, so any change in padding or framing of the ciphertext fails this test.
            byte[] cipher = ServiceCrypt.InternalEncrypt(plain);
            Assert.Equal(48, cipher.Length);
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, ServiceCrypt.InternalDecrypt(cipher));
        }

        [Fact]
        public void RegistryFindsValuesWhateverTheirCaseAndSeesOtherWriters()
        {
            // A fresh GUID-named subkey under SOFTWARE keeps this test's values apart from other
            // tests and from earlier runs.
            string sub = "SOFTWARE\\RTAgentTests\\K" + Guid.NewGuid().ToString("N");
            // The file that backs the key: the hive name, then the subkey lowercased with
            // backslashes turned into slashes, then values.xml; the test rewrites it directly
            // below to act as another process.
            string values = Path.Combine(TestRegistry.Dir, "LocalMachine", sub.ToLowerInvariant().Replace('\\', '/'), "values.xml");

            Assert.True(RegistryHelper.WriteBySpecifications("AgentMode", "SERVER", Registry.LocalMachine, sub));
            // Written as openParameters but read back as OpenParameters, so lookup must ignore
            // value-name case; a byte array must also come back as the same bytes.
            Assert.True(RegistryHelper.WriteBySpecifications("openParameters", new byte[] { 1, 2 }, Registry.LocalMachine, sub));
            Assert.Equal("SERVER", RegistryHelper.Read(Registry.LocalMachine, sub, "AgentMode"));
            Assert.Equal(new byte[] { 1, 2 }, RegistryHelper.Read(Registry.LocalMachine, sub, "OpenParameters"));

            // Another process rewrites the key: the next read sees it.
            File.WriteAllText(values, "<values><value name=\"AgentMode\" type=\"string\">CLIENT</value></values>");
            // The read after the file was rewritten must return CLIENT, so Read goes back to the
            // file rather than keeping what this test wrote earlier; the lowercase name checks
            // case again.
            Assert.Equal("CLIENT", RegistryHelper.Read(Registry.LocalMachine, sub, "agentmode"));
            // Delete also matches case-insensitively and returns true when it removed a value;
            // afterwards the read gives null and a second delete of the missing value returns
            // false.
            Assert.True(RegistryHelper.Delete(Registry.LocalMachine, sub, "AGENTMODE"));
            Assert.Null(RegistryHelper.Read(Registry.LocalMachine, sub, "AgentMode"));
            Assert.False(RegistryHelper.Delete(Registry.LocalMachine, sub, "AgentMode"));
        }

        [Fact]
        public void LogLevelGatesMessages()
        {
            string dir = NewDir();
            LogManager.SetLogger("log4net", dir, "gate.log");
            // At ERROR, Info and Debug are dropped; after lowering to DEBUG, Debug passes but
            // Finest, below Debug, is still dropped.
            LogManager.setLogLevel(LOG_LEVEL.ERROR);
            LogManager.Info("info-dropped");
            LogManager.Debug("debug-dropped");
            LogManager.Error("error-kept");
            LogManager.setLogLevel(LOG_LEVEL.DEBUG);
            LogManager.Debug("debug-kept");
            LogManager.Finest("finest-dropped");
            LogManager.setLogLevel(LOG_LEVEL.ERROR);
            // The level is set back to ERROR and the logger switched to a simplefile one writing
            // after.log before gate.log is read.
            LogManager.SetLogger("simplefile", dir, "after.log");

            string log;
            // Opened with FileShare.ReadWrite because the log4net appender may still hold gate.log
            // open for writing.
            using (var reader = new StreamReader(new FileStream(Path.Combine(dir, "gate.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log = reader.ReadToEnd();
            }
            Assert.Contains("error-kept", log);
            Assert.Contains("debug-kept", log);
            // Every dropped message contains "dropped", so this one check covers Info and Debug at
            // ERROR as well as Finest at DEBUG.
            Assert.DoesNotContain("dropped", log);
        }

        [Fact]
        public void FirefoxExtensionStatusComesFromTheProfile()
        {
            string appData = NewDir();
            var utils = new UtilsExtensions();
            // An appData folder with no Mozilla/Firefox tree gives NotFound.
            Assert.Equal(ExtensionStatus.NotFound, utils.checkExtensionInFirefox(appData));

            string firefox = Path.Combine(appData, "Mozilla", "Firefox");
            Directory.CreateDirectory(Path.Combine(firefox, "Profiles", "p.default"));
            // profiles.ini marks a default profile at the relative path Profiles/p.default, where
            // extensions.json is written for each case.
            File.WriteAllText(Path.Combine(firefox, "profiles.ini"), "[Profile0]\nName=default\nIsRelative=1\nPath=Profiles/p.default\nDefault=1\n");
            string other = "{\"id\":\"other@example.org\",\"active\":true}";
            string ours = "{\"id\":\"" + Constants.FirefoxExtensionId + "\",\"active\":";
            // Rewrites the profile's extensions.json with the given addon entries and checks
            // again, so every case below runs against the same profile.
            Func<string, ExtensionStatus> check = addons =>
            {
                File.WriteAllText(Path.Combine(firefox, "Profiles", "p.default", "extensions.json"), "{\"addons\":[" + addons + "]}");
                return utils.checkExtensionInFirefox(appData);
            };
            // Our id listed and active gives Enabled, listed but inactive gives Installed, and a
            // list with only another addon gives Disabled, which differs from NotFound when there
            // is no profile at all.
            Assert.Equal(ExtensionStatus.Enabled, check(other + "," + ours + "true}"));
            Assert.Equal(ExtensionStatus.Installed, check(ours + "false}"));
            Assert.Equal(ExtensionStatus.Disabled, check(other));
        }

        [Fact]
        public void IEExtensionStatusComesFromTheRegisteredHelperAndTheUsersSettings()
        {
            // Read only for the side effects of its getter, before any Registry key is created.
            _ = TestRegistry.Dir;
            // A new CLSID each run keeps keys from earlier runs from matching; the SID names the
            // user whose settings are checked.
            string clsid = "{" + Guid.NewGuid() + "}", sid = "S-1-5-21-1-2-3-1001";
            // The CLSID registered under the browser-helper key, with its ProgId default value set
            // to RT_BHO, is enough for Installed.
            Registry.LocalMachine.CreateSubKey(Constants.RegKeyFolderBrowserHelper + "\\" + clsid).Close();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Classes\CLSID\" + clsid + @"\ProgId")) key.SetValue("", Constants.RT_BHO);
            var utils = new UtilsExtensions();
            Assert.Equal(ExtensionStatus.Installed, utils.checkExtensionInIExplorer(sid));
            // Adding Flags=64 under that user's Ext\Settings entry for the CLSID turns the result
            // into Enabled.
            using (RegistryKey key = Registry.Users.CreateSubKey(sid + @"\Software\Microsoft\Windows\CurrentVersion\Ext\Settings\" + clsid)) key.SetValue("Flags", 64);
            Assert.Equal(ExtensionStatus.Enabled, utils.checkExtensionInIExplorer(sid));
        }
    }
}
