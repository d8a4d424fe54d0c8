/*
 * Holds the fixed values the service shares: registry locations and value names for its settings,
 * agent and authentication mode strings, format strings for credentials and the service endpoint,
 * username validation patterns, and the browser profile files and extension identifiers used to
 * check for the monitor add-ons. Everything is static, so values are read directly with no setup
 * or order of calls.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


namespace TelveDex.Constants
{
    public static class Constants
    {
        public static readonly int RT_SERVER_PRIMARY = 1;
        public static readonly int RT_SERVER_SECONDARY = 2;
        public static readonly string AgentMode_User = "USER";
        /// <summary>
        /// A const rather than static readonly, so its value is copied into calling assemblies at
        /// compile time and changing it means rebuilding them; the value is the same text as the
        /// constant's name.
        /// </summary>
        public const string KSP_WEBAPI_PORT = "KSP_WEBAPI_PORT";
        
        /// <summary>
        /// The well-known SID of the LocalSystem account, whose hive sits under HKEY_USERS like any
        /// user's.
        /// </summary>
        public static readonly string SYSTEM_ACCOUNT_SID = "S-1-5-18";
        /// <summary>
        /// All of these subkeys are relative paths; the helpers open them under HKLM, HKEY_USERS or
        /// HKCU.
        /// </summary>
        public static readonly string SubKeyRT = @"SOFTWARE\Dorteto\Ellaren";
        public static readonly string SubkeyRTUpdate = @"SOFTWARE\EllaRenUpdate";
        public static readonly string SubkeyRTTLSTester = @"SOFTWARE\Ellaren\Ellaren TLS Tester";
        public static readonly string AGENT_MODE_REGISTRY_KEY = "AgentMode";
        public static readonly string AGENT_TYPE_USER = "USER";
        public static readonly string AGENT_TYPE_SERVER = "SERVER";
        public static readonly string AUTH_MODE_REGISTRY_KEY = "AuthMode";
        public static readonly string PRIMARY_SERVER_REGISTRY_KEY = "PrimaryServer";
        public static readonly string SECUNDARY_SERVER_REGISTRY_KEY = "SecondaryServer";
        public static readonly string AGENT_SERVER_CREDENTIALS_REGISTRY_KEY = "AgentServerCredentials";
        public static readonly string SAVED_CREDENTIALS_REGISTRY_KEY = "SAVED_CREDENTIALS";
        public static readonly string AGENT_MODE_SERVER = "SERVER";
        public static readonly string AUTH_MODE_LOCALUSERS = "LocalUsers";
        public static readonly string AUTH_MODE_LDAP = "Ldap";
        public static readonly string AUTH_MODE_ACTIVATIONCODE = "ActivationCode";
		public static readonly string PORT_MODE_DEFAULT_VALUE = "443";
		/// <summary>
		/// For example, username "alice" and password "pw" give "username=alice,password=pw".
		/// </summary>
		public static readonly string CREDENTIALS_FORMAT_USERNAME_PASSWORD = "username={0},password={1}";
        public static readonly string CREDENTIALS_FORMAT_CODE = "code={0}";
        public static readonly string CREDENTIALS_FORMAT_LOGIN = "{0}:{1}";
        public static readonly string SERVER_ENPOINT_SERVICE = "https://{0}:{1}/AgentServices/IRTAgentServices.svc";
        public static readonly int TIMEOUT_MANAGE_AGENT_SERVER = 60000;
        /// <summary>
        /// A const, so callers get 3 compiled in and must be rebuilt if it changes.
        /// </summary>
        public const int NUM_PIN_TRIES = 3;
        public static readonly int MIN_LEN_USERNAME = 1;
        public static readonly int MAX_LEN_USERNAME = 32;
        /// <summary>
        /// The doubled braces leave literal braces after formatting, so the lookbehind becomes
        /// (?&lt;=^.{1,32}) and limits the whole name to 1 to 32 characters. "john.doe" passes; ""
        /// fails because at least one character is needed; "a..b" fails because each separator must
        /// be followed by a letter or digit.
        /// </summary>
        public static readonly string REGEX_EVALUATION_USERNAME = String.Format("^[A-Za-z0-9]*((?:[.\\-_][A-Za-z0-9]+)?)*(?<=^.{{{0},{1}}})$", MIN_LEN_USERNAME, MAX_LEN_USERNAME);
        /// <summary>
        /// The same character rules with no length limit, so here the empty string matches.
        /// </summary>
        public static readonly string REGEX_EVALUATION_USERNAME_LDAP = "^[A-Za-z0-9]*((?:[.\\-_][A-Za-z0-9]+)?)*$";
        public static readonly string SAML_AUTH_ALIAS_CLAVEFIRMA = "AFirma";
        public static readonly string SAML_AUTH_URL_CLAVEFIRMA = "https://pasarela-ident.clave.gob.es/IdP2";
        #region Exit Detection constants

        // as stored in the appdata/roaming
        public static readonly string FF_path = @"\Mozilla\Firefox\";
        /// <summary>
        /// Paths in this region begin with a backslash so they can be appended to a folder path
        /// that has no trailing separator.
        /// </summary>
        public static readonly string FF_extensions_filename = "extensions.json";
        public static readonly string FF_profiles_filename = "profiles.ini";

        /// <summary>
        /// Both preference files are listed, so both are read when looking for installed
        /// extensions.
        /// </summary>
        public static readonly string[] CH_filenames = new string[] { "Secure Preferences", "Preferences" };
        public static readonly string CH_path = @"\Google\Chrome\User Data\Default\";

        public static readonly string[] Edge_filenames = new string[] { "Secure Preferences", "Preferences" };
        public static readonly string Edge_path = @"\Microsoft\Edge\User Data\Default\";

        public static readonly string FirefoxExtensionId = "rtffmonitor-extension@dorteto.com";
        /// <summary>
        /// Any one of these extension identifiers counts as the add-on being present in that
        /// browser.
        /// </summary>
        public static readonly string[] CH_ExtensionIds = new string[] {
                "dmgdhafdfiakkkeecnafmhkhbpagjebl", "kljnoaeajlcbpcljdgncdfgkdaikldii",
                "nfgecodbmdemiiomaipcplhdfccbeffl", "pcicdcmhjogafcifkoimbfmpepdhnlje",
                "laklbedlbgofkoacoaoboggjlmhnbdba", "jbdlmeieebmmfihikhiinfcipoakjjkf"
            };

        public static readonly string[] Edge_ExtensionIds = new string[] {
                "lnnkgejhofhlefkflobomjbedamdbnmp", "kchdcfmphcejeinpcbgkfaejlohfcflo",
                "cldhhbbgegchepkahfgmbmjhbglnhcok"
            };
        #endregion

        #region RT addons constants


        public static readonly string RT_BHO = "RTMonitor.BHO";
                
        /// <summary>
        /// The &lt;SID&gt; token is replaced by a user SID to give a path under HKEY_USERS; with
        /// SYSTEM_ACCOUNT_SID it becomes
        /// "S-1-5-18\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders".
        /// </summary>
        public static readonly string RegKeyFolders = @"<SID>\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        public static readonly string RegKeyFoldersTag = @"<SID>";
        /// <summary>
        /// Relative to HKLM or a user hive; each subkey under it is registered by CLSID.
        /// </summary>
        public static readonly string RegKeyFolderBrowserHelper = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Browser Helper Objects";


        
        #endregion
    }
    
    /// <summary>
    /// These strings match the Windows CNG RSA key blob type names, so they can be passed as blob
    /// format names when importing or exporting RSA keys.
    /// </summary>
    public static class KeyBlobType
    {
        public const string RsaFullPrivateBlob = "RSAFULLPRIVATEBLOB";

        public const string RsaPrivateBlob = "RSAPRIVATEBLOB";

        public const string RsaPublicBlob = "RSAPUBLICBLOB";
    }
}
