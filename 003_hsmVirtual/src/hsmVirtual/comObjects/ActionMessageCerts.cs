/*
 * Result holder for a list of certificates, with an error flag that starts false.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;
    using System.Collections;

    public class ActionMessageCerts
    {
        public bool _error;
        public readonly ArrayList _certs = new ArrayList();
        public ActionMessageCerts() => this._error = false;
    }
}
