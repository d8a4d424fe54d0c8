/*
 * Holds per-process state for browser monitors and wraps per-session client calls for the tray.
 * IEMonitorHandle.processMessage reads an XML message string and picks a branch by which tag it
 * contains: register/unregister, or SetCurrentUrl. It keeps one handle per pid in the static
 * IEMonitorHandles table and answers with an OkResponse serialized to XML. Chrome and Firefox
 * handles sit in their own static tables keyed by pid; IE and Chrome handles each carry a URL
 * cache whose entries expire after 60 seconds. RTTrayHandle forwards login, SAML/OAuth2, password,
 * PIN, certificate and logout calls to a clientManager bound to one sid, and mirrors the token and
 * logged-in state into the CspUI instance for that sid.
 */
using System;
using System.Collections.Generic;
using hsmVirtual.comObjects;
using RTAgentServices = RTAgentInterface.RTAgentServices;
using hsmVirtual.utils;
using hsmVirtual;
using System.Collections;

namespace RTCore
{
    /// <summary>
    /// One remembered boolean result for an exact url and post-data pair, stamped with the time it
    /// was stored; lookupCache matches both strings and drops the entry once more than 60 seconds
    /// have passed.
    /// </summary>
    class UrlCacheEntry
    {
        public UrlCacheEntry(String urlPar, string postData, bool responsePar, DateTime timeOfResponsePar)
        {
            url = urlPar;
            this.postData = postData;
            response = responsePar;
            timeOfResponse = timeOfResponsePar;       
        }

        public String url;
        public String postData;
        public bool response;
        /// <summary>
        /// Compared against DateTime.Now, so both values are local time; storing a UTC time here
        /// would shift the 60-second expiry by the zone offset.
        /// </summary>
        public DateTime timeOfResponse;
    }


    public partial class IEMonitorHandle
    {
        /// <summary>
        /// The AutoResetEvent starts unsignaled, so a waitForShowUrl before any setShowUrl blocks
        /// until the event is set or the wait times out. The string fields start as null, while
        /// cleanCurrentURL later sets the URL and post data to empty strings rather than null.
        /// </summary>
        public IEMonitorHandle(int pid)
        {
            this.pid = pid;
            this.currentUrl = null;
            this.postData = null;
            this.showUrl = null;
            this.labelUrl = null;
            sync = new System.Threading.AutoResetEvent(false);
            this.urlCache = new ArrayList();
            this._hsmCommonWrapper = null;
        }

        public Int32 getPid()
        {
            return pid;
        }
        public string getCurrentUrl()
        {
            return currentUrl;
        }

        public void setCurrentPostData(string postData)
        {
            this.postData = postData;
        }
        public string getCurrentPostData()
        {
            return postData;
        }

        /// <summary>
        /// Waits at most 30000 ms (30 s) for setShowUrl and returns false on timeout. Because the
        /// event is auto-reset, one Set releases one waiter and resets the event. A Set made while
        /// nobody waits stays pending, so the next call returns true at once.
        /// </summary>
        public bool waitForShowUrl()
        {
            return sync.WaitOne(30000, false);
        }

        /// <summary>
        /// Both values are stored before Set, so a thread released from waitForShowUrl reads the
        /// new pair through getShowUrl and getLabelUrl.
        /// </summary>
        public void setShowUrl(string showUrl, string labelUrl)
        {
            this.showUrl = showUrl;
            this.labelUrl = labelUrl;
            sync.Set();
        }

        public string getShowUrl()
        {
            return showUrl;
        }

        public string getLabelUrl()
        {
            return labelUrl;
        }

        public void setCommonWrapper(hsmCommonWrapper commonWrapper)
        {
            this._hsmCommonWrapper = commonWrapper;
        }

        /// <summary>
        /// Leaves empty strings, not null, so callers that compare or measure these values
        /// afterwards see a non-null value.
        /// </summary>
        public void cleanCurrentURL()
        {
            this.currentUrl = string.Empty; ;
            this.postData = string.Empty; ;
        }

