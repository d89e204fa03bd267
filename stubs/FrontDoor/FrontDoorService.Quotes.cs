// Stand-in for the maker's front-door service, its quote operations: the quote history's quotes by id, its Delete All
// and Restore Deleted, the edit of an auto quote, the best quote of a lead, the Predictor's search of the quotes made
// on like dwellings, and the bot's quote time-outs. They work on the quotes the program saved (AddPropertyQuote,
// AddAutoQuote, AddFloodQuote) and the leads' parts in the store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Quote history

        public string GetAutoQuoteById(string dbName, int propertyId)
        {
            JObject quote = store.Get("AutoQuote", propertyId);
            return quote == null ? null : Store.ToXml(Store.To<CyviRix.AutoQuote>(quote));
        }

        public string GetFloodQuoteById(string dbName, int floodQuoteID)
        {
            JObject quote = store.Get("FloodQuote", floodQuoteID);
            return quote == null ? "null" : quote.ToString(Formatting.None);
        }

        public void EditAutoQuote(string dbName, string jAQ)
        {
            UpdateQuote("AutoQuote", JObject.Parse(jAQ));
        }

        // Delete All marks every quote of the property, auto policy or lead deleted; Restore Deleted takes the mark off them all.
        private void MarkAllDeleted(string table, string field, int id, bool deleted)
        {
            foreach (JObject quote in store.Where(table, q => Int(q[field]) == id && Deleted(q) != deleted))
            {
                quote["Deleted"] = deleted;
                store.Put(table, quote);
            }
        }

        public void PropertyQuoteMarkAllAsDeleted(string dbName, int Id)
        {
            MarkAllDeleted("PropertyQuote", "Property_Id", Id, true);
        }

        public void AutoQuoteMarkAllAsDeleted(string dbName, string Id)
        {
            MarkAllDeleted("AutoQuote", "AutoPolicy_Id", Int(Id), true);
        }

        public void FloodQuoteMarkAllAsDeleted(string dbName, int Id)
        {
            MarkAllDeleted("FloodQuote", "Lead_Id", Id, true);
        }

        public void RestoreAllDeletedPropertyQuotesByPropertyId(string dbName, int Id)
        {
            MarkAllDeleted("PropertyQuote", "Property_Id", Id, false);
        }

        public void RestoreAllDeletedAutoQuotesByAutoPolicyId(string dbName, string Id)
        {
            MarkAllDeleted("AutoQuote", "AutoPolicy_Id", Int(Id), false);
        }

        public void RestoreAllDeletedFloodQuotesByClientId(string dbName, int Id)
        {
            MarkAllDeleted("FloodQuote", "Lead_Id", Id, false);
        }

        #endregion

        #region Best quotes

        /// <summary>
        /// The lead's quote with the lowest premium above zero made within timeSpan, as JSON; the Advanced Search export
        /// reads its premium and carrier, so a lead without one (or of another agency) gets an empty quote.
        /// </summary>
        private string BestQuote(string agencyIdentifier, string table, string field, int id, TimeSpan timeSpan)
        {
            JObject best = !AgencyData.IsAgency(agencyIdentifier) || id == 0 ? null
                : store.Where(table, q => Int(q[field]) == id && !Deleted(q) && (double?)q["Premium"] > 0 && Date(q["QuoteDateTime"]) >= DateTime.UtcNow - timeSpan)
                    .OrderBy(q => (double)q["Premium"]).FirstOrDefault();
            return (best ?? new JObject()).ToString(Formatting.None);
        }

        public string GetBestPropertyQuote(string agencyIdentifier, int leadId, TimeSpan timeSpan)
        {
            JObject ho = PartOf("HO", leadId);
            return BestQuote(agencyIdentifier, "PropertyQuote", "Property_Id", ho == null ? 0 : Int(ho["Id"]), timeSpan);
        }

        public string GetBestAutoQuote(string agencyIdentifier, int leadId, TimeSpan timeSpan)
        {
            JObject ap = PartOf("AutoPolicy", leadId);
            return BestQuote(agencyIdentifier, "AutoQuote", "AutoPolicy_Id", ap == null ? 0 : Int(ap["Id"]), timeSpan);
        }

        public string GetBestFloodQuote(string agencyIdentifier, int leadId, TimeSpan timeSpan)
        {
            return BestQuote(agencyIdentifier, "FloodQuote", "Lead_Id", leadId, timeSpan);
        }

        #endregion

        #region Predictor

        private static double Number(JToken token)
        {
            double n;
            return double.TryParse(((string)token ?? "").Replace("$", "").Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        /// <summary>
        /// The Predictor's search: the property quotes of the last Timeframe days made on dwellings like the one sent (year
        /// built, square feet and Coverage A within their ranges, zip starting with Zip3, the form type, and the
        /// construction type and carrier when given), with no zero premiums when asked and below Premium when it is given,
        /// newest first, at most 1,000, as the XML of a DataSet whose table the grid shows (Carrier and Premium by name).
        /// </summary>
        public string GetPropertyQuotes_XML(string sPkg)
        {
            CyviRix.QuoteHistoryPkg pkg = Store.FromXml<CyviRix.QuoteHistoryPkg>(sPkg);
            double below = Number(pkg.Premium);
            DataTable table = new DataTable("Quotes");
            table.Columns.Add("Carrier");
            table.Columns.Add("Premium", typeof(double));
            foreach (string column in new[] { "QuoteDate", "YearBuilt", "SquareFeet", "CoverageA", "Zip", "County", "FormType", "ConstructionType" })
                table.Columns.Add(column);
            foreach (JObject q in store.Where("PropertyQuote", q => !Deleted(q) && Recent(q, pkg.Timeframe)).OrderByDescending(q => Date(q["QuoteDateTime"])))
            {
                JObject ho = store.Get("HO", Int(q["Property_Id"]));
                if (ho == null || (pkg.NoZeroPremium && Number(q["Premium"]) <= 0) || (below > 0 && Number(q["Premium"]) >= below)
                    || Number(ho["YearBuilt"]) < pkg.LowYear || Number(ho["YearBuilt"]) > pkg.HighYear
                    || Number(ho["SquareFeet"]) < pkg.SqFtLow || Number(ho["SquareFeet"]) > pkg.SqFtHigh
                    || Number(ho["CoverageA"]) < pkg.LowCovA || Number(ho["CoverageA"]) > pkg.HighCovA
                    || !StartsWith(ho["Zip"], pkg.Zip3) || !Same(ho["FormType"], pkg.FormType)
                    || (!string.IsNullOrEmpty(pkg.Construction) && !Same(ho["ConstructionType"], pkg.Construction))
                    || (!string.IsNullOrEmpty(pkg.Carrier) && !Same(q["SiteName"], pkg.Carrier)))
                    continue;
                table.Rows.Add((string)q["SiteName"], Number(q["Premium"]), (string)q["QuoteDate"], (string)ho["YearBuilt"], (string)ho["SquareFeet"],
                    (string)ho["CoverageA"], (string)ho["Zip"], (string)ho["County"], (string)ho["FormType"], (string)ho["ConstructionType"]);
                if (table.Rows.Count == 1000)
                    break;
            }
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return Store.ToXml(set);
        }

        #endregion

        // A bot's quote that ran past its time limit.
        public int AddQuoteTimeout(QuoteTimeout quoteTimeout)
        {
            return Log("QuoteTimeout", quoteTimeout);
        }
    }
}
