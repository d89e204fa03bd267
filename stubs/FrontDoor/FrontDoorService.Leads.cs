// Stand-in for the front-door service's lead operations beyond saving and loading (FrontDoorService.cs): a whole lead
// saved from a BelmeRo file, the Lead Finder's and the web-lead lists, the lead of an agency system's integration key,
// the hands-free export's current premium, the lead export of a date range, and the county and state of a zip code,
// read from <folder>/zips.json (see sample-data/zips.json). They work on the same store as the lead operations.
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
        #region Whole leads

        // A record of the lead keeps its Id when the store holds it (a lead saved again) and is added otherwise (a
        // BelmeRo file's records come without ids).
        private string SaveRecord(string table, object value, string link, int linkId)
        {
            JObject record = Store.ToJObject(value);
            record[link] = linkId;
            if (store.Get(table, Int(record["Id"])) == null)
                record["Id"] = 0;
            return store.Put(table, record);
        }

        /// <summary>
        /// The whole lead (QRLead's JSON) for the agency of the QR Id: client, property with garages and underwriting,
        /// previous address, mobile home, claims, flood, auto policy, drivers with their violations, autos, quotes and
        /// replacement cost estimates; a part sent as null is left as stored. Returns the lead's id, 0 for another agency.
        /// </summary>
        public int SaveQRLead(string QRId, string QRLead)
        {
            if (!AgencyData.IsAgency(QRId))
                return 0;
            CyviRix.QRLead lead = CyviRix.QRLead.FromJson(QRLead);

            JObject client = Store.ToJObject(lead.Client);
            JObject stored = Int(client["Id"]) == 0 ? null : store.Get("Client", Int(client["Id"]));
            if (stored == null)
                client["Id"] = 0;
            if (string.IsNullOrEmpty((string)client["DateEntered"]))
                client["DateEntered"] = stored != null && !string.IsNullOrEmpty((string)stored["DateEntered"]) ? stored["DateEntered"] : Now;
            client["DateModified"] = Now;
            int leadId = int.Parse(store.Put("Client", client));

            int propertyId = 0;
            if (lead.HO != null)
            {
                propertyId = int.Parse(SaveProperty(lead.HO, leadId));
                if (lead.HO.underwriting != null)
                    SavePart("Underwriting", lead.HO.underwriting, leadId);
            }
            if (lead.PreviousAddress != null)
                SavePart("PreviousAddress", lead.PreviousAddress, leadId);
            if (lead.MobileHome != null)
                SavePart("MobileHome", lead.MobileHome, leadId);
            if (lead.Flood != null)
                SavePart("Flood", lead.Flood, leadId);
            foreach (var claim in lead.Claims ?? new List<CyviRix.EllaNia.Claim>())
            {
                claim.PropertyId = propertyId;
                SaveRecord("Claim", claim, "Lead_Id", leadId);
            }

            JObject ap = PartOf("AutoPolicy", leadId);
            int apId = lead.AutoPolicy != null ? int.Parse(SavePart("AutoPolicy", lead.AutoPolicy, leadId)) : ap == null ? 0 : Int(ap["Id"]);
            foreach (var driver in lead.Drivers ?? new List<CyviRix.Driver>())
            {
                // The violations are kept apart, as the driver dialog saves them.
                var violations = driver.DriverViolationsList ?? new List<CyviRix.DriverViolation>();
                driver.DriverViolationsList = null;
                int driverId = int.Parse(SaveRecord("Driver", driver, "AutoPolicy_Id", apId));
                foreach (var violation in violations)
                    SaveRecord("DriverViolation", violation, "Driver_Id", driverId);
            }
            foreach (var auto in lead.Autos ?? new List<CyviRix.Auto>())
                SaveRecord("Auto", auto, "AutoPolicy_Id", apId);

            foreach (var quote in lead.PropertyQuotes ?? new List<CyviRix.PropertyQuote>())
                SaveRecord("PropertyQuote", quote, "Property_Id", propertyId);
            foreach (var quote in lead.AutoQuotes ?? new List<CyviRix.AutoQuote>())
                SaveRecord("AutoQuote", quote, "AutoPolicy_Id", apId);
            foreach (var quote in lead.FloodQuotes ?? new List<CyviRix.FloodQuote>())
                SaveRecord("FloodQuote", quote, "Lead_Id", leadId);
            foreach (var rce in lead.RCEs ?? new List<CyviRix.PropertyRCE>())
                SaveRecord("PropertyRCE", rce, "Property_Id", propertyId);
            return leadId;
        }

        /// <summary>
        /// The lead whose client carries the agency system's integration key: [client, property, underwriting when
        /// stored], or an empty list.
        /// </summary>
        public string GetLeadByIntegrationKey(string agency, string Key)
        {
            JObject client = Leads(null).FirstOrDefault(c => !string.IsNullOrEmpty(Key) && Same(c["IntegrationKey"], Key));
            if (client == null)
                return "[]";
            int id = Int(client["Id"]);
            JArray lead = new JArray { client, Property(id) ?? new JObject { ["Lead_Id"] = id } };
            JObject uw = PartOf("Underwriting", id);
            if (uw != null)
                lead.Add(uw);
            return lead.ToString(Formatting.None);
        }

        #endregion

        #region Lead Finder and web leads

        // The leads as the Lead Finder lists them, a row a lead with its property's address.
        private string LeadTable(IEnumerable<JObject> clients)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "Id", "NameFirst", "NameLast", "Address", "City", "State", "Zip" })
                table.Columns.Add(column);
            foreach (JObject c in clients)
            {
                JObject ho = PartOf("HO", Int(c["Id"])) ?? new JObject();
                table.Rows.Add((string)c["Id"], (string)c["NameFirst"], (string)c["NameLast"], (string)ho["Address"], (string)ho["City"], (string)ho["State"], (string)ho["Zip"]);
            }
            return JsonConvert.SerializeObject(table);
        }

        // A web lead is one whose lead source is "Web" (the lead source every agency has for its web forms).
        private static bool WebLead(JObject client)
        {
            return Same(client["LeadSource"], "Web");
        }

        // A lead is new while its status is blank, "New", or "New Lead" (as the program saves a lead it finds incomplete).
        private static bool NewLead(JObject client)
        {
            return new[] { "", "New", "New Lead" }.Any(s => Same(client["LeadStatus"], s));
        }

        public string GetLeadById(string dbName, string Id)
        {
            int id;
            JObject client = int.TryParse(Id, out id) ? store.Get("Client", id) : null;
            return LeadTable(client == null || Deleted(client) ? new JObject[0] : new[] { client });
        }

        public string GetLeadsByWebLead(string dbName, string LastName)
        {
            return LeadTable(Leads(null).Where(c => WebLead(c) && Same(c["NameLast"], LastName)));
        }

        public string GetNewWebLeads(string oString, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => WebLead(c) && NewLead(c)).OrderByDescending(c => Int(c["Id"])));
        }

        #endregion

        #region Exports

        /// <summary>
        /// The hands-free export's line of a lead: the QuoteInfo sent, with the current annual premium of the lead's
        /// property, "-1" when it has none.
        /// </summary>
        public string GetLeadQuoteInfo(string dbName, string jQI)
        {
            JObject info = JObject.Parse(jQI);
            string premium = (string)PartOf("HO", Int(info["Lead_Id"]))?["CurrentAnnualPremium"];
            info["CurrentAnnualPremium"] = string.IsNullOrWhiteSpace(premium) ? "-1" : premium;
            return info.ToString(Formatting.None);
        }

        /// <summary>
        /// Every field of the home leads (with a property address), or of the auto leads (with a driver or a vehicle),
        /// entered from StartDate to EndDate: a row a lead, a column a field, named by its part ("Client.NameFirst",
        /// "Property.Address", "AutoPolicy.BodilyInjury", "Driver 1.NameFirst", "Vehicle 1.Make").
        /// </summary>
        public string GetLeadsAsDataTable2(string jString, bool Auto, string StartDate, string EndDate)
        {
            DateTime start = DateTime.Parse(StartDate, CultureInfo.InvariantCulture).Date, end = DateTime.Parse(EndDate, CultureInfo.InvariantCulture).Date;
            var leads = new List<List<KeyValuePair<string, JObject>>>();
            foreach (JObject client in Leads(null).Where(c => Date(c["DateEntered"]).Date >= start && Date(c["DateEntered"]).Date <= end))
            {
                int id = Int(client["Id"]);
                var parts = new List<KeyValuePair<string, JObject>> { new KeyValuePair<string, JObject>("Client", client) };
                if (Auto)
                {
                    JObject ap = PartOf("AutoPolicy", id);
                    int apId = ap == null ? 0 : Int(ap["Id"]);
                    List<JObject> drivers = store.Where("Driver", d => apId != 0 && Int(d["AutoPolicy_Id"]) == apId && !Deleted(d));
                    List<JObject> autos = store.Where("Auto", a => apId != 0 && Int(a["AutoPolicy_Id"]) == apId && !Deleted(a));
                    if (drivers.Count + autos.Count == 0)
                        continue;
                    parts.Add(new KeyValuePair<string, JObject>("AutoPolicy", ap));
                    parts.AddRange(drivers.Select((d, i) => new KeyValuePair<string, JObject>("Driver " + (i + 1), d)));
                    parts.AddRange(autos.Select((a, i) => new KeyValuePair<string, JObject>("Vehicle " + (i + 1), a)));
                }
                else
                {
                    JObject ho = PartOf("HO", id);
                    if (ho == null || string.IsNullOrEmpty((string)ho["Address"]))
                        continue;
                    parts.Add(new KeyValuePair<string, JObject>("Property", ho));
                }
                leads.Add(parts);
            }

            DataTable table = new DataTable();
            var rows = leads.Select(parts => parts.SelectMany(p => p.Value.Properties()
                .Where(f => f.Value is JValue && f.Name != "Options")
                .Select(f => new KeyValuePair<string, string>(p.Key + "." + f.Name, (string)f.Value))).ToList()).ToList();
            foreach (string column in rows.SelectMany(r => r.Select(f => f.Key)).Distinct())
                table.Columns.Add(column);
            foreach (var fields in rows)
            {
                DataRow row = table.NewRow();
                foreach (var field in fields)
                    row[field.Key] = field.Value;
                table.Rows.Add(row);
            }
            return JsonConvert.SerializeObject(table);
        }

        #endregion

        #region Zip codes

        // The zip code's record in <folder>/zips.json ([{ Zip, State, Counties: [...] }], by its first five digits), or
        // null. Without the file no zip code is known.
        private static JObject ZipRecord(string Zip)
        {
            string file = System.IO.Path.Combine(DataFolder, "zips.json");
            string zip = Digits(Zip);
            if (zip.Length > 5)
                zip = zip.Substring(0, 5);
            if (!System.IO.File.Exists(file))
                return null;
            return JArray.Parse(System.IO.File.ReadAllText(file)).OfType<JObject>().FirstOrDefault(z => (string)z["Zip"] == zip);
        }

        // The counties the zip code lies in, as a JSON list (none for an unknown zip code).
        public string GetCountyByZip(string Zip)
        {
            return (ZipRecord(Zip)?["Counties"] ?? new JArray()).ToString(Formatting.None);
        }

        public List<string> GetStateByZip(string Zip)
        {
            JObject zip = ZipRecord(Zip);
            return zip == null ? new List<string>() : new List<string> { (string)zip["State"] };
        }

        #endregion
    }
}
