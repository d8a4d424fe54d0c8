using TelveDex.Helpers;
using System.DirectoryServices;
using System.Linq;
using System;
using System.Security.Principal;

namespace TelveDex
{
    public static class SystemUtils
    {
        public enum LoginStatus
        {
            Undefined = 0,
            Connected = 1,
            InvalidLogin = 2,
            EmptyCredentials = 3,
            ErrorConnection = 4,
            ErrorSSLValidation = 5
        }

        public static string GetSid()
        {
            string sid = string.Empty;
            try
            {
                IPrincipal principal = System.Threading.Thread.CurrentPrincipal;
                sid = WindowsIdentity.GetCurrent().User.Value;

            } catch (Exception ex)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido obtener el SID del usuario", ex);
            }

            return sid;
        }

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
            catch (Exception ex)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido obtener el SID del equipo", ex);
            }

            return sidComputer;
        }

    }
}
