using TorriVo.Loggers;

namespace RTPreCore
{
    /// <summary>
    /// Levels of the messages RTPreCore logs through Module1.Log_S.
    /// </summary>
    internal enum LogType
    {
        LOG_ERROR,
        LOG_INFO,
        LOG_DEBUG
    }
}

/// <summary>
/// RTPreCore's module functions (its own, as hsmVirtual's Module1 is internal to hsmVirtual).
/// </summary>
internal class Module1
{
    /// <summary>
    /// Writes through TorriVo's LogManager, which puts each message on its own line whatever
    /// usingLineBreak says.
    /// </summary>
    internal static void Log_S(string message, RTPreCore.LogType type, bool usingLineBreak)
    {
        if (type == RTPreCore.LogType.LOG_ERROR)
            LogManager.Error(message);
        else if (type == RTPreCore.LogType.LOG_INFO)
            LogManager.Info(message);
        else
            LogManager.Debug(message);
    }
}
