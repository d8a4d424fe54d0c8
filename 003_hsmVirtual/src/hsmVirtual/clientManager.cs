/*
 * Manages one client's connection to the remote service: session and user state, which of two
 * servers is usable, proxy settings for the web service client, and the native session and
 * configuration blocks it owns. Server status lives in Module1 flags and in registry values;
 * setRTUnitOnline, setRTUnitOffline and setValidServer update both. asyncConnectivityCheck starts
 * a background poll only for a server already marked offline. Reads of _sessionInitiated go
 * through syncMutex, and a second mutex guards email work. Native blocks are freed by
 * releaseNativeBlocks, which is reached from destroy and from both Dispose paths and nulls each
 * pointer, so repeated calls do nothing.
 */
using Microsoft.Win32;
using RTAgentInterface.RTAgentServices;
using TelveDex.Helpers;
using RTCore;
using DalneTo.Helpers;
using DalneTo.Helpers.Actions;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using hsmVirtual.utils;

namespace hsmVirtual
{
    public partial class clientManager : IDisposable
    {
        /// <summary>
        /// Guards shared session state such as _sessionInitiated. A .NET Mutex must be released by
        /// the thread that acquired it, so syncMutexLock and syncMutexUnLock must pair on one
        /// thread.
        /// </summary>
        private Mutex syncMutex;

        /// <summary>
        /// Separate mutex so that email work does not wait on syncMutex; the same rule of pairing
        /// on one thread applies.
        /// </summary>
        private Mutex emailSyncMutex;

        private string dec_key;

        private string _containerId;
        private bool _isConnectionAlive;

        private int _connectTimeout;

        private static int HA_INVALID_SERVER;

        private static int CONNECT_TIMEOUT;

        /// <summary>
        /// Server ids set in the static constructor, with 1 for primary and 2 for secondary. These
        /// numbers also form registry value names such as rt1online.
        /// </summary>
        private static int RT_SERVER_PRIMARY;

        private static int RT_SERVER_SECUNDARY;

        /// <summary>
        /// When this is false, getAgentServiceClient builds a Uri from _configuredProxy, so that
        /// string must then be an absolute URI or client creation throws.
        /// </summary>
        private bool _useDefaultWebProxy;

        private string _configuredProxy;

        public static int MAX_URL_OPEN_ACQUIRECTX_SPAN_SECS;

        /// <summary>
        /// Native configuration block owned by this instance; releaseNativeBlocks frees it and sets
        /// it to null.
        /// </summary>
        public unsafe configurationManager* _config;

        /// <summary>
        /// Native session info block owned by this instance; releaseNativeBlocks frees it before
        /// the configuration block.
        /// </summary>
        public unsafe comObjects.ActionMessageSessionInfo* _sessioninfo;

        public string _username;

        public string _domain;

        public bool _adCredentialsOK;

        public string _selected_cert_id;

        public int _hwnd;

        public bool _sessionInitiated;

        public bool _sessionValid;

        /// <summary>
        /// Server id last chosen by setValidServer, which also stores it under the validServer
        /// registry value.
        /// </summary>
        public int _valid_server;

        public static string _agent_id;

        public string process;

        public string commandLine;

        public string originalProcess;

        public string browserType;

        public int pid;

        public string sid;

        public string userId;

        public bool userLoggedIn;

        public string authenticatedUrl;

        public string _lastCertUpdate;

        public string _installationDate;

        public string _lastEmailCertUpdate;

        public string[] _allowedApps;

        /// <summary>
        /// Static, so every clientManager in the process shares one agent type, as it does
        /// _agent_id.
        /// </summary>
        public static string _agentType;

        /// <summary>
        /// Entry point that releases the native session and configuration blocks; see releaseNativeBlocks.
        /// </summary>
        private void destroy()
        {
            releaseNativeBlocks();
        }

