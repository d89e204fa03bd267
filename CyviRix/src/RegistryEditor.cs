using System;
using System.Collections.Generic;
using System.Security.Principal;
using Microsoft.Win32;

namespace CyviRix
{
    public static class RegistryEditor
    {
        /// <summary>
        /// Reads from HKEY_LOCAL_MACHINE.
        /// </summary>
        public static class LocalMachine
        {
            /// <summary>
            /// The versions of the 32-bit Java runtime, each followed by '*', e.g. "1.8*1.8.0_251*";
            /// "Not Installed" when there is none.
            /// </summary>
            public static string GetJavaVersionInstalled()
            {
                try
                {
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    using (RegistryKey jre = baseKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment"))
                    {
                        if (jre != null && jre.SubKeyCount > 0)
                        {
                            string versions = "";
                            foreach (string version in jre.GetSubKeyNames())
                                versions += version + "*";
                            return versions;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR reading the Java version: " + ex.Message);
                }
                return "Not Installed";
            }

            /// <summary>
            /// The display names of the antivirus products that Windows Security Center knows.
            /// </summary>
            public static List<string> GetAntiVirusList()
            {
                List<string> antiVirusList = new List<string>();
                try
                {
                    using (RegistryKey providers = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Security Center\Provider\Av"))
                    {
                        if (providers != null)
                        {
                            foreach (string provider in providers.GetSubKeyNames())
                            {
                                using (RegistryKey product = providers.OpenSubKey(provider))
                                {
                                    string displayName = product?.GetValue("DISPLAYNAME")?.ToString();
                                    if (!string.IsNullOrWhiteSpace(displayName))
                                        antiVirusList.Add(displayName);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR reading the antivirus list: " + ex.Message);
                }
                return antiVirusList;
            }

            /// <summary>
            /// True when the user running the program is in the Administrators group.
            /// </summary>
            public static bool IsUserAdministrator()
            {
                try
                {
                    return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
