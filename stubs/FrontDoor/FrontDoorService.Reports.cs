// Stand-in for the front-door service's report and document operations: each user's quote summary settings and the
// agency's logo sizes (what the Print menu's quote summaries and Settings > Quote Summary Settings read and save), the
// sign-on tickets of the agency's web pages (a new one each call, kept in the store), the defaults of the agency's web
// forms (agency.json's "WebForms") and the system e-mails the program sends (kept in the store, not sent).
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Reports and documents

        // One settings record per user, found by AgencyUser_Id.
        private JObject QuoteSummarySettingsOf(string agencyUser_Id)
        {
            return store.Where("QuoteSummarySettings", s => Same(s["AgencyUser_Id"], agencyUser_Id)).FirstOrDefault();
        }

        /// <summary>
        /// The user's settings; a user who never saved any gets an empty record (empty ids), which the program reads as
        /// "not stored yet".
        /// </summary>
        public QuoteSummarySettings GetQuoteSummarySettings(string agencyUser_Id)
        {
            JObject stored = QuoteSummarySettingsOf(agencyUser_Id);
            return stored == null ? new QuoteSummarySettings() : Store.To<QuoteSummarySettings>(stored);
        }

        // Returns the new record's QuoteSummarySettings_Id.
        public string AddQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings)
        {
            quoteSummarySettings.QuoteSummarySettings_Id = Guid.NewGuid();
            JObject record = Store.ToJObject(quoteSummarySettings);
            record["Id"] = quoteSummarySettings.QuoteSummarySettings_Id;
            return store.Put("QuoteSummarySettings", record);
        }

        public bool UpdateQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings)
        {
            if (store.Get("QuoteSummarySettings", quoteSummarySettings.QuoteSummarySettings_Id) == null)
                return false;
            JObject record = Store.ToJObject(quoteSummarySettings);
            record["Id"] = quoteSummarySettings.QuoteSummarySettings_Id;
            store.Put("QuoteSummarySettings", record);
            return true;
        }

        // The agency's logo sizes, kept by the QR Id the program sends (beside its logo); they go back as the XML of a
        // string array [height, width], empty when never saved.
        public string LogoSizesFromAgencyDatabase(string dbName)
        {
            JObject sizes = store.Get("LogoSizes", dbName);
            return Store.ToXml(new[] { (string)sizes?["Height"], (string)sizes?["Width"] });
        }

        public void LogoSizesToAgencyDatabase(string QRId, string Height, string Width)
        {
            store.Put("LogoSizes", new JObject { ["Id"] = QRId, ["Height"] = Height, ["Width"] = Width });
        }

        /// <summary>
        /// A new single sign-on ticket for a user of the agency, kept in the store; none for anyone else.
        /// </summary>
        public string GenerateQRWebSSOToken(string agency_Id, string agencyUser_Id)
        {
            if (!UsersOf(agency_Id).Any(u => Same(u.AgencyUser_Id.ToString(), agencyUser_Id)))
                return null;
            JObject token = new JObject { ["Agency_Id"] = agency_Id, ["AgencyUser_Id"] = agencyUser_Id, ["DateCreated"] = Now };
            return store.Put("SSOToken", token, true);
        }

        // The defaults of one of the agency's web forms (agency.json's WebForms: { WebForm_Id, FriendlyName, Defaults:
        // [{ Field: { Name, DisplayText, LineOfBusiness, Section }, DefaultValue }] }); none for an unknown form.
        public List<WebFormDefault> GetWebFormDefaults(string webForm_Id)
        {
            JToken form = (AgencyData.Json("WebForms") ?? new JArray()).FirstOrDefault(f => Same(f["WebForm_Id"], webForm_Id));
            return Store.To<List<WebFormDefault>>(form?["Defaults"]) ?? new List<WebFormDefault>();
        }

        // The e-mail is kept in the store (SystemEmail), as sent; nothing leaves this machine.
        public bool SendSystemEmail(SystemEmailRequest systemEmailRequest)
        {
            Log("SystemEmail", systemEmailRequest);
            return true;
        }

        #endregion
    }
}