        /// <summary>
        /// Static entry point for monitor messages. The RegisterBHO/UnregisterBHO test runs first,
        /// so a message that also carries a SetCurrentUrl tag is handled as a registration. Every
        /// handled branch returns XML from OkResponse; an unrecognised message yields a false
        /// response rather than an exception. Any exception raised while parsing or handling is
        /// logged and then thrown again, so the caller gets no response string in that case.
        /// </summary>
        public static String processMessage(String message)
        {
            IEMonitorHandle handle = null;
            MonitorParser monitorMessage = null;
            RegisterBHO registerBHO = null;

            OkResponse ok = null;
            Exception ex = null;

            String response = null;

            Module1.writeLog("IEMonitorHandle::processMessage START", LogType.Info);

            try
            {
                // A register message for a pid that already has a handle reuses that handle, so
                // its cache and URLs survive repeated registration.
                if (isRegisterBHO(message))
                {
                    registerBHO = new RegisterBHO(message);
                    handle = null;
                    if (registerBHO.isUnregister())
                    {
                        // Hashtable.Remove does nothing when the key is absent, so unregistering
                        // an unknown pid is harmless and still answers with success.
                        Module1.writeLog("IEMonitorHandle::unregister pid: " + registerBHO.getPid(), LogType.Info); IEMonitorHandles.Remove(registerBHO.getPid());
                    }
                    else
                    {
                        Module1.writeLog("IEMonitorHandle::register pid: " + registerBHO.getPid(), LogType.Info);
                        if (!IEMonitorHandles.Contains(registerBHO.getPid()))
                        {
                            handle = new IEMonitorHandle(registerBHO.getPid());
                            IEMonitorHandles.Add(registerBHO.getPid(), handle);
                        }
                        else
                        {
                            handle = (IEMonitorHandle)IEMonitorHandles[registerBHO.getPid()];
                        }
                    }
                    // Registration and unregistration always report success once RegisterBHO has
                    // parsed the message.
                    ok = new OkResponse(true, null);


                    response = ok.toXml();
                }
               
                else if (RTProcessHandler.containsXmlTag(message, "SetCurrentUrl"))
                {

                    handle = null;
                    monitorMessage = new MonitorParser(message);
                    // A SetCurrentUrl message creates the handle on demand, so it works even when
                    // no RegisterBHO message came first for that pid.
                    if (!IEMonitorHandles.Contains(monitorMessage.getPid()))
                    {
                        handle = new IEMonitorHandle(monitorMessage.getPid());
                        IEMonitorHandles.Add(monitorMessage.getPid(), handle);
                    }
                    else
                    {
                        handle = (IEMonitorHandle)IEMonitorHandles[monitorMessage.getPid()];
                    }
                    Module1.writeLog("IEMonitorHandle::setCurrentUrl: " + monitorMessage.getCurrentUrl() + " pid: " + monitorMessage.getPid(), LogType.Info);
                    // Only the length of the post data is logged, not its content; the ?? turns a
                    // null body into length 0.
                    Module1.writeLog("IEMonitorHandle::postData length: " + (monitorMessage.getCurrentPostData() ?? string.Empty).Length, LogType.Info);

               

                    // The boolean returned by the handle's setCurrentUrl becomes the success flag
                    // of the response. An unauthenticated URL is therefore reported as an OK
                    // message carrying false, not as an error.
                    bool authenticated = handle.setCurrentUrl(monitorMessage.getCurrentUrl(), monitorMessage.getCurrentPostData(), monitorMessage.getSid());
                    ok = new OkResponse(authenticated, null);
                    response = ok.toXml();
                }
                else
                {
                    // Messages matching neither branch get a false response with the text "unknown
                    // message".
                    response = new OkResponse(false, "unknown message").toXml();
                }
            }
            catch (Exception e)
            {
                ex = e;
                Module1.writeLog("Exception in BHHandle::process message: " + ex.ToString(), LogType.Error);
                throw ex;
            }
            Module1.writeLog("IEMonitorHandle::processMessage END: " + response, LogType.Info);
            return response;
        }

