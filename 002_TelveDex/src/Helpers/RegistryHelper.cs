/*
 * Reads, writes and deletes registry values under the service's fixed subkeys in HKLM, HKEY_USERS
 * and HKCU. Public entry points resolve a subkey, either from a RegistryEntryPathOption or a fixed
 * constant, and pass it to the ReadBySpecifications, WriteBySpecifications or
 * DeleteBySpecifications methods. These catch any exception, log it and return false. They in turn
 * call Read, Write and Delete, which do the key work while holding the shared KeyLock and wrap
 * failures in RegistryHelperCannotPerformOperationsException. Value names are matched
 * case-insensitively on read and delete, so the same name works on case-sensitive registries too.
 */
using Microsoft.Win32;
using TelveDex.Constants;
using TelveDex.Enums;
using TorriVo.Loggers;
using System;
using System.Linq;
using System.Security;
using System.Security.AccessControl;

namespace TelveDex.Helpers
{
    /// <summary>
    /// Thrown by Read, Write, Delete and GetKeyNames around the original error; the Specifications
    /// methods catch it and turn it into a logged false.
    /// </summary>
    public class RegistryHelperCannotPerformOperationsException : Exception
    {
        public RegistryHelperCannotPerformOperationsException()
        {
        }

        public RegistryHelperCannotPerformOperationsException(string message)
            : base(message)
        {
        }

        public RegistryHelperCannotPerformOperationsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public static class RegistryHelper
    {
        // Mono: closing any key handle drops the handle other threads hold on the same key, so key use is serialized.
        private static readonly object KeyLock = new object();
        public const string REGISTRY_SEPARATOR = "\\";

        #region public methods new format
        // All EllaRen methods ony from here on
        #region Check
        public static bool CheckRegistryRT()
        {
            // Returns true only if HKLM\SubKeyRT can be opened; an error while opening is logged
            // and also gives false.
            return RegistryHelper.PathExists(Registry.LocalMachine, Constants.Constants.SubKeyRT);
        }

        #endregion

        #region Read methods
        /// <summary>
        /// Standard, Shared, MACHINE and SOFTWARE have the same value as RT, so they all read from
        /// SubKeyRT. An undefined option throws ArgumentException before ReadBySpecifications is
        /// reached, so the caller gets that exception rather than false. Asking for T=int when the
        /// value is stored as a string fails the unboxing cast, which is logged and returns false
        /// with value set to 0.
        /// </summary>
        public static bool ReadRegistryRT<T>(string keyName, RegistryEntryPathOption pathOption, out T value)
        {
            string subKey = GetSubkeyByPathOption(pathOption);
            return RegistryHelper.ReadBySpecifications<T>(keyName, Registry.LocalMachine, subKey, out value);
        }

        #endregion

        #region Write methods
        /// <summary>
        /// Writes into HKLM, so the key is created if it is missing; this needs administrator
        /// rights.
        /// </summary>
        public static bool WriteRegistryRT(string keyName, RegistryEntryPathOption pathOption, object value)
        {
            string subKey = GetSubkeyByPathOption(pathOption);
            return RegistryHelper.WriteBySpecifications(keyName, value, Registry.LocalMachine, subKey);
        }
        #endregion

        #region Delete methods
        /// <summary>
        /// Removes only the named value under the resolved subkey and leaves the key itself in
        /// place.
        /// </summary>
        public static bool DeleteRegistryRT(string keyName, RegistryEntryPathOption pathOption, object value)
        {
            string subKey = GetSubkeyByPathOption(pathOption);
            return RegistryHelper.DeleteBySpecifications(Registry.LocalMachine, subKey, keyName);
        }

        #endregion
        #endregion
        #region public methods


        #region Read
        /// <summary>
        /// Cast to string, so a DWORD value (boxed int) fails the cast and returns false.
        /// </summary>
        [Obsolete("This method is obsolete. Call ReadRegistryRT<T> instead", false)]
        public static bool ReadRegistryRT(string keyname, out string value)
        {
            return RegistryHelper.ReadBySpecifications<string>(keyname,Registry.LocalMachine, Constants.Constants.SubKeyRT, out value);
        }

        #endregion

        #region Write
        [Obsolete("This method is obsolete. Call WriteRegistryRT<T> instead", false)]
        public static bool WriteRegistryRT(string keyname, object value)
        {
            return RegistryHelper.WriteBySpecifications(keyname, value, Registry.LocalMachine, Constants.Constants.SubKeyRT);
        }

        #endregion

        #region Delete
        [Obsolete("This method is obsolete. Call DeleteRegistryRT<T> instead", false)]
        public static bool DeleteRegistryRT(string keyname)
        {
            return RegistryHelper.DeleteBySpecifications(Registry.LocalMachine, Constants.Constants.SubKeyRT, keyname);
        }
        #endregion
        #endregion

        #region RTUpdate Methods
        [Obsolete("This method is obsolete. Call ReadRegistryRT<T> instead", false)]
        public static bool ReadRegistryRTUpdate(string keyname, out string value)
        {
            return RegistryHelper.ReadBySpecifications<string>(keyname, Registry.LocalMachine, Constants.Constants.SubkeyRTUpdate, out value);
        }


        #endregion
        #region RTUpdate Methods
        [Obsolete("This method is obsolete. Call WriteRegistryRT<T> instead", false)]
        public static bool WriteRegistryRTUpdate(string keyname, object value)
        {
            
            return RegistryHelper.WriteBySpecifications(keyname, value, Registry.LocalMachine, Constants.Constants.SubkeyRTUpdate);

        }


        #endregion

        #region ReadInt
        [Obsolete("This method is obsolete. Call ReadRegistryRT<T> instead", false)]
        public static bool ReadInt(string keyname, out int value)
        {
            return RegistryHelper.ReadBySpecifications<int>(keyname, Registry.LocalMachine, Constants.Constants.SubKeyRT, out value);
        }



        #endregion

        #region User Registry
        /// <summary>
        /// Looks under HKEY_USERS\&lt;userSID&gt;\SubKeyRT, so the value is found only while that
        /// user's hive is loaded there.
        /// </summary>
        public static bool ReadRegistryFromUser(string keyname, string userSID, out object value)
        {
            string subkey = userSID+"\\"+Constants.Constants.SubKeyRT;
            return RegistryHelper.ReadBySpecifications(keyname, Registry.Users, subkey, out value);
        }

        /// <summary>
        /// userSID is formatted with its ToString, so a SecurityIdentifier or a plain string both
        /// give the SID text in the path.
        /// </summary>
        public static bool WriteRegistryFromUser(string keyname, object userSID, object value)
        {
            string subKey = string.Format("{0}\\{1}", userSID, Constants.Constants.SubKeyRT);
            return RegistryHelper.WriteBySpecifications(keyname, value, Registry.Users, subKey);
        }        

        /// <summary>
        /// Uses the hive of the account the process runs as, not the interactive user's.
        /// </summary>
        public static bool ReadRegistryFromCurrentUser(string keyname, out object value)
        {
            return RegistryHelper.ReadBySpecifications(keyname, Registry.CurrentUser, Constants.Constants.SubKeyRT, out value);
        }

        public static bool WriteRegistryFromCurrentUser(string keyname, object value)
        {
            return RegistryHelper.WriteBySpecifications(keyname, value, Registry.CurrentUser, Constants.Constants.SubKeyRT);
        }

        #endregion
        #region private methods
        /// <summary>
        /// Any error from OpenSubKey, such as denied access, is logged and reported as false, the
        /// same as a missing key.
        /// </summary>
        public static bool PathExists(RegistryKey baseRegistry, string path)
        {
            lock (KeyLock)
            {
            bool pathExists = false;
            try
            {
                using (RegistryKey rk = baseRegistry.OpenSubKey(path))
                {
                    if (rk != null)
                    {
                        pathExists = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to check path exists", e);
            }
            return pathExists;
            }
        }

        /// <summary>
        /// CreateSubKey creates every missing level of the path, and the returned handle is closed
        /// at once because only the key's existence matters here.
        /// </summary>
        public static void CreatePath(RegistryKey baseRegistry, string path)
        {
            lock (KeyLock)
            {
            try
            {
                baseRegistry.CreateSubKey(path).Close();
            }
            catch
            {
                // Errors are deliberately ignored
            }
            }
        }

        /// <summary>
        /// DeleteSubKey fails when the key has subkeys or does not exist; both cases are only
        /// logged, so callers cannot tell success from failure.
        /// </summary>
        public static void DeletePath(RegistryKey baseRegistry, string path)
        {
            lock (KeyLock)
            {
            try
            {
                baseRegistry.DeleteSubKey(path);
            }
            catch(Exception e)
            {
                LogManager.Error("An error occurred trying to delete path " + path, e);
            }
            }
        }

        /// <summary>
        /// Returns the names of child keys, not values, or null when the subkey cannot be opened.
        /// An exception from OpenSubKey itself is raised outside the try and reaches the caller
        /// unwrapped.
        /// </summary>
        public static string[] GetKeyNames(RegistryKey baseRegistryKey, string subKey)
        {
            lock (KeyLock)
            {
            RegistryKey rk = baseRegistryKey.OpenSubKey(subKey);
            if (rk == null)
            {
                return null;
            }
            try
            {
                return rk.GetSubKeyNames();
            }
            catch (Exception e)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido leer del registro", e);
            }
            finally
            {
                rk.Close();
            }
            }
        }


        /// <summary>
        /// Returns true only when a value was found and cast to T; a missing key or value gives
        /// false with value left at default(T). The cast unboxes, so the type must match exactly: a
        /// DWORD read as long throws, is logged, and returns false.
        /// </summary>
        public static bool ReadBySpecifications<T>(string keyname, RegistryKey baseRegistryKey, string subKey, out T value)
        {
            value = default(T);


            try
            {
                object returnedValue = Read(baseRegistryKey, subKey, keyname);
                value = returnedValue == null ? default(T) : (T)returnedValue;
                return returnedValue == null ? false : true;

            }
            catch (Exception e)
            {
                LogManager.Error("Error reading Registry entry with name " + keyname, e);
                return false;
            }
        }

        /// <summary>
        /// A string is stored as REG_SZ and an int as REG_DWORD; any other type is passed as
        /// Unknown so SetValue infers the kind, e.g. a byte[] becomes binary.
        /// </summary>
        public static bool WriteBySpecifications(string keyname, object value, RegistryKey baseRegistryKey, string subKey)
        {

            try
            {
                RegistryValueKind kind = RegistryValueKind.Unknown;
                if (value is string)
                {
                    kind = RegistryValueKind.String;
                }
                else if (value is int)
                {
                    kind = RegistryValueKind.DWord;
                }

                return RegistryHelper.Write(baseRegistryKey, subKey, keyname, value, kind);
            }
            catch (Exception e)
            {
                LogManager.Error("Error writing Registry entry with name " + keyname, e);
                return false;
            }

        }

        /// <summary>
        /// False means either that no value with that name existed or that the delete failed; the
        /// log shows which.
        /// </summary>
        public static bool DeleteBySpecifications(RegistryKey baseRegistryKey, string subKey, string keyname)
        {

            try
            {
                return RegistryHelper.Delete(baseRegistryKey, subKey, keyname);
            }
            catch (Exception e)
            {
                LogManager.Error("Error deleting Registry entry with name " + keyname, e);
                return false;
            }
        }

        /// <summary>
        /// Returns null when the subkey or the value is missing; other failures come back as the
        /// wrapped exception.
        /// </summary>
        public static object Read(RegistryKey baseRegistryKey, string subKey, string keyName)
        {
            lock (KeyLock)
            {
            RegistryKey rk = baseRegistryKey.OpenSubKey(subKey);
            // Si la clave no existe retornamos null
            if (rk == null)
            {
                return null;
            }

            try
            {
                // Windows names are case-insensitive, so the upper-case lookup finds "AgentMode"
                // directly. Where names are case-sensitive it returns null and the scan below
                // finds "AgentMode" from keyName "agentmode".
                object value = rk.GetValue(keyName.ToUpper());
                // Mono: value names are case-sensitive there, so look the name up whatever its case.
                string name = value == null ? rk.GetValueNames().FirstOrDefault(n => string.Equals(n, keyName, StringComparison.OrdinalIgnoreCase)) : null;
                return name == null ? value : rk.GetValue(name);
            }
            catch (Exception e)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido leer del registro", e);
            }
            finally
            {
                // Closes the key even when the read throws; this runs before the lock is released.
                rk.Close();
            }
            }
        }

        /// <summary>
        /// Opens the key writable and deletes the first value whose name matches without regard to
        /// case. If the path is missing, rk is null and the resulting exception is wrapped like any
        /// other error.
        /// </summary>
        public static bool Delete(RegistryKey baseRegistry, string path, string keyname)
        {
            lock (KeyLock)
            {
            try
            {
                RegistryKey rk = baseRegistry.OpenSubKey(path, writable: true);
                // si la clave a borrar existe la eliminamos
                // Mono: value names are case-sensitive there, so match the name whatever its case.
                string name = rk.GetValueNames().FirstOrDefault(n => string.Equals(n, keyname, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                {
                    rk.DeleteValue(name);
                    rk.Close();
                    return true;

                }

                else
                {
                    rk.Close();
                    return false;
                }

            }
            catch (Exception e)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido eliminar en el registro", e);
            }
            }
        }

        /// <summary>
        /// Returns true on success and throws the wrapped exception otherwise; it never returns
        /// false itself.
        /// </summary>
        private static bool Write(RegistryKey baseRegistry, string path, string KeyName, object Value, RegistryValueKind kind)
        {
            lock (KeyLock)
            {
            try
            {
                // CreateSubKey opens the key or creates the whole path, so writes never fail for a
                // missing key; for HKLM this needs admin rights.
                // Closing the key writes it out, so other processes see the value.
                using (RegistryKey rk = baseRegistry.CreateSubKey(path))
                {
                    // Mono: SetValue rejects RegistryValueKind.Unknown, so let it infer the kind as .NET does.
                    if (kind == RegistryValueKind.Unknown) rk.SetValue(KeyName, Value); else rk.SetValue(KeyName, Value, kind);
                }
                return true;
            }
            catch (Exception e)
            {
                throw new RegistryHelperCannotPerformOperationsException("no se ha podido escribir en el registro", e);
            }
            }
        }
        /// <summary>
        /// Aliases that share RT's value reach the RT case; any other number, such as a cast 5,
        /// goes to the default and throws.
        /// </summary>
        private static string GetSubkeyByPathOption(RegistryEntryPathOption pathOption)
        {
            switch (pathOption)
            {
                case RegistryEntryPathOption.RT:
                    return Constants.Constants.SubKeyRT;

                case RegistryEntryPathOption.RTUpdate:
                    return Constants.Constants.SubkeyRTUpdate;

                case RegistryEntryPathOption.RTTLSTester:
                    return Constants.Constants.SubkeyRTTLSTester;

                default:
                    throw new ArgumentException("GetSubkeyByPathOption: RegistryEntryPathOption invalid");
            }


        }
    }
    #endregion

}
