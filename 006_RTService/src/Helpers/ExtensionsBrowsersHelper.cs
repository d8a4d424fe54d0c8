/*
 * Checks whether the browser extension of a Chrome, Edge or Internet Explorer process is reporting
 * a URL, and reads or marks state on that process's monitor handle, looked up by PID. Chrome and
 * Edge go through ChromeMonitorHandle and Internet Explorer through IEMonitorHandle. Any other
 * process passes every check. Two static MemoryCache instances keep each PID's last non-blank URL
 * for ten seconds, so a brief blank reading does not count as an inactive extension. When the
 * extension looks inactive, a message template from the machine registry is filled in, shown
 * through cspUI, and the caller gets false.
 */
using hsmVirtual.utils;
using TelveDex.Constants;
using TelveDex.Enums;
using TelveDex.Helpers;
using RTCore;
using DalneTo.Helpers;
using System;
using System.Runtime.Caching;

namespace RTService.Helpers
{
    public class ExtensionsBrowsersHelper
    {
        /// <summary>
        /// Last non-blank URL per Chrome or Edge PID, keyed by the PID as a string; it is created
        /// on the first non-blank URL, so null means nothing has been cached yet.
        /// </summary>
        private static MemoryCache MemoryCache;
        
        /// <summary>
        /// Same cache for Internet Explorer PIDs, kept separate from the Chrome and Edge one.
        /// </summary>
        private static MemoryCache MemoryCacheIE;

        /// <summary>
        /// Returns the live URL, or the cached one when the live one is blank. Example: PID 1200
        /// reports a URL at t=0 and a blank at t=5, so the cached URL is returned; a blank at t=12
        /// comes back blank because the entry has expired.
        /// </summary>
        private static string GetCurrentChromeEdgeUrl(ChromeMonitorHandle chromeMonitorHandle)
        {
            string url = chromeMonitorHandle.getCurrentUrl();

            if (!string.IsNullOrWhiteSpace(url))
            {
                if (MemoryCache == null)
                {
                    MemoryCache = new MemoryCache("ChromeMonitorHandleUrls");
                }

                // Each non-blank reading overwrites the entry and resets its absolute expiry to
                // now plus 10 seconds.
                MemoryCache.Set(chromeMonitorHandle.getPid().ToString(), url, DateTimeOffset.Now.AddSeconds(10));
            }
            else
            {
                // If nothing was ever cached, or the entry has expired, the blank or null live
                // value is returned as it is.
                if (MemoryCache != null)
                {
                    if (MemoryCache.Contains(chromeMonitorHandle.getPid().ToString()))
                    {
                        url = (string)MemoryCache.Get(chromeMonitorHandle.getPid().ToString());
                    }
                }
            }

            return url;
        }

        /// <summary>
        /// Internet Explorer counterpart of GetCurrentChromeEdgeUrl, with the same 10-second
        /// fallback.
        /// </summary>
        private static string GetCurrentIEUrl(IEMonitorHandle ieMonitorHandle)
        {
            string url = ieMonitorHandle.getCurrentUrl();

            if (!string.IsNullOrWhiteSpace(url))
            {
                if (MemoryCacheIE == null)
                {
                    MemoryCacheIE = new MemoryCache("IEMonitorHandleUrls");
                }

                MemoryCacheIE.Set(ieMonitorHandle.getPid().ToString(), url, DateTimeOffset.Now.AddSeconds(10));
            }
            else
            {
                if (MemoryCacheIE != null)
                {
                    if (MemoryCacheIE.Contains(ieMonitorHandle.getPid().ToString()))
                    {
                        url = (string)MemoryCacheIE.Get(ieMonitorHandle.getPid().ToString());
                    }
                }
            }

            return url;
        }

