// Stand-in for the front-door service's user operations (the user manager, the sign-in's password reset) and the
// agency admin password check. Users come from agency.json with the saved changes standing over them (AgencyFile), so
// the sign-in and the user look-ups read back what is kept here. A user's e-mail and password change only through
// their own operations; a password sent "by e-mail" is kept in the store's Email table, as no mail leaves this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Users and admin

        private AgencyUser UserByEmail(AgencyFile file, string emailAddress)
        {
            return file.Users.FirstOrDefault(u => string.Equals(u.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase));
        }

        // A new user with an e-mail no other user of the agency has; returns its Id, or 0.
        public int AddAgencyUser(string agencyIdentifier, AgencyUser agencyUser)
        {
            AgencyFile file = AgencyData;
            if (!file.IsAgency(agencyIdentifier) || string.IsNullOrWhiteSpace(agencyUser.EmailAddress) || UserByEmail(file, agencyUser.EmailAddress) != null)
                return 0;
            JObject user = Store.ToJObject(agencyUser);
            user["Id"] = 0;
            user["AgencyUser_Id"] = Guid.NewGuid();
            return file.SaveUser(user);
        }

        // Everything but the e-mail and the password, which have their own operations.
        public bool UpdateAgencyUser(string agencyIdentifier, AgencyUser agencyUser)
        {
            AgencyFile file = AgencyData;
            AgencyUser stored = file.IsAgency(agencyIdentifier) ? file.Users.FirstOrDefault(u => u.Id == agencyUser.Id) : null;
            if (stored == null)
                return false;
            JObject user = Store.ToJObject(agencyUser);
            user["AgencyUser_Id"] = stored.AgencyUser_Id;
            user["EmailAddress"] = stored.EmailAddress;
            user["Password"] = stored.Password;
            file.SaveUser(user);
            return true;
        }

        public bool UpdateAgencyUserEmail(string agencyIdentifier, AgencyUser agencyUser)
        {
            AgencyFile file = AgencyData;
            AgencyUser stored = file.IsAgency(agencyIdentifier) ? file.Users.FirstOrDefault(u => u.Id == agencyUser.Id) : null;
            AgencyUser other = UserByEmail(file, agencyUser.EmailAddress);
            if (stored == null || string.IsNullOrWhiteSpace(agencyUser.EmailAddress) || (other != null && other.Id != stored.Id))
                return false;
            stored.EmailAddress = agencyUser.EmailAddress;
            file.SaveUser(Store.ToJObject(stored));
            return true;
        }

        public bool UpdateAgencyUserPassword(string agencyIdentifier, string emailAddress, string password)
        {
            AgencyFile file = AgencyData;
            AgencyUser stored = file.IsAgency(agencyIdentifier) ? UserByEmail(file, emailAddress) : null;
            if (stored == null || string.IsNullOrEmpty(password))
                return false;
            stored.Password = password;
            file.SaveUser(Store.ToJObject(stored));
            return true;
        }

        // The user gets a new random password, "sent" to the user's address: kept as a record of the Email table.
        public bool GenerateRandomPasswordToAgencyUserEmail(string agencyIdentifier, string emailAddress)
        {
            AgencyFile file = AgencyData;
            AgencyUser stored = file.IsAgency(agencyIdentifier) ? UserByEmail(file, emailAddress) : null;
            if (stored == null)
                return false;
            stored.Password = Guid.NewGuid().ToString("N").Substring(0, 12);
            file.SaveUser(Store.ToJObject(stored));
            store.Put("Email", new JObject
            {
                ["Id"] = 0, ["To"] = stored.EmailAddress, ["Subject"] = "Your new BelmeRo password",
                ["Body"] = "Your new password is " + stored.Password, ["Sent"] = Now
            });
            return true;
        }

        public bool DeleteAgencyUser(string agencyIdentifier, int userId)
        {
            AgencyFile file = AgencyData;
            AgencyUser stored = file.IsAgency(agencyIdentifier) ? file.Users.FirstOrDefault(u => u.Id == userId) : null;
            if (stored == null)
                return false;
            JObject user = Store.ToJObject(stored);
            user["Deleted"] = true;
            file.SaveUser(user);
            return true;
        }

        // The client sends both JSON-encoded; the agency's admin password is Agency.AdminPassword in agency.json. An agency
        // without one has no admin password that passes.
        public bool VerifyAdminPassword(string qrId, string Password)
        {
            AgencyFile file = AgencyData;
            string admin = file.Agency.AdminPassword;
            return file.IsAgency(JsonConvert.DeserializeObject<string>(qrId)) && !string.IsNullOrEmpty(admin)
                && admin == JsonConvert.DeserializeObject<string>(Password);
        }

        // The logins the agency's franchise shares (agency.json's FranchiseLogins, for Agency.FranchiseService_Id).
        public List<CarrierLoginInfo> GetFranchiseLogins(string franchiseService_Id, string siteName)
        {
            AgencyFile file = AgencyData;
            if (file.Agency.FranchiseService_Id == Guid.Empty || !Same(file.Agency.FranchiseService_Id.ToString(), franchiseService_Id))
                return new List<CarrierLoginInfo>();
            return (Store.To<List<CarrierLoginInfo>>(file.Json("FranchiseLogins")) ?? new List<CarrierLoginInfo>()).Where(l => l.SiteName == siteName).ToList();
        }

        #endregion
    }
}