        /// <summary>
        /// Shared by all calls in the process. Keys are boxed int pids, and Hashtable compares with
        /// Equals, so a lookup with a long or other numeric type never finds an int key.
        /// </summary>
        public static Hashtable IEMonitorHandles = new Hashtable();


        /// <summary>
        /// Returns null when the pid has not been registered or was unregistered; callers must
        /// check before use.
        /// </summary>
        public static IEMonitorHandle getIEMonitorHandle(int pid)
        {
            IEMonitorHandle handle = null;
            if (IEMonitorHandles.Contains(pid))
            {
                handle = (IEMonitorHandle)IEMonitorHandles[pid];
            }

            return handle;
        }

        public void setContainerName(string containerName)
        {
            this.containerName = containerName;
        }

        private static bool isSetCurrentUrl(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "SetCurrentUrl");
        }

        /// <summary>
        /// Either tag selects the registration branch; RegisterBHO.isUnregister then decides which
        /// action is taken.
        /// </summary>
        private static bool isRegisterBHO(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "RegisterBHO") ||
                RTProcessHandler.containsXmlTag(message, "UnregisterBHO");
        }


        /// <summary>
        /// Walks the whole cache, removing entries older than 60 seconds in place. The i-- after
        /// RemoveAt re-reads the slot that the next entry shifted into. The scan goes on after a
        /// hit, so the list is fully pruned and the last fresh match wins. Example: [A stored 70 s
        /// ago, B matching, stored 10 s ago] gives i=0, A is removed, i is back to 0, B is checked,
        /// and the method returns true with B's response. An empty list returns false with response
        /// false. String == compares values, and two null post-data values count as equal.
        /// </summary>
        private bool lookupCache(string url, string postData, out bool response)
        {
            bool found = false;
            response = false;

            for (int i = 0; i < urlCache.Count; i++)
            {
                UrlCacheEntry entry = (UrlCacheEntry)urlCache[i];
                var date = (DateTime.Now - entry.timeOfResponse);
                if (date.TotalSeconds > 60)
                {
                    urlCache.RemoveAt(i--);
                }
                else if (entry.url == url && entry.postData == postData)
                {
                    found = true;
                    response = entry.response; 


                }
            }

            return found;
        }

        /// <summary>
        /// Builds the key "sid ; host" from the URL's host, which excludes scheme, port and path.
        /// It scans RTProxy.authenticatedHostsIE at most twice: first with sidRemoved false, then
        /// with true, the flag passed to Module1.CompareStrings. It returns true at the first match
        /// and false after the second pass finds none. Example: sid "S1" and a URL whose host is h
        /// give the key "S1 ; h".
        /// </summary>
        private bool isAuthenticatedUrl(String url, String sid)
        {
            bool sidRemoved = false;

           

            // new Uri throws UriFormatException for a relative or malformed string, and that
            // exception escapes this method.
            Uri temp = new Uri(url);

            while (true)
            {
                foreach (String hosts in RTProxy.authenticatedHostsIE)
                {
                    if (Module1.CompareStrings((sid + " ; " + temp.Host), hosts, sidRemoved))
                    {
                        Module1.writeLog("isAuthenticatedUrl: IE url -> " + url +
                            ", authenticated host -> " + hosts + "\n", LogType.Info);

                        return true;
                    }
                }

                /* NEW ADDITIONAL LOOP TO CHECK ALL SET HOSTS NOT ONLY YOURS */
                if(sidRemoved)
                {
                    Module1.writeLog("isAuthenticatedUrl: IE url -> " + url +
                               ", NOT AUNTHENTICATED\n", LogType.Info);
                    // Keeps this instance reachable until this point in the method.
                    GC.KeepAlive(this);
                    return false;
                }

                // Switches to the second pass; the check above ends the loop after it, so the
                // while(true) runs at most twice.
                sidRemoved = true;
            }
        }

        /// <summary>
        /// Removes the entry only when its text equals the key built exactly as isAuthenticatedUrl
        /// builds it, including the " ; " separator.
        /// </summary>
        private void deleteAuthenticatedUrl(String url, String sid)
        {
            Uri temp = new Uri(url);
            RTProxy.authenticatedHostsIE.Remove(sid + " ; " + temp.Host);
        }
        private int pid;
        private string sid;
        private string currentUrl;
        private string showUrl;
        private string labelUrl;
        private string postData;
        private System.Threading.AutoResetEvent sync;
        /// <summary>
        /// Holds UrlCacheEntry objects only; lookupCache casts each item to that type.
        /// </summary>
        private ArrayList urlCache;
        private hsmCommonWrapper _hsmCommonWrapper;
        public string containerName;

    }

    public partial class ChromeMonitorHandle
    {
        /// <summary>
        /// Per-handle host list that starts empty in the constructor. isAuthenticatedUrl checks it
        /// through Module1.IsAuthenticatedHost instead of the shared IE list.
        /// </summary>
        public List<String> authenticatedHosts;

        /// <summary>
        /// cspPid starts at 0 until setCSPPid is called, and postData stays null until setPostData
        /// or cleanCurrentURL runs. The event starts unsignaled, as in IEMonitorHandle.
        /// </summary>
        public ChromeMonitorHandle(int pid)
        {
            this.pid = pid;
            this.cspPid = 0;
            this.currentUrl = null;
            this.showUrl = null;
            this.labelUrl = null;
            sync = new System.Threading.AutoResetEvent(false);
            this.urlCache = new ArrayList();
            this._hsmCommonWrapper = null;
            this.authenticatedHosts = new List<String>();
        }

        /// <summary>
        /// Static table shared across the process, keyed by boxed int pid and read by
        /// getChromeMonitorHandle.
        /// </summary>
        public static Hashtable ChromeMonitorHandles = new Hashtable();


        public Int32 getPid()
        {
            return pid;
        }

        public Int32 getCSPPid()
        {
            return cspPid;
        }

        public void setCSPPid(Int32 pid)
        {
            this.cspPid = pid;
        }

        public string getCurrentUrl()
        {
            return currentUrl;
        }

        public string getPostData()
        {
            return postData;
        }

        public string getProcessName()
        {
            return processName;
        }

        public void setPostData(string postData)
        {
            this.postData = postData;
        }

        /// <summary>
        /// Stores both values before setting the event, so any thread released by it reads the new
        /// pair.
        /// </summary>
        public void setShowUrl(string showUrl, string labelUrl)
        {
            this.showUrl = showUrl;
            this.labelUrl = labelUrl;
            sync.Set();
        }

        public void setCommonWrapper(hsmCommonWrapper commonWrapper)
        {
            this._hsmCommonWrapper = commonWrapper;
        }

        public void cleanCurrentURL()
        {
            this.currentUrl = string.Empty; ;
            this.postData = string.Empty; ;
        }

        public void setProcessName(string processName)
        {
            this.processName = processName;
        }
        public void setContainerName(string containerName)
        {
            this.containerName = containerName;
        }

        /// <summary>
        /// Returns null when no handle exists for the pid, logging which of the two outcomes
        /// occurred; pid2 is used only in the log line.
        /// </summary>
        public static ChromeMonitorHandle getChromeMonitorHandle(int pid)
        {
            ChromeMonitorHandle handle = null;

            int pid2 = pid;

            Module1.writeLog("ChromeMonitorHandle::getChromeMonitorHandle: checking pid" + pid2.ToString(), LogType.Info);
            if (ChromeMonitorHandles.Contains(pid))
            {
                Module1.writeLog("ChromeMonitorHandle::getChromeMonitorHandle: pid found", LogType.Info);
                handle = (ChromeMonitorHandle)ChromeMonitorHandles[pid];
            }
            else
            {
                Module1.writeLog("ChromeMonitorHandle::getChromeMonitorHandle: pid not found", LogType.Info);

            }
            return handle;
        }

       

        private static bool isSetCurrentUrl(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "SetCurrentUrl");
        }

        /// <summary>
        /// Same pruning scan as the IE version: entries older than 60 seconds are removed, with i--
        /// so none is skipped. The last fresh exact match on url and postData supplies the out
        /// value.
        /// </summary>
        private bool lookupCache(string url, string postData, out bool response)
        {
            bool found = false;
            response = false;

            for (int i = 0; i < urlCache.Count; i++)
            {
                UrlCacheEntry entry = (UrlCacheEntry)urlCache[i];
                var date = (DateTime.Now - entry.timeOfResponse);
                if (date.TotalSeconds > 60)
                {
                    urlCache.RemoveAt(i--);
                }
                else
                if (entry.url == url && entry.postData == postData)
                {
                    found = true;
                    response = entry.response; 


                }
            }

            return found;
        }

        /// <summary>
        /// The whole test is delegated to Module1.IsAuthenticatedHost over this handle's own
        /// authenticatedHosts list; KeepAlive holds the instance reachable until the result is
        /// taken.
        /// </summary>
        private bool isAuthenticatedUrl(String urlpar)
        {

            bool result = Module1.IsAuthenticatedHost(urlpar, authenticatedHosts);
            GC.KeepAlive(this);
            return result;
        }

        private int pid;
        private int cspPid;
        private string currentUrl;
        private string showUrl;
        private string labelUrl;

        private System.Threading.AutoResetEvent sync;
        private ArrayList urlCache;
        private hsmCommonWrapper _hsmCommonWrapper;

        private string postData;
        private string processName;
        private string containerName;
    }

    /// <summary>
    /// Holds only the static table of Firefox monitor handles; the constructor does nothing, and
    /// the table is shared across the process.
    /// </summary>
    public class FirefoxHandles
    {

        public FirefoxHandles()
        {

        }
        public static Hashtable FirefoxMonitorHandles = new Hashtable();
    }

    public partial class FirefoxMonitorHandle
    {
        /// <summary>
        /// Plain data holder with public fields. The constructor stores the given list reference
        /// as-is, so later changes made through the caller's list show up here. The client is
        /// attached afterwards through setClient.
        /// </summary>
        public int pid;
        public string currentUrl;
        public string postData;
        public List<String> authenticatedHosts;
        public clientManager client;

        public FirefoxMonitorHandle(int pid, string currentUrl, string postData, List<String> authenticatedHosts)
        {
            this.pid = pid;
            this.currentUrl = currentUrl;
            this.postData = postData;
            this.authenticatedHosts = authenticatedHosts;
        }

        public void setClient(clientManager client)
        {
            this.client = client;
        }
    }


    public partial class RTTrayHandle
    {
        /// <summary>
        /// Session id that selects the CspUI instance every method reads from or updates.
        /// </summary>
        private string _sid;
        /// <summary>
        /// Created once per tray handle and bound to its sid; every server call below goes through
        /// it.
        /// </summary>
        private clientManager _client;

        /// <summary>
        /// The token is handed straight to the new clientManager; the single-argument constructor
        /// below omits it.
        /// </summary>
        public RTTrayHandle(String sid, String token)
        {
            _sid = sid;

            _client = new clientManager(sid, token);
        }

        public RTTrayHandle(String sid)
        {
            this._sid = sid;

            _client = new clientManager(sid);
        }

        /// <summary>
        /// Calls rtLogin, which may fill token by reference. Any non-empty token is stored in
        /// CspUI, even when ret is non-zero. The logged-in flags are set only when username and
        /// password are both non-empty and ret is 0. Example: ret 0 with an empty password stores
        /// the token but leaves both flags unchanged.
        /// </summary>
        public int login(ref string token, string username, string password)
        {

            Module1.writeLog("RTTrayHandle::login START: Username: " + username + " sid:" + _sid, LogType.Info);


            int ret = _client.rtLogin(ref token, username, password);

            if (!String.IsNullOrEmpty(token))
            {

                CspUI tmpUI = CspUI.getInstance(_sid);

                Module1.writeLog("RTTrayHandle::login Setting token", LogType.Info);
                tmpUI.setToken(token);
            }

            if (!String.IsNullOrEmpty(username) && !String.IsNullOrEmpty(password) && ret == 0)
            {
                _client.userLoggedIn = true;

                CspUI.getInstance(_sid).setIslogged(true);
            }

            Module1.writeLog("RTTrayHandle::login END", LogType.Info);


            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// Pass-through: the client fills authRequest and authRequestId by reference, and its
        /// result code is returned unchanged.
        /// </summary>
        public int createSAMLAuthRequest (ref string authRequest, ref string authRequestId, string domain)
        {
            Module1.writeLog("RTTrayHandle::createSAMLAuthRequest START: domain: " + domain + " sid:" + _sid, LogType.Info);

            int ret = _client.rtCreateSAMLAuthRequest(ref authRequest, ref authRequestId, domain);

            Module1.writeLog("RTTrayHandle::createSAMLAuthRequest END", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// The token is stored only when it is non-empty and ret is 0. userLoggedIn needs a
        /// non-empty authRequestId and ret 0. Unlike login, this method does not call
        /// CspUI.setIslogged.
        /// </summary>
        public int checkSAMLAuthRequest(ref string token, ref string username, string authRequestId)
        {
            Module1.writeLog("RTTrayHandle::checkSAMLAuthRequest START: authRequestId: " + authRequestId + " agentId:" + _sid, LogType.Info);


            int ret = _client.rtCheckSAMLAuthRequest(ref token, ref username, authRequestId);

            if (!String.IsNullOrEmpty(token) && (ret == 0))
            {

                CspUI tmpUI = CspUI.getInstance(_sid);

                Module1.writeLog("RTTrayHandle::checkSAMLAuthRequest Setting token", LogType.Info);
                tmpUI.setToken(token);
            }

            if (!String.IsNullOrEmpty(authRequestId) && (ret == 0))
            {
                _client.userLoggedIn = true;
            }

            Module1.writeLog("RTTrayHandle::checkSAMLAuthRequest END", LogType.Info);


            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// Pass-through that returns the client's CreateIDPRequestResult and its by-reference
        /// outputs as they come.
        /// </summary>
        public RTAgentServices.CreateIDPRequestResult createOAUTH2AuthRequest(ref string authRequest, ref string authRequestId, string domain)
        {
            Module1.writeLog("RTTrayHandle::createOAUTH2AuthRequest START: domain: " + domain + " sid:" + _sid, LogType.Info);

            var ret = _client.rtCreateOAUTH2AuthRequest(ref authRequest, ref authRequestId, domain);

            Module1.writeLog("RTTrayHandle::createOAUTH2AuthRequest END", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// Same rules as checkSAMLAuthRequest, but success means CheckIDPRequestResult.OK instead
        /// of 0.
        /// </summary>
        public RTAgentServices.CheckIDPRequestResult checkOAUTH2AuthRequest(ref string token, ref string username, string authRequestId)
        {
            Module1.writeLog("RTTrayHandle::checkOAUTH2AuthRequest START: authRequestId: " + authRequestId + " agentId:" + _sid, LogType.Info);


            var ret = _client.rtCheckOAUTH2AuthRequest(ref token, ref username, authRequestId);

            if (!String.IsNullOrEmpty(token) && (ret == RTAgentServices.CheckIDPRequestResult.OK))
            {

                CspUI tmpUI = CspUI.getInstance(_sid);

                Module1.writeLog("RTTrayHandle::checkOAUTH2AuthRequest Setting token", LogType.Info);
                tmpUI.setToken(token);
            }

            if (!String.IsNullOrEmpty(authRequestId) && (ret == RTAgentServices.CheckIDPRequestResult.OK))
            {
                _client.userLoggedIn = true;
            }

            Module1.writeLog("RTTrayHandle::checkOAUTH2AuthRequest END", LogType.Info);


            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// The token is copied from CspUI into _client.userId before the call, so the client call
        /// works with the token stored for this handle's _sid. The call result is returned
        /// unchanged.
        /// </summary>
        public int verifyUnipersonalPolicy(String sid, Boolean isNewUser, Int32 policyId, String userPassword, String certificatePin, String userFullName, String userEmail, String userToken, Int32 templateId)
        {
            Module1.writeLog("RTTrayHandle::verifyUnipersonalPolicy START: " + "User Name: " + userFullName + " Email: " + userEmail + " sid:" + this._sid, LogType.Info);

            CspUI tmpUI = CspUI.getInstance(this._sid);

            _client.userId = tmpUI.getToken();


            int ret = _client.rtVerifyUnipersonalPolicy(isNewUser, policyId, userPassword, certificatePin, userFullName, userEmail, userToken, templateId);


            Module1.writeLog("RTTrayHandle::login END", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// The caller's token argument is overwritten with the CspUI token before the call.
        /// Whatever rtChangePassword leaves in token is then written back to CspUI, whether or not
        /// ret signals success.
        /// </summary>
        public int changePassword(ref string token, String currentPassword, String newPassword)
        {
            CspUI tmpUI = CspUI.getInstance(_sid);

            String tmpToken;
            tmpToken = tmpUI.getToken();
            token = tmpToken;

            Module1.writeLog("RTTrayHandle::changePassword START.\n", LogType.Debug);

            int ret = _client.rtChangePassword(ref token, currentPassword, newPassword);

            tmpUI.setToken(token);


            Module1.writeLog("RTTrayHandle::changePassword END.\n", LogType.Debug);


            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// Uses the token passed in by the caller, not the one held in CspUI, and returns the
        /// client's result code unchanged.
        /// </summary>
        public int changePin(String token, String certificateId, String oldPin, String newPin)
        {
            Module1.writeLog("RTTrayHandle::changePin START.", LogType.Info);


            int ret = _client.rtChangePin(token, certificateId, oldPin, newPin);
            CspUI tmpUI = CspUI.getInstance(_sid);

            Module1.writeLog("RTTrayHandle::changePin END.", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// Returns the token string from the client; server is filled by reference.
        /// </summary>
        public String getPersonalAreaToken(String token, ref string server)
        {
            Module1.writeLog("RTTrayHandle::getPersonalAreaToken START.", LogType.Info);



            String freshAuthToken = _client.rtGetPersonalAreaToken(token, ref server);
            CspUI tmpUI = CspUI.getInstance(_sid);

            Module1.writeLog("RTTrayHandle::getPersonalAreaToken END.", LogType.Info);

            GC.KeepAlive(this);

            return freshAuthToken;
        }

        public int getAgentParameters()
        {
            Module1.writeLog("RTTrayHandle::getAgentParameters START.", LogType.Info);


            int ret = _client.rtGetAgentParameters();
            CspUI tmpUI = CspUI.getInstance(_sid);

            Module1.writeLog("RTTrayHandle::getAgentParameters END.", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// The client fills username and password by reference; only the username is written to the
        /// log.
        /// </summary>
        public int activationCode(String activationCode, ref string username, ref string password)
        {

            Module1.writeLog("RTTrayHandle::activationCode START.", LogType.Info);

            int ret = _client.rtActivationCode(activationCode, ref username, ref password);
            Module1.writeLog("Credentials From Activation username: " + username, LogType.Info);

            CspUI tmpUI = CspUI.getInstance(_sid);

            Module1.writeLog("RTTrayHandle::activationCode END.", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }
        /// <summary>
        /// Sets _client.userId from the CspUI token first, then returns the certificate string from
        /// the client unchanged.
        /// </summary>
        public String getPublicCertificate(String certificateHash)
        {
            Module1.writeLog("RTTrayHandle::getPublicCertificate START. certificateHash: " + certificateHash, LogType.Info);
            Module1.writeLog("RTTrayHandle::getPublicCertificate START. for user: " + this._sid, LogType.Info);

            CspUI tmpUI = CspUI.getInstance(this._sid);
            _client.userId = tmpUI.getToken();

            String certificateBytes = _client.rtGetPublicCertificate(certificateHash);

            Module1.writeLog("RTTrayHandle::getPublicCertificate END.", LogType.Info);

            GC.KeepAlive(this);

            return certificateBytes;
        }

        /// <summary>
        /// Calls asyncConnectivityCheck twice, with 1 and then 2; this method reports no result
        /// from either call.
        /// </summary>
        public void checkConnectivity()
        {
            Module1.writeLog("RTTrayHandle::checkConnectivity", LogType.Info);

            _client.asyncConnectivityCheck(1);
            _client.asyncConnectivityCheck(2);



            CspUI tmpUI = CspUI.getInstance(_sid);

            Module1.writeLog("RTTrayHandle::checkConnectivity END.", LogType.Info);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes the token and clears the logged-in flag in CspUI whatever rtLogout returns.
        /// </summary>
        public int logout()
        {
            Module1.writeLog("RTTrayHandle::logout START. ", LogType.Info);

            int ret = _client.rtLogout();

            CspUI tmpUI = CspUI.getInstance(_sid);
            tmpUI.removeToken();
            tmpUI.setIslogged(false);

            Module1.writeLog("RTTrayHandle::logout END. ", LogType.Info);

            GC.KeepAlive(this);

            return ret;

        }

        /// <summary>
        /// Pass-through with the caller's token; the client's result code is returned unchanged.
        /// </summary>
        public int heartBeat(String token)
        {
            Module1.writeLog("RTTrayHandle::heartBeat START", LogType.Info);

            int ret = _client.rtHeartBeat(token);

            Module1.writeLog("RTTrayHandle::heartBeat END", LogType.Info);

            GC.KeepAlive(this);

            return ret;
        }

        /// <summary>
        /// Each predicate here tests for one tag name through RTProcessHandler.containsXmlTag. The
        /// tag strings must match the senders' spelling exactly; some, such as "setPin" and
        /// "createSAMLAuthRequest", start with a lower-case letter.
        /// </summary>
        private static bool isLogin(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "Login");
        }

        private static bool isHeartBeat(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "HeartBeat");
        }

        private static bool isVerify(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "Verify");
        }

        private static bool isChangePassword(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "ChangePassword");
        }

        private static bool isLogout(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "Logout");
        }

        private static bool isSetPin(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "setPin");
        }

        private static bool isCheckConnectivity(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "CheckConnectivity");
        }

        private static bool isGetPublicCertificate(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "GetPublicCertificate");
        }

        private static bool isCreateSAMLAuthRequest(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "createSAMLAuthRequest");
        }

        private static bool isCheckSAMLAuthRequest(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "checkSAMLAuthRequest");
        }

        private static bool isCreateOAUTH2AuthRequest(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "createOAUTH2AuthRequest");
        }

        private static bool isCheckOAUTH2AuthRequest(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "checkOAUTH2AuthRequest");
        }

    }

}
