namespace hsmVirtual.utils
{
    /// <summary>
    /// Implicit values run 0, 1, 2 from DEBUG to ERROR, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum LogTypeManaged
    {
        LOG_TYPE_DEBUG,
        LOG_TYPE_INFO,
        LOG_TYPE_ERROR,
        // The names 006 uses: aliases of the three above, and WARNING after them.
        Info = LOG_TYPE_INFO,
        INFO = LOG_TYPE_INFO,
        Error = LOG_TYPE_ERROR,
        WARNING,
        Warn = WARNING
    }
}
