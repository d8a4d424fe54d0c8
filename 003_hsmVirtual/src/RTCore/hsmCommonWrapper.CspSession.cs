/*
 * Handles a process's certificate session for hsmCommonWrapper. openCertStorePrivate checks the
 * process against the allow-list, then builds or reuses a clientManager for the sid, pid and
 * token. It opens the server session and caches the private certificate list, sid, process and
 * command line in fields. lunaProxy relies on those fields, so it must come after: it rechecks the
 * process, looks up the container's certificate in the cached list, fills in PIN and usage reason
 * from a shared PinInfo and forwards the XML. Failures come back as the caller's own XML with
 * _response set to false and _errorMessage filled in.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using DalneTo.Helpers;
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;
using hsmVirtual;
using hsmVirtual.utils;
using comObjects = hsmVirtual.comObjects;

namespace RTCore
{
    public partial class hsmCommonWrapper
    {
        /// <summary>
        /// These three are set by openCertStorePrivate; lunaProxy uses them for its allow-list
        /// check, and getPinInfo uses _sid in its key.
        /// </summary>
        private string _sid;
        private string _process;
        private string _commandLine;
        /// <summary>
        /// The last reply openCertStorePrivate built, kept even when it is an error reply;
        /// findCertificate searches it.
        /// </summary>
        private comObjects.ActionMessageCerts _certs;

        /// <summary>
        /// The allow-list settings: ALLOWEDAPPS (patterns separated by ';'), ALLOWEDAPPSHASH and
        /// filterByAllowedApps ("1" or "true" turns the filter on). The values of the user's own
        /// key (HKU\sid) win over the machine's.
        /// </summary>
        private void loadAppsSettings(string sid)
        {
            string apps = readSetting("ALLOWEDAPPS", sid);
            // Empty entries from doubled or trailing ';' are dropped, so "a;;b;" gives {"a","b"};
            // an unset or empty value leaves allowedApps null, not an empty array.
            allowedApps = string.IsNullOrEmpty(apps) ? null : apps.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            int hash;
            // -1 stands for a missing or non-numeric hash.
            allowedAppsHash = int.TryParse(readSetting("ALLOWEDAPPSHASH", sid), out hash) ? hash : -1;
            string filter = readSetting("filterByAllowedApps", sid);
            // "1" must match exactly while "true" ignores case; any other value, null included,
            // leaves the filter off.
            filterByAllowedApps = filter == "1" || "true".Equals(filter, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The user's value is taken only when a sid is given, the read succeeds and the value is
        /// non-null; otherwise the ReadRegistryRT value is used, and null when that read fails.
        /// </summary>
        private static string readSetting(string name, string sid)
        {
            object userValue;
            if (!string.IsNullOrEmpty(sid) && RegistryHelper.ReadRegistryFromUser(name, sid, out userValue) && userValue != null)
            {
                return userValue.ToString();
            }
            string value;
            return RegistryHelper.ReadRegistryRT(name, out value) ? value : null;
        }

        /// <summary>
        /// Opens the session of the process on the server and returns the user's certificates with
        /// a private key there. An error reply (_error) when the process is not allowed or no
        /// session can be opened.
        /// </summary>
        private comObjects.ActionMessageCerts openCertStorePrivate(string process, string commandLine, int pid, string sid, string token)
        {
            comObjects.ActionMessageCerts result = new comObjects.ActionMessageCerts();
            Module1.writeLog("openCertStorePrivate: " + process + " pid " + pid + " sid " + sid, LogType.LOG_INFO);
            if (!checkAllowedProcess(process, commandLine ?? "", sid))
            {
                Module1.writeLog("openCertStorePrivate: process not allowed", LogType.LOG_ERROR);
                result._error = true;
                return result;
            }
            // Without a token passed in, the CspUI token of this sid is used.
            token = token ?? CspUI.getInstance(sid).getToken();
            // A new login (another token) needs a new session too.
            if (_manager == null || _manager.sid != sid || _manager.pid != pid || _manager.userId != token)
            {
                // A different sid, pid or token replaces the manager; otherwise the existing one
                // keeps its session.
                _manager = new clientManager(sid, token);
                _manager.process = process;
                _manager.originalProcess = process;
                _manager.commandLine = commandLine;
                _manager.pid = pid;
                // Only the lowercased file name goes to the browser lookup; a null process gives
                // an empty name.
                _manager.browserType = ProcessNameHelper.GetBrowserType(System.IO.Path.GetFileName(process ?? "").ToLower());
            }
            // Stored even when the manager was reused, so lunaProxy checks the latest process.
            _sid = sid;
            _process = process;
            _commandLine = commandLine;
            try
            {
                // A live connection is reused; a failed session open returns before _certs is
                // replaced, so the previous list stays for findCertificate.
                if (!_manager.connectionOK() && !_manager.initSessionOnServer(false))
                {
                    result._error = true;
                    return result;
                }
                foreach (string entry in _manager.rtGetCertHashList(CertificateType.PRIVATE))
                {
                    // An entry is hash[:needPin[:modificablePin[:usageReason]]]; for example
                    // "ab12:1:0:1" needs a PIN and a usage reason but its PIN cannot be changed.
                    // Missing flags count as 0.
                    string[] fields = entry.Split(':');
                    string x509 = _manager.rtGetPublicCertificate(fields[0]);
                    // A hash without a public certificate on the server is skipped, not treated as
                    // an error.
                    if (string.IsNullOrEmpty(x509))
                    {
                        continue;
                    }
                    X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(x509));
                    comObjects.CertificateInfo info = new comObjects.CertificateInfo();
                    info._id = fields[0];
                    info._x509_64 = x509;
                    // The hash serves as both id and container name, which is what findCertificate
                    // matches.
                    info._container_name = fields[0];
                    // The alias is the subject's simple name as UTF-16 bytes in Base64; getPinInfo
                    // decodes it the same way.
                    info._certificate_alias = Convert.ToBase64String(Encoding.Unicode.GetBytes(certificate.GetNameInfo(X509NameType.SimpleName, false)));
                    info._needPin = fields.Length > 1 && fields[1] == "1";
                    info._modificablePin = fields.Length > 2 && fields[2] == "1";
                    info._usage_reason = fields.Length > 3 && fields[3] == "1";
                    info._certificate_type = comObjects.certificateType.PRIVATE;
                    result._certs.Add(info);
                }
            }
            catch (Exception e)
            {
                Module1.writeLog("openCertStorePrivate: " + e.Message, LogType.LOG_ERROR);
                result._error = true;
            }
            _certs = result;
            return result;
        }

        /// <summary>
        /// A CSP call (ActionMessageCSP_p_1_0) of the process whose store was opened: a call that
        /// uses the private key needs an allowed process and the PIN and usage reason the
        /// certificate asks for (through the tray); the call, with them, goes to the server
        /// (lunaProxy) in this session, whose answer is returned.
        /// </summary>
        public string lunaProxy(string message)
        {
            XmlDocument call = new XmlDocument();
            // Parsing happens outside the try, so malformed XML throws to the caller instead of
            // becoming a cspError reply.
            call.LoadXml(message);
            try
            {
                if (_manager == null || !_manager.connectionOK())
                {
                    return cspError(call, "SESSION_NOT_INITIATED");
                }
                // _functionCall holds the enum's integer value; a missing or non-numeric value
                // throws and the catch answers with its message.
                comObjects.lunaCSPFunctionCall function = (comObjects.lunaCSPFunctionCall)int.Parse(RTProcessHandler.getXmlValue(message, "_functionCall"));
                PinInfo pinInfo = null;
                // Calls for which isPrivateKeyFunction is false skip the process, certificate and
                // PIN steps.
                if (isPrivateKeyFunction(function))
                {
                    if (!checkAllowedProcess(_process, _commandLine ?? "", _sid))
                    {
                        return cspError(call, "PROCESS_NOT_ALLOWED");
                    }
                    comObjects.CertificateInfo certificate = findCertificate(RTProcessHandler.getXmlValue(message, "_szContainer"));
                    if (certificate == null)
                    {
                        return cspError(call, "CONTAINER_NOT_FOUND");
                    }
                    if (certificate._needPin || certificate._usage_reason)
                    {
                        pinInfo = getPinInfo(certificate);
                        pinInfo.waitForPin(!pinInfo.isRefused());
                        if (pinInfo.isUserCancelled())
                        {
                            // A cancelled entry resets the PinInfo and ends here, so the server is
                            // not called.
                            pinInfo.resetPin();
                            return cspError(call, "PIN_CANCELLED");
                        }
                        // Both values are written whenever either flag is set; a null value
                        // becomes an empty element.
                        setElement(call, "_pin", pinInfo.getPin());
                        setElement(call, "_usageReason", pinInfo.getUsageReason());
                    }
                }
                string request = call.OuterXml;
                string sessionId = _manager.getSessionId();
                // The session id is read once beforehand and sent to whichever server answers.
                string answer = _manager.callServer("lunaProxy", c => c.lunaProxy(clientManager.agentId(), sessionId, request));
                // A PIN the server refuses is asked for again on the next call.
                if (pinInfo != null && RTProcessHandler.getXmlValue(answer, "_response") == "false")
                {
                    // Any false _response triggers this, whatever _errorMessage says.
                    pinInfo.refusePin();
                }
                return answer;
            }
            catch (Exception e)
            {
                // Connection failures from callServer and server faults end here too, answered as
                // the call XML with the exception message.
                Module1.writeLog("lunaProxy: " + e.Message, LogType.LOG_ERROR);
                return cspError(call, e.Message);
            }
        }

        /// <summary>
        /// The certificate a container names: its id (the thumbprint), or "rt...-id".
        /// </summary>
        private comObjects.CertificateInfo findCertificate(string container)
        {
            // The greedy .* runs to the last '-': "rt-abc-ab12" gives "ab12", while a name not
            // starting with "rt" is matched as it is.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(container ?? "", "^rt.*-(.+)$");
            container = match.Success ? match.Groups[1].Value : container;
            // Without a prior openCertStorePrivate there is no list, and every lookup returns
            // null.
            if (_certs != null)
            {
                foreach (comObjects.CertificateInfo info in _certs._certs)
                {
                    if (info._container_name == container || info._id == container)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The PinInfo of the user's certificate, under the key SID + certificate id that the KSP
        /// path (RTKSPController) and setPin use.
        /// </summary>
        private PinInfo getPinInfo(comObjects.CertificateInfo certificate)
        {
            // The lock keeps two concurrent calls from creating two PinInfo objects for one key;
            // later calls reuse the first, so PIN state lasts across lunaProxy calls.
            lock (_pinInfos)
            {
                PinInfo pinInfo = (PinInfo)_pinInfos[_sid + certificate._id];
                if (pinInfo == null)
                {
                    string alias = Encoding.Unicode.GetString(Convert.FromBase64String(certificate._certificate_alias));
                    pinInfo = new PinInfo(_sid, certificate._id, alias, certificate._needPin, certificate._modificablePin, certificate._usage_reason);
                    _pinInfos.Add(_sid + certificate._id, pinInfo);
                }
                return pinInfo;
            }
        }

        /// <summary>
        /// Error replies echo the caller's XML, so callers parse them like server answers.
        /// </summary>
        private static string cspError(XmlDocument call, string error)
        {
            setElement(call, "_response", "false");
            setElement(call, "_errorMessage", error);
            return call.OuterXml;
        }

        private static void setElement(XmlDocument call, string name, string value)
        {
            // Only a direct child of the root is found or appended; an existing one is
            // overwritten, and null becomes empty text.
            XmlNode element = call.DocumentElement.SelectSingleNode(name) ?? call.DocumentElement.AppendChild(call.CreateElement(name));
            element.InnerText = value ?? "";
        }
    }
}
