/*
 * Configures an agent running in server mode from command-line arguments of the form key=value,
 * writing the results through RegistryHelper. Main first requires the agent-mode registry value to
 * equal the server mode. ExtractParameters then checks which options go together, and
 * ValidateParameters checks the content of each value, resolving hostnames where needed. On
 * success the tool records the auth mode, encrypts and stores the credentials, and writes both
 * server endpoints when servers were given. It then prints a restart notice; a parse failure
 * prints the usage text instead, and each validation failure prints its own message.
 */
using System;
using System.Linq;
using System.Security;
using TelveDex.Constants;
using TelveDex.Helpers;

namespace AgentServerSetup
{
    internal class RTAgentServerSetup
    {
        /// <summary>
        /// Labels placed into the messages of ValidateServerParameter so the user can tell which of
        /// the two servers failed.
        /// </summary>
        private const string PRIMARY_SERVER = "primary server";
        private const string SECONDARY_SERVER = "secondary server";

        /// <summary>
        /// Printed by Main whenever ExtractParameters returns false, which includes the case of no
        /// arguments at all.
        /// </summary>
        private static void PrintUsage()
        {
            Console.WriteLine("Tool to configure the Ellaren Server Agent.\r\n\r\nUsage:\r\n\r\n    rtsetup.exe -authMode=[LocalUsers|Ldap] -username=[username] -password=[password]\r\n\r\n    or\r\n\r\n    rtsetup.exe -authMode=ActivationCode -code=[activation code]\r\n\r\nOptional parameters:\r\n\r\n    -primaryServer=[IP or hostname]\r\n\r\n    -secondaryServer=[IP or hostname]\r\n\r\n    -servicePort=[Port] (default value: 443)\r\n\r\nNote: Both need to be set at once. Port is only updated when servers are set.\r\n\r\nUse this tool in order to:\r\n    Set EllaRen credentials for agent (local users or activation code).\r\n    Set Ellaren server adresses.\r\n\r\nAfter tool execution, service RTService needs to be restarted in order to refresh configuration.");
        }

        /// <summary>
        /// Every out value is reset to empty first, so an option that was not given reads as an
        /// empty string rather than null. The method then checks only which options are combined
        /// and returns false to make Main print usage. The format of each value is left to
        /// ValidateParameters.
        /// </summary>
        private static bool ExtractParameters(string[] @params, out string authMode, out string username, out string password, out string code, out string primaryServer, out string secondaryServer, out string port)
        {
            bool b = true;
            authMode = string.Empty;
            username = string.Empty;
            password = string.Empty;
            code = string.Empty;
            primaryServer = string.Empty;
            secondaryServer = string.Empty;
            port = string.Empty;

            if (@params == null || @params.Length == 0)
            {
                b = false;
            }
            else
            {
                // Each argument must split on '=' into exactly two parts. "-servicePort=443"
                // works, but "-password=a=b" gives three parts and "-code" gives one, and either
                // case aborts the whole parse. Unknown keys are ignored, a repeated key keeps its
                // last value, and keys match case-sensitively.
                foreach (var param in @params)
                {
                    var paramValue = param.Split('=');

                    if (paramValue == null || paramValue.Length != 2)
                    {
                        b = false;
                        break;
                    }

                    switch (paramValue[0])
                    {
                        case (auxClass.AUTH_MODE_PARAM_KEY):
                            authMode = paramValue[1];
                            break;
                        case (auxClass.USERNAME_MODE_PARAM_KEY):
                            username = paramValue[1];
                            break;
                        case (auxClass.PASSWORD_MODE_PARAM_KEY):
                            password = paramValue[1];
                            break;
                        case (auxClass.CODE_MODE_PARAM_KEY):
                            code = paramValue[1];
                            break;
                        case (auxClass.PRIMARY_SERVER_MODE_PARAM_KEY):
                            primaryServer = paramValue[1];
                            break;
                        case (auxClass.SECUNDARY_SERVER_MODE_PARAM_KEY):
                            secondaryServer = paramValue[1];
                            break;
                        case (auxClass.PORT_MODE_PARAM_KEY):
                            port = paramValue[1];
                            break;
                    }
                }
            }

            // Username/password modes need both values and forbid a code. Activation-code mode
            // needs a code and forbids a username or password. An unrecognized authMode passes
            // this block unchanged and is rejected later by ValidateParameters.
            if (b)
            {
                if (authMode.Equals(Constants.AUTH_MODE_LOCALUSERS) || authMode.Equals(Constants.AUTH_MODE_LDAP))
                {
                    if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                    {
                        b = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(code))
                        {
                            b = false;
                        }
                    }
                }
                else
                {
                    if (authMode.Equals(Constants.AUTH_MODE_ACTIVATIONCODE))
                    {
                        if (string.IsNullOrEmpty(code))
                        {
                            b = false;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(username) || !string.IsNullOrEmpty(password))
                            {
                                b = false;
                            }
                        }
                    }
                }

