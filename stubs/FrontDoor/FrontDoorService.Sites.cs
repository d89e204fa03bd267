// Stand-in for the front-door operations of carrier sites, quick links, vehicles, drivers and carrier API keys: a
// carrier's address and the API credentials come from agency.json ("CarrierURLs", "APINetworkCredentials"), the quick
// links the program adds over agency.json's "QuickLinks" are stored, and what only a third party knows (DataOne's
// vehicle list, LexisNexis' drivers and vehicles of an address) is read from <folder>/vehicles.json and
// <folder>/lexisnexis.json (see sample-data), keyed by what the program sends.
using System;
using System.Collections.Generic;
using System.Linq;
using Auto = CyviRix.Auto;
using Driver = CyviRix.Driver;
using LexisNexisRequest = CyviRix.LexisNexisRequest;
using LexisNexisResponse = CyviRix.LexisNexisResponse;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Carrier sites

        /// <summary>
        /// The carrier's address: the first of agency.json's "CarrierURLs" ({ Carrier_Id, CarrierName, State, FormType,
        /// URL }) with the carrier's id whose State and FormType, where it names them, are the ones sent. None is null.
        /// </summary>
        public string GetCarrierURL(string carrier_Id, string state, FormType? formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName)
        {
            AgencyFile file = AgencyData;
            if (!file.IsAgency(agency_Id))
                return null;
            return (file.Json("CarrierURLs") ?? new JArray())
                .Where(c => Same(c["Carrier_Id"], carrier_Id)
                    && (string.IsNullOrEmpty((string)c["State"]) || Same(c["State"], state))
                    && (string.IsNullOrEmpty((string)c["FormType"]) || Same(c["FormType"], formType?.ToString())))
                .Select(c => (string)c["URL"]).FirstOrDefault();
        }

        // A login's cookies, one record per login, saved after a virtual bot's sign-in. (GetSiteCookies, which would read
        // them back, is called only from WebSiteCarrier.TryLoadSiteCookies, which nothing calls: it is not served.)
        public int SaveSiteCookies(SiteCookie siteCookie)
        {
            JObject record = Store.ToJObject(siteCookie);
            JObject stored = store.Where("SiteCookie", c => Same(c["SiteLogin_Id"], siteCookie.SiteLogin_Id.ToString())).FirstOrDefault();
            record["Id"] = stored != null ? stored["Id"] : 0;
            return int.Parse(store.Put("SiteCookie", record));
        }

        #endregion

        #region Quick links

        // The agency's quick links: agency.json's "QuickLinks", under the ones the program added, changed or deleted
        // (stored by Id; a deleted one is kept as Deleted).
        private List<JObject> QuickLinks()
        {
            List<JObject> stored = store.All("QuickLink");
            return (AgencyData.Json("QuickLinks") ?? new JArray()).OfType<JObject>()
                .Where(q => !stored.Any(s => Same(s["Id"], (string)q["Id"])))
                .Concat(stored).Where(q => !Deleted(q)).ToList();
        }

        public int AddQuickLink(string agencyIdentifier, QuickLink quickLink)
        {
            if (!AgencyData.IsAgency(agencyIdentifier))
                return 0;
            JObject record = Store.ToJObject(quickLink);
            record["Id"] = (AgencyData.Json("QuickLinks") ?? new JArray()).Concat(store.All("QuickLink")).Select(q => Int(q["Id"])).DefaultIfEmpty(0).Max() + 1;
            return int.Parse(store.Put("QuickLink", record));
        }

        public bool UpdateQuickLink(string agencyIdentifier, QuickLink quickLink)
        {
            if (GetQuickLinkById(agencyIdentifier, quickLink.Id) == null)
                return false;
            store.Put("QuickLink", Store.ToJObject(quickLink));
            return true;
        }

        public bool DeleteQuickLink(string agencyIdentifier, int quickLinkId)
        {
            QuickLink quickLink = GetQuickLinkById(agencyIdentifier, quickLinkId);
            if (quickLink == null)
                return false;
            JObject record = Store.ToJObject(quickLink);
            record["Deleted"] = true;
            store.Put("QuickLink", record);
            return true;
        }

        public QuickLink GetQuickLinkById(string agencyIdentifier, int quickLinkId)
        {
            return AgencyData.IsAgency(agencyIdentifier) ? Store.To<QuickLink>(QuickLinks().FirstOrDefault(q => Int(q["Id"]) == quickLinkId)) : null;
        }

        #endregion

        #region Vehicles (DataOne)

        // DataOne's vehicle list: <folder>/vehicles.json, records as DataOneAuto (YEAR, MAKE, MODEL, STYLE, VIN_PATTERN,
        // ...); see sample-data/vehicles.json. Without the file there are none.
        private static List<JObject> Vehicles()
        {
            string file = System.IO.Path.Combine(DataFolder, "vehicles.json");
            return System.IO.File.Exists(file) ? JArray.Parse(System.IO.File.ReadAllText(file)).OfType<JObject>().ToList() : new List<JObject>();
        }

        private static List<string> VehicleValues(string name, Func<JObject, bool> match)
        {
            return Vehicles().Where(match).Select(v => (string)v[name]).Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public List<string> GetDataOneAutoMakes(string year)
        {
            return VehicleValues("MAKE", v => Same(v["YEAR"], year));
        }

        public List<string> GetDataOneAutoModels(string year, string make)
        {
            return VehicleValues("MODEL", v => Same(v["YEAR"], year) && Same(v["MAKE"], make));
        }

        public List<string> GetDataOneAutoStyles(string year, string make, string model)
        {
            return VehicleValues("STYLE", v => Same(v["YEAR"], year) && Same(v["MAKE"], make) && Same(v["MODEL"], model));
        }

        public List<DataOneAuto> GetDataOneAutos(string year, string make, string model, string style)
        {
            return Vehicles().Where(v => Same(v["YEAR"], year) && Same(v["MAKE"], make) && Same(v["MODEL"], model) && Same(v["STYLE"], style))
                .Select(v => Store.To<DataOneAuto>(v)).ToList();
        }

        // DataOne's VIN pattern: the VIN's first 8 characters and its 10th and 11th (the check digit and the serial
        // number left out).
        public List<DataOneAuto> GetDataOneAutosByVIN(string vin)
        {
            if (vin == null || vin.Length != 17)
                return new List<DataOneAuto>();
            string pattern = vin.Substring(0, 8) + vin.Substring(9, 2);
            return Vehicles().Where(v => Same(v["VIN_PATTERN"], pattern)).Select(v => Store.To<DataOneAuto>(v)).ToList();
        }

        #endregion

        #region Drivers and vehicles of an address (LexisNexis)

        // The lookup's key: the address' first line and zip code, and the driver's first and last names.
        private static bool SameLookup(JToken entry, LexisNexisRequest request)
        {
            return Same(entry["Address"]?["Line1"], request.Address?.Line1?.Trim()) && Same(entry["Address"]?["Zip"], request.Address?.Zip?.Trim())
                && Same(entry["Driver"]?["NameFirst"], request.Driver?.NameFirst?.Trim()) && Same(entry["Driver"]?["NameLast"], request.Driver?.NameLast?.Trim());
        }

        /// <summary>
        /// LexisNexis is a paid service: for an agency that has not bought it (LexisNexisEnabled) the lookup is refused.
        /// Otherwise the drivers and vehicles come from <folder>/lexisnexis.json ([{ Address: { Line1, Zip }, Driver:
        /// { NameFirst, NameLast }, Drivers: [...], Autos: [...] }]), or none are found; each answer is kept for
        /// GetLastLexisNexisDriverAndAutoLookup.
        /// </summary>
        public string LexisNexisDriverAndAutoLookUp(string lexisNexisRequest)
        {
            LexisNexisRequest request = JsonConvert.DeserializeObject<LexisNexisRequest>(lexisNexisRequest);
            if (!LexisNexisEnabled(request.QRId))
                return JsonConvert.SerializeObject(new LexisNexisResponse { Success = false, Message = "LexisNexis lookups are not enabled for this agency." });
            string file = System.IO.Path.Combine(DataFolder, "lexisnexis.json");
            JToken found = (System.IO.File.Exists(file) ? JArray.Parse(System.IO.File.ReadAllText(file)) : new JArray())
                .FirstOrDefault(e => SameLookup(e, request));
            if (found == null)
                return JsonConvert.SerializeObject(new LexisNexisResponse { Success = false, Message = "No drivers or vehicles were found for this address and driver." });
            LexisNexisResponse response = new LexisNexisResponse
            {
                LexisNexisOrderId = Guid.NewGuid(),
                Success = true,
                Message = "",
                Drivers = found["Drivers"]?.ToObject<List<Driver>>() ?? new List<Driver>(),
                Autos = found["Autos"]?.ToObject<List<Auto>>() ?? new List<Auto>()
            };
            store.Put("LexisNexisLookup", new JObject
            {
                ["Id"] = 0,
                ["Address"] = JObject.FromObject(new { request.Address?.Line1, request.Address?.Zip }),
                ["Driver"] = JObject.FromObject(new { request.Driver?.NameFirst, request.Driver?.NameLast }),
                ["Response"] = JsonConvert.SerializeObject(response),
                ["DateCreated"] = Now
            });
            return JsonConvert.SerializeObject(response);
        }

        // The last lookup kept for the same address and driver, or null.
        public string GetLastLexisNexisDriverAndAutoLookup(string lexisNexisRequest)
        {
            LexisNexisRequest request = JsonConvert.DeserializeObject<LexisNexisRequest>(lexisNexisRequest);
            JObject last = LexisNexisEnabled(request.QRId) ? store.Where("LexisNexisLookup", e => SameLookup(e, request)).LastOrDefault() : null;
            return last == null ? "null" : (string)last["Response"];
        }

        #endregion

        #region Carrier API keys

        // A carrier API's credentials, by the name the program asks for: agency.json's "APINetworkCredentials"
        // ({ "<name>": ["<id or user>", "<encrypted secret>"] }), as a JSON list; none is an empty list.
        public string GetAPINetworkCredentials(string SiteName)
        {
            JToken credentials = AgencyData.Json("APINetworkCredentials")?[SiteName ?? ""];
            return (credentials ?? new JArray()).ToString(Formatting.None);
        }

        // The newest unexpired token of an endpoint; none is a token without its Token.
        public API_Token GetAPI_Token(Guid endpoint_id)
        {
            return store.Where("API_Token", t => Same(t["Endpoint_Id"], endpoint_id.ToString()) && (DateTime)t["Expires"] > DateTime.UtcNow)
                .Select(t => Store.To<API_Token>(t)).LastOrDefault() ?? new API_Token { Endpoint_Id = endpoint_id };
        }

        public int AddAPI_Token(API_Token token)
        {
            JObject record = Store.ToJObject(token);
            record["Id"] = 0;
            return int.Parse(store.Put("API_Token", record));
        }

        // The underwriting guidelines a lead breaks for a carrier as another form type or state: none, as
        // GetUGViolationsForLeadAndCarrier.
        public List<string> GetUGViolationsForLeadAndCarrierByFormTypeAndState(string agency_Id, int leadId, string carrier_Id, FormType formType, string state)
        {
            return new List<string>();
        }

        #endregion
    }
}
