using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace CyviRix
{
    /// <summary>
    /// Opens a page in the user's own default browser, outside the automated one.
    /// </summary>
    public static class OpenDefaultBrowser
    {
        /// <summary>
        /// Opens the url in a private window of the default browser (Chrome --incognito, Edge
        /// --inprivate, Firefox -private-window); any other browser, or a failure, opens it
        /// plainly, and a second failure is ignored.
        /// </summary>
        public static void TryOpenIncognito(string url)
        {
            try
            {
                string progId = "";
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                {
                    progId = key?.GetValue("ProgId")?.ToString() ?? "";
                }

                if (progId.StartsWith("ChromeHTML", StringComparison.OrdinalIgnoreCase))
                    Process.Start("chrome.exe", "--incognito \"" + url + "\"");
                else if (progId.StartsWith("MSEdge", StringComparison.OrdinalIgnoreCase))
                    Process.Start("msedge.exe", "--inprivate \"" + url + "\"");
                else if (progId.StartsWith("Firefox", StringComparison.OrdinalIgnoreCase))
                    Process.Start("firefox.exe", "-private-window \"" + url + "\"");
                else
                    Process.Start(url);
            }
            catch
            {
                try
                {
                    Process.Start(url);
                }
                catch
                {
                    // ignored
                }
            }
        }
    }
}
