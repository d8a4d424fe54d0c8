/*
 * Reads a pid from the message and notes whether the message contains an UnregisterBHO tag.
 * isUnregister is true when that tag is present, and a pid that fails to parse is 0.
 */
namespace hsmVirtual.comObjects
{
    using hsmVirtual;

    public class RegisterBHO
    {
        /// <summary>
        /// Reads the fields from the request message's elements.
        /// </summary>
        public RegisterBHO(string message)
        {
            int.TryParse(RTCore.RTProcessHandler.getXmlValue(message, "pid"), out this._pid);
            this._unregister = RTCore.RTProcessHandler.containsXmlTag(message, "UnregisterBHO");
        }

        private int _pid;

        private bool _unregister;

        public int getPid() => this._pid;

        public bool isUnregister() => this._unregister;
    }
}
