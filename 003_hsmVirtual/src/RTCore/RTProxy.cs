/*
 * Gathers facts about the machine, the agent's registry settings, its certificates, user profiles,
 * browser add-on states and network interfaces, and writes them as XML under an AgentReport root.
 * generateReport calls one builder per section on a shared XmlDocument; each builder returns an
 * element or null and catches its own failures, so a broken section is left out instead of ending
 * the report. reportSystem is an endless loop: it obtains and registers an agent id, then runs
 * sendReport and checkCAs at randomised intervals, with a natively allocated configuration manager
 * that is freed when each outer pass ends. processResponse reads certificate ids from a server
 * reply, looks each one up in the machine stores and then the user report, and hands the result to
 * sendCertificate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.ActiveDirectory;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using hsmVirtual;
using hsmVirtual.utils;
using Microsoft.Win32;
using TelveDex.Helpers;
using CalsaVex.Enums;
using DalneTo.Concrete.Utils;

namespace RTCore
{
    public partial class RTProxy : IDisposable
    {
        public static ArrayList authenticatedHostsIE = new ArrayList();
        public hsmCommonWrapper _hsmCommonWrapper;
        /// <summary>
        /// Performs the per-user browser add-on checks used by getBHOData, getChromeData,
        /// getEdgeData and getFirefoxData. It is created in the constructor and never replaced, so
        /// those methods can rely on it being set.
        /// </summary>
        private UtilsExtensions utilsExtensions;
        /// <summary>
        /// Static, so every RTProxy instance and every thread works with the same table rather than
        /// a per-object copy.
        /// </summary>
        public static Hashtable hsmCommonWrappers = new Hashtable();
        public static Hashtable hsmCommonWrappersKSP = new Hashtable();

        /// <summary>
        /// Both helpers are created eagerly, so any method that calls utilsExtensions can assume it
        /// is non-null from the moment the object exists.
        /// </summary>
        public RTProxy()
        {
            _hsmCommonWrapper = new hsmCommonWrapper();
            utilsExtensions = new UtilsExtensions();
        }

        /// <summary>
        /// Builds a reduced report that holds only the SystemData section from getLocalData, inside
        /// the same declaration and AgentReport root that generateReport uses. Any failure is
        /// logged and an empty string is returned, so callers must treat "" as no report.
        /// </summary>
        public string getSystemDataReport()
        {
            string result = "";
            try
            {
                XmlDocument xmlDoc = null;
                XmlNode dec;
                XmlElement root = null;
                XmlElement xmlElem = null;
                xmlDoc = new XmlDocument();
                // For a declaration node the name argument does not appear in the output; the
                // document gets a standard XML declaration. It is appended before the root because
                // a declaration has to be the document's first node.
                dec = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "Report", "");
                xmlDoc.AppendChild(dec);
                string empty = "";
                root = xmlDoc.CreateElement(empty, "AgentReport", empty);
                // getLocalData catches its own errors and may return a partly filled SystemData
                // element. Only a non-null result is attached, so a total failure still yields an
                // AgentReport root with no children.
                xmlElem = this.getLocalData(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                xmlDoc.AppendChild(root);
                // InnerXml gives the declaration followed by the root as one unindented string,
                // which is the value returned to the caller.
                result = xmlDoc.InnerXml;

            }
            catch (Exception e)
            {
                Module1.log("getLocalDataReport: Error. ", LogType.FILE);
                Module1.log(e.Message, LogType.FILE);
            }
            // Keeps this instance reachable until the report string has been built.
            GC.KeepAlive(this);
            return result;
        }


        /**
         * Periodically registers the agent and sends the system report to the server,
         * then checks the certificate authorities.
         */
        public unsafe void reportSystem()
        {
            // ptr is declared outside the try so the outer finally can release whatever
            // configuration manager the current pass created. It is reset to null after release,
            // so a later pass that fails before allocating cannot free the same object twice.
            configurationManager* ptr = null;
            // Holds the validServer registry value, or 0 when it cannot be read. It is passed
            // unchanged to getAgentId, sendReport and checkCAs.
            int num3 = 0;
            // Outer retry loop. Each pass builds fresh state. A pass ends only when an exception
            // escapes the per-step handlers inside; the native object is then released and the
            // loop waits 30 seconds before starting over.
            while (true)
            {
                try
                {
                    try
                    {
                        Random random = new Random();
                        // A new clientManager is created on each outer pass. Its _agent_id field
                        // decides whether registration and reporting are attempted later in the
                        // pass.
                        clientManager clientManager = new clientManager("", "service_token_background_worker");
                        // Storage comes from Module1.@new and is initialised in place by
                        // initConfigurationManager. If initialisation throws, initialized stays
                        // false and the finally frees the raw block, so a half-built object never
                        // reaches ptr.
                        configurationManager* allocated = (configurationManager*)Module1.@new(136ul);
                        configurationManager* constructed = null;
                        bool initialized = false;
                        try
                        {
                            if (allocated != null)
                            {
                                constructed = Module1.initConfigurationManager(allocated);
                            }
                            else
                            {
                                constructed = null;
                            }
                            initialized = true;
                        }
                        finally
                        {
                            if (!initialized)
                            {
                                Module1.delete((void*)allocated, 136ul);
                            }
                        }
                        // From here ptr owns the object, and the outer finally releases it with
                        // releaseConfigurationManager followed by delete.
                        ptr = constructed;

                        if (!RegistryHelper.ReadInt("validServer", out num3))
                        {
                            num3 = 0;
                        }
                        try
                        {
                            // An id is fetched when none is stored or when isvalidAgentIdFormat
                            // rejects the stored one. If getAgentId throws, the assignment never
                            // happens and the failure is only logged, so the registration step
                            // below finds the old or empty id.
                            if (string.IsNullOrEmpty(clientManager._agent_id) || !isvalidAgentIdFormat(clientManager._agent_id))
                            {
                                clientManager._agent_id = getAgentId(num3, clientManager, ptr);
                            }
                        }
                        catch (Exception)
                        {
                            Module1.log("reportSystem: Error while getting agent_id... ", LogType.FILE);
                        }
                        try
                        {
                            // Registration runs once per outer pass, even when an id already
                            // existed. An empty id short-circuits the test, so registerAgent is
                            // not called with it. A failure is logged and the pass continues into
                            // the reporting loop anyway.
                            if (string.IsNullOrEmpty(clientManager._agent_id) || !registerAgent(clientManager, ptr))
                            {
                                Module1.log("reportSystem: Error while registering the agent on server... ", LogType.FILE);
                            }
                        }
                        catch (Exception)
                        {
                            Module1.log("reportSystem: exception while registering agent_id... ", LogType.FILE);
                        }

                        string value = null;
                        int num;
                        // Sets the delay before the first cycle: 3 minutes when force_report reads
                        // "1", otherwise Random.Next(0, 60), which is 0 to 59 whole minutes. For
                        // example, num = 17 sleeps 17 × 60000 = 1,020,000 ms.
                        if (RegistryHelper.ReadRegistryRT("force_report", out value) && value == "1")
                        {
                            num = 3;
                        }
                        else
                        {
                            num = random.Next(0, 60);
                        }

                        Thread.Sleep(num * 60000);
                        // The inner loop never exits on its own. Its three steps (id recovery,
                        // report, CA check) each have their own handler, so a failure in one does
                        // not skip the others or break the schedule.
                        while (true)
                        {
                            try
                            {
                                // While the id is still empty, each cycle retries both getting and
                                // registering it, so registration can succeed on a later wake-up
                                // even if it failed at startup.
                                if (string.IsNullOrEmpty(clientManager._agent_id))
                                {
                                    clientManager._agent_id = getAgentId(num3, clientManager, ptr);
                                    if (string.IsNullOrEmpty(clientManager._agent_id) || !registerAgent(clientManager, ptr))
                                    {
                                        Module1.log("reportSystem: Error while registering the agent on server... ", LogType.FILE);
                                    }
                                }
                            }
                            catch (Exception obj)
                            {
                                Module1.log("reportSystem: Error while getting agent_id... ", LogType.FILE);
                                Module1.log(obj.Message, LogType.FILE);
                            }

                            try
                            {
                                // A report is sent only when an id exists and the EnableReport
                                // registry value reads exactly "1". Both are checked again on
                                // every cycle, so a registry change takes effect at the next
                                // wake-up without a restart.
                                if (!string.IsNullOrEmpty(clientManager._agent_id))
                                {
                                    string text = null;
                                    if (RegistryHelper.ReadRegistryRT("EnableReport", out text) && text == "1")
                                    {
                                        this.sendReport(num3, clientManager, ptr);
                                    }
                                }
                            }
                            catch (Exception obj)
                            {
                                Module1.log("reportSystem sendReport Error", LogType.FILE);
                                Module1.log(obj.Message, LogType.FILE);
                            }


                            // checkCAs runs on every cycle, whether or not EnableReport is set and
                            // whether or not an agent id was obtained.
                            Module1.log("starting CA check thread", LogType.WARNING);
                            try
                            {
                                this.checkCAs(num3, clientManager, ptr);
                            }
                            catch (Exception obj)
                            {
                                Module1.log("reportSystem checkCAs Error", LogType.FILE);
                                Module1.log(obj.Message, LogType.FILE);
                            }


                            // Sets the next delay: 180000 ms (3 minutes) when force_report is "1",
                            // otherwise 120 plus Random.Next(0, 120) minutes, giving 120 to 239
                            // minutes. For example, num4 = 45 gives (45 + 120) × 60000 = 9,900,000
                            // ms, or 165 minutes. num4 is drawn before the registry check, so the
                            // random sequence advances either way.
                            int num4 = random.Next(0, 120);
                            string value2 = null;
                            int num5;
                            if (RegistryHelper.ReadRegistryRT("force_report", out value2) && value2 == "1")
                            {
                                num5 = 180000;
                            }
                            else
                            {
                                num5 = (num4 + 120) * 60000;
                            }

                            Thread.Sleep(num5);
                        }
                    }
                    catch (Exception obj)
                    {
                        Module1.log("reportSystem: Error... ", LogType.FILE);
                        Module1.log(obj.Message, LogType.FILE);
                    }
                }
                finally
                {
                    // The object is torn down with releaseConfigurationManager before delete
                    // returns its storage, which reverses the new-then-initialise order used to
                    // create it.
                    if (ptr != null)
                    {
                        Module1.releaseConfigurationManager(ptr);
                        Module1.delete((void*)ptr, 136ul);
                        ptr = null;
                    }
                }

                // Waits before building a new clientManager and configuration manager, so a
                // repeated failure retries every 30 seconds instead of looping at full speed.
                Thread.Sleep(30000);
            }
        }

        /**
         * Generates the system report
         * Returns it as a string
         */
        private string generateReport()
        {
            // Stays empty if anything outside the section builders throws, so callers get ""
            // rather than a partial document.
            string result = "";
            try
            {
                XmlDocument xmlDoc = null;
                XmlNode node = null;
                XmlElement dec = null;
                XmlElement xmlElem = null;
                XmlElement root = null;
                xmlDoc = new XmlDocument();
                node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "Report", "");
                xmlDoc.AppendChild(node);
                string empty = "";
                root = xmlDoc.CreateElement(empty, "AgentReport", empty);
                // Sections are appended in a fixed order: AgentData, SystemData, the getCsps
                // element, Certificates, Users, then NetworkInterfaces. A builder that returns
                // null is left out, and the later sections still follow.
                xmlElem = this.getAgentData(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                xmlElem = this.getLocalData(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                xmlElem = this.getCsps(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                string text = "";
                // Certificates is always attached, even with no children, because it is added
                // whether or not either store builder returns content.
                dec = xmlDoc.CreateElement(text, "Certificates", text);
                // getLocalMachineCertificates fills this list with entries such as
                // "Root:<thumbprint>", and only then is it passed to getUserCertificates, so the
                // machine stores must be scanned first.
                var localMachineHashes = new List<string>();
                xmlElem = this.getLocalMachineCertificates(xmlDoc, ref localMachineHashes);
                if (xmlElem != null)
                {
                    dec.AppendChild(xmlElem);
                }
                xmlElem = this.getUserCertificates(xmlDoc, localMachineHashes);
                if (xmlElem != null)
                {
                    dec.AppendChild(xmlElem);
                }
                root.AppendChild(dec);
                xmlElem = this.getLocalUsersInfo(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                xmlElem = this.getInterfaces(xmlDoc);
                if (xmlElem != null)
                {
                    root.AppendChild(xmlElem);
                }
                xmlDoc.AppendChild(root);
                result = xmlDoc.InnerXml;
                // The whole XML is logged at WARNING level on every successful build, so the log
                // entry grows with the number of certificates, profiles and interfaces.
                Module1.log("generateReport: report is : " + result, LogType.WARNING);
            }
            catch (Exception e)
            {
                Module1.log("generateReport: Error. ", LogType.FILE);
                Module1.log(e.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return result;
        }

        /**
         * Parses the response and sends back up missing certificates
         */
        private unsafe void processResponse(object response)
        {
            // Receives validServer, or 0 when it cannot be read, and is passed to sendCertificate
            // for every id.
            int num = 0;
            string text = null;
            string empty = string.Empty;
            string text2 = null;
            configurationManager* ptr = null;
            try
            {
                try
                {
                    Module1.log("processResponse sendreport: BEGIN. ", LogType.WARNING);
                    // The argument must be a string. Any other type throws InvalidCastException,
                    // which the outer handler only logs; ptr is still null at that point, so the
                    // finally releases nothing.
                    text2 = (string)response;
                    clientManager clientManager = new clientManager("", "service_token_background_worker");
                    // Uses the same guarded allocate-and-initialise sequence as reportSystem,
                    // giving this call its own configuration manager for the sendCertificate
                    // calls.
                    configurationManager* allocated = (configurationManager*)Module1.@new(136ul);
                    configurationManager* constructed = null;
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.initConfigurationManager(allocated);
                        }
                        else
                        {
                            constructed = null;
                        }
                        initialized = true;
                    }
                    finally
                    {
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, 136ul);
                        }
                    }
                    ptr = constructed;
                    if (!RegistryHelper.ReadInt("validServer", out num))
                    {
                        num = 0;
                    }
                    // A null or empty response skips parsing entirely, but the configuration
                    // manager has already been created and is still released in the finally.
                    if (!string.IsNullOrEmpty(text2))
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        // LoadXml throws XmlException on malformed text, which ends processing for
                        // the whole response before any id is handled.
                        xmlDocument.LoadXml(text2);
                        // The path is relative to the document node, so the root element must be
                        // ReportResponse. Each id's text is treated as a certificate thumbprint.
                        // For example,
                        // <ReportResponse><LostCertificates><id>AB12</id></LostCertificates></ReportResponse>
                        // produces one lookup for "AB12".
                        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("ReportResponse/LostCertificates/id");
                        Module1.log("processResponse nodeList: " + xmlNodeList.Count, LogType.WARNING);
                        IEnumerator enumerator = xmlNodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                XmlNode xmlNode = (XmlNode)enumerator.Current;
                                // Each id has its own handler, so a failed lookup or send for one
                                // id does not stop the remaining ids.
                                try
                                {
                                    text = xmlNode.InnerText;
                                    empty = string.Empty;
                                    // The machine stores are searched first.
                                    // getCertificateFromUserReport runs only when that search
                                    // returns exactly string.Empty, which
                                    // getCertificateFromLocalMachine returns both for not found
                                    // and on error.
                                    empty = this.getCertificateFromLocalMachine(text);
                                    if (empty == string.Empty)
                                    {
                                        empty = this.getCertificateFromUserReport(text);
                                    }

                                    // sendCertificate receives the id together with the base64
                                    // text, or an empty string when neither lookup found the
                                    // certificate.
                                    this.sendCertificate(text, empty, num, clientManager, ptr);
                                }
                                catch (Exception ex2)
                                {
                                    Module1.log("processResponse LostCertificate: Error. ", LogType.FILE);
                                    Module1.log(ex2.Message, LogType.FILE);
                                }
                            }
                        }
                        finally
                        {
                            // Disposes the node-list enumerator when it implements IDisposable,
                            // which matches what a foreach loop would do.
                            IDisposable disposable = enumerator as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                }
                catch (Exception ex3)
                {
                    Module1.log("processResponse: Error. ", LogType.FILE);
                    Module1.log(ex3.Message, LogType.FILE);
                }
            }
            finally
            {
                // Releases the native object whether or not parsing succeeded. ptr is not reset
                // here because it goes out of scope when the method returns.
                if (ptr != null)
                {
                    Module1.releaseConfigurationManager(ptr);
                    Module1.delete((void*)ptr, 136ul);
                }
            }
            GC.KeepAlive(this);
        }

        /**
         * Reads the certificate from the machine store
         * Used for sending back up certificates to the server, referenced by cert. hash
         */
        private string getCertificateFromLocalMachine(string certificateHash)
        {
            X509Store x509Store = null;
            X509Certificate2Enumerator enumerator2 = null;
            X509Certificate2 val = null;
            try
            {
                // Scans every StoreName value (My, Root, CertificateAuthority and the rest) under
                // LocalMachine in enum order and returns the first certificate whose thumbprint
                // matches.
                Array values = Enum.GetValues(typeof(StoreName));
                IEnumerator enumerator3 = values.GetEnumerator();
                try
                {
                    while (enumerator3.MoveNext())
                    {
                        x509Store = new X509Store((StoreName)enumerator3.Current, StoreLocation.LocalMachine);
                        x509Store.Open(OpenFlags.ReadOnly);
                        enumerator2 = x509Store.Certificates.GetEnumerator();

                        while (enumerator2.MoveNext())
                        {
                            val = enumerator2.Current;
                            // GetCertHashString returns the SHA-1 thumbprint as uppercase hex with
                            // no separators, and == compares ordinally. A lowercase or spaced hash
                            // therefore never matches: "ab12..." fails where "AB12..." succeeds.
                            if (val.GetCertHashString() == certificateHash)
                            {
                                x509Store.Close();
                                // RawData is the DER encoding, so the result is the certificate
                                // bytes in base64 without PEM header lines.
                                return Convert.ToBase64String(val.RawData);
                            }
                        }

                        x509Store.Close();
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator3 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a store that cannot be opened, ends the whole search. The
                // method then falls through to string.Empty, the same value it returns when
                // nothing matched.
                Module1.log("getStoreLocationCertificates: Error. ", LogType.FILE);
                Module1.log(ex.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return string.Empty;
        }

        /**
         * Returns the current version of google chrome
         */
        private string getGoogleChromeVersion()
        {
            string result = "";
            try
            {
                // The App Paths key's default value holds the executable's path, and that file's
                // version resource is reported. If the key is missing, registryKey is null, the
                // dereference throws, and the method logs and returns an empty string.
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\chrome.exe");
                string filename = (string)registryKey.GetValue(null);
                result = FileVersionInfo.GetVersionInfo(filename.ToString()).FileVersion;
            }
            catch (Exception ex)
            {
                Module1.log("getGoogleChromeVersion: ", LogType.WARNING);
                Module1.log(ex.Message, LogType.WARNING);
            }
            GC.KeepAlive(this);
            return result;
        }

        /**
         * Returns the current version of edge
         */
        private string getEdgeVersion()
        {
            string result = "";
            try
            {
                // Same App Paths lookup as getGoogleChromeVersion, but for msedge.exe. Returns ""
                // when the key, its default value or the file is missing.
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\msedge.exe");
                string filename = (string)registryKey.GetValue(null);
                result = FileVersionInfo.GetVersionInfo(filename.ToString()).FileVersion;
            }
            catch (Exception ex)
            {
                Module1.log("getEdgeVersion: ", LogType.WARNING);
                Module1.log(ex.Message, LogType.WARNING);
            }
            GC.KeepAlive(this);
            return result;
        }

        /**
         * Returns the current version of IE
         */
        private string getInternetExplorerVersion()
        {
            string result = "";
            try
            {
                // svcVersion is read first, and Version only when svcVersion is absent. The result
                // can be null when neither value exists, because casting a missing registry value
                // gives null.
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer");
                result = (string)registryKey.GetValue("svcVersion");
                if (result == null)
                {
                    result = (string)registryKey.GetValue("Version");
                }
            }
            catch (Exception ex)
            {
                Module1.log("getInternetExplorerVersion: ", LogType.WARNING);
                Module1.log(ex.Message, LogType.WARNING);
            }
            GC.KeepAlive(this);
            return result;
        }

        /**
         * Returns the current version of firefox
         */
        private string getFirefoxVersion()
        {
            string result = "";
            try
            {
                // Same App Paths lookup as getGoogleChromeVersion, but for firefox.exe. Returns ""
                // when the key, its default value or the file is missing.
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\firefox.exe");
                string filename = (string)registryKey.GetValue(null);
                result = FileVersionInfo.GetVersionInfo(filename.ToString()).FileVersion;
            }
            catch (Exception ex)
            {
                Module1.log("getFirefoxVersion: ", LogType.WARNING);
                Module1.log(ex.Message, LogType.WARNING);
            }
            GC.KeepAlive(this);
            return result;
        }
        /**
         * Returns information about the system
         */
        private XmlElement getLocalData(XmlDocument xmlDoc)
        {
            string text = "";
            XmlElement xmlElem = null;
            try
            {
                XmlElement result2 = null;
                XmlCDataSection val2 = null;
                XmlElement xmlElem2 = null;
                XmlElement xmlElem3 = null;
                text = "";
                // SystemData is created before anything is read, and each property below has its
                // own try. A failed query drops only that child, and the element is still
                // returned.
                xmlElem = xmlDoc.CreateElement(text, "SystemData", text);
                try
                {
                    ManagementScope scope = new ManagementScope();
                    // Only the first Win32_Processor instance is read, so on multi-socket machines
                    // the first processor stands for all. Architecture arrives as a 16-bit value,
                    // which is why it is unboxed as ushort. For example, 9 maps to "x64", and an
                    // unlisted code such as 5 maps to "Unknown".
                    ObjectQuery query = new ObjectQuery("SELECT Architecture FROM Win32_Processor");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    ManagementObjectCollection processors = searcher.Get();
                    ManagementObjectCollection.ManagementObjectEnumerator processorEnumerator = processors.GetEnumerator();
                    processorEnumerator.MoveNext();
                    ushort architecture = (ushort)processorEnumerator.Current["Architecture"];
                    string cpuArchitecture;
                    switch (architecture)
                    {
                        case 0:
                            cpuArchitecture = "x86";
                            break;
                        case 1:
                            cpuArchitecture = "MIPS";
                            break;
                        case 2:
                            cpuArchitecture = "Alpha";
                            break;
                        case 3:
                            cpuArchitecture = "PowerPC";
                            break;
                        case 6:
                            cpuArchitecture = "Itanium";
                            break;
                        case 9:
                            cpuArchitecture = "x64";
                            break;
                        default:
                            cpuArchitecture = "Unknown";
                            break;
                    }
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "CPUArchitecture", text);
                    val2 = xmlDoc.CreateCDataSection(cpuArchitecture);
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get CPUArchitecture: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    // The four Environment.OSVersion reads are kept separate, so one unavailable
                    // field does not suppress the others.
                    OperatingSystem osVersion = Environment.OSVersion;
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "OSVersion", text);
                    val2 = xmlDoc.CreateCDataSection(osVersion.Version.ToString());
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get OSVersion: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    PlatformID platform = Environment.OSVersion.Platform;
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "OSPlatform", text);
                    val2 = xmlDoc.CreateCDataSection(platform.ToString());
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get OSPlatform: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    string servicePack = Environment.OSVersion.ServicePack;
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "OSServicePack", text);
                    val2 = xmlDoc.CreateCDataSection(servicePack.ToString());
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get OSServicePack: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    string versionString = Environment.OSVersion.VersionString;
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "OSVersionString", text);
                    val2 = xmlDoc.CreateCDataSection(versionString.ToString());
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get OSVersionString: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    var val3 = new ManagementScope();
                    // OSArchitecture comes from the first Win32_OperatingSystem instance. The
                    // initial "Unknown" is overwritten before use, so a null property makes
                    // ToString throw and the element is omitted rather than written as Unknown.
                    var val4 = new ObjectQuery("SELECT OSArchitecture FROM Win32_OperatingSystem");
                    var val5 = new ManagementObjectSearcher(val3, val4);
                    ManagementObjectCollection obj = val5.Get();
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = obj.GetEnumerator();
                    enumerator.MoveNext();
                    string text2 = "Unknown";
                    text2 = enumerator.Current["OSArchitecture"].ToString();
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "OSArchitecture", text);
                    val2 = xmlDoc.CreateCDataSection(text2);
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get OSArchitecture: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
                try
                {
                    // Domain.GetComputerDomain throws when the machine is not joined to a domain
                    // or no controller can be reached, and the Domains element is then left out.
                    // Each child holds one domain controller's name, and Domains is attached only
                    // after every controller has been listed.
                    var domainControllers = Domain.GetComputerDomain().DomainControllers;
                    text = "";
                    xmlElem2 = xmlDoc.CreateElement(text, "Domains", text);
                    IEnumerator enumerator = domainControllers.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            var dc = (DomainController)enumerator.Current;
                            text = "";
                            result2 = xmlDoc.CreateElement(text, "Domain", text);
                            val2 = xmlDoc.CreateCDataSection(dc.Name.ToString());
                            result2.AppendChild(val2);
                            xmlElem2.AppendChild(result2);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }

                    xmlElem.AppendChild(xmlElem2);
                }
                catch (Exception ex)
                {
                    Module1.log("GetComputerDomain: Error? maybe not in domain. ", LogType.WARNING);
                    Module1.log(ex.Message, LogType.WARNING);
                }

                try
                {
                    // The WOW6432Node view is tried first, and the native key only when that one
                    // is absent. If neither exists, GetSubKeyNames throws and no Browsers element
                    // is written.
                    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Clients\\StartMenuInternet");
                    if (registryKey == null)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Clients\\StartMenuInternet");
                    }

                    text = "";
                    xmlElem2 = xmlDoc.CreateElement(text, "Browsers", text);
                    string[] subKeyNames = registryKey.GetSubKeyNames();
                    foreach (string item in subKeyNames)
                    {
                        bool flag = false;
                        string text3 = "";
                        // Matching is a lowercase substring test, and the checks are not
                        // exclusive. A key that matches several patterns gets the version from the
                        // last one that matched; for example, a key containing "explore" and
                        // nothing else takes getInternetExplorerVersion.
                        if (item.ToLower().Contains("explore"))
                        {
                            text3 = this.getInternetExplorerVersion();
                            flag = true;
                        }

                        if (item.ToLower().Contains("chrome"))
                        {
                            text3 = this.getGoogleChromeVersion();
                            flag = true;
                        }

                        if (item.ToLower().Contains("edge"))
                        {
                            text3 = this.getEdgeVersion();
                            flag = true;
                        }

                        // The else binds only to the firefox test. A key matching firefox always
                        // goes on; any other key goes on only if an earlier test set flag, and
                        // keys that match nothing are skipped.
                        if (item.ToLower().Contains("firefox"))
                        {
                            text3 = this.getFirefoxVersion();
                            flag = true;
                        }
                        else if (!flag)
                        {
                            continue;
                        }

                        text = "";
                        // Each kept key becomes a Browser element holding the raw subkey name and
                        // the detected version. The version is empty when its lookup failed.
                        xmlElem3 = xmlDoc.CreateElement(text, "Browser", text);
                        text = "";
                        result2 = xmlDoc.CreateElement(text, "Name", text);
                        val2 = xmlDoc.CreateCDataSection(item);
                        result2.AppendChild(val2);
                        xmlElem3.AppendChild(result2);

                        text = "";
                        result2 = xmlDoc.CreateElement(text, "Version", text);
                        val2 = xmlDoc.CreateCDataSection(text3);
                        result2.AppendChild(val2);
                        xmlElem3.AppendChild(result2);
                        xmlElem2.AppendChild(xmlElem3);
                    }

                    xmlElem.AppendChild(xmlElem2);
                }
                catch (Exception ex)
                {
                    Module1.log("BrowserKeys: Error. ", LogType.WARNING);
                    Module1.log(ex.Message, LogType.WARNING);
                }

                try
                {
                    text = "";
                    result2 = xmlDoc.CreateElement(text, "MachineName", text);
                    // Environment.MachineName gives the local computer's NetBIOS name.
                    val2 = xmlDoc.CreateCDataSection(Environment.MachineName);
                    result2.AppendChild(val2);
                    xmlElem.AppendChild(result2);
                }
                catch (Exception ex)
                {
                    Module1.log("Get MachineName: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
            }
            catch (Exception ex)
            {
                // This handler is reached only if creating SystemData itself fails, in which case
                // null is returned.
                Module1.log("getLocalData: Error. ", LogType.FILE);
                Module1.log(ex.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return xmlElem;
        }

        /**
         * Returns all certificates on the client from the machine store
         */
        private XmlElement getLocalMachineCertificates(XmlDocument xmlDoc, ref List<string> localMachineHashes)
        {
            XmlElement result = null;
            XmlCDataSection val = null;
            XmlElement xmlElem = null;
            X509Certificate2 val2 = null;
            X509Store x509Store = null;
            XmlElement xmlElem2 = null;
            XmlElement xmlElem3 = null;

            try
            {
                xmlElem3 = null;
                xmlElem2 = null;
                xmlElem = null;
                val = null;
                // The container is named after StoreLocation.LocalMachine, that is "LocalMachine".
                // It has one child per StoreName, such as My or Root, and each child lists
                // Certificate entries with CertificateHash and CertificateName.
                xmlElem3 = xmlDoc.CreateElement(StoreLocation.LocalMachine.ToString());
                // Stores are read in StoreName enum order. A store that fails to open throws out
                // of the loop, so the returned element holds only the stores read before it.
                IEnumerator enumerator = typeof(StoreName).GetEnumValues().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        StoreName val3 = (StoreName)enumerator.Current;
                        xmlElem2 = xmlDoc.CreateElement(val3.ToString());
                        x509Store = new X509Store(val3, StoreLocation.LocalMachine);
                        x509Store.Open(OpenFlags.ReadOnly);
                        string empty = string.Empty;
                        X509Certificate2Enumerator enumerator2 = x509Store.Certificates.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            val2 = enumerator2.Current;
                            empty = "";
                            xmlElem = xmlDoc.CreateElement(empty, "Certificate", empty);
                            empty = "";
                            result = xmlDoc.CreateElement(empty, "CertificateHash", empty);
                            val = xmlDoc.CreateCDataSection(val2.GetCertHashString());
                            // Each thumbprint is recorded with its store name as a prefix, for
                            // example "My:3F2A", so the same certificate found in two stores gives
                            // two distinct entries. The caller's list is appended to, not cleared.
                            localMachineHashes.Add(val3.ToString() + ":" + val2.GetCertHashString());
                            result.AppendChild(val);
                            xmlElem.AppendChild(result);
                            empty = "";
                            result = xmlDoc.CreateElement(empty, "CertificateName", empty);
                            // CertificateName carries the full Subject distinguished name, for
                            // example "CN=host, O=Example".
                            val = xmlDoc.CreateCDataSection(val2.Subject);
                            result.AppendChild(val);
                            xmlElem.AppendChild(result);
                            xmlElem2.AppendChild(xmlElem);
                        }

                        xmlElem3.AppendChild(xmlElem2);
                        x509Store.Close();
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Module1.log("getStoreLocationCertificates: Error. ", LogType.FILE);
                Module1.log(ex.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return xmlElem3;
        }

        /**
         * Parses all user profiles on the machine to get info about them
         */
        private XmlElement getLocalUsersInfo(XmlDocument xmlDoc)
        {
            string text = "";
            XmlElement xmlElem = null;
            XmlCDataSection val = null;

            XmlElement xmlElem2 = null;
            try
            {
                Module1.log("getLocalUsersInfo: Start. ", LogType.WARNING);
                XmlElement result2 = null;
                text = "";
                xmlElem2 = xmlDoc.CreateElement(text, "Users", text);
                // Enumerates every Win32_UserProfile instance as a ManagementObject, including
                // profiles that do not belong to interactive users.
                IEnumerator enumerator = new ManagementObjectSearcher(new SelectQuery("Win32_UserProfile")).Get().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        var managementObject = (ManagementObject)enumerator.Current;
                        try
                        {
                            // The SID string also becomes the element name below, for example
                            // "S-1-5-21-...". That works as an XML name because it starts with a
                            // letter and contains only letters, digits and hyphens.
                            string sid = managementObject.Properties["SID"].Value.ToString();
                            // if SID has a valid hive: (not deleted)
                            string text2 = null;
                            // A profile is reported only when ReadRegistryRT succeeds for a value
                            // named by the SID and returns non-empty text. All other profiles are
                            // skipped without a log entry.
                            if (RegistryHelper.ReadRegistryRT(sid, out text2) && !string.IsNullOrEmpty(text2))
                            {
                                text = "";
                                result2 = xmlDoc.CreateElement(text, sid, text);
                                Module1.log("getLocalUsersInfo: user Sid:  " + sid + "\n", LogType.WARNING);
                                var securityIdentifier = new SecurityIdentifier(sid);
                                Module1.log("getLocalUsersInfo: user identifier\n", LogType.WARNING);
                                var text3 = securityIdentifier.Translate(typeof(NTAccount)).ToString();
                                Module1.log("getLocalUsersInfo: accountName " + text3 + "\n", LogType.WARNING);
                                text = "";
                                xmlElem = xmlDoc.CreateElement(text, "AccountName", text);
                                Module1.log("getLocalUsersInfo: AccountName element created \n", LogType.WARNING);
                                val = xmlDoc.CreateCDataSection(text3);
                                Module1.log("getLocalUsersInfo: CDATA section created \n", LogType.WARNING);
                                xmlElem.AppendChild(val);
                                Module1.log("getLocalUsersInfo: CDATA appended\n", LogType.WARNING);
                                result2.AppendChild(xmlElem);
                                Module1.log("getLocalUsersInfo: xmlelemUserProp appended\n", LogType.WARNING);
                                // Every WMI property of the profile becomes a child named after
                                // the property, holding its value as text or an empty CDATA for
                                // null. The set of children therefore follows the WMI class rather
                                // than a fixed list.
                                IEnumerator enumerator2 = managementObject.Properties.GetEnumerator();
                                try
                                {
                                    while (enumerator2.MoveNext())
                                    {
                                        var propertyData = (PropertyData)enumerator2.Current;
                                        Module1.log("getLocalUsersInfo userProfile: " + propertyData.Name + "\n", LogType.WARNING);
                                        xmlElem = xmlDoc.CreateElement(propertyData.Name);
                                        if (propertyData.Value != null)
                                        {
                                            val = xmlDoc.CreateCDataSection(propertyData.Value.ToString());
                                            xmlElem.AppendChild(val);
                                        }
                                        else
                                        {
                                            val = xmlDoc.CreateCDataSection("");
                                            xmlElem.AppendChild(val);
                                        }

                                        result2.AppendChild(xmlElem);
                                    }
                                }
                                finally
                                {
                                    IDisposable disposable = enumerator2 as IDisposable;
                                    if (disposable != null)
                                    {
                                        disposable.Dispose();
                                    }
                                }

                                // The four browser sections come after the properties, in the
                                // order BHO, ChromeMonitor, Firefox, EdgeMonitor. The user element
                                // joins Users only after all of them have been appended without an
                                // exception.
                                result2.AppendChild(this.getBHOData(xmlDoc, sid));
                                result2.AppendChild(this.getChromeData(xmlDoc, sid));
                                result2.AppendChild(this.getFirefoxData(xmlDoc, sid));
                                result2.AppendChild(this.getEdgeData(xmlDoc, sid));
                                xmlElem2.AppendChild(result2);
                            }
                        }
                        catch (Exception val4)
                        {
                            Module1.log("parse user profile: Error. \n", LogType.WARNING);
                            Module1.log(val4.Message + "\n", LogType.FILE);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable2 = enumerator as IDisposable;
                    if (disposable2 != null)
                    {
                        disposable2.Dispose();
                    }
                }

                Module1.log("getLocalUsersInfo: End. ", LogType.WARNING);
            }
            catch (Exception ex)
            {
                Module1.log("getLocalUsersInfo: Error. ", LogType.WARNING);
                Module1.log(ex.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return xmlElem2;
        }

        /**
         * Get IE browser helper object connection status for specific user
         */
        private XmlElement getBHOData(XmlDocument xmlDoc, string userSID)
        {
            // Stays null only if creating the BHO element throws; otherwise a BHO element is
            // returned even when the status check fails.
            XmlElement xmlElem = null;
            Module1.log("getBHOData: Start. ", LogType.FILE);
            try
            {
                XmlElement result = null;
                XmlCDataSection val = null;
                string empty = string.Empty;

                xmlElem = xmlDoc.CreateElement(empty, "BHO", empty);
                // The result of checkExtensionInIExplorer for the SID is written inside Status as
                // the enum's integer value, not its name.
                ExtensionStatus extensionStatus = utilsExtensions.checkExtensionInIExplorer(userSID);
                result = xmlDoc.CreateElement("Status");
                val = xmlDoc.CreateCDataSection(((int)extensionStatus).ToString());
                result.AppendChild(val);
                xmlElem.AppendChild(result);
            }
            catch (Exception val4)
            {
                Module1.log("getBHOData: Error. ", LogType.FILE);
                Module1.log(val4.Message, LogType.FILE);
            }
            Module1.log("getBHOData: End. ", LogType.FILE);
            GC.KeepAlive(this);
            return xmlElem;
        }

        /**
         * Checks whether the extension for Chrome browser is connected
         */
        private XmlElement getChromeData(XmlDocument xmlDoc, string userSID)
        {
            XmlElement xmlElem = null;
            string text = null;

            Module1.log("getChromeData: Start. ", LogType.FILE);
            try
            {
                string empty2 = string.Empty;
                xmlElem = xmlDoc.CreateElement(empty2, "ChromeMonitor", empty2);
                text = "";
                // getChromeData looks under the user's local application-data folder, found from
                // the SID. If the folder cannot be found, the ChromeMonitor element is returned
                // with no Status child.
                if (!utilsExtensions.FindAppDataPathBySID(userSID, AppDataFolder.LocalApplicationData, out text))
                {
                    Module1.log("getChromeData: Path not found. ", LogType.FILE);
                    GC.KeepAlive(this);
                    return xmlElem;
                }

                // checkExtensionInChrome receives the folder path, not the SID, and its enum
                // result is written as an integer.
                ExtensionStatus extensionStatus = utilsExtensions.checkExtensionInChrome(text);
                var val = xmlDoc.CreateElement("Status");
                var val2 = xmlDoc.CreateCDataSection(((int)extensionStatus).ToString());
                val.AppendChild(val2);
                xmlElem.AppendChild(val);
            }
            catch (Exception val4)
            {
                Module1.log("getChromeData: Error. ", LogType.FILE);
                Module1.log(val4.Message, LogType.FILE);
            }
            Module1.log("getChromeData: End. ", LogType.FILE);
            GC.KeepAlive(this);
            return xmlElem;
        }

        /**
         * Get connection status for the Microsoft Edge browser
         */
        private XmlElement getEdgeData(XmlDocument xmlDoc, string userSID)
        {
            XmlElement xmlElem = null;
            string text = null;

            Module1.log("getEdgeData: Start. ", LogType.FILE);
            try
            {
                string empty2 = string.Empty;
                xmlElem = xmlDoc.CreateElement(empty2, "EdgeMonitor", empty2);
                text = "";
                // Uses the same local application-data lookup as getChromeData. A missing folder
                // yields an EdgeMonitor element with no Status.
                if (!utilsExtensions.FindAppDataPathBySID(userSID, AppDataFolder.LocalApplicationData, out text))
                {
                    Module1.log("getEdgeData: Path not found. ", LogType.FILE);
                    GC.KeepAlive(this);
                    return xmlElem;
                }

                ExtensionStatus extensionStatus = utilsExtensions.checkExtensionInEdge(text);
                var val = xmlDoc.CreateElement("Status");
                var val2 = xmlDoc.CreateCDataSection(((int)extensionStatus).ToString());
                val.AppendChild(val2);
                xmlElem.AppendChild(val);
            }
            catch (Exception val4)
            {
                Module1.log("getEdgeData: Error. ", LogType.FILE);
                Module1.log(val4.Message, LogType.FILE);
            }
            Module1.log("getEdgeData: End. ", LogType.FILE);
            GC.KeepAlive(this);
            return xmlElem;
        }

        /**
         * Checks the connection status for the Firefox browser
         */
        private XmlElement getFirefoxData(XmlDocument xmlDoc, string userSID)
        {
            XmlElement xmlElem = null;
            string text = null;

            Module1.log("getFirefoxData: Start. ", LogType.FILE);
            try
            {
                string empty2 = string.Empty;
                xmlElem = xmlDoc.CreateElement(empty2, "Firefox", empty2);
                text = "";
                // getFirefoxData differs from the other browser checks by using the roaming
                // application-data folder. A missing folder yields a Firefox element with no
                // Status.
                if (!utilsExtensions.FindAppDataPathBySID(userSID, AppDataFolder.RoamingApplicationData, out text))
                {
                    Module1.log("getFirefoxData: Path not found. ", LogType.FILE);
                    GC.KeepAlive(this);
                    return xmlElem;
                }

                ExtensionStatus extensionStatus = utilsExtensions.checkExtensionInFirefox(text);
                var val = xmlDoc.CreateElement("Status");
                var val2 = xmlDoc.CreateCDataSection(((int)extensionStatus).ToString());
                val.AppendChild(val2);
                xmlElem.AppendChild(val);
            }
            catch (Exception val4)
            {
                Module1.log("getFirefoxData: Error. ", LogType.FILE);
                Module1.log(val4.Message, LogType.FILE);
            }
            Module1.log("getFirefoxData: End. ", LogType.FILE);
            GC.KeepAlive(this);
            return xmlElem;
        }

        /**
         * gets information about the system's network interfaces
         */
        private XmlElement getInterfaces(XmlDocument xmlDoc)
        {
            XmlCDataSection val = null;
            XmlElement result = null;
            XmlElement interfaces = null;
            try
            {
                Module1.log("getInterfaces: Start. \n", LogType.WARNING);
                string empty = "";
                interfaces = xmlDoc.CreateElement(empty, "NetworkInterfaces", empty);
                XmlElement xmlElem2 = null;
                XmlElement xmlElem3 = null;
                XmlElement xmlElem4 = null;
                string text = null;
                XmlElement xmlElem5 = null;
                string text2 = null;
                XmlElement xmlElem6 = null;
                string text3 = null;
                XmlElement xmlElem7 = null;
                XmlElement xmlElem8 = null;
                XmlElement xmlElem9 = null;
                // Lists every adapter the system reports, including loopback and tunnel adapters.
                // Each adapter's child elements are built before they are assembled.
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in allNetworkInterfaces)
                {
                    try
                    {
                        empty = "";
                        result = xmlDoc.CreateElement(empty, "ID", empty);
                        val = xmlDoc.CreateCDataSection(networkInterface.Id);
                        result.AppendChild(val);
                        empty = "";
                        xmlElem7 = xmlDoc.CreateElement(empty, "Name", empty);
                        val = xmlDoc.CreateCDataSection(networkInterface.Name);
                        xmlElem7.AppendChild(val);
                        text3 = "";
                        xmlElem6 = xmlDoc.CreateElement(text3, "Description", text3);
                        val = xmlDoc.CreateCDataSection(networkInterface.Description);
                        xmlElem6.AppendChild(val);
                        text2 = "";
                        xmlElem5 = xmlDoc.CreateElement(text2, "Type", text2);
                        // Type and Status are written as numeric enum values; for example,
                        // Ethernet gives 6 and Up gives 1. Whoever reads the report has to map the
                        // numbers back to names.
                        val = xmlDoc.CreateCDataSection(((int)networkInterface.NetworkInterfaceType).ToString());
                        xmlElem5.AppendChild(val);
                        text = "";
                        xmlElem4 = xmlDoc.CreateElement(text, "Status", text);
                        val = xmlDoc.CreateCDataSection(((int)networkInterface.OperationalStatus).ToString());
                        xmlElem4.AppendChild(val);
                        empty = "";
                        xmlElem8 = xmlDoc.CreateElement(empty, "MAC", empty);
                        // PhysicalAddress.ToString gives uppercase hex with no separators, for
                        // example 00155D012A3B, and an empty string for adapters without a
                        // hardware address, such as loopback.
                        val = xmlDoc.CreateCDataSection(networkInterface.GetPhysicalAddress().ToString());
                        xmlElem8.AppendChild(val);
                        empty = "";
                        xmlElem9 = xmlDoc.CreateElement(empty, "IPs", empty);
                        // All unicast addresses are listed, IPv4 and IPv6 alike, each in its own
                        // IP element.
                        IEnumerator<UnicastIPAddressInformation> enumerator = networkInterface.GetIPProperties().UnicastAddresses
                            .GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                UnicastIPAddressInformation unicastIPAddressInformation = enumerator.Current;
                                empty = "";
                                xmlElem3 = xmlDoc.CreateElement(empty, "IP", empty);
                                val = xmlDoc.CreateCDataSection(unicastIPAddressInformation.Address.ToString());
                                xmlElem3.AppendChild(val);
                                xmlElem9.AppendChild(xmlElem3);
                            }
                        }
                        finally
                        {
                            if (enumerator != null)
                            {
                                enumerator.Dispose();
                            }
                        }

                        // Children are attached in a fixed order: ID, Name, Description, Type,
                        // Status, MAC, IPs. An exception earlier in this adapter's block skips the
                        // adapter entirely, because nothing has been added to interfaces yet.
                        empty = "";
                        xmlElem2 = xmlDoc.CreateElement(empty, "Interface", empty);
                        xmlElem2.AppendChild(result);
                        xmlElem2.AppendChild(xmlElem7);
                        xmlElem2.AppendChild(xmlElem6);
                        xmlElem2.AppendChild(xmlElem5);
                        xmlElem2.AppendChild(xmlElem4);
                        xmlElem2.AppendChild(xmlElem8);
                        xmlElem2.AppendChild(xmlElem9);
                        interfaces.AppendChild(xmlElem2);
                    }
                    catch (Exception ex2)
                    {
                        Module1.log("parse interface error: Error. \n", LogType.WARNING);
                        Module1.log(ex2.Message + "\n", LogType.FILE);
                    }
                }

                Module1.log("getInterfaces: End. \n", LogType.WARNING);
            }
            catch (Exception ex)
            {
                Module1.log("getInterfaces: Error. \n", LogType.WARNING);
                Module1.log(ex.Message + "\n", LogType.FILE);
            }
            GC.KeepAlive(this);
            return interfaces;
        }

        /**
         * Gets RTClient-specific information
         */
        private XmlElement getAgentData(XmlDocument xmlDoc)
        {
            string text = "";
            XmlElement xmlNode = null;
            int num = 0;
            try
            {
                XmlElement xmlElem = null;
                XmlCDataSection val2 = null;
                text = "";
                xmlNode = xmlDoc.CreateElement(text, "AgentData", text);
                try
                {
                    text = "";
                    xmlElem = xmlDoc.CreateElement(text, "Version", text);
                    // The version is a fixed literal written into the report, not read from the
                    // registry or the assembly.
                    val2 = xmlDoc.CreateCDataSection("3.61.6");
                    xmlElem.AppendChild(val2);
                    xmlNode.AppendChild(xmlElem);
                }
                catch (Exception ex)
                {
                    Module1.log("Get Version: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                string empty = string.Empty;
                // Optional string settings are copied only when the registry read succeeds and the
                // value is non-empty. An absent value produces no element rather than an empty
                // one.
                if (RegistryHelper.ReadRegistryRT("installationDate", out empty) && !string.IsNullOrEmpty(empty))
                {
                    try
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "InstallationDate", text);
                        val2 = xmlDoc.CreateCDataSection(empty);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                    catch (Exception ex)
                    {
                        Module1.log("Get InstallationDate: Error\n", LogType.WARNING);
                        Module1.log(ex.Message + "\n", LogType.WARNING);
                    }
                }

                string empty2 = string.Empty;
                if (RegistryHelper.ReadRegistryRT("AuthMode", out empty2) && !string.IsNullOrEmpty(empty2))
                {
                    try
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "AuthMode", text);
                        val2 = xmlDoc.CreateCDataSection(empty2);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                    catch (Exception ex)
                    {
                        Module1.log("Get AuthMode: Error\n", LogType.WARNING);
                        Module1.log(ex.Message + "\n", LogType.WARNING);
                    }
                }

                string empty3 = string.Empty;
                if (RegistryHelper.ReadRegistryRT("Defaultdomain", out empty3) && !string.IsNullOrEmpty(empty3))
                {
                    try
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "Defaultdomain", text);
                        val2 = xmlDoc.CreateCDataSection(empty3);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                    catch (Exception ex)
                    {
                        Module1.log("Get DefaultDomain: Error\n", LogType.WARNING);
                        Module1.log(ex.Message + "\n", LogType.WARNING);
                    }
                }

                try
                {
                    // RT64Install maps 1 to "64", 0 to "32" and anything else to "Unknown". An
                    // unreadable value is forced to 2, so it also ends up as "Unknown".
                    if (!RegistryHelper.ReadInt("RT64Install", out num))
                    {
                        num = 2;
                    }

                    text = "";
                    xmlElem = xmlDoc.CreateElement(text, "Architecture", text);
                    string value = ((num == 1) ? "64" : ((num != 0) ? "Unknown" : "32"));
                    val2 = xmlDoc.CreateCDataSection(value);
                    xmlElem.AppendChild(val2);
                    xmlNode.AppendChild(xmlElem);
                }
                catch (Exception ex)
                {
                    Module1.log("Get Architecture: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty4 = null;
                    if (RegistryHelper.ReadRegistryRT("ALLOWEDAPPS", out empty4) && !string.IsNullOrEmpty(empty4))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "ALLOWEDAPPS", text);
                        val2 = xmlDoc.CreateCDataSection(empty4);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get ALLOWEDAPPS: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty5;
                    // Integer settings are turned into text only after a successful read, so a
                    // stored 0 still appears as "0". A failed read gives an empty string and the
                    // element is skipped. num is shared by every integer read, and its value is
                    // ignored whenever a read fails.
                    if (RegistryHelper.ReadInt("ALLOWEDAPPSHASH", out num))
                    {
                        empty5 = num.ToString();
                    }
                    else
                    {
                        empty5 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty5))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "ALLOWEDAPPSHASH", text);
                        val2 = xmlDoc.CreateCDataSection(empty5);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get ALLOWEDAPPSHASH: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty6 = null;
                    if (RegistryHelper.ReadRegistryRT("filterByAllowedApps", out empty6) && !string.IsNullOrEmpty(empty6))
                    {
                        text = "";
                        // The value read as filterByAllowedApps is written under the uppercase
                        // element name FILTERBYALLOWEDAPPS, unlike the other settings, which keep
                        // their registry names.
                        xmlElem = xmlDoc.CreateElement(text, "FILTERBYALLOWEDAPPS", text);
                        val2 = xmlDoc.CreateCDataSection(empty6);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get FILTERBYALLOWEDAPPS: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty7 = null;
                    if (RegistryHelper.ReadRegistryRT("LASTCERTUPDATE", out empty7) && !string.IsNullOrEmpty(empty7))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "LASTCERTUPDATE", text);
                        val2 = xmlDoc.CreateCDataSection(empty7);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get LASTCERTUUPDATE: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty8;
                    if (RegistryHelper.ReadInt("timeoutSeconds", out num))
                    {
                        empty8 = num.ToString();
                    }
                    else
                    {
                        empty8 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty8))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "timeoutSeconds", text);
                        val2 = xmlDoc.CreateCDataSection(empty8);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get timeoutSeconds: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty9;
                    if (RegistryHelper.ReadInt("VALIDSERVER", out num))
                    {
                        empty9 = num.ToString();
                    }
                    else
                    {
                        empty9 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty9))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "VALIDSERVER", text);
                        val2 = xmlDoc.CreateCDataSection(empty9);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get VALIDSERVER: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty10;
                    if (RegistryHelper.ReadInt("RT1ONLINE", out num))
                    {
                        empty10 = num.ToString();
                    }
                    else
                    {
                        empty10 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty10))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "RT1ONLINE", text);
                        val2 = xmlDoc.CreateCDataSection(empty10);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get RT1ONLINE: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty11;
                    if (RegistryHelper.ReadInt("RT2ONLINE", out num))
                    {
                        empty11 = num.ToString();
                    }
                    else
                    {
                        empty11 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty11))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "RT2ONLINE", text);
                        val2 = xmlDoc.CreateCDataSection(empty11);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get RT2ONLINE: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty12;
                    if (RegistryHelper.ReadInt("LogLevel", out num))
                    {
                        empty12 = num.ToString();
                    }
                    else
                    {
                        empty12 = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(empty12))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "LogLevel", text);
                        val2 = xmlDoc.CreateCDataSection(empty12);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get LogLevel: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }

                try
                {
                    string empty13 = null;
                    if (RegistryHelper.ReadRegistryRT("Language", out empty13) && !string.IsNullOrEmpty(empty13))
                    {
                        text = "";
                        xmlElem = xmlDoc.CreateElement(text, "Language", text);
                        val2 = xmlDoc.CreateCDataSection(empty13);
                        xmlElem.AppendChild(val2);
                        xmlNode.AppendChild(xmlElem);
                    }
                }
                catch (Exception ex)
                {
                    Module1.log("Get Language: Error\n", LogType.WARNING);
                    Module1.log(ex.Message + "\n", LogType.WARNING);
                }
            }
            catch (Exception ex)
            {
                // Only a failure to create AgentData reaches this handler. Otherwise each
                // setting's own handler absorbs its error and the remaining settings are still
                // added.
                Module1.log("getAgentData: Error. ", LogType.FILE);
                Module1.log(ex.Message, LogType.FILE);
            }
            GC.KeepAlive(this);
            return xmlNode;
        }

        private bool isInitSessionMessage(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "initsessionmessage");
        }

        private bool isLunaProxy(string message)
        {
            return RTProcessHandler.containsXmlTag(message, "actionmessagecsp_p_1_0");
        }

        /// <summary>
        /// Only the disposing path calls cleanup; a call with false does nothing, which follows the
        /// standard dispose pattern of touching managed state only from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void cleanup()
        {

        }
    }
}