        /// <summary>
        /// Tears each block down with its destroy call before deleting its memory, session info
        /// first and then configuration. Each field is nulled so that a second call, such as
        /// destroy followed by Dispose, skips it instead of freeing it twice.
        /// </summary>
        private unsafe void releaseNativeBlocks()
        {
            configurationManager* ptr;
            comObjects.ActionMessageSessionInfo* ptr2;
            if (_sessioninfo != null)
            {
                ptr2 = _sessioninfo;
                Module1.destroySessionInfo(ptr2);
                Module1.delete((void*)ptr2, 328ul);
                _sessioninfo = null;
            }
            if (_config != null)
            {
                ptr = _config;
                Module1.destroyConfiguration(ptr);
                Module1.delete((void*)ptr, 136ul);
                _config = null;
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool initSessionOnServer()
        {
            return initSessionOnServer(true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool connectionOK()
        {
            // Reads _sessionInitiated under syncMutex, so this blocks while another thread holds
            // the mutex.
            syncMutexLock();
            bool sessionInitiated = _sessionInitiated;
            syncMutexUnLock();
            return sessionInitiated;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool executableIsIExplorer()
        {
            if (this == null)
            {
                Module1.writeLog("clientManager::executableIsIExplorer -> this is null", LogType.LOG_INFO);
                GC.KeepAlive(this);
                return false;
            }
            // A missing or empty original process name counts as not a match without consulting
            // the helper; the Chrome and Edge checks below do the same.
            if (string.IsNullOrEmpty(originalProcess))
            {
                GC.KeepAlive(this);
                return false;
            }
            GC.KeepAlive(this);
            return CheckProcess(originalProcess, "IE");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool executableIsChrome()
        {
            if (this == null)
            {
                Module1.writeLog("clientManager::executableIsChrome -> this is null", LogType.LOG_INFO);
                GC.KeepAlive(this);
                return false;
            }
            if (string.IsNullOrEmpty(originalProcess))
            {
                GC.KeepAlive(this);
                return false;
            }
            GC.KeepAlive(this);
            return CheckProcess(originalProcess, "CH");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool executableIsEdge()
        {
            if (this == null)
            {
                Module1.writeLog("clientManager::executableIsChrome -> this is null", LogType.LOG_INFO);
                GC.KeepAlive(this);
                return false;
            }
            if (string.IsNullOrEmpty(originalProcess))
            {
                GC.KeepAlive(this);
                return false;
            }
            GC.KeepAlive(this);
            return CheckProcess(originalProcess, "EDGE");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool executableIsJava()
        {
            int result;
            // Unlike the browser checks, this looks at the current process's own name, not at
            // originalProcess. Any name that contains java after lowercasing, such as javaw,
            // matches.
            if (!Process.GetCurrentProcess().ProcessName.ToLower().Contains("java"))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool executableIsFirefox(string process)
        {
            return !string.IsNullOrEmpty(process) && CheckProcess(process, "FF");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CheckProcess(string process, string browserType)
        {
            return ProcessNameHelper.GetBrowserType(Path.GetFileName(process).ToLower()).Equals(browserType);
        }

        public ALLOW_URL checkCurrentUrlOnServer(string currentUrl, string postData, string browserType, string originalProcess, string processName, string authSAMLRequestOrigin, ref string errorMessage, string containerName)
        {
            // _containerId is taken from containerName only while it is unset, so the first call
            // fixes it unless setContainerId replaces it.
            if (_containerId == null)
            {
                _containerId = containerName;
            }
            return callAllowSessionCache(currentUrl, postData, "", browserType, originalProcess, processName, authSAMLRequestOrigin, ref errorMessage);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool login(ref string token, string username, string password)
        {
            int num = rtLogin(ref token, username, password);
            int result;
            // rtLogin's result maps to false only when it is zero; any other value, negative
            // included, counts as success.
            if (num == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }

        public int createSAMLAuthRequest(ref string authRequest, ref string authRequestId, string domain)
        {
            return this.rtCreateSAMLAuthRequest(ref authRequest, ref authRequestId, domain);
        }

        public int checkSAMLAuthRequest(ref string token, ref string username, string authRequestId)
        {
            return this.rtCheckSAMLAuthRequest(ref token, ref username, authRequestId);
        }

        public CreateIDPRequestResult createOAUTH2AuthRequest(ref string authRequest, ref string authRequestId, string domain)
        {
            return this.rtCreateOAUTH2AuthRequest(ref authRequest, ref authRequestId, domain);
        }

        public CheckIDPRequestResult checkOAUTH2AuthRequest(ref string token, ref string username, string authRequestId)
        {
            return this.rtCheckOAUTH2AuthRequest(ref token, ref username, authRequestId);
        }

        public void setContainerId(string containerId)
        {
            _containerId = containerId;
        }

        public string getContainerId()
        {
            return _containerId;
        }

        public void asyncConnectivityCheck(int rt_server)
        {
            Module1.writeLog("DRG -  asynConnectivity START: " + rt_server + " ", LogType.LOG_INFO);
            // A thread is started only when the requested server is currently flagged offline, and
            // an id other than 1 or 2 starts nothing. The thread is created with default settings,
            // so it is a foreground thread.
            if (rt_server == RT_SERVER_PRIMARY && !Module1.rt1Online || rt_server == RT_SERVER_SECUNDARY && !Module1.rt2Online)
            {
                new Thread(checkServerConnectivityUntilOnline).Start(rt_server);
            }
            Module1.writeLog("DRG -  asynConnectivity END: ", LogType.LOG_INFO);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isServerUp(string ip, int port, int timeout)
        {
            bool result = false;
            // Any exception from the timed connect is logged and reported as down, so callers only
            // ever see true or false.
            try
            {
                result = TimeOutSocket.Connect(ip, port, timeout);
            }
            catch (Exception e)
            {
                Module1.writeLog(e.Message, LogType.LOG_ERROR);
            }
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private static bool IgnoreCertificateErrorHandler(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when validation found no policy errors. Any error,
            // such as a name mismatch or an untrusted chain, rejects it.
            return (byte)((sslPolicyErrors == SslPolicyErrors.None) ? 1 : 0) != 0;
        }

        private WebServiceClient getAgentServiceClient(string server)
        {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
            basicHttpBinding.TransferMode = TransferMode.StreamedResponse;
            // Transport security means the endpoint must use HTTPS.
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            basicHttpBinding.UseDefaultWebProxy = _useDefaultWebProxy;
            if (!_useDefaultWebProxy)
            {
                basicHttpBinding.ProxyAddress = new Uri(_configuredProxy);
            }
            // Message and buffer limits are raised to int.MaxValue and reader quotas to a large
            // fixed size, so big streamed responses are not rejected by the default limits.
            basicHttpBinding.MaxReceivedMessageSize = 2147483647;
            XmlDictionaryReaderQuotas xmlDictionaryReaderQuotas = new XmlDictionaryReaderQuotas();
            xmlDictionaryReaderQuotas.MaxDepth = 64;
            xmlDictionaryReaderQuotas.MaxStringContentLength = 69905067;
            xmlDictionaryReaderQuotas.MaxArrayLength = 69905067;
            xmlDictionaryReaderQuotas.MaxBytesPerRead = 69905067;
            xmlDictionaryReaderQuotas.MaxNameTableCharCount = 69905067;
            basicHttpBinding.ReaderQuotas = xmlDictionaryReaderQuotas;
            basicHttpBinding.MaxBufferPoolSize = 2147483647L;
            basicHttpBinding.MaxBufferSize = int.MaxValue;
            basicHttpBinding.MaxReceivedMessageSize = 2147483647;
            string uriString = $"{server}/stream";
            EndpointAddress endpointAddress = new EndpointAddress(uriString);
            // This callback is process-wide: it replaces any earlier one and applies to every
            // ServicePointManager-based HTTPS connection, not only to this client.
            ServicePointManager.ServerCertificateValidationCallback = IgnoreCertificateErrorHandler;
            WebServiceClient result = new WebServiceClient(basicHttpBinding, endpointAddress);
            string host = endpointAddress.Uri.Host;
            int port = endpointAddress.Uri.Port;
            // Pre-checks with a 5 second TCP connect to the endpoint's host and port, which is the
            // scheme default, 443 for https, when no port is given. If that fails, SendTimeout is
            // set to zero so calls on this client time out at once instead of waiting.
            TimeSpan timeSpan = TimeSpan.FromMilliseconds(5000.0);
            if (!isServerUp(host, port, (int)timeSpan.TotalMilliseconds))
            {
                timeSpan = TimeSpan.FromSeconds(0.0);
                ((ClientBase<RTAgentServices_4>)result).Endpoint.Binding.SendTimeout = timeSpan;
            }
            return result;
        }

        private void setValidServer(int server)
        {
            // Persists the choice to the validServer registry value and then updates
            // _valid_server.
            Module1.writeLog("Changing server to use in future connections: " + server + ", ", LogType.LOG_INFO);
            RegistryHelper.WriteRegistryRT("validServer", server);
            _valid_server = server;
            GC.KeepAlive(this);
        }

        private void setRTUnitOffline(int server)
        {
            // Any id other than RT_SERVER_PRIMARY updates the secondary flag. The registry value
            // name is built from the id, so server 2 writes 0 to rt2online, and setRTUnitOnline
            // below writes 1 the same way.
            if (server == RT_SERVER_PRIMARY)
            {
                Module1.rt1Online = false;
            }
            else
            {
                Module1.rt2Online = false;
            }
            Module1.writeLog("Switch server " + server + " to offline ", LogType.LOG_INFO);
            RegistryHelper.WriteRegistryRT($"rt{server}online", 0);
            GC.KeepAlive(this);
        }

        private void setRTUnitOnline(int server)
        {
            if (server == RT_SERVER_PRIMARY)
            {
                Module1.rt1Online = true;
            }
            else
            {
                Module1.rt2Online = true;
            }
            Module1.writeLog("Switch server " + server + " to online ", LogType.LOG_INFO);
            RegistryHelper.WriteRegistryRT($"rt{server}online", 1);
            GC.KeepAlive(this);
        }

        private void syncMutexLock()
        {
            Module1.writeLog("clientManager::syncMutex.Lock", LogType.LOG_INFO);
            syncMutex.WaitOne();
            GC.KeepAlive(this);
        }

        private void syncMutexUnLock()
        {
            Module1.writeLog("clientManager::syncMutex.UnLock", LogType.LOG_INFO);
            syncMutex.ReleaseMutex();
            GC.KeepAlive(this);
        }

        private void emailSyncMutexLock()
        {
            Module1.writeLog("clientManager::emailSyncMutex.Lock", LogType.LOG_INFO);
            emailSyncMutex.WaitOne();
            GC.KeepAlive(this);
        }

        private void emailSyncMutexUnLock()
        {
            Module1.writeLog("clientManager::emailSyncMutex.UnLock", LogType.LOG_INFO);
            emailSyncMutex.ReleaseMutex();
            GC.KeepAlive(this);
        }

        private void verifyUnipersonalPolicy([MarshalAs(UnmanagedType.U1)] bool isNewUser, int policyId, string userLoginId, string userName, string userEmail, string xmlPolicies, string token, int templateId)
        {
            Module1.writeLog($"DRG - START verifyUnipersonalPolicy {userLoginId} ", LogType.LOG_INFO);
            // Delegates to ActionHelper, adding this instance's sid as the first argument.
            ActionHelper.PerformUnipersonalPolicyVerification(this.sid, isNewUser, policyId, userLoginId, userName, userEmail, xmlPolicies, token, templateId);
            GC.KeepAlive(this);
        }

        internal void installCACertificateInRegistry(string keyName, string x509_b64_raw)
        {
            RegistryKey registryKey = null;
            RegistryKey registryKey2 = null;
            Exception ex = null;
            try
            {
                // Writes the base64 certificate text as a string value named keyName under a fixed
                // subkey of HKEY_LOCAL_MACHINE; CreateSubKey opens that subkey or creates it.
                // Writing there needs rights to HKLM. Any failure is logged and swallowed, so
                // callers cannot tell whether the value was stored.
                registryKey = Registry.LocalMachine;
                string name = "Software\\Dorteto\\EllaRen\\CA\\";
                registryKey2 = registryKey.CreateSubKey(name);
                registryKey2.SetValue(keyName, x509_b64_raw);
            }
            catch (Exception ex2)
            {
                ex = ex2;
                Module1.writeLog("Error in installCACertificateInRegistry", LogType.LOG_ERROR);
                Module1.writeLog(ex.Message, LogType.LOG_ERROR);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing true and false lead to the same release, so both paths free the native
            // blocks.
            if (disposing)
            {
                releaseNativeBlocks();
                return;
            }
            releaseNativeBlocks();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after the release, since no native block is left to free.
            GC.SuppressFinalize(this);
        }

        static clientManager()
        {
            // Sets the static server ids and limits once per process. RT_SERVER_PRIMARY and
            // RT_SERVER_SECUNDARY must stay distinct, because setRTUnitOnline and setRTUnitOffline
            // pick a flag by comparing with the primary id.
            MAX_URL_OPEN_ACQUIRECTX_SPAN_SECS = 50;
            RT_SERVER_SECUNDARY = 2;
            RT_SERVER_PRIMARY = 1;
            CONNECT_TIMEOUT = 10000;
            HA_INVALID_SERVER = 15;
        }
    }
}
