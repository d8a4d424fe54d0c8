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
        LOG_TYPE_ERROR
    }
}
