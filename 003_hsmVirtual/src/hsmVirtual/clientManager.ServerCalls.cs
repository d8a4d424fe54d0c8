/*
 * Wraps the agent web service operations for clientManager through callServer. callServer tries
 * the valid server, then the other one; on success it updates the valid server and online state,
 * and it throws ConnectionException once both fail. The wrappers turn that exception into their
 * own results (connection codes, -1, HA_INVALID_SERVER, INVALID_HA_STATE or null), while server
 * faults propagate. Ref parameters are copied into locals, because lambdas cannot capture them,
 * and copied back after the call. initSessionOnServer stores the session id that later calls read
 * through getSessionId.
 */
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using hsmVirtual.utils;

namespace hsmVirtual
{
    /// <summary>
    /// The calls to the agent web service (v4): each goes to the valid server first and then to the
    /// other one. When neither answers, the callers get the codes of ConnectionException: -50 when
    /// the TLS validation failed, -100 when there was no connection.
    /// </summary>
    public partial class clientManager
    {
        public const int SSL_VALIDATION_FAILED = -50;

        public const int NO_CONNECTION = -100;

        /// <summary>
        /// Sent to the server with initSession.
        /// </summary>
        public const string AGENT_VERSION = "3.61.6";

        /// <summary>
        /// Set by initSessionOnServer from the server's reply; a failed init leaves the previous
        /// id.
        /// </summary>
        private string _sessionId;

        /// <summary>
        /// The address that last answered callServer; rtGetPersonalAreaToken reports its authority.
        /// </summary>
        private string _serverUrl;

        public clientManager(string sid) : this(sid, RTCore.CspUI.getInstance(sid).getToken())
        {
        }

        public clientManager(string sid, string token)
        {
            this.sid = sid;
            this.userId = token;
            syncMutex = new Mutex();
            emailSyncMutex = new Mutex();
            // The default web proxy is used when ConfiguredWebProxy is unset or empty.
            _useDefaultWebProxy = !RegistryHelper.ReadRegistryRT("ConfiguredWebProxy", out _configuredProxy) || string.IsNullOrEmpty(_configuredProxy);
            if (!RegistryHelper.ReadInt("validServer", out _valid_server))
            {
                // Without a stored validServer the primary is tried first.
                _valid_server = RT_SERVER_PRIMARY;
            }
            // _agent_id is static, so the registry is read only while it is still unset.
            if (string.IsNullOrEmpty(_agent_id))
            {
                RegistryHelper.ReadRegistryRT("agentId", out _agent_id);
            }
            // AgentMode defaults to USER.
            if (!RegistryHelper.ReadRegistryRT("AgentMode", out _agentType))
            {
                _agentType = "USER";
            }
        }

        public string getSessionId()
        {
            return _sessionId;
        }

        internal static string agentId()
        {
            return _agent_id ?? "";
        }

        /// <summary>
        /// The agent's secret for the calls that take one: its id, encrypted.
        /// </summary>
        internal static string secret()
        {
            return CryptoHelper.EncryptInBase64(agentId());
        }

        private static string serverAddress(int server)
        {
            string address;
            RegistryHelper.ReadRegistryRT(server == RT_SERVER_SECUNDARY ? "SecondaryServer" : "PrimaryServer", out address);
            return address;
        }

