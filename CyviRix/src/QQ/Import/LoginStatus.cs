/*
 * Reads the reply to a login call: success and error fields around a Result that names the user,
 * their default office location and a list of permissions. FromJson parses it with the shared
 * Converter settings and fills the whole tree of LoginStatus, Result, DefaultLocation and
 * Permission in one pass. A field typed object takes whatever JSON value comes: a string, a long
 * for whole numbers, a bool, or a Json.NET token for nested objects and arrays.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class LoginStatus
    {
        /// <summary>
        /// Stays null when the key is absent or null, since the shared settings skip nulls.
        /// </summary>
        [JsonProperty("Result")]
        public Result Result { get; set; }

        [JsonProperty("CreatedBy")]
        public object CreatedBy { get; set; }

        [JsonProperty("EntityID")]
        public long EntityID { get; set; }

        [JsonProperty("RowSource")]
        public object RowSource { get; set; }

        [JsonProperty("PolicyID")]
        public long PolicyID { get; set; }

        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("ErrorCode")]
        public object ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public object ErrorMessage { get; set; }

        /// <summary>
        /// Unlike the garage coverages reply, the JSON key here is InfoMessage itself.
        /// </summary>
        [JsonProperty("InfoMessage")]
        public object InfoMessage { get; set; }
    }

    public partial class Result
    {
        [JsonProperty("UserId")]
        public long UserId { get; set; }

        [JsonProperty("UserName")]
        public string UserName { get; set; }

        [JsonProperty("UserDisplayName")]
        public string UserDisplayName { get; set; }

        [JsonProperty("DefaultLocation")]
        public DefaultLocation DefaultLocation { get; set; }

        /// <summary>
        /// One Permission per category, each holding its own View, Add, Edit, Delete and Execute
        /// flags.
        /// </summary>
        [JsonProperty("Permissions")]
        public List<Permission> Permissions { get; set; }

        [JsonProperty("UserLevel")]
        public string UserLevel { get; set; }

        [JsonProperty("DataEntryViewMode")]
        public string DataEntryViewMode { get; set; }

        /// <summary>
        /// Elements stay untyped; an object element arrives as a Json.NET JObject.
        /// </summary>
        [JsonProperty("OfficeTimeClockStatuses")]
        public List<object> OfficeTimeClockStatuses { get; set; }

        [JsonProperty("UserFullName")]
        public string UserFullName { get; set; }
    }

    public partial class DefaultLocation
    {
        [JsonProperty("LocationID")]
        public long LocationID { get; set; }

        [JsonProperty("LocationName")]
        public string LocationName { get; set; }

        [JsonProperty("IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// QQID is read as a string, so a numeric value in the JSON arrives as its text.
        /// </summary>
        [JsonProperty("QQID")]
        public string QQID { get; set; }

        [JsonProperty("Alias")]
        public string Alias { get; set; }

        [JsonProperty("StreetAddressLine1")]
        public object StreetAddressLine1 { get; set; }

        [JsonProperty("StreetAddressLine2")]
        public object StreetAddressLine2 { get; set; }

        [JsonProperty("City")]
        public object City { get; set; }

        [JsonProperty("State")]
        public object State { get; set; }

        [JsonProperty("Zip")]
        public object Zip { get; set; }

        [JsonProperty("PhoneNumber")]
        public object PhoneNumber { get; set; }

        [JsonProperty("Fax")]
        public object Fax { get; set; }

        [JsonProperty("DefaultEmailAccountId")]
        public object DefaultEmailAccountId { get; set; }

        [JsonProperty("EmailAddress")]
        public object EmailAddress { get; set; }

        [JsonProperty("DefaultEmployeeId")]
        public object DefaultEmployeeId { get; set; }

        [JsonProperty("ContactFirstName")]
        public object ContactFirstName { get; set; }

        [JsonProperty("ContactLastName")]
        public object ContactLastName { get; set; }

        [JsonProperty("MainClientId")]
        public long MainClientId { get; set; }

        [JsonProperty("DefaultStateCode")]
        public object DefaultStateCode { get; set; }

        [JsonProperty("BusinessFEIN")]
        public object BusinessFEIN { get; set; }

        /// <summary>
        /// DateParseHandling.None keeps a date here as its original string instead of a DateTime,
        /// because the property is typed object.
        /// </summary>
        [JsonProperty("DateLastModified")]
        public object DateLastModified { get; set; }
    }

    public partial class Permission
    {
        /// <summary>
        /// Category is a number, and CategoryName carries its label.
        /// </summary>
        [JsonProperty("Category")]
        public long Category { get; set; }

        [JsonProperty("CategoryName")]
        public string CategoryName { get; set; }

        [JsonProperty("View")]
        public bool View { get; set; }

        [JsonProperty("Add")]
        public bool Add { get; set; }

        [JsonProperty("Edit")]
        public bool Edit { get; set; }

        [JsonProperty("Delete")]
        public bool Delete { get; set; }

        [JsonProperty("Execute")]
        public bool Execute { get; set; }
    }

    public partial class LoginStatus
    {
        /// <summary>
        /// Uses the same Converter settings as the other import types, so ids default to 0 when the
        /// reply omits them.
        /// </summary>
        public static LoginStatus FromJson(string json) => JsonConvert.DeserializeObject<LoginStatus>(json, Converter.Settings);
    }
}
