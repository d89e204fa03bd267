/*
 * Maps the JSON body returned by the quick-quote load call onto typed classes, using the
 * snake_case key names given in the JsonProperty attributes. NatGenLoadQuoteResponse is the root.
 * It repeats the request identifiers, nests one NatGenLoadQuoteData record of the loaded quote
 * values, and holds arrays of status entries and per-platform quote info. The partial classes keep
 * the data shape apart from the FromJson entry point. FromJson hands the whole string to Json.NET
 * with the shared NatGenConverter.Settings, so every nested type is filled in one pass.
 */
namespace CyviRix
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class NatGenLoadQuoteResponse
    {
        /// <summary>
        /// Echoes the quickquote_id that the service caller sends as a query parameter, which it
        /// builds from the policy id with commas stripped.
        /// </summary>
        [JsonProperty("quickquote_id")]
        public string QuickquoteId { get; set; }

        [JsonProperty("api_partner_id")]
        public string ApiPartnerId { get; set; }

        [JsonProperty("req_agency_id")]
        public string ReqAgencyId { get; set; }

        [JsonProperty("platform_id")]
        public string PlatformId { get; set; }

        /// <summary>
        /// A single nested object, not an array; when the key is absent Json.NET leaves this
        /// property null.
        /// </summary>
        [JsonProperty("bfquickquoteload_data")]
        public NatGenLoadQuoteData BfquickquoteloadData { get; set; }

        /// <summary>
        /// This array is null when its key is missing and zero-length for []; indexing element 0
        /// throws in either case.
        /// </summary>
        [JsonProperty("bfquickquoteload_status_list")]
        public NatGenLoadQuoteStatusList[] BfquickquoteloadStatusList { get; set; }

        /// <summary>
        /// The service caller reads only element 0 of this array, to get the sign-on link.
        /// </summary>
        [JsonProperty("bf_quote_info")]
        public NatGenLoadQuoteInfo[] BfQuoteInfo { get; set; }
    }

    public partial class NatGenLoadQuoteInfo
    {
        [JsonProperty("platform_quote_status")]
        public string PlatformQuoteStatus { get; set; }

        [JsonProperty("platform_quote_id")]
        public string PlatformQuoteId { get; set; }

        [JsonProperty("platform_sso_status")]
        public string PlatformSsoStatus { get; set; }

        /// <summary>
        /// Json.NET builds a Uri from the JSON string, and a JSON null leaves the property null.
        /// </summary>
        [JsonProperty("platform_sso_link")]
        public Uri PlatformSsoLink { get; set; }
    }

    public partial class NatGenLoadQuoteData
    {
        [JsonProperty("quickquote_id")]
        public string QuickquoteId { get; set; }

        [JsonProperty("api_partner_id")]
        public string ApiPartnerId { get; set; }

        [JsonProperty("req_agency_id")]
        public string ReqAgencyId { get; set; }

        [JsonProperty("platform_id")]
        public string PlatformId { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        /// <summary>
        /// Zip is read through ParseStringConverter instead of the default numeric reader and
        /// stored as a long, so a leading zero is not kept; "07030" would hold 7030.
        /// </summary>
        [JsonProperty("zip")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Zip { get; set; }

        [JsonProperty("foundation_q")]
        public string FoundationQ { get; set; }

        /// <summary>
        /// Bool and long properties are value types, so a missing key leaves false or 0.
        /// </summary>
        [JsonProperty("machinery")]
        public bool Machinery { get; set; }

        [JsonProperty("num_floors")]
        public long NumFloors { get; set; }

        [JsonProperty("constr_frame")]
        public string ConstrFrame { get; set; }

        [JsonProperty("year_built")]
        public long YearBuilt { get; set; }

        [JsonProperty("occupancy_q")]
        public string OccupancyQ { get; set; }

        [JsonProperty("rep_cost")]
        public long RepCost { get; set; }

        [JsonProperty("user_cov_a_bldg")]
        public long UserCovABldg { get; set; }

        [JsonProperty("user_cov_c_cont")]
        public long UserCovCCont { get; set; }

        [JsonProperty("user_deductible")]
        public long UserDeductible { get; set; }

        [JsonProperty("user_cov_d_basedwel")]
        public long UserCovDBasedwel { get; set; }

        [JsonProperty("user_cov_d_basecont")]
        public long UserCovDBasecont { get; set; }

        [JsonProperty("user_cov_f_lossofuse")]
        public long UserCovFLossofuse { get; set; }

        [JsonProperty("user_cov_d_swim")]
        public long UserCovDSwim { get; set; }

        [JsonProperty("base_finished")]
        public bool BaseFinished { get; set; }

        /// <summary>
        /// Properties typed object take whatever JSON appears: a string, a number, null, or a
        /// JObject or JArray for nested values, so readers must check the runtime type.
        /// </summary>
        [JsonProperty("ar_sqft")]
        public object ArSqft { get; set; }

        [JsonProperty("applicant")]
        public object Applicant { get; set; }

        [JsonProperty("appl_email")]
        public object ApplEmail { get; set; }

        [JsonProperty("address_mail")]
        public object AddressMail { get; set; }

        [JsonProperty("city_mail")]
        public object CityMail { get; set; }

        [JsonProperty("state_mail")]
        public object StateMail { get; set; }

        [JsonProperty("zip_mail")]
        public object ZipMail { get; set; }

        [JsonProperty("eff_date_req")]
        public object EffDateReq { get; set; }

        [JsonProperty("bill_to")]
        public object BillTo { get; set; }

        [JsonProperty("name_mort")]
        public object NameMort { get; set; }

        [JsonProperty("address_mort")]
        public object AddressMort { get; set; }

        [JsonProperty("city_mort")]
        public object CityMort { get; set; }

        [JsonProperty("state_mort")]
        public object StateMort { get; set; }

        [JsonProperty("zip_mort")]
        public object ZipMort { get; set; }

        [JsonProperty("loan_num")]
        public object LoanNum { get; set; }
    }

    public partial class NatGenLoadQuoteStatusList
    {
        [JsonProperty("bfquickquoteload_status")]
        public string BfquickquoteloadStatus { get; set; }

        [JsonProperty("bfquickquoteload_status_desc")]
        public string BfquickquoteloadStatusDesc { get; set; }

        /// <summary>
        /// Parsed into DateTimeOffset under the date handling set in NatGenConverter.Settings.
        /// </summary>
        [JsonProperty("bfquickquoteload_timestamp")]
        public DateTimeOffset BfquickquoteloadTimestamp { get; set; }

        [JsonProperty("bfquickquoteload_loaded_to_id")]
        public string BfquickquoteloadLoadedToId { get; set; }
    }

    public partial class NatGenLoadQuoteResponse
    {
        /// <summary>
        /// This is the parsing entry point, and malformed input throws a JsonException. The service
        /// caller catches that together with indexing errors.
        /// </summary>
        public static NatGenLoadQuoteResponse FromJson(string json) => JsonConvert.DeserializeObject<NatGenLoadQuoteResponse>(json, NatGenConverter.Settings);
    }

}