                // Because && binds tighter than ||, this is true when exactly one of the two
                // servers is set, so servers must come as a pair. A port given without servers is
                // also rejected, because UpdateServers is the only place that uses it.
                if (string.IsNullOrEmpty(primaryServer) && !string.IsNullOrEmpty(secondaryServer) || !string.IsNullOrEmpty(primaryServer) && string.IsNullOrEmpty(secondaryServer))
                {
                    b = false;
                }
                else
                {
                    if (string.IsNullOrEmpty(primaryServer) && !string.IsNullOrEmpty(port))
                    {
                        b = false;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Runs after ExtractParameters, so the combinations are already consistent and only the
        /// content of each value is checked. It prints a specific message and returns false at the
        /// first failure. Password and code content are not checked.
        /// </summary>
        private static bool ValidateParameters(string authMode, string username, string primaryServer, string secondaryServer, string port)
        {
            if (!authMode.Equals(Constants.AUTH_MODE_LOCALUSERS) && !authMode.Equals(Constants.AUTH_MODE_LDAP) && !authMode.Equals(Constants.AUTH_MODE_ACTIVATIONCODE))
            {
                Console.WriteLine("The received authentication mode is not recognized.");
                return false;
            }

            // A username such as "user@corp" splits into the name, checked by a regex chosen per
            // auth mode, and the domain, checked by ValidateInternalDomain. "a@b@c", or a name
            // without '@', gives a part count other than two and fails.
            if (authMode.Equals(Constants.AUTH_MODE_LOCALUSERS) || authMode.Equals(Constants.AUTH_MODE_LDAP))
            {
                var userInfo = username.Split('@');
                if (userInfo == null || userInfo.Length != 2)
                {
                    Console.WriteLine("The username parameter hasn’t a valid format.");
                    return false;
                }
                if (!auxClass.ValidateUsernameFormat(userInfo[0], authMode))
                {
                    Console.WriteLine("The username hasn’t a valid format.");
                    return false;
                }
                if (!auxClass.ValidateInternalDomain(userInfo[1]))
                {
                    Console.WriteLine("The username hasn’t a domain valid.");
                    return false;
                }
            }


            if (!string.IsNullOrEmpty(primaryServer))
            {
                if (!ValidateServerParameter(primaryServer, PRIMARY_SERVER))
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(secondaryServer))
            {
                if (!ValidateServerParameter(secondaryServer, SECONDARY_SERVER))
                {
                    return false;
                }
            }

            // Accepts 1 to 65535, so "0", "70000" and "abc" all fail. An empty port is skipped
            // here and replaced by the default in UpdateServers.
            if (!string.IsNullOrEmpty(port))
            {
                int iPort;
                if (!Int32.TryParse(port, out iPort) || iPort <= 0 || iPort > 65535)
                {
                    Console.WriteLine("The port hasn't a valid value.");
                    return false;
                }
            }

            return true;
        }

        private static bool ValidateServerParameter(String server, string PrimaryOrSecondary)
        {
            if (auxClass.ValidateDomainName(server))
            {
                if (!auxClass.ValidateIPv4(server))
                {
                    if (!auxClass.ResolveHostEntry(server))
                    {
                        Console.WriteLine($"The system can not resolve the {PrimaryOrSecondary} hostname.");
                        return false;
                    }
                }
            }
            else
            {
                Console.WriteLine($"The {PrimaryOrSecondary} hasn’t a valid format.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires the agent key to exist. A missing key or a failed write is only printed, so
        /// Main goes on to save credentials either way.
        /// </summary>
        private static void UpdateAuthMode(string authMode)
        {
            if (!RegistryHelper.CheckRegistryRT())
            {
                Console.WriteLine("The key doesn’t exist (agent is not installed).");
                return;
            }

            if (!RegistryHelper.WriteRegistryRT(Constants.AUTH_MODE_REGISTRY_KEY, authMode))
            {
                Console.WriteLine("An error ocurred while register auth mode key");
            }
        }

        /// <summary>
        /// Both save methods fill a constant template with their values and pass the resulting text
        /// to SaveCredentials, which encrypts it.
        /// </summary>
        private static bool SaveActivationCode(string code)
        {
            var credentials = string.Format(Constants.CREDENTIALS_FORMAT_CODE, code);
            return SaveCredentials(credentials);
        }

        private static bool SaveUsernameAndPassword(string username, string password)
        {
            var credentials = string.Format(Constants.CREDENTIALS_FORMAT_USERNAME_PASSWORD, username, password);
            return SaveCredentials(credentials);
        }

        /// <summary>
        /// The text is encrypted before any registry change. If a value exists under the
        /// saved-credentials key it is deleted first, and a failed delete returns false without
        /// writing. The encrypted text is then written under the agent server credentials key, and
        /// the result of that write is returned.
        /// </summary>
        private static bool SaveCredentials(string credentials)
        {
            var encryptedCredentials = CryptoHelper.EncryptSetupCredentials(credentials);

            string jwtBase64String;
            if (RegistryHelper.ReadRegistryRT(Constants.SAVED_CREDENTIALS_REGISTRY_KEY, out jwtBase64String))
            {
                if (!RegistryHelper.DeleteRegistryRT(Constants.SAVED_CREDENTIALS_REGISTRY_KEY))
                {
                    return false;
                }
            }

            return RegistryHelper.WriteRegistryRT(Constants.AGENT_SERVER_CREDENTIALS_REGISTRY_KEY, encryptedCredentials);
        }

        /// <summary>
        /// Returns true only when both registry writes succeed. The primary is written first, so a
        /// failure on the secondary can leave only the primary updated. Both endpoints share one
        /// port.
        /// </summary>
        private static bool UpdateServers(string primaryServer, string secondaryServer, string port)
        {
            var b = false;

            // An empty port becomes the default before both endpoint strings are built, so servers
            // given without -servicePort still get a port.
            port = string.IsNullOrEmpty(port) ? Constants.PORT_MODE_DEFAULT_VALUE : port;
            var primaryServerPort = string.Format(Constants.SERVER_ENPOINT_SERVICE, primaryServer, port);
            var secondaryServerPort = string.Format(Constants.SERVER_ENPOINT_SERVICE, secondaryServer, port);

            if (!RegistryHelper.CheckRegistryRT())
            {
                Console.WriteLine("The key doesn’t exist (agent is not installed).");
                return b;
            }

            if (!RegistryHelper.WriteRegistryRT(Constants.PRIMARY_SERVER_REGISTRY_KEY, primaryServerPort))
            {
                Console.WriteLine("An error ocurred to register primary server key");
            }
            else
            {
                if (!RegistryHelper.WriteRegistryRT(Constants.SECUNDARY_SERVER_REGISTRY_KEY, secondaryServerPort))
                {
                    Console.WriteLine("An error ocurred to register secundary server key");
                }
                else
                {
                    b = true;
                }
            }

            return b;
        }

        /// <summary>
        /// Only prints a notice and returns true, so Main always prints the restart message after a
        /// successful run.
        /// </summary>
        private static bool RestartService()
        {
            Console.WriteLine("Required restart service for take the new configuration.");
            return true;
        }


        private static void Main(string[] args)
        {
            string mode;
            // Exits before any argument is parsed when the agent-mode value is missing, unreadable
            // or differs from server mode.
            if (!RegistryHelper.ReadRegistryRT(Constants.AGENT_MODE_REGISTRY_KEY, out mode) || mode == null || !mode.Equals(Constants.AGENT_MODE_SERVER))
            {
                Console.WriteLine("Agent isn’t installed in server mode.");
                return;
            }

            string authMode, username, password, code, primaryServer, secondaryServer, port;
            if (!ExtractParameters(args, out authMode, out username, out password, out code, out primaryServer, out secondaryServer, out port))
            {
                PrintUsage();
                return;
            }

            if (ValidateParameters(authMode, username, primaryServer, secondaryServer, port))
            {
                // A failure here is only printed inside UpdateAuthMode; the credentials are still
                // saved afterwards.
                UpdateAuthMode(authMode);

                var isSavedCredentials = true;
                if (authMode.Equals(Constants.AUTH_MODE_LOCALUSERS) || authMode.Equals(Constants.AUTH_MODE_LDAP))
                {
                    if (!SaveUsernameAndPassword(username, password))
                    {
                        isSavedCredentials = false;
                    }
                }
                else
                {
                    if (authMode.Equals(Constants.AUTH_MODE_ACTIVATIONCODE))
                    {
                        if (!SaveActivationCode(code))
                        {
                            isSavedCredentials = false;
                        }
                    }
                    else
                    {
                        isSavedCredentials = false;
                    }
                }
                // Returns before the servers are touched, so a credential failure leaves the
                // endpoints unchanged, although the auth mode may already have been written.
                if (!isSavedCredentials)
                {
                    Console.WriteLine("An error ocurred to save credentials");
                    return;
                }


                // ExtractParameters guarantees that a set primary server comes with a secondary,
                // so both are passed together here.
                if (!string.IsNullOrEmpty(primaryServer))
                {
                    if (!UpdateServers(primaryServer, secondaryServer, port))
                    {
                        return;
                    }
                }

                if (RestartService())
                {
                    Console.WriteLine("RTService must be restarted in order to refresh configuration.\r\n\r\nWarning! Applications that are currently opened should be restarted in order to refresh  certificates from Ellaren.");
                }
            }
        }
    }
}
