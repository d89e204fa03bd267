/*
 * Defines two flat data holders that Newtonsoft.Json fills from home underwriting JSON, with each
 * property bound through JsonProperty to a key spelled exactly like the property name. Yes/no
 * answers are nullable booleans, so a missing or null key stays null and is distinct from an
 * explicit false. Counts, percentages, years, dates, money amounts and lookup IDs are all kept as
 * strings, so nothing here parses, range-checks or cross-checks them, and that work falls to the
 * code that reads the objects. The two classes share only LocationID, and neither has methods,
 * constructors or state beyond its auto-properties.
 */
using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{
    /// <summary>
    /// Holds the first group of answers: construction mix and condition, occupancy, siding, usage
    /// and residence type, roof, distances, sale data, security and alarm flags, locks, sprinklers,
    /// fire service, heating, wiring and electrical details.
    /// </summary>
    public class PolicyDetailsHomeUnderwriting1
    {
        /// <summary>
        /// Kept as text; the same key and type appear in PolicyDetailsHomeUnderwriting2.
        /// </summary>
        [JsonProperty("LocationID")]
        public string LocationID { get; set; }


        // Construction Type

        [JsonProperty("ConstTypeMasonryVeneer")]
        public bool? ConstTypeMasonryVeneer { get; set; }

        /// <summary>
        /// Each construction type pairs a nullable flag with a percent string as two separate
        /// properties, so a percent can arrive while its flag is false or null, and nothing here
        /// ties them together or requires the percents to add up to a total.
        /// </summary>
        [JsonProperty("ConstTypeMasonryVeneerPercent")]
        public string ConstTypeMasonryVeneerPercent { get; set; }

        [JsonProperty("ConstTypeFrame")]
        public bool? ConstTypeFrame { get; set; }

        [JsonProperty("ConstTypeFramePercent")]
        public string ConstTypeFramePercent { get; set; }

        [JsonProperty("ConstTypeMasonry")]
        public bool? ConstTypeMasonry { get; set; }

        [JsonProperty("ConstTypeMasonryPercent")]
        public string ConstTypeMasonryPercent { get; set; }

        [JsonProperty("ConstTypeOther")]
        public bool? ConstTypeOther { get; set; }

        /// <summary>
        /// Free text for the Other construction type; it is not required when ConstTypeOther is
        /// true or cleared when it is false.
        /// </summary>
        [JsonProperty("ConstTypeOtherLabel")]
        public string ConstTypeOtherLabel { get; set; }

        [JsonProperty("ConstTypeOtherPercent")]
        public string ConstTypeOtherPercent { get; set; }

        /// <summary>
        /// The ID strings here and throughout are stored exactly as they arrive and are never
        /// resolved to a meaning in this class.
        /// </summary>
        [JsonProperty("CourseOfConstructionID")]
        public string CourseOfConstructionID { get; set; }

        [JsonProperty("HouseConditionID")]
        public string HouseConditionID { get; set; }

        [JsonProperty("PlumbingConditionID")]
        public string PlumbingConditionID { get; set; }

        /// <summary>
        /// Three states: true, false, or null when the key is absent or set to null in the JSON.
        /// </summary>
        [JsonProperty("PlumbingAnyKnowLeaks")]
        public bool? PlumbingAnyKnowLeaks { get; set; }

        [JsonProperty("RoofConditionID")]
        public string RoofConditionID { get; set; }


        // Occupancy

        [JsonProperty("OccupancyID")]
        public string OccupancyID { get; set; }

        /// <summary>
        /// Independent of OccupancyID, so it may be filled whatever OccupancyID holds.
        /// </summary>
        [JsonProperty("OccupancyOtherLabel")]
        public string OccupancyOtherLabel { get; set; }


        // Siding

        [JsonProperty("SidingAluminum")]
        public bool? SidingAluminum { get; set; }

        /// <summary>
        /// Siding follows the same flag-plus-percent pattern as construction type, again with no
        /// link between the flag and the percent and no check on the total.
        /// </summary>
        [JsonProperty("SidingAluminumPercent")]
        public string SidingAluminumPercent { get; set; }

        [JsonProperty("SidingStucco")]
        public bool? SidingStucco { get; set; }

        [JsonProperty("SidingStuccoPercent")]
        public string SidingStuccoPercent { get; set; }

        [JsonProperty("SidingVinyl")]
        public bool? SidingVinyl { get; set; }

        [JsonProperty("SidingVinylPercent")]
        public string SidingVinylPercent { get; set; }

        [JsonProperty("SidingEIFSCB")]
        public bool? SidingEIFSCB { get; set; }

        [JsonProperty("SidingEIFSCBPercent")]
        public string SidingEIFSCBPercent { get; set; }

        [JsonProperty("SidingEIFSS")]
        public bool? SidingEIFSS { get; set; }

        [JsonProperty("SidingEIFSSPercent")]
        public string SidingEIFSSPercent { get; set; }

        [JsonProperty("SidingOther")]
        public bool? SidingOther { get; set; }

        [JsonProperty("SidingOtherLabel")]
        public string SidingOtherLabel { get; set; }

        [JsonProperty("SidingOtherPercent")]
        public string SidingOtherPercent { get; set; }

        /// <summary>
        /// A string, so a value such as "5" stays text and must be parsed by the reader; an empty
        /// string and a missing key also stay different (empty versus null).
        /// </summary>
        [JsonProperty("YearsEIFSInstalled")]
        public string YearsEIFSInstalled { get; set; }


        // Usage Type

        [JsonProperty("UsageType")]
        public string UsageType { get; set; }

        /// <summary>
        /// The display value and the ID arrive as separate keys, and this class does not keep them
        /// consistent with each other.
        /// </summary>
        [JsonProperty("UsageTypeID")]
        public string UsageTypeID { get; set; }

        [JsonProperty("UsageTypeOtherLabel")]
        public string UsageTypeOtherLabel { get; set; }


        // Residence Type

        [JsonProperty("ResidenceType")]
        public string ResidenceType { get; set; }

        [JsonProperty("ResidenceTypeID")]
        public string ResidenceTypeID { get; set; }

        [JsonProperty("ResidenceTypeOtherLabel")]
        public string ResidenceTypeOtherLabel { get; set; }


        // Roof Material

        [JsonProperty("RoofMaterial")]
        public string RoofMaterial { get; set; }


        /// <summary>
        /// Read together with DistanceTidalWaterMilesFeetID below; both are plain strings, so
        /// neither value is converted or checked here.
        /// </summary>
        [JsonProperty("DistanceTidalWater")]
        public string DistanceTidalWater { get; set; }


        // Distance To Tidal Water

        [JsonProperty("DistanceTidalWaterMilesFeetID")]
        public string DistanceTidalWaterMilesFeetID { get; set; }


        // Seller Information

        [JsonProperty("PurchasePrice")]
        public string PurchasePrice { get; set; }

        /// <summary>
        /// Kept as a string rather than a date type, so callers must parse it themselves.
        /// </summary>
        [JsonProperty("PurchaseDate")]
        public string PurchaseDate { get; set; }

        // Security - Burglar System
        [JsonProperty("SecurityVisibleFromRoad")]
        public bool? SecurityVisibleFromRoad { get; set; }

        /// <summary>
        /// The JSON key is spelled exactly as this property, so a payload that spells it
        /// differently leaves this value null.
        /// </summary>
        [JsonProperty("SecurityVisitbleToNeighbors")]
        public bool? SecurityVisitbleToNeighbors { get; set; }

        [JsonProperty("SecurityOccupiedDaily")]
        public bool? SecurityOccupiedDaily { get; set; }

        // Central Station
        [JsonProperty("ProtectionCentralSmoke")]
        public bool? ProtectionCentralSmoke { get; set; }

        /// <summary>
        /// Each alarm tier (central station, direct to police or fire, and local only) has its own
        /// smoke, temperature and burglar flag, nine in all, each nullable on its own, and nothing
        /// stops several tiers from being true at once.
        /// </summary>
        [JsonProperty("ProtectionCentralTemp")]
        public bool? ProtectionCentralTemp { get; set; }

        [JsonProperty("ProtectionCentralBurg")]
        public bool? ProtectionCentralBurg { get; set; }

        // Direct to Police/Fire
        [JsonProperty("ProtectionDirectSmoke")]
        public bool? ProtectionDirectSmoke { get; set; }

        [JsonProperty("ProtectionDirectTemp")]
        public bool? ProtectionDirectTemp { get; set; }

        [JsonProperty("ProtectionDirectBurg")]
        public bool? ProtectionDirectBurg { get; set; }

        // Local Alarm Only
        [JsonProperty("ProtectionLocalSmoke")]
        public bool? ProtectionLocalSmoke { get; set; }

        [JsonProperty("ProtectionLocalTemp")]
        public bool? ProtectionLocalTemp { get; set; }

        [JsonProperty("ProtectionLocalBurg")]
        public bool? ProtectionLocalBurg { get; set; }

        // Door Lock
        [JsonProperty("DoorLockDeadbolt")]
        public bool? DoorLockDeadbolt { get; set; }

        [JsonProperty("DoorLockSpring")]
        public bool? DoorLockSpring { get; set; }

        [JsonProperty("DoorLockOther")]
        public bool? DoorLockOther { get; set; }

        /// <summary>
        /// Free text for DoorLockOther; like the other Label fields it is a separate key from its
        /// flag.
        /// </summary>
        [JsonProperty("DoorLockOtherLabel")]
        public string DoorLockOtherLabel { get; set; }

        // Sprinkler Information

        [JsonProperty("SprinklerTypeID")]
        public string SprinklerTypeID { get; set; }


        // Nearest Fire Hydrant

        [JsonProperty("DistanceFireHydrant")]
        public string DistanceFireHydrant { get; set; }


        // Distance To Fire Station

        [JsonProperty("DistanceFireStation")]
        public string DistanceFireStation { get; set; }


        // Fire Department

        [JsonProperty("NumberFireDivisions")]
        public string NumberFireDivisions { get; set; }

        /// <summary>
        /// Fire service counts are strings, so any arithmetic on them needs parsing first.
        /// </summary>
        [JsonProperty("NumberUnitsFireDivisions")]
        public string NumberUnitsFireDivisions { get; set; }

        [JsonProperty("ProtClass")]
        public string ProtClass { get; set; }

        [JsonProperty("FireExtinguisher")]
        public bool? FireExtinguisher { get; set; }

        [JsonProperty("Territory")]
        public string Territory { get; set; }

        [JsonProperty("FireDistrictName")]
        public string FireDistrictName { get; set; }

        /// <summary>
        /// The district name and code are stored separately and are not checked against each other.
        /// </summary>
        [JsonProperty("FireDistrictCode")]
        public string FireDistrictCode { get; set; }


        // Primary Heat

        [JsonProperty("PrimaryHeat")]
        public bool? PrimaryHeat { get; set; }

        /// <summary>
        /// Text for the primary heat source; it is kept separately from the PrimaryHeat flag.
        /// </summary>
        [JsonProperty("PrimaryHeatDescription")]
        public string PrimaryHeatDescription { get; set; }


        // Secondary Heat

        [JsonProperty("SecondaryHeat")]
        public bool? SecondaryHeat { get; set; }

        [JsonProperty("SecondaryHeatDescription")]
        public string SecondaryHeatDescription { get; set; }


        /// <summary>
        /// A date held as text, with no date parsing in this class.
        /// </summary>
        [JsonProperty("DateHeatingSystemLastServiced")]
        public string DateHeatingSystemLastServiced { get; set; }


        // Wiring

        [JsonProperty("WiringTypeID")]
        public string WiringTypeID { get; set; }


        [JsonProperty("WiringDateLastInspected")]
        public string WiringDateLastInspected { get; set; }


        // Electrical System

        [JsonProperty("ElectricalSystemID")]
        public string ElectricalSystemID { get; set; }


        /// <summary>
        /// A string, so "100" and "100A" would both bind unchanged, and converting either to a
        /// number is left to the reader.
        /// </summary>
        [JsonProperty("NumberOfAmps")]
        public string NumberOfAmps { get; set; }
    }

    /// <summary>
    /// Holds the second group of answers: renovation details, dwelling location and construction
    /// figures, tax, floor areas, building grade, fireplaces, rating credits, swimming pool and
    /// windstorm details.
    /// </summary>
    public class PolicyDetailsHomeUnderwriting2
    {
        /// <summary>
        /// Text, the same key and type as in PolicyDetailsHomeUnderwriting1.
        /// </summary>
        [JsonProperty("LocationID")]
        public string LocationID { get; set; }

        // renovation
        [JsonProperty("RenovationRoofStatus")]
        public string RenovationRoofStatus { get; set; }

        /// <summary>
        /// The renovation status values for roof, wiring, plumbing and heating are plain strings,
        /// separate from the ID and Year pairs further down.
        /// </summary>
        [JsonProperty("RenovationWiringStatus")]
        public string RenovationWiringStatus { get; set; }

        [JsonProperty("RenovationPlumbingStatus")]
        public string RenovationPlumbingStatus { get; set; }

        [JsonProperty("RenovationHeatingStatus")]
        public string RenovationHeatingStatus { get; set; }


        // Dwelling Fire
        [JsonProperty("DwellingLocation")]
        public string DwellingLocation { get; set; }


        // Dwelling Construction
        [JsonProperty("YearBuilt")]
        public string YearBuilt { get; set; }

        [JsonProperty("NumberOfRooms")]
        public string NumberOfRooms { get; set; }

        [JsonProperty("NumberOfFamilies")]
        public string NumberOfFamilies { get; set; }

        /// <summary>
        /// Money amounts are strings, so totals or comparisons need parsing by the caller.
        /// </summary>
        [JsonProperty("MarketValue")]
        public string MarketValue { get; set; }

        [JsonProperty("NumberOfApartments")]
        public string NumberOfApartments { get; set; }

        [JsonProperty("NumberOfHouseholdResidents")]
        public string NumberOfHouseholdResidents { get; set; }

        [JsonProperty("ReplacementCost")]
        public string ReplacementCost { get; set; }

        /// <summary>
        /// A count held as text, like the other Number fields in this class.
        /// </summary>
        [JsonProperty("NumberWeeksRented")]
        public string NumberWeeksRented { get; set; }

        // Tax
        [JsonProperty("TaxCode")]
        public string TaxCode { get; set; }


        // SQFT

        [JsonProperty("TotalLivingAreSQFT")]
        public string TotalLivingAreSQFT { get; set; }

        /// <summary>
        /// Area values are strings, with no unit handling or conversion.
        /// </summary>
        [JsonProperty("BasementAreaSQFT")]
        public string BasementAreaSQFT { get; set; }

        [JsonProperty("GarageAreaSQFT")]
        public string GarageAreaSQFT { get; set; }

        /// <summary>
        /// The JSON key is spelled exactly as this property, as with TotalLivingAreSQFT above, so
        /// only that spelling binds.
        /// </summary>
        [JsonProperty("BreezewayAreSQFT")]
        public string BreezewayAreSQFT { get; set; }


        // Building Code Grade

        [JsonProperty("BuildingCodeGrade")]
        public string BuildingCodeGrade { get; set; }

        /// <summary>
        /// Nullable, so an absent answer stays null rather than false.
        /// </summary>
        [JsonProperty("BuildingInspected")]
        public bool? BuildingInspected { get; set; }


        // Fireplaces/ Chimneys

        [JsonProperty("FireplacesChimneys")]
        public string FireplacesChimneys { get; set; }

        /// <summary>
        /// The fireplace fields are strings rather than the nullable flags used elsewhere, so each
        /// holds whatever text was sent.
        /// </summary>
        [JsonProperty("FireplacesHearts")]
        public string FireplacesHearts { get; set; }

        [JsonProperty("FireplacesPrefab")]
        public string FireplacesPrefab { get; set; }

        [JsonProperty("FireplacesWoodStove")]
        public string FireplacesWoodStove { get; set; }

        /// <summary>
        /// Each rating credit is an independent nullable flag.
        /// </summary>
        [JsonProperty("RatingCreditNonSmoker")]
        public bool? RatingCreditNonSmoker { get; set; }

        [JsonProperty("RatingCreditMannedSecurity")]
        public bool? RatingCreditMannedSecurity { get; set; }

        [JsonProperty("RatingCreditLightningProtection")]
        public bool? RatingCreditLightningProtection { get; set; }

        [JsonProperty("RatingCreditOffPremiseTheftExcl")]
        public bool? RatingCreditOffPremiseTheftExcl { get; set; }

        [JsonProperty("RatingCreditOther1")]
        public bool? RatingCreditOther1 { get; set; }

        /// <summary>
        /// Label for RatingCreditOther1; RatingCreditOther2 has its own label below, and neither
        /// label is tied to its flag.
        /// </summary>
        [JsonProperty("RatingCreditOther1Label")]
        public string RatingCreditOther1Label { get; set; }


        [JsonProperty("RatingCreditOther2")]
        public bool? RatingCreditOther2 { get; set; }

        [JsonProperty("RatingCreditOther2Label")]
        public string RatingCreditOther2Label { get; set; }

        // SwimmingPool
        [JsonProperty("SwimmingPoolNone")]
        public bool? SwimmingPoolNone { get; set; }

        /// <summary>
        /// SwimmingPoolNone and the pool-type flags are separate booleans, so a payload can set
        /// None and InGround both true, and nothing here rejects that.
        /// </summary>
        [JsonProperty("SwimmingPoolAboveGround")]
        public bool? SwimmingPoolAboveGround { get; set; }

        [JsonProperty("SwimmingPoolInGround")]
        public bool? SwimmingPoolInGround { get; set; }

        [JsonProperty("SwimmingPoolApprovedFence")]
        public bool? SwimmingPoolApprovedFence { get; set; }

        [JsonProperty("SwimmingPoolDivingBoard")]
        public bool? SwimmingPoolDivingBoard { get; set; }

        [JsonProperty("SwimmingPoolSlide")]
        public bool? SwimmingPoolSlide { get; set; }

        [JsonProperty("SwimmingPoolOther")]
        public bool? SwimmingPoolOther { get; set; }

        /// <summary>
        /// Free text for SwimmingPoolOther, independent of the flag.
        /// </summary>
        [JsonProperty("SwimmingPoolOtherLabel")]
        public string SwimmingPoolOtherLabel { get; set; }



        /// <summary>
        /// A separate key from the DwellingLocation string earlier in this class, and the two are
        /// not reconciled.
        /// </summary>
        [JsonProperty("DwellingLocationID")]
        public string DwellingLocationID { get; set; }

        [JsonProperty("DwellingLocationOtherLabel")]
        public string DwellingLocationOtherLabel { get; set; }

        [JsonProperty("RatingID")]
        public string RatingID { get; set; }

        /// <summary>
        /// The foundation and fuel IDs are strings stored as sent.
        /// </summary>
        [JsonProperty("FoundationTypeID")]
        public string FoundationTypeID { get; set; }

        [JsonProperty("FuelStorageTankTypeID")]
        public string FuelStorageTankTypeID { get; set; }

        [JsonProperty("FuelLineLocationID")]
        public string FuelLineLocationID { get; set; }

        /// <summary>
        /// Each system (wiring, plumbing, heating and roof) has an ID string plus a Year string
        /// here, in addition to the Status string near the top of the class; all are separate JSON
        /// keys that nothing here keeps in agreement.
        /// </summary>
        [JsonProperty("RenovationWiringID")]
        public string RenovationWiringID { get; set; }

        /// <summary>
        /// Years are strings, so "1998" stays text, and an empty value differs from a missing key,
        /// which leaves null.
        /// </summary>
        [JsonProperty("RenovationWiringYear")]
        public string RenovationWiringYear { get; set; }

        [JsonProperty("RenovationPlumbingID")]
        public string RenovationPlumbingID { get; set; }

        [JsonProperty("RenovationPlumbingYear")]
        public string RenovationPlumbingYear { get; set; }

        [JsonProperty("RenovationHeatingID")]
        public string RenovationHeatingID { get; set; }

        [JsonProperty("RenovationHeatingYear")]
        public string RenovationHeatingYear { get; set; }

        [JsonProperty("RenovationRoofID")]
        public string RenovationRoofID { get; set; }

        [JsonProperty("RenovationRoofYear")]
        public string RenovationRoofYear { get; set; }

        /// <summary>
        /// Unlike the other renovation items, exterior paint has a single string and no ID, Year or
        /// Status companions.
        /// </summary>
        [JsonProperty("RenovationExteriorPaint")]
        public string RenovationExteriorPaint { get; set; }

        [JsonProperty("WindClassID")]
        public string WindClassID { get; set; }

        /// <summary>
        /// Free text that accompanies WindClassID and is not validated against it.
        /// </summary>
        [JsonProperty("WindClassOtherLabel")]
        public string WindClassOtherLabel { get; set; }

        /// <summary>
        /// The windstorm protections are independent nullable flags, so any combination, including
        /// none, is accepted.
        /// </summary>
        [JsonProperty("WindStormShuttersA")]
        public bool? WindStormShuttersA { get; set; }

        [JsonProperty("WindStormShuttersB")]
        public bool? WindStormShuttersB { get; set; }

        [JsonProperty("WindStormHurricaneGlass")]
        public bool? WindStormHurricaneGlass { get; set; }

        [JsonProperty("WindStormOther")]
        public bool? WindStormOther { get; set; }

        /// <summary>
        /// Free text for WindStormOther; it is the last property, and like every field here it
        /// stays null when its key is absent.
        /// </summary>
        [JsonProperty("WindStormOtherLabel")]
        public string WindStormOtherLabel { get; set; }

    }


}