        /// <summary>
        /// Validates whether the browser extension is active.
        /// </summary>
        /// <param name="processName">Name of the process.</param>
        /// <param name="PID">The pid.</param>
        /// <param name="cspUI">The CSP user interface.</param>
        /// <param name="container">Name of the container.</param>
        /// <param name="url">The URL can be valid only if extension is active</param>
        /// <param name="postData">The POST data can be valid only if extension is active</param>
        /// <param name="isBrowser">Determines whether by processName is a browser</param>
        /// <returns>
        ///   <c>true</c> if, processName is not a browser or ( processName is a browser and the extension is active ); 
        ///   otherwise <c>false</c>.
        /// </returns>
        public static bool ValidateExtensionAndGetUrlAndPostData(string processName, int PID, CspUI cspUI, string container, out string url, out string postData, out bool isBrowser)
        {
            // The out values start empty and false, so for a process that is not a browser the
            // caller gets empty strings and isBrowser false.
            url = string.Empty;
            postData = string.Empty;
            isBrowser = false;

            //check whether the extension is active
            //if is not active alert the user to intall
            if (ProcessHelper.IsChrome(processName) || ProcessHelper.IsEdge(processName))
            {
                isBrowser = true;
                ChromeMonitorHandle chromeMonitorHandle = ChromeMonitorHandle.getChromeMonitorHandle(PID);

                // The cached URL only decides whether the extension counts as active; on success
                // url is read live again further down, so it can still be blank when the cache
                // covered a gap.
                if (chromeMonitorHandle == null || string.IsNullOrWhiteSpace(GetCurrentChromeEdgeUrl(chromeMonitorHandle)))
                {
                    string messageInactiveExt;
                    // The template may hold [TAG_URL] and [TAG_MODE] placeholders, which are
                    // replaced below.
                    RegistryHelper.ReadRegistryRT("inactive_extension_msg", RegistryEntryPathOption.MACHINE, out messageInactiveExt);

                    string extensionUrl = string.Empty;
                    if (ProcessHelper.IsChrome(processName))
                    {
                        RegistryHelper.ReadRegistryRT("chrome_extension_url", RegistryEntryPathOption.MACHINE, out extensionUrl); ;
                    }
                    else if (ProcessHelper.IsEdge(processName))
                    {
                        RegistryHelper.ReadRegistryRT("edge_extension_url", RegistryEntryPathOption.MACHINE, out extensionUrl);
                    }

                    // Chrome and Edge get the store URL read for their browser and the mode
                    // "block".
                    messageInactiveExt = messageInactiveExt.Replace("[TAG_URL]", extensionUrl).Replace("[TAG_MODE]", "block");

                    // The filled message goes to the user interface, and returning false tells the
                    // caller to refuse the call.
                    cspUI.setShowUrl(messageInactiveExt, string.Empty);
                    return false;
                }
                else
                {
                    // The container name is set on the monitor before the URL and POST data are
                    // read.
                    chromeMonitorHandle.setContainerName(container);

                    url = chromeMonitorHandle.getCurrentUrl();
                    // The Chrome handle reads the body with getPostData; the IE handle uses
                    // getCurrentPostData.
                    postData = chromeMonitorHandle.getPostData();
                    return true;
                }
            }
            else if (ProcessHelper.IsIExplorer(processName))
            {
                isBrowser = true;
                IEMonitorHandle ieMonitorHandle = IEMonitorHandle.getIEMonitorHandle(PID);

                if (ieMonitorHandle == null || string.IsNullOrWhiteSpace(GetCurrentIEUrl(ieMonitorHandle)))
                {
                    string messageInactiveExt;
                    RegistryHelper.ReadRegistryRT("inactive_extension_msg", RegistryEntryPathOption.MACHINE, out messageInactiveExt);

                    // Internet Explorer only gets the mode "none"; [TAG_URL] is left as it is.
                    messageInactiveExt = messageInactiveExt.Replace("[TAG_MODE]", "none");

                    cspUI.setShowUrl(messageInactiveExt, string.Empty);
                    return false;
                }
                else
                {
                    ieMonitorHandle.setContainerName(container);

                    url = ieMonitorHandle.getCurrentUrl();
                    postData = ieMonitorHandle.getCurrentPostData();
                    return true;
                }
            }

            // A process that is not one of the three browsers always validates.
            return true;
        }

