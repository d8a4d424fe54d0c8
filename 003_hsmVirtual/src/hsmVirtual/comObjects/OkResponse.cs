namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    /// <summary>
    /// Pairs a success flag with an error text; the constructor does not check that the two agree.
    /// </summary>
    public class OkResponse
    {
        public OkResponse(bool ok, string error)
        {
            this._ok = ok;
            this._error = error;
        }

        private bool _ok;

        private string _error;
    }
}
