/*
 * Holds the command-line key names matched by ExtractParameters and the format checks used during
 * validation: host syntax, IPv4 form, DNS resolution, the username's domain part and the username
 * itself. Each check returns a bool rather than throwing, and DNS errors are printed and reported
 * as false.
 */
using TelveDex.Constants;
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace AgentServerSetup
{
    internal static class auxClass
    {
        internal const string AUTH_MODE_PARAM_KEY = "-authMode";
        internal const string USERNAME_MODE_PARAM_KEY = "-username";
        internal const string PASSWORD_MODE_PARAM_KEY = "-password";
        internal const string CODE_MODE_PARAM_KEY = "-code";
        internal const string PRIMARY_SERVER_MODE_PARAM_KEY = "-primaryServer";
        internal const string SECUNDARY_SERVER_MODE_PARAM_KEY = "-secondaryServer";
        internal const string PORT_MODE_PARAM_KEY = "-servicePort";

        /// <summary>
        /// True only when the lookup returns at least one address. Any exception, such as for an
        /// unknown host, prints its message and yields false.
        /// </summary>
        internal static bool ResolveHostEntry(String server)
        {
            bool b = false;

            try
            {
                IPHostEntry host = Dns.GetHostEntry(server);

                if (host != null && host.AddressList != null && host.AddressList.Length > 0)
                {
                    b = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return b;
        }

        internal static bool ValidateIPv4(string ipString)
        {
            if (ipString.Split('.').Length != 4)
            {
                return false;
            }

            IPAddress ipAddress;
            return IPAddress.TryParse(ipString, out ipAddress);
        }


        internal static bool ValidateDomainName(String domain)
        {
            return Uri.CheckHostName(domain) != UriHostNameType.Unknown;
        }

        /// <summary>
        /// The pattern allows letters, digits, dots and backslashes, so "corp.local" passes and
        /// "corp-net" fails. An empty or null alias returns false.
        /// </summary>
        internal static bool ValidateInternalDomain(String domainAlias)
        {
            bool b = false;

            if (!string.IsNullOrEmpty(domainAlias))
            {
                Regex r = new Regex("^[a-zA-Z0-9\\\\.]*$");
                b = r.IsMatch(domainAlias);
            }

            return b;
        }

        /// <summary>
        /// LDAP mode uses its own regex constant, and every other mode uses the general username
        /// regex.
        /// </summary>
        internal static bool ValidateUsernameFormat(string username, string authMode)
        {
            var regex = new Regex((authMode.Equals(Constants.AUTH_MODE_LDAP)) ? Constants.REGEX_EVALUATION_USERNAME_LDAP : Constants.REGEX_EVALUATION_USERNAME);
            return regex.IsMatch(username);
        }

    }
}
