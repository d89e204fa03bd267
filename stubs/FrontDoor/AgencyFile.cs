// Stand-in for the front-door service's agency and sign-in records: the agency, its users and its lists, read on
// every call from <folder>/agency.json (see sample-data/agency.json), so a test may write its own. The user manager's
// changes are kept in the store (<folder>/store/AgencyUser/<Id>.json) and stand over agency.json's users.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;
using Agency = CyviRix.Agency;

namespace FrontDoor
{
    internal class AgencyFile
    {
        private readonly JObject data;
        private readonly Store store;

        private AgencyFile(JObject data, Store store)
        {
            this.data = data;
            this.store = store;
        }

        internal static AgencyFile Load(string folder)
        {
            return new AgencyFile(JObject.Parse(File.ReadAllText(Path.Combine(folder, "agency.json"))), new Store(Path.Combine(folder, "store")));
        }

        internal JObject AgencyJson
        {
            get { return (JObject)data["Agency"]; }
        }

        internal Agency Agency
        {
            get { return Store.To<Agency>(AgencyJson); }
        }

        /// <summary>
        /// The services call an agency by its QR Id, its Agency_Id or its database name.
        /// </summary>
        internal bool IsAgency(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
                return false;
            Agency agency = Agency;
            return string.Equals(identifier, agency.QRId, StringComparison.OrdinalIgnoreCase)
                || string.Equals(identifier, agency.DatabaseName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(identifier, agency.Agency_Id.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        // agency.json's users and the saved ones, a saved record standing over the user of its Id; deleted ones left out.
        private List<JObject> UserRecords
        {
            get
            {
                List<JObject> saved = store.All("AgencyUser");
                return (data["Users"] ?? new JArray()).Cast<JObject>().Where(u => !saved.Any(s => (int)s["Id"] == (int)u["Id"]))
                    .Concat(saved).OrderBy(u => (int)u["Id"]).ToList();
            }
        }

        internal List<AgencyUser> Users
        {
            get { return UserRecords.Where(u => u["Deleted"] == null || !(bool)u["Deleted"]).Select(u => Store.To<AgencyUser>(u)).ToList(); }
        }

        /// <summary>
        /// Keeps the user (over agency.json's user of its Id); a user without an Id gets the next one, kept or deleted.
        /// </summary>
        internal int SaveUser(JObject user)
        {
            if ((int)user["Id"] == 0)
                user["Id"] = UserRecords.Select(u => (int)u["Id"]).DefaultIfEmpty(0).Max() + 1;
            return int.Parse(store.Put("AgencyUser", user));
        }

        internal JToken Json(string name)
        {
            JToken value = data[name];
            return value == null || value.Type == JTokenType.Null ? null : value;
        }

        internal List<string> List(string name)
        {
            return (data[name] ?? new JArray()).Select(x => (string)x).ToList();
        }
    }
}
