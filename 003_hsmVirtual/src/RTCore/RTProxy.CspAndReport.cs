/*
 * Handles CSP connections and the agent's periodic server tasks. processMessage opens a process's
 * certificate session and registers its wrapper in hsmCommonWrappers under the server session id.
 * Later CryptoAPI calls that name that id, possibly on another connection, are routed to the same
 * wrapper. The agent tasks obtain or reuse the agent id, register, send reports and certificates,
 * and install missing CA certificates. Report parts are built from the registry's CSPs and from
 * the trays' reports in userReports. Both shared tables are locked through SyncRoot, and
 * userReports is copied before it is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Xml;
using hsmVirtual;
using hsmVirtual.comObjects;
using hsmVirtual.utils;
using Microsoft.Win32;
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;

namespace RTCore
{
    public partial class RTProxy
    {
        /// <summary>
        /// The last certificate report of each user's tray (sendReport), decrypted, by SID.
        /// </summary>
        public static Hashtable userReports = new Hashtable();

        /// <summary>
        /// A request of the CSP (TCP id 0): InitSessionMessage opens the process's session and
        /// answers its certificates; ActionMessageCSP_p_1_0 is a CryptoAPI call for the server.
        /// </summary>
        public string processMessage(string message)
        {
            Module1.log("RTProxy::processMessage START", LogType.INFO);
            if (isInitSessionMessage(message))
            {
                InitSessionMessage init = new InitSessionMessage(message);
                // The certificate store is opened with the token of that user's CspUI instance.
                ActionMessageCerts certs = _hsmCommonWrapper.openCertStore(init._process, init._commandLine, init._pid, init._sid, CspUI.getInstance(init._sid).getToken());
                string sessionId = _hsmCommonWrapper._manager != null ? _hsmCommonWrapper._manager.getSessionId() : null;
                // The wrapper is registered only when the open succeeded and yielded a server
                // session id; the reply still carries whatever id there is.
                if (!certs._error && !string.IsNullOrEmpty(sessionId))
                {
                    lock (hsmCommonWrappers.SyncRoot)
                    {
                        hsmCommonWrappers[sessionId] = _hsmCommonWrapper;
                    }
                }
                return toXml(certs, sessionId);
            }
            if (isLunaProxy(message))
            {
                // The call names its session (_sessionID, from the InitSessionMessage reply), which
                // may have been opened on another connection.
                string sessionId = RTProcessHandler.getXmlValue(message, "_sessionID");
                hsmCommonWrapper wrapper;
                lock (hsmCommonWrappers.SyncRoot)
                {
                    // A call that names no id, or an unknown one, falls back to this connection's
                    // own wrapper.
                    wrapper = (string.IsNullOrEmpty(sessionId) ? null : (hsmCommonWrapper)hsmCommonWrappers[sessionId]) ?? _hsmCommonWrapper;
                }
                return wrapper.lunaProxy(message);
            }
            Module1.log("RTProxy::processMessage unknown message", LogType.ERROR);
            // An unknown message gets an error reply with an empty session id.
            return toXml(new ActionMessageCerts { _error = true }, null);
        }

        /// <summary>
        /// &lt;ActionMessageCerts&gt;&lt;error/&gt;&lt;sessionID/&gt;&lt;certs&gt;&lt;CertificateInfo&gt;...&lt;/certs&gt;, with
        /// the fields of each CertificateInfo under their own names.
        /// </summary>
        private static string toXml(ActionMessageCerts certs, string sessionId)
        {
            // InnerText escapes the values, so aliases and base64 text cannot break the XML.
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("ActionMessageCerts"));
            root.AppendChild(doc.CreateElement("error")).InnerText = certs._error ? "true" : "false";
            // A null session id is written as an empty element.
            root.AppendChild(doc.CreateElement("sessionID")).InnerText = sessionId ?? "";
            XmlElement list = (XmlElement)root.AppendChild(doc.CreateElement("certs"));
            foreach (CertificateInfo info in certs._certs)
            {
                XmlElement cert = (XmlElement)list.AppendChild(doc.CreateElement("CertificateInfo"));
                cert.AppendChild(doc.CreateElement("_id")).InnerText = info._id;
                cert.AppendChild(doc.CreateElement("_x509_64")).InnerText = info._x509_64;
                cert.AppendChild(doc.CreateElement("_container_name")).InnerText = info._container_name;
                cert.AppendChild(doc.CreateElement("_certificate_alias")).InnerText = info._certificate_alias;
                cert.AppendChild(doc.CreateElement("_needPin")).InnerText = info._needPin ? "true" : "false";
                cert.AppendChild(doc.CreateElement("_usage_reason")).InnerText = info._usage_reason ? "true" : "false";
                cert.AppendChild(doc.CreateElement("_modificablePin")).InnerText = info._modificablePin ? "true" : "false";
                // The certificate type is written as its integer value, not its name.
                cert.AppendChild(doc.CreateElement("_certificate_type")).InnerText = ((int)info._certificate_type).ToString();
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// Agent ids are GUIDs.
        /// </summary>
        private static bool isvalidAgentIdFormat(string agentId)
        {
            Guid id;
            // Guid.TryParse accepts the usual textual GUID forms and returns false for null or
            // empty input.
            return Guid.TryParse(agentId, out id);
        }

        /// <summary>
        /// The agent id kept in the registry (agentId), or a new one from the server for this
        /// machine, which is then kept; null when there is none.
        /// </summary>
        private unsafe string getAgentId(int validServer, clientManager client, configurationManager* config)
        {
            string agentId;
            // A stored id that is not a valid GUID is ignored and replaced by one from the server.
            if (RegistryHelper.ReadRegistryRT("agentId", out agentId) && isvalidAgentIdFormat(agentId))
            {
                return agentId;
            }
            agentId = "";
            client.callServer("getAgentId", c => c.getAgentId(Environment.MachineName, ref agentId));
            // Nothing is written to the registry when the server's answer is not a GUID, so the
            // next run asks again.
            if (!isvalidAgentIdFormat(agentId))
            {
                Module1.log("getAgentId: the server gave no valid id", LogType.WARNING);
                return null;
            }
            RegistryHelper.WriteRegistryRT("agentId", agentId);
            return agentId;
        }

        private unsafe bool registerAgent(clientManager client, configurationManager* config)
        {
            string report = getSystemDataReport();
            // The current system data report is sent with the agent id, version and secret; the
            // call's result is the return value.
            return client.callServer("registerAgent", c => c.registerAgent(clientManager.agentId(), clientManager.AGENT_VERSION, clientManager.secret(), report));
        }

        /// <summary>
        /// Sends the report; the server's answer lists the certificates it lost, which
        /// processResponse sends back on its own thread.
        /// </summary>
        private unsafe void sendReport(int validServer, clientManager client, configurationManager* config)
        {
            string report = generateReport();
            string response = "";
            int result = client.callServer("sendReport", c => c.sendReport(Environment.MachineName, clientManager.agentId(), report, ref response));
            Module1.log("sendReport: result " + result, LogType.WARNING);
            if (!string.IsNullOrEmpty(response))
            {
                // A non-empty answer is handled on a new thread, so this method returns without
                // waiting for the certificates to be sent.
                new Thread(processResponse).Start(response);
            }
        }

        /// <summary>
        /// Installs the server's CA certificates that are not installed yet (registry CA key, by
        /// hash).
        /// </summary>
        private unsafe void checkCAs(int validServer, clientManager client, configurationManager* config)
        {
            RegistryKey installed = Registry.LocalMachine.OpenSubKey("Software\\Dorteto\\EllaRen\\CA\\");
            // Installed CA certificates are the value names of this registry key; a missing key
            // means none, so every listed certificate is fetched.
            List<string> names = new List<string>(installed != null ? installed.GetValueNames() : new string[0]);
            foreach (string entry in client.rtGetCertHashList(CertificateType.CA_ROOT))
            {
                // Each entry starts with the hash, followed by a colon; only that first part is
                // compared and requested.
                string hash = entry.Split(':')[0];
                if (names.Contains(hash))
                {
                    continue;
                }
                string certificate = client.callServer("getPublicCertificate", c => c.getPublicCertificate(clientManager.agentId(), hash, clientManager.secret(), client.userId));
                // A certificate the server does not return is skipped and tried again on the next
                // check.
                if (!string.IsNullOrEmpty(certificate))
                {
                    Module1.log("checkCAs: installing " + hash, LogType.WARNING);
                    client.installCACertificateInRegistry(hash, certificate);
                }
            }
        }

        private unsafe void sendCertificate(string certificateHash, string certificate, int validServer, clientManager client, configurationManager* config)
        {
            // One call per certificate; the result is only logged.
            ReturnCode result = client.callServer("sendCertificate", c => c.sendCertificate(clientManager.agentId(), Environment.MachineName, certificate, certificateHash));
            Module1.log("sendCertificate " + certificateHash + ": " + result, LogType.WARNING);
        }

        /// <summary>
        /// The CSPs installed on the machine (Cryptography\Defaults\Provider).
        /// </summary>
        private XmlElement getCsps(XmlDocument xmlDoc)
        {
            XmlElement csps = xmlDoc.CreateElement("", "CSPs", "");
            try
            {
                RegistryKey providers = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography\\Defaults\\Provider");
                // Each provider subkey name becomes a CSP element holding the name as CDATA; a
                // missing key gives an empty list.
                foreach (string name in providers != null ? providers.GetSubKeyNames() : new string[0])
                {
                    csps.AppendChild(xmlDoc.CreateElement("", "CSP", "")).AppendChild(xmlDoc.CreateCDataSection(name));
                }
            }
            catch (Exception ex)
            {
                // A registry failure is logged, and the element built so far is still returned.
                Module1.log("getCsps: " + ex.Message, LogType.WARNING);
            }
            return csps;
        }

        /// <summary>
        /// The certificates of the users' reports (CurrentUser), by user and store, leaving out
        /// those the machine's stores hold too.
        /// </summary>
        private XmlElement getUserCertificates(XmlDocument xmlDoc, List<string> localMachineHashes)
        {
            XmlElement users = xmlDoc.CreateElement(StoreLocation.CurrentUser.ToString());
            foreach (DictionaryEntry report in userReportsCopy())
            {
                try
                {
                    // The User element is appended before the report is parsed, so a failing
                    // report leaves that user's element partly filled.
                    XmlElement user = (XmlElement)users.AppendChild(xmlDoc.CreateElement("", "User", ""));
                    user.SetAttribute("SID", (string)report.Key);
                    foreach (XmlElement store in userStores((string)report.Value))
                    {
                        XmlElement storeElement = (XmlElement)user.AppendChild(xmlDoc.CreateElement(store.LocalName));
                        foreach (XmlNode raw in store.SelectNodes("CertificateRaw"))
                        {
                            X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(raw.InnerText.Trim()));
                            // Keys have the form store name, colon, hex thumbprint (for example
                            // "My:" plus the hash), matching the list of the machine's
                            // certificates.
                            if (localMachineHashes.Contains(store.LocalName + ":" + certificate.GetCertHashString()))
                            {
                                continue;
                            }
                            XmlElement cert = (XmlElement)storeElement.AppendChild(xmlDoc.CreateElement("", "Certificate", ""));
                            cert.AppendChild(xmlDoc.CreateElement("", "CertificateHash", "")).AppendChild(xmlDoc.CreateCDataSection(certificate.GetCertHashString()));
                            cert.AppendChild(xmlDoc.CreateElement("", "CertificateName", "")).AppendChild(xmlDoc.CreateCDataSection(certificate.Subject));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A bad report or certificate is logged and the next user's report is
                    // processed.
                    Module1.log("getUserCertificates: " + ex.Message, LogType.WARNING);
                }
            }
            return users;
        }

        /// <summary>
        /// The certificate with that hash from the users' reports (base64), or an empty string.
        /// </summary>
        private string getCertificateFromUserReport(string certificateHash)
        {
            // Returns the first match over all users and stores, in the order of the copy.
            foreach (DictionaryEntry report in userReportsCopy())
            {
                foreach (XmlElement store in userStores((string)report.Value))
                {
                    foreach (XmlNode raw in store.SelectNodes("CertificateRaw"))
                    {
                        try
                        {
                            string base64 = raw.InnerText.Trim();
                            // GetCertHashString yields uppercase hex, and the comparison is exact,
                            // so the hash must be given in uppercase.
                            if (new X509Certificate2(Convert.FromBase64String(base64)).GetCertHashString() == certificateHash)
                            {
                                return base64;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The snapshot is taken under SyncRoot, so callers can parse reports without holding the
        /// lock while writers keep updating the table.
        /// </summary>
        private static List<DictionaryEntry> userReportsCopy()
        {
            List<DictionaryEntry> copy = new List<DictionaryEntry>();
            lock (userReports.SyncRoot)
            {
                foreach (DictionaryEntry entry in userReports)
                {
                    copy.Add(entry);
                }
            }
            return copy;
        }

        /// <summary>
        /// The store elements of a tray report: CurrentUserData / &lt;SID&gt; / &lt;StoreName&gt;.
        /// </summary>
        private static List<XmlElement> userStores(string report)
        {
            List<XmlElement> stores = new List<XmlElement>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(report);
            // Children of the root are the users and their element children are the stores; text
            // and comment nodes are skipped at store level.
            foreach (XmlNode user in doc.DocumentElement.ChildNodes)
            {
                foreach (XmlNode store in user.ChildNodes)
                {
                    if (store is XmlElement)
                    {
                        stores.Add((XmlElement)store);
                    }
                }
            }
            return stores;
        }
    }
}
