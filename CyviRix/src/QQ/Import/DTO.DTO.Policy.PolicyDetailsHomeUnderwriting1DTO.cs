/*
 * Holds the first half of one home location's underwriting answers as read from JSON, and FromJson
 * builds an instance from a JSON string using the shared Converter.Settings. Each JsonProperty
 * attribute fixes the incoming key, so renaming a C# property does not change what it binds to,
 * but editing an attribute string does. Construction types, siding types and alarms are mostly a
 * boolean flag with a separate decimal percent or text label. Coded answers and dates are kept as
 * strings and are not parsed here.
 */
using System;

using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{
    /// <summary>
    /// Nothing in the class checks its values; each property keeps whatever the deserializer
    /// assigns, and a key absent from the JSON leaves the type default (false, 0 or null).
    /// </summary>
    public class PolicyDetailsHomeUnderwriting1DTO
    {
        /// <summary>
        /// Key "LocationID" is the same one PolicyDetailsHomeUnderwriting2DTO binds to its
        /// LocationId, so the two halves can be matched per location.
        /// </summary>
        [JsonProperty("LocationID")]
        public int LocationID { get; set; }

        /// <summary>
        /// The flag and its percent are independent properties: nothing requires the percents to
        /// add up to 100, or a percent to be 0 when its flag is false.
        /// </summary>
        [JsonProperty("ConstTypeMasonryVeneer")]
        public bool ConstTypeMasonryVeneer { get; set; }

        [JsonProperty("ConstTypeMasonryVeneerPercent")]
        public decimal ConstTypeMasonryVeneerPercent { get; set; }

        [JsonProperty("ConstTypeFrame")]
        public bool ConstTypeFrame { get; set; }

        [JsonProperty("ConstTypeFramePercent")]
        public decimal ConstTypeFramePercent { get; set; }

        [JsonProperty("ConstTypeMasonry")]
        public bool ConstTypeMasonry { get; set; }

        [JsonProperty("ConstTypeMasonryPercent")]
        public decimal ConstTypeMasonryPercent { get; set; }

        [JsonProperty("ConstTypeOther")]
        public bool ConstTypeOther { get; set; }

        /// <summary>
        /// Label text for the "other" construction type; it sits beside the ConstTypeOther flag,
        /// and nothing here links the two.
        /// </summary>
        [JsonProperty("ConstTypeOtherLabel")]
        public string ConstTypeOtherLabel { get; set; }

        [JsonProperty("ConstTypeOtherPercent")]
        public decimal ConstTypeOtherPercent { get; set; }

        /// <summary>
        /// Condition and occupancy codes are held as strings, so any comparison or lookup on them
        /// happens elsewhere.
        /// </summary>
        [JsonProperty("CourseOfConstructionID")]
        public string CourseOfConstructionId { get; set; }

        [JsonProperty("HouseConditionID")]
        public string HouseConditionId { get; set; }

        [JsonProperty("PlumbingConditionID")]
        public string PlumbingConditionId { get; set; }

        [JsonProperty("PlumbingAnyKnowLeaks")]
        public bool PlumbingAnyKnowLeaks { get; set; }

        [JsonProperty("RoofConditionID")]
        public string RoofConditionId { get; set; }

        [JsonProperty("OccupancyID")]
        public string OccupancyId { get; set; }

        [JsonProperty("OccupancyOtherLabel")]
        public string OccupancyOtherLabel { get; set; }

        [JsonProperty("SidingAluminum")]
        public bool SidingAluminum { get; set; }

        [JsonProperty("SidingAluminumPercent")]
        public decimal SidingAluminumPercent { get; set; }

        [JsonProperty("SidingStucco")]
        public bool SidingStucco { get; set; }

        [JsonProperty("SidingStuccoPercent")]
        public decimal SidingStuccoPercent { get; set; }

        [JsonProperty("SidingVinyl")]
        public bool SidingVinyl { get; set; }

        [JsonProperty("SidingVinylPercent")]
        public decimal SidingVinylPercent { get; set; }

        /// <summary>
        /// Unlike the boolean siding flags around it, this entry and SidingEifss are declared as
        /// string, so code reading them must treat them as text and not as true/false.
        /// </summary>
        [JsonProperty("SidingEIFSCB")]
        public string SidingEifscb { get; set; }

        [JsonProperty("SidingEIFSCBPercent")]
        public decimal SidingEifscbPercent { get; set; }

        [JsonProperty("SidingEIFSS")]
        public string SidingEifss { get; set; }

        [JsonProperty("SidingEIFSSPercent")]
        public decimal SidingEifssPercent { get; set; }

        [JsonProperty("SidingOther")]
        public bool SidingOther { get; set; }

        [JsonProperty("SidingOtherLabel")]
        public string SidingOtherLabel { get; set; }

        [JsonProperty("SidingOtherPercent")]
        public decimal SidingOtherPercent { get; set; }

        /// <summary>
        /// Held as text, not a number, so a count of years cannot be added or compared here without
        /// parsing.
        /// </summary>
        [JsonProperty("YearsEIFSInstalled")]
        public string YearsEifsInstalled { get; set; }

        [JsonProperty("UsageType")]
        public string UsageType { get; set; }

        [JsonProperty("UsageTypeID")]
        public string UsageTypeId { get; set; }

        [JsonProperty("UsageTypeOtherLabel")]
        public string UsageTypeOtherLabel { get; set; }

        [JsonProperty("ResidenceType")]
        public string ResidenceType { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public string ResidenceTypeId { get; set; }

        [JsonProperty("ResidenceTypeOtherLabel")]
        public string ResidenceTypeOtherLabel { get; set; }

        [JsonProperty("RoofMaterial")]
        public string RoofMaterial { get; set; }

        /// <summary>
        /// The distance is a bare number; its unit comes from DistanceTidalWaterMilesFeetId, so the
        /// two must be read together.
        /// </summary>
        [JsonProperty("DistanceTidalWater")]
        public decimal DistanceTidalWater { get; set; }

        [JsonProperty("DistanceTidalWaterMilesFeetID")]
        public string DistanceTidalWaterMilesFeetId { get; set; }

        [JsonProperty("PurchasePrice")]
        public decimal PurchasePrice { get; set; }

        /// <summary>
        /// Kept as text; no date parsing or validation happens in this class.
        /// </summary>
        [JsonProperty("PurchaseDate")]
        public string PurchaseDate { get; set; }

        [JsonProperty("SecurityVisibleFromRoad")]
        public bool SecurityVisibleFromRoad { get; set; }

        /// <summary>
        /// The JSON key is spelled "SecurityVisitbleToNeighbors" while the property is
        /// SecurityVisibleToNeighbors; the attribute string must match the incoming key exactly, or
        /// the value stays false.
        /// </summary>
        [JsonProperty("SecurityVisitbleToNeighbors")]
        public bool SecurityVisibleToNeighbors { get; set; }

        [JsonProperty("SecurityOccupiedDaily")]
        public bool SecurityOccupiedDaily { get; set; }

        [JsonProperty("ProtectionCentralSmoke")]
        public bool ProtectionCentralSmoke { get; set; }

        [JsonProperty("ProtectionCentralTemp")]
        public bool ProtectionCentralTemp { get; set; }

        [JsonProperty("ProtectionCentralBurg")]
        public bool ProtectionCentralBurg { get; set; }

        [JsonProperty("ProtectionDirectSmoke")]
        public bool ProtectionDirectSmoke { get; set; }

        [JsonProperty("ProtectionDirectTemp")]
        public bool ProtectionDirectTemp { get; set; }

        [JsonProperty("ProtectionDirectBurg")]
        public bool ProtectionDirectBurg { get; set; }

        [JsonProperty("ProtectionLocalSmoke")]
        public bool ProtectionLocalSmoke { get; set; }

        /// <summary>
        /// Declared as string, unlike the other protection flags, which are bool.
        /// </summary>
        [JsonProperty("ProtectionLocalTemp")]
        public string ProtectionLocalTemp { get; set; }

        [JsonProperty("ProtectionLocalBurg")]
        public bool ProtectionLocalBurg { get; set; }

        [JsonProperty("DoorLockDeadbolt")]
        public bool DoorLockDeadbolt { get; set; }

        [JsonProperty("DoorLockSpring")]
        public bool DoorLockSpring { get; set; }

        [JsonProperty("DoorLockOther")]
        public bool DoorLockOther { get; set; }

        [JsonProperty("DoorLockOtherLabel")]
        public string DoorLockOtherLabel { get; set; }

        /// <summary>
        /// Spelled with "ID" in the C# name, unlike the "Id" form used elsewhere; only the
        /// attribute decides the JSON key.
        /// </summary>
        [JsonProperty("SprinklerTypeID")]
        public string SprinklerTypeID { get; set; }

        [JsonProperty("DistanceFireHydrant")]
        public decimal DistanceFireHydrant { get; set; }

        [JsonProperty("DistanceFireStation")]
        public decimal DistanceFireStation { get; set; }

        /// <summary>
        /// The division count is an int, while the unit count next to it is text.
        /// </summary>
        [JsonProperty("NumberFireDivisions")]
        public int NumberFireDivisions { get; set; }

        [JsonProperty("NumberUnitsFireDivisions")]
        public string NumberUnitsFireDivisions { get; set; }

        [JsonProperty("ProtClass")]
        public string ProtClass { get; set; }

        [JsonProperty("FireExtinguisher")]
        public bool FireExtinguisher { get; set; }

        [JsonProperty("Territory")]
        public string Territory { get; set; }

        [JsonProperty("FireDistrictName")]
        public string FireDistrictName { get; set; }

        [JsonProperty("FireDistrictCode")]
        public string FireDistrictCode { get; set; }

        /// <summary>
        /// Each heat source is a flag plus free-text description; the description is not cleared
        /// when the flag is false.
        /// </summary>
        [JsonProperty("PrimaryHeat")]
        public bool PrimaryHeat { get; set; }

        [JsonProperty("PrimaryHeatDescription")]
        public string PrimaryHeatDescription { get; set; }

        [JsonProperty("SecondaryHeat")]
        public bool SecondaryHeat { get; set; }

        [JsonProperty("SecondaryHeatDescription")]
        public string SecondaryHeatDescription { get; set; }

        /// <summary>
        /// Service and inspection dates are strings, as with PurchaseDate.
        /// </summary>
        [JsonProperty("DateHeatingSystemLastServiced")]
        public string DateHeatingSystemLastServiced { get; set; }

        [JsonProperty("WiringTypeID")]
        public string WiringTypeId { get; set; }

        [JsonProperty("WiringDateLastInspected")]
        public string WiringDateLastInspected { get; set; }

        [JsonProperty("ElectricalSystemID")]
        public string ElectricalSystemId { get; set; }

        [JsonProperty("NumberOfAmps")]
        public decimal NumberOfAmps { get; set; }

        /// <summary>
        /// DeserializeObject maps one JSON object onto a new instance; a JSON literal null gives
        /// back null, not an empty object.
        /// </summary>
        public static PolicyDetailsHomeUnderwriting1DTO FromJson(string json) => JsonConvert.DeserializeObject<PolicyDetailsHomeUnderwriting1DTO>(json, Converter.Settings);
    }
}
