/*
 * Holds shared string constants for tagging log lines and naming performance log files.
 */
namespace TorriVo.Settings
{
    public static class Constants
    {
        /* Identifica mensajes de audit */
        public static readonly string AuditorManager_FILTER_STRING = "[RT-LOG]"; 
        /// <summary>
        /// LogManager's level methods put this tag at the start of each line they format. The
        /// trailing space separates it from the caller name.
        /// </summary>
        public static readonly string LogManager_FILTER_STRING = "[RT-LOCAL_LOG] ";

        public static readonly string LOG_MESSAGETYPE_WEB = "[RT-WEB]";
        public static readonly string LOG_MESSAGETYPE_WEB_PERSONAL = "[RT-PERSONALWEB]";
        public static readonly string LOG_MESSAGETYPE_ADMINWS = "[RT-ADMINWS]";
        public static readonly string LOG_MESSAGETYPE_CERT = "[RT-CERT]";
        public static readonly string LOG_MESSAGETYPE_HA = "[RT-HA]";
        public static readonly string LOG_MESSAGETYPE_ALERT = "[RT-ALERT]";
        public static readonly string LOG_PERFORMANCE_PATH = "vhsm.debug.performance.log";
        /// <summary>
        /// This is the performance log name with a trailing wildcard, so a match also picks up
        /// names that extend it.
        /// </summary>
        public static readonly string LOG_PERFORMANCE_FILTER_PATH = "vhsm.debug.performance.log*";
    }
}
