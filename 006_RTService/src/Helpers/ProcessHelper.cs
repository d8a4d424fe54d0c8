/*
 * Classifies a process path or name as Internet Explorer, Chrome or Edge by lowercasing its file
 * name and comparing the browser type code from ProcessNameHelper. Blank input is never a browser.
 */
using DalneTo.Helpers;
using System.IO;

namespace RTService.Helpers
{
    public static class ProcessHelper
    {
        /// <summary>
        /// Path.GetFileName drops the folders, so a full path and a bare file name give the same
        /// lookup.
        /// </summary>
        private static bool CheckProcess(string process, string expectedBrowserType) =>
            ProcessNameHelper.GetBrowserType(Path.GetFileName(process).ToLower()).Equals(expectedBrowserType);

        public static bool IsIExplorer(string process)
        {
            if (string.IsNullOrWhiteSpace(process)) return false;
            return CheckProcess(process, "IE");
        }

        public static bool IsChrome(string process)
        {
            if (string.IsNullOrWhiteSpace(process)) return false;
            return CheckProcess(process, "CH");
        }

        public static bool IsEdge(string process)
        {
            if (string.IsNullOrWhiteSpace(process)) return false;
            return CheckProcess(process, "EDGE");
        }
    }

}
