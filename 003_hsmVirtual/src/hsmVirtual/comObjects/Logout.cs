namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Carries only the session id.
    /// </summary>
    public class Logout
    {
        private string _sid;

        public string getSid() => this._sid;
    }
}
