namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Read-only view; its fields are only set from outside these constructors.
    /// </summary>
    public class RegisterBHO
    {
        private int _pid;

        private bool _unregister;

        public int getPid() => this._pid;

        public bool isUnregister() => this._unregister;
    }
}
