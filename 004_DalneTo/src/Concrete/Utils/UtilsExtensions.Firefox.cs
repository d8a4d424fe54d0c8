using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelveDex.Constants;
using CalsaVex.Enums;
using TorriVo.Loggers;
using System;
using System.IO;
using System.Linq;

namespace DalneTo.Concrete.Utils
{
    public partial class UtilsExtensions
    {
        /// <summary>
        /// Check extension into Mozilla Firefox: profiles.ini gives the profile folder, whose
        /// extensions.json lists the add-ons.
        /// </summary>
        /// <param name="path">roaming AppData path of the user.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        public ExtensionStatus checkExtensionInFirefox(string path)
        {
            ExtensionStatus result = ExtensionStatus.NotFound;
            try
            {
                // '\' separates folders on Windows only; elsewhere it is mapped to the local one.
                string firefoxPath = (path + Constants.FF_path).Replace('\\', Path.DirectorySeparatorChar);
                string profilePath;
                if (!readFFProfilesFile(firefoxPath + Constants.FF_profiles_filename, out profilePath))
                {
                    LogManager.Error("checkExtensionInFirefox: profile not found");
                    return result;
                }
                // A relative profile path is relative to the Firefox folder; an absolute one stays.
                string filePath = Path.Combine(firefoxPath, profilePath, Constants.FF_extensions_filename);
                LogManager.Debug("checkExtensionInFirefox: filePath -> " + filePath);
                JObject o;
                using (StreamReader r = File.OpenText(filePath))
                using (JsonTextReader reader = new JsonTextReader(r))
                    o = (JObject)JToken.ReadFrom(reader);
                JToken addon = o["addons"].FirstOrDefault(a => (string)a["id"] == Constants.FirefoxExtensionId);
                // Listed and active means Enabled, listed only Installed; not listed is Disabled.
                result = addon == null ? ExtensionStatus.Disabled : (bool)addon["active"] ? ExtensionStatus.Enabled : ExtensionStatus.Installed;
            }
            catch (Exception ex)
            {
                result = ExtensionStatus.NotFound;
                LogManager.Error("checkExtensionInFirefox: unexpected error", ex);
                LogManager.Debug(ex.StackTrace);
            }
            return result;
        }
    }
}
