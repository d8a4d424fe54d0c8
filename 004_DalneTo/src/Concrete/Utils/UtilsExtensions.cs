/*
 * Resolves per-user Windows data folders and reports whether a configured browser extension is
 * present and enabled in Chrome, Edge or Internet Explorer. A process id is turned into its
 * owner's SID through the process token, and that SID selects the user's hive under HKEY_USERS,
 * where the AppData or Local AppData value is read. Chrome and Edge share one routine that parses
 * candidate JSON preference files and looks up configured extension ids, while Internet Explorer
 * is checked through registered browser helper objects and per-user Ext\Settings values. Each
 * public method catches its own exceptions, logs them and returns false or a status instead of
 * throwing.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelveDex.Constants;
using TelveDex.Helpers;
using DalneTo.Abstract.Utils;
using DalneTo.Helpers;
using CalsaVex.Enums;
using TorriVo.Loggers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace DalneTo.Concrete.Utils
{
    public partial class UtilsExtensions : IUtilsExtensions
    {
        /// <summary>
        /// Chains FindSIDByPID and FindAppDataPathBySID. The out path stays null when the SID
        /// lookup fails, but becomes an empty string when the SID is found and the registry lookup
        /// fails, because the second method resets it.
        /// </summary>
        public bool FindAppDataPathByPID(int pid, AppDataFolder folder, out string path)
        {
            bool result = false;
            path = null;
            try
            {
                LogManager.Debug("INIT FindAppDataPathBy with new method");
                string sid = null;
                if (!FindSIDByPID(pid, out sid))
                {
                    LogManager.Error("Unable FindSIDByPID");
                }
                else
                {
                    if (FindAppDataPathBySID(sid, folder, out path))
                    {
                        LogManager.Info("FindAppDataPathBy with new method: path found is " + path);
                        result = true;
                    }
                    else
                    {
                        LogManager.Error("Unable FindAppDataPathBySID");
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("FindAppDataPathBy: Unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }
            return result;
        }
        /// <summary>
        /// Builds the per-user shell folder key from a configured template and reads one named
        /// value from it. It returns true only when the key exists and the value is non-null.
        /// </summary>
        public bool FindAppDataPathBySID(string sid, AppDataFolder folder, out string path)
        {
            bool result = false;
            path = string.Empty;
            RegistryKey key = null;
            try
            {
                LogManager.Debug("FindAppDataPathBySID: init");
                // Every folder value other than AppData, not only LocalAppData, selects the "Local
                // AppData" value.
                string target = "Local AppData";
                if (folder == AppDataFolder.AppData)
                {
                    target = "AppData";
                }
                // The first occurrence of the tag placeholder in the template is replaced by the
                // SID. If the tag is absent, IndexOf returns -1 and Remove throws
                // ArgumentOutOfRangeException, which the catch below logs before returning false.
                int idx = Constants.RegKeyFolders.IndexOf(Constants.RegKeyFoldersTag);
                string keyPath = Constants.RegKeyFolders.Remove(idx, Constants.RegKeyFoldersTag.Length).Insert(idx, sid);
                // OpenSubKey returns null when the path does not exist under HKEY_USERS, for
                // example when that user's hive is not loaded. That case is logged and yields
                // false.
                key = Registry.Users.OpenSubKey(keyPath);
                if (key != null)
                {
                    // GetValue without options expands environment variables in expandable string
                    // values, so the returned path holds no %VAR% tokens.
                    object found = key.GetValue(target);
                    if (found != null)
                    {
                        LogManager.Info("FindAppDataPathBySID: local path is " + found.ToString());
                        path = found.ToString();
                        result = true;
                    }
                    else
                    {
                        LogManager.Error("FindAppDataPathBySID: found key but not contains value");
                    }
                }
                else
                {
                    LogManager.Error("FindAppDataPathBySID: key is null");
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("FindAppDataPathBySID: Unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }
            finally
            {
                // Closing in finally releases the key on every path, including the exception path.
                if (key != null)
                {
                    key.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// A PID with no running process makes GetProcessById throw ArgumentException. That
        /// exception is caught below, so the method returns false with sid left empty.
        /// </summary>
        public bool FindSIDByPID(int pid, out string sid)
        {
            bool result = false;
            sid = string.Empty;
            try
            {
                Process process = Process.GetProcessById(pid);
                if (process == null)
                {
                    LogManager.Error("FindSIDBy: process not found");
                    return result;
                }
                IntPtr TokenHandle = IntPtr.Zero;
                int TokenInfLength = 0;
                int ReturnLength;
                // Open the access token associated with the process.
                if (Advapi32Helper.OpenProcessToken(process.Handle, 0x0008, ref TokenHandle) == 0)
                {
                    LogManager.Error("FindSIDBy: failing when accessing to process token");
                    return result;
                }
                // This first call passes a null buffer of length 0 only to learn the required
                // size, which comes back in TokenInfLength. It is expected to fail, so a success
                // here means no size was obtained and the method gives up.
                if (Advapi32Helper.GetTokenInformation(TokenHandle, TOKEN_INFORMATION_CLASS.TokenUser, IntPtr.Zero, TokenInfLength, out TokenInfLength))
                {
                    LogManager.Error("FindSIDBy: cannot found usertoken.");
                    return result;
                }
                // The buffer is freed after the second call whether or not that call succeeds.
                IntPtr TokenUser = Marshal.AllocHGlobal(TokenInfLength);
                if (TokenUser != IntPtr.Zero)
                {
                    bool Success = Advapi32Helper.GetTokenInformation(TokenHandle, TOKEN_INFORMATION_CLASS.TokenUser, TokenUser, TokenInfLength, out ReturnLength);
                    if (Success)
                    {
                        // The SID pointer in TOKEN_USER points into the TokenUser buffer, so the
                        // string conversion must happen before FreeHGlobal releases it.
                        TOKEN_USER tokenUser = (TOKEN_USER)Marshal.PtrToStructure(TokenUser, typeof(TOKEN_USER));
                        IntPtr pstr = IntPtr.Zero;
                        bool success = Advapi32Helper.ConvertSidToStringSid(tokenUser.User.Sid, out pstr);
                        // ConvertSidToStringSid allocates the string with LocalAlloc, which is why
                        // LocalFree releases it right after it is copied. PtrToStringAuto matches
                        // the CharSet.Auto of the import.
                        sid = Marshal.PtrToStringAuto(pstr);  // your SID
                        Kernel32Helper.LocalFree(pstr);
                        LogManager.Info("FindSIDBy: sid found is " + sid);
                        result = true;
                    }
                    Marshal.FreeHGlobal(TokenUser);
                }
                else
                {
                    LogManager.Error("FindSIDBy: failing when gettings the token information.");
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("FindSIDBy: Unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Check extension into Google Chrome.
        /// </summary>
        /// <param name="path">path where check if exists the file with extension.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        public ExtensionStatus checkExtensionInChrome(string path)
        {
            // The base path, the browser-specific path and each file name are joined without
            // adding separators, so the constants must carry their own.
            return CheckExtension(
                path,
                Constants.CH_path,
                Constants.CH_filenames,
                Constants.CH_ExtensionIds);
        }

        /// <summary>
        /// Check extension into Microsoft Edge.
        /// </summary>
        /// <param name="path">path where check if exists the file with extension.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        public ExtensionStatus checkExtensionInEdge(string path)
        {
            // Edge goes through the same lookup as Chrome and differs only in its path, file names
            // and extension ids.
            return CheckExtension(
                path,
                Constants.Edge_path,
                Constants.Edge_filenames,
                Constants.Edge_ExtensionIds);
        }

        /// <summary>
        /// Check extension into Internet Explorer.
        /// </summary>
        /// <param name="sid">user S-ID whose settings are checked.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        public ExtensionStatus checkExtensionInIExplorer(string sid)
        {
            // The status comes from HKLM registration plus per-user settings. No matching helper
            // or a null subkey list gives Disabled, a registered helper gives Installed or
            // Enabled, and an unexpected error gives NotFound.
            ExtensionStatus result = ExtensionStatus.NotFound;
            try
            {
                // Each subkey name under the configured helper key is treated as a CLSID and
                // resolved to its ProgId.
                string[] subkeys = RegistryHelper.GetKeyNames(Registry.LocalMachine, Constants.RegKeyFolderBrowserHelper);
                if (subkeys != null)
                {
                    string bhoClassId = null;
                    Object progId = null;
                    foreach (string subkeyName in subkeys)
                    {
                        LogManager.Debug("SubkeyName " + subkeyName);
                        // The empty value name reads the key's default value.
                        progId = RegistryHelper.Read(Registry.LocalMachine, string.Format(@"Software\Classes\CLSID\{0}\ProgId", subkeyName), "");
                        if(progId == null)
                        {
                            LogManager.Error("Subkey not found");
                            continue;
                        }
                        LogManager.Debug("progId " + progId.ToString());
                        // progId holds a string, so Equals is an ordinal, case-sensitive
                        // comparison with the constant. The first match ends the search.
                        if (progId.Equals(Constants.RT_BHO))
                        {
                            bhoClassId = subkeyName;
                            LogManager.Debug("bhoClassId " + bhoClassId);
                            break;
                        }
                    }
                    if(string.IsNullOrEmpty(bhoClassId))
                    {
                        // A missing helper registration reports Disabled, not NotFound.
                        return ExtensionStatus.Disabled;
                    }
                    // RT BHO found
                    // installed by default
                    try
                    {
                        // installed
                        result = ExtensionStatus.Installed;
                        // Installed stays the result when the per-user settings key is absent or
                        // none of the enabling conditions below hold.
                        LogManager.Debug("By default, installed");
                        // get status
                        string keyPath = string.Format("{0}\\Software\\Microsoft\\Windows\\CurrentVersion\\Ext\\Settings\\{1}", sid, bhoClassId);
                        if (RegistryHelper.PathExists(Registry.Users, keyPath))
                        {
                            LogManager.Debug("Ext - Settings found");
                            // Get status value
                            bool newInstallPromptCount = false;
                            bool flags = false;
                            int flagsValue = -1;
                            if (RegistryHelper.Read(Registry.Users, keyPath, "NewInstallPromptCount") != null)
                            {
                                newInstallPromptCount = true;
                            }
                            object flagsResult = RegistryHelper.Read(Registry.Users, keyPath, "Flags");
                            if (flagsResult != null)
                            {
                                flags = true;
                                // A Flags value that is not a DWORD makes this cast throw. The
                                // inner catch logs it, and the result stays Installed.
                                flagsValue = (int)flagsResult;
                            }
                            // In this case, we must discriminate
                            if (
                                (newInstallPromptCount && !flags) ||
                                (flags && flagsValue == 64) ||
                                (flags && flagsValue == 1)
                                )
                            {
                                // Enabled is chosen when NewInstallPromptCount exists without
                                // Flags, or when Flags equals 64 or 1. For example, Flags 0 keeps
                                // Installed, and Flags 64 gives Enabled whether or not
                                // NewInstallPromptCount exists.
                                result = ExtensionStatus.Enabled;
                            }
                            
                        }
                    }
                    catch(Exception ex)
                    {
                        LogManager.Error("Error getting status.", ex);
                        LogManager.Debug(ex.StackTrace);
                    }
                }
                else
                {
                    LogManager.Debug("Key is null");
                    result = ExtensionStatus.Disabled;
                }
            }
            catch (Exception ex)
            {
                result = ExtensionStatus.NotFound;
                LogManager.Error("Unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Read the fie to know about Firefox profiles.
        /// </summary>
        /// <param name="filename">file to check</param>
        /// <param name="profilePath">profile path</param>
        /// <returns></returns>
        private bool readFFProfilesFile(string filename, out string profilePath)
        {
            profilePath = string.Empty;
            try
            {
                using(StreamReader sr = new StreamReader(filename))
                {
                    if(sr == null)
                    {
                        LogManager.Error("readFFProfilesFile: cannot open the file " + filename);
                        return false;
                    }
                    // The scan keeps the most recent Path= value and stops at the first Default=
                    // line. For "Path=Profiles/a.default" then "Default=1" the result is
                    // "Profiles/a.default". If Default= comes first, as in "Default=Profiles/x",
                    // the result is "Profiles/x/". With no Default= line, the last Path= in the
                    // file wins.
                    string tagPath = "Path=";
                    string tagDefault = "Default=";
                    string lastPath = string.Empty;
                    string line = string.Empty;
                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();
                        if (line == "") continue;
                        // The prefix test compares only the tag's length, so a line shorter than
                        // the tag never matches.
                        if (string.Compare(line, 0, tagPath, 0, tagPath.Length) == 0)
                        {
                            lastPath = line.Substring(tagPath.Length);
                        }
                        else if(string.Compare(line, 0, tagDefault, 0, tagDefault.Length) == 0)
                        {
                            if(!string.IsNullOrEmpty(lastPath))
                            {
                                break;
                            }
                            lastPath = line.Substring(tagDefault.Length) + "/";
                            break;
                        }
                    }
                    LogManager.Info("readFFProfilesFile:lastpath found [" + lastPath + "]");
                    profilePath = lastPath;
                    return !string.IsNullOrEmpty(profilePath);
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("readFFProfilesFile: unexpected error.", ex);
                LogManager.Debug(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Files are tried in array order until one contains a configured extension id. Ids are
        /// checked in array order, and the first present id decides the result.
        /// </summary>
        private ExtensionStatus CheckExtension(string basePath, string specificPath, string[] filenames, string[] extensionsIds)
        {
            ExtensionStatus result = ExtensionStatus.NotFound;
            JObject o = null;
            JObject extensions = null;
            JObject settings = null;

            bool isFound = false;
            bool isFinish = false;
            try
            {
                for (int i = 0; i < filenames.Length && !isFinish; i++)
                {
                    LogManager.Debug("test filename -> " + filenames[i]);
                    string filePath = basePath + specificPath + filenames[i];
                    LogManager.Debug("test filePath -> " + filePath);
                    try
                    {
                        // Resetting o keeps a file that fails to open or parse from reusing the
                        // previous file's object.
                        o = null;
                        // Missing files, malformed JSON and a root that is not an object (which
                        // fails the cast) are all swallowed here, and the loop moves to the next
                        // file name.
                        using (StreamReader r = File.OpenText(filePath))
                        using (JsonTextReader reader = new JsonTextReader(r))
                            o = (JObject)JToken.ReadFrom(reader);
                    }
                    catch { }
                    if (o == null)
                    {
                        LogManager.Error(filePath + "not found");
                        continue;
                    }
                    // Each node is read by name; if a node is absent it is null and the next file
                    // is tried.
                    extensions = (JObject)o["extensions"];
                    // A node that exists but is not an object makes the cast throw, which the
                    // outer catch turns into NotFound.
                    if (extensions == null)
                    {
                        LogManager.Error("extensions node not found");
                        continue;
                    }
                    settings = (JObject)extensions["settings"];
                    if (settings == null)
                    {
                        LogManager.Error("settings node not found");
                        continue;
                    }
                    if (extensionsIds != null)
                    {
                        for (int j = 0; j < extensionsIds.Length; j++)
                        {
                            LogManager.Debug("check extension id: " + extensionsIds[j]);
                            if (settings.Property(extensionsIds[j]) != null)
                            {
                                // FirstOrDefault on the property yields its value, the extension's
                                // settings object.
                                JObject extension = (JObject)settings.Property(extensionsIds[j]).FirstOrDefault();
                                LogManager.Debug("extension id " + extensionsIds[j] + " found!");
                                // A state of 1 gives Enabled and any other number gives Installed.
                                // A missing state property throws, which ends in NotFound.
                                result = extension.Property("state").Value.ToObject<int>() == 1 ? ExtensionStatus.Enabled : ExtensionStatus.Installed;
                                isFinish = true;
                                isFound = true;
                                break;
                            }
                        }
                    }
                }
                // When no id is found in any readable file, including when no file could be read
                // at all, the result is Disabled rather than NotFound.
                if (!isFound)
                    result = ExtensionStatus.Disabled;
            }
            catch (Exception ex)
            {
                result = ExtensionStatus.NotFound;
                LogManager.Error("Unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }

            return result;
        }
    }
}
