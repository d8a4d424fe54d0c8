namespace RTService.Enums
{
    /// <summary>
    /// Specify HeartBeat Result
    /// </summary>
    public enum HeartBeatResult { EXCEPTION = -1, OK = 0, RELOGIN = 1, ERROR = 2 }
}
