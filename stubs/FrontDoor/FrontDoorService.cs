// Stand-in for the maker's front-door service (CyviRix.EllaNia.ISecureClient), which is also the sign-in service and
// can't be had here. It does the operations' work on data it keeps on disk: the agency and its users come from
// agency.json, and everything the program saves is stored by Store and read back by the loads and searches.
// What the agency has bought (Agency.AgencyServices) is whatever agency.json says; this file adds nothing to it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Agency = CyviRix.Agency;

namespace FrontDoor
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple,
        IncludeExceptionDetailInFaults = true)]
    public partial class FrontDoorService : IFrontDoor
    {
        internal static string DataFolder;

        private readonly Store store = new Store(System.IO.Path.Combine(DataFolder, "store"));

        private AgencyFile AgencyData
        {
            get { return AgencyFile.Load(DataFolder); }
        }

        private static string Now
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }

        private static int Int(JToken token)
        {
            int n;
            return token != null && int.TryParse((string)token, out n) ? n : 0;
        }

        private static bool Same(JToken token, string value)
        {
            return string.Equals((string)token ?? "", value ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static bool Deleted(JObject record)
        {
            return record["Deleted"] != null && record["Deleted"].Type == JTokenType.Boolean && (bool)record["Deleted"];
        }

        #region Agency and users

        public string GetAgencyByQRId_J(string qrId)
        {
            AgencyFile file = AgencyData;
            return Same(file.AgencyJson["QRId"], qrId) ? file.AgencyJson.ToString(Formatting.None) : "null";
        }

        public Agency GetAgencyByQRId(string qrId)
        {
            AgencyFile file = AgencyData;
            return Same(file.AgencyJson["QRId"], qrId) ? file.Agency : null;
        }

        public Agency GetAgencyByAgencyId(string agency_Id)
        {
            AgencyFile file = AgencyData;
            return Same(file.AgencyJson["Agency_Id"], agency_Id) ? file.Agency : null;
        }

        public bool IsPCBlocked(string qrId, string PCName)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(qrId) && file.List("BlockedPCs").Any(x => string.Equals(x, PCName, StringComparison.OrdinalIgnoreCase));
        }

        // The users as the client gets them: without their password (the user manager shows what it gets).
        private List<AgencyUser> UsersOf(string agencyIdentifier)
        {
            AgencyFile file = AgencyData;
            List<AgencyUser> users = file.IsAgency(agencyIdentifier) ? file.Users : new List<AgencyUser>();
            users.ForEach(u => u.Password = null);
            return users;
        }

        public List<string> GetAgencyUsersEmails(string agencyIdentifier)
        {
            return UsersOf(agencyIdentifier).Select(u => u.EmailAddress).ToList();
        }

        public List<AgencyUser> GetAgencyUsers(string agencyIdentifier)
        {
            return UsersOf(agencyIdentifier);
        }

        // A user not found comes back empty (Id 0), as the client reads it.
        public AgencyUser GetAgencyUserByEmailAddress(string agencyIdentifier, string emailAddress)
        {
            return UsersOf(agencyIdentifier).FirstOrDefault(u => string.Equals(u.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase)) ?? new AgencyUser();
        }

        public AgencyUser GetAgencyUserById(string agencyIdentifier, int userId)
        {
            return UsersOf(agencyIdentifier).FirstOrDefault(u => u.Id == userId) ?? new AgencyUser();
        }

        public AgencyUser GetAgencyUserByAgencyIdandAgencyUserId(string Agency_Id, string AgencyUser_Id)
        {
            return UsersOf(Agency_Id).FirstOrDefault(u => u.AgencyUser_Id.ToString().Equals(AgencyUser_Id, StringComparison.OrdinalIgnoreCase));
        }

        public bool LoginAgencyUser(string agency_Id, string emailAddress, string userPassword)
        {
            AgencyFile file = AgencyData;
            AgencyUser user = file.IsAgency(agency_Id) ? UserByEmail(file, emailAddress) : null;
            return user != null && !string.IsNullOrEmpty(user.Password) && user.Password == userPassword;
        }

        public bool VerifyAgencyUser(string agencyIdentifier, string emailAddress, string userPassword)
        {
            return LoginAgencyUser(agencyIdentifier, emailAddress, userPassword);
        }

        public bool VerifyUser(string agencyIdentifier, string emailAddress, string userPassword)
        {
            return LoginAgencyUser(agencyIdentifier, emailAddress, userPassword);
        }

        #endregion

        #region Agency lists and sites

        // A list the program saved (comma-joined) stands over the one in agency.json. Lists go back as XML.
        private string AgencyList(string name)
        {
            JObject saved = store.Get("Lists", name);
            List<string> list = saved != null
                ? ((string)saved["Value"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                : AgencyData.List(name);
            return Store.ToXml(list);
        }

        private void SaveAgencyList(string name, string commaJoined)
        {
            store.Put("Lists", new JObject { ["Id"] = name, ["Value"] = commaJoined });
        }

        public string GetStatusList(string dbName)
        {
            return AgencyList("StatusList");
        }

        public void SaveStatusList(string dbName, string statusList)
        {
            SaveAgencyList("StatusList", statusList);
        }

        public string GetActionList(string dbName)
        {
            return AgencyList("ActionList");
        }

        public string GetLeadSourceList(string dbName)
        {
            return AgencyList("LeadSourceList");
        }

        // The lead sources every agency has, besides its own (GlobalLeadSourceList in agency.json).
        public string GetGlobalLeadSourceList(string dbName)
        {
            return AgencyList("GlobalLeadSourceList");
        }

        public void SaveLeadSourceList(string dbName, string LeadSourceList)
        {
            SaveAgencyList("LeadSourceList", LeadSourceList);
        }

        public string GetStatesMapped(bool HandsFree)
        {
            return JsonConvert.SerializeObject(AgencyData.List(HandsFree ? "StatesMappedHandsFree" : "StatesMapped"));
        }

        // The carriers quoted through their API rather than their web site: the data file's "APISites" (none in the sample).
        public string GetAPISitesByFormTypeAndState(string formType, string state)
        {
            return JsonConvert.SerializeObject(AgencyData.List("APISites"));
        }

        public string GetActiveSitesList(string dbName)
        {
            return JsonConvert.SerializeObject(AgencyData.List("ActiveSites"));
        }

        // The agency's active sites of one line of business (AvailableSites' SiteType: "Auto", "Flood", and "HO" for the
        // home form types, e.g. HO3) in one state: a site whose Notes name states is offered in those only; "ALL" or no
        // state asks for every state.
        public List<string> GetAgencySitesByFormTypeAndState_V2(string agency_Id, string formType, string state, bool handsFree)
        {
            string type = new[] { "AUTO", "FLOOD" }.Contains((formType ?? "").ToUpper()) ? formType : "HO";
            Dictionary<string, string> notes = (AgencyData.Json("AvailableSites") ?? new JArray())
                .GroupBy(x => (string)x["SiteName"] ?? "").ToDictionary(g => g.Key, g => (string)g.First()["Notes"] ?? "");
            bool anyState = string.IsNullOrWhiteSpace(state) || state.ToUpper() == "ALL";
            return GetAgencySitesByType_V2(agency_Id, type)
                .Where(site => anyState || string.IsNullOrWhiteSpace(notes[site]) || notes[site].ToUpper().Contains(state.ToUpper())).ToList();
        }

        // The agency's active sites whose type (AvailableSites' SiteType) holds siteType, e.g. "HO".
        public List<string> GetAgencySitesByType_V2(string agency_Id, string siteType)
        {
            AgencyFile file = AgencyData;
            List<string> ofType = (file.Json("AvailableSites") ?? new JArray())
                .Where(x => ((string)x["SiteType"] ?? "").ToUpper().Contains((siteType ?? "").ToUpper()))
                .Select(x => (string)x["SiteName"]).ToList();
            return file.IsAgency(agency_Id) ? file.List("ActiveSites").Where(ofType.Contains).ToList() : new List<string>();
        }

        // The lead sources the saved leads carry.
        public string GetLeadSourcesFromLeads(string dbName, string formType)
        {
            return Store.ToXml(store.Where("Client", c => !Deleted(c) && !string.IsNullOrEmpty((string)c["LeadSource"]))
                .Select(c => (string)c["LeadSource"]).Distinct().ToList());
        }

        // LexisNexis lookups are on only for an agency that has bought them (a "LexisNexis" entry in its services).
        public bool LexisNexisEnabled(string agencyUniqueId)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(agencyUniqueId) && (file.Agency.AgencyServices?.Any(s => s.Name == "LexisNexis") ?? false);
        }

        // The agency's web forms, as agency.json's "WebForms" lists them (none in the sample).
        public List<WebForm> GetWebForms(string agency_Id)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(agency_Id) ? Store.To<List<WebForm>>(file.Json("WebForms")) ?? new List<WebForm>() : new List<WebForm>();
        }

        // The lead's quotable sites are the agency's active sites; none for an unknown agency or lead.
        public List<string> GetQuotableSitesForLead(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree)
        {
            AgencyFile file = AgencyData;
            JObject client = store.Get("Client", leadId);
            return file.IsAgency(agencyIdentifier) && client != null && !Deleted(client) ? file.List("ActiveSites") : new List<string>();
        }

        // The underwriting guidelines a lead breaks for a carrier: the stand-in holds no guidelines, so none.
        public List<string> GetUGViolationsForLeadAndCarrier(string agency_Id, int leadId, string carrier_Id)
        {
            return new List<string>();
        }

        // The address the call came from, as the service sees it.
        public string GetPublicIP()
        {
            var endpoint = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            return endpoint?.Address ?? "";
        }

        // Agency settings kept by name (the Value is the setting's own JSON).
        private JObject AgencyGlobal(string Name)
        {
            return store.Where("AgencyGlobals", g => Same(g["Name"], Name) && !Deleted(g)).FirstOrDefault();
        }

        // A setting never saved comes back as an empty record (no Name, no Value), as the program reads it.
        public string GetAgencyGlobals(string dbName, string Name)
        {
            JObject global = AgencyGlobal(Name);
            return global == null ? "{}" : global.ToString(Formatting.None);
        }

        public void UpdateAgencyGlobals(string dbName, string jString)
        {
            JObject global = JObject.Parse(jString);
            JObject stored = AgencyGlobal((string)global["Name"]);
            global["Id"] = stored != null ? stored["Id"] : 0;
            global["DateCreated"] = stored != null ? stored["DateCreated"] : Now;
            global["DateModified"] = Now;
            store.Put("AgencyGlobals", global);
        }

        public void AgencyGlobalsMarkAsDeleted(string dbName, string Name)
        {
            JObject stored = AgencyGlobal(Name);
            if (stored != null)
                MarkDeleted("AgencyGlobals", Int(stored["Id"]));
        }

        // The counties and cities of a state, as JSON lists: <folder>/counties-<state>.json and cities-<state>.json
        // (see sample-data/counties-FL.json). A state without its file has none.
        private static JArray StateFile(string kind, string State)
        {
            string name = kind + "-" + (State ?? "").ToUpperInvariant() + ".json";
            string file = System.IO.Path.Combine(DataFolder, name);
            if (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || !System.IO.File.Exists(file))
                return new JArray();
            return JArray.Parse(System.IO.File.ReadAllText(file));
        }

        public string GetStateCounties(string State)
        {
            return StateFile("counties", State).ToString(Formatting.None);
        }

        public string GetStateCities(string State)
        {
            return StateFile("cities", State).ToString(Formatting.None);
        }

        // The carriers of the NAIC list, from <folder>/naic-carriers.json: [{ Name, LinesOfBusiness: ["Home", ...],
        // States: ["FL", ...] }]. Without the file the list is empty.
        private static List<string> NaicCarriers(LineOfBusiness lineOfBusiness, string state)
        {
            string file = System.IO.Path.Combine(DataFolder, "naic-carriers.json");
            if (!System.IO.File.Exists(file))
                return new List<string>();
            return JArray.Parse(System.IO.File.ReadAllText(file))
                .Where(c => (c["LinesOfBusiness"] ?? new JArray()).Any(l => Same(l, lineOfBusiness.ToString()))
                    && (state == null || (c["States"] ?? new JArray()).Any(s => Same(s, state))))
                .Select(c => (string)c["Name"])
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        public List<string> GetNaicCarriersByLineOfBusiness(LineOfBusiness lineOfBusiness)
        {
            return NaicCarriers(lineOfBusiness, null);
        }

        public List<string> GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness lineOfBusiness, string state)
        {
            return NaicCarriers(lineOfBusiness, state);
        }

        // The home (HO) sites among the carrier sites in agency.json's AvailableSites.
        public string GetHomeSites()
        {
            return JsonConvert.SerializeObject((AgencyData.Json("AvailableSites") ?? new JArray())
                .Where(x => ((string)x["SiteType"] ?? "").ToUpper().Contains("HO"))
                .Select(x => (string)x["SiteName"]).ToList());
        }

        // The carrier sites BelmeRo knows ({ SiteName, SiteType, Notes: the states }), as agency.json lists them.
        public string GetAvailableSites()
        {
            return (AgencyData.Json("AvailableSites") ?? new JArray()).ToString(Formatting.None);
        }

        public string GetLocationManagers(string qrId, string options)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(qrId) ? string.Join(",", file.List("LocationManagers")) : "BelmeRo Id Not Recognized";
        }

        public string GetLocations(string qrId)
        {
            AgencyFile file = AgencyData;
            return Store.ToXml(file.IsAgency(qrId) ? file.List("Locations") : new List<string>());
        }

        public string GetPrinoNoUrl(string agency_Id)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(agency_Id) ? (string)file.Json("PrinoNoUrl") : null;
        }

        public List<QuickLink> GetQuickLinksDisplayInfo(string agencyIdentifier)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(agencyIdentifier) ? QuickLinks().Select(q => Store.To<QuickLink>(q)).ToList() : new List<QuickLink>();
        }

        public List<QuickLink> GetMasterQuickLinks()
        {
            return Store.To<List<QuickLink>>(AgencyData.Json("MasterQuickLinks")) ?? new List<QuickLink>();
        }

        public CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier)
        {
            AgencyFile file = AgencyData;
            return file.IsAgency(agencyIdentifier) ? Store.To<CalculatorAmounts>(file.Json("CalculatorAmounts")) : null;
        }

        public bool RecordHardwareInfo(string agencyIndentifier, HardwareInfo hardwareInfo)
        {
            Log("HardwareInfo", hardwareInfo);
            return true;
        }

        public void LogoToAgencyDatabase(byte[] arr, string QRId)
        {
            store.Put("Logo", new JObject { ["Id"] = QRId, ["Logo"] = arr });
        }

        public byte[] GetAgencyLogo(string qrId)
        {
            JObject logo = store.Get("Logo", qrId);
            return logo == null ? null : (byte[])logo["Logo"];
        }

        #endregion

        #region Carrier logins

        public int AddCarrierLogin(string dbName, string jString)
        {
            JObject login = JObject.Parse(jString);
            login["Id"] = 0;
            if (Same(login["SiteLogin_Id"], Guid.Empty.ToString()) || login["SiteLogin_Id"] == null)
                login["SiteLogin_Id"] = Guid.NewGuid();
            login["DateModified"] = Now;
            return int.Parse(store.Put("CarrierLogin", login));
        }

        public int UpdateCarrierLogin(string dbName, string jString)
        {
            JObject login = JObject.Parse(jString);
            if (store.Get("CarrierLogin", Int(login["Id"])) == null)
                return 0;
            login["DateModified"] = Now;
            return int.Parse(store.Put("CarrierLogin", login));
        }

        public void RemoveCarrierLogin(string dbName, int Id)
        {
            store.Delete("CarrierLogin", Id);
        }

        public string GetCarrierLoginById(string dbName, int Id)
        {
            JObject login = store.Get("CarrierLogin", Id);
            return login == null ? "null" : login.ToString(Formatting.None);
        }

        public string GetCarrierLoginsForSite(string dbName, string SiteName)
        {
            return new JArray(store.Where("CarrierLogin", l => Same(l["SiteName"], SiteName))).ToString(Formatting.None);
        }

        /// <summary>
        /// All logins, or, unless allUsers is set, those open to the user: an empty UserAccessList is open to all.
        /// </summary>
        public List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id, string userEmail, bool allUsers, bool franchise)
        {
            if (!AgencyData.IsAgency(agency_Id))
                return new List<CarrierLoginInfo>();
            return store.All("CarrierLogin")
                .Where(l => allUsers || string.IsNullOrEmpty(userEmail) || string.IsNullOrEmpty((string)l["UserAccessList"])
                    || ((string)l["UserAccessList"]).IndexOf(userEmail, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(l => Store.To<CarrierLoginInfo>(l)).ToList();
        }

        public CarrierLoginInfo GetLoginById(string agency_Id, int id)
        {
            return AgencyData.IsAgency(agency_Id) ? Store.To<CarrierLoginInfo>(store.Get("CarrierLogin", id)) : null;
        }

        public CarrierLoginInfo GetLoginBySiteLoginId(string agency_Id, string siteLogin_Id)
        {
            if (!AgencyData.IsAgency(agency_Id))
                return null;
            return store.Where("CarrierLogin", l => Same(l["SiteLogin_Id"], siteLogin_Id)).Select(l => Store.To<CarrierLoginInfo>(l)).FirstOrDefault();
        }

        #endregion

        #region Carrier and user defaults

        public List<CarrierDefault> GetAllCarrierDefaults(string agencyUser_Id)
        {
            return store.Where("CarrierDefault", d => Same(d["AgencyUser_Id"], agencyUser_Id)).Select(d => Store.To<CarrierDefault>(d)).ToList();
        }

        public List<CarrierDefault> GetCarrierDefaults(string agencyUser_Id, string carrier_Id)
        {
            return store.Where("CarrierDefault", d => Same(d["AgencyUser_Id"], agencyUser_Id) && Same(d["Carrier_Id"], carrier_Id))
                .Select(d => Store.To<CarrierDefault>(d)).ToList();
        }

        public int AddCarrierDefault(CarrierDefault carrierDefault)
        {
            carrierDefault.Id = null;
            return int.Parse(store.Put("CarrierDefault", Store.ToJObject(carrierDefault)));
        }

        public bool UpdateCarrierDefault(CarrierDefault carrierDefault)
        {
            if (carrierDefault.Id == null || store.Get("CarrierDefault", carrierDefault.Id) == null)
                return false;
            store.Put("CarrierDefault", Store.ToJObject(carrierDefault));
            return true;
        }

        public bool DeleteCarrierDefault(int id)
        {
            return store.Delete("CarrierDefault", id);
        }

        /// <summary>
        /// Each default replaces the stored one of the same user, carrier and name, or is added.
        /// </summary>
        public bool SaveCarrierDefaults(List<CarrierDefault> carrierDefaults)
        {
            foreach (CarrierDefault d in carrierDefaults)
            {
                JObject record = Store.ToJObject(d);
                JObject stored = store.Where("CarrierDefault", s => Same(s["AgencyUser_Id"], (string)record["AgencyUser_Id"])
                    && Same(s["Carrier_Id"], (string)record["Carrier_Id"]) && Same(s["DefaultName"], d.DefaultName)).FirstOrDefault();
                record["Id"] = stored != null ? stored["Id"] : null;
                store.Put("CarrierDefault", record);
            }
            return true;
        }

        public List<AgencyUserDefault> GetAgencyUserDefaults(string agencyUser_Id)
        {
            return store.Where("AgencyUserDefault", d => Same(d["AgencyUser_Id"], agencyUser_Id)).Select(d => Store.To<AgencyUserDefault>(d)).ToList();
        }

        /// <summary>
        /// Each default replaces the stored one of the same user, field and line of business, or is added.
        /// </summary>
        public bool SaveAgencyUserDefaults(List<AgencyUserDefault> agencyUserDefaults)
        {
            foreach (AgencyUserDefault d in agencyUserDefaults)
            {
                JObject record = Store.ToJObject(d);
                JObject stored = store.Where("AgencyUserDefault", s => Same(s["AgencyUser_Id"], (string)record["AgencyUser_Id"])
                    && Same(s["LineOfBusiness"], (string)record["LineOfBusiness"])
                    && Same(s["Field"]?["Name"], d.Field?.Name)).FirstOrDefault();
                record["Id"] = stored != null ? stored["Id"] : 0;
                store.Put("AgencyUserDefault", record);
            }
            return true;
        }

        #endregion

        #region Leads

        // One record of a lead's part (HO, AutoPolicy, Flood, Underwriting) per lead, found by Lead_Id.
        private JObject PartOf(string table, int leadId)
        {
            return store.Where(table, r => Int(r["Lead_Id"]) == leadId).FirstOrDefault();
        }

        private string SavePart(string table, object part, int leadId)
        {
            JObject record = Store.ToJObject(part);
            record["Lead_Id"] = leadId;
            if (Int(record["Id"]) == 0)
            {
                JObject stored = PartOf(table, leadId);
                record["Id"] = stored != null ? stored["Id"] : 0;
            }
            return store.Put(table, record);
        }

        // The property's garages are kept apart (they are loaded, and deleted, by their own ids) and put back
        // into the HO's GarageList when it is read.
        private string SaveProperty(CyviRix.HO ho, int leadId)
        {
            List<CyviRix.Garages> garages = ho.GarageList ?? new List<CyviRix.Garages>();
            ho.GarageList = new List<CyviRix.Garages>();
            string propertyId = SavePart("HO", ho, leadId);
            foreach (CyviRix.Garages garage in garages)
            {
                JObject record = Store.ToJObject(garage);
                record["Lead_Id"] = leadId;
                record["PropertyId"] = int.Parse(propertyId);
                store.Put("Garage", record);
            }
            return propertyId;
        }

        private List<JObject> Garages(int leadId)
        {
            return store.Where("Garage", g => Int(g["Lead_Id"]) == leadId && !Deleted(g));
        }

        private JObject Property(int leadId)
        {
            JObject ho = PartOf("HO", leadId);
            if (ho != null)
                ho["GarageList"] = new JArray(Garages(leadId));
            return ho;
        }

        public string GetGarages(string dbName, int Id)
        {
            return new JArray(Garages(Id)).ToString(Formatting.None);
        }

        public void GarageMarkAsDeleted(string dbName, int Id)
        {
            MarkDeleted("Garage", Id);
        }

        /// <summary>
        /// The lead comes as an XML list of XML parts: agency, user, client, HO, and then, when sent, auto policy,
        /// flood and underwriting. Returns the ids "client,property,autopolicy[,flood[,underwriting]]", or a
        /// text holding "error".
        /// </summary>
        public string SaveLeadNew(string oString)
        {
            try
            {
                List<string> parts = Store.FromXml<List<string>>(oString);
                JObject client = Store.ToJObject(Store.FromXml<CyviRix.Client>(parts[2]));
                JObject stored = Int(client["Id"]) == 0 ? null : store.Get("Client", Int(client["Id"]));
                if (string.IsNullOrEmpty((string)client["DateEntered"]))
                    client["DateEntered"] = stored != null && !string.IsNullOrEmpty((string)stored["DateEntered"]) ? stored["DateEntered"] : Now;
                client["DateModified"] = Now;
                int leadId = int.Parse(store.Put("Client", client));

                List<string> ids = new List<string> { leadId.ToString() };
                ids.Add(SaveProperty(Store.FromXml<CyviRix.HO>(parts[3]), leadId));
                if (parts.Count > 4)
                    ids.Add(SavePart("AutoPolicy", Store.FromXml<CyviRix.AutoPolicy>(parts[4]), leadId));
                else
                {
                    JObject ap = PartOf("AutoPolicy", leadId);
                    ids.Add(ap != null ? (string)ap["Id"] : "0");
                }
                if (parts.Count > 5)
                    ids.Add(SavePart("Flood", Store.FromXml<CyviRix.Flood>(parts[5]), leadId));
                if (parts.Count > 6 && !string.IsNullOrEmpty(parts[6]))
                    ids.Add(SavePart("Underwriting", Store.FromXml<CyviRix.Underwriting>(parts[6]), leadId));
                return string.Join(",", ids);
            }
            catch (Exception e)
            {
                return "error " + e.Message;
            }
        }

        /// <summary>
        /// The positional lead: 0 client, 1 HO, 2 auto policy, 3 drivers, 4 autos, 5 property quotes, 6 auto quotes,
        /// 7 underwriting when stored. An unknown or deleted lead gives an empty list.
        /// </summary>
        private string LeadJson(int id)
        {
            JObject client = store.Get("Client", id);
            if (client == null || Deleted(client))
                return "[]";
            JObject ho = Property(id) ?? new JObject { ["Lead_Id"] = id };
            JObject ap = PartOf("AutoPolicy", id) ?? new JObject { ["Lead_Id"] = id };
            int hoId = Int(ho["Id"]);
            int apId = Int(ap["Id"]);
            JArray lead = new JArray
            {
                client,
                ho,
                ap,
                new JArray(apId == 0 ? new List<JObject>() : store.Where("Driver", d => Int(d["AutoPolicy_Id"]) == apId && !Deleted(d))),
                new JArray(apId == 0 ? new List<JObject>() : store.Where("Auto", a => Int(a["AutoPolicy_Id"]) == apId && !Deleted(a))),
                new JArray(hoId == 0 ? new List<JObject>() : store.Where("PropertyQuote", q => Int(q["Property_Id"]) == hoId && !Deleted(q))),
                new JArray(apId == 0 ? new List<JObject>() : store.Where("AutoQuote", q => Int(q["AutoPolicy_Id"]) == apId && !Deleted(q)))
            };
            JObject uw = PartOf("Underwriting", id);
            if (uw != null)
                lead.Add(uw);
            return lead.ToString(Formatting.None);
        }

        public string GetLead2(string oString, int id)
        {
            return LeadJson(id);
        }

        public string GetLeadFromClientDB(string oString, int id)
        {
            return LeadJson(id);
        }

        public string GetAllLeadIds(string dbName)
        {
            return JsonConvert.SerializeObject(store.Where("Client", c => !Deleted(c)).Select(c => Int(c["Id"])).ToList());
        }

        public string GetClientById(string dbName, int id)
        {
            JObject client = store.Get("Client", id);
            return client == null ? "null" : client.ToString(Formatting.None);
        }

        public string GetPropertyById(string dbName, int id)
        {
            JObject ho = Property(id);
            return ho == null ? "null" : ho.ToString(Formatting.None);
        }

        /// <summary>
        /// The lead's flood and its flood quotes; a lead with neither gets an empty list, one with quotes but no flood
        /// an empty flood.
        /// </summary>
        public string GetFlood(string dbName, int Id)
        {
            JObject flood = PartOf("Flood", Id);
            List<JObject> quotes = store.Where("FloodQuote", q => Int(q["Lead_Id"]) == Id && !Deleted(q));
            if (flood == null && quotes.Count == 0)
                return "[]";
            return new JArray(flood ?? new JObject { ["Lead_Id"] = Id }, new JArray(quotes)).ToString(Formatting.None);
        }

        public string GetAutoPolicy(string dbName, int leadId)
        {
            JObject ap = PartOf("AutoPolicy", leadId);
            return Store.ToXml(ap != null ? Store.To<CyviRix.AutoPolicy>(ap) : new CyviRix.AutoPolicy { Lead_Id = leadId });
        }

        public int GetAutoPolicyIdForLead(string DBName, string LeadId)
        {
            int leadId;
            JObject ap = int.TryParse(LeadId, out leadId) ? PartOf("AutoPolicy", leadId) : null;
            return ap == null ? 0 : Int(ap["Id"]);
        }

        private void SetField(string table, string id, string field, string value)
        {
            JObject record = store.Get(table, Int(id));
            if (record == null)
                return;
            record[field] = value;
            record["DateModified"] = Now;
            store.Put(table, record);
        }

        // A lead has one previous address and one mobile home record; they go both ways as XML.
        public string UpdatePreviousAddress(string DBName, string sPA)
        {
            CyviRix.PreviousAddress address = Store.FromXml<CyviRix.PreviousAddress>(sPA);
            return SavePart("PreviousAddress", address, address.Lead_Id);
        }

        public string GetPreviousAddress(string DBName, string ID)
        {
            JObject address = PartOf("PreviousAddress", Int(ID));
            return address == null ? null : Store.ToXml(Store.To<CyviRix.PreviousAddress>(address));
        }

        public int SaveMobileHomeDetails(string dbName, string sMH)
        {
            CyviRix.MobileHome mobileHome = Store.FromXml<CyviRix.MobileHome>(sMH);
            return int.Parse(SavePart("MobileHome", mobileHome, mobileHome.Lead_Id));
        }

        public string GetMobileHomeDetails(string dbName, string leadId)
        {
            JObject mobileHome = PartOf("MobileHome", Int(leadId));
            return mobileHome == null ? null : Store.ToXml(Store.To<CyviRix.MobileHome>(mobileHome));
        }

        public int AddPropertyClaim(string agencyIndentifier, Claim claim)
        {
            claim.Id = 0;
            return int.Parse(store.Put("Claim", Store.ToJObject(claim)));
        }

        public bool UpdatePropertyClaim(string agencyIndentifier, Claim claim)
        {
            if (store.Get("Claim", claim.Id) == null)
                return false;
            store.Put("Claim", Store.ToJObject(claim));
            return true;
        }

        public bool DeletePropertyClaim(string agencyIndentifier, int claimId)
        {
            return store.Delete("Claim", claimId);
        }

        public Claim GetPropertyClaim(string agencyIndentifier, int claimId)
        {
            return Store.To<Claim>(store.Get("Claim", claimId));
        }

        public List<Claim> GetPropertyClaimsByLeadId(string agencyIndentifier, int leadId)
        {
            return store.Where("Claim", c => Int(c["Lead_Id"]) == leadId && !Deleted(c)).Select(c => Store.To<Claim>(c)).ToList();
        }

        public List<Claim> GetPropertyClaimsByPropertyId(string agency_Id, int propertyId)
        {
            return store.Where("Claim", c => Int(c["PropertyId"]) == propertyId && !Deleted(c)).Select(c => Store.To<Claim>(c)).ToList();
        }

        public void UpdateStatus(string dbName, string leadId, string status)
        {
            SetField("Client", leadId, "LeadStatus", status);
        }

        public void UpdateAssignedTo(string dbName, string Lead_Id, string AssignedTo)
        {
            SetField("Client", Lead_Id, "Assigned", AssignedTo);
        }

        public void UpdateLeadSource(string dbName, string Lead_Id, string LeadSource)
        {
            SetField("Client", Lead_Id, "LeadSource", LeadSource);
        }

        public void MarkLeadsAsDeleted(string dbName, string jLIL)
        {
            foreach (int id in JsonConvert.DeserializeObject<List<int>>(jLIL))
                MarkDeleted("Client", id);
        }

        private void MarkDeleted(string table, object id)
        {
            JObject record = store.Get(table, id);
            if (record == null)
                return;
            record["Deleted"] = true;
            store.Put(table, record);
        }

        #endregion

        #region Drivers and autos

        public int AddDriver_XML(string dbName, string sDriver)
        {
            JObject driver = Store.ToJObject(Store.FromXml<CyviRix.Driver>(sDriver));
            driver["Id"] = 0;
            return int.Parse(store.Put("Driver", driver));
        }

        public int UpdateDriver_XML(string dbName, string sDriver)
        {
            JObject driver = Store.ToJObject(Store.FromXml<CyviRix.Driver>(sDriver));
            if (store.Get("Driver", Int(driver["Id"])) == null)
                return 0;
            return int.Parse(store.Put("Driver", driver));
        }

        public void DriverMarkAsDeleted_XML(string dbName, string sdriver)
        {
            MarkDeleted("Driver", Store.FromXml<CyviRix.Driver>(sdriver).Id);
        }

        public string GetDrivers(string dbName, int autoPolicyId)
        {
            return Store.ToXml(store.Where("Driver", d => Int(d["AutoPolicy_Id"]) == autoPolicyId && !Deleted(d))
                .Select(d => Store.To<CyviRix.Driver>(d)).ToList());
        }

        public string GetDriverById(string dbName, int driverId)
        {
            JObject driver = store.Get("Driver", driverId);
            return driver == null ? null : Store.ToXml(Store.To<CyviRix.Driver>(driver));
        }

        /// <summary>
        /// A violation with an Id replaces the stored one; one without is added.
        /// </summary>
        public int SaveDriverViolation_XML(string dbName, string sDV)
        {
            JObject violation = Store.ToJObject(Store.FromXml<CyviRix.DriverViolation>(sDV));
            if (store.Get("DriverViolation", Int(violation["Id"])) == null)
                violation["Id"] = 0;
            return int.Parse(store.Put("DriverViolation", violation));
        }

        // The driver's violations go back as an XML DataTable, one row a violation.
        public string GetDriverViolations(string dbName, int DriverId)
        {
            DataTable table = new DataTable("DriverViolation");
            string[] columns = { "Id", "Driver_Id", "Violation", "ViolationDate", "ClaimAmount", "ClaimAmountBI", "ClaimAmountPD", "CompDetail" };
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (JObject v in store.Where("DriverViolation", v => Int(v["Driver_Id"]) == DriverId && !Deleted(v)))
                table.Rows.Add(columns.Select(c => (object)(string)v[c]).ToArray());
            return Store.ToXml(table);
        }

        public int AddAuto(string dbName, string jString)
        {
            JObject auto = JObject.Parse(jString);
            auto["Id"] = 0;
            return int.Parse(store.Put("Auto", auto));
        }

        public int UpdateAuto(string dbName, string jString)
        {
            JObject auto = JObject.Parse(jString);
            if (store.Get("Auto", Int(auto["Id"])) == null)
                return 0;
            return int.Parse(store.Put("Auto", auto));
        }

        public void AutoMarkAsDeleted(string dbName, string Id)
        {
            MarkDeleted("Auto", Int(Id));
        }

        public string GetAutosList(string dbName, int AutoPolicyId)
        {
            return new JArray(store.Where("Auto", a => Int(a["AutoPolicy_Id"]) == AutoPolicyId && !Deleted(a))).ToString(Formatting.None);
        }

        #endregion

        #region Quotes

        private int AddQuote(string table, JObject quote)
        {
            quote["Id"] = 0;
            quote["QuoteDateTime"] = DateTime.UtcNow;
            quote["QuoteDate"] = DateTime.UtcNow.ToLocalTime().ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            return int.Parse(store.Put(table, quote));
        }

        private int UpdateQuote(string table, JObject quote)
        {
            if (store.Get(table, Int(quote["Id"])) == null)
                return 0;
            return int.Parse(store.Put(table, quote));
        }

        public int AddPropertyQuote(string dbName, string oString)
        {
            return AddQuote("PropertyQuote", JObject.Parse(oString));
        }

        // A quote with a premium also goes to the quotes of all agencies; the property one comes as [home, quote].
        public void AddToGlobalPropertyQuotes(string oString, string AgencyName)
        {
            AddQuote("GlobalPropertyQuote", (JObject)JArray.Parse(oString)[1]);
        }

        public void UpdatePropertyQuote(string dbName, string jString)
        {
            UpdateQuote("PropertyQuote", JObject.Parse(jString));
        }

        public void PropertyQuoteMarkAsDeleted(string dbName, int PropertyQuoteId)
        {
            MarkDeleted("PropertyQuote", PropertyQuoteId);
        }

        public string GetPropertyQuotesOnly(string dbName, int propertyId)
        {
            return Store.ToXml(store.Where("PropertyQuote", q => Int(q["Property_Id"]) == propertyId && !Deleted(q))
                .Select(q => Store.To<CyviRix.PropertyQuote>(q)).ToList());
        }

        // The quotes of the last daysOut days.
        private static bool Recent(JObject quote, int daysOut)
        {
            return Date(quote["QuoteDateTime"]) >= DateTime.UtcNow.AddDays(-daysOut);
        }

        public string GetPropertyQuotesByDate(string dbName, int propertyId, int daysOut)
        {
            return Store.ToXml(store.Where("PropertyQuote", q => Int(q["Property_Id"]) == propertyId && !Deleted(q) && Recent(q, daysOut))
                .Select(q => Store.To<CyviRix.PropertyQuote>(q)).ToList());
        }

        // The property quotes made from StartDate up to EndDate, one row a quote, with the quoting user's e-mail first
        // and the lead's name, county, carrier, premium, date and form type at the places the reports read them.
        public string GetAllQuotesByDateRange(string dbName, string StartDate, string EndDate)
        {
            DateTime start = DateTime.Parse(StartDate, CultureInfo.InvariantCulture), end = DateTime.Parse(EndDate, CultureInfo.InvariantCulture);
            List<AgencyUser> users = AgencyData.Users;
            DataTable table = new DataTable();
            foreach (string column in new[] { "Email", "NameFirst", "NameLast", "County", "SiteName", "Premium", "QuoteDate", "FormType", "Id", "EMailAddress", "Address", "City", "Zip" })
                table.Columns.Add(column);
            foreach (JObject q in store.Where("PropertyQuote", q => !Deleted(q) && Date(q["QuoteDateTime"]) >= start && Date(q["QuoteDateTime"]) < end))
            {
                JObject ho = store.Get("HO", Int(q["Property_Id"])) ?? new JObject();
                JObject c = store.Get("Client", Int(ho["Lead_Id"])) ?? new JObject();
                string email = users.FirstOrDefault(u => Same(q["AgencyUser_Id"], u.AgencyUser_Id.ToString()))?.EmailAddress;
                table.Rows.Add(email, (string)c["NameFirst"], (string)c["NameLast"], (string)ho["County"], (string)q["SiteName"], (string)q["Premium"],
                    (string)q["QuoteDate"], (string)ho["FormType"], (string)c["Id"], (string)c["EmailAddress"], (string)ho["Address"], (string)ho["City"], (string)ho["Zip"]);
            }
            return JsonConvert.SerializeObject(table);
        }

        public string GetPropertyQuoteById_XML(string dbName, int propertyId)
        {
            JObject quote = store.Get("PropertyQuote", propertyId);
            return quote == null ? null : Store.ToXml(Store.To<CyviRix.PropertyQuote>(quote));
        }

        public string GetAutoQuotesByDate(string dbName, int autoPolicyId, int daysOut)
        {
            return Store.ToXml(store.Where("AutoQuote", q => Int(q["AutoPolicy_Id"]) == autoPolicyId && !Deleted(q) && Recent(q, daysOut))
                .Select(q => Store.To<CyviRix.AutoQuote>(q)).ToList());
        }

        public string GetFloodQuotesByDate(string dbName, int Lead_Id, int daysOut)
        {
            return Store.ToXml(store.Where("FloodQuote", q => Int(q["Lead_Id"]) == Lead_Id && !Deleted(q) && Recent(q, daysOut))
                .Select(q => Store.To<CyviRix.FloodQuote>(q)).ToList());
        }

        public int AddAutoQuote(string dbName, string jAQ)
        {
            return AddQuote("AutoQuote", JObject.Parse(jAQ));
        }

        public int AddToGlobalAutoQuote(string AgencyName, string jAQ)
        {
            return AddQuote("GlobalAutoQuote", JObject.Parse(jAQ));
        }

        public void AutoQuoteMarkAsDeleted(string dbName, string Id)
        {
            MarkDeleted("AutoQuote", Int(Id));
        }

        public string GetAutoQuotes(string dbName, int Id)
        {
            return new JArray(store.Where("AutoQuote", q => Int(q["AutoPolicy_Id"]) == Id && !Deleted(q))).ToString(Formatting.None);
        }

        // The replacement cost estimates kept for a property (the lead load reads them).
        public string GetPropertyRCEs(string dbName, int Id)
        {
            return new JArray(store.Where("PropertyRCE", r => Int(r["Property_Id"]) == Id)).ToString(Formatting.None);
        }

        public int AddFloodQuote(string dbName, string sFQ)
        {
            return AddQuote("FloodQuote", Store.ToJObject(Store.FromXml<CyviRix.FloodQuote>(sFQ)));
        }

        public int UpdateFloodQuote(string dbName, string sFQ)
        {
            return UpdateQuote("FloodQuote", Store.ToJObject(Store.FromXml<CyviRix.FloodQuote>(sFQ)));
        }

        public void FloodQuoteMarkAsDeleted(string dbName, int Id)
        {
            MarkDeleted("FloodQuote", Id);
        }

        public string GetFloodQuotesOnly(string dbName, int Lead_Id)
        {
            return new JArray(store.Where("FloodQuote", q => Int(q["Lead_Id"]) == Lead_Id && !Deleted(q))).ToString(Formatting.None);
        }

        #endregion

        #region Searches

        // The lead lists send [agency, user] and the user's email address; an empty address asks for every lead,
        // any other only for the leads assigned to it.
        private List<JObject> Leads(string emailAddress)
        {
            return store.Where("Client", c => !Deleted(c) && (string.IsNullOrEmpty(emailAddress) || Same(c["Assigned"], emailAddress)));
        }

        private static DateTime Date(JToken token)
        {
            DateTime date;
            return DateTime.TryParse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        private string WebLeads(IEnumerable<JObject> clients)
        {
            return JsonConvert.SerializeObject(clients.Select(c => new WebLead
            {
                Id = Int(c["Id"]),
                NameFirst = (string)c["NameFirst"],
                NameLast = (string)c["NameLast"],
                Address = (string)(PartOf("HO", Int(c["Id"]))?["Address"] ?? c["Address"]),
                AssignedTo = (string)c["Assigned"]
            }).ToList());
        }

        private static bool StartsWith(JToken token, string value)
        {
            return ((string)token ?? "").StartsWith(value ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static string Digits(string s)
        {
            return new string((s ?? "").Where(char.IsDigit).ToArray());
        }

        public string GetWebLeadById(string dbName, int Id)
        {
            JObject client = store.Get("Client", Id);
            if (client == null || Deleted(client))
                return "null";
            return JsonConvert.SerializeObject(JsonConvert.DeserializeObject<List<WebLead>>(WebLeads(new[] { client }))[0]);
        }

        public string GetLeadsByLastModified(string oString, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).OrderByDescending(c => Date(c["DateModified"])));
        }

        public string GetWebLeadsByLastAdded(string oString, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).OrderByDescending(c => Int(c["Id"])));
        }

        public string GetWebLeadsByLastName(string dbName, string NameLast, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => StartsWith(c["NameLast"], NameLast)));
        }

        public string GetWebLeadsByZipCode(string dbName, string ZipCode, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => StartsWith(c["Zip"], ZipCode) || StartsWith(PartOf("HO", Int(c["Id"]))?["Zip"], ZipCode)));
        }

        public string GetWebLeadsByState(string dbName, string State, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => Same(c["State"], State) || Same(PartOf("HO", Int(c["Id"]))?["State"], State)));
        }

        public string GetWebLeadsByEmailAddress(string dbName, string ClientEmailAddress, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => Same(c["EmailAddress"], ClientEmailAddress)));
        }

        public string GetWebLeadsByPhoneNumber(string dbName, string PhoneNumber, string EmailAddress)
        {
            string digits = Digits(PhoneNumber);
            return WebLeads(Leads(EmailAddress).Where(c => digits != "" &&
                new[] { "PhoneNumber", "PhoneNumberAlt", "PhoneCell" }.Any(p => Digits((string)c[p]).Contains(digits))));
        }

        public string GetWebLeadsByLeadSource(string oString, string LeadSource, string EmailAddress)
        {
            return WebLeads(Leads(EmailAddress).Where(c => Same(c["LeadSource"], LeadSource)));
        }

        public string GetLeadsByLastName(string dbName, string LastName)
        {
            return LeadTable(Leads(null).Where(c => Same(c["NameLast"], LastName)));
        }

        // The advanced search's categories, as the client's and the property's fields they look in.
        private static readonly Dictionary<string, string> ClientFields = new Dictionary<string, string>
        {
            ["First Name"] = "NameFirst", ["Last Name"] = "NameLast", ["Entity Name"] = "EntityName",
            ["Mailing Address"] = "Address", ["Mailing City"] = "City", ["Mailing State"] = "State", ["Mailing Zip"] = "Zip",
            ["Email Address"] = "EmailAddress", ["Assigned To"] = "Assigned", ["Lead Status"] = "LeadStatus", ["Lead Source"] = "LeadSource"
        };

        private static readonly Dictionary<string, string> PropertyFields = new Dictionary<string, string>
        {
            ["Property Address"] = "Address", ["Property City"] = "City", ["Property State"] = "State", ["Property Zip"] = "Zip",
            ["Property County"] = "County", ["Subdivision"] = "Subdivision", ["Form Type"] = "FormType"
        };

        private static bool Matches(AdvancedSearchCriteria criteria, JObject client, JObject ho)
        {
            string category = criteria.SearchCatagory, value = criteria.SearchValue;
            if (category == "Id")
                return (string)client["Id"] == value.Trim();
            if (category == "Phone Number")
                return Digits(value) != "" && new[] { "PhoneNumber", "PhoneNumberAlt", "PhoneCell" }.Any(p => Digits((string)client[p]).Contains(Digits(value)));
            string field;
            if (ClientFields.TryGetValue(category, out field))
                return StartsWith(client[field], value);
            if (PropertyFields.TryGetValue(category, out field))
                return ho != null && StartsWith(ho[field], value);
            return false;
        }

        public AdvancedSearchResult PerformAdvancedSearch(AdvancedSearchRequest request)
        {
            DateTime start, end;
            bool hasStart = DateTime.TryParse(request.StartDate, out start), hasEnd = DateTime.TryParse(request.EndDate, out end);
            string dateField = (request.DateType ?? "").IndexOf("Modified", StringComparison.OrdinalIgnoreCase) >= 0 ? "DateModified" : "DateEntered";

            var found = new List<AdvancedSearchLead>();
            foreach (JObject client in Leads(request.SearchAllLeads ? null : request.AgencyUserEmailAddress))
            {
                int leadId = Int(client["Id"]);
                DateTime date = Date(client[dateField]);
                if ((hasStart && date.Date < start.Date) || (hasEnd && date.Date > end.Date))
                    continue;
                JObject ho = PartOf("HO", leadId), ap = PartOf("AutoPolicy", leadId), flood = PartOf("Flood", leadId);
                if (request.CriteriaList != null && !request.CriteriaList.All(c => Matches(c, client, ho)))
                    continue;
                int apId = ap == null ? 0 : Int(ap["Id"]);
                List<JObject> drivers = store.Where("Driver", d => apId != 0 && Int(d["AutoPolicy_Id"]) == apId && !Deleted(d));
                List<JObject> autos = store.Where("Auto", a => apId != 0 && Int(a["AutoPolicy_Id"]) == apId && !Deleted(a));

                if (!request.AnyLoB)
                {
                    bool home = ho != null && !string.IsNullOrEmpty((string)ho["Address"]), auto = drivers.Count > 0 || autos.Count > 0, hasFlood = flood != null;
                    bool atLeast = (!request.HomeLead || home) && (!request.AutoLead || auto) && (!request.FloodLead || hasFlood);
                    if (!atLeast || (request.OnlyLoB && (home != request.HomeLead || auto != request.AutoLead || hasFlood != request.FloodLead)))
                        continue;
                }

                found.Add(new AdvancedSearchLead
                {
                    Client = Store.To<Client>(client),
                    HO = Store.To<HO>(ho),
                    AutoPolicy = Store.To<AutoPolicy>(ap),
                    Flood = Store.To<Flood>(flood),
                    DriverCount = drivers.Count,
                    VehicleCount = autos.Count,
                    GarageState = (string)autos.Select(a => a["GarageState"]).FirstOrDefault()
                });
            }

            IEnumerable<AdvancedSearchLead> ordered = request.SortDesc
                ? found.OrderByDescending(l => Date(l.Client.DateModified)).ThenByDescending(l => l.Client.Id)
                : found.OrderBy(l => Date(l.Client.DateModified)).ThenBy(l => l.Client.Id);
            return new AdvancedSearchResult
            {
                TotalResults = found.Count,
                OffSetLeads = ordered.Skip(request.Offset).Take(request.ResultsPerPage > 0 ? request.ResultsPerPage : found.Count).ToList()
            };
        }

        #endregion

        #region Quote queues

        // A queue item is a lead with the sites to quote it on ('*'-joined), for one user, until it is done.
        private int SaveQueueItem(string table, string QSites, string ClientId, string UserId)
        {
            JObject item = store.Where(table, q => Same(q["LeadId"], ClientId) && Same(q["UserId"], UserId) && !(bool)q["Done"]).FirstOrDefault()
                ?? new JObject { ["Id"] = 0, ["LeadId"] = ClientId, ["UserId"] = UserId };
            item["QSites"] = QSites;
            item["Done"] = false;
            item["Added"] = Now;
            return int.Parse(store.Put(table, item));
        }

        private string QueueItems(string table, string user)
        {
            var items = new List<string>();
            foreach (JObject q in store.Where(table, q => Same(q["UserId"], user) && !(bool)q["Done"]))
            {
                JObject client = store.Get("Client", Int(q["LeadId"]));
                items.Add(q["LeadId"] + " - " + ((string)client?["NameFirst"] + " " + (string)client?["NameLast"]).Trim());
            }
            return Store.ToXml(items);
        }

        private void RemoveQueueItems(string table, string UserId, string LeadId)
        {
            foreach (JObject q in store.Where(table, q => Same(q["LeadId"], LeadId) && Same(q["UserId"], UserId)))
                store.Delete(table, (string)q["Id"]);
        }

        private void SetQueueItemsDone(string table, string UserId, string LeadId)
        {
            foreach (JObject q in store.Where(table, q => Same(q["LeadId"], LeadId) && Same(q["UserId"], UserId) && !(bool)q["Done"]))
            {
                q["Done"] = true;
                store.Put(table, q);
            }
        }

        private string QueueSites(string table, string UserId, string LeadId)
        {
            JObject item = store.Where(table, q => Same(q["LeadId"], LeadId) && Same(q["UserId"], UserId)).LastOrDefault();
            return item == null ? "" : (string)item["QSites"];
        }

        public int SaveQItem(string dbName, string QSites, string ClientId, string UserId)
        {
            return SaveQueueItem("Queue", QSites, ClientId, UserId);
        }

        public string GetQItems(string dbName, string user)
        {
            return QueueItems("Queue", user);
        }

        public void RemoveFromQueue(string dbName, string UserId, string LeadId)
        {
            RemoveQueueItems("Queue", UserId, LeadId);
        }

        public void SetQueueStatus(string dbName, string UserId, string LeadId)
        {
            SetQueueItemsDone("Queue", UserId, LeadId);
        }

        public string GetQSitesList(string dbName, string UserId, string LeadId)
        {
            return QueueSites("Queue", UserId, LeadId);
        }

        public int SaveAutoQItem(string dbName, string QSites, string ClientId, string UserId)
        {
            return SaveQueueItem("AutoQueue", QSites, ClientId, UserId);
        }

        public string GetAutoQItems(string dbName, string user)
        {
            return QueueItems("AutoQueue", user);
        }

        public void RemoveAutoFromQueue(string dbName, string UserId, string LeadId)
        {
            RemoveQueueItems("AutoQueue", UserId, LeadId);
        }

        public void SetAutoQueueStatus(string dbName, string UserId, string LeadId)
        {
            SetQueueItemsDone("AutoQueue", UserId, LeadId);
        }

        public string GetAutoQSitesList(string dbName, string UserId, string LeadId)
        {
            return QueueSites("AutoQueue", UserId, LeadId);
        }

        #endregion

        #region Hands-free and bot queues

        public HandsFreeSubmissionResult AddToHandsFreeQueue(HandsFreeSubmission submission)
        {
            submission.Id = Guid.Empty;
            JObject record = Store.ToJObject(submission);
            record["Completed"] = false;
            string id = store.Put("HandsFree", record, true);
            return new HandsFreeSubmissionResult { HandsFreeSubmission_Id = Guid.Parse(id), LeadId = submission.LeadId, Success = true };
        }

        public List<HandsFreeSubmission> GetHandsFreeQueueByAgencyUser(string agencyUser_Id)
        {
            return store.Where("HandsFree", s => Same(s["AgencyUser_Id"], agencyUser_Id) && !(bool)s["Completed"])
                .Select(s => Store.To<HandsFreeSubmission>(s)).ToList();
        }

        public bool DeleteHandsFreeSubmission(string submission_Id)
        {
            return store.Delete("HandsFree", Guid.Parse(submission_Id));
        }

        public bool CompleteHandsFreeSubmission(string submission_Id)
        {
            JObject record = store.Get("HandsFree", Guid.Parse(submission_Id));
            if (record == null)
                return false;
            record["Completed"] = true;
            store.Put("HandsFree", record, true);
            return true;
        }

        public BotSubmissionResult AddToBotQueue(BotSubmission submission)
        {
            submission.Id = Guid.Empty;
            submission.Submitted = DateTime.UtcNow;
            if (string.IsNullOrEmpty(submission.Status))
                submission.Status = "New";
            store.Put("Bot", Store.ToJObject(submission), true);
            return new BotSubmissionResult { CarrierName = submission.CarrierName, Success = true };
        }

        public Guid CreateBotSubmissionReport(BotSubmissionReport botSubmissionReport)
        {
            JObject record = Store.ToJObject(botSubmissionReport);
            record["Created"] = DateTime.UtcNow;
            return Guid.Parse(store.Put("BotReport", record, true));
        }

        public List<BotSubmissionResult> AddBatchToBotQueue(List<BotSubmission> submissions)
        {
            return submissions.Select(AddToBotQueue).ToList();
        }

        public List<BotSubmission> GetBotQueueByAgency(string agency_Id)
        {
            return AgencyData.IsAgency(agency_Id) ? store.All("Bot").Select(s => Store.To<BotSubmission>(s)).ToList() : new List<BotSubmission>();
        }

        public List<BotSubmission> GetBotQueueByAgencyUser(string agencyUser_Id)
        {
            return store.Where("Bot", s => Same(s["AgencyUser_Id"], agencyUser_Id)).Select(s => Store.To<BotSubmission>(s)).ToList();
        }

        public BotSubmission GetBotSubmission(string submission_Id)
        {
            return Store.To<BotSubmission>(store.Get("Bot", Guid.Parse(submission_Id)));
        }

        public string GetBotSubmissionStatus(string submission_Id)
        {
            return GetBotSubmission(submission_Id)?.Status;
        }

        public bool DeleteBotSubmission(string submission_Id)
        {
            return store.Delete("Bot", Guid.Parse(submission_Id));
        }

        /// <summary>
        /// The oldest of the highest-priority new submissions that the bot takes (its carriers and its users'
        /// submissions, when it names any); it is marked "Quoting" on the bot's machine.
        /// </summary>
        public BotSubmission GetNextBotSubmissionInQueue(BotConfig config)
        {
            if (!AgencyData.IsAgency(config.Agency_Id.ToString()))
                return null;
            BotSubmission next = store.All("Bot").Select(s => Store.To<BotSubmission>(s))
                .Where(s => s.Status == "New"
                    && (config.Carriers == null || config.Carriers.Count == 0 || config.Carriers.Contains(s.CarrierName))
                    && (config.Users == null || config.Users.Count == 0 || config.Users.Any(u => string.Equals(u, s.SubmitterEmail, StringComparison.OrdinalIgnoreCase))))
                .OrderByDescending(s => s.Priority).ThenBy(s => s.Submitted).FirstOrDefault();
            if (next == null)
                return null;
            next.Status = "Quoting";
            next.Started = DateTime.UtcNow;
            next.QuotingPC = config.MachineName;
            store.Put("Bot", Store.ToJObject(next), true);
            return next;
        }

        public bool UpdateBotSubmission(BotSubmissionUpdate submissionUpdate)
        {
            BotSubmission submission = GetBotSubmission(submissionUpdate.Id.ToString());
            if (submission == null)
                return false;
            submission.Status = submissionUpdate.Status;
            submission.QuotingPC = submissionUpdate.QuotingPC;
            if (submissionUpdate.Premium != 0)
                submission.Premium = submissionUpdate.Premium;
            if (submissionUpdate.Finished != DateTime.MinValue)
                submission.Finished = submissionUpdate.Finished;
            store.Put("Bot", Store.ToJObject(submission), true);
            return true;
        }

        #endregion

        #region Reminders

        public int AddLeadReminder(string agencyIdentifier, LeadReminder leadReminder)
        {
            leadReminder.Id = 0;
            return int.Parse(store.Put("LeadReminder", Store.ToJObject(leadReminder)));
        }

        public bool UpdateLeadReminder(string agencyIdentifier, LeadReminder leadReminder)
        {
            if (store.Get("LeadReminder", leadReminder.Id) == null)
                return false;
            store.Put("LeadReminder", Store.ToJObject(leadReminder));
            return true;
        }

        public bool DeleteLeadReminder(string agencyIdentifier, int leadReminderId)
        {
            return store.Delete("LeadReminder", leadReminderId);
        }

        public LeadReminder GetLeadReminderById(string agencyIdentifier, int leadReminderId)
        {
            return Store.To<LeadReminder>(store.Get("LeadReminder", leadReminderId));
        }

        /// <summary>
        /// The reminders of the leads assigned to the user, and of the leads assigned to no one.
        /// </summary>
        public List<LeadReminder> GetLeadRemindersByEmailAddress(string agencyIdentifier, string emailAddress)
        {
            return store.All("LeadReminder").Where(r =>
            {
                JObject client = store.Get("Client", Int(r["Lead_Id"]));
                return client != null && !Deleted(client) && (string.IsNullOrEmpty((string)client["Assigned"]) || Same(client["Assigned"], emailAddress));
            }).Select(r => Store.To<LeadReminder>(r)).ToList();
        }

        #endregion

        #region Audits and logs

        private int Log(string table, object entry)
        {
            JObject record = Store.ToJObject(entry);
            record["Id"] = 0;
            record["Logged"] = DateTime.UtcNow;
            return int.Parse(store.Put(table, record));
        }

        public int AddAudit(Audit audit)
        {
            return Log("Audit", audit);
        }

        public int AddFeatureUsage(FeatureUsage featureUsage)
        {
            return Log("FeatureUsage", featureUsage);
        }

        public int AddApiLog(ApiLog apiLog)
        {
            return Log("ApiLog", apiLog);
        }

        public int UploadCarrierLog(CarrierLog carrierLog)
        {
            return Log("CarrierLog", carrierLog);
        }

        public void WriteToErrorLog(string Application, string Method, string Message)
        {
            Log("ErrorLog", new { Application, Method, Message });
        }

        #endregion
    }
}
