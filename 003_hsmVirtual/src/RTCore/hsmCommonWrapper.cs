/*
 * Holds the shared state and checks used before this wrapper serves certificate-store and CSP
 * requests for a client process. The constructor loads app settings once per process, while the
 * static allowedApps is still null, and reads the agent mode from the registry. Both openCertStore
 * overloads funnel into openCertStorePrivate. checkAllowedProcess decides whether a process and
 * command line may proceed, using the static allowedApps list together with the per-instance
 * filterByAllowedApps flag. isPrivateKeyFunction sorts CSP call values and isSystemUser matches
 * SIDs. The static tables and lists are shared by every instance in the process.
 */
using TelveDex.Helpers;
using DalneTo.Concrete.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using hsmVirtual;
using hsmVirtual.utils;
using comObjects = hsmVirtual.comObjects;

namespace RTCore
{
    public partial class hsmCommonWrapper
    {
        /// <summary>
        /// Static HTML error page with inline styles and a centered message box. Its Spanish text
        /// says a temporary unexpected error occurred and asks the user to restart the browser and
        /// try again.
        /// </summary>
        public static string CONNECTION_POPUP =
        "<html lang=\"en\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" /><title>Permission message</title><style>body{" +
        "height: 98%;" +
        "font-family:Verdana, Arial, sans-serif;" +
        "font-size:1em; color:#333;" +
        "background-color: #FFF;" +
        "background-attachment: fixed; " +
        "} "+
        "#defaultMessage{" +
        "display:block;" +
        "position:static;" +
        "overflow:inherit;" +
        "background-color:#FFF;" +
        "background-repeat:no-repeat;" +
        "padding:20px;" +
        "width:50%;" +
        "margin:0 auto;" +
        "font-size:0.9em;" +
        "min-height:200px; " +
        "-moz-border-radius:6px;" +
        "-webkit-border-radius:6px;" +
        "-khtml-border-radius:6px;" +
        "behavior:url(border-radius.htc);" +
        "border-radius:6px; " +
        "-webkit-box-shadow: 0px 2px 4px #000;" +
        "-moz-box-shadow: 0px 2px 4px #000;" +
        "box-shadow: 0px 2px 4px #000; " +
        "} "+
        "#defaultMessage>div{text-align:center;} "+
        "#defaultMessage span{font-size:1.1em;} "+
        ".messageExtended{width:80%;margin:0 auto;color:#666;} "+
        "</style>" +
        "</head>" +
        "<body align=\"center\">" +
        "<br /><br />" +
        "<div style=\"width:100%;text-align:center;\">" +
        "<div style=\"width:80%;text-align:center;\" id=\"defaultMessage\">" +
        "<div>" +
        "<br /><br />" +
        "<span><strong>Error</strong></span>" +
        "<br /><br />" +
        "<div class=\"messageExtended\">Ha ocurrido un error temporal inesperado. Por favor, reinicie el explorador y vuelva a intentarlo.</div>" +
        "</div>" +
        "</div>" +
        "</div>" +
        "</body>" +
        "</html>";

        public clientManager _manager = null;

        public int allowedAppsHash = -1;

        /// <summary>
        /// Per-instance switch read by checkAllowedProcess; when it is false, every process passes
        /// the allow-list step.
        /// </summary>
        public bool filterByAllowedApps;

        /// <summary>
        /// Static, so one list is shared by every instance. The constructor loads settings only
        /// while it is null, and checkAllowedProcess treats null as allow-all when filtering is on.
        /// </summary>
        public static string[] allowedApps = null;

        /// <summary>
        /// Agent mode read from the AgentMode registry value in the constructor, or USER when that
        /// read fails.
        /// </summary>
        private string _agentType;

        private UtilsExtensions utilsExtensions = new UtilsExtensions();

        /// <summary>
        /// Process-wide tables shared by all instances, like the two below. Hashtable supports many
        /// readers with one writer at a time, so concurrent writers need outside locking.
        /// </summary>
        public static Hashtable _pinInfos = new Hashtable();

        public static Hashtable _pinInfosByHProv = new Hashtable();

        public static Hashtable _certPreselectCol = new Hashtable();

        /// <summary>
        /// Filled once during static initialization from fillSystemUsers and then read by
        /// isSystemUser.
        /// </summary>
        public static List<string> system_users = fillSystemUsers();

        /// <summary>
        /// Builds the list of well-known Windows SIDs: null, world and creator principals, NT
        /// authority accounts, built-in groups under S-1-5-32 and mandatory integrity levels under
        /// S-1-16. Entries are matched as exact strings, so an ordinary domain or machine account
        /// SID such as S-1-5-21-… never matches.
        /// </summary>
        public static List<string> fillSystemUsers()
        {
            List<string> list = new List<string>();
            list.Add("S-1-0");
            list.Add("S-1-0-0");
            list.Add("S-1-1");
            list.Add("S-1-1-0");
            list.Add("S-1-2-0");
            list.Add("S-1-2-1");
            list.Add("S-1-3");
            list.Add("S-1-3-0");
            list.Add("S-1-3-1");
            list.Add("S-1-3-2");
            list.Add("S-1-3-3");
            list.Add("S-1-3-4");
            list.Add("S-1-5-80-0");
            list.Add("S-1-4");
            list.Add("S-1-5");
            list.Add("S-1-5-1");
            list.Add("S-1-5-2");
            list.Add("S-1-5-3");
            list.Add("S-1-5-4");
            list.Add("S-1-5-6");
            list.Add("S-1-5-7");
            list.Add("S-1-5-8");
            list.Add("S-1-5-9");
            list.Add("S-1-5-10");
            list.Add("S-1-5-11");
            list.Add("S-1-5-12");
            list.Add("S-1-5-13");
            list.Add("S-1-5-14");
            list.Add("S-1-5-15");
            list.Add("S-1-5-17");
            list.Add("S-1-5-18");
            list.Add("S-1-5-19");
            list.Add("S-1-5-20");
            list.Add("S-1-5-32-544");
            list.Add("S-1-5-32-545");
            list.Add("S-1-5-32-546");
            list.Add("S-1-5-32-547");
            list.Add("S-1-5-32-548");
            list.Add("S-1-5-32-549");
            list.Add("S-1-5-32-550");
            list.Add("S-1-5-32-551");
            list.Add("S-1-5-32-552");
            list.Add("S-1-5-64-10");
            list.Add("S-1-5-64-14");
            list.Add("S-1-5-64-21");
            list.Add("S-1-5-80");
            list.Add("S-1-5-80-0");
            list.Add("S-1-5-83-0");
            list.Add("S-1-16-0");
            list.Add("S-1-16-4096");
            list.Add("S-1-16-8192");
            list.Add("S-1-16-8448");
            list.Add("S-1-16-12288");
            list.Add("S-1-16-16384");
            list.Add("S-1-16-20480");
            list.Add("S-1-16-28672");
            list.Add("S-1-5-32-554");
            list.Add("S-1-5-32-555");
            list.Add("S-1-5-32-556");
            list.Add("S-1-5-32-557");
            list.Add("S-1-5-32-558");
            list.Add("S-1-5-32-559");
            list.Add("S-1-5-32-560");
            list.Add("S-1-5-32-561");
            list.Add("S-1-5-32-562");
            list.Add("S-1-5-32-569");
            list.Add("S-1-5-32-573");
            list.Add("S-1-5-32-574");
            list.Add("S-1-5-32-575");
            list.Add("S-1-5-32-576");
            list.Add("S-1-5-32-577");
            list.Add("S-1-5-32-578");
            list.Add("S-1-5-32-579");
            list.Add("S-1-5-32-580");
            return list;
        }

        public hsmCommonWrapper()
        {
            Module1.writeLog("hsmCommonWrapper properties 0: ", LogType.LOG_INFO);
            // Loads only while the shared list is null, so later instances reuse what an earlier
            // one loaded. A null sid is passed here, whereas checkAllowedProcess passes the
            // caller's sid.
            if (allowedApps == null)
            {
                loadAppsSettings(null);
            }

            var wasReadFromRegistry = RegistryHelper.ReadRegistryRT("AgentMode", out _agentType);
            if (wasReadFromRegistry)
            {
                Module1.writeLog("Agent Type obtained from registry: " + _agentType, LogType.LOG_INFO);
            }
            else
            {
                Module1.writeLog("Error while retrieving Agent type, exitting", LogType.LOG_ERROR);
                // Despite the log text, construction continues, with USER as the agent mode.
                _agentType = "USER";
            }
            // Keeps this instance reachable up to this call so it is not collected earlier. The
            // same call ends most methods in both files.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the caller's token through. The overload below passes null instead, so
        /// openCertStorePrivate must cope with a missing token.
        /// </summary>
        public comObjects.ActionMessageCerts openCertStore(string process, string commandLine, int pid, string sid, string token)
        {
            Module1.writeLog("Call openCertStore with token.", LogType.LOG_INFO);
            GC.KeepAlive(this);
            return openCertStorePrivate(process, commandLine, pid, sid, token);
        }

        public comObjects.ActionMessageCerts openCertStore(string process, string commandLine, int pid, string sid)
        {
            Module1.writeLog("Call openCertStore without token.", LogType.LOG_INFO);
            GC.KeepAlive(this);
            return openCertStorePrivate(process, commandLine, pid, sid, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool checkAllowedProcess(string process, string commandLine, string sid)
        {
            Module1.writeLog("\ncheckAllowedProcess START. Process: " + process + " commandLine: " + commandLine, LogType.LOG_INFO);
            // Settings are reloaded for this caller's sid before every check, so
            // filterByAllowedApps and allowedApps are read only after this call.
            loadAppsSettings(sid);
            // Requests that the enroll-id helper says to ignore are rejected before any allow-list
            // logic runs.
            if (ActionMessageEnrollId.shouldIgnoreEnrollIdsRequest(process, commandLine) == true)
            {
                GC.KeepAlive(this);
                return false;
            }
            // flag starts true when filtering is off, which skips the list entirely and returns
            // true.
            bool flag = (byte)((!filterByAllowedApps) ? 1 : 0) != 0;
            Module1.writeLog($"\ncheckAllowedProcess:. filterByAllowedApps: {flag}", LogType.LOG_INFO);
            if (!flag)
            {
                if (allowedApps != null)
                {
                    Module1.writeLog("\ncheckAllowedProcess:. allowedApps len ->  " + allowedApps.Length, LogType.LOG_INFO);
                    string[] array = allowedApps;
                    // Once flag turns true it stays true, because the short-circuit on !flag skips
                    // further isProcessCandidate calls; the loop still logs each entry. Example:
                    // with list [a, b] and a match on a, the result is true after the first pass
                    // and b is never tested. With no match, or with an empty list, the result is
                    // false.
                    foreach (string text in array)
                    {
                        Module1.writeLog("\ncheckAllowedProcess: " + text, LogType.LOG_INFO);
                        int result;
                        // Each entry is tested against the process name and command line joined by
                        // a single space.
                        if (!flag && !ActionMessageEnrollId.isProcessCandidate(process + " " + commandLine, text))
                        {
                            result = 0;
                        }
                        else
                        {
                            result = 1;
                        }
                        flag = ((byte)result != 0);
                    }
                }
                else
                {
                    Module1.writeLog("\ncheckAllowedProcess:. allowedApps is null.", LogType.LOG_INFO);
                    // With filtering on but no list loaded, every process is allowed.
                    flag = true;
                }
            }
            Module1.writeLog("\ncheckAllowedProcess END", LogType.LOG_INFO);
            GC.KeepAlive(this);
            return flag;
        }

        /// <summary>
        /// Returns false for the twelve listed context, hash, key and provider calls, and true for
        /// every other call value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool isPrivateKeyFunction(comObjects.lunaCSPFunctionCall call)
        {
            int result;
            switch (call)
            {
                case comObjects.lunaCSPFunctionCall.wrapper_CryptAcquireContext:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptCreateHash:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptDestroyHash:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptDestroyKey:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptGetHashParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptGetKeyParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptGetProvParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptGetUserKey:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptSetHashParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptSetKeyParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptSetProvParam:
                case comObjects.lunaCSPFunctionCall.wrapper_CryptReleaseContext:
                    result = 0;
                    break;
                default:
                    result = 1;
                    break;
            }
            return (byte)result != 0;
        }

        /// <summary>
        /// Case-sensitive exact lookup in system_users. A null user returns false unless the list
        /// holds a null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool isSystemUser(string user)
        {
            return system_users.Contains(user);
        }
    }
}
