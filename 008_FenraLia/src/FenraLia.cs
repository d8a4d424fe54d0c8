/*
 * Starts the client application and runs its background jobs. Main reads the logging switch,
 * language, default domain and authentication mode from the registry, then configures log4net,
 * subscribes to the UI kill signal and starts two hourly loops. With any command-line argument it
 * only checks connectivity and exits; otherwise it registers a physical certificate store under
 * the user's My store and runs the main form. One loop runs a helper from the install path, then
 * builds an encrypted XML report of the user's recorded certificates and sends it keyed by the
 * user's SID. The other loop imports CA certificates and a PKCS#11 module into browser and
 * mail-client profiles, but only while neither client is running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using TelveDex.Helpers;
using Microsoft.Win32;
using log4net;
using log4net.Repository.Hierarchy;
using System.Security.Cryptography;
using FenraLia.Themes;


namespace FenraLia
{
    static class FenraLia
    {
        /// <summary>
        /// The logger is named after the declaring type. Main overrides its level after reading
        /// logTray, so entries written before that use the config file's level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These are HKCU paths from the user's My store down to its physical store entries.
        /// setPhysicalStore creates the first three keys in parent-to-child order and deletes the
        /// KSP one.
        /// </summary>
        private static readonly string pathMy = "Software\\Microsoft\\SystemCertificates\\My";
		private static readonly string pathMyPhysicalStores = "Software\\Microsoft\\SystemCertificates\\My\\PhysicalStores";
		private static readonly string pathMyPhysicalStoresEllaRen = "Software\\Microsoft\\SystemCertificates\\My\\PhysicalStores\\REDTRUSTSTORE";
		private static readonly string pathMyPhysicalStoresEllaRen_KSP = "Software\\Microsoft\\SystemCertificates\\My\\PhysicalStores\\REDTRUSTSTORE_KSP";

		/// <summary>
		/// OpenStoreProvider receives one of the two provider names; the KSP name is used only when
		/// the ONLY_KSP registry value is 1.
		/// </summary>
		private static readonly string openStoreProviderKey = "OpenStoreProvider";
		private static readonly string openStoreProviderValue = "DORTETO_ELLAREN_CSP_STORE_PROVIDER";
		private static readonly string openStoreProviderValueKSP = "DORTETO_ELLAREN_KSP_STORE_PROVIDER";

		/// <summary>
		/// Like the other values below, this is written unchanged into the physical store key by
		/// setPhysicalStore.
		/// </summary>
		private static readonly string openEncodingTypeKey = "OpenEncodingType";
		private static readonly int openEncodingTypeValue = 0;

		private static readonly string openFlagsKey = "OpenFlags";
		private static readonly int openFlagsValue = 0;

		private static readonly string openParametersKey = "OpenParameters";
		/// <summary>
		/// This is an empty byte array, so OpenParameters is written as a zero-length binary value.
		/// </summary>
		private static readonly byte[] openParametersValue = new byte[0];

		private static readonly string flagsKey = "Flags";
		private static readonly int flagsValue = 0x00000004;

		private static readonly string priorityKey = "Priority";
		private static readonly int priorityValue = 0x00000000;

		/// <summary>
		/// The main form stays null until the last steps of Main create it and pass it to
		/// Application.Run.
		/// </summary>
		public static frmBase frmbase;
		public static string language = "en-US";
		public static ITheme theme;
		public static string default_domain = "";

        /// <summary>
        /// Main overwrites this from the machine-wide AuthMode value and falls back to
        /// ActiveDirectory when reading or parsing fails.
        /// </summary>
        public static AuthMode auth_mode = AuthMode.ActiveDirectory;
        public static string errorText = "";

        /// <summary>
        /// This backing field is read only when auth_mode is not ActiveDirectory.
        /// </summary>
        public static string _userIdentifier = string.Empty;

        /// <summary>
        /// In ActiveDirectory mode the getter builds the name from the environment (user "user1" in
        /// domain "DOMAIN1" gives "user1@DOMAIN1") and ignores whatever the setter stored.
        /// </summary>
        public static string userIdentifier
        {
            get
            {
                switch (auth_mode)
                {
                    case AuthMode.ActiveDirectory:
                        {
                            return System.Environment.UserName + "@" + System.Environment.UserDomainName;
                        }
                    default:
                        {
                            return _userIdentifier;
                        }
                }
            }
            set
            {
                _userIdentifier = value;
            }
        }
	
		/// <summary>
		/// This is true only when the per-user logTray value is exactly "1". Main then uses All as
		/// the logging level instead of Error.
		/// </summary>
		public static bool logTrayFull = false;
        public static string token = string.Empty;
		public static string DefaultRTWebsite = "https://www.vendor.example/";
		public static string DefaultRTTwitter = "https://twitter.com/vendor_example";
		public static string DefaultRTLinkedIn = "https://www.linkedin.com/company/vendor-example/";

		/// <summary>
		/// Flags for UI customizing.
		/// </summary>
		[Flags]
		public enum AgentMask
		{
			/// <summary>
			/// The values are powers of two so they can be combined; for example, 5 means
			/// DefaultDomainAllowed plus RememberPasswordAllowed.
			/// </summary>
			None = 0,
			DefaultDomainAllowed = 1,
			PersonalAreaAllowed = 2,
			RememberPasswordAllowed = 4
		}

		/// <summary>
		/// Extension installation states.
		/// </summary>
		[Flags]
		public enum ExtensionState
		{
			/// <summary>
			/// NOT_INSTALLED is 0, so it can only be tested by equality; HasFlag(NOT_INSTALLED) is
			/// true for any value.
			/// </summary>
			NOT_INSTALLED = 0,
			UNKNOWN = 1,
			INSTALLED_ENABLED = 2,
			INSTALLED_DISABLED = 4,
			INSTALLED_MANIPULATED = 8,
			INSTALLED_WRONG_VERSION = 16,
		}

		/// <summary>
		/// Authentication modes supported.
		/// </summary>
		public enum AuthMode
		{
			ActiveDirectory = 1,
			LocalUsers = 2,
			LDAP = 3,
            ActivationCode = 4,
            SAML2 = 5,
            OAUTH2 = 6
        }

        /// <summary>
        /// This reads AppsUseLightTheme from the user's personalization key. A missing or
        /// unreadable value is treated as 1 (light), and any value other than 1 counts as dark.
        /// </summary>
        private static bool IsDarkMode()
        {
            int defaultData = 1;
            if (!RegistryHelper.ReadBySpecifications<int>("AppsUseLightTheme", Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Themes\Personalize\", out defaultData)) defaultData = 1;
            return defaultData == 1 ? false : true;
        }

        /// <summary>
        /// The theme is recomputed on every call whatever preference changed, because e.Category is
        /// not examined.
        /// </summary>
        public static void PreferenceChangedHandler(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            MaterialSkin.MaterialSkinManager.Instance.Theme = IsDarkMode() ? MaterialSkin.MaterialSkinManager.Themes.DARK : MaterialSkin.MaterialSkinManager.Themes.LIGHT;
        }

        /// <summary>
        /// A report is built only when the SID splits into more than four dash-separated parts.
        /// "S-1-5-21-a-b-c-1001" gives 8 and proceeds, "S-1-5-18" gives 4 and is skipped, and the
        /// empty string GetSid returns on failure gives 1. Any exception is logged, and nothing is
        /// retried until the next hourly pass.
        /// </summary>
        private static void saveReport()
        {
            if (GetSid().Split(new char[] {'-'}).Length > 4)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc = new XmlDocument();

                    XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "UserReport", "");
                    xmlDoc.AppendChild(docNode);

                    // The root element holds the single SID-named element built by
                    // getCurrentUserCertificates.
                    XmlElement elementUserData = xmlDoc.CreateElement("", "CurrentUserData", "");

                    elementUserData.AppendChild(getCurrentUserCertificates(xmlDoc));
                    xmlDoc.AppendChild(elementUserData);

                    // The whole document is serialized and encrypted as one string before
                    // sendReport is called.
                    string xml = xmlDoc.InnerXml;
                    xml = CryptoHelper.EncryptReport(xml);
                    string pathUser = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    ServiceCom sc = new ServiceCom(GetSid());
                    sc.sendReport(xml);
                }
                catch (Exception e)
                {
                    log.Error("An error occurred saving the report", e);
                    log.Debug(e.StackTrace);
                }
            }
        }

        /// <summary>
        /// This builds an element named after the SID with one child per StoreName enum value. Each
        /// child holds a CertificateRaw CDATA node for every value under the HKCU
        /// CurrentCertificates\&lt;store&gt; key, and each registry value is converted with
        /// ToString.
        /// </summary>
        private static XmlElement getCurrentUserCertificates(XmlDocument xmlDoc)
        {
            RegistryKey myRegKey = Registry.CurrentUser;
            XmlElement elementCerts = null, elementStore, elementCert;
            XmlCDataSection cdata;


            elementCerts = xmlDoc.CreateElement(GetSid());
            string path = @"Software\Dorteto\Ellaren\CurrentCertificates";

            foreach (StoreName name in Enum.GetValues(typeof(StoreName)))
            {
                using (RegistryKey key = myRegKey.OpenSubKey(path + "\\" + name.ToString()))
                {

                    elementStore = xmlDoc.CreateElement(name.ToString());
                    elementCerts.AppendChild(elementStore);

                    X509Store store = new X509Store(name, StoreLocation.CurrentUser);
                    foreach (string valueName in key.GetValueNames())
                    {

                        elementCert = xmlDoc.CreateElement("", "CertificateRaw", "");
                        cdata = xmlDoc.CreateCDataSection(key.GetValue(valueName).ToString());

                        elementCert.AppendChild(cdata);
                        elementStore.AppendChild(elementCert);
                    }
                    // elementStore is already the last child, so appending it again moves it to
                    // the same place and the order stays unchanged.
                    elementCerts.AppendChild(elementStore);
                }
            }
            return elementCerts;
        }

        /// <summary>
        /// Each job has its own try block, so a failure in the CA import does not skip the module
        /// registration. 3,600,000 ms is one hour between passes.
        /// </summary>
        private static void startFirefoxChecks()
        {
            while (true)
            {
                try
                {
                    loadFirefoxCAs();
                }
                catch (Exception e)
                {
                    log.Error("An error occurred starting firefox check", e);
                    log.Debug(e.StackTrace);
                }
                try
                {
                    loadPKCS11Module();
                }
                catch (Exception e)
                {
                    log.Error("An error occurred starting pkcs11 check", e);
                    log.Debug(e.StackTrace);
                }
                Thread.Sleep(3600000);
            }
        }

        /// <summary>
        /// The helper must exit before the report thread is started, so the report is built after
        /// the helper has run. A helper failure is caught by the inner block, so the report is
        /// still sent. saveReport runs on its own thread and the loop does not wait for it.
        /// </summary>
        private static void startReportThread()
        {
            while (true)
            {
                try
                {
                    try
                    {
                        // Here a leading backslash is added before the file name, unlike
                        // loadFirefoxCAs and loadPKCS11Module, which append their paths directly.
                        string installPath = (string)Registry.LocalMachine.OpenSubKey(@"Software\Dorteto\EllaRen\").GetValue("EllaRenInstallPath");
                        installPath += @"\1ac852249811e3bf72f9b6678b6e3623.exe";
                        ProcessStartInfo startInfo2 = new ProcessStartInfo();
                        startInfo2.CreateNoWindow = true;
                        startInfo2.UseShellExecute = false;
                        startInfo2.FileName = installPath;
                        startInfo2.WindowStyle = ProcessWindowStyle.Hidden;
                        using (Process exeProcess = Process.Start(startInfo2))
                        {
                            exeProcess.WaitForExit();
                        }
                    }
                    catch (Exception e)
                    {
                        log.Error("An error occurred starting report", e);
                        log.Debug(e.StackTrace);
                    }
                    new Thread(new ThreadStart(saveReport))
                    {
                        Priority = ThreadPriority.BelowNormal
                    }.Start();
                }
                catch (Exception e)
                {
                    log.Error("An unexpected error occurred starting report", e);
                    log.Debug(e.StackTrace);
                }
                Thread.Sleep(3600000);
            }
        }

        /// <summary>
        /// This starts the process with a hidden window and blocks until it exits. The exit code is
        /// not read, so a failing helper goes unnoticed here.
        /// </summary>
        private static void ExecuteHiddenProcess(string processName, string arguments)
        {
            Process p = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = processName;
            startInfo.Arguments = arguments;
            p.StartInfo = startInfo;
            
            p.Start();
            p.WaitForExit();
        }

        /// <summary>
        /// For each base64 value under the machine CA key, the certificate is decoded, written as
        /// raw bytes to a temp file, and passed with a nickname to the helper once per profile
        /// directory in each of the two profile roots. Any exception ends the whole pass and is
        /// logged.
        /// </summary>
        private static void loadFirefoxCAs()
        {
            try
            {
                // The file names are appended without a separator, so EllaRenInstallPath must end
                // with a backslash.
                string installPath = (string)Registry.LocalMachine.OpenSubKey(@"Software\Dorteto\EllaRen\").GetValue("EllaRenInstallPath");
                if (Directory.Exists(installPath))
                {
                    // Add all certificates into Firefox
                    string pkcs11path = installPath + @"pkcs11utils\3c9f545e048a4a0c2bcc56c6ac6f6122.exe";

                    // Add Firefox
                    string profilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    profilePath += @"\mozilla\firefox\Profiles\";

                    // Add Thunderbird
                    string profilePath2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    profilePath2 += @"\Thunderbird\Profiles\";

                    List<X509Certificate2> roots = new List<X509Certificate2>();
                    RegistryKey root = Registry.LocalMachine.OpenSubKey(@"Software\Dorteto\EllaRen\CA");
                    if (root != null)
                    {
                        foreach (string key in root.GetValueNames())
                        {
                            // An invalid base64 value throws, and the outer catch ends the pass,
                            // so the CAs after it are skipped until the next hour.
                            X509Certificate2 rootCA = new X509Certificate2(Convert.FromBase64String((string)root.GetValue(key)));
                            // The temp file is deleted after each CA, including when a running
                            // client causes that CA to be skipped in this pass.
                            string tempFileName = Path.GetTempFileName();
                            File.WriteAllBytes(tempFileName, rootCA.RawData);

                            // The running-process check is repeated for every CA, so a client
                            // started partway through stops the remaining imports.
                            Process[] ffprocesses = Process.GetProcessesByName("firefox");
                            Process[] tbprocesses = Process.GetProcessesByName("thunderbird");

                            // If Firefox or Thunderbird are opened, it is not able to change the certificates
                            if ((ffprocesses.Length == 0) && (tbprocesses.Length == 0))
                            {
                                // Firefox
                                if (Directory.Exists(profilePath))
                                {
                                    foreach (string directory in Directory.GetDirectories(profilePath))
                                    {
                                        // The nickname is the FriendlyName, or the Subject when
                                        // FriendlyName is empty. Double quotes become spaces so
                                        // they cannot close the quoted argument; for example,
                                        // CN="A" becomes CN= A .
                                        string arguments = "-A -t \"cTC,cTC,cTC\" -n \"" + (String.IsNullOrEmpty(rootCA.FriendlyName) ? rootCA.Subject : rootCA.FriendlyName).Replace('"', ' ') + "\" -i \"" + tempFileName + "\" -d \"" + directory + "\"";
                                        ExecuteHiddenProcess(pkcs11path, arguments);
                                    }
                                }

                                // Thunderbird
                                if (Directory.Exists(profilePath2))
                                {
                                    foreach (string directory in Directory.GetDirectories(profilePath2))
                                    {
                                        string arguments = "-A -t \"cTC,cTC,cTC\" -n \"" + (String.IsNullOrEmpty(rootCA.FriendlyName) ? rootCA.Subject : rootCA.FriendlyName).Replace('"', ' ') + "\" -i \"" + tempFileName + "\" -d \"" + directory + "\"";
                                        ExecuteHiddenProcess(pkcs11path, arguments);
                                    }
                                }
                            }
                            File.Delete(tempFileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error ocurred loading firefox", e);
                log.Debug(e.StackTrace);
            }
        }

        /// <summary>
        /// This registers the PKCS#11 library from the install directory in every mail-client
        /// profile directory, using the same running-process guard as the CA import. The library
        /// path is built by appending RTPKCS11.dll directly to the install path.
        /// </summary>
        private static void loadPKCS11Module()
        {
            try
            {
                string installPath = (string)Registry.LocalMachine.OpenSubKey(@"Software\Dorteto\EllaRen\").GetValue("EllaRenInstallPath");
                if (Directory.Exists(installPath))
                { 
                    string pkcs11path = installPath + @"pkcs11utils\aa73f95ab37f36c53a69fe31f4052b80.exe";

                    Process[] ffprocesses = Process.GetProcessesByName("firefox");
                    Process[] tbprocesses = Process.GetProcessesByName("thunderbird");

                    // If Firefox or Thunderbird are opened, it is not able to change the certificates
                    // We check both because maybe they are using different Profiles
                    if ((ffprocesses.Length == 0) && (tbprocesses.Length == 0))
                    {
                        // Thunderbird
                        string profilePath2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        profilePath2 += @"\Thunderbird\Profiles\";
                        if (Directory.Exists(profilePath2))
                        {
                            foreach (string directory in Directory.GetDirectories(profilePath2))
                            {
                                string arguments = "-add \"EllaRen x86\" -force -libfile \"" + installPath + "RTPKCS11.dll\" -dbdir \"" + directory + "\"";
                                ExecuteHiddenProcess(pkcs11path, arguments);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error ocurred loading PPKCX11", e);
                log.Debug(e.StackTrace);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Any failure reading logTray is ignored. The finally block still loads
                // log4net.config from the base directory and sets both this logger and the root to
                // All or Error. RaiseConfigurationChanged then tells the repository's listeners
                // that its configuration has changed.
                string value = (string)RegistryHelper.Read(Registry.CurrentUser, "Software\\Dorteto\\Ellaren\\", "logTray");
				logTrayFull = (value != null && value.Equals("1"));
            }
            catch
            {
            }
            finally
            {
				// Manipulate logTray to work LogLevel in runtime.
				log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.BaseDirectory + "/log4net.config"));

				((Logger)log.Logger).Level = (FenraLia.logTrayFull) ? log4net.Core.Level.All : log4net.Core.Level.Error;
                ((Hierarchy)LogManager.GetRepository()).Root.Level = (logTrayFull) ? log4net.Core.Level.All : log4net.Core.Level.Error;
                ((Hierarchy)LogManager.GetRepository()).RaiseConfigurationChanged(EventArgs.Empty);
            }
            log.Debug(string.Format("Main: logTrayFull -> {0}", logTrayFull));

            try
            {
                // Only an exception restores en-US. If Read returns null without throwing,
                // language stays null.
                language = (string)RegistryHelper.Read(Registry.LocalMachine, "Software\\Dorteto\\Ellaren\\", "Language");
            }
            catch
            {
                language = "en-US";
            }
            log.Debug("Main: language -> " + language);

            try
            {
                default_domain = (string)RegistryHelper.Read(Registry.LocalMachine, "Software\\Dorteto\\Ellaren\\", "DefaultDomain");
                // Trim on a null result throws NullReferenceException, which the catch turns into
                // an empty domain.
                default_domain = default_domain.Trim();
            }
            catch
            {
                default_domain = "";
            }

            try
            {
                string value = (string)RegistryHelper.Read(Registry.LocalMachine, "Software\\Dorteto\\Ellaren\\", "AuthMode");
                // Parsing ignores case and also accepts numeric text, so "ldap" and "3" both give
                // LDAP. A null or unknown value throws and falls back to ActiveDirectory.
                auth_mode = (AuthMode)Enum.Parse(typeof(AuthMode), value, true);
            }
            catch
            {
                auth_mode = AuthMode.ActiveDirectory;
            }

            log.Debug("Main: auth_mode -> " + auth_mode);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The handler is attached before Init, so a kill signal raised from then on calls
            // Application.Exit.
            UIControl.sigkill += new killUI(UIControl_sigkill);
            UIControl.Init();

            // Both loops start before the argument check, so they also run in connectivity-check
            // mode until Environment.Exit ends the process.
            new Thread(new ThreadStart(startReportThread))
            {
                Priority = ThreadPriority.BelowNormal
            }.Start();

            new Thread(new ThreadStart(startFirefoxChecks))
            {
                Priority = ThreadPriority.BelowNormal
            }.Start();

            ServiceCom sc = new ServiceCom(GetSid());

            // Any argument selects check mode. Connectivity errors are ignored, the exit code is
            // always 0, and the physical store and form are never touched.
            if (args.Length != 0)
            {
                try
                {
                    sc.CheckConnectivity();
                }
                catch
                {
                }
                Environment.Exit(0);
            }

            // The physical store is registered before the form is created.
            setPhysicalStore();

            theme = new EllaRenTheme();
            errorText = ClientResources.getLiteral("CONNECTION_ERROR_TIMEOUT");
            log.Debug("Main: errorText -> " + errorText);
            frmbase = new frmBase(theme);
            Application.Run(frmbase);
        }

        /// <summary>
        /// An ONLY_KSP value of 1 selects the KSP provider. A missing value makes the unboxing cast
        /// throw, and a non-int value also throws; both are logged and the CSP name is kept. The
        /// keys are then created parent first, the KSP store key is removed, and the six values are
        /// written to the store key.
        /// </summary>
        private static void setPhysicalStore()
        {
            string openStoreProviderValueByRegistry = openStoreProviderValue;

            try
            {
                openStoreProviderValueByRegistry = (int)RegistryHelper.Read(Registry.LocalMachine, "Software\\Dorteto\\Ellaren\\", "ONLY_KSP") == 1 ? openStoreProviderValueKSP : openStoreProviderValueByRegistry;
            }
            catch (Exception e)
            {
                log.Error("Error reading ONLY_KSP value from registry.", e);
            }

            //Create Registry paths
            RegistryHelper.CreatePath(Registry.CurrentUser, pathMy);
            RegistryHelper.CreatePath(Registry.CurrentUser, pathMyPhysicalStores);
            RegistryHelper.CreatePath(Registry.CurrentUser, pathMyPhysicalStoresEllaRen);

            // Removing the KSP store key leaves ELLARENSTORE as the only physical store this code
            // registers.
            if (RegistryHelper.PathExists(Registry.CurrentUser, pathMyPhysicalStoresEllaRen_KSP)) { 
                RegistryHelper.DeletePath(Registry.CurrentUser, pathMyPhysicalStoresEllaRen_KSP);
            }

            //Write keys
            RegistryHelper.WriteBySpecifications(openStoreProviderKey, openStoreProviderValueByRegistry, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);// S
            RegistryHelper.WriteBySpecifications(openEncodingTypeKey, openEncodingTypeValue, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);//DWORD
            RegistryHelper.WriteBySpecifications(openFlagsKey, openFlagsValue, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);//DWORD
            RegistryHelper.WriteBySpecifications(openParametersKey, openParametersValue, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);//B
            RegistryHelper.WriteBySpecifications(flagsKey, flagsValue, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);//DWORD
            RegistryHelper.WriteBySpecifications(priorityKey, priorityValue, Registry.CurrentUser, pathMyPhysicalStoresEllaRen);//DWORD
        }

        /// <summary>
        /// This is the UIControl.sigkill handler. Application.Exit closes the open forms so that
        /// Application.Run in Main returns, and any exception is logged.
        /// </summary>
        private static void UIControl_sigkill()
        {
            try
            {
                Application.Exit();
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to UIControl_sigkill", e);
                log.Debug(e.StackTrace);
            }
        }

        /// <summary>
        /// On failure this returns the empty string, which saveReport's dash count rejects. A
        /// NotImplementedException from WindowsIdentity.User switches to the TelveDex lookup
        /// instead.
        /// </summary>
        public static string GetSid()
        {
            string userSid = "";

            try
            {
                var principal = Thread.CurrentPrincipal;
                var identity = WindowsIdentity.GetCurrent();
                // Mono: WindowsIdentity.User is not implemented; TelveDex gives the user's SID there.
                try { userSid = identity.User.Value; } catch (NotImplementedException) { userSid = TelveDex.SystemUtils.GetSid(); }
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to get SID", e);
                log.Debug(e.StackTrace);
            }

            return userSid;
        }

        /// <summary>
        /// A null token from ServiceComBase is returned as the empty string.
        /// </summary>
        public static string GetToken()
        {
            if (TelveDex.ServiceComBase.GetToken() != null)
            {
                return TelveDex.ServiceComBase.GetToken();
            }
            return "";
        }
    }
}
