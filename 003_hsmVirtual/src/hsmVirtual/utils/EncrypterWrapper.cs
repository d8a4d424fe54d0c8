namespace hsmVirtual.utils
{
    public class EncrypterWrapper
    {
        public EncrypterWrapper()
        {

        }

        /// <summary>
        /// The tray channel's crypto (TCP ids 3 and 6), the same as the senders' ServiceComBase.
        /// </summary>
        public static string DecryptMessage(string message)
        {
            return TelveDex.Helpers.CryptoHelper.DecryptTrayCommunication(message);
        }

        public static string EncryptMessage(string message)
        {
            return TelveDex.Helpers.CryptoHelper.EncryptTrayCommunication(message);
        }
    }
}
