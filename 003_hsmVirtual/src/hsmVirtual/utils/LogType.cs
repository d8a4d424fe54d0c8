namespace hsmVirtual.utils
{
    /// <summary>
    /// Kind of a log message, under every spelling the files use. 0, 1 and 2 are DEBUG, INFO and
    /// ERROR, the numbers LoggerWrapper casts LogTypeManaged to; WARNING is 3 there too.
    /// </summary>
    public enum LogType
    {
        DEBUG = 0, LOG_DEBUG = 0, LOG_TYPE_DEBUG = 0, logTypeDebug = 0, Debug = 0, debug = 0,
        INFO = 1, LOG_INFO = 1, LOG_TYPE_INFO = 1, Info = 1,
        ERROR = 2, LOG_ERROR = 2, LOG_TYPE_ERROR = 2, Error = 2, err = 2,
        WARNING = 3,
        FILE = 4
    }

    /// <summary>
    /// Most verbose kind written (registry "logLevel", read by Module1.InitLogLevel).
    /// </summary>
    public enum LogFilter
    {
        ERROR = 0,
        INFO = 1,
        DEBUG = 2
    }
}
