namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Only getters are exposed, so the fields are filled from outside this code.
    /// </summary>
    public class MonitorParser
    {
        private int _pid;

        private string _sid;

        private string _currentUrl;

        private string _post_data;

        public int getPid() => this._pid;

        public string getCurrentUrl() => this._currentUrl;

        public string getCurrentPostData() => this._post_data;

        public string getSid() => this._sid;
    }
}
