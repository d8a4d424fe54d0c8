/*
 * Supplies the two SIDs that CryptoHelper uses as salts, the current user's and the machine's,
 * with fallbacks for Mono, plus the login status codes. Any other failure is rethrown wrapped in
 * RegistryHelperCannotPerformOperationsException.
 */
using TelveDex.Helpers;
using System.DirectoryServices;
using System.Linq;
using System;
using System.Security.Principal;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TelveDex
{
    public static class SystemUtils
    {
        /// <summary>
        /// The second group of names are aliases: ERROR equals Undefined (0), SUCCESS equals
        /// Connected (1) and so on, so both spellings compare equal. PASSWORD_EXPIRED (6) has no
        /// alias.
        /// </summary>
        public enum LoginStatus
        {
            Undefined = 0,
            Connected = 1,
            InvalidLogin = 2,
            EmptyCredentials = 3,
            ErrorConnection = 4,
            ErrorSSLValidation = 5,
            PASSWORD_EXPIRED = 6,
            // The names the service uses.
            ERROR = Undefined,
            SUCCESS = Connected,
            INVALID_CREDENTIALS = InvalidLogin,
            CONNECTION_ERROR = ErrorConnection,
            SSL_ERROR = ErrorSSLValidation
        }

        /// <summary>
        /// Returns the current user's SID string. An exception thrown inside the Mono branch is not
        /// caught by the general handler below it, so it reaches the caller unwrapped.
        /// </summary>
        public static string GetSid()
        {
            string sid = string.Empty;
            try
            {
                IPrincipal principal = System.Threading.Thread.CurrentPrincipal;
                sid = WindowsIdentity.GetCurrent().User.Value;

            } catch (NotImplementedException)
            {
                // Mono: no WindowsIdentity.User; root is LocalSystem, any other uid gets the Unix-user SID S-1-22-1-<uid>.
                long uid = WindowsIdentity.GetCurrent().Token.ToInt64();
                sid = uid == 0 ? Constants.Constants.SYSTEM_ACCOUNT_SID : "S-1-22-1-" + uid;
            } catch (Exception ex)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido obtener el SID del usuario", ex);
            }

            return sid;
        }

        /// <summary>
        /// Takes the SID of the first account under the WinNT binding for this machine and keeps
        /// its AccountDomainSid, which is the SID without the final RID: S-1-5-21-a-b-c-500 becomes
        /// S-1-5-21-a-b-c.
        /// </summary>
        public static string GetSidComputer()
        {
            string sidComputer = string.Empty;
            try
            {
                DirectoryEntry hostEntry = new DirectoryEntry(string.Format("WinNT://{0},Computer", System.Environment.MachineName));

                byte[] computerInBytes = (byte[])hostEntry.Children.Cast<DirectoryEntry>().First().InvokeGet("objectSID");
                SecurityIdentifier computerSid = new SecurityIdentifier(computerInBytes, 0);
                sidComputer = computerSid.AccountDomainSid.Value;

            }
            catch (UriFormatException)
            {
                // Mono: no WinNT:// directory; a domain SID made from the machine id (or the host name) stands in.
                string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                // The first 12 bytes of the MD5 hash, read as three UInt32 values, fill the three
                // sub-authorities, so the result stays the same for a given machine id. Changing
                // this derivation changes the salt, and setup credentials encrypted with
                // EncryptSetupCredentials would no longer decrypt.
                byte[] h = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(id));
                sidComputer = string.Format("S-1-5-21-{0}-{1}-{2}", BitConverter.ToUInt32(h, 0), BitConverter.ToUInt32(h, 4), BitConverter.ToUInt32(h, 8));
            }
            catch (Exception ex)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido obtener el SID del equipo", ex);
            }

            return sidComputer;
        }

    }
}
