// Stand-in for the front-door service's hands-free trees and virtual bots: the leads a hands-free window can queue, the
// user's queue tree (a lead node followed by its carrier nodes), the results tree of each run ("series"), and the
// machines registered as virtual bots. All of it is kept in the store; nothing is made up here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Hands-free trees

        // The tree calls send [agency, user] as JSON; the user's Id is what the nodes carry as Agent_Id.
        private static int UserIdOf(string oString)
        {
            return Int(JArray.Parse(oString)[1]?["Id"]);
        }

        /// <summary>
        /// The leads of the form type (its full label) whose status and source match the ones given (a blank one matches
        /// any), of the user given or, with none, of all users; as an XML DataTable whose columns the window reads by
        /// place: Id, NameFirst, NameLast, LeadStatus, LeadSource, CurrentAnnualPremium (a number; -1, which the window
        /// shows as none, when the lead has none) and State (the property's).
        /// </summary>
        public string GetLeadsForHandsFree(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress)
        {
            DataTable table = new DataTable("Leads");
            foreach (string column in new[] { "Id", "NameFirst", "NameLast", "LeadStatus", "LeadSource", "CurrentAnnualPremium", "State" })
                table.Columns.Add(column);
            foreach (JObject c in Leads(EmailAddress))
            {
                JObject ho = PartOf("HO", Int(c["Id"]));
                if (ho == null || !Same(ho["FormType"], FormType)
                    || (!string.IsNullOrEmpty(LeadStatus) && !Same(c["LeadStatus"], LeadStatus))
                    || (!string.IsNullOrEmpty(LeadSource) && !Same(c["LeadSource"], LeadSource)))
                    continue;
                double premium;
                table.Rows.Add((string)c["Id"], (string)c["NameFirst"], (string)c["NameLast"], (string)c["LeadStatus"], (string)c["LeadSource"],
                    double.TryParse((string)ho["CurrentAnnualPremium"], NumberStyles.Any, CultureInfo.InvariantCulture, out premium) ? premium : -1, (string)ho["State"]);
            }
            return Store.ToXml(table);
        }

        /// <summary>
        /// The saved list replaces the user's queue tree, in the order sent (each lead node before its carrier nodes);
        /// each node gets its own Id, by which a run deletes it once quoted.
        /// </summary>
        public void SaveHandsFreeTreeView(string oString, string dbName, string UserId)
        {
            foreach (JObject node in store.Where("HandsFreeTree", n => Same(n["Agent_Id"], UserId)))
                store.Delete("HandsFreeTree", (string)node["Id"]);
            foreach (JObject node in JArray.Parse(oString).OfType<JObject>())
            {
                node["Id"] = 0;
                node["Agent_Id"] = Int(UserId);
                node["QueueDate"] = DateTime.Now;
                store.Put("HandsFreeTree", node);
            }
        }

        public string GetMyHandsFreeItems(string oString)
        {
            int userId = UserIdOf(oString);
            return new JArray(store.Where("HandsFreeTree", n => Int(n["Agent_Id"]) == userId)).ToString(Formatting.None);
        }

        public void HandsFreeTreeDeleteById(string dbName, string Id)
        {
            store.Delete("HandsFreeTree", Int(Id));
        }

        // A run's results: the nodes it saved, under their series name.
        private List<JObject> Results(string oString, bool OnlyMine)
        {
            int userId = UserIdOf(oString);
            return store.Where("HandsFreeResult", n => !OnlyMine || Int(n["Agent_Id"]) == userId);
        }

        /// <summary>
        /// Each node a run saves (a lead node as it starts, a carrier node with its quote) is kept under its series; a
        /// node saved again (its Name in the same series) replaces the one kept.
        /// </summary>
        public void SaveToHandsFreeResultsTree(string dbName, string oString)
        {
            foreach (JObject node in JArray.Parse(oString).OfType<JObject>())
            {
                JObject stored = store.Where("HandsFreeResult", n => Same(n["Name"], (string)node["Name"]) && Same(n["SeriesName"], (string)node["SeriesName"])).FirstOrDefault();
                node["Id"] = stored != null ? stored["Id"] : 0;
                store.Put("HandsFreeResult", node);
            }
        }

        // The series names of the runs, the latest first.
        public string GetResultTypes(string oString, bool OnlyMine)
        {
            return JsonConvert.SerializeObject(Results(oString, OnlyMine).Select(n => (string)n["SeriesName"])
                .Where(s => !string.IsNullOrEmpty(s)).Reverse().Distinct().ToList());
        }

        // The nodes of one series, each lead node followed by its carrier nodes (the order the window builds its tree in).
        public string GetHandsFreeTreeResults(string oString, string QueryType, bool OnlyMine)
        {
            List<JObject> series = Results(oString, OnlyMine).Where(n => Same(n["SeriesName"], QueryType)).ToList();
            JArray tree = new JArray();
            foreach (JObject lead in series.Where(n => string.IsNullOrEmpty((string)n["ParentId"])))
            {
                tree.Add(lead);
                foreach (JObject carrier in series.Where(n => Same(n["ParentId"], (string)lead["Name"])))
                    tree.Add(carrier);
            }
            return tree.ToString(Formatting.None);
        }

        #endregion

        #region Virtual bots

        // A machine is registered once per agency and bot type; its record keeps its last action.
        private JObject Bot(JObject bot)
        {
            return store.Where("VirtualBot", b => Same(b["QRId"], (string)bot["QRId"]) && Same(b["MachineName"], (string)bot["MachineName"])
                && Same(b["Type"], (string)bot["Type"])).FirstOrDefault();
        }

        /// <summary>
        /// Registers the machine (or records its latest action) for an agency the front door knows; returns the bot's Id,
        /// 0 for an unknown agency.
        /// </summary>
        public int RegisterVirtualBot(string sQbot)
        {
            JObject bot = JObject.Parse(sQbot);
            if (!AgencyData.IsAgency((string)bot["QRId"]))
                return 0;
            JObject stored = Bot(bot);
            bot["Id"] = stored != null ? stored["Id"] : 0;
            return int.Parse(store.Put("VirtualBot", bot));
        }

        // Removes the machine's registration; returns the Id it had, 0 when it had none.
        public int UnregisterVirtualBot(string sQbot)
        {
            JObject stored = Bot(JObject.Parse(sQbot));
            if (stored == null)
                return 0;
            store.Delete("VirtualBot", (string)stored["Id"]);
            return Int(stored["Id"]);
        }

        #endregion
    }
}
