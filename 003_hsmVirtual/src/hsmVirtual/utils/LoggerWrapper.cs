/*
 * Forwards a message to Module1.WriteLogMessage, converting the managed log type to LogType.
 */
namespace hsmVirtual.utils
{
    public class LoggerWrapper
    {
        public static void LogMessage(string message, LogTypeManaged type)
        {
            Module1.WriteLogMessage(message, 1, (LogType)type, true);
        }
    }
}