        /// <summary>
        /// Runs the call on the valid server, then on the other one. A fault the server sends back
        /// is its answer and is passed on; a failed connection marks that server offline.
        /// </summary>
        internal T callServer<T>(string operation, Func<WebServiceClient, T> call)
        {
            // Any valid-server value other than the secondary starts with the primary.
            int first = _valid_server == RT_SERVER_SECUNDARY ? RT_SERVER_SECUNDARY : RT_SERVER_PRIMARY;
            bool sslFailed = false;
            string lastError = "no server configured";
            // PRIMARY + SECUNDARY - first is the other server, primary giving secondary and the
            // reverse, so the loop runs exactly twice.
            foreach (int server in new[] { first, RT_SERVER_PRIMARY + RT_SERVER_SECUNDARY - first })
            {
                string address = serverAddress(server);
                // A server without an address is skipped and not marked offline; if both are
                // skipped, the exception carries "no server configured".
                if (string.IsNullOrEmpty(address))
                {
                    continue;
                }
                WebServiceClient client = null;
                try
                {
                    client = getAgentServiceClient(address);
                    T result = call(client);
                    // A failed Close after a successful call only aborts the channel; the result
                    // still counts.
                    try
                    {
                        client.Close();
                    }
                    catch (Exception)
                    {
                        client.Abort();
                    }
                    // The answering server is recorded, marked online and made the valid server,
                    // so the next call starts there.
                    _serverUrl = address;
                    setRTUnitOnline(server);
                    if (server != _valid_server)
                    {
                        setValidServer(server);
                    }
                    return result;
                }
                catch (FaultException)
                {
                    client?.Abort();
                    throw;
                }
                catch (Exception e)
                {
                    client?.Abort();
                    Module1.writeLog("clientManager::" + operation + " server " + server + " failed: " + e.Message, LogType.LOG_ERROR);
                    lastError = e.Message;
                    sslFailed |= isSslFailure(e);
                    setRTUnitOffline(server);
                }
            }
            throw new ConnectionException(lastError, sslFailed);
        }

        private static bool isSslFailure(Exception e)
        {
            // Walks the whole InnerException chain, so a TLS failure wrapped in another exception
            // still counts.
            for (; e != null; e = e.InnerException)
            {
                WebException web = e as WebException;
                if (e is System.ServiceModel.Security.SecurityNegotiationException || e is System.Security.Authentication.AuthenticationException
                    || (web != null && (web.Status == WebExceptionStatus.TrustFailure || web.Status == WebExceptionStatus.SecureChannelFailure)))
                {
                    return true;
                }
            }
            return false;
        }

        private static int connectionCode(ConnectionException e)
        {
            return e.sslValidationFailed() ? SSL_VALIDATION_FAILED : NO_CONNECTION;
        }

