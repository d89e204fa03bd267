/*
 * Holds a flattened policy record that joins the insured's contact fields with carrier, line of
 * business, dates, ids and premium. It also declares ImportConverter, a settings set equal to the
 * shared Converter's.
 */
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviRix.QQ.Import
{
    /// <summary>
    /// Property names are camelCase with no JsonProperty attributes, so Json.NET reading into this
    /// type relies on its case-insensitive match of names against keys.
    /// </summary>
    public class FullPolicyDetails
    {
        public int entityID { get; set; }
        public string displayName { get; set; }
        public int locationID { get; set; }
        public string phoneType { get; set; }
        public string phone { get; set; }
        public string firstName { get; set; }
        public string middleName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string county { get; set; }
        public string status { get; set; }
        public string carrierWriting { get; set; }
        public string policyHoldersName { get; set; }
        public string lob { get; set; }
        /// <summary>
        /// Effective and expiration are plain strings, so no date converter touches them.
        /// </summary>
        public string effective { get; set; }
        public string expiration { get; set; }
        public string policyNumber { get; set; }
        public int policyDetailsID { get; set; }
        public int policyLineID { get; set; }
        public int policyQuoteID { get; set; }
        public int customerID { get; set; }
        public int policyID { get; set; }
        /// <summary>
        /// Decimal keeps the premium's JSON number without binary rounding; for example, 1234.56
        /// reads back as exactly 1234.56.
        /// </summary>
        public decimal totalPremium { get; set; }
    }

    internal static class ImportConverter
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
            },
        };
    }
}
