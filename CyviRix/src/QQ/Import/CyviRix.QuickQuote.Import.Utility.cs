/*
 * Holds one JSON payload shape for a driver list and the shared ToJson extension methods that
 * serialize the import DTOs and lists of them. Every ToJson overload passes its argument to
 * JsonConvert.SerializeObject with the same ImportConverter.Settings, so the settings for all
 * outgoing JSON here are set in one place. Reading goes the other way, through each DTO's static
 * FromJson, which may use a different settings object.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps a top-level JSON object whose Drivers key holds an array. If the key is absent,
    /// Drivers stays null rather than empty, so callers must check it before iterating.
    /// </summary>
    public class PolicyDetailId
    {
        [JsonProperty("Drivers")]
        public Driver[] Drivers { get; set; }

        /// <summary>
        /// One driver entry. Unlike QQDriver, this shape types PolicyDetailsID as an int and
        /// IsNamedInsured as a bool, so the same keys are typed differently in the two shapes.
        /// </summary>
        public class Driver
        {
            [JsonProperty("PolicyDetailsID")]
            public int PolicyDetailsID { get; set; }

            [JsonProperty("DriverID")]
            public int DriverID { get; set; }

            [JsonProperty("DriverName")]
            public string DriverName { get; set; }

            [JsonProperty("Relation")]
            public string Relation { get; set; }

            /// <summary>
            /// DOB is a non-nullable DateTime. A missing key leaves it at DateTime.MinValue, and a
            /// JSON null cannot be stored in it, so deserialization fails. DOBString is a separate
            /// key that is read as plain text.
            /// </summary>
            [JsonProperty("DOB")]
            public DateTime DOB { get; set; }

            [JsonProperty("Gender")]
            public string Gender { get; set; }

            [JsonProperty("IsNamedInsured")]
            public bool IsNamedInsured { get; set; }

            [JsonProperty("DOBString")]
            public string DOBString { get; set; }
        }
    }

    /// <summary>
    /// Overload resolution picks a method by the compile-time type of the receiver. A List overload
    /// binds only when the element type matches exactly; an IEnumerable or an array of the same DTO
    /// has no overload here.
    /// </summary>
    public static class ImportExtensions
    {
        public static string ToJson(this List<ContactSearchDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this ContactSearchResultsDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<CoverageDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this Datum self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<HomeownersLocationDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this NamedInsured self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PersonalAutoDriversListItemDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PersonalAutoVehicleDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PersonalInformationDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<ImportPolicyListDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        /// <summary>
        /// ContactSearchResultsDTO has both a single-object overload and this List overload. Which
        /// one runs depends only on the static type at the call site.
        /// </summary>
        public static string ToJson(this List<ContactSearchResultsDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PolicySearchResultsDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PolicyDetailsAutoPhysicalDamageCoverageDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this ContactDetails self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<QQDriver> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this ActionResultDTOOfPolicyDetailsGarageCoveragesDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicyDetailsGaragesCoveragesDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PolicyDetailsHomeCoverageDeductibleDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PolicyDetailsHomeCoverageDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicyDetailsHomeUnderwriting1DTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicyDetailsHomeUnderwriting2DTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicyDetailsLiabilityCoverageDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicyInfoDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this List<PolicyNamedInsuredDTO> self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicySearchDTO self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this PolicySummary self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this ProcessAddress self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
        public static string ToJson(this SearchByDate self) => JsonConvert.SerializeObject(self, ImportConverter.Settings);
    }

}
