/*
 * Decides whether a browser page may use the user's certificates and serves the tray's requests.
 * The IE, Chrome/Edge and Firefox handlers each keep one handle per browser process and all ask
 * the server through allowedOnServer. That method keeps or replaces the clientManager according to
 * the login token CspUI holds for the SID. RTTrayHandle.processMessage tests a request against
 * each known request type in turn, and the first match picks its handler. Its reply is always
 * RTTrayResponse XML. The PIN, preselection and report handlers write to shared static tables in
 * hsmCommonWrapper and RTProxy, keyed by SID.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using hsmVirtual;
using hsmVirtual.comObjects;
using hsmVirtual.utils;
using Newtonsoft.Json.Linq;
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;

namespace RTCore
{
    public partial class IEMonitorHandle
    {
        /// <summary>
        /// Stores the page the BHO reports and answers whether it may use the user's certificates:
        /// its host must be one the user signed in on (authenticatedHostsIE) and the server must
        /// allow the URL; a host the server refuses is signed out. Answers are cached for 60 s.
        /// </summary>
        public bool setCurrentUrl(string url, string postData, string sid)
        {
            // The page is stored before the cache lookup, so the handle holds the current URL and
            // post data even when a cached answer is returned.
            this.currentUrl = url;
            this.postData = postData;
            this.sid = sid;
            bool response;
            // On a cache hit, neither isAuthenticatedUrl nor the server is consulted, and no new
            // cache entry is added.
            if (lookupCache(url, postData, out response))
            {
                return response;
            }
            // When the host is not one the user signed in on, the server is not asked, and the
            // false answer is cached like any other.
            response = isAuthenticatedUrl(url, sid);
            if (response)
            {
                // The wrapper is created lazily. Its _manager is passed by ref, so a client that
                // allowedOnServer rebuilds stays in the wrapper for the next call.
                if (_hsmCommonWrapper == null)
                {
                    _hsmCommonWrapper = new hsmCommonWrapper();
                }
                response = allowedOnServer(ref _hsmCommonWrapper._manager, sid, url, postData, "IE", "iexplore.exe", containerName);
                if (!response)
                {
                    // After this, a later uncached call for the same host fails at
                    // isAuthenticatedUrl without reaching the server.
                    deleteAuthenticatedUrl(url, sid);
                }
            }
            // Both allowed and refused answers are cached, keyed by URL and post data and stamped
            // with the current time.
            urlCache.Add(new UrlCacheEntry(url, postData, response, DateTime.Now));
            return response;
        }

        /// <summary>
        /// The server's allowUrl for the page, in the session of the user's client (made anew when
        /// the user's login token changed).
        /// </summary>
        internal static bool allowedOnServer(ref clientManager client, string sid, string url, string postData, string browserType, string processName, string containerName)
        {
            // The client is rebuilt when it is null, belongs to another SID, or its userId differs
            // from the SID's current CspUI token; after a new login, the next check builds a fresh
            // clientManager. A reused client keeps the browser type and process names it was built
            // with.
            if (client == null || client.sid != sid || client.userId != CspUI.getInstance(sid).getToken())
            {
                client = new clientManager(sid);
                client.browserType = browserType;
                client.originalProcess = processName;
                client.process = processName;
            }
            string error = "";
            // The same process name is sent as both original and current process. Any error text
            // the server call returns through error is only logged.
            ALLOW_URL allow = client.checkCurrentUrlOnServer(url, postData, browserType, processName, processName, "", ref error, containerName);
            Module1.writeLog("allowUrl " + url + ": " + allow + " " + error, LogType.Info);
            // Only ALLOW_URLMember counts as allowed; every other value gives false.
            return allow == ALLOW_URL.ALLOW_URLMember;
        }
    }

    public partial class ChromeMonitorHandle
    {
        /// <summary>
        /// SetCurrentUrl of the Chrome/Edge extension (TCP ids 4 and 8, HTTP ids 4 and 8): stores
        /// the page of that browser process and answers OkResponse XML with true when the server
        /// allows the URL in the user's session (asked once a minute per page, see lookupCache).
        /// </summary>
        public static string processMessage(string message, string processName)
        {
            Module1.writeLog("ChromeMonitorHandle::processMessage START", LogType.Info);
            // Any message other than SetCurrentUrl is answered false with "unknown message", and
            // no handle is created.
            if (!isSetCurrentUrl(message))
            {
                return new OkResponse(false, "unknown message").toXml();
            }
            MonitorParser monitorMessage = new MonitorParser(message);
            ChromeMonitorHandle handle;
            // Lookup and creation happen under one lock, so concurrent messages from the same pid
            // end up sharing a single handle.
            lock (ChromeMonitorHandles)
            {
                handle = (ChromeMonitorHandle)ChromeMonitorHandles[monitorMessage.getPid()];
                if (handle == null)
                {
                    handle = new ChromeMonitorHandle(monitorMessage.getPid());
                    ChromeMonitorHandles.Add(monitorMessage.getPid(), handle);
                }
            }
            // The process name is overwritten on every message, so the handle reflects the latest
            // sender.
            handle.setProcessName(processName);
            string url = monitorMessage.getCurrentUrl();
            string postData = monitorMessage.getCurrentPostData();
            handle.currentUrl = url;
            handle.postData = postData;
            bool response;
            // On a cache miss the server is asked. The browser type is "EDGE" only when
            // processName is exactly "msedge"; "chrome", for example, gives "CH" with process
            // "chrome.exe".
            if (!handle.lookupCache(url, postData, out response))
            {
                if (handle._hsmCommonWrapper == null)
                {
                    handle._hsmCommonWrapper = new hsmCommonWrapper();
                }
                response = IEMonitorHandle.allowedOnServer(ref handle._hsmCommonWrapper._manager, monitorMessage.getSid(), url, postData,
                    processName == "msedge" ? "EDGE" : "CH", processName + ".exe", handle.containerName);
                // The answer is cached whether true or false.
                handle.urlCache.Add(new UrlCacheEntry(url, postData, response, DateTime.Now));
            }
            Module1.writeLog("ChromeMonitorHandle::processMessage END: " + response, LogType.Info);
            return new OkResponse(response, null).toXml();
        }
    }

    public partial class FirefoxMonitorHandle
    {
        /// <summary>
        /// SetCurrentUrl of the Firefox extension (HTTP id 6): stores the page of that process and
        /// answers whether the server allows it in the user's session; an allowed host is kept in
        /// authenticatedHosts.
        /// </summary>
        public static bool processMessage(string message)
        {
            Module1.writeLog("FirefoxMonitorHandle::processMessage START", LogType.Info);
            // A message without SetCurrentUrl returns false and creates no handle.
            if (!RTProcessHandler.containsXmlTag(message, "SetCurrentUrl"))
            {
                return false;
            }
            MonitorParser monitorMessage = new MonitorParser(message);
            FirefoxMonitorHandle handle;
            // Same lock pattern as Chrome. A new handle starts with an empty authenticatedHosts
            // list.
            lock (FirefoxHandles.FirefoxMonitorHandles)
            {
                handle = (FirefoxMonitorHandle)FirefoxHandles.FirefoxMonitorHandles[monitorMessage.getPid()];
                if (handle == null)
                {
                    handle = new FirefoxMonitorHandle(monitorMessage.getPid(), null, null, new List<string>());
                    FirefoxHandles.FirefoxMonitorHandles.Add(monitorMessage.getPid(), handle);
                }
            }
            handle.currentUrl = monitorMessage.getCurrentUrl();
            handle.postData = monitorMessage.getCurrentPostData();
            // The client goes through a local and is stored back with setClient, so a client
            // rebuilt by allowedOnServer is kept. There is no URL cache here, so every message
            // asks the server.
            clientManager client = handle.client;
            bool allowed = IEMonitorHandle.allowedOnServer(ref client, monitorMessage.getSid(), handle.currentUrl, handle.postData, "FF", "firefox.exe", null);
            handle.setClient(client);
            // Uri requires an absolute URL. Host holds only the host name, so pages on one host
            // share a single authenticatedHosts entry.
            string host = new Uri(handle.currentUrl).Host;
            // A host is added once. A later refusal does not remove it here.
            if (allowed && !handle.authenticatedHosts.Contains(host))
            {
                handle.authenticatedHosts.Add(host);
            }
            return allowed;
        }
    }

    public partial class RTTrayHandle
    {
        /// <summary>
        /// A request of the tray (TCP id 3) or of the service's own client (id 6), already
        /// decrypted: dispatched by its tag (ActivationCode is the one JSON request) to the methods
        /// above; the reply is the XML that TelveDex.RTTrayResponse reads.
        /// </summary>
        public static string processMessage(string message)
        {
            Module1.writeLog("RTTrayHandle::processMessage START", LogType.Info);
            RTTrayResponse response;
            // Read once for the branches that take the SID straight from the XML. The
            // ActivationCode branch reads its own JSON field instead.
            string sid = RTProcessHandler.getXmlValue(message, "sid");
            // Filled through ref by login, changePassword and the SAML/OAUTH2 check branches, then
            // returned as the personal token.
            string token = null;
            // The branches are tested in order and the first match wins. ActivationCode is tested
            // first and is the only JSON request.
            if (isActivationCode(message))
            {
                JObject request = JObject.Parse(message);
                string username = null, password = null;
                int ret = new RTTrayHandle((string)request["sid"]).activationCode((string)request["activationCode"], ref username, ref password);
                // A result of 1 becomes "1:" followed by the encrypted username, ":" and the
                // encrypted password. Any other result is sent as just its number, so 0 becomes
                // "0".
                response = new RTTrayResponse(ret == 1 ? "1:" + CryptoHelper.EncryptCredentials(username) + ":" + CryptoHelper.EncryptCredentials(password) : ret.ToString());
            }
            else if (isLogin(message))
            {
                Login login = new Login(message);
                response = new RTTrayResponse(new RTTrayHandle(login.getSid()).login(ref token, login.getUsername(), login.getPassword()));
                response.SetPersonalToken(token);
            }
            else if (isLogout(message))
            {
                response = new RTTrayResponse(new RTTrayHandle(new Logout(message).getSid()).logout());
            }
            else if (isHeartBeat(message))
            {
                HeartBeat heartBeat = new HeartBeat(message);
                // The handle is built with an empty SID; the heartbeat identifies the session by
                // its token alone.
                response = new RTTrayResponse(new RTTrayHandle("", heartBeat.getToken()).heartBeat(heartBeat.getToken()));
            }
            else if (isCheckConnectivity(message))
            {
                // The result of checkConnectivity is not used; the reply is always 0.
                new RTTrayHandle(new CheckConnectivity(message).getSid()).checkConnectivity();
                response = new RTTrayResponse(0);
            }
            else if (isChangePassword(message))
            {
                ChangePassword change = new ChangePassword(message);
                response = new RTTrayResponse(new RTTrayHandle(change.getSid()).changePassword(ref token, change.getCurrentPassword(), change.getNewPassword()));
                response.SetPersonalToken(token);
            }
            else if (isSetPin(message))
            {
                response = new RTTrayResponse(setPin(new SetPinAndUsage(message)));
            }
            else if (RTProcessHandler.containsXmlTag(message, "changePin"))
            {
                // The token, certificate id and both PINs are read directly from their XML tags.
                response = new RTTrayResponse(new RTTrayHandle(sid).changePin(RTProcessHandler.getXmlValue(message, "token"), RTProcessHandler.getXmlValue(message, "certificateId"),
                    RTProcessHandler.getXmlValue(message, "oldPin"), RTProcessHandler.getXmlValue(message, "newPin")));
            }
            else if (isVerify(message))
            {
                Verify verify = new Verify(message);
                response = new RTTrayResponse(new RTTrayHandle(verify.getSid()).verifyUnipersonalPolicy(verify.getSid(), verify.getIsNewUser(), verify.getPolicyId(),
                    verify.getUserPassword(), verify.getCertificatePin(), verify.getUserName(), verify.getUserEmail(), verify.getUserToken(), verify.getTemplateId()));
            }
            else if (isGetPublicCertificate(message))
            {
                GetPublicCertificate get = new GetPublicCertificate(message);
                // When no public certificate comes back, the reply carries an empty string.
                response = new RTTrayResponse(new RTTrayHandle(get.getSid()).getPublicCertificate(get.getCertificateHash()) ?? "");
            }
            else if (isCreateSAMLAuthRequest(message) || isCreateOAUTH2AuthRequest(message))
            {
                string authRequest = null, authRequestId = null;
                RTTrayHandle handle = new RTTrayHandle(sid);
                // The OAUTH2 call's result is cast to int to share the SAML reply shape. Both
                // calls fill the auth request and its id.
                int ret = isCreateSAMLAuthRequest(message) ? handle.createSAMLAuthRequest(ref authRequest, ref authRequestId, new CreateSAMLAuthRequest(message).getDomain())
                    : (int)handle.createOAUTH2AuthRequest(ref authRequest, ref authRequestId, new CreateOAUTH2AuthRequest(message).getDomain());
                response = new RTTrayResponse(ret);
                response.SetRequestAuth(authRequest);
                response.SetRequestAuthId(authRequestId);
            }
            else if (isCheckSAMLAuthRequest(message) || isCheckOAUTH2AuthRequest(message))
            {
                string username = null;
                RTTrayHandle handle = new RTTrayHandle(sid);
                // As above, both check calls fill the token and username through ref, and the
                // OAUTH2 result is cast to int.
                int ret = isCheckSAMLAuthRequest(message) ? handle.checkSAMLAuthRequest(ref token, ref username, new CheckSAMLAuthRequest(message).getAuthRequestId())
                    : (int)handle.checkOAUTH2AuthRequest(ref token, ref username, new CheckOAUTH2AuthRequest(message).getAuthRequestId());
                response = new RTTrayResponse(ret);
                response.SetPersonalToken(token);
                response.SetUsername(username);
            }
            else if (RTProcessHandler.containsXmlTag(message, "getPersonalAreaToken"))
            {
                string server = null;
                // The server value is returned in the reply's request-auth field.
                response = new RTTrayResponse(new RTTrayHandle(sid).getPersonalAreaToken(RTProcessHandler.getXmlValue(message, "token"), ref server) ?? "");
                response.SetRequestAuth(server);
            }
            else if (RTProcessHandler.containsXmlTag(message, "getAgentParameters"))
            {
                response = new RTTrayResponse(new RTTrayHandle(sid).getAgentParameters());
            }
            else if (RTProcessHandler.containsXmlTag(message, "getUserCertificates"))
            {
                response = new RTTrayResponse(getUserCertificates(sid));
            }
            else if (RTProcessHandler.containsXmlTag(message, "setSelectedCerts"))
            {
                response = new RTTrayResponse(setSelectedCerts(sid, message));
            }
            else if (RTProcessHandler.containsXmlTag(message, "sendReport"))
            {
                response = new RTTrayResponse(saveUserReport(sid, RTProcessHandler.getXmlValue(message, "report")));
            }
            else
            {
                Module1.writeLog("RTTrayHandle::processMessage unknown request", LogType.Error);
                // A message matching none of the branches is answered with -1.
                response = new RTTrayResponse(-1);
            }
            Module1.writeLog("RTTrayHandle::processMessage END", LogType.Info);
            return response.ToXml();
        }

        private static bool isActivationCode(string message)
        {
            try
            {
                // Leading whitespace is allowed, and parsing is tried only when the text starts
                // with "{". Any parse error gives false, so the message falls through to the XML
                // tests.
                return message.TrimStart().StartsWith("{") && (string)JObject.Parse(message)["MessageType"] == "ActivationCode";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The tray's answer to AskUserForPin, handed to the waiting PinInfo of that user's
        /// certificate; 1 when nothing waits for it.
        /// </summary>
        private static int setPin(SetPinAndUsage pin)
        {
            // The key is the SID and certificate id joined with no separator; SID "S-1-5-21-1" and
            // id "42" give "S-1-5-21-142".
            PinInfo pinInfo = (PinInfo)hsmCommonWrapper._pinInfos[pin.getSid() + pin.getCertificateId()];
            if (pinInfo == null)
            {
                return 1;
            }
            if (pin.isUserCancelled())
            {
                // A cancel releases the waiting PinInfo without data; otherwise it receives the
                // PIN and usage reason.
                pinInfo.userCancel(true);
            }
            else
            {
                pinInfo.setData(pin.getPin(), pin.getUsageReason());
            }
            return 0;
        }

        /// <summary>
        /// {"certificates":[CertificateInfo...],"preselected":[id...]} of the user's session.
        /// </summary>
        private static string getUserCertificates(string sid)
        {
            // The session certificates are requested with process "FenraLia.exe", an empty command
            // line and pid 0.
            List<CertificateInfo> certificates = CspUI.getInstance(sid).getSessionCertificates("FenraLia.exe", "", 0, sid);
            // A user with no stored preselection gets an empty array, as in
            // {"certificates":[...],"preselected":[]}.
            List<string> preselected = (List<string>)hsmCommonWrapper._certPreselectCol[sid] ?? new List<string>();
            return new JObject(new JProperty("certificates", JArray.FromObject(certificates)), new JProperty("preselected", JArray.FromObject(preselected))).ToString(Newtonsoft.Json.Formatting.None);
        }

        private static int setSelectedCerts(string sid, string message)
        {
            // Every certificateId element in the message is collected in document order. The list
            // replaces the previous selection instead of merging with it, and a message with none
            // stores an empty list.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(message);
            List<string> ids = new List<string>();
            foreach (XmlNode id in doc.GetElementsByTagName("certificateId"))
            {
                ids.Add(id.InnerText);
            }
            hsmCommonWrapper._certPreselectCol[sid] = ids;
            return 0;
        }

        /// <summary>
        /// Keeps the user's certificate report (encrypted by the tray with the user's SID) for the
        /// report loop.
        /// </summary>
        private static int saveUserReport(string sid, string report)
        {
            // An empty report returns 1 without decrypting. Decryption takes the user's SID as one
            // of its inputs, and an empty result also returns 1.
            string xml = string.IsNullOrEmpty(report) ? null : CryptoHelper.Decrypt(report, CryptoHelper.PASSWORD, sid, CryptoHelper.INITIAL_VECTOR);
            if (string.IsNullOrEmpty(xml))
            {
                return 1;
            }
            // Each SID holds one report, so a newer report overwrites the older one before the
            // report loop reads it.
            lock (RTProxy.userReports.SyncRoot)
            {
                RTProxy.userReports[sid] = xml;
            }
            return 0;
        }
    }
}
