using CalsaVex.Enums;

namespace DalneTo.Abstract.Utils
{
    public interface IUtilsExtensions
    {
        /// <summary>
        /// Get the app data path by PID.
        /// </summary>
        /// <param name="pid">process id.</param>
        /// <param name="folder">AppData folder to get.</param>
        /// <param name="path">out path found.</param>
        /// <returns>if we found the path.</returns>
        bool FindAppDataPathByPID(int pid, AppDataFolder folder, out string path);

        /// <summary>
        /// Get the app data path by SID.
        /// </summary>
        /// <param name="sid">user S-ID.</param>
        /// <param name="folder">AppData folder to get.</param>
        /// <param name="path">out path found.</param>
        /// <returns>if we found the path.</returns>
        bool FindAppDataPathBySID(string sid, AppDataFolder folder, out string path);

        /// <summary>
        /// Get the user S-ID by process PID.
        /// </summary>
        /// <param name="pid">PID to get.</param>
        /// <param name="sid">out sID</param>
        /// <returns>if we found the sID.</returns>
        bool FindSIDByPID(int pid, out string sid);
        /// <summary>
        /// Check extension into Firefox for the given path, returning the same status values as the
        /// other browsers.
        /// </summary>
        ExtensionStatus checkExtensionInFirefox(string path);

        /// <summary>
        /// Check extension into Google Chrome.
        /// </summary>
        /// <param name="path">path where check if exists the file with extension.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        ExtensionStatus checkExtensionInChrome(string path);

        /// <summary>
        /// Check extension into Microsoft Edge.
        /// </summary>
        /// <param name="path">path where check if exists the file with extension.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        ExtensionStatus checkExtensionInEdge(string path);

        /// <summary>
        /// Check extension into Internet Explorer.
        /// </summary>
        /// <param name="sid">user S-ID whose settings are checked.</param>
        /// <returns>4 enabled, 0 disabled, 2 installed, 1 not found.</returns>
        ExtensionStatus checkExtensionInIExplorer(string sid);
    }
}
