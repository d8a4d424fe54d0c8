/*
 * Calls core routines in-process and checks the rules the service's jobs rest on. These cover host
 * matching that tolerates digit changes and the PIN handshake between a waiting signer thread, the
 * UI poll and the tray's setPin. They also cover tray replies when no server answers, the text
 * form of PKCS#11 parameters, and the PKCS#11 proxy's object store for one session. Reading
 * TestRegistry.Dir in the constructor sets MONO_REGISTRY_PATH before any core code touches the
 * registry. Message, Param and Decoded build the proxy's request XML by hand and pull base64
 * parameter values out of its replies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading;
using ActionMessagePKCS11;
using hsmVirtual.comObjects;
using Newtonsoft.Json.Linq;
using RTCore;
using Tests.Base;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The rules of the core (hsmVirtual) that the service's jobs rest on, called in-process.
    /// </summary>
    public class CoreRulesTests
    {
        /// <summary>
        /// A base64 DER certificate put into the store; the test checks only its decoded length,
        /// reported as the value length.
        /// </summary>
        private const string Cert = "MIICBDCCAW2gAwIBAgIUfL/fUv0nnjXidn0kP5FFH7k8rdowDQYJKoZIhvcNAQELBQAwFDESMBAGA1UEAwwJQ29yZSBUZXN0MB4XDTI2MTIxMzE0MjQzMVoXDTM2MTIxMDE0MjQzMVowFDESMBAGA1UEAwwJQ29yZSBUZXN0MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC1blB+9WcgS0pSnu51A0yjFqs2i7abV9U5zGzcSrSJYJzzKVdvsXaOmfua9DzElfQVbLHUebxC2A8e9HDXFt4ObiURt1unuthdFwIpEzVUn9V0TpN9L9rZ7X32Ib1HTRJ2z63WhfHO7xn6fFH/81o+DwXhDtUp1cPdE3asZ3BH4QIDAQABo1MwUTAdBgNVHQ4EFgQU+hV8Xj82y46fpMGWOTKio6UwN18wHwYDVR0jBBgwFoAU+hV8Xj82y46fpMGWOTKio6UwN18wDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQAQVV5qBFWjRBm5k8EN2+5NathAdzCrmhVKy8OYeRFDvOUc43ybAct1f60dBdzJHpOP0g1RYwVYneyc/h0CvagjwVn6Ezsvj4nOU2GZoTk46U0w4FqAM7ggIiGaGaJKRR1Rp58qWjCXx18J79MOBtvRnUn3PJi5GuIlucSVJo44mA==";

        public CoreRulesTests()
        {
            Assert.NotNull(TestRegistry.Dir);
        }

        [Fact]
        public void HostMatchingToleratesOnlyDigitChanges()
        {
            var hosts = new List<string> { "portal1.example.com" };
            Assert.True(Module1.IsAuthenticatedHost("https://portal1.example.com/sign", hosts));
            // portal2 matches portal1 because the two differ only in a digit; the .org host below
            // differs in letters and is refused.
            Assert.True(Module1.IsAuthenticatedHost("https://portal2.example.com/sign", hosts));
            Assert.False(Module1.IsAuthenticatedHost("https://portal.example.org/sign", hosts));
            // The IE list keys hosts by "sid ; host": the tolerant pass lets another user's SID match.
            Assert.False(Module1.CompareStrings("S-1-5-21-1001 ; a.example.com", "S-1-5-21-1002 ; a.example.com", false));
            // With tolerance on, SIDs ending 1001 and 1002 differ only in digits, so the keys
            // match; a changed host letter still fails on the next line.
            Assert.True(Module1.CompareStrings("S-1-5-21-1001 ; a.example.com", "S-1-5-21-1002 ; a.example.com", true));
            Assert.False(Module1.CompareStrings("S-1-5-21-1001 ; a.example.com", "S-1-5-21-1002 ; b.example.com", true));
        }

        [Fact]
        public void PinPromptGoesToTheTrayAndItsAnswerReleasesTheSigner()
        {
            // A random SID keeps this test's PinInfo and UI instance apart in the shared static
            // tables.
            string sid = "S-1-22-1-" + new Random().Next(100000, 999999);
            var pinInfo = new PinInfo(sid, "CERT1", "Alias", true, false, true);
            // The pending PIN is registered under the SID followed by the certificate id.
            hsmCommonWrapper._pinInfos[sid + "CERT1"] = pinInfo;
            // waitForPin blocks until an answer arrives, so it runs on its own thread while the
            // test plays the UI and the tray.
            var signer = new Thread(() => pinInfo.waitForPin(true));
            signer.Start();

            // A poll with an empty token returns the pending PIN request as JSON, naming the
            // certificate and whether a usage reason is needed.
            JObject ask = JObject.Parse(CspUI.processMessage("{\"sid\":\"" + sid + "\",\"token\":\"\"}"));
            Assert.Equal("AskUserForPin", (string)ask["MessageType"]);
            Assert.Equal("CERT1", (string)ask["CertificateId"]);
            Assert.True((bool)ask["NeedUsageReason"]);

            string reply = RTTrayHandle.processMessage("<TrayIconCall><setPin><sid>" + sid + "</sid><certificateId>CERT1</certificateId><pin>1234</pin>" +
                "<usageReason>invoice</usageReason><userCancelled>false</userCancelled></setPin></TrayIconCall>");
            // Result 0 means the tray's setPin was accepted.
            Assert.Equal(0, new TelveDex.RTTrayResponse(reply).result);
            // The signer finishing within five seconds shows that the tray's answer released
            // waitForPin.
            Assert.True(signer.Join(5000));
            Assert.Equal("1234", pinInfo.getPin());
            Assert.Equal("invoice", pinInfo.getUsageReason());

            // The close names the certificate id the ask used.
            pinInfo.cancelPin();
            // After cancelPin the next poll returns the close message for the same request.
            JObject cancel = JObject.Parse(CspUI.processMessage("{\"sid\":\"" + sid + "\",\"token\":\"\"}"));
            Assert.Equal("CancelAskUserForPin", (string)cancel["MessageType"]);
            Assert.Equal("CERT1", (string)cancel["CertificateId"]);

            // A setPin nothing waits for is refused; a login during an idle poll keeps its session,
            // the old token's next poll ends the session the service no longer has.
            Assert.Equal(1, new TelveDex.RTTrayResponse(RTTrayHandle.processMessage("<TrayIconCall><setPin><sid>" + sid + "</sid><certificateId>NONE</certificateId></setPin></TrayIconCall>")).result);
            // The idle timeout is static, so it is shortened to three seconds for the blocking
            // poll below and restored in finally.
            int timeout = CspUI.IDLE_TIMEOUT_MS;
            CspUI.IDLE_TIMEOUT_MS = 3000;
            try
            {
                CspUI.getInstance(sid).setToken("first");
                string idle = null;
                // This poll with token "first" waits out the idle timeout; one second in, the
                // token changes to "second".
                var poll = new Thread(() => idle = CspUI.processMessage("{\"sid\":\"" + sid + "\",\"token\":\"first\"}"));
                poll.Start();
                Thread.Sleep(1000);
                CspUI.getInstance(sid).setToken("second");
                poll.Join();
                // A poll already waiting when the new login arrived is not told to end its
                // session.
                Assert.False((bool)JObject.Parse(idle)["EndSession"]);
                // A new poll with the stale token is told to end the session, while one with an
                // empty token is not.
                Assert.True((bool)JObject.Parse(CspUI.processMessage("{\"sid\":\"" + sid + "\",\"token\":\"first\"}"))["EndSession"]);
                Assert.False((bool)JObject.Parse(CspUI.processMessage("{\"sid\":\"" + sid + "\",\"token\":\"\"}"))["EndSession"]);
            }
            finally
            {
                CspUI.IDLE_TIMEOUT_MS = timeout;
            }
        }

        [Fact]
        public void TrayLoginWithoutAReachableServerAnswersNoConnection()
        {
            // The login finds no server to reach and answers -100; a call the tray handler does
            // not know answers -1.
            string reply = RTTrayHandle.processMessage(new TelveDex.XmlLogin("S-1-22-1-4242", "user", "secret").ToXml());
            Assert.Equal(-100, new TelveDex.RTTrayResponse(reply).result);
            Assert.Equal(-1, new TelveDex.RTTrayResponse(RTTrayHandle.processMessage("<TrayIconCall><Nothing/></TrayIconCall>")).result);
        }

        [Fact]
        public void Pkcs11ParametersRoundTripThroughTheirTextForm()
        {
            var list = new PKCS11ParamList();
            foreach (var p in new[] { "hObject:CK_OBJECT_HANDLE", "phObject:ck_ulong_arr_out", "pTemplate:CK_ATTRIBUTE_ARRAY", "bToken:B", "pData:CK_BYTE_ARRAY_INPUT" })
            {
                // Each parameter is declared by name and type text; phObject's lower-case type
                // shows the type text is matched regardless of case.
                list.Add(new PKCS11Param { param_name = p.Split(':')[0], param_type = p.Split(':')[1], param_value_b64 = "" });
            }
            list.Set("hObject", 7UL);
            list.Set("phObject", new ulong[] { 5, 7, 9 });
            // The label holds a colon that the colon-joined text form must survive, and the second
            // attribute has a null value with length 0.
            list.Set("pTemplate", new List<PKCS11_CK_ATTRIBUTE> {
                new PKCS11_CK_ATTRIBUTE { type = CKA.CKA_LABEL, pValue = Encoding.UTF8.GetBytes("a:b"), ulValueLen = 3 },
                new PKCS11_CK_ATTRIBUTE { type = CKA.CKA_VALUE, pValue = null, ulValueLen = 0 } });
            list.Set("bToken", true);
            list.Set("pData", new byte[] { 1, 2, 3 }, 3);

            // The upper-case name shows that lookup by name ignores case.
            Assert.Equal(7UL, list.Get("HOBJECT"));
            // A ulong array comes back as a List<ulong>.
            Assert.Equal(new List<ulong> { 5, 7, 9 }, list.Get("phObject"));
            var template = (List<PKCS11_CK_ATTRIBUTE>)list.Get("pTemplate");
            Assert.Equal(CKA.CKA_LABEL, template[0].type);
            Assert.Equal("a:b", Encoding.UTF8.GetString(template[0].pValue));
            // A null attribute value stays null after the round trip.
            Assert.Null(template[1].pValue);
            Assert.Equal(true, list.Get("bToken"));
            Assert.Equal(new byte[] { 1, 2, 3 }, list.Get("pData"));
            // An unknown name gives null rather than an error.
            Assert.Null(list.Get("missing"));

            // A vendor-defined result (above 2^31) survives the message's text form.
            var message = new ActionMessagePKCS11_p_1_0 { _function_call = PKCS11_Function.C_Sign, _function_result = CKR.CKR_VENDOR_DEFINED, _pkcs11_params = list };
            // A process element is added after function_result before the text is read back.
            string xml = message.ToXML().Replace("</function_result>", "</function_result><process>p</process>");
            var read = new ActionMessagePKCS11_p_1_0();
            read.FromXML(xml);
            Assert.Equal(PKCS11_Function.C_Sign, read._function_call);
            // CKR_VENDOR_DEFINED is 2^31 and is written in full as 2147483648, not wrapped to a
            // negative number.
            Assert.Equal("2147483648", RTProcessHandler.getXmlValue(xml, "function_result"));
            Assert.Equal(7UL, read._pkcs11_params.Get("hObject"));
        }

        [Fact]
        public void Pkcs11StoreFindsAndReadsTheSessionObjects()
        {
            string sid = "S-1-22-1-" + new Random().Next(100000, 999999);
            Type proxy = typeof(RTPKCS11Proxy);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            // C_Initialize has to succeed before a session can be made.
            Assert.Contains("<function_result>0</function_result>", RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_Initialize)));
            // The session and certificate helpers are private static, so they are called by
            // reflection; 77 is the pid later calls must repeat.
            int session = (int)proxy.GetMethod("createDBNewSession", flags).Invoke(null, new object[] { sid, 77, "app.exe", "T", "S1" });
            Assert.True(session > 0);
            // The alias is base64 of UTF-16 text, and the label read back later is that text in
            // UTF-8.
            var certificate = new CertificateInfo { _id = "ID1", _x509_64 = Cert, _certificate_alias = Convert.ToBase64String(Encoding.Unicode.GetBytes("Core Test")), _needPin = true };
            proxy.GetMethod("insertDBCertificate", flags).Invoke(null, new object[] { session, certificate });

            // Every call names its session by SID and pid.
            string sidParams = Param("sid", "CK_BYTE_ARRAY_INPUT", Encoding.UTF8.GetBytes(sid)) + Param("pid", "CK_ULONG", Encoding.UTF8.GetBytes("77"));
            // An empty template finds every object: the certificate and its two keys, two at a time.
            Assert.Contains("<function_result>0</function_result>", RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_FindObjectsInit, sidParams +
                Param("pTemplate", "CK_ATTRIBUTE_ARRAY", new byte[0]))));
            // With at most two per call, the first C_FindObjects returns the certificate's two
            // attribute handles, colon-joined.
            string found = RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_FindObjects, sidParams + Param("phObject", "CK_ULONG_ARR_OUT", new byte[0]) +
                Param("ulMaxObjectCount", "CK_ULONG", Encoding.UTF8.GetBytes("2")) + Param("pulObjectCount", "CK_ULONG", new byte[0])));
            Assert.Equal(certificate.certificateAttributes1_handle + ":" + certificate.certificateAttributes2_handle, Decoded(found, "phObject"));
            found = RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_FindObjects, sidParams + Param("phObject", "CK_ULONG_ARR_OUT", new byte[0]) +
                Param("ulMaxObjectCount", "CK_ULONG", Encoding.UTF8.GetBytes("2")) + Param("pulObjectCount", "CK_ULONG", new byte[0])));
            // The second call returns the one object left.
            Assert.Equal("1", Decoded(found, "pulObjectCount"));

            // The label comes from the alias; a null value asks for the length only.
            string label = Convert.ToBase64String(Encoding.UTF8.GetBytes("3:" + Convert.ToBase64String(new byte[9]) + ":9"));
            // Type 17 is the value, sent as (null) with length 0.
            string value = Convert.ToBase64String(Encoding.UTF8.GetBytes("17:(null):0"));
            string read = RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_GetAttributeValue, sidParams +
                Param("hObject", "CK_OBJECT_HANDLE", Encoding.UTF8.GetBytes(certificate.certificateAttributes1_handle.ToString())) +
                Param("pTemplate", "CK_ATTRIBUTE_ARRAY", Encoding.UTF8.GetBytes(label + ":" + value))));
            string[] attributes = Decoded(read, "pTemplate").Split(':');
            // The label comes back filled with the alias in UTF-8 and the length stays 9.
            Assert.Equal("3:" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Core Test")) + ":9", Encoding.UTF8.GetString(Convert.FromBase64String(attributes[0])));
            // For the null value only the length is filled in: the size of the DER certificate.
            Assert.Equal("17:(null):" + Convert.FromBase64String(Cert).Length, Encoding.UTF8.GetString(Convert.FromBase64String(attributes[1])));

            // Another process has no session here.
            Assert.Contains("<function_result>179</function_result>", RTPKCS11Proxy.processMessage(Message(PKCS11_Function.C_FindObjectsFinal,
                Param("sid", "CK_BYTE_ARRAY_INPUT", Encoding.UTF8.GetBytes(sid)) + Param("pid", "CK_ULONG", Encoding.UTF8.GetBytes("78")))));
        }

        private static string Message(PKCS11_Function function, string parameters = "")
        {
            // The function is sent as its unsigned number, and the process is always app.exe.
            return "<function_params><function>" + (ulong)function + "</function><process>app.exe</process><params>" + parameters + "</params></function_params>";
        }

        private static string Param(string name, string type, byte[] value)
        {
            // Each value is base64 of its raw bytes, and param_len is always sent as 0.
            return "<param><param_name>" + name + "</param_name><param_type>" + type + "</param_type><param_value>" + Convert.ToBase64String(value) + "</param_value><param_len>0</param_len></param>";
        }

        private static string Decoded(string reply, string name)
        {
            // Returns the UTF-8 text of the first param with the given name, or null when the
            // reply has none.
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(reply);
            foreach (System.Xml.XmlElement param in doc.GetElementsByTagName("param"))
            {
                if (param["param_name"].InnerText == name)
                {
                    return Encoding.UTF8.GetString(Convert.FromBase64String(param["param_value"].InnerText));
                }
            }
            return null;
        }
    }
}
