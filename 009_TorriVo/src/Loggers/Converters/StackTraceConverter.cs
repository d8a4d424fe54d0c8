/*
 * Writes the calling site of a log event into a log4net pattern layout. It walks the current stack
 * with file information and prints the first qualifying frame as type name, method name and line
 * number.
 */
using log4net.Layout.Pattern;
using log4net.Util;
using log4net.Core;
using System.Diagnostics;
using System.Linq;
using System.IO;


namespace TorriVo.Loggers.Converters
{
    [System.Obsolete("Not used any more for performance reasons")]
    public class StackTraceConverter : PatternLayoutConverter
    {
        protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
        {
            var st = new StackTrace(true);
            // Frames are skipped while they belong to log4net's assembly, LogModuleLog4Net,
            // LogManager or this converter. First throws if every frame is skipped.
            var frame = st.GetFrames().ToList().Where(f => f.GetMethod().DeclaringType.Assembly != typeof(log4net.Appender.FileAppender).Assembly &&
                                          f.GetMethod().DeclaringType != typeof(LogModuleLog4Net) && 
                                          f.GetMethod().DeclaringType != typeof(LogManager) &&
                                          f.GetMethod().DeclaringType != typeof(StackTraceConverter)).First();
            writer.Write("{0}.{1} line {2}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name, frame.GetFileLineNumber());
        }
    }
}
