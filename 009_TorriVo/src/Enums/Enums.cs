namespace TorriVo.Enums
{
    /// <summary>
    /// Log levels, from the least to the most verbose; a message is written when the configured
    /// level is greater than or equal to the message's level.
    /// </summary>
    public enum LOG_LEVEL
    {
        ERROR = 0,
        INFO = 1,
        DEBUG = 2,
        FINEST = 3
    }

    /// <summary>
    /// Logger modules that LogManager.SetLogger can configure (parsed case-insensitively).
    /// </summary>
    public enum LogType
    {
        log4net,
        simplefile
    }
}
