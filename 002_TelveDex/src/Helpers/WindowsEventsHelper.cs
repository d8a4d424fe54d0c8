/*
 * Writes log lines to the Windows Event Log under the AppName source. Each public method builds
 * the text with BuildMessage and writes it with the matching entry type. The Debug methods use the
 * Information type because the event log has no debug level. When the source is not yet
 * registered, WriteEntry tries to create it, which needs administrator rights.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace TelveDex.Helpers
{
    public static class WindowsEventsHelper
    {
        private static string AppName = "EllaRen";

        /// <summary>
        /// Builds a header of local time (pattern "dd.MM.yyyy HH.mm.ss, fff"), entry type and
        /// managed thread id, then the message. The exception's Message follows straight after the
        /// text and then a line break. The inner exception is added in full with ToString,
        /// including its stack trace, while the outer one gives only its message.
        /// </summary>
        private static string BuildMessage(string message, EventLogEntryType logType,  Exception exception = null)
        {
            StringBuilder bld = new StringBuilder();
            bld.AppendFormat("{0} {1} [{2}] {3}", DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss, fff"), logType.ToString(), Thread.CurrentThread.ManagedThreadId.ToString(), message);
            if (exception != null)
            {
                bld.AppendLine(exception.Message);
                if (exception.InnerException != null)
                {
                    bld.AppendLine(exception.InnerException.ToString());
                }
            }

            return bld.ToString();
        }
        public static void Debug(string message)
        {
            message = BuildMessage(message, EventLogEntryType.Information);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Information);
        }

        public static void Debug(string message, Exception e)
        {
            message = BuildMessage(message, EventLogEntryType.Information, e);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Information);
        }

        public static void Debug(Exception e)
        {
            // With an empty message, the entry holds the header followed at once by the exception
            // text.
            string message = BuildMessage(string.Empty, EventLogEntryType.Information, e);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Information);
        }

        public static void Error(string message)
        {
            message = BuildMessage(message, EventLogEntryType.Error);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Error);
        }
        public static void Error(string message, Exception e)
        {
            message = BuildMessage(message, EventLogEntryType.Error, e);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Error);
        }
        public static void Error(Exception e)
        {
            string message = BuildMessage(string.Empty, EventLogEntryType.Error, e);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Error);
        }


        public static void Info(string message)
        {
            message = BuildMessage(message, EventLogEntryType.Information);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Information);
        }

        public static void Warning(string message)
        {
            message = BuildMessage(message, EventLogEntryType.Warning);
            EventLog.WriteEntry(AppName, message, EventLogEntryType.Warning);
        }



    }



}
