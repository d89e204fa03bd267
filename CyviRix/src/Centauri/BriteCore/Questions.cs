using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyviRix.Centauri.BriteCore {
    /// <summary>
    /// Discount and surcharge answers keyed by the rating service's question labels. Being derived
    /// from Questions, each instance also serializes every base field, such as "Limit" and
    /// "Territory", alongside these.
    /// </summary>
    public class DiscountsSurchargesQuestions: Questions {
        /// <summary>
        /// Every key in these classes is matched by exact text, including spacing, slashes,
        /// punctuation and case. Renaming a key changes the wire name, even where the C# property
        /// name stays the same.
        /// </summary>
        [JsonProperty("Insurance Score")]
        public string InsuranceScore { get; set; }

        [JsonProperty("Open Foundation")]
        public string OpenFoundation { get; set; }

        [JsonProperty("Accredited Builder Discount")]
        public string AccreditedBuilderDiscount { get; set; }

        [JsonProperty("Secured Community/Building Discount")]
        public string SecuredCommunity { get; set; }

        [JsonProperty("Companion Policy")]
        public string CompanionPolicy { get; set; }

        [JsonProperty("Senior/Retiree Discount")]
        public string SeniorRetireeDiscount { get; set; }

        [JsonProperty("Burglar Protection")]
        public string BurglarProtection { get; set; }

        [JsonProperty("Alarm Type")]
        public string AlarmType { get; set; }

        [JsonProperty("Hardiplank Siding Discount")]
        public string HardiplankSidingDiscount { get; set; }

        [JsonProperty("Wood Burning Stove")]
        public string WoodBurningStove { get; set; }

        /// <summary>
        /// Counts and years are held as strings, so the text is sent as given. No numeric check
        /// happens here, and an unset value stays null.
        /// </summary>
        [JsonProperty("Number of Claims")]
        public string NumberOfClaims { get; set; }

        [JsonProperty("Mitigation Form")]
        public string MitigationForm { get; set; }

        [JsonProperty("Flat Tile Roof Discount")]
        public string FlatTileRoofDiscount { get; set; }

        [JsonProperty("Fire Protection Discount")]
        public string FireProtectionDiscount { get; set; }

        [JsonProperty("Secondary Home Surcharge")]
        public string SecondaryHomeSurcharge { get; set; }

        [JsonProperty("Year of Inspection")]
        public string YearOfInspection { get; set; }
    }

    /// <summary>
    /// Additional coverage questions. Some coverages appear twice under different labels; the
    /// properties with the DP3 suffix carry the alternate label.
    /// </summary>
    public class AdditionalCoveragesQuestions: Questions {
        /// <summary>
        /// This label must stay character for character as written, because it is compared verbatim
        /// with the service's question name.
        /// </summary>
        [JsonProperty("Limited Fungi, Wet or Dry Rot or Bateria Coverage")]
        public string LimitedFungiWetOrDry { get; set; }

        [JsonProperty("Fungi, Wet, or Dry Rot, Or Bacteria Increased Amount of Coverage")]
        public string LimitedFungiWetOrDryDP3 { get; set; }

        /// <summary>
        /// The space after the slash is part of the key.
        /// </summary>
        [JsonProperty("Wind/ Hail Exclusion")]
        public string WindHailExclusion { get; set; }

        [JsonProperty("Water Damage Exclusion")]
        public string WaterDamageExclusion { get; set; }

        [JsonProperty("Limited Water Damage")]
        public string LimitedWaterDamage { get; set; }

        [JsonProperty("Ordinance or Law")]
        public string OrdinanceOrLaw { get; set; }

        [JsonProperty("Increased Replacement Cost on Dwelling")]
        public string IncreasedReplacementCost { get; set; }

        [JsonProperty("Loss Assessment Coverage")]
        public string LossAssessmentCoverage { get; set; }

        [JsonProperty("Water Backup/Sump Pump Coverage")]
        public string WaterBackupSumpPump { get; set; }

        /// <summary>
        /// This is a separate key from "Water Backup/Sump Pump Coverage". Filling one does not fill
        /// the other.
        /// </summary>
        [JsonProperty("Water Backup and Sump Discharge or Overflow Coverage")]
        public string WaterBackupSumpPumpDP3 { get; set; }

        [JsonProperty("Screened Enclosures and Carport Coverage")]
        public string ScreenedEnclosuresAndCarportsCoverage { get; set; }

        [JsonProperty("Personal Property Replacement Cost Loss Settlement")]
        public string PersonalProperty { get; set; }

        [JsonProperty("Sink Hole Coverage")]
        public string SinkHoleCoverage { get; set; }

        [JsonProperty("Service Line Coverage")]
        public string ServiceLineCoverage { get; set; }

        [JsonProperty("Home Computer Coverage")]
        public string HomeComputerCoverage { get; set; }

        [JsonProperty("Increased Special Limits of Liability")]
        public string IncreasedSpecialLimitsOf { get; set; }

        [JsonProperty("Special Personal Property")]
        public string SpecialPersonalProperty { get; set; }

        [JsonProperty("Animal Liability Endorsement")]
        public string AnimalLiability { get; set; }

        [JsonProperty("Equipment Breakdown Coverage")]
        public string EquipmentBreakdown { get; set; }

        [JsonProperty("Personal Injury Coverage")]
        public string PersonalInjuryCoverage { get; set; }

        [JsonProperty("Identity Fraud Expense Coverage")]
        public string IdentityFraudExpense { get; set; }

        [JsonProperty("Roof Surfacing Payment Schedule Endorsement")]
        public string RoofSurfacingPayment { get; set; }

        [JsonProperty("Personal Property At Other")]
        public string PersonalPropertyAtOther { get; set; }

        [JsonProperty("Unit-Owners Rental To")]
        public string UnitOwnersRentalTo { get; set; }

        [JsonProperty("Golf Cart Physical Damage")]
        public string GolfCartPhysicalDamage { get; set; }

        [JsonProperty("Scheduled Personal")]
        public string ScheduledPersonal { get; set; }
    }

    /// <summary>
    /// A follow-up question for screened enclosure and carport coverage that holds only the
    /// valuation choice. It still inherits all base Questions fields.
    /// </summary>
    public class ScreenedEnclosuresCarportsCoverageQuestions:Questions {
        [JsonProperty("ACV or RC")]
        public string ACVOrRC { get; set; }
    }

    /// <summary>
    /// Wind mitigation answers. Each value is a free string that is passed through unchanged.
    /// </summary>
    public class WindMitQuestions: Questions {
        [JsonProperty("Reinforced Concrete")]
        public string ReinforcedConcrete { get; set; }

        [JsonProperty("Roof Covering")]
        public string RoofCovering { get; set; }

        [JsonProperty("Roof Deck Attachment")]
        public string RoofDeckAttachment { get; set; }

        [JsonProperty("Roof To Wall Attachment")]
        public string RoofToWallAttachment { get; set; }

        [JsonProperty("Open Protection")]
        public string OpenProtection { get; set; }

        [JsonProperty("Terrain")]
        public string Terrain { get; set; }

        [JsonProperty("Secondary Water Resistance")]
        public string SecondaryWaterResistance { get; set; }
    }

    public class ISOLocationAndAirHazardQuestions: Questions {
        [JsonProperty("Nearest Water Name")]
        public string NearestWaterName { get; set; }
    }

    /// <summary>
    /// Base type for every question group. Its properties are serialized with each derived class,
    /// so a field added here appears in all groups. Null properties are written as JSON null
    /// because no NullValueHandling is set.
    /// </summary>
    public class Questions {
        [JsonProperty("Limit Selection")]
        public string LimitSelection { get; set; }

        [JsonProperty("Zip Codes")]
        public string ZipCodes { get; set; }

        [JsonProperty("Territory")]
        public string Territory { get; set; }

        [JsonProperty("Financial Responsibility")]
        public string FinancialResponsibility { get; set; }

        [JsonProperty("Star Package")]
        public string StarPackage { get; set; }

        [JsonProperty("Star Advantage Package")]
        public string StarAdvantagePackage { get; set; }

        [JsonProperty("International Residential Building Code")]
        public string InternationalResidentialBuildingCode { get; set; }

        [JsonProperty("Coverage Amount")]
        public string CoverageAmount { get; set; }

        [JsonProperty("Limit")]
        public string Limit { get; set; }

        [JsonProperty("Hurricane Deductible")]
        public string HurricaneDeductible { get; set; }

        [JsonProperty("Deductible Selection")]
        public string DeductibleSelection { get; set; }
    }

    /// <summary>
    /// Underwriting application questions keyed by their full question text. Any change to the
    /// wording, even a punctuation mark, produces a different key.
    /// </summary>
    public class ApplicationQuestions:Questions {
        [JsonProperty("Is the home ever rented?")]
        public string HomeEverRented { get; set; }

        [JsonProperty("Are there any rooms, units, or other structures rented or held for rental at this residence?")]
        public string OtherStructuresRented { get; set; }

        [JsonProperty("What are the lease terms?")]
        public string LeaseTerms { get; set; }

        [JsonProperty("Are there bars on the windows?")]
        public string BarsOnWindows { get; set; }

        [JsonProperty("Are there quick release mechanisms on all barred windows?")]
        public string QuickReleaseWindowsMechanisms { get; set; }

        [JsonProperty("Does the risk have central heat and air conditioning?")]
        public string CentralHeatAndAirConditioning { get; set; }

        [JsonProperty("Is there a swimming pool or hot tub on the premises?")]
        public string SwimmingPoolOrHotTub { get; set; }

        [JsonProperty("Is there a permanent, locking fence at least 4 ft high, or alternate approved enclosure, surrounding the pool or hot tub; or locking cover for hot tub?")]
        public string FencedPool { get; set; }

        /// <summary>
        /// The breed list is part of the key text, so it cannot be shortened or reordered.
        /// </summary>
        [JsonProperty("Are there any dogs classified as, or a mix of one of the following breeds kept on the premises? Akitas, American Bulldogs, Beaucerons, Caucasian Mountain Dogs, Chow Chows, Doberman Pinschers, German Shepherds, Great Danes, Pit Bulls, Rottweilers, Staffordshire Terriers, Wolf Hybrids.")]
        public string IneligibleDogBreeds { get; set; }

        [JsonProperty("Do any dogs kept on the premises have a history of biting or have they been trained as attack or guard dogs?")]
        public string BiteHistory { get; set; }

        [JsonProperty("Are there any exotic animals, farm or saddle animals kept on premises? This includes, but is not limited to, hoofed animals, livestock, reptiles, primates, and fowl.")]
        public string ExoticAnimals { get; set; }

        [JsonProperty("Are there any porches/decks or stairs more than 2 feet high without handrails?")]
        public string PorchesDecks { get; set; }

        [JsonProperty("Is the home mobile, manufactured, modular or prefabricated?")]
        public string MobileHome { get; set; }

        [JsonProperty("Is property in the name of a business, living trust, limited partnership, corporation, land trust, or estate?")]
        public string IsBusiness { get; set; }

        [JsonProperty("Is there any farming or business conducted on the premises?")]
        public string FarmingOrBusiness { get; set; }

        [JsonProperty("Is the home used for the purpose of college housing, assisted living, nursing home, or group home facilities including child or adult daycare?")]
        public string Daycare { get; set; }

        [JsonProperty("To the best of your knowledge, does the home contain any aluminum wiring, fuses, or knob and tube wiring?")]
        public string AluminumWiring { get; set; }

        [JsonProperty("To the best of your knowledge, does the home contain any polybutylene or cast iron plumbing?")]
        public string PolybutyleneOrCastIronPlumbing { get; set; }

        [JsonProperty("Is the home an unconventional dwelling such as a pole, log, or dome home?")]
        public string UnconventionalDwelling { get; set; }

        [JsonProperty("Is the home located entirely or partially over water?")]
        public string OverWater { get; set; }

        [JsonProperty("To the best of your knowledge, does the roof have more than one overlay of shingles or have any wood shingles been overlayed?")]
        public string OverlayedShingles { get; set; }

        /// <summary>
        /// This question is worded positively, so the expected answer runs opposite to most
        /// neighbouring questions.
        /// </summary>
        [JsonProperty("To the best of your knowledge, is the dwelling free of existing damage?")]
        public string ExistingDamage { get; set; }

        [JsonProperty("To the best of your knowledge, does the property have or is it adjacent to a property with prior sinkhole activity or loss?")]
        public string AdjacentToSinkhole { get; set; }

        [JsonProperty("Are there any excessive or unusual liability exposures on the premises such as skateboard or bicycle ramps, empty swimming pools, or trampolines without netting?")]
        public string RampsTrampolines { get; set; }

        [JsonProperty("To the best of your knowledge, was the home built using asbestos in any part including but not limited to roofing, siding, and walls?")]
        public string Asbestos { get; set; }

        [JsonProperty("Is any building undergoing construction or renovation?")]
        public string UnderConstructionOrRenovation { get; set; }

        [JsonProperty("Has any applicant ever been convicted of any degree of arson?")]
        public string Arson { get; set; }
    }

    /// <summary>
    /// Property detail answers. Year fields are strings and are not checked for range.
    /// </summary>
    public class PropertyDetailsQuestions: Questions {
        [JsonProperty("Year Purchased")]
        public string YearPurchased { get; set; }

        [JsonProperty("Marital Status")]
        public string MaritalStatus { get; set; }

        [JsonProperty("Electrical Type")]
        public string ElectricalType { get; set; }

        [JsonProperty("Year Electrical System Installed")]
        public string YearElectricalSystemInstalled { get; set; }

        [JsonProperty("Primary Heat Type")]
        public string PrimaryHeatType { get; set; }

        [JsonProperty("Year Heating System Installed")]
        public string YearHeatingSystemInstalled { get; set; }

        [JsonProperty("Central Air Conditioning")]
        public string CentralAirConditioning { get; set; }

        [JsonProperty("Year Central Air Conditioning Installed")]
        public string YearCentralAirConditioningInstalled { get; set; }

        [JsonProperty("Year Plumbing Installed")]
        public string YearPlumbingInstalled { get; set; }

        [JsonProperty("Property Usage")]
        public string PropertyUsage { get; set; }

        [JsonProperty("Property Manager")]
        public string PropertyManager { get; set; }

        [JsonProperty("Number of Months Occupied")]
        public string NumberOfMonthsOccupied { get; set; }

        [JsonProperty("Number of Units Between Firewalls")]
        public string NumberOfUnitsBetweenFirewalls { get; set; }

        [JsonProperty("Foundation Type")]
        public string FoundationType { get; set; }

        [JsonProperty("Foundation Elevation")]
        public string FoundationElevation { get; set; }

        [JsonProperty("Number of Stories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("Is the Residence Rented")]
        public string ResidenceRented { get; set; }

    }

    /// <summary>
    /// Top-level quote request body. Its quote_info value is a QuoteInfo object.
    /// </summary>
    public class Request {
        /// <summary>
        /// Tells the service whether to evaluate underwriting rules. When false, the rule results
        /// in Data.UGMessages may be absent.
        /// </summary>
        [JsonProperty("run_uw_rules")]
        public bool RunUwRules { get; set; }

        [JsonProperty("quote_info")]
        public QuoteInfo QuoteInfo { get; set; }
    }


    /// <summary>
    /// Envelope returned by the rating service. Success can be false while Messages explains why,
    /// and Data may then be null.
    /// </summary>
    public class Response {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("messages")]
        public List<string> Messages { get; set; }

        [JsonProperty("data")]
        public Data Data { get; set; }

        /// <summary>
        /// With metadata handling set to Ignore, "$type" or "$id" keys in the payload are read as
        /// ordinary properties rather than as instructions. DateParseHandling.None keeps
        /// date-looking strings as raw text instead of converting them to DateTime. Malformed JSON
        /// throws a JsonReaderException.
        /// </summary>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, new JsonSerializerSettings {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            
        });
    }

    /// <summary>
    /// Summary of underwriting rule evaluation. Ran distinguishes "rules not evaluated" from
    /// "evaluated and failed".
    /// </summary>
    public class UGMessages {
        [JsonProperty("ran")]
        public bool Ran { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// One entry per rule. The list can be null when no rules ran.
        /// </summary>
        [JsonProperty("details")]
        public List<UGMessageDetail> Details { get; set; }
    }


    /// <summary>
    /// Result of a single underwriting rule, with Action and RuleLevel kept as the raw strings from
    /// the service.
    /// </summary>
    public class UGMessageDetail {
        [JsonProperty("rule_name")]
        public string RuleName { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("details")]
        public string Details { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("rule_level")]
        public string RuleLevel { get; set; }

        [JsonProperty("risk_name")]
        public string RiskName { get; set; }

        /// <summary>
        /// Typed as object because the service may send null, a string or a structured value.
        /// Callers must check the runtime type before use.
        /// </summary>
        [JsonProperty("sub_line_instance_name")]
        public object SubLineInstanceName { get; set; }
    }

    /// <summary>
    /// Premium amounts arrive as strings and must be parsed, culture-invariant, before any
    /// arithmetic.
    /// </summary>
    public class Total {
        [JsonProperty("annual_premium")]
        public string AnnualPremium { get; set; }

        [JsonProperty("annual_total")]
        public string AnnualTotal { get; set; }
    }

    public class Data {
        [JsonProperty("policy_number")]
        public string PolicyNumber { get; set; }

        [JsonProperty("quote_number")]
        public string QuoteNumber { get; set; }

        [JsonProperty("total")]
        public Total Total { get; set; }

        /// <summary>
        /// The JSON key "stp" is mapped onto the UGMessages property. The C# name differs from the
        /// wire name, so the key must stay "stp".
        /// </summary>
        [JsonProperty("stp")]
        public UGMessages UGMessages { get; set; }
    }

}
