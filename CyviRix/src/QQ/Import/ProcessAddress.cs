/*
 * Describes a paged JSON response whose Data array holds address records, together with paging
 * counts and success and error fields. ProcessAddress is the envelope, Address is one row, and
 * AddressType is a nested id-and-name object inside each row. FromJson reads the envelope with
 * Converter.Settings, which fills all three levels in one call.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class ProcessAddress
    {
        /// <summary>
        /// The key is Data, not Addresses. The paging fields are strings, so comparing PageNumber
        /// with PagesTotal needs a numeric parse first.
        /// </summary>
        [JsonProperty("Data")]
        public List<Address> Addresses { get; set; }

        [JsonProperty("PageNumber")]
        public string PageNumber { get; set; }

        [JsonProperty("PagesTotal")]
        public string PagesTotal { get; set; }

        [JsonProperty("TotalItems")]
        public string TotalItems { get; set; }

        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty("DisplayMessage")]
        public string DisplayMessage { get; set; }

        /// <summary>
        /// Typed as object, so any JSON objects in Links come back as Newtonsoft JObject values
        /// rather than as a typed class.
        /// </summary>
        [JsonProperty("Links")]
        public List<object> Links { get; set; }

        /// <summary>
        /// Href is converted from the JSON string into a Uri; a string that cannot form a Uri makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("Href")]
        public Uri Href { get; set; }

        public static ProcessAddress FromJson(string json) => JsonConvert.DeserializeObject<ProcessAddress>(json, Converter.Settings);
    }

    public class Address
    {
        [JsonProperty("AddressID")]
        public int AddressID { get; set; }

        /// <summary>
        /// Most Address properties are renamed from their keys (EntityID, Line1, City, Zip and
        /// others). Keep the attribute strings as they are when renaming the C# properties.
        /// </summary>
        [JsonProperty("EntityID")]
        public string EntityIDFromAddress { get; set; }

        [JsonProperty("AddressTypeID")]
        public string AddressTypeID { get; set; }

        [JsonProperty("AddressType")]
        public AddressType AddressType { get; set; }

        [JsonProperty("Line1")]
        public string Address1 { get; set; }

        [JsonProperty("Line2")]
        public string Address2 { get; set; }

        [JsonProperty("City")]
        public string AddressCity { get; set; }

        [JsonProperty("State")]
        public string AddressState { get; set; }

        [JsonProperty("County")]
        public string AddressCounty { get; set; }

        [JsonProperty("CountryCode")]
        public string AddressCountryCode { get; set; }

        [JsonProperty("Province")]
        public string AddressProvince { get; set; }

        [JsonProperty("Zip")]
        public string AddressZip { get; set; }

        [JsonProperty("Latitude")]
        public string Latitude { get; set; }

        [JsonProperty("Longitude")]
        public string Longitude { get; set; }

        [JsonProperty("Notes")]
        public string Notes { get; set; }

        [JsonProperty("RowSource")]
        public string RowSource { get; set; }

        [JsonProperty("isPreferred")]
        public bool isPreferred { get; set; }

        [JsonProperty("AddressString")]
        public string AddressString { get; set; }

    }


    public class AddressType
    {
        [JsonProperty("AddressTypeID")]
        public string AddressTypeID { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }
    }

    

}
