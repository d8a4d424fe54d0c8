namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// The result is an int whose meaning is not defined here.
    /// </summary>
    public class HeartBeat
    {
        private string _token;

        private int _heartBeatResult;

        public int getHeartBeatResult() => this._heartBeatResult;

        public string getToken() => this._token;
    }
}
