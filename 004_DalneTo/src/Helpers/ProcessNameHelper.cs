/*
 * Maps process names to short browser codes and resolves an executable's original file name from
 * its version resource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DalneTo.Helpers
{
    public static class ProcessNameHelper
    {
        /// <summary>
        /// The codes referenced here are compile-time constants, so declaring them below causes no
        /// initialization-order problem. The NONE entry has an empty list, so lookups never match
        /// it.
        /// </summary>
        public static Dictionary<string, List<string>> ProcessTypes = new Dictionary<string, List<string>> {
                                                     {NoBrowser, new List<string>() { }},
                                                     {IEBrowser, new List<string> {"IEXPLORE", "IEXPLORE.EXE"}},
                                                     {ChromeBrowser, new List<string> {"chrome"}},
                                                     {EdgeBrowser, new List<string> {"msedge"}},
                                                     {FirefoxBrowser, new List<string> {"firefox", "firefox.exe", "firefox-bin", "firefox.real", "iceweasel"}},
                                                };
        private const string NoBrowser = "NONE";
        public const string IEBrowser = "IE";
        public const string ChromeBrowser = "CH";
        public const string EdgeBrowser = "EDGE";
        public const string FirefoxBrowser = "FF";

        /// <summary>
        /// Get the original name from a file.
        /// </summary>
        /// <param name="filePath">file path.</param>
        /// <returns></returns>
        public static string GetOriginalName(string filePath)
        {
            string result = string.Empty;
            try
            {
                // A null OriginalFilename falls back to the file's name, while an empty one, or
                // any exception, falls through to the input path in finally.
                result = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath).OriginalFilename ?? new FileInfo(filePath).Name;
            }
            catch (Exception)
            {
            }
            finally
            {
                if(string.IsNullOrEmpty(result))
                {
                    result = filePath;
                }
            }
            return result;
        }

        /// <summary>
        /// Get the browser type for one process opened.
        /// </summary>
        /// <param name="processName">process name.</param>
        /// <returns></returns>
        public static string GetBrowserType(string processName)
        {
            processName = Path.GetFileNameWithoutExtension(processName);
            // The input is stripped of directory and extension and compared case-insensitively, so
            // "C:\x\Chrome.exe" becomes "Chrome" and matches "chrome", giving "CH". With no match
            // the default pair has a null key, and the method returns "NONE".
            KeyValuePair<string, List<string>> pair = ProcessTypes.FirstOrDefault(x => x.Value.Any(v => v.ToLowerInvariant().Equals(processName.ToLowerInvariant())));
            return pair.Key ?? NoBrowser;
        }

        
    }
}
