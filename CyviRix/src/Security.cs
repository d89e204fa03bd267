using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace CyviRix
{
    /// <summary>
    /// Checks of the rights the current Windows user has on the folders the program works in.
    /// </summary>
    internal static class Security
    {
        /// <summary>
        /// True when the current user (directly or through a group) is allowed full control of the
        /// folder and no rule denies it. A folder that is missing or whose rules cannot be read
        /// counts as not fully controlled.
        /// </summary>
        internal static bool UserHasFullControl(string folder)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder)) return false;
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                AuthorizationRuleCollection rules = Directory.GetAccessControl(folder).GetAccessRules(true, true, typeof(SecurityIdentifier));
                bool allowed = false;
                foreach (FileSystemAccessRule rule in rules)
                {
                    SecurityIdentifier sid = (SecurityIdentifier)rule.IdentityReference;
                    if (!sid.Equals(user.User) && (user.Groups == null || !user.Groups.Contains(sid))) continue;
                    if ((rule.FileSystemRights & FileSystemRights.FullControl) != FileSystemRights.FullControl) continue;
                    if (rule.AccessControlType == AccessControlType.Deny) return false;
                    allowed = true;
                }
                return allowed;
            }
            catch (Exception ex)
            {
                Logging.writeLog("UserHasFullControl " + folder + ": " + ex.Message, "BelmeRo");
                return false;
            }
        }
    }
}
