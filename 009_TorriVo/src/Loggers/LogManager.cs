/*
 * Gives the application one static entry point for logging and forwards each entry to a pluggable
 * LoggerModule back end. Each level method reads frame 1 of a fresh stack trace to find its
 * caller. It builds a line from the local-log filter tag, the caller's type, method and line
 * number, and the message, then hands it with the caller's type to the active module. SetLogger
 * picks the back end from a type name; until a call succeeds, entries go to a temp-file module
 * created on demand. The log level is only stored here, and LogModuleLog4Net reads it to filter.
 */
using System;

using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Core;
using TorriVo.Settings;
using log4net.Config;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using TorriVo.Enums;


namespace TorriVo.Loggers
{
    public class LogManagerNotConfiguredException : Exception
    {
        public LogManagerNotConfiguredException() { }
        public LogManagerNotConfiguredException(string message) : base(message) { }
        public LogManagerNotConfiguredException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// SetLogger throws this for a LogType it has no case for, but it is caught and wrapped before
    /// leaving that method.
    /// </summary>
    public class LogManagerLoggerNotFoundException : Exception
    {
        public LogManagerLoggerNotFoundException() { }
        public LogManagerLoggerNotFoundException(string message) : base(message) { }
        public LogManagerLoggerNotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// SetLogger throws this for any failure: an unknown type name, an enum value without a case,
    /// or an error while the module opens its log file.
    /// </summary>
    public class LogManagerCannotConfigureException : Exception
    {
        public LogManagerCannotConfigureException() { }
        public LogManagerCannotConfigureException(string message) : base(message) { }
        public LogManagerCannotConfigureException(string message, Exception innerException) : base(message, innerException) { }
    }

    public static class LogManager
    {
        /// <summary>
        /// SetLogger sets this field to null before it tries anything, so a failed call leaves
        /// logging on the default module.
        /// </summary>
        private static LoggerModule _settedlogger = null;
        /// <summary>
        /// The fallback temp-file module is created on first use and reused after that, even across
        /// later SetLogger calls that fail.
        /// </summary>
        private static LoggerModule _default = null;
        /// <summary>
        /// LogModuleLog4Net compares this threshold against the level before writing Finest, Debug,
        /// Info and Stress entries. It starts at ERROR.
        /// </summary>
        private static LOG_LEVEL _log_level = LOG_LEVEL.ERROR;

        public static void setLogLevel(LOG_LEVEL logLevel)
        {
            _log_level = logLevel;
        }

        public static LOG_LEVEL getLogLevel()
        {
            return _log_level;
        }

        /// <summary>
        /// Returns the module set by SetLogger if there is one; otherwise it returns the default
        /// LogModuleSimpleFile, creating it and its temp file on the first call.
        /// </summary>
        private static LoggerModule GetLoggerModule() 
        {
            if (_settedlogger == null)
            {
                if (_default == null) _default = new LogModuleSimpleFile();
                return _default;
            }
            else
            {
                return _settedlogger;
            }
        }
        
        public static void Force(String message)
        {
            // Frame 0 is this method, so frame 1 is the code that called it. Passing true loads
            // file and line data; the line number is 0 when no symbols are available.
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Force(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message));
        }
        public static void Finest(String message) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Finest(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message));
        }

        /// <summary>
        /// Only the message goes into the formatted text; the exception is passed on separately,
        /// and the module decides what to write from it.
        /// </summary>
        public static void Finest(String message, Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Finest(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message), e);   
        }

        /// <summary>
        /// The exception fills the message slot, so its ToString text (type, message and stack
        /// trace) becomes the log line, and the module receives no separate exception object.
        /// </summary>
        public static void Finest(Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Finest(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), e));  
        }

        public static void Debug(String message)
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Debug(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName, 
                frame.GetMethod().Name, frame.GetFileLineNumber(), message));
        }

        public static void Debug(String message, Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Debug(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message), e);
        }

        public static void Debug(Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Debug(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), e));
        }

        /// <summary>
        /// Unlike Finest, Debug and Info, Error entries are not checked against the stored level in
        /// LogModuleLog4Net.
        /// </summary>
        public static void Error(String message) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Error(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message));
        }

        public static void Error(String message, Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Error(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message), e);
        }

        public static void Error(Exception e) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Error(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), e));
        }

        public static void Info(String message) 
        {
            var frame = (new StackTrace(true)).GetFrame(1);
            GetLoggerModule().Info(frame.GetMethod().DeclaringType, String.Format("{0}{1}.{2} line {3} {4}",
                Constants.LogManager_FILTER_STRING, frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name, frame.GetFileLineNumber(), message));
        }

        /// <summary>
        /// Times checkpoints with a Stopwatch shared between calls. If the watch is not running, it
        /// is reset and started, and the entry shows 0 elapsed and 0 current. Later calls log the
        /// time since last and the total so far. Example: the watch reads 350 ms and last is 200,
        /// so the entry shows 150 and 350 and the method returns 350. The caller must pass each
        /// return value back in as last.
        /// </summary>
        public static double Stress(Stopwatch sw, double last, String extraInfo)
        {
            double elapsed = 0, current = 0;
            if (!sw.IsRunning)
            {
                sw.Reset();
                sw.Start();
            }
            else
            {
                // ElapsedMilliseconds is a whole number, so both values have millisecond
                // resolution even though they are doubles.
                current = sw.ElapsedMilliseconds;
                elapsed = current - last;
            }

            // This stack trace has no file info, and no filter prefix is added. The fields are
            // tab-separated: thread id, calling method name, elapsed, current, extra info.
            var trace = new StackTrace();
            GetLoggerModule().Stress(trace.GetFrame(1).GetMethod().DeclaringType,
                 String.Concat("\t", Thread.CurrentThread.ManagedThreadId, "\t", trace.GetFrame(1).GetMethod().Name, "\t",
                 elapsed, "\t",
                 current, "\t",
                 extraInfo)
                 );

            return current;
        }

        /// <summary>
        /// The type string is matched to a LogType member name ignoring case, so "Log4Net" and
        /// "SIMPLEFILE" are both accepted. logpath and logname are handed unchanged to the chosen
        /// module.
        /// </summary>
        public static void SetLogger(string type, string logpath, string logname)
        {
            _settedlogger = null;
            try
            {
                // Enum.Parse also accepts numeric strings. A number that matches no named member
                // falls to the default branch; a name that matches nothing throws
                // ArgumentException, which is caught below.
                LogType val = (LogType)Enum.Parse(typeof(LogType), type, true);
                switch (val)
                {
                        case LogType.log4net:
                            _settedlogger = new LogModuleLog4Net(logpath, logname);
                            break;
                        case LogType.simplefile:
                            _settedlogger = new LogModuleSimpleFile(logpath, logname);
                            break;
                        default:
                            // This exception is caught just below and wrapped, so a caller sees
                            // LogManagerCannotConfigureException with the cause as its inner
                            // exception.
                            throw new LogManagerLoggerNotFoundException("no se ha encontrado el logger type: " + type);
                }
            }
            catch (Exception e)
            {
                throw new LogManagerCannotConfigureException("no se ha podido configurar el logmanager",e);
            }

        }
    }
}
