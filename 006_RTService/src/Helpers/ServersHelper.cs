/*
 * Tracks whether the two RT servers are online and picks their URLs, through RTOnlineUtil flags
 * and machine registry values. Marking a server offline or online sets its in-memory flag, logs
 * the switch, and writes rt{n}online as 0 or 1. GetServerUri reads PrimaryServer for server 1 and
 * SecondaryServer for server 2. SetValidServer only stores which server later connections should
 * use.
 */
using hsmVirtual.utils;
using TelveDex.Constants;
using TelveDex.Enums;
using TelveDex.Helpers;
using System;

namespace RTService.Helpers
{
    public static class ServersHelper
    {

        //main function -> this is called after timeout -> put server offline
        public static void SetRTUnitOffline(int server)
        {
            // Any number other than the primary constant is treated as the secondary server.
            if (server == Constants.RT_SERVER_PRIMARY)
            {
                RTOnlineUtil.SetIsRT1Online(false);
            }
            else
            {
                RTOnlineUtil.SetIsRT2Online(false);
            }

            LoggerWrapper.LogMessage("Switch server " + server + " to offline ", LogTypeManaged.INFO);
            // Example: server 2 writes the value rt2online as 0.
            RegistryHelper.WriteRegistryRT(string.Format("rt{0}online", server), RegistryEntryPathOption.MACHINE, 0);
        }

        //main function -> during offline mode, this is called to switch server when the server went back online
        public static void SetRTUnitOnline(int server)
        {
            if (server == Constants.RT_SERVER_PRIMARY)
            {
                RTOnlineUtil.SetIsRT1Online(true);
            }
            else
            {
                RTOnlineUtil.SetIsRT2Online(true);
            }

            LoggerWrapper.LogMessage("Switch server " + server + " to online ", LogTypeManaged.INFO);
            RegistryHelper.WriteRegistryRT(string.Format("rt{0}online", server), RegistryEntryPathOption.MACHINE, 1);
        }

        public static Uri GetServerUri(int currentServer)
        {
            string url = string.Empty;

            string urlRead;
            // A failed read or a blank value leaves url empty.
            if (currentServer == 1 && RegistryHelper.ReadRegistryRT("PrimaryServer", RegistryEntryPathOption.MACHINE, out urlRead) && !string.IsNullOrWhiteSpace(urlRead))
            {
                url = urlRead;
            }
            else
            {
                string urlReadBackup;
                if (currentServer == 2 && RegistryHelper.ReadRegistryRT("SecondaryServer", RegistryEntryPathOption.MACHINE, out urlReadBackup) && !string.IsNullOrWhiteSpace(urlReadBackup))
                {
                    url = urlReadBackup;
                }
            }

            return new Uri(url);
        }

        public static void SetValidServer(int server)
        {
            LoggerWrapper.LogMessage("Changing server to use in future connections: " + server, LogTypeManaged.INFO);
            // Only the registry value changes here; the online flags are not touched.
            RegistryHelper.WriteRegistryRT("validServer", RegistryEntryPathOption.MACHINE, server);
        }
    }

}
