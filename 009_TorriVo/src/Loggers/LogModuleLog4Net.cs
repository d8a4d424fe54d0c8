/*
 * Sends log entries to log4net through a rolling file appender attached to the root logger of the
 * default repository. The constructor first removes any appender with the same generated name, so
 * building the module again for one file name replaces the earlier appender rather than adding a
 * second. Each write asks log4net for a logger named after the caller's namespace, or the type
 * name when there is none. Most levels are checked first against LogManager's stored level; Error
 * and Force are written whatever that level is.
 */
using System;
using System.IO;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using log4net.Repository.Hierarchy;
using log4net.Repository;


namespace TorriVo.Loggers
{
    public class LogModuleLog4NetDeclaringTypeNotDefined : Exception 
    {
        public LogModuleLog4NetDeclaringTypeNotDefined() { }
        public LogModuleLog4NetDeclaringTypeNotDefined(string message) : base(message) { }
        public LogModuleLog4NetDeclaringTypeNotDefined(string message, Exception innerException) : base(message, innerException) { }
    }

    public class LogModuleLog4Net : LoggerModule
    {
        /// <summary>
        /// log4net has no Finest level, so these entries are written at Info. The level check is
        /// done here against LogManager's value, not by log4net.
        /// </summary>
        public override void Finest(Type type, String message)
        {
            if(LogManager.getLogLevel() >= Enums.LOG_LEVEL.FINEST)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info(message);
        }

        public override void Finest(Type type, String message, Exception e)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.FINEST)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info(message);
        }

        public override void Finest(Type type, Exception e)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.FINEST)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info(e);
        }

        public override void Debug(Type type, String message)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.DEBUG)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Debug(message);
        }

        public override void Debug(Type type, String message, Exception e)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.DEBUG)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Debug(message, e);
        }

        public override void Debug(Type type, Exception e)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.DEBUG)
                log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Debug(e);
        }

        /// <summary>
        /// Error ignores LogManager's level, and log4net's own threshold on the appender is set to
        /// All.
        /// </summary>
        public override void Error(Type type, String message)
        {
            log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Error(message);
        }

        public override void Error(Type type, String message, Exception e)
        {
            log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Error(message, e);
        }

        public override void Error(Type type, Exception e)
        {
            log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Error(e);
        }

        public override void Info(Type type, String message)
        {
            if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.INFO)
                 log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info(message);
        }

        /// <summary>
        /// Force writes at Info level without checking LogManager's level.
        /// </summary>
        public override void Force(Type type, String message)
        {
            log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info(message);
        }

        /// <summary>
        /// Stress entries pass only when the stored level reaches DEBUG. Any exception while
        /// writing is logged through Error for the same type instead of reaching the caller.
        /// </summary>
        public override void Stress(Type type, String message)
        {
            try
            {
                if (LogManager.getLogLevel() >= Enums.LOG_LEVEL.DEBUG)
                    log4net.LogManager.GetLogger(type.Namespace ?? type.Name).Info("STRESS: " + message);
            }
            catch (Exception e)
            {
                Error(type, e);
            }

        }

        /// <summary>
        /// The appender name is a fixed prefix plus the file name; the constructor uses the same
        /// key to find and remove an earlier appender. Files roll by size: when one reaches 40MB it
        /// is rolled to a numbered backup, at most 10 backups are kept, and the active file keeps
        /// its name.
        /// </summary>
        private static RollingFileAppender GetFileAppender(String path, String filename)
        {
            RollingFileAppender myAppender = new RollingFileAppender();
            myAppender.File = path + filename;
            myAppender.Name = "ELLARENROLLINGFILEAPPENDER" + filename;
            myAppender.AppendToFile = true;

            myAppender.RollingStyle = RollingFileAppender.RollingMode.Size;
            myAppender.MaxSizeRollBackups = 10;
            myAppender.MaximumFileSize = "40MB";
            myAppender.StaticLogFileName = true;

            // The date is day-month-year with 24-hour time and milliseconds. %5level pads the
            // level to five characters and %3thread pads the thread name to three, so the columns
            // line up.
            PatternLayout myLayout = new PatternLayout("%date{dd-MM-yyyy HH:mm:ss,fff} %5level [%3thread] %message %n");
            // ActivateOptions is called after the properties are set, first on the layout and then
            // on the appender, so log4net applies the settings.
            myLayout.ActivateOptions();
            myAppender.Layout = myLayout;
            
            myAppender.Threshold = log4net.Core.Level.All;
            myAppender.ActivateOptions();
            return myAppender;
        }

        public LogModuleLog4Net(string logpath, string logname)
        {
            Hierarchy h = (Hierarchy)log4net.LogManager.GetRepository();
            Logger root = h.Root;
            // The directory separator is appended because the file path is built by plain concatenation.
            if (!logpath.EndsWith(Path.DirectorySeparatorChar.ToString())) logpath = logpath + Path.DirectorySeparatorChar;

            // GetAppender returns null when no appender with this name is attached yet; in that
            // case both close steps are skipped.
            RollingFileAppender ap = (RollingFileAppender)root.GetAppender("ELLARENROLLINGFILEAPPENDER" + logname);

            // Errors while closing the old appender are discarded, so a failing earlier appender
            // does not stop the new one from being attached.
            try
            {
                if(ap != null)
                {
                    ap.LockingModel.CloseFile();
                }
            }
            catch (Exception)
            {
                ;
            }

            try
            {
                if(ap != null)
                {
                    ap.Close();
                    
                }
            }
            catch (Exception) {; }
            // Removing by name before adding keeps the root from holding two appenders for the
            // same file.
            root.RemoveAppender("ELLARENROLLINGFILEAPPENDER" + logname);
            root.AddAppender(GetFileAppender(logpath, logname));

            // The repository is set up in code, not from a configuration file, so it is marked
            // configured here.
            root.Repository.Configured = true;
        }
    }
}
