/*
 * Exposes ValidateSSL as a static read-only flag that always returns false.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RTAgentInterface.RTAgentServices
{
    public class BuildConstants
    {
        public static bool ValidateSSL
        {
            get { return false; }
        }
    }
}
