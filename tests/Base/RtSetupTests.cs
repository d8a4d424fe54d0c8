/*
 * Runs rtsetup.exe as a separate mono process against a registry folder that each run creates. It
 * checks what the tool prints and what it leaves under the agent key. Run seeds AgentMode in
 * Mono's file-backed registry, points HOME and MONO_REGISTRY_PATH at that folder, waits for the
 * tool to exit and parses the key's values.xml into a name-to-text dictionary. One theory feeds
 * valid switches and checks the stored auth mode, decrypted credentials and both endpoints. The
 * other feeds bad input and checks the printed message and that only the seed remains.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using TelveDex.Helpers;
using Xunit;

namespace Tests.Base
{
    /// <summary>
    /// Job C1: the real rtsetup.exe under mono, with HOME and MONO_REGISTRY_PATH in a new folder.
    /// </summary>
    public class RtSetupTests
    {
        /// <summary>
        /// The address the tool stores for host localhost and port 8443; both stored server values
        /// must equal it.
        /// </summary>
        private const string Endpoint = "https://localhost:8443/AgentServices/IRTAgentServices.svc";

        /// <summary>
        /// Seeds HKLM\SOFTWARE\Dorteto\Ellaren with AgentMode (unless null), runs the tool and
        /// returns its output and the values the key holds afterwards.
        /// </summary>
        private static string Run(string agentMode, string args, out Dictionary<string, string> values)
        {
            string dir = Path.Combine(Path.GetTempPath(), "rtsetup-" + Guid.NewGuid().ToString("N"));
            // Mono's file registry keeps a key as nested folders and its values in values.xml, so
            // this path is where the tool's HKLM key lives for this run.
            string key = Path.Combine(dir, "registry", "LocalMachine", "software", "dorteto", "ellaren");
            Directory.CreateDirectory(key);
            string xml = Path.Combine(key, "values.xml");
            if (agentMode != null)
            {
                // Without an AgentMode the file is not written at all, which is the
                // not-installed-in-server-mode case.
                File.WriteAllText(xml, "<values><value name=\"AgentMode\" type=\"string\">" + agentMode + "</value></values>");
            }
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rtsetup.exe");
            // The exe path is quoted so a base directory with spaces stays one argument; args is
            // passed as written and split on its spaces.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            psi.EnvironmentVariables["HOME"] = dir;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before WaitForExit, so the tool cannot stall
                // on a full pipe while the test waits.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // If neither the seed nor the tool wrote the file, the result is an empty
                // dictionary rather than an error.
                values = File.Exists(xml)
                    ? XDocument.Load(xml).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value)
                    : new Dictionary<string, string>();
                return output;
            }
        }

        [Theory]
        [InlineData("LocalUsers", "-username=jdoe@corp -password=Secret1", "username=jdoe@corp,password=Secret1")]
        [InlineData("ActivationCode", "-code=A1B2C3", "code=A1B2C3")]
        public void StoresCredentialsAndServers(string authMode, string credentialArgs, string credentials)
        {
            // Both servers are localhost on 8443, so each stored server value must come out as
            // Endpoint.
            string output = Run("SERVER", "-authMode=" + authMode + " " + credentialArgs + " -primaryServer=localhost -secondaryServer=localhost -servicePort=8443", out var values);

            Assert.Contains("RTService must be restarted in order to refresh configuration.", output);
            Assert.Equal(authMode, values["AuthMode"]);
            // The credentials are kept encrypted; decrypted, they read as comma-joined key=value
            // pairs, username then password, or the code alone.
            Assert.Equal(credentials, CryptoHelper.DecryptSetupCredentials(values["AgentServerCredentials"]));
            Assert.Equal(Endpoint, values["PrimaryServer"]);
            Assert.Equal(Endpoint, values["SecondaryServer"]);
        }

        /// <summary>
        /// Usage is printed for no switches, a value holding a second '=', a code given with
        /// LocalUsers, and a primary server or a port given without the rest of the server set.
        /// </summary>
        [Theory]
        [InlineData(null, "-authMode=ActivationCode -code=1", "Agent isn’t installed in server mode.")]
        [InlineData("SERVER", "", "Usage:")]
        [InlineData("SERVER", "-authMode=ActivationCode -code=a=b", "Usage:")]
        [InlineData("SERVER", "-authMode=LocalUsers -username=jdoe@corp -password=x -code=1", "Usage:")]
        [InlineData("SERVER", "-authMode=ActivationCode -code=1 -primaryServer=localhost", "Usage:")]
        [InlineData("SERVER", "-authMode=ActivationCode -code=1 -servicePort=8443", "Usage:")]
        [InlineData("SERVER", "-authMode=Kerberos", "The received authentication mode is not recognized.")]
        [InlineData("SERVER", "-authMode=LocalUsers -username=jdoe -password=x", "The username parameter hasn’t a valid format.")]
        [InlineData("SERVER", "-authMode=LocalUsers -username=j..doe@corp -password=x", "The username hasn’t a valid format.")]
        [InlineData("SERVER", "-authMode=Ldap -username=jdoe@corp-x -password=x", "The username hasn’t a domain valid.")]
        [InlineData("SERVER", "-authMode=ActivationCode -code=1 -primaryServer=bad_host! -secondaryServer=localhost", "The primary server hasn’t a valid format.")]
        [InlineData("SERVER", "-authMode=ActivationCode -code=1 -primaryServer=localhost -secondaryServer=localhost -servicePort=70000", "The port hasn't a valid value.")]
        public void RefusesAndWritesNothing(string agentMode, string args, string message)
        {
            string output = Run(agentMode, args, out var values);

            Assert.Contains(message, output);
            // One value means the seeded AgentMode is all the key holds; with no seed the key must
            // stay empty.
            Assert.Equal(agentMode == null ? 0 : 1, values.Count);
        }
    }
}
