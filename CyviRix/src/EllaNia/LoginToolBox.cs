using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix.EllaNia
{
    public static class LoginToolBox
    {
        /// <summary>
        /// The saved login that the user with this email address quotes the site with, or null
        /// when there is none. Logins come from the agency's active logins open to the user, then,
        /// for a franchise agency without one of its own, from the franchise's logins. When a state
        /// is given, a login saved for that state is taken before one saved for every state (blank
        /// state), and logins saved for other states are passed over. When a form type is given
        /// ("Auto", "Flood", a National General short form type), a login saved for that form type
        /// is taken before one saved for every form type.
        /// </summary>
        public static CarrierLoginInfo GetCarrierLogins(string siteName, string emailAddress, string state = "", bool commercial = false, string shortFormType = "")
        {
            List<CarrierLoginInfo> logins = QRFrontDoorClient.GetAllActiveLogins(QRGlobals.agency.Agency_Id.ToString(), emailAddress, false, false)
                .Where(x => x.SiteName == siteName).ToList();
            if (logins.Count == 0 && QRGlobals.agency.FranchiseService_Id != Guid.Empty)
                logins = QRFrontDoorClient.GetFranchiseLogins(QRGlobals.agency.FranchiseService_Id.ToString(), siteName);
            QRFrontDoorClient.SetCarrierLoginListOptions(ref logins);

            return logins
                .Where(x => String.IsNullOrEmpty(state) || String.IsNullOrEmpty(x.State) || String.Equals(x.State, state, StringComparison.OrdinalIgnoreCase))
                .Where(x => String.IsNullOrEmpty(shortFormType) || String.IsNullOrEmpty(x.ShortFormType) || x.ShortFormType == shortFormType)
                .OrderBy(x => String.IsNullOrEmpty(x.State) ? 1 : 0)
                .ThenBy(x => !String.IsNullOrEmpty(shortFormType) && x.ShortFormType == shortFormType ? 0 : 1)
                .FirstOrDefault();
        }
    }
}