        public int rtLogin(ref string token, string username, string password)
        {
            try
            {
                string newToken = token;
                int result = callServer("login", c => c.login(agentId(), username, password, ref newToken));
                token = newToken;
                // Only result 0 adopts the new token as userId; the token out-parameter is updated
                // whatever the result.
                if (result == 0)
                {
                    userId = token;
                }
                return result;
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        public int rtLogout()
        {
            try
            {
                int result = callServer("logout", c => c.logout(agentId(), userId));
                // userLoggedIn is cleared only after a server answered; a connection failure
                // leaves it unchanged.
                userLoggedIn = false;
                return result;
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        /// <summary>
        /// -1 when no server answers (HeartBeatResult.EXCEPTION).
        /// </summary>
        public int rtHeartBeat(string token)
        {
            try
            {
                // Sends the token as given, not userId, and no agent id.
                return callServer("heartbeat", c => c.heartbeat(token));
            }
            catch (ConnectionException)
            {
                return -1;
            }
        }

        public int rtCreateSAMLAuthRequest(ref string authRequest, ref string authRequestId, string domain)
        {
            try
            {
                string request = authRequest, requestId = authRequestId;
                int result = callServer("createSAMLAuthRequest", c => c.createSAMLAuthRequest(agentId(), domain, ref request, ref requestId));
                authRequest = request;
                authRequestId = requestId;
                return result;
            }
            catch (ConnectionException)
            {
                // Connection failures map to HA_INVALID_SERVER rather than the -50/-100 codes, and
                // the ref values stay unchanged.
                return HA_INVALID_SERVER;
            }
        }

        public int rtCheckSAMLAuthRequest(ref string token, ref string username, string authRequestId)
        {
            try
            {
                string newToken = token, user = username;
                int result = callServer("checkSAMLAuthRequest", c => c.checkSAMLAuthRequest(agentId(), authRequestId, ref newToken, ref user));
                token = newToken;
                username = user;
                return result;
            }
            catch (ConnectionException)
            {
                return HA_INVALID_SERVER;
            }
        }

        public CreateIDPRequestResult rtCreateOAUTH2AuthRequest(ref string authRequest, ref string authRequestId, string domain)
        {
            try
            {
                string request = authRequest, requestId = authRequestId;
                CreateIDPRequestResult result = callServer("CreateOAUTH2AuthRequest", c => c.CreateOAUTH2AuthRequest(agentId(), domain, ref request, ref requestId));
                authRequest = request;
                authRequestId = requestId;
                return result;
            }
            catch (ConnectionException)
            {
                // Connection failures give INVALID_HA_STATE and leave the ref values unchanged.
                return CreateIDPRequestResult.INVALID_HA_STATE;
            }
        }

        public CheckIDPRequestResult rtCheckOAUTH2AuthRequest(ref string token, ref string username, string authRequestId)
        {
            try
            {
                string newToken = token, user = username;
                CheckIDPRequestResult result = callServer("CheckOAUTH2AuthRequest", c => c.CheckOAUTH2AuthRequest(agentId(), authRequestId, ref newToken, ref user));
                token = newToken;
                username = user;
                return result;
            }
            catch (ConnectionException)
            {
                return CheckIDPRequestResult.INVALID_HA_STATE;
            }
        }

        /// <summary>
        /// Runs under the session token in userId (RTTrayHandle sets it from CspUI first).
        /// </summary>
        public int rtVerifyUnipersonalPolicy([MarshalAs(UnmanagedType.U1)] bool isNewUser, int policyId, string userPassword, string certificatePin, string userFullName, string userEmail, string userToken, int templateId)
        {
            try
            {
                // The service takes the full name before the password, unlike this method's
                // parameter order.
                return callServer("verifyLocalUserUnipersonalPolicy", c => c.verifyLocalUserUnipersonalPolicy(isNewUser, policyId, userFullName, userPassword, certificatePin, userEmail, userId, templateId));
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        public int rtChangePassword(ref string token, string currentPassword, string newPassword)
        {
            try
            {
                string newToken = token;
                int result = callServer("changePassword", c => c.changePassword(agentId(), currentPassword, newPassword, ref newToken));
                token = newToken;
                return result;
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        public int rtChangePin(string token, string certificateId, string oldPin, string newPin)
        {
            try
            {
                // Uses the token passed in, not userId.
                return callServer("changeCertificatePIN", c => c.changeCertificatePIN(agentId(), certificateId, oldPin, newPin, token));
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        /// <summary>
        /// A fresh token for the personal area, and in server the address of the server that gave
        /// it; null when no server answers.
        /// </summary>
        public string rtGetPersonalAreaToken(string token, ref string server)
        {
            try
            {
                string personalToken = callServer("getPersonalToken", c => c.getPersonalToken(secret(), token));
                // _serverUrl now holds the answering server; GetLeftPart(Authority) keeps scheme,
                // host and port and drops the path.
                server = new Uri(_serverUrl).GetLeftPart(UriPartial.Authority);
                return personalToken;
            }
            catch (ConnectionException)
            {
                return null;
            }
        }

        /// <summary>
        /// The agent parameter mask of the session (1 default domain, 2 personal area, 4 remember
        /// password).
        /// </summary>
        public int rtGetAgentParameters()
        {
            try
            {
                return callServer("getAgentSettings2", c => c.getAgentSettings2(agentId(), userId));
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        /// <summary>
        /// 1 with the code's credentials, 2 for an unknown code.
        /// </summary>
        public int rtActivationCode(string activationCode, ref string username, ref string password)
        {
            try
            {
                string user = username, pass = password;
                bool found = callServer("getCredentials", c => c.getCredentials(agentId(), activationCode, ref user, ref pass));
                username = user;
                password = pass;
                // The ref values are copied back whether or not the code was found.
                return found ? 1 : 2;
            }
            catch (ConnectionException e)
            {
                return connectionCode(e);
            }
        }

        public string rtGetPublicCertificate(string certificateHash)
        {
            try
            {
                // Null when no server answers; a server fault still throws.
                return callServer("getPublicCertificate", c => c.getPublicCertificate(agentId(), certificateHash, secret(), userId));
            }
            catch (ConnectionException)
            {
                return null;
            }
        }

        /// <summary>
        /// The server's list of the certificates of that level for this user, one entry each,
        /// separated by ';': the certificate's hash, for PRIVATE followed by its flags
        /// ":needPin:modificablePin:needUsageReason" (0 or 1).
        /// </summary>
        public List<string> rtGetCertHashList(CertificateType level)
        {
            // Unlike the other wrappers, this one lets ConnectionException through;
            // openCertStorePrivate's catch turns it into an error reply. A null list gives an
            // empty list, and "h1:1:0:0;h2" gives two entries.
            string list = callServer("getCertHashList", c => c.getCertHashList(agentId(), secret(), userId, level));
            return new List<string>((list ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Opens the session of this process on the server; its id is kept for the later calls.
        /// With stream the server adds the certificate list, which the callers here ask for with
        /// getCertHashList instead (they pass false).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool initSessionOnServer([MarshalAs(UnmanagedType.U1)] bool stream)
        {
            // The sync mutex serializes session opening with other holders of it; the finally
            // releases it even if the report or the call throws.
            syncMutexLock();
            try
            {
                // A system data report is built and sent with every init.
                string report = new RTCore.RTProxy().getSystemDataReport();
                KeyValuePair<string, System.IO.MemoryStream> session = callServer("initSession", c => c.initSession(agentId(), AGENT_VERSION, secret(), browserType, originalProcess, process, commandLine, userId, report, stream));
                _sessionId = session.Key;
                // An empty id counts as failure; on an exception _sessionInitiated becomes false
                // while _sessionValid keeps its value.
                _sessionInitiated = !string.IsNullOrEmpty(_sessionId);
                _sessionValid = _sessionInitiated;
            }
            catch (Exception e)
            {
                Module1.writeLog("clientManager::initSessionOnServer: " + e.Message, LogType.LOG_ERROR);
                _sessionInitiated = false;
            }
            finally
            {
                syncMutexUnLock();
            }
            return _sessionInitiated;
        }

        /// <summary>
        /// Asks the server whether the page may use the certificates of this session.
        /// </summary>
        public ALLOW_URL callAllowSessionCache(string currentUrl, string postData, string authenticatedUrl, string browserType, string originalProcess, string processName, string authSAMLRequestOrigin, ref string errorMessage)
        {
            // A session that is not OK is reopened once; if that fails, the page gets
            // SESSION_EXPIRED without any allowUrl call.
            if (!connectionOK() && !initSessionOnServer(false))
            {
                return ALLOW_URL.SESSION_EXPIRED;
            }
            try
            {
                string error = errorMessage;
                // The SAML origin alias is turned into a URL before it is sent.
                string samlUrl = RTCore.RTProcessHandler.TransformAliasSAMLToUrl(authSAMLRequestOrigin);
                ALLOW_URL result = callServer("allowUrl", c => c.allowUrl(agentId(), _sessionId, currentUrl, postData, authenticatedUrl, _containerId, browserType, originalProcess, processName, samlUrl, ref error));
                errorMessage = error;
                return result;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return ALLOW_URL.INTERNAL_ERROR;
            }
        }

        /// <summary>
        /// Thread started by asyncConnectivityCheck: probes the server until it accepts a
        /// connection, then marks it online.
        /// </summary>
        private void checkServerConnectivityUntilOnline(object rt_server)
        {
            // The server number arrives as object because a parameterized thread start passes it
            // that way.
            int server = (int)rt_server;
            // No retry limit: the thread ends only when the server accepts a connection; a missing
            // address or an exception waits CONNECT_TIMEOUT milliseconds and tries again.
            while (true)
            {
                try
                {
                    string address = serverAddress(server);
                    if (!string.IsNullOrEmpty(address))
                    {
                        Uri uri = new Uri(address);
                        // Only the host and port are probed, not the web service itself.
                        if (isServerUp(uri.Host, uri.Port, CONNECT_TIMEOUT))
                        {
                            setRTUnitOnline(server);
                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    Module1.writeLog("checkServerConnectivityUntilOnline: " + e.Message, LogType.LOG_ERROR);
                }
                Thread.Sleep(CONNECT_TIMEOUT);
            }
        }
    }
}
