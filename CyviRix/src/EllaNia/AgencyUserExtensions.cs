using System;

namespace CyviRix.EllaNia
{
    public static class AgencyUserExtensions
    {
        /// <summary>
        /// A user can quote MFA carriers once an MFA preference is chosen and the place the code
        /// is sent to is filled in: the MFA phone for "Phone", the email address for "Email", and
        /// both for "Both". No preference means not ready.
        /// </summary>
        public static bool IsMfaReady(this AgencyUser agencyUser)
        {
            switch (agencyUser.MFA_Preference)
            {
                case "Phone":
                    return !String.IsNullOrWhiteSpace(agencyUser.MFA_Phone);
                case "Email":
                    return !String.IsNullOrWhiteSpace(agencyUser.EmailAddress);
                case "Both":
                    return !String.IsNullOrWhiteSpace(agencyUser.MFA_Phone) && !String.IsNullOrWhiteSpace(agencyUser.EmailAddress);
                default:
                    return false;
            }
        }
    }
}
