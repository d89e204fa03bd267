/*
 * Describes the JSON shape of home-policy location details so Json.NET can bind it. An envelope
 * holds an array of per-location records, and each record carries address fields, a form code, two
 * nested underwriting objects, and arrays of coverage and deductible entries. Binding is driven
 * only by the JsonProperty keys, so each key must match the incoming JSON exactly; the C# property
 * names can differ from them. No FromJson method is declared for these types. Members absent from
 * the JSON keep their defaults: 0 for an int, and null for strings, objects and arrays.
 */
namespace CyviRix.QQ.Import.Home
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Envelope for the payload. The array sits under the JSON key PolicyDetails but is read
    /// through Property1, so code looking for a PolicyDetails property on this class will not find
    /// one. If the key is missing, Property1 stays null rather than becoming an empty array.
    /// </summary>
    public class PolicyDetail
    {
        [JsonProperty("PolicyDetails")]
        public PolicyDetails[] Property1 { get; set; }
    }

    /// <summary>
    /// One location within the policy. LocationID here and LocationID in
    /// PolicyDetailsHomeUnderwriting1 are bound independently from their own JSON objects, so
    /// nothing here checks that they agree.
    /// </summary>
    public class PolicyDetails
    {
        [JsonProperty("PolicyDetailsID")]
        public int PolicyDetailsID { get; set; }

        [JsonProperty("LocationID")]
        public int LocationID { get; set; }

        /// <summary>
        /// LocationNumber and Zip are strings, so leading zeros or letters from the source are
        /// kept, unlike the int ID fields.
        /// </summary>
        [JsonProperty("LocationNumber")]
        public string LocationNumber { get; set; }

        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("County")]
        public string County { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("Zip")]
        public string Zip { get; set; }

        [JsonProperty("HOFormCode")]
        public string HOFormCode { get; set; }

        [JsonProperty("PolicyDetailsHomeUnderwriting1")]
        public PolicyDetailsHomeUnderwriting1 PolicyDetailsHomeUnderwriting1 { get; set; }

        [JsonProperty("PolicyDetailsHomeUnderwriting2")]
        public PolicyDetailsHomeUnderwriting2 PolicyDetailsHomeUnderwriting2 { get; set; }

        /// <summary>
        /// The JSON keys are singular while the properties are plural arrays. Each key must hold a
        /// JSON array, and a missing key leaves the property null, so callers iterating these need
        /// a null check.
        /// </summary>
        [JsonProperty("PolicyDetailsHomeCoverage")]
        public PolicyDetailsHomeCoverageDTO[] PolicyDetailsHomeCoverages { get; set; }

        [JsonProperty("PolicyDetailsHomeCoverageDeductible")]
        public PolicyDetailsHomeCoverageDeductibleDTO[] PolicyDetailsHomeCoverageDeductibles { get; set; }
    }

    /// <summary>
    /// Underwriting answers for one location. Nearly every member is typed object, so Json.NET
    /// keeps whatever token arrives: under default settings a number becomes a boxed long or
    /// double, text a string, true/false a bool, and a nested object or array a JObject or JArray.
    /// Readers must test the runtime type before casting. For example, an OccupancyID sent as 3
    /// arrives as a boxed long, and unboxing it straight to int throws InvalidCastException.
    /// </summary>
    public class PolicyDetailsHomeUnderwriting1
    {
        [JsonProperty("LocationID")]
        public int LocationID { get; set; }

        /// <summary>
        /// Construction types come in pairs: a flag-style value and a matching Percent value, with
        /// Other adding a free-text label. Nothing here links the pair or totals the percentages.
        /// </summary>
        [JsonProperty("ConstTypeMasonryVeneer")]
        public object ConstTypeMasonryVeneer { get; set; }

        [JsonProperty("ConstTypeMasonryVeneerPercent")]
        public object ConstTypeMasonryVeneerPercent { get; set; }

        [JsonProperty("ConstTypeFrame")]
        public object ConstTypeFrame { get; set; }

        [JsonProperty("ConstTypeFramePercent")]
        public object ConstTypeFramePercent { get; set; }

        [JsonProperty("ConstTypeMasonry")]
        public object ConstTypeMasonry { get; set; }

        [JsonProperty("ConstTypeMasonryPercent")]
        public object ConstTypeMasonryPercent { get; set; }

        [JsonProperty("ConstTypeOther")]
        public object ConstTypeOther { get; set; }

        [JsonProperty("ConstTypeOtherLabel")]
        public object ConstTypeOtherLabel { get; set; }

        [JsonProperty("ConstTypeOtherPercent")]
        public object ConstTypeOtherPercent { get; set; }

        [JsonProperty("CourseOfConstructionID")]
        public object CourseOfConstructionID { get; set; }

        [JsonProperty("HouseConditionID")]
        public object HouseConditionID { get; set; }

        [JsonProperty("PlumbingConditionID")]
        public object PlumbingConditionID { get; set; }

        [JsonProperty("PlumbingAnyKnowLeaks")]
        public object PlumbingAnyKnowLeaks { get; set; }

        [JsonProperty("RoofConditionID")]
        public object RoofConditionID { get; set; }

        [JsonProperty("OccupancyID")]
        public object OccupancyID { get; set; }

        [JsonProperty("OccupancyOtherLabel")]
        public object OccupancyOtherLabel { get; set; }

        /// <summary>
        /// Siding follows the same value-plus-Percent pattern as the construction fields, and each
        /// member is bound on its own.
        /// </summary>
        [JsonProperty("SidingAluminum")]
        public object SidingAluminum { get; set; }

        [JsonProperty("SidingAluminumPercent")]
        public object SidingAluminumPercent { get; set; }

        [JsonProperty("SidingStucco")]
        public object SidingStucco { get; set; }

        [JsonProperty("SidingStuccoPercent")]
        public object SidingStuccoPercent { get; set; }

        [JsonProperty("SidingVinyl")]
        public object SidingVinyl { get; set; }

        [JsonProperty("SidingVinylPercent")]
        public object SidingVinylPercent { get; set; }

        [JsonProperty("SidingEIFSCB")]
        public object SidingEIFSCB { get; set; }

        [JsonProperty("SidingEIFSCBPercent")]
        public object SidingEIFSCBPercent { get; set; }

        [JsonProperty("SidingEIFSS")]
        public object SidingEIFSS { get; set; }

        [JsonProperty("SidingEIFSSPercent")]
        public object SidingEIFSSPercent { get; set; }

        [JsonProperty("SidingOther")]
        public object SidingOther { get; set; }

        [JsonProperty("SidingOtherLabel")]
        public object SidingOtherLabel { get; set; }

        [JsonProperty("SidingOtherPercent")]
        public object SidingOtherPercent { get; set; }

        [JsonProperty("YearsEIFSInstalled")]
        public object YearsEIFSInstalled { get; set; }

        /// <summary>
        /// UsageType and ResidenceType are typed string, while their ID and label companions stay
        /// object. The text reads directly, but the IDs need the runtime-type check described on
        /// the class.
        /// </summary>
        [JsonProperty("UsageType")]
        public string UsageType { get; set; }

        [JsonProperty("UsageTypeID")]
        public object UsageTypeID { get; set; }

        [JsonProperty("UsageTypeOtherLabel")]
        public object UsageTypeOtherLabel { get; set; }

        [JsonProperty("ResidenceType")]
        public string ResidenceType { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public object ResidenceTypeID { get; set; }

        [JsonProperty("ResidenceTypeOtherLabel")]
        public object ResidenceTypeOtherLabel { get; set; }

        [JsonProperty("RoofMaterial")]
        public object RoofMaterial { get; set; }

        [JsonProperty("DistanceTidalWater")]
        public object DistanceTidalWater { get; set; }

        [JsonProperty("DistanceTidalWaterMilesFeetID")]
        public object DistanceTidalWaterMilesFeetID { get; set; }

        [JsonProperty("PurchasePrice")]
        public object PurchasePrice { get; set; }

        /// <summary>
        /// PurchaseDate and the other date members below are typed string, so callers get text and
        /// must parse it themselves before comparing or computing with dates.
        /// </summary>
        [JsonProperty("PurchaseDate")]
        public string PurchaseDate { get; set; }

        [JsonProperty("SecurityVisibleFromRoad")]
        public object SecurityVisibleFromRoad { get; set; }

        /// <summary>
        /// The attribute key, not the property name, decides binding. Its spelling must stay
        /// exactly as the source JSON spells it, or the value silently stays null.
        /// </summary>
        [JsonProperty("SecurityVisitbleToNeighbors")]
        public object SecurityVisitbleToNeighbors { get; set; }

        [JsonProperty("SecurityOccupiedDaily")]
        public object SecurityOccupiedDaily { get; set; }

        /// <summary>
        /// Protection values are split three ways by Central, Direct and Local and three ways by
        /// Smoke, Temp and Burg, giving nine independent members with no grouping type to tie them
        /// together.
        /// </summary>
        [JsonProperty("ProtectionCentralSmoke")]
        public object ProtectionCentralSmoke { get; set; }

        [JsonProperty("ProtectionCentralTemp")]
        public object ProtectionCentralTemp { get; set; }

        [JsonProperty("ProtectionCentralBurg")]
        public object ProtectionCentralBurg { get; set; }

        [JsonProperty("ProtectionDirectSmoke")]
        public object ProtectionDirectSmoke { get; set; }

        [JsonProperty("ProtectionDirectTemp")]
        public object ProtectionDirectTemp { get; set; }

        [JsonProperty("ProtectionDirectBurg")]
        public object ProtectionDirectBurg { get; set; }

        [JsonProperty("ProtectionLocalSmoke")]
        public object ProtectionLocalSmoke { get; set; }

        [JsonProperty("ProtectionLocalTemp")]
        public object ProtectionLocalTemp { get; set; }

        [JsonProperty("ProtectionLocalBurg")]
        public object ProtectionLocalBurg { get; set; }

        [JsonProperty("DoorLockDeadbolt")]
        public object DoorLockDeadbolt { get; set; }

        [JsonProperty("DoorLockSpring")]
        public object DoorLockSpring { get; set; }

        [JsonProperty("DoorLockOther")]
        public object DoorLockOther { get; set; }

        [JsonProperty("DoorLockOtherLabel")]
        public object DoorLockOtherLabel { get; set; }

        [JsonProperty("SprinklerTypeID")]
        public object SprinklerTypeID { get; set; }

        [JsonProperty("DistanceFireHydrant")]
        public object DistanceFireHydrant { get; set; }

        [JsonProperty("DistanceFireStation")]
        public object DistanceFireStation { get; set; }

        [JsonProperty("NumberFireDivisions")]
        public object NumberFireDivisions { get; set; }

        [JsonProperty("NumberUnitsFireDivisions")]
        public object NumberUnitsFireDivisions { get; set; }

        [JsonProperty("ProtClass")]
        public object ProtClass { get; set; }

        [JsonProperty("FireExtinguisher")]
        public object FireExtinguisher { get; set; }

        [JsonProperty("Territory")]
        public object Territory { get; set; }

        [JsonProperty("FireDistrictName")]
        public object FireDistrictName { get; set; }

        [JsonProperty("FireDistrictCode")]
        public object FireDistrictCode { get; set; }

        [JsonProperty("PrimaryHeat")]
        public object PrimaryHeat { get; set; }

        [JsonProperty("PrimaryHeatDescription")]
        public object PrimaryHeatDescription { get; set; }

        [JsonProperty("SecondaryHeat")]
        public object SecondaryHeat { get; set; }

        [JsonProperty("SecondaryHeatDescription")]
        public object SecondaryHeatDescription { get; set; }

        [JsonProperty("DateHeatingSystemLastServiced")]
        public string DateHeatingSystemLastServiced { get; set; }

        [JsonProperty("WiringTypeID")]
        public object WiringTypeID { get; set; }

        [JsonProperty("WiringDateLastInspected")]
        public string WiringDateLastInspected { get; set; }

        [JsonProperty("ElectricalSystemID")]
        public object ElectricalSystemID { get; set; }

        /// <summary>
        /// NumberOfAmps is object as well, so an amperage may come back as a long or as a string
        /// depending on what the source sends.
        /// </summary>
        [JsonProperty("NumberOfAmps")]
        public object NumberOfAmps { get; set; }
    }
}