        /// <summary>
        /// Registers the authenticate host.
        /// </summary>
        /// <param name="processPath">The process path.</param>
        /// <param name="PID">The PID.</param>
        /// <param name="cspUI">The CSP user interface.</param>
        /// <returns>
        ///   <c>true</c> if the host was newly registered or the process is not a browser; otherwise, <c>false</c>.
        /// </returns>
        public static bool RegisterAuthenticateHost(string processPath, int PID, string SID, CspUI cspUI)
        {
            // The browser is resolved from the full path here, whereas
            // ValidateExtensionAndGetUrlAndPostData takes a process name.
            string processName = ProcessNameHelper.GetOriginalName(processPath);

            try
            {
                if (ProcessHelper.IsChrome(processName) || ProcessHelper.IsEdge(processName))
                {
                    ChromeMonitorHandle chromeMonitor = ChromeMonitorHandle.getChromeMonitorHandle(PID);
                    if (chromeMonitor != null && !string.IsNullOrWhiteSpace(chromeMonitor.getCurrentUrl()))
                    {
                        // Uri needs an absolute URL; a relative or malformed one throws, the catch
                        // below swallows it, and the method returns false.
                        Uri urlCurrentUri = new Uri(chromeMonitor.getCurrentUrl());
                        // The host list lives on the monitor handle of this PID, so the same host
                        // seen in another Chrome process registers again.
                        if (!chromeMonitor.authenticatedHosts.Contains(urlCurrentUri.Host))
                        {
                            chromeMonitor.authenticatedHosts.Add(urlCurrentUri.Host);
                            return true;
                        }
                    }
                }
                else if (ProcessHelper.IsIExplorer(processName))
                {
                    IEMonitorHandle iEMonitor = IEMonitorHandle.getIEMonitorHandle(PID);

                    //IE is in the same process
                    if (!string.IsNullOrWhiteSpace(iEMonitor.getCurrentUrl()))
                    {
                        Uri urlCurrentUri = new Uri(iEMonitor.getCurrentUrl());
                        // Internet Explorer hosts share one list in RTProxy, keyed per SID.
                        // Example: SID "S1" and host "example.org" give "S1 ; example.org", and a
                        // second call with the same pair returns false.
                        string HostKey = SID + " ; " + urlCurrentUri.Host;
                        if (!RTProxy.authenticatedHostsIE.Contains(HostKey))
                        {
                            RTProxy.authenticatedHostsIE.Add(HostKey);
                            return true;
                        }
                    }
                }
                else
                {
                    // A process that is not a browser counts as registered.
                    return true;
                }
            }
            catch (Exception ex)
            {
            }

            // Reached when the host was already registered, the URL is blank, the monitor is
            // missing, or an exception was swallowed.
            return false;
        }

        /// <summary>
        /// Cleans the current URL.
        /// </summary>
        /// <param name="processPath">The process path.</param>
        /// <param name="PID">The PID.</param>
        /// <param name="cspUI">The CSP user interface.</param>
        /// <returns>
        ///   <c>true</c> if [clean current URL] [the specified process path]; otherwise, <c>false</c>.
        /// </returns>
        public static bool CleanCurrentUrl(string processPath, int PID, CspUI cspUI)
        {
            // Returns true only for processes that are not browsers; both browser branches fall
            // through to false, even after the URL was cleaned.
            string processName = ProcessNameHelper.GetOriginalName(processPath);

            try
            {
                if (ProcessHelper.IsChrome(processName) || ProcessHelper.IsEdge(processName))
                {
                    ChromeMonitorHandle chromeMonitor = ChromeMonitorHandle.getChromeMonitorHandle(PID);
                    if (chromeMonitor != null)
                    {
                        // Clears the URL stored on the monitor, so later checks see no current URL
                        // until the extension reports again.
                        chromeMonitor.cleanCurrentURL();
                    }
                }
                else if (ProcessHelper.IsIExplorer(processName))
                {
                    IEMonitorHandle iEMonitor = IEMonitorHandle.getIEMonitorHandle(PID);
                    if (iEMonitor != null)
                    {
                        iEMonitor.cleanCurrentURL();
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

    }
}
