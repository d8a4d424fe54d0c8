using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using hsmVirtual;
using hsmVirtual.comObjects;
using hsmVirtual.utils;
using Newtonsoft.Json.Linq;
using TelveDex.Helpers;

namespace RTCore
{
    /// <summary>
    /// The service side of one user's tray (one instance per SID): the session token and login
    /// state, the crypto session of each process, and the queue of messages the tray fetches with
    /// its long poll (TCP id 2).
    /// </summary>
    public class CspUI
    {
        /// <summary>
        /// How long processMessage waits for a message before it answers IdleMessage.
        /// </summary>
        public static int IDLE_TIMEOUT_MS = 30000;

        private static readonly Dictionary<string, CspUI> instances = new Dictionary<string, CspUI>();

        private readonly string _sid;
        private string _token = "";
        private bool _islogged;
        private readonly Dictionary<int, string> _cryptoSessionIds = new Dictionary<int, string>();
        private readonly BlockingCollection<JObject> _messages = new BlockingCollection<JObject>();

        static CspUI()
        {
            // DalneTo's actions for a user's tray (VerifyUnipersonalPolicy) are queued for the tray of that SID.
            DalneTo.Helpers.Actions.ActionHelper.TrayMessage += (sid, message) => getInstance(sid).addMessage(JObject.Parse(message));
        }

        private CspUI(string sid)
        {
            _sid = sid;
        }

        public static CspUI getInstance(string sid)
        {
            sid = sid ?? "";
            lock (instances)
            {
                CspUI instance;
                if (!instances.TryGetValue(sid, out instance))
                {
                    instance = new CspUI(sid);
                    instances.Add(sid, instance);
                }
                return instance;
            }
        }

        public string getToken()
        {
            return _token;
        }

        public void setToken(string token)
        {
            _token = token ?? "";
        }

        public void removeToken()
        {
            _token = "";
        }

        public bool getIslogged()
        {
            return _islogged;
        }

        public void setIslogged(bool islogged)
        {
            _islogged = islogged;
        }

        /// <summary>
        /// Registry AgentMode ("USER" or "SERVER"); USER when it is not set.
        /// </summary>
        public string getAgentMode()
        {
            string mode;
            return RegistryHelper.ReadRegistryRT("AgentMode", out mode) && !string.IsNullOrEmpty(mode) ? mode : TelveDex.Constants.Constants.AgentMode_User;
        }

        public string getAgentVersion()
        {
            return clientManager.AGENT_VERSION;
        }

        public string getCryptoSessionId(int pid)
        {
            lock (_cryptoSessionIds)
            {
                string id;
                return _cryptoSessionIds.TryGetValue(pid, out id) ? id : "";
            }
        }

        public void setCryptoSessionId(int pid, string cryptoSessionId)
        {
            lock (_cryptoSessionIds)
            {
                _cryptoSessionIds[pid] = cryptoSessionId;
            }
        }

        /// <summary>
        /// The user's certificates for that process, from its session on the server; the wrapper of
        /// each user is kept in RTProxy.hsmCommonWrappersKSP.
        /// </summary>
        public List<CertificateInfo> getSessionCertificates(string process, string commandLine, int pid, string sid)
        {
            hsmCommonWrapper wrapper;
            lock (RTProxy.hsmCommonWrappersKSP)
            {
                wrapper = (hsmCommonWrapper)RTProxy.hsmCommonWrappersKSP[sid];
                if (wrapper == null)
                {
                    wrapper = new hsmCommonWrapper();
                    RTProxy.hsmCommonWrappersKSP[sid] = wrapper;
                }
            }
            ActionMessageCerts certs = wrapper.openCertStore(process, commandLine, pid, sid, getToken());
            List<CertificateInfo> list = new List<CertificateInfo>();
            foreach (object cert in certs._certs)
            {
                list.Add((CertificateInfo)cert);
            }
            return list;
        }

        public void addMessage(JObject message)
        {
            Module1.writeLog("CspUI::addMessage " + _sid + ": " + (string)message["MessageType"], LogType.Info);
            _messages.Add(message);
        }

        public void setShowUrl(string url, string labelUrl)
        {
            addMessage(new JObject(new JProperty("MessageType", "ShowUrl"), new JProperty("url", url), new JProperty("labelUrl", labelUrl)));
        }

        /// <summary>
        /// A balloon for every user's tray.
        /// </summary>
        public static void setShowMessageStatic(string title, string message)
        {
            List<CspUI> all;
            lock (instances)
            {
                all = new List<CspUI>(instances.Values);
            }
            foreach (CspUI instance in all)
            {
                instance.addMessage(new JObject(new JProperty("MessageType", "ShowMessage"), new JProperty("title", title), new JProperty("message", message)));
            }
        }

        /// <summary>
        /// The tray's long poll: {"sid","token"} gets the next message queued for that SID, or,
        /// after IDLE_TIMEOUT_MS, an IdleMessage whose EndSession says that the tray sent a token
        /// the service no longer had for that user when the poll came in.
        /// </summary>
        public static string processMessage(string message)
        {
            JObject request = JObject.Parse(message);
            string token = (string)request["token"];
            CspUI instance = getInstance((string)request["sid"]);
            JObject reply;
            // The token sent was already not the user's session when the poll came in (a login during the wait keeps its session).
            bool endSession = !string.IsNullOrEmpty(token) && token != instance.getToken();
            if (!instance._messages.TryTake(out reply, IDLE_TIMEOUT_MS))
            {
                reply = new JObject(new JProperty("MessageType", "IdleMessage"), new JProperty("EndSession", endSession));
            }
            return reply.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
