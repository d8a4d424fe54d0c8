/*
 * Checks that AgentTypeClientMessageInspector stamps an Agent-Type HTTP header on an outgoing
 * request from the AgentMode value in HKLM. The test points Mono's registry at a new temporary
 * folder and changes AgentMode between calls. Send builds a bare SOAP 1.1 message, runs the
 * inspector on it and reads the header back.
 */
using System;
using System.IO;
using System.ServiceModel.Channels;
using Microsoft.Win32;
using RTAgentInterface.RTAgentServices;
using Xunit;

namespace Tests.AgentInterface
{
    /// <summary>
    /// Every call of WebServiceClient carries Agent-Type: SERVER only when HKLM AgentMode is exactly
    /// SERVER, else USER; a value the caller already set is kept.
    /// </summary>
    public class AgentTypeHeaderTests
    {
        [Fact]
        public void HeaderFollowsAgentModeAndKeepsCallersValue()
        {
            // Mono reads MONO_REGISTRY_PATH at the first registry use of the process.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "rtagent-tests-" + Guid.NewGuid().ToString("N")));
            // CreateSubKey opens the key, or creates it if it is absent from the folder chosen
            // above.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Dorteto\Ellaren"))
            {
                try
                {
                    // Passing false makes DeleteValue quiet when the value is absent, so the first
                    // case starts with no AgentMode.
                    key.DeleteValue("AgentMode", false);
                    Assert.Equal("USER", Send(null));
                    key.SetValue("AgentMode", "SERVER");
                    Assert.Equal("SERVER", Send(null));
                    // AgentMode is SERVER here, yet a header the caller set beforehand stays USER.
                    Assert.Equal("USER", Send("USER"));
                }
                finally
                {
                    key.DeleteValue("AgentMode", false);
                }
            }
        }

        private static string Send(string callersValue)
        {
            Message request = Message.CreateMessage(MessageVersion.Soap11, "heartbeat");
            if (callersValue != null)
            {
                var property = new HttpRequestMessageProperty();
                property.Headers["Agent-Type"] = callersValue;
                request.Properties.Add(HttpRequestMessageProperty.Name, property);
            }
            // With no caller value the inspector must add the HTTP request property itself,
            // because the next line reads it back by cast.
            new AgentTypeClientMessageInspector().BeforeSendRequest(ref request, null);
            return ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers["Agent-Type"];
        }
    }
}
