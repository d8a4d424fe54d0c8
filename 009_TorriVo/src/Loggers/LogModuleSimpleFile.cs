/*
 * Writes log entries as plain text lines to one file through a synchronized TextWriter and flushes
 * after each entry. Each line starts with the local time, a level tag and the managed thread id in
 * brackets, followed directly by the message. The exception variants add indented lines with the
 * exception message and the inner exception. Nothing is filtered by level here, and the caller's
 * type argument is never used in the output.
 */
using System;
using System.IO;
using System.Threading;
using TorriVo.Settings;

namespace TorriVo.Loggers
{
    public class LogModuleSimpleFile : LoggerModule
    {
        /// <summary>
        /// The writer is created by the constructor and stays open for the life of the module. The
        /// synchronized wrapper locks each WriteLine or Flush call on its own, not a multi-line
        /// entry as a whole.
        /// </summary>
        TextWriter tw = null;
        Type _declaringType = null;

        /// <summary>
        /// Uses local time on the 24-hour clock with dots between fields. For example, 14:02:11.123
        /// gives a time part of 14.02.11,123.
        /// </summary>
        private String Currentdate
        {
            get { return DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss,fff"); }
        }

        /// <summary>
        /// A missing trailing separator is added, so "logs" and "app.txt" become logs, the platform
        /// separator, and app.txt.
        /// </summary>
        public LogModuleSimpleFile(String logpath, String logfile)
        {
            if (!logpath.EndsWith(Path.DirectorySeparatorChar.ToString())) { logpath += Path.DirectorySeparatorChar; };
            // Opens in append mode, so entries from earlier runs are kept; threads share the writer.
            tw = TextWriter.Synchronized(new StreamWriter(String.Format("{0}{1}", logpath, logfile), true));
        }
        
        /// <summary>
        /// The file goes in the temp folder, named after the time it was opened. hh is the 12-hour
        /// clock, and the writer is not opened in append mode, so an existing file with the same
        /// name is overwritten.
        /// </summary>
        public LogModuleSimpleFile()
        {
           tw = TextWriter.Synchronized(new StreamWriter(Path.GetTempPath() + "log-" + DateTime.Now.ToString("yyyy.MM.dd-hh.mm.ss") + ".txt"));
        }

        public override void Finest(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " FINEST [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }

        }

        /// <summary>
        /// The message line is followed by e.Message and the inner exception's text, each indented
        /// by seven spaces. A null inner exception leaves a line of spaces only.
        /// </summary>
        public override void Finest(Type type, string message, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " FINEST [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.WriteLine("       " + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }

        }

        /// <summary>
        /// With no message text, e.Message is written on the prefixed line and again after a
        /// "FINEST: " label.
        /// </summary>
        public override void Finest(Type type, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " FINEST [" + Thread.CurrentThread.ManagedThreadId + "]" + e.Message);
                tw.WriteLine("FINEST: " + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }

        }

        public override void Debug(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " DEBUG [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }
        }

        public override void Debug(Type type, string message, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " DEBUG [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.WriteLine("       " + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }
        }

        public override void Debug(Type type, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " DEBUG [" + Thread.CurrentThread.ManagedThreadId + "]" + e.Message);
                tw.WriteLine("DEBUG: " + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }
        }

        public override void Error(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " ERROR [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }

        }

        public override void Error(Type type, string message, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " ERROR [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.WriteLine("       " + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }

        }

        /// <summary>
        /// Unlike the Finest and Debug exception-only variants, this writes no labelled repeat of
        /// the message.
        /// </summary>
        public override void Error(Type type, Exception e)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " ERROR [" + Thread.CurrentThread.ManagedThreadId + "]" + e.Message);
                tw.WriteLine("       " + e.InnerException);
                tw.Flush();
            }

        }

        /// <summary>
        /// INFO gets an extra leading space so its tag lines up with the five-letter tags.
        /// </summary>
        public override void Info(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + "  INFO [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }
        }

        /// <summary>
        /// Force entries carry the INFO tag, so they cannot be told apart from Info entries in the
        /// file.
        /// </summary>
        public override void Force(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + "  INFO [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }
        }

        public override void Stress(Type type, string message)
        {
            if (tw != null)
            {
                tw.WriteLine(Currentdate + " STRESS [" + Thread.CurrentThread.ManagedThreadId + "]" + message);
                tw.Flush();
            }
        }

        /// <summary>
        /// Code outside this class can set and read this value; nothing in this class uses it when
        /// writing.
        /// </summary>
        public Type DeclaringType
        {
            get { return _declaringType; }
            set { _declaringType = value; }
        }
    }
}
