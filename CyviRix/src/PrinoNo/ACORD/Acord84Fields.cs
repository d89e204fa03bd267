/*
 * Holds the filled-in values of one Form_84 form as a flat set of string properties, which
 * Newtonsoft.Json reads from and writes to a single JSON object, one key per property. The key for
 * each property comes from its JsonProperty attribute. FormId, inherited from AcordFields and
 * overridden here, tells code that works with AcordFields in general which form an instance holds.
 * Apart from FormId, which returns a constant, the members are plain auto-properties with no
 * logic: nothing is parsed, checked, defaulted or linked to another member. Amounts, dates, years,
 * counts, percents, codes and indicators therefore travel as the exact text supplied. A member
 * whose key is absent from the input keeps the null a string property starts with.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    /// <summary>
    /// The class declares no constructor, so the compiler supplies a public parameterless one;
    /// Newtonsoft.Json calls it to create an instance and then assigns each property whose key it
    /// finds. With no access modifier the class is internal to its assembly. Each string member's
    /// JsonProperty key is spelled exactly like the property. Renaming a property while leaving its
    /// attribute keeps the JSON shape; editing an attribute string changes the key that is read and
    /// written. The members are listed by key compared without regard to letter case, which is why
    /// Construction_AdditionalLevelArea_A comes before Construction_AdditionArea_A.
    /// </summary>
    class Acord84Fields : AcordFields
    {
        /// <summary>
        /// Overrides the form id from AcordFields with the constant Form_84, so reading FormId on
        /// any instance yields that value whatever data the instance holds, including after
        /// deserialization. It carries no JsonProperty attribute, unlike the string members, and
        /// its value comes from this expression rather than from any key in the input. A class
        /// copied from this one for another form must change this constant, or the copy reports
        /// Form_84 as well.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_84;

        /// <summary>
        /// Starts the additional-interest members. The account number is a string, so an identifier
        /// such as "00123" keeps its leading zeros, which a numeric property would lose. Only
        /// FullName has a second slot (B) in this group; the account number, indicators, rank and
        /// mailing address exist for slot A alone.
        /// </summary>
        [JsonProperty("AdditionalInterest_AccountNumberIdentifier_A")]
        public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }

        /// <summary>
        /// Like every indicator in this class it is a string, not a bool, so null (never set or
        /// sent as null), an empty string and any marker text are three distinct states. The class
        /// attaches no meaning to any of them; a consumer has to decide which values count as set.
        /// </summary>
        [JsonProperty("AdditionalInterest_CertificateRequiredIndicator_A")]
        public string AdditionalInterest_CertificateRequiredIndicator_A { get; set; }

        /// <summary>
        /// FullName_A and FullName_B are independent properties: filling B does not require A, and
        /// nothing here joins or orders them.
        /// </summary>
        [JsonProperty("AdditionalInterest_FullName_A")]
        public string AdditionalInterest_FullName_A { get; set; }

        /// <summary>
        /// When a JSON payload repeats a key, Newtonsoft assigns the property once per occurrence
        /// while reading the object, so the last value wins; there is no merge of the two strings.
        /// </summary>
        [JsonProperty("AdditionalInterest_FullName_B")]
        public string AdditionalInterest_FullName_B { get; set; }

        /// <summary>
        /// The rank is text, so "2" and "02" are different values here, and an ordinal string
        /// comparison orders "10" before "9". Sorting interests by rank needs int.Parse first,
        /// which turns "10" and "9" into 10 and 9 and gives the expected order.
        /// </summary>
        [JsonProperty("AdditionalInterest_InterestRank_A")]
        public string AdditionalInterest_InterestRank_A { get; set; }

        /// <summary>
        /// Seven interest-type indicators follow (AdditionalInsured, LendersLossPayable,
        /// Lienholder, LossPayee, Mortgagee, Other, Trustee), plus OtherDescription. Each is set on
        /// its own, so several may hold text at once, and OtherDescription is neither required nor
        /// cleared by the value of OtherIndicator.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_A")]
        public string AdditionalInterest_Interest_AdditionalInsuredIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_A")]
        public string AdditionalInterest_Interest_LendersLossPayableIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LienholderIndicator_A")]
        public string AdditionalInterest_Interest_LienholderIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_A")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_MortgageeIndicator_A")]
        public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }

        /// <summary>
        /// The description is stored whether or not OtherIndicator_A is set; a consumer that only
        /// reads descriptions for marked boxes has to check the indicator itself.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_OtherDescription_A")]
        public string AdditionalInterest_Interest_OtherDescription_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_OtherIndicator_A")]
        public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_TrusteeIndicator_A")]
        public string AdditionalInterest_Interest_TrusteeIndicator_A { get; set; }

        /// <summary>
        /// The mailing address is split into six parts. This is the only address group in the class
        /// with a CountryCode member; the named insured, location, producer and previous-residence
        /// addresses have none. LineOne and LineTwo are separate strings, so printing one address
        /// means joining them and allowing LineTwo to be null.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_CityName_A")]
        public string AdditionalInterest_MailingAddress_CityName_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_CountryCode_A")]
        public string AdditionalInterest_MailingAddress_CountryCode_A { get; set; }

        /// <summary>
        /// Newtonsoft matches incoming keys to these attributes by exact spelling first and then
        /// without regard to case, so "additionalinterest_mailingaddress_lineone_a" in a payload
        /// still fills this property. On output the key is written exactly as the attribute gives
        /// it.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_LineOne_A")]
        public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_LineTwo_A")]
        public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }

        /// <summary>
        /// Postal codes stay text, so "02134" keeps its leading zero, and codes that contain
        /// letters, spaces or a hyphenated suffix fit unchanged.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_PostalCode_A")]
        public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// Stands apart from the interest-type indicators and has no connection to the
        /// Policy_Payment billing indicators further down; each is read and written on its own.
        /// </summary>
        [JsonProperty("AdditionalInterest_SendBillIndicator_A")]
        public string AdditionalInterest_SendBillIndicator_A { get; set; }

        /// <summary>
        /// Nine alarm members form a three-by-three grid: Burglar, Smoke and Temperature, each with
        /// CentralStation, Direct and LocalGong indicators, all in slot A. Any subset may hold
        /// text. The class only records which of the nine are filled; a consumer that counts alarms
        /// has to test each of the nine for a non-null, non-empty value.
        /// </summary>
        [JsonProperty("Alarm_Burglar_CentralStationIndicator_A")]
        public string Alarm_Burglar_CentralStationIndicator_A { get; set; }

        [JsonProperty("Alarm_Burglar_DirectIndicator_A")]
        public string Alarm_Burglar_DirectIndicator_A { get; set; }

        [JsonProperty("Alarm_Burglar_LocalGongIndicator_A")]
        public string Alarm_Burglar_LocalGongIndicator_A { get; set; }

        /// <summary>
        /// The smoke triple has the same three suffixes as the burglar triple above; nothing stops
        /// Direct and LocalGong from both being set for one alarm type.
        /// </summary>
        [JsonProperty("Alarm_Smoke_CentralStationIndicator_A")]
        public string Alarm_Smoke_CentralStationIndicator_A { get; set; }

        [JsonProperty("Alarm_Smoke_DirectIndicator_A")]
        public string Alarm_Smoke_DirectIndicator_A { get; set; }

        [JsonProperty("Alarm_Smoke_LocalGongIndicator_A")]
        public string Alarm_Smoke_LocalGongIndicator_A { get; set; }

        /// <summary>
        /// The temperature triple closes the alarm grid; no member records an alarm type beyond
        /// these three.
        /// </summary>
        [JsonProperty("Alarm_Temperature_CentralStationIndicator_A")]
        public string Alarm_Temperature_CentralStationIndicator_A { get; set; }

        [JsonProperty("Alarm_Temperature_DirectIndicator_A")]
        public string Alarm_Temperature_DirectIndicator_A { get; set; }

        [JsonProperty("Alarm_Temperature_LocalGongIndicator_A")]
        public string Alarm_Temperature_LocalGongIndicator_A { get; set; }

        /// <summary>
        /// Animal exposure has two slots, A and B, for each of three fields (AnimalTypeCode,
        /// BiteHistoryCode, BreedCode), six members in all. The fields of one slot share only their
        /// letter, so AnimalTypeCode_B can be filled while BreedCode_B stays null, and the class
        /// accepts it.
        /// </summary>
        [JsonProperty("AnimalExposure_AnimalTypeCode_A")]
        public string AnimalExposure_AnimalTypeCode_A { get; set; }

        [JsonProperty("AnimalExposure_AnimalTypeCode_B")]
        public string AnimalExposure_AnimalTypeCode_B { get; set; }

        /// <summary>
        /// Codes here and in every other member ending in Code are stored verbatim. The class holds
        /// no list of allowed codes, so an unknown code deserializes without error and is written
        /// back unchanged.
        /// </summary>
        [JsonProperty("AnimalExposure_BiteHistoryCode_A")]
        public string AnimalExposure_BiteHistoryCode_A { get; set; }

        [JsonProperty("AnimalExposure_BiteHistoryCode_B")]
        public string AnimalExposure_BiteHistoryCode_B { get; set; }

        [JsonProperty("AnimalExposure_BreedCode_A")]
        public string AnimalExposure_BreedCode_A { get; set; }

        [JsonProperty("AnimalExposure_BreedCode_B")]
        public string AnimalExposure_BreedCode_B { get; set; }

        /// <summary>
        /// Effective date and effective time are two separate strings, so building one point in
        /// time means parsing both and combining them; if either is null the pair cannot give a
        /// full moment.
        /// </summary>
        [JsonProperty("Binder_EffectiveDate_A")]
        public string Binder_EffectiveDate_A { get; set; }

        [JsonProperty("Binder_EffectiveTime_A")]
        public string Binder_EffectiveTime_A { get; set; }

        /// <summary>
        /// The expiration side has a date and, below, Midnight and Noon indicators but no time
        /// string of its own; both indicators may hold text at once, and the class does not pick
        /// one.
        /// </summary>
        [JsonProperty("Binder_ExpirationDate_A")]
        public string Binder_ExpirationDate_A { get; set; }

        [JsonProperty("Binder_MidnightExpirationTimeIndicator_A")]
        public string Binder_MidnightExpirationTimeIndicator_A { get; set; }

        [JsonProperty("Binder_NoonExpirationTimeIndicator_A")]
        public string Binder_NoonExpirationTimeIndicator_A { get; set; }

        /// <summary>
        /// Stored beside the binder dates with no link to them: setting it leaves the dates in
        /// place, and the dates may be filled while it is set.
        /// </summary>
        [JsonProperty("Binder_NotBoundIndicator_A")]
        public string Binder_NotBoundIndicator_A { get; set; }

        /// <summary>
        /// Fire-protection members for slot A only. ExtinguisherCode, FireDistrictCode and
        /// ProtectionClassCode are codes held as text. FireDistrictName is free text and need not
        /// agree with FireDistrictCode, because nothing in this class compares the two.
        /// </summary>
        [JsonProperty("BuildingFireProtection_ExtinguisherCode_A")]
        public string BuildingFireProtection_ExtinguisherCode_A { get; set; }

        [JsonProperty("BuildingFireProtection_FireDistrictCode_A")]
        public string BuildingFireProtection_FireDistrictCode_A { get; set; }

        [JsonProperty("BuildingFireProtection_FireDistrictName_A")]
        public string BuildingFireProtection_FireDistrictName_A { get; set; }

        /// <summary>
        /// Both division counts are strings. int.Parse("3") returns 3, but int.Parse("3.0") throws
        /// FormatException, so a consumer that wants numbers must pick its own parsing rule; the
        /// class accepts either form.
        /// </summary>
        [JsonProperty("BuildingFireProtection_FireDivisionCount_A")]
        public string BuildingFireProtection_FireDivisionCount_A { get; set; }

        [JsonProperty("BuildingFireProtection_FireDivisionUnitCount_A")]
        public string BuildingFireProtection_FireDivisionUnitCount_A { get; set; }

        /// <summary>
        /// The station distance is named in miles and the hydrant distance in feet, and the class
        /// converts neither. "1.5" is stored as given: decimal.Parse("1.5",
        /// CultureInfo.InvariantCulture) returns 1.5, while a culture that uses the period as a
        /// group separator reads the same text as 15, so parse with an explicit culture.
        /// </summary>
        [JsonProperty("BuildingFireProtection_FireStationDistanceMileCount_A")]
        public string BuildingFireProtection_FireStationDistanceMileCount_A { get; set; }

        [JsonProperty("BuildingFireProtection_HydrantDistanceFeetCount_A")]
        public string BuildingFireProtection_HydrantDistanceFeetCount_A { get; set; }

        /// <summary>
        /// The protection class is a code in text form; "3" and "03" are different strings here
        /// even where a consumer might treat them as the same class.
        /// </summary>
        [JsonProperty("BuildingFireProtection_ProtectionClassCode_A")]
        public string BuildingFireProtection_ProtectionClassCode_A { get; set; }

        /// <summary>
        /// Full and Partial are separate indicators; both, either or neither may be set, and no
        /// member records a sprinkler percentage.
        /// </summary>
        [JsonProperty("BuildingFireProtection_Sprinkler_FullIndicator_A")]
        public string BuildingFireProtection_Sprinkler_FullIndicator_A { get; set; }

        [JsonProperty("BuildingFireProtection_Sprinkler_PartialIndicator_A")]
        public string BuildingFireProtection_Sprinkler_PartialIndicator_A { get; set; }

        /// <summary>
        /// Improvement members cover heating, plumbing, roofing and wiring, each with
        /// CompleteIndicator, PartialIndicator and Year, while exterior paint has only a year,
        /// thirteen members in all. Years are text: int.Parse("2015") gives 2015 for arithmetic,
        /// and a two-digit entry such as "15" passes through unchanged.
        /// </summary>
        [JsonProperty("BuildingImprovement_ExteriorPaintYear_A")]
        public string BuildingImprovement_ExteriorPaintYear_A { get; set; }

        [JsonProperty("BuildingImprovement_HeatingCompleteIndicator_A")]
        public string BuildingImprovement_HeatingCompleteIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_HeatingPartialIndicator_A")]
        public string BuildingImprovement_HeatingPartialIndicator_A { get; set; }

        /// <summary>
        /// A year may be filled while both its Complete and Partial indicators are null, or the
        /// reverse; the class requires neither to accompany the other.
        /// </summary>
        [JsonProperty("BuildingImprovement_HeatingYear_A")]
        public string BuildingImprovement_HeatingYear_A { get; set; }

        [JsonProperty("BuildingImprovement_PlumbingCompleteIndicator_A")]
        public string BuildingImprovement_PlumbingCompleteIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_PlumbingPartialIndicator_A")]
        public string BuildingImprovement_PlumbingPartialIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_PlumbingYear_A")]
        public string BuildingImprovement_PlumbingYear_A { get; set; }

        /// <summary>
        /// The roofing triple is separate from Construction_RoofMaterialCode_A and the
        /// ResidentialStructure roof-condition ratings; no member is derived from another.
        /// </summary>
        [JsonProperty("BuildingImprovement_RoofingCompleteIndicator_A")]
        public string BuildingImprovement_RoofingCompleteIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_RoofingPartialIndicator_A")]
        public string BuildingImprovement_RoofingPartialIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_RoofingYear_A")]
        public string BuildingImprovement_RoofingYear_A { get; set; }

        /// <summary>
        /// The wiring triple is independent of the ResidentialStructure_Wiring members further
        /// down, which record wiring type and an inspection date.
        /// </summary>
        [JsonProperty("BuildingImprovement_WiringCompleteIndicator_A")]
        public string BuildingImprovement_WiringCompleteIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_WiringPartialIndicator_A")]
        public string BuildingImprovement_WiringPartialIndicator_A { get; set; }

        [JsonProperty("BuildingImprovement_WiringYear_A")]
        public string BuildingImprovement_WiringYear_A { get; set; }

        /// <summary>
        /// Four wind-class members: Resistive, SemiResistive and Other indicators, plus
        /// OtherDescription. They are independent strings, so the description can be kept while
        /// OtherIndicator is null, and Resistive and SemiResistive can both be set.
        /// </summary>
        [JsonProperty("CommercialStructure_WindClass_OtherDescription_A")]
        public string CommercialStructure_WindClass_OtherDescription_A { get; set; }

        [JsonProperty("CommercialStructure_WindClass_OtherIndicator_A")]
        public string CommercialStructure_WindClass_OtherIndicator_A { get; set; }

        [JsonProperty("CommercialStructure_WindClass_ResistiveIndicator_A")]
        public string CommercialStructure_WindClass_ResistiveIndicator_A { get; set; }

        [JsonProperty("CommercialStructure_WindClass_SemiResistiveIndicator_A")]
        public string CommercialStructure_WindClass_SemiResistiveIndicator_A { get; set; }

        /// <summary>
        /// Both area figures are text with no unit member beside them, so the unit is whatever the
        /// sender used; the class neither converts nor totals them.
        /// </summary>
        [JsonProperty("Construction_AdditionalLevelArea_A")]
        public string Construction_AdditionalLevelArea_A { get; set; }

        [JsonProperty("Construction_AdditionArea_A")]
        public string Construction_AdditionArea_A { get; set; }

        /// <summary>
        /// Two grade codes sit side by side, a plain one and an Inspected one; the class stores
        /// both and chooses neither, so deciding which applies falls to the consumer.
        /// </summary>
        [JsonProperty("Construction_BuildingCodeEffectivenessGradeCode_A")]
        public string Construction_BuildingCodeEffectivenessGradeCode_A { get; set; }

        [JsonProperty("Construction_BuildingCodeEffectivenessGradeInspectedCode_A")]
        public string Construction_BuildingCodeEffectivenessGradeInspectedCode_A { get; set; }

        /// <summary>
        /// The built year is text. int.Parse("1987") yields 1987, while an entry like "'87" makes
        /// the same call throw FormatException; the class accepts both.
        /// </summary>
        [JsonProperty("Construction_BuiltYear_A")]
        public string Construction_BuiltYear_A { get; set; }

        /// <summary>
        /// A single construction code stands beside the per-type indicators and percents that
        /// follow; nothing checks that the code agrees with them.
        /// </summary>
        [JsonProperty("Construction_ConstructionCode_A")]
        public string Construction_ConstructionCode_A { get; set; }

        /// <summary>
        /// Holds a year although its key sits under ConstructionType, again as text, and has no
        /// link to the Siding exterior-insulation indicators and percents further down.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_ExteriorInsulationInstalledYear_A")]
        public string Construction_ConstructionType_ExteriorInsulationInstalledYear_A { get; set; }

        /// <summary>
        /// Four construction types pair an Indicator with a Percent: Frame, Masonry, MasonryVeneer
        /// and Other. The percents are independent text, so "60" for frame and "40" for masonry
        /// total 100 only because the sender made them so; "60" and "50" are stored just as
        /// readily. A percent can be present while its indicator is null, and the reverse.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_FrameIndicator_A")]
        public string Construction_ConstructionType_FrameIndicator_A { get; set; }

        [JsonProperty("Construction_ConstructionType_FramePercent_A")]
        public string Construction_ConstructionType_FramePercent_A { get; set; }

        [JsonProperty("Construction_ConstructionType_MasonryIndicator_A")]
        public string Construction_ConstructionType_MasonryIndicator_A { get; set; }

        [JsonProperty("Construction_ConstructionType_MasonryPercent_A")]
        public string Construction_ConstructionType_MasonryPercent_A { get; set; }

        /// <summary>
        /// The masonry-veneer percent here is a different member from
        /// ResidentialCoverage_Earthquake_MasonryVeneerPercent_A; the two may hold different values
        /// and nothing syncs them.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_MasonryVeneerIndicator_A")]
        public string Construction_ConstructionType_MasonryVeneerIndicator_A { get; set; }

        [JsonProperty("Construction_ConstructionType_MasonryVeneerPercent_A")]
        public string Construction_ConstructionType_MasonryVeneerPercent_A { get; set; }

        [JsonProperty("Construction_ConstructionType_OtherIndicator_A")]
        public string Construction_ConstructionType_OtherIndicator_A { get; set; }

        [JsonProperty("Construction_ConstructionType_OtherPercent_A")]
        public string Construction_ConstructionType_OtherPercent_A { get; set; }

        /// <summary>
        /// An amount as text: "250000" and "250,000.00" are both accepted. decimal.Parse with
        /// CultureInfo.InvariantCulture reads either as 250000, but a leading currency sign such as
        /// "$" makes that call throw FormatException.
        /// </summary>
        [JsonProperty("Construction_CostAmount_A")]
        public string Construction_CostAmount_A { get; set; }

        /// <summary>
        /// Three course-of-construction indicators: BuildersRisk, Reconstruction and Renovation.
        /// They do not exclude one another and are not tied to the start and estimated end dates,
        /// which may be null while an indicator is set.
        /// </summary>
        [JsonProperty("Construction_CourseOfConstruction_BuildersRiskIndicator_A")]
        public string Construction_CourseOfConstruction_BuildersRiskIndicator_A { get; set; }

        [JsonProperty("Construction_CourseOfConstruction_ReconstructionIndicator_A")]
        public string Construction_CourseOfConstruction_ReconstructionIndicator_A { get; set; }

        [JsonProperty("Construction_CourseOfConstruction_RenovationIndicator_A")]
        public string Construction_CourseOfConstruction_RenovationIndicator_A { get; set; }

        /// <summary>
        /// AmpereCount holds a number as text, for example "200"; the CircuitBreakers and Fuses
        /// indicators are separate strings, so a panel reported with both is stored as given.
        /// </summary>
        [JsonProperty("Construction_ElectricalPanel_AmpereCount_A")]
        public string Construction_ElectricalPanel_AmpereCount_A { get; set; }

        [JsonProperty("Construction_ElectricalPanel_CircuitBreakersIndicator_A")]
        public string Construction_ElectricalPanel_CircuitBreakersIndicator_A { get; set; }

        [JsonProperty("Construction_ElectricalPanel_FusesIndicator_A")]
        public string Construction_ElectricalPanel_FusesIndicator_A { get; set; }

        /// <summary>
        /// Dates in this class are strings with no format imposed. Ordering them means parsing
        /// first; an ordinal comparison of two date strings gives the right order only when both
        /// use the same zero-padded, year-first layout.
        /// </summary>
        [JsonProperty("Construction_EstimatedEndDate_A")]
        public string Construction_EstimatedEndDate_A { get; set; }

        /// <summary>
        /// Exterior and interior percents are separate strings, with the foundation indicators
        /// between them in key order; no code relates the two or keeps them within 0 to 100.
        /// </summary>
        [JsonProperty("Construction_ExteriorPercent_A")]
        public string Construction_ExteriorPercent_A { get; set; }

        /// <summary>
        /// Closed, No and Open are three independent foundation indicators; finding the foundation
        /// type means checking all three, and more than one may hold text.
        /// </summary>
        [JsonProperty("Construction_Foundation_ClosedIndicator_A")]
        public string Construction_Foundation_ClosedIndicator_A { get; set; }

        [JsonProperty("Construction_Foundation_NoIndicator_A")]
        public string Construction_Foundation_NoIndicator_A { get; set; }

        [JsonProperty("Construction_Foundation_OpenIndicator_A")]
        public string Construction_Foundation_OpenIndicator_A { get; set; }

        [JsonProperty("Construction_InteriorPercent_A")]
        public string Construction_InteriorPercent_A { get; set; }

        /// <summary>
        /// An indicator like the rest, with no dependency on the course-of-construction indicators
        /// above; either can be set without the other.
        /// </summary>
        [JsonProperty("Construction_OccupiedDuringConstructionIndicator_A")]
        public string Construction_OccupiedDuringConstructionIndicator_A { get; set; }

        /// <summary>
        /// The roof material is a code only; roof condition and the roofing improvement year live
        /// in other members and are never cross-checked against it.
        /// </summary>
        [JsonProperty("Construction_RoofMaterialCode_A")]
        public string Construction_RoofMaterialCode_A { get; set; }

        /// <summary>
        /// Siding follows the indicator-plus-percent pattern for seven types: Aluminium,
        /// CedarWoodShingle, ExteriorInsulationCinderBlock, ExteriorInsulationStuds, Other, Stucco
        /// and VinylPlastic, with Other also having a description. Percents are free text, so "50"
        /// for stucco and "50%" for vinyl both round-trip unchanged; only the first parses with
        /// int.Parse.
        /// </summary>
        [JsonProperty("Construction_Siding_AluminiumIndicator_A")]
        public string Construction_Siding_AluminiumIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_AluminiumPercent_A")]
        public string Construction_Siding_AluminiumPercent_A { get; set; }

        [JsonProperty("Construction_Siding_CedarWoodShingleIndicator_A")]
        public string Construction_Siding_CedarWoodShingleIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_CedarWoodShinglePercent_A")]
        public string Construction_Siding_CedarWoodShinglePercent_A { get; set; }

        [JsonProperty("Construction_Siding_ExteriorInsulationCinderBlockIndicator_A")]
        public string Construction_Siding_ExteriorInsulationCinderBlockIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_ExteriorInsulationCinderBlockPercent_A")]
        public string Construction_Siding_ExteriorInsulationCinderBlockPercent_A { get; set; }

        [JsonProperty("Construction_Siding_ExteriorInsulationStudsIndicator_A")]
        public string Construction_Siding_ExteriorInsulationStudsIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_ExteriorInsulationStudsPercent_A")]
        public string Construction_Siding_ExteriorInsulationStudsPercent_A { get; set; }

        /// <summary>
        /// The description comes before its indicator and percent only because of key order; it is
        /// stored whether or not OtherIndicator_A is set.
        /// </summary>
        [JsonProperty("Construction_Siding_OtherDescription_A")]
        public string Construction_Siding_OtherDescription_A { get; set; }

        [JsonProperty("Construction_Siding_OtherIndicator_A")]
        public string Construction_Siding_OtherIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_OtherPercent_A")]
        public string Construction_Siding_OtherPercent_A { get; set; }

        [JsonProperty("Construction_Siding_StuccoIndicator_A")]
        public string Construction_Siding_StuccoIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_StuccoPercent_A")]
        public string Construction_Siding_StuccoPercent_A { get; set; }

        [JsonProperty("Construction_Siding_VinylPlasticIndicator_A")]
        public string Construction_Siding_VinylPlasticIndicator_A { get; set; }

        [JsonProperty("Construction_Siding_VinylPlasticPercent_A")]
        public string Construction_Siding_VinylPlasticPercent_A { get; set; }

        /// <summary>
        /// The start date and the estimated end date above are unconnected strings: an end date
        /// earlier than the start is accepted, and either may be null.
        /// </summary>
        [JsonProperty("Construction_StartDate_A")]
        public string Construction_StartDate_A { get; set; }

        /// <summary>
        /// A lone indicator with no description member in this group; any detail about the changes
        /// has nowhere of its own to go in this class.
        /// </summary>
        [JsonProperty("Construction_StructuralChangesIndicator_A")]
        public string Construction_StructuralChangesIndicator_A { get; set; }

        /// <summary>
        /// Excluded and Included are two indicators for opposite choices; both are kept as given,
        /// so a consumer has to decide what it means when both or neither hold text.
        /// </summary>
        [JsonProperty("Construction_UnattachedMaterialsExcludedIndicator_A")]
        public string Construction_UnattachedMaterialsExcludedIndicator_A { get; set; }

        [JsonProperty("Construction_UnattachedMaterialsIncludedIndicator_A")]
        public string Construction_UnattachedMaterialsIncludedIndicator_A { get; set; }

        /// <summary>
        /// Shutter members are three indicators (Other, ShutterWindDebris, Wind) plus
        /// OtherDescription. HurricaneResistiveGlass belongs to a separate Construction_Windstorm
        /// key group and follows these in key order.
        /// </summary>
        [JsonProperty("Construction_WindstormShutters_OtherDescription_A")]
        public string Construction_WindstormShutters_OtherDescription_A { get; set; }

        [JsonProperty("Construction_WindstormShutters_OtherIndicator_A")]
        public string Construction_WindstormShutters_OtherIndicator_A { get; set; }

        [JsonProperty("Construction_WindstormShutters_ShutterWindDebrisIndicator_A")]
        public string Construction_WindstormShutters_ShutterWindDebrisIndicator_A { get; set; }

        [JsonProperty("Construction_WindstormShutters_WindIndicator_A")]
        public string Construction_WindstormShutters_WindIndicator_A { get; set; }

        /// <summary>
        /// The glass indicator does not depend on any shutter indicator; either may be set alone.
        /// </summary>
        [JsonProperty("Construction_Windstorm_HurricaneResistiveGlassIndicator_A")]
        public string Construction_Windstorm_HurricaneResistiveGlassIndicator_A { get; set; }

        /// <summary>
        /// A single free-text remark. As a string it can hold any length and line breaks, which
        /// Newtonsoft escapes when writing JSON and restores when reading it.
        /// </summary>
        [JsonProperty("DwellingFire_RemarkText_A")]
        public string DwellingFire_RemarkText_A { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_A")]
        public string FormEndorsement_CopyrightOwnerCode_A { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_B")]
        public string FormEndorsement_CopyrightOwnerCode_B { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_C")]
        public string FormEndorsement_CopyrightOwnerCode_C { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_D")]
        public string FormEndorsement_CopyrightOwnerCode_D { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_E")]
        public string FormEndorsement_CopyrightOwnerCode_E { get; set; }

        [JsonProperty("FormEndorsement_CopyrightOwnerCode_F")]
        public string FormEndorsement_CopyrightOwnerCode_F { get; set; }

        /// <summary>
        /// Form dates are text; nothing here validates them or compares them with
        /// Form_EditionIdentifier_A.
        /// </summary>
        [JsonProperty("FormEndorsement_FormDate_A")]
        public string FormEndorsement_FormDate_A { get; set; }

        [JsonProperty("FormEndorsement_FormDate_B")]
        public string FormEndorsement_FormDate_B { get; set; }

        [JsonProperty("FormEndorsement_FormDate_C")]
        public string FormEndorsement_FormDate_C { get; set; }

        [JsonProperty("FormEndorsement_FormDate_D")]
        public string FormEndorsement_FormDate_D { get; set; }

        [JsonProperty("FormEndorsement_FormDate_E")]
        public string FormEndorsement_FormDate_E { get; set; }

        [JsonProperty("FormEndorsement_FormDate_F")]
        public string FormEndorsement_FormDate_F { get; set; }

        /// <summary>
        /// Identifiers are text, so values with letters, spaces, slashes or leading zeros survive a
        /// round trip exactly.
        /// </summary>
        [JsonProperty("FormEndorsement_FormIdentifier_A")]
        public string FormEndorsement_FormIdentifier_A { get; set; }

        [JsonProperty("FormEndorsement_FormIdentifier_B")]
        public string FormEndorsement_FormIdentifier_B { get; set; }

        [JsonProperty("FormEndorsement_FormIdentifier_C")]
        public string FormEndorsement_FormIdentifier_C { get; set; }

        [JsonProperty("FormEndorsement_FormIdentifier_D")]
        public string FormEndorsement_FormIdentifier_D { get; set; }

        [JsonProperty("FormEndorsement_FormIdentifier_E")]
        public string FormEndorsement_FormIdentifier_E { get; set; }

        [JsonProperty("FormEndorsement_FormIdentifier_F")]
        public string FormEndorsement_FormIdentifier_F { get; set; }

        /// <summary>
        /// A name may be null in a slot whose identifier is set, and the reverse; each of the
        /// thirty endorsement members is independent.
        /// </summary>
        [JsonProperty("FormEndorsement_FormName_A")]
        public string FormEndorsement_FormName_A { get; set; }

        [JsonProperty("FormEndorsement_FormName_B")]
        public string FormEndorsement_FormName_B { get; set; }

        [JsonProperty("FormEndorsement_FormName_C")]
        public string FormEndorsement_FormName_C { get; set; }

        [JsonProperty("FormEndorsement_FormName_D")]
        public string FormEndorsement_FormName_D { get; set; }

        [JsonProperty("FormEndorsement_FormName_E")]
        public string FormEndorsement_FormName_E { get; set; }

        [JsonProperty("FormEndorsement_FormName_F")]
        public string FormEndorsement_FormName_F { get; set; }

        /// <summary>
        /// Each slot has its own location-producer identifier, separate from
        /// Location_ProducerIdentifier_A and Insurer_ProducerIdentifier_A; the class never copies
        /// one into another.
        /// </summary>
        [JsonProperty("FormEndorsement_LocationProducerIdentifier_A")]
        public string FormEndorsement_LocationProducerIdentifier_A { get; set; }

        [JsonProperty("FormEndorsement_LocationProducerIdentifier_B")]
        public string FormEndorsement_LocationProducerIdentifier_B { get; set; }

        [JsonProperty("FormEndorsement_LocationProducerIdentifier_C")]
        public string FormEndorsement_LocationProducerIdentifier_C { get; set; }

        [JsonProperty("FormEndorsement_LocationProducerIdentifier_D")]
        public string FormEndorsement_LocationProducerIdentifier_D { get; set; }

        [JsonProperty("FormEndorsement_LocationProducerIdentifier_E")]
        public string FormEndorsement_LocationProducerIdentifier_E { get; set; }

        [JsonProperty("FormEndorsement_LocationProducerIdentifier_F")]
        public string FormEndorsement_LocationProducerIdentifier_F { get; set; }

        /// <summary>
        /// Form-level members: a completion date and an edition identifier, both plain strings.
        /// They are unrelated to FormId, whose value is fixed in code and unaffected by any key in
        /// the input.
        /// </summary>
        [JsonProperty("Form_CompletionDate_A")]
        public string Form_CompletionDate_A { get; set; }

        [JsonProperty("Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }

        /// <summary>
        /// Insurer members for slot A: facility, full name, NAIC code, producer, product and
        /// sub-producer identifiers. The NAIC code stays text, so any leading zero is kept.
        /// </summary>
        [JsonProperty("Insurer_FacilityIdentifier_A")]
        public string Insurer_FacilityIdentifier_A { get; set; }

        [JsonProperty("Insurer_FullName_A")]
        public string Insurer_FullName_A { get; set; }

        [JsonProperty("Insurer_NAICCode_A")]
        public string Insurer_NAICCode_A { get; set; }

        /// <summary>
        /// The producer and sub-producer identifiers here are independent of the Producer group
        /// further down; nothing fills one from the other.
        /// </summary>
        [JsonProperty("Insurer_ProducerIdentifier_A")]
        public string Insurer_ProducerIdentifier_A { get; set; }

        [JsonProperty("Insurer_ProductCode_A")]
        public string Insurer_ProductCode_A { get; set; }

        [JsonProperty("Insurer_SubProducerIdentifier_A")]
        public string Insurer_SubProducerIdentifier_A { get; set; }

        /// <summary>
        /// The location's physical address has five parts and no country member, followed by a
        /// producer identifier and a tax code. No indicator marks this address as equal to any
        /// other, so a consumer has to compare the parts itself.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_CityName_A")]
        public string Location_PhysicalAddress_CityName_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_LineOne_A")]
        public string Location_PhysicalAddress_LineOne_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_LineTwo_A")]
        public string Location_PhysicalAddress_LineTwo_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_PostalCode_A")]
        public string Location_PhysicalAddress_PostalCode_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_A")]
        public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// A third producer identifier, distinct from the insurer and endorsement ones; all three
        /// may differ.
        /// </summary>
        [JsonProperty("Location_ProducerIdentifier_A")]
        public string Location_ProducerIdentifier_A { get; set; }

        /// <summary>
        /// A code held as text, so a code made only of digits still keeps any leading zero.
        /// </summary>
        [JsonProperty("Location_TaxCode_A")]
        public string Location_TaxCode_A { get; set; }

        /// <summary>
        /// Loss history uses three slots, A to C, for seven fields (CatastropheIdentifier,
        /// CoverageCode, EnteredByCode, InDisputeCode, OccurrenceDate, OccurrenceDescription,
        /// PaidAmount), with InformationYearCount and PriorLossesCode in slot A only. Slots share
        /// only their letter, so counting losses means checking each letter for filled fields, and
        /// slot C can be filled while B is empty.
        /// </summary>
        [JsonProperty("LossHistory_CatastropheIdentifier_A")]
        public string LossHistory_CatastropheIdentifier_A { get; set; }

        [JsonProperty("LossHistory_CatastropheIdentifier_B")]
        public string LossHistory_CatastropheIdentifier_B { get; set; }

        [JsonProperty("LossHistory_CatastropheIdentifier_C")]
        public string LossHistory_CatastropheIdentifier_C { get; set; }

        /// <summary>
        /// Each slot's coverage code is free text; it is not checked against
        /// ResidentialCoverage_Other_CoverageCode or any other code list.
        /// </summary>
        [JsonProperty("LossHistory_CoverageCode_A")]
        public string LossHistory_CoverageCode_A { get; set; }

        [JsonProperty("LossHistory_CoverageCode_B")]
        public string LossHistory_CoverageCode_B { get; set; }

        [JsonProperty("LossHistory_CoverageCode_C")]
        public string LossHistory_CoverageCode_C { get; set; }

        [JsonProperty("LossHistory_EnteredByCode_A")]
        public string LossHistory_EnteredByCode_A { get; set; }

        [JsonProperty("LossHistory_EnteredByCode_B")]
        public string LossHistory_EnteredByCode_B { get; set; }

        [JsonProperty("LossHistory_EnteredByCode_C")]
        public string LossHistory_EnteredByCode_C { get; set; }

        /// <summary>
        /// The dispute code is stored per slot with no default, so an unset slot holds null rather
        /// than a negative answer.
        /// </summary>
        [JsonProperty("LossHistory_InDisputeCode_A")]
        public string LossHistory_InDisputeCode_A { get; set; }

        [JsonProperty("LossHistory_InDisputeCode_B")]
        public string LossHistory_InDisputeCode_B { get; set; }

        [JsonProperty("LossHistory_InDisputeCode_C")]
        public string LossHistory_InDisputeCode_C { get; set; }

        /// <summary>
        /// Held once for the whole history, not per slot. As text, "3" and "three" are equally
        /// accepted, and only the first parses with int.Parse.
        /// </summary>
        [JsonProperty("LossHistory_InformationYearCount_A")]
        public string LossHistory_InformationYearCount_A { get; set; }

        /// <summary>
        /// The class does not order slots by date; slot A need not hold the earliest occurrence.
        /// </summary>
        [JsonProperty("LossHistory_OccurrenceDate_A")]
        public string LossHistory_OccurrenceDate_A { get; set; }

        [JsonProperty("LossHistory_OccurrenceDate_B")]
        public string LossHistory_OccurrenceDate_B { get; set; }

        [JsonProperty("LossHistory_OccurrenceDate_C")]
        public string LossHistory_OccurrenceDate_C { get; set; }

        /// <summary>
        /// Descriptions are free text per slot, independent of the date and amount sharing their
        /// letter.
        /// </summary>
        [JsonProperty("LossHistory_OccurrenceDescription_A")]
        public string LossHistory_OccurrenceDescription_A { get; set; }

        [JsonProperty("LossHistory_OccurrenceDescription_B")]
        public string LossHistory_OccurrenceDescription_B { get; set; }

        [JsonProperty("LossHistory_OccurrenceDescription_C")]
        public string LossHistory_OccurrenceDescription_C { get; set; }

        /// <summary>
        /// Paid amounts are strings per slot. Totalling them means parsing each non-null value:
        /// "1200", "350.50" and null give 1550.50 with decimal.Parse under the invariant culture
        /// and the null skipped.
        /// </summary>
        [JsonProperty("LossHistory_PaidAmount_A")]
        public string LossHistory_PaidAmount_A { get; set; }

        [JsonProperty("LossHistory_PaidAmount_B")]
        public string LossHistory_PaidAmount_B { get; set; }

        [JsonProperty("LossHistory_PaidAmount_C")]
        public string LossHistory_PaidAmount_C { get; set; }

        /// <summary>
        /// A single code that stands apart from the three loss slots; no member ties its value to
        /// whether any slot is filled.
        /// </summary>
        [JsonProperty("LossHistory_PriorLossesCode_A")]
        public string LossHistory_PriorLossesCode_A { get; set; }

        /// <summary>
        /// Named-insured personal data starts here. The birth date is a string with no format
        /// enforced, and the current-employer, current-occupation and previous-employer year counts
        /// are text too: int.Parse("4") gives 4, but "4.5" needs decimal.Parse instead.
        /// </summary>
        [JsonProperty("NamedInsured_BirthDate_A")]
        public string NamedInsured_BirthDate_A { get; set; }

        [JsonProperty("NamedInsured_CurrentEmployerYearCount_A")]
        public string NamedInsured_CurrentEmployerYearCount_A { get; set; }

        [JsonProperty("NamedInsured_CurrentOccupationYearCount_A")]
        public string NamedInsured_CurrentOccupationYearCount_A { get; set; }

        /// <summary>
        /// FullName_A is stored beside GivenName_A, OtherGivenNameInitial_A and Surname_A without
        /// being built from them; changing one leaves the others untouched, so a consumer must
        /// choose which to trust when they differ.
        /// </summary>
        [JsonProperty("NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }

        [JsonProperty("NamedInsured_GivenName_A")]
        public string NamedInsured_GivenName_A { get; set; }

        /// <summary>
        /// Initials have two slots, A and B, while every other named-insured member exists for slot
        /// A only.
        /// </summary>
        [JsonProperty("NamedInsured_Initials_A")]
        public string NamedInsured_Initials_A { get; set; }

        [JsonProperty("NamedInsured_Initials_B")]
        public string NamedInsured_Initials_B { get; set; }

        /// <summary>
        /// Unlike most yes-or-no style members it has no Indicator or Code suffix, yet it is the
        /// same plain string with the same null-or-text states.
        /// </summary>
        [JsonProperty("NamedInsured_KnownByProducer_A")]
        public string NamedInsured_KnownByProducer_A { get; set; }

        /// <summary>
        /// The mailing address has five parts and no country member.
        /// PhysicalAddress_SameAsMailingIndicator_A is the only physical-address member for the
        /// named insured, so the class holds no separate street, city or postal code for that
        /// party's physical address.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_CityName_A")]
        public string NamedInsured_MailingAddress_CityName_A { get; set; }

        [JsonProperty("NamedInsured_MailingAddress_LineOne_A")]
        public string NamedInsured_MailingAddress_LineOne_A { get; set; }

        [JsonProperty("NamedInsured_MailingAddress_LineTwo_A")]
        public string NamedInsured_MailingAddress_LineTwo_A { get; set; }

        [JsonProperty("NamedInsured_MailingAddress_PostalCode_A")]
        public string NamedInsured_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty("NamedInsured_MailingAddress_StateOrProvinceCode_A")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// The marital status is a code and the occupation below is free text; neither is checked
        /// against a list.
        /// </summary>
        [JsonProperty("NamedInsured_MaritalStatusCode_A")]
        public string NamedInsured_MaritalStatusCode_A { get; set; }

        [JsonProperty("NamedInsured_OccupationDescription_A")]
        public string NamedInsured_OccupationDescription_A { get; set; }

        [JsonProperty("NamedInsured_OtherGivenNameInitial_A")]
        public string NamedInsured_OtherGivenNameInitial_A { get; set; }

        /// <summary>
        /// This indicator is the named insured's only physical-address member; it copies nothing,
        /// and when it is set the mailing-address members remain the only address data held.
        /// </summary>
        [JsonProperty("NamedInsured_PhysicalAddress_SameAsMailingIndicator_A")]
        public string NamedInsured_PhysicalAddress_SameAsMailingIndicator_A { get; set; }

        [JsonProperty("NamedInsured_PreviousEmployerYearCount_A")]
        public string NamedInsured_PreviousEmployerYearCount_A { get; set; }

        /// <summary>
        /// The primary contact has a phone number, an email address and three phone-type indicators
        /// (Business, Cell, Home). The indicators are separate strings, so more than one can be set
        /// for a single number. Phone numbers are text and keep spaces, dashes, brackets or a
        /// leading plus exactly as sent.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_BusinessPhoneIndicator_A")]
        public string NamedInsured_Primary_BusinessPhoneIndicator_A { get; set; }

        [JsonProperty("NamedInsured_Primary_CellPhoneIndicator_A")]
        public string NamedInsured_Primary_CellPhoneIndicator_A { get; set; }

        /// <summary>
        /// Email addresses are stored without any format check; an address with no at-sign
        /// deserializes as readily as any other.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_EmailAddress_A")]
        public string NamedInsured_Primary_EmailAddress_A { get; set; }

        [JsonProperty("NamedInsured_Primary_HomePhoneIndicator_A")]
        public string NamedInsured_Primary_HomePhoneIndicator_A { get; set; }

        [JsonProperty("NamedInsured_Primary_PhoneNumber_A")]
        public string NamedInsured_Primary_PhoneNumber_A { get; set; }

        /// <summary>
        /// The secondary contact mirrors the primary member for member, five fields with the same
        /// suffixes; nothing requires the primary to be filled before the secondary.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_BusinessPhoneIndicator_A")]
        public string NamedInsured_Secondary_BusinessPhoneIndicator_A { get; set; }

        [JsonProperty("NamedInsured_Secondary_CellPhoneIndicator_A")]
        public string NamedInsured_Secondary_CellPhoneIndicator_A { get; set; }

        [JsonProperty("NamedInsured_Secondary_EmailAddress_A")]
        public string NamedInsured_Secondary_EmailAddress_A { get; set; }

        [JsonProperty("NamedInsured_Secondary_HomePhoneIndicator_A")]
        public string NamedInsured_Secondary_HomePhoneIndicator_A { get; set; }

        [JsonProperty("NamedInsured_Secondary_PhoneNumber_A")]
        public string NamedInsured_Secondary_PhoneNumber_A { get; set; }

        /// <summary>
        /// The signature date and the signature are both text. The signature is whatever string the
        /// sender supplies, and the class does not require a date to accompany it.
        /// </summary>
        [JsonProperty("NamedInsured_SignatureDate_A")]
        public string NamedInsured_SignatureDate_A { get; set; }

        [JsonProperty("NamedInsured_Signature_A")]
        public string NamedInsured_Signature_A { get; set; }

        [JsonProperty("NamedInsured_Surname_A")]
        public string NamedInsured_Surname_A { get; set; }

        /// <summary>
        /// The tax identifier is text and keeps dashes and leading zeros as sent. It is serialized
        /// like every other member, with no masking in this class.
        /// </summary>
        [JsonProperty("NamedInsured_TaxIdentifier_A")]
        public string NamedInsured_TaxIdentifier_A { get; set; }

        /// <summary>
        /// A single other-insurer name in slot A, separate from both the PriorCoverage and
        /// OtherPolicy groups.
        /// </summary>
        [JsonProperty("OtherInsurance_InsurerFullName_A")]
        public string OtherInsurance_InsurerFullName_A { get; set; }

        /// <summary>
        /// The cleanup sub-limit and the coverage limit are slot-A amounts in text form, while the
        /// line-of-business code and policy number below have slots A and B; a B policy therefore
        /// has a code and number but no amounts of its own.
        /// </summary>
        [JsonProperty("OtherPolicy_CoverageCleanupSubLimitAmount_A")]
        public string OtherPolicy_CoverageCleanupSubLimitAmount_A { get; set; }

        [JsonProperty("OtherPolicy_CoverageLimitAmount_A")]
        public string OtherPolicy_CoverageLimitAmount_A { get; set; }

        /// <summary>
        /// The two line-of-business codes and two policy numbers pair up only by letter; nothing
        /// checks that a filled code has a matching number.
        /// </summary>
        [JsonProperty("OtherPolicy_LineOfBusinessCode_A")]
        public string OtherPolicy_LineOfBusinessCode_A { get; set; }

        [JsonProperty("OtherPolicy_LineOfBusinessCode_B")]
        public string OtherPolicy_LineOfBusinessCode_B { get; set; }

        [JsonProperty("OtherPolicy_PolicyNumberIdentifier_A")]
        public string OtherPolicy_PolicyNumberIdentifier_A { get; set; }

        [JsonProperty("OtherPolicy_PolicyNumberIdentifier_B")]
        public string OtherPolicy_PolicyNumberIdentifier_B { get; set; }

        /// <summary>
        /// Attachment members come next. Most end in Indicator, but EarthquakeApplication,
        /// InlandMarineApplication, PersonalUmbrellaSection and WatercraftApplication do not; all
        /// are strings and hold whatever marker the sender uses.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_EarthquakeApplication_A")]
        public string PersonalPolicy_Attachment_EarthquakeApplication_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_FloodExclusionNoticeIndicator_A")]
        public string PersonalPolicy_Attachment_FloodExclusionNoticeIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_InlandMarineApplication_A")]
        public string PersonalPolicy_Attachment_InlandMarineApplication_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_LeadFreePaintCertificationIndicator_A")]
        public string PersonalPolicy_Attachment_LeadFreePaintCertificationIndicator_A { get; set; }

        /// <summary>
        /// Three Other slots, A to C, each an OtherDescription paired by letter with an
        /// OtherIndicator further down. All six are independent, so a description may be kept
        /// without its indicator.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_OtherDescription_A")]
        public string PersonalPolicy_Attachment_OtherDescription_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_OtherDescription_B")]
        public string PersonalPolicy_Attachment_OtherDescription_B { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_OtherDescription_C")]
        public string PersonalPolicy_Attachment_OtherDescription_C { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_OtherIndicator_A")]
        public string PersonalPolicy_Attachment_OtherIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_OtherIndicator_B")]
        public string PersonalPolicy_Attachment_OtherIndicator_B { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_OtherIndicator_C")]
        public string PersonalPolicy_Attachment_OtherIndicator_C { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_PersonalUmbrellaSection_A")]
        public string PersonalPolicy_Attachment_PersonalUmbrellaSection_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_PhotographIndicator_A")]
        public string PersonalPolicy_Attachment_PhotographIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_ProtectionDeviceCertificateIndicator_A")]
        public string PersonalPolicy_Attachment_ProtectionDeviceCertificateIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_ReplacementCostEstimateIndicator_A")]
        public string PersonalPolicy_Attachment_ReplacementCostEstimateIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_ResidenceBasedBusinessSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_ResidenceBasedBusinessSupplementIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_SolidFuelSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_SolidFuelSupplementIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_StateSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_StateSupplementIndicator_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_WatercraftApplication_A")]
        public string PersonalPolicy_Attachment_WatercraftApplication_A { get; set; }

        [JsonProperty("PersonalPolicy_Attachment_WindstormLossMitigationIndicator_A")]
        public string PersonalPolicy_Attachment_WindstormLossMitigationIndicator_A { get; set; }

        /// <summary>
        /// Seven question members named KAA, KAB, KAD, KAE, KAG, KAH and KAI, each ending in Code
        /// and held in slot A. The class gives them no text beyond their keys and stores their
        /// values verbatim, with no answer list checked.
        /// </summary>
        [JsonProperty("PersonalPolicy_Question_KAACode_A")]
        public string PersonalPolicy_Question_KAACode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KABCode_A")]
        public string PersonalPolicy_Question_KABCode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KADCode_A")]
        public string PersonalPolicy_Question_KADCode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KAECode_A")]
        public string PersonalPolicy_Question_KAECode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KAGCode_A")]
        public string PersonalPolicy_Question_KAGCode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KAHCode_A")]
        public string PersonalPolicy_Question_KAHCode_A { get; set; }

        [JsonProperty("PersonalPolicy_Question_KAICode_A")]
        public string PersonalPolicy_Question_KAICode_A { get; set; }

        /// <summary>
        /// Policy-level members start here: billing account, effective and expiration dates,
        /// notices, mail-to choices, payment method, payment plan and payor. All are text, and none
        /// reads another.
        /// </summary>
        [JsonProperty("Policy_BillingAccountIdentifier_A")]
        public string Policy_BillingAccountIdentifier_A { get; set; }

        /// <summary>
        /// The effective and expiration dates are separate strings; an expiration before the
        /// effective date is stored without complaint, and the policy term can only be found by
        /// parsing both.
        /// </summary>
        [JsonProperty("Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }

        [JsonProperty("Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }

        /// <summary>
        /// A lone indicator with no related date or description member; whether it is set has no
        /// effect on any other member.
        /// </summary>
        [JsonProperty("Policy_InformationPracticesNoticeIndicator_A")]
        public string Policy_InformationPracticesNoticeIndicator_A { get; set; }

        /// <summary>
        /// Mail-to choices are three indicators (NamedInsured, Producer, Other) plus
        /// OtherDescription; none excludes another.
        /// </summary>
        [JsonProperty("Policy_MailToNamedInsuredIndicator_A")]
        public string Policy_MailToNamedInsuredIndicator_A { get; set; }

        [JsonProperty("Policy_MailToOtherDescription_A")]
        public string Policy_MailToOtherDescription_A { get; set; }

        [JsonProperty("Policy_MailToOtherIndicator_A")]
        public string Policy_MailToOtherIndicator_A { get; set; }

        [JsonProperty("Policy_MailToProducerIndicator_A")]
        public string Policy_MailToProducerIndicator_A { get; set; }

        /// <summary>
        /// Seven payment-method indicators follow: Cash, Check, CreditCard, EFT, Other,
        /// PayrollDeduction and PreAuthorizedCheck, plus MethodDescription. Each is separate, so
        /// working out the method means checking all seven, and MethodDescription is kept whatever
        /// they hold.
        /// </summary>
        [JsonProperty("Policy_PaymentMethod_CashIndicator_A")]
        public string Policy_PaymentMethod_CashIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_CheckIndicator_A")]
        public string Policy_PaymentMethod_CheckIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_CreditCardIndicator_A")]
        public string Policy_PaymentMethod_CreditCardIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_EFTIndicator_A")]
        public string Policy_PaymentMethod_EFTIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_MethodDescription_A")]
        public string Policy_PaymentMethod_MethodDescription_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_OtherIndicator_A")]
        public string Policy_PaymentMethod_OtherIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_PayrollDeductionIndicator_A")]
        public string Policy_PaymentMethod_PayrollDeductionIndicator_A { get; set; }

        [JsonProperty("Policy_PaymentMethod_PreAuthorizedCheckIndicator_A")]
        public string Policy_PaymentMethod_PreAuthorizedCheckIndicator_A { get; set; }

        /// <summary>
        /// Payment-plan members mix indicators, three amounts and a schedule code, interleaved by
        /// key order. Nothing groups, reconciles or limits them, so Annual and Monthly can both be
        /// set.
        /// </summary>
        [JsonProperty("Policy_Payment_AnnualIndicator_A")]
        public string Policy_Payment_AnnualIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_BiMonthlyIndicator_A")]
        public string Policy_Payment_BiMonthlyIndicator_A { get; set; }

        /// <summary>
        /// Deposit, estimated total and full-term premium are three unrelated strings, and the
        /// class does not check that a deposit is below either total. With invariant parsing, a
        /// deposit of "250" against a full-term premium of "1000" leaves 750, but that subtraction
        /// happens outside this class.
        /// </summary>
        [JsonProperty("Policy_Payment_DepositAmount_A")]
        public string Policy_Payment_DepositAmount_A { get; set; }

        /// <summary>
        /// DirectBillAccount and DirectBill are two different indicators with similar keys; setting
        /// one does not set the other.
        /// </summary>
        [JsonProperty("Policy_Payment_DirectBillAccountIndicator_A")]
        public string Policy_Payment_DirectBillAccountIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_DirectBillIndicator_A")]
        public string Policy_Payment_DirectBillIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_EstimatedTotalAmount_A")]
        public string Policy_Payment_EstimatedTotalAmount_A { get; set; }

        [JsonProperty("Policy_Payment_FullPayIndicator_A")]
        public string Policy_Payment_FullPayIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_FullTermPremiumAmount_A")]
        public string Policy_Payment_FullTermPremiumAmount_A { get; set; }

        [JsonProperty("Policy_Payment_MonthlyIndicator_A")]
        public string Policy_Payment_MonthlyIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_OtherIndicator_A")]
        public string Policy_Payment_OtherIndicator_A { get; set; }

        /// <summary>
        /// The schedule code is stored alongside the indicators without being derived from them; if
        /// it disagrees with a set indicator, both are kept.
        /// </summary>
        [JsonProperty("Policy_Payment_PaymentScheduleCode_A")]
        public string Policy_Payment_PaymentScheduleCode_A { get; set; }

        [JsonProperty("Policy_Payment_ProducerBillIndicator_A")]
        public string Policy_Payment_ProducerBillIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_QuarterlyIndicator_A")]
        public string Policy_Payment_QuarterlyIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_SemiAnnualIndicator_A")]
        public string Policy_Payment_SemiAnnualIndicator_A { get; set; }

        /// <summary>
        /// Payor members: a finance company name, Insured, Mortgagee and Other indicators, a
        /// free-text PayorDescription and PremiumFinancedCode. The finance company name may be
        /// filled while PremiumFinancedCode is null, since each is set alone.
        /// </summary>
        [JsonProperty("Policy_Payor_FinanceCompanyName_A")]
        public string Policy_Payor_FinanceCompanyName_A { get; set; }

        [JsonProperty("Policy_Payor_InsuredIndicator_A")]
        public string Policy_Payor_InsuredIndicator_A { get; set; }

        [JsonProperty("Policy_Payor_MortgageeIndicator_A")]
        public string Policy_Payor_MortgageeIndicator_A { get; set; }

        [JsonProperty("Policy_Payor_OtherIndicator_A")]
        public string Policy_Payor_OtherIndicator_A { get; set; }

        [JsonProperty("Policy_Payor_PayorDescription_A")]
        public string Policy_Payor_PayorDescription_A { get; set; }

        [JsonProperty("Policy_Payor_PremiumFinancedCode_A")]
        public string Policy_Payor_PremiumFinancedCode_A { get; set; }

        /// <summary>
        /// The policy number is text and distinct from the billing account, the prior-coverage
        /// policy number and the two OtherPolicy numbers; none is derived from another.
        /// </summary>
        [JsonProperty("Policy_PolicyNumberIdentifier_A")]
        public string Policy_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Prior coverage has an expiration date, insurer name and policy number beside a
        /// NoPriorCoverageIndicator. The indicator does not clear the other three, so data and a
        /// set indicator can exist together after deserialization.
        /// </summary>
        [JsonProperty("PriorCoverage_ExpirationDate_A")]
        public string PriorCoverage_ExpirationDate_A { get; set; }

        [JsonProperty("PriorCoverage_InsurerFullName_A")]
        public string PriorCoverage_InsurerFullName_A { get; set; }

        [JsonProperty("PriorCoverage_NoPriorCoverageIndicator_A")]
        public string PriorCoverage_NoPriorCoverageIndicator_A { get; set; }

        [JsonProperty("PriorCoverage_PolicyNumberIdentifier_A")]
        public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Producer members for slot A: an authorized representative (name and signature), a
        /// contact person (email, name, phone), a customer identifier, fax number, full name, a
        /// five-part mailing address without country, and national and state-license identifiers.
        /// </summary>
        [JsonProperty("Producer_AuthorizedRepresentative_FullName_A")]
        public string Producer_AuthorizedRepresentative_FullName_A { get; set; }

        [JsonProperty("Producer_AuthorizedRepresentative_Signature_A")]
        public string Producer_AuthorizedRepresentative_Signature_A { get; set; }

        /// <summary>
        /// The contact person's phone and the producer fax are both strings, so any punctuation in
        /// them round-trips unchanged; no member holds a main phone number for the producer itself.
        /// </summary>
        [JsonProperty("Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }

        [JsonProperty("Producer_ContactPerson_FullName_A")]
        public string Producer_ContactPerson_FullName_A { get; set; }

        [JsonProperty("Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }

        /// <summary>
        /// The customer identifier is distinct from every policy and account number in the class
        /// and is never copied into them.
        /// </summary>
        [JsonProperty("Producer_CustomerIdentifier_A")]
        public string Producer_CustomerIdentifier_A { get; set; }

        [JsonProperty("Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }

        [JsonProperty("Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }

        /// <summary>
        /// A five-part address with no country member, like the named insured's; lines are joined,
        /// if at all, by the consumer.
        /// </summary>
        [JsonProperty("Producer_MailingAddress_CityName_A")]
        public string Producer_MailingAddress_CityName_A { get; set; }

        [JsonProperty("Producer_MailingAddress_LineOne_A")]
        public string Producer_MailingAddress_LineOne_A { get; set; }

        [JsonProperty("Producer_MailingAddress_LineTwo_A")]
        public string Producer_MailingAddress_LineTwo_A { get; set; }

        [JsonProperty("Producer_MailingAddress_PostalCode_A")]
        public string Producer_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty("Producer_MailingAddress_StateOrProvinceCode_A")]
        public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// The national and state-license identifiers are kept apart, and the license has no state
        /// member of its own.
        /// </summary>
        [JsonProperty("Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }

        [JsonProperty("Producer_StateLicenseIdentifier_A")]
        public string Producer_StateLicenseIdentifier_A { get; set; }

        /// <summary>
        /// Occupancy members for the residence, slot A only. ApartmentCount, DayCareChildrenCount,
        /// FamilyCount, HouseholdResidentCount, RentedWeekCount and RoomCount are counts held as
        /// text: int.Parse("2") gives 2, but an empty string makes int.Parse throw FormatException,
        /// so test for null or empty first.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_ApartmentCount_A")]
        public string ResidenceOccupancy_ApartmentCount_A { get; set; }

        /// <summary>
        /// Business-type indicators: DayCare, Farming, HomeOffice, Other and Telecommuter, with an
        /// OtherDescription. The day-care children count listed after them is not tied to
        /// DayCareIndicator; either may be set alone.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_BusinessType_DayCareIndicator_A")]
        public string ResidenceOccupancy_BusinessType_DayCareIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_BusinessType_FarmingIndicator_A")]
        public string ResidenceOccupancy_BusinessType_FarmingIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_BusinessType_HomeOfficeIndicator_A")]
        public string ResidenceOccupancy_BusinessType_HomeOfficeIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_BusinessType_OtherDescription_A")]
        public string ResidenceOccupancy_BusinessType_OtherDescription_A { get; set; }

        [JsonProperty("ResidenceOccupancy_BusinessType_OtherIndicator_A")]
        public string ResidenceOccupancy_BusinessType_OtherIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_BusinessType_TelecommuterIndicator_A")]
        public string ResidenceOccupancy_BusinessType_TelecommuterIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_DayCareChildrenCount_A")]
        public string ResidenceOccupancy_DayCareChildrenCount_A { get; set; }

        /// <summary>
        /// The family count and household resident count are separate strings; "2" families with
        /// "1" resident is stored as readily as any other pair.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_FamilyCount_A")]
        public string ResidenceOccupancy_FamilyCount_A { get; set; }

        [JsonProperty("ResidenceOccupancy_HouseholdResidentCount_A")]
        public string ResidenceOccupancy_HouseholdResidentCount_A { get; set; }

        /// <summary>
        /// Occupancy types are Other, Owner, Tenant, Unoccupied and Vacant indicators plus
        /// OtherDescription, each independent of the rest.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_OccupancyType_OtherDescription_A")]
        public string ResidenceOccupancy_OccupancyType_OtherDescription_A { get; set; }

        [JsonProperty("ResidenceOccupancy_OccupancyType_OtherIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_OtherIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_OccupancyType_OwnerIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_OwnerIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_OccupancyType_TenantIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_TenantIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_OccupancyType_UnoccupiedIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_UnoccupiedIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_OccupancyType_VacantIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_VacantIndicator_A { get; set; }

        /// <summary>
        /// Weeks rented, as text with no range check, so "60" is stored just like "6".
        /// </summary>
        [JsonProperty("ResidenceOccupancy_RentedWeekCount_A")]
        public string ResidenceOccupancy_RentedWeekCount_A { get; set; }

        /// <summary>
        /// Residence types are Apartment, Condominium, Cooperative, Dwelling, Other, RowHouse and
        /// Townhouse indicators with an OtherDescription; RoomCount follows them only because of
        /// key order.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_ResidenceType_ApartmentIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_ApartmentIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_CondominiumIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_CondominiumIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_CooperativeIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_CooperativeIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_DwellingIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_DwellingIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_OtherDescription_A")]
        public string ResidenceOccupancy_ResidenceType_OtherDescription_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_OtherIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_OtherIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_RowHouseIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_RowHouseIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_ResidenceType_TownhouseIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_TownhouseIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_RoomCount_A")]
        public string ResidenceOccupancy_RoomCount_A { get; set; }

        /// <summary>
        /// Usage indicators are Farm, Other, Primary, Seasonal and Secondary plus OtherDescription.
        /// They are distinct from BusinessType_FarmingIndicator_A above; setting one never sets the
        /// other.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_Usage_FarmIndicator_A")]
        public string ResidenceOccupancy_Usage_FarmIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_Usage_OtherDescription_A")]
        public string ResidenceOccupancy_Usage_OtherDescription_A { get; set; }

        [JsonProperty("ResidenceOccupancy_Usage_OtherIndicator_A")]
        public string ResidenceOccupancy_Usage_OtherIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_Usage_PrimaryIndicator_A")]
        public string ResidenceOccupancy_Usage_PrimaryIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_Usage_SeasonalIndicator_A")]
        public string ResidenceOccupancy_Usage_SeasonalIndicator_A { get; set; }

        [JsonProperty("ResidenceOccupancy_Usage_SecondaryIndicator_A")]
        public string ResidenceOccupancy_Usage_SecondaryIndicator_A { get; set; }

        /// <summary>
        /// A single date string for the current residence, separate from the previous-address group
        /// that follows.
        /// </summary>
        [JsonProperty("Residence_Current_ResidentDate_A")]
        public string Residence_Current_ResidentDate_A { get; set; }

        /// <summary>
        /// The previous address has five parts and no country member, followed by YearCount, a
        /// count in text form such as "3".
        /// </summary>
        [JsonProperty("Residence_PreviousAddress_CityName_A")]
        public string Residence_PreviousAddress_CityName_A { get; set; }

        [JsonProperty("Residence_PreviousAddress_LineOne_A")]
        public string Residence_PreviousAddress_LineOne_A { get; set; }

        [JsonProperty("Residence_PreviousAddress_LineTwo_A")]
        public string Residence_PreviousAddress_LineTwo_A { get; set; }

        [JsonProperty("Residence_PreviousAddress_PostalCode_A")]
        public string Residence_PreviousAddress_PostalCode_A { get; set; }

        [JsonProperty("Residence_PreviousAddress_StateOrProvinceCode_A")]
        public string Residence_PreviousAddress_StateOrProvinceCode_A { get; set; }

        [JsonProperty("Residence_PreviousAddress_YearCount_A")]
        public string Residence_PreviousAddress_YearCount_A { get; set; }

        /// <summary>
        /// Coverage members begin here. Most coverages pair a LimitAmount with a PremiumAmount, and
        /// some add an IncludedIndicator. All are text, so a premium total is the sum of parsed
        /// values: "120" for additional expense plus "80" for blanket gives 200, with nulls
        /// skipped. The class stores no total.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalExpense_LimitAmount_A")]
        public string ResidentialCoverage_AdditionalExpense_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_AdditionalExpense_PremiumAmount_A")]
        public string ResidentialCoverage_AdditionalExpense_PremiumAmount_A { get; set; }

        /// <summary>
        /// The blanket limit and premium are a pair with no included indicator, unlike several
        /// coverages below.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Blanket_LimitAmount_A")]
        public string ResidentialCoverage_Blanket_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Blanket_PremiumAmount_A")]
        public string ResidentialCoverage_Blanket_PremiumAmount_A { get; set; }

        /// <summary>
        /// The two builders-risk coverages, collapse due to hydrostatic pressure and theft of
        /// building materials, each have IncludedIndicator, LimitAmount and PremiumAmount. The
        /// indicator and the amounts are separate strings, so an included coverage may still carry
        /// a limit and a premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_IncludedIndicator_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_LimitAmount_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_PremiumAmount_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_IncludedIndicator_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_LimitAmount_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_PremiumAmount_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_PremiumAmount_A { get; set; }

        /// <summary>
        /// Ordinance-or-law has five members: AggregateLimitAmount, IncludedIndicator,
        /// IncreasedLimitAmount, PremiumAmount and RebuildPercent. The two limits are independent
        /// text; the class neither adds the increased limit to the aggregate nor checks one against
        /// the other.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_AggregateLimitAmount_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_AggregateLimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_IncludedIndicator_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_IncreasedLimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_PremiumAmount_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_PremiumAmount_A { get; set; }

        /// <summary>
        /// A percent as text: "25" and "25%" both pass, and only the first parses directly with
        /// int.Parse.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_RebuildPercent_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_RebuildPercent_A { get; set; }

        /// <summary>
        /// Debris removal follows the included, limit and premium triple; the three members are
        /// read and written independently.
        /// </summary>
        [JsonProperty("ResidentialCoverage_DebrisRemoval_IncludedIndicator_A")]
        public string ResidentialCoverage_DebrisRemoval_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_DebrisRemoval_LimitAmount_A")]
        public string ResidentialCoverage_DebrisRemoval_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_DebrisRemoval_PremiumAmount_A")]
        public string ResidentialCoverage_DebrisRemoval_PremiumAmount_A { get; set; }

        /// <summary>
        /// Named deductibles each use an Amount, Percent and TypeCode triple: AnnualHurricane,
        /// Base, NamedHurricane, Theft and WindHail. Amount and Percent can both be filled; the
        /// class neither chooses between them nor derives one from the other, so a 2 percent
        /// deductible on a limit of 300000, which is 6000, is arithmetic left to the consumer.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricaneAmount_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricaneAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricanePercent_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricanePercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricaneTypeCode_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricaneTypeCode_A { get; set; }

        /// <summary>
        /// The base triple is stored like the others; nothing marks it as a fallback when a
        /// hurricane or wind-hail triple is empty.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_BaseAmount_A")]
        public string ResidentialCoverage_Deductible_BaseAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_BasePercent_A")]
        public string ResidentialCoverage_Deductible_BasePercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_BaseTypeCode_A")]
        public string ResidentialCoverage_Deductible_BaseTypeCode_A { get; set; }

        /// <summary>
        /// The named-hurricane triple is separate from the annual-hurricane triple above; both may
        /// be filled with different values.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricaneAmount_A")]
        public string ResidentialCoverage_Deductible_NamedHurricaneAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricanePercent_A")]
        public string ResidentialCoverage_Deductible_NamedHurricanePercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A")]
        public string ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A { get; set; }

        /// <summary>
        /// Six other-deductible slots, A to F, each with Amount, CoverageDescription, Percent and
        /// TypeCode, twenty-four members. They are listed field by field, so slot A's four members
        /// are spread across the block and linked only by their shared letter.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_A")]
        public string ResidentialCoverage_Deductible_OtherAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_B")]
        public string ResidentialCoverage_Deductible_OtherAmount_B { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_C")]
        public string ResidentialCoverage_Deductible_OtherAmount_C { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_D")]
        public string ResidentialCoverage_Deductible_OtherAmount_D { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_E")]
        public string ResidentialCoverage_Deductible_OtherAmount_E { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_F")]
        public string ResidentialCoverage_Deductible_OtherAmount_F { get; set; }

        /// <summary>
        /// Each description belongs with the amount, percent and type code of the same letter;
        /// nothing else ties them together.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_A")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_B")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_B { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_C")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_C { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_D")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_D { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_E")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_E { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_F")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_F { get; set; }

        /// <summary>
        /// Percents are text per slot, independent of the amount sharing their letter; both may be
        /// present.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_A")]
        public string ResidentialCoverage_Deductible_OtherPercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_B")]
        public string ResidentialCoverage_Deductible_OtherPercent_B { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_C")]
        public string ResidentialCoverage_Deductible_OtherPercent_C { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_D")]
        public string ResidentialCoverage_Deductible_OtherPercent_D { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_E")]
        public string ResidentialCoverage_Deductible_OtherPercent_E { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_F")]
        public string ResidentialCoverage_Deductible_OtherPercent_F { get; set; }

        /// <summary>
        /// The type code of a slot is stored verbatim and is not checked against the amount and
        /// percent beside it.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_A")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_B")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_C")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_D")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_E")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_F")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_F { get; set; }

        /// <summary>
        /// The theft triple stands apart from
        /// ResidentialStructure_RatingCredit_OffPremisesTheftExclusionIndicator_A; neither affects
        /// the other.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_TheftAmount_A")]
        public string ResidentialCoverage_Deductible_TheftAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_TheftPercent_A")]
        public string ResidentialCoverage_Deductible_TheftPercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_TheftTypeCode_A")]
        public string ResidentialCoverage_Deductible_TheftTypeCode_A { get; set; }

        /// <summary>
        /// The wind-hail triple is separate from both hurricane triples and from the windstorm
        /// exclusion members further down.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_WindHailAmount_A")]
        public string ResidentialCoverage_Deductible_WindHailAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_WindHailPercent_A")]
        public string ResidentialCoverage_Deductible_WindHailPercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Deductible_WindHailTypeCode_A")]
        public string ResidentialCoverage_Deductible_WindHailTypeCode_A { get; set; }

        /// <summary>
        /// Dwelling limit and premium, text like the other pairs.
        /// ResidentialStructure_ReplacementCostAmount_A and MarketValueAmount_A are separate
        /// members and are never compared with this limit here.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Dwelling_LimitAmount_A")]
        public string ResidentialCoverage_Dwelling_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Dwelling_PremiumAmount_A")]
        public string ResidentialCoverage_Dwelling_PremiumAmount_A { get; set; }

        /// <summary>
        /// Earthquake coverage has DeductibleAmount, DeductiblePercent, MasonryVeneerPercent,
        /// PremiumAmount, RetrofitTypeDescription and TerritoryCode, but no limit member. Its
        /// masonry-veneer percent can differ from the one under Construction.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Earthquake_DeductibleAmount_A")]
        public string ResidentialCoverage_Earthquake_DeductibleAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Earthquake_DeductiblePercent_A")]
        public string ResidentialCoverage_Earthquake_DeductiblePercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Earthquake_MasonryVeneerPercent_A")]
        public string ResidentialCoverage_Earthquake_MasonryVeneerPercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_Earthquake_PremiumAmount_A")]
        public string ResidentialCoverage_Earthquake_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Earthquake_RetrofitTypeDescription_A")]
        public string ResidentialCoverage_Earthquake_RetrofitTypeDescription_A { get; set; }

        [JsonProperty("ResidentialCoverage_Earthquake_TerritoryCode_A")]
        public string ResidentialCoverage_Earthquake_TerritoryCode_A { get; set; }

        /// <summary>
        /// The fire-department service charge uses an included, limit and premium triple like its
        /// neighbours.
        /// </summary>
        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_IncludedIndicator_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_IncludedIndicator_A { get; set; }

        /// <summary>
        /// This limit's key ends in Limit_A rather than LimitAmount_A as in the neighbouring
        /// coverages, so it has to be referred to by its own spelling.
        /// </summary>
        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_Limit_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_Limit_A { get; set; }

        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_PremiumAmount_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_PremiumAmount_A { get; set; }

        /// <summary>
        /// The inflation-guard percent is stored beside a premium and is not applied to any limit
        /// by this class; "4" stays the text "4".
        /// </summary>
        [JsonProperty("ResidentialCoverage_InflationGuard_IncreasePercent_A")]
        public string ResidentialCoverage_InflationGuard_IncreasePercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_InflationGuard_PremiumAmount_A")]
        public string ResidentialCoverage_InflationGuard_PremiumAmount_A { get; set; }

        /// <summary>
        /// Loss assessment is a limit and premium pair with no included indicator.
        /// </summary>
        [JsonProperty("ResidentialCoverage_LossAssessment_LimitAmount_A")]
        public string ResidentialCoverage_LossAssessment_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_LossAssessment_PremiumAmount_A")]
        public string ResidentialCoverage_LossAssessment_PremiumAmount_A { get; set; }

        /// <summary>
        /// Loss of use follows the included, limit and premium triple; an included indicator may
        /// sit beside a filled limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_LossOfUse_IncludedIndicator_A")]
        public string ResidentialCoverage_LossOfUse_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_LossofUse_LimitAmount_A")]
        public string ResidentialCoverage_LossofUse_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_LossOfUse_PremiumAmount_A")]
        public string ResidentialCoverage_LossOfUse_PremiumAmount_A { get; set; }

        /// <summary>
        /// The each-person limit is the only per-person figure in the coverage block; the premium
        /// beside it is a separate string.
        /// </summary>
        [JsonProperty("ResidentialCoverage_MedicalPayments_EachPersonLimitAmount_A")]
        public string ResidentialCoverage_MedicalPayments_EachPersonLimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_MedicalPayments_PremiumAmount_A")]
        public string ResidentialCoverage_MedicalPayments_PremiumAmount_A { get; set; }

        /// <summary>
        /// Mine subsidence carries a construction-material code, a limit, a premium and a property
        /// description; the material code is independent of Construction_ConstructionCode_A.
        /// </summary>
        [JsonProperty("ResidentialCoverage_MineSubsidence_ConstructionMaterialCode_A")]
        public string ResidentialCoverage_MineSubsidence_ConstructionMaterialCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_MineSubsidence_LimitAmount_A")]
        public string ResidentialCoverage_MineSubsidence_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_MineSubsidence_PremiumAmount_A")]
        public string ResidentialCoverage_MineSubsidence_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_MineSubsidence_PropertyDescription_A")]
        public string ResidentialCoverage_MineSubsidence_PropertyDescription_A { get; set; }

        /// <summary>
        /// Other structures follow the included, limit and premium triple; the limit is not derived
        /// from the dwelling limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OtherStructures_IncludedIndicator_A")]
        public string ResidentialCoverage_OtherStructures_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_OtherStructures_LimitAmount_A")]
        public string ResidentialCoverage_OtherStructures_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_OtherStructures_PremiumAmount_A")]
        public string ResidentialCoverage_OtherStructures_PremiumAmount_A { get; set; }

        /// <summary>
        /// Eight other-coverage slots, A to H, each spread over eleven fields: CoverageCode,
        /// CoverageDescription, DeductibleAmount, DeductibleTypeCode, LimitOneAmount,
        /// LimitOneAppliesToCode, LimitTwoAmount, LimitTwoAppliesToCode, PremiumAmount,
        /// RatingTerritoryCode and YesNoCode, eighty-eight members. Reading slot D means collecting
        /// the eleven properties ending in _D; the class offers no collection to loop over.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_CoverageCode_A")]
        public string ResidentialCoverage_Other_CoverageCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_B")]
        public string ResidentialCoverage_Other_CoverageCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_C")]
        public string ResidentialCoverage_Other_CoverageCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_D")]
        public string ResidentialCoverage_Other_CoverageCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_E")]
        public string ResidentialCoverage_Other_CoverageCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_F")]
        public string ResidentialCoverage_Other_CoverageCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_G")]
        public string ResidentialCoverage_Other_CoverageCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageCode_H")]
        public string ResidentialCoverage_Other_CoverageCode_H { get; set; }

        /// <summary>
        /// A slot's description is free text, independent of the code sharing its letter; either
        /// may be present alone.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_A")]
        public string ResidentialCoverage_Other_CoverageDescription_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_B")]
        public string ResidentialCoverage_Other_CoverageDescription_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_C")]
        public string ResidentialCoverage_Other_CoverageDescription_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_D")]
        public string ResidentialCoverage_Other_CoverageDescription_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_E")]
        public string ResidentialCoverage_Other_CoverageDescription_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_F")]
        public string ResidentialCoverage_Other_CoverageDescription_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_G")]
        public string ResidentialCoverage_Other_CoverageDescription_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_H")]
        public string ResidentialCoverage_Other_CoverageDescription_H { get; set; }

        /// <summary>
        /// Each slot has one deductible amount and its type code but no percent, unlike the
        /// Deductible_Other slots above.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_A")]
        public string ResidentialCoverage_Other_DeductibleAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_B")]
        public string ResidentialCoverage_Other_DeductibleAmount_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_C")]
        public string ResidentialCoverage_Other_DeductibleAmount_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_D")]
        public string ResidentialCoverage_Other_DeductibleAmount_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_E")]
        public string ResidentialCoverage_Other_DeductibleAmount_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_F")]
        public string ResidentialCoverage_Other_DeductibleAmount_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_G")]
        public string ResidentialCoverage_Other_DeductibleAmount_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_H")]
        public string ResidentialCoverage_Other_DeductibleAmount_H { get; set; }

        /// <summary>
        /// The deductible type code is kept verbatim per slot; it is not checked against the amount
        /// of the same letter.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_A")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_B")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_C")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_D")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_E")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_F")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_G")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_H")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_H { get; set; }

        /// <summary>
        /// Each slot can carry two limits, each with its own applies-to code. LimitOne and LimitTwo
        /// are neither ordered nor summed here, so a slot with only LimitTwo set is stored as it
        /// is.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_A")]
        public string ResidentialCoverage_Other_LimitOneAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_B")]
        public string ResidentialCoverage_Other_LimitOneAmount_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_C")]
        public string ResidentialCoverage_Other_LimitOneAmount_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_D")]
        public string ResidentialCoverage_Other_LimitOneAmount_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_E")]
        public string ResidentialCoverage_Other_LimitOneAmount_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_F")]
        public string ResidentialCoverage_Other_LimitOneAmount_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_G")]
        public string ResidentialCoverage_Other_LimitOneAmount_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_H")]
        public string ResidentialCoverage_Other_LimitOneAmount_H { get; set; }

        /// <summary>
        /// The applies-to code qualifies only the LimitOne amount of its letter, and it is held
        /// whether or not that amount is filled.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_A")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_B")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_C")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_D")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_E")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_F")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_G")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_H")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_H { get; set; }

        /// <summary>
        /// The second limit of each slot is text like the first; "100000" and "100,000" are both
        /// accepted.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_A")]
        public string ResidentialCoverage_Other_LimitTwoAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_B")]
        public string ResidentialCoverage_Other_LimitTwoAmount_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_C")]
        public string ResidentialCoverage_Other_LimitTwoAmount_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_D")]
        public string ResidentialCoverage_Other_LimitTwoAmount_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_E")]
        public string ResidentialCoverage_Other_LimitTwoAmount_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_F")]
        public string ResidentialCoverage_Other_LimitTwoAmount_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_G")]
        public string ResidentialCoverage_Other_LimitTwoAmount_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_H")]
        public string ResidentialCoverage_Other_LimitTwoAmount_H { get; set; }

        /// <summary>
        /// The applies-to code for LimitTwo is separate from the one for LimitOne and may hold a
        /// different value in the same slot.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_A")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_B")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_C")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_D")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_E")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_F")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_G")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_H")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_H { get; set; }

        /// <summary>
        /// OptionDescription runs from A to X, twenty-four slots, three times the eight letters of
        /// the other fields in this block. Letters after H have no CoverageCode or PremiumAmount
        /// sharing them, so these descriptions cannot be matched to a coverage slot by letter alone
        /// past H.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_OptionDescription_A")]
        public string ResidentialCoverage_Other_OptionDescription_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_B")]
        public string ResidentialCoverage_Other_OptionDescription_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_C")]
        public string ResidentialCoverage_Other_OptionDescription_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_D")]
        public string ResidentialCoverage_Other_OptionDescription_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_E")]
        public string ResidentialCoverage_Other_OptionDescription_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_F")]
        public string ResidentialCoverage_Other_OptionDescription_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_G")]
        public string ResidentialCoverage_Other_OptionDescription_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_H")]
        public string ResidentialCoverage_Other_OptionDescription_H { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_I")]
        public string ResidentialCoverage_Other_OptionDescription_I { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_J")]
        public string ResidentialCoverage_Other_OptionDescription_J { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_K")]
        public string ResidentialCoverage_Other_OptionDescription_K { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_L")]
        public string ResidentialCoverage_Other_OptionDescription_L { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_M")]
        public string ResidentialCoverage_Other_OptionDescription_M { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_N")]
        public string ResidentialCoverage_Other_OptionDescription_N { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_O")]
        public string ResidentialCoverage_Other_OptionDescription_O { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_P")]
        public string ResidentialCoverage_Other_OptionDescription_P { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_Q")]
        public string ResidentialCoverage_Other_OptionDescription_Q { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_R")]
        public string ResidentialCoverage_Other_OptionDescription_R { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_S")]
        public string ResidentialCoverage_Other_OptionDescription_S { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_T")]
        public string ResidentialCoverage_Other_OptionDescription_T { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_U")]
        public string ResidentialCoverage_Other_OptionDescription_U { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_V")]
        public string ResidentialCoverage_Other_OptionDescription_V { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_W")]
        public string ResidentialCoverage_Other_OptionDescription_W { get; set; }

        [JsonProperty("ResidentialCoverage_Other_OptionDescription_X")]
        public string ResidentialCoverage_Other_OptionDescription_X { get; set; }

        /// <summary>
        /// Per-slot premiums are text. Totalling the eight means parsing each non-null value, and
        /// one entry such as "n/a" makes decimal.Parse throw FormatException for the whole total
        /// unless it is skipped.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_A")]
        public string ResidentialCoverage_Other_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_B")]
        public string ResidentialCoverage_Other_PremiumAmount_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_C")]
        public string ResidentialCoverage_Other_PremiumAmount_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_D")]
        public string ResidentialCoverage_Other_PremiumAmount_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_E")]
        public string ResidentialCoverage_Other_PremiumAmount_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_F")]
        public string ResidentialCoverage_Other_PremiumAmount_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_G")]
        public string ResidentialCoverage_Other_PremiumAmount_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_H")]
        public string ResidentialCoverage_Other_PremiumAmount_H { get; set; }

        /// <summary>
        /// A rating territory code per slot, stored verbatim and not compared with
        /// ResidentialStructure_Rating_TerritoryCode_A.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_A")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_B")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_C")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_D")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_E")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_F")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_G")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_H")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_H { get; set; }

        /// <summary>
        /// A per-slot code whose text is not limited to any two values by this class; null, empty
        /// and any string are all accepted.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_YesNoCode_A")]
        public string ResidentialCoverage_Other_YesNoCode_A { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_B")]
        public string ResidentialCoverage_Other_YesNoCode_B { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_C")]
        public string ResidentialCoverage_Other_YesNoCode_C { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_D")]
        public string ResidentialCoverage_Other_YesNoCode_D { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_E")]
        public string ResidentialCoverage_Other_YesNoCode_E { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_F")]
        public string ResidentialCoverage_Other_YesNoCode_F { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_G")]
        public string ResidentialCoverage_Other_YesNoCode_G { get; set; }

        [JsonProperty("ResidentialCoverage_Other_YesNoCode_H")]
        public string ResidentialCoverage_Other_YesNoCode_H { get; set; }

        /// <summary>
        /// The each-occurrence limit and premium; there is no aggregate-limit member for personal
        /// liability here.
        /// </summary>
        [JsonProperty("ResidentialCoverage_PersonalLiability_EachOccurrenceLimitAmount_A")]
        public string ResidentialCoverage_PersonalLiability_EachOccurrenceLimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_PersonalLiability_PremiumAmount_A")]
        public string ResidentialCoverage_PersonalLiability_PremiumAmount_A { get; set; }

        /// <summary>
        /// The personal property limit and premium pair, with no included indicator and no link to
        /// the replacement-cost contents members below.
        /// </summary>
        [JsonProperty("ResidentialCoverage_PersonalProperty_LimitAmount_A")]
        public string ResidentialCoverage_PersonalProperty_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_PersonalProperty_PremiumAmount_A")]
        public string ResidentialCoverage_PersonalProperty_PremiumAmount_A { get; set; }

        /// <summary>
        /// The actual-loss-sustained indicator sits beside a limit and a premium; it does not blank
        /// the limit, so both can be present.
        /// </summary>
        [JsonProperty("ResidentialCoverage_RentalValue_ActualLossSustainedIndicator_A")]
        public string ResidentialCoverage_RentalValue_ActualLossSustainedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_RentalValue_LimitAmount_A")]
        public string ResidentialCoverage_RentalValue_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_RentalValue_PremiumAmount_A")]
        public string ResidentialCoverage_RentalValue_PremiumAmount_A { get; set; }

        /// <summary>
        /// Replacement-cost contents and dwelling each have an included indicator and a premium but
        /// no limit member.
        /// </summary>
        [JsonProperty("ResidentialCoverage_ReplacementCostContents_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostContents_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_ReplacementCostContents_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostContents_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_ReplacementCostDwelling_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostDwelling_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_ReplacementCostDwelling_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostDwelling_PremiumAmount_A { get; set; }

        /// <summary>
        /// Full-value replacement cost adds a maximum percent to the included and premium pair; the
        /// class does not apply that percent to any amount.
        /// </summary>
        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_MaximumPercent_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_MaximumPercent_A { get; set; }

        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_PremiumAmount_A { get; set; }

        /// <summary>
        /// The unit-owners additions and alterations coverage uses the included, limit and premium
        /// triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_IncludedIndicator_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_LimitAmount_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_PremiumAmount_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_PremiumAmount_A { get; set; }

        /// <summary>
        /// Water backup of sewer and drains uses the included, limit and premium triple, each
        /// member set on its own.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_IncludedIndicator_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_IncludedIndicator_A { get; set; }

        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_LimitAmount_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_LimitAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_PremiumAmount_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_PremiumAmount_A { get; set; }

        /// <summary>
        /// A premium and a YesIndicator; there is no matching No member, so null stands for every
        /// case not marked.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WindstormExclusion_PremiumAmount_A")]
        public string ResidentialCoverage_WindstormExclusion_PremiumAmount_A { get; set; }

        [JsonProperty("ResidentialCoverage_WindstormExclusion_YesIndicator_A")]
        public string ResidentialCoverage_WindstormExclusion_YesIndicator_A { get; set; }

        /// <summary>
        /// Risk-location indicators are InCityLimits, InFireDistrict, InProtectedSuburb and Other,
        /// plus OtherDescription. InFireDistrict is separate from the fire district code and name
        /// under BuildingFireProtection.
        /// </summary>
        [JsonProperty("ResidentialLocation_RiskLocation_InCityLimitsIndicator_A")]
        public string ResidentialLocation_RiskLocation_InCityLimitsIndicator_A { get; set; }

        [JsonProperty("ResidentialLocation_RiskLocation_InFireDistrictIndicator_A")]
        public string ResidentialLocation_RiskLocation_InFireDistrictIndicator_A { get; set; }

        [JsonProperty("ResidentialLocation_RiskLocation_InProtectedSuburbIndicator_A")]
        public string ResidentialLocation_RiskLocation_InProtectedSuburbIndicator_A { get; set; }

        [JsonProperty("ResidentialLocation_RiskLocation_OtherDescription_A")]
        public string ResidentialLocation_RiskLocation_OtherDescription_A { get; set; }

        [JsonProperty("ResidentialLocation_RiskLocation_OtherIndicator_A")]
        public string ResidentialLocation_RiskLocation_OtherIndicator_A { get; set; }

        /// <summary>
        /// The area members (basement, breezeway, garage, land, total living) are text with no unit
        /// member, and the class totals none of them; living area plus garage area has to be parsed
        /// and added by the consumer.
        /// </summary>
        [JsonProperty("ResidentialStructure_BasementArea_A")]
        public string ResidentialStructure_BasementArea_A { get; set; }

        [JsonProperty("ResidentialStructure_BreezewayArea_A")]
        public string ResidentialStructure_BreezewayArea_A { get; set; }

        /// <summary>
        /// Four fireplace counts: Chimney, Hearth, Prefabricated and WoodStoveInsert, all text;
        /// their sum is not stored anywhere.
        /// </summary>
        [JsonProperty("ResidentialStructure_Fireplace_ChimneyCount_A")]
        public string ResidentialStructure_Fireplace_ChimneyCount_A { get; set; }

        [JsonProperty("ResidentialStructure_Fireplace_HearthCount_A")]
        public string ResidentialStructure_Fireplace_HearthCount_A { get; set; }

        [JsonProperty("ResidentialStructure_Fireplace_PrefabricatedCount_A")]
        public string ResidentialStructure_Fireplace_PrefabricatedCount_A { get; set; }

        [JsonProperty("ResidentialStructure_Fireplace_WoodStoveInsertCount_A")]
        public string ResidentialStructure_Fireplace_WoodStoveInsertCount_A { get; set; }

        /// <summary>
        /// The two fuel-line indicators, ThroughFoundation and Underground, are independent; both
        /// may hold text.
        /// </summary>
        [JsonProperty("ResidentialStructure_FuelLine_ThroughFoundationIndicator_A")]
        public string ResidentialStructure_FuelLine_ThroughFoundationIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_FuelLine_UndergroundIndicator_A")]
        public string ResidentialStructure_FuelLine_UndergroundIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_GarageArea_A")]
        public string ResidentialStructure_GarageArea_A { get; set; }

        /// <summary>
        /// A free-text name with no indicator beside it.
        /// </summary>
        [JsonProperty("ResidentialStructure_GatedCommunityName_A")]
        public string ResidentialStructure_GatedCommunityName_A { get; set; }

        [JsonProperty("ResidentialStructure_HeatingUnit_LastServiceDate_A")]
        public string ResidentialStructure_HeatingUnit_LastServiceDate_A { get; set; }

        [JsonProperty("ResidentialStructure_HeatingUnit_NoPrimaryHeatIndicator_A")]
        public string ResidentialStructure_HeatingUnit_NoPrimaryHeatIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_HeatingUnit_NoSecondaryHeatIndicator_A")]
        public string ResidentialStructure_HeatingUnit_NoSecondaryHeatIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_HeatingUnit_PrimaryHeatSource_A")]
        public string ResidentialStructure_HeatingUnit_PrimaryHeatSource_A { get; set; }

        [JsonProperty("ResidentialStructure_HeatingUnit_SecondaryHeatSource_A")]
        public string ResidentialStructure_HeatingUnit_SecondaryHeatSource_A { get; set; }

        /// <summary>
        /// Four housekeeping ratings (Average, BelowAverage, Excellent, Good), each its own
        /// indicator; the same four-rating pattern repeats for plumbing and roof condition below,
        /// and in each group several ratings can be set at once.
        /// </summary>
        [JsonProperty("ResidentialStructure_Housekeeping_AverageIndicator_A")]
        public string ResidentialStructure_Housekeeping_AverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Housekeeping_BelowAverageIndicator_A")]
        public string ResidentialStructure_Housekeeping_BelowAverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Housekeeping_ExcellentIndicator_A")]
        public string ResidentialStructure_Housekeeping_ExcellentIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Housekeeping_GoodIndicator_A")]
        public string ResidentialStructure_Housekeeping_GoodIndicator_A { get; set; }

        /// <summary>
        /// A single inspection date, separate from the wiring inspection date further down.
        /// </summary>
        [JsonProperty("ResidentialStructure_Inspection_ProducerLastInspectedDate_A")]
        public string ResidentialStructure_Inspection_ProducerLastInspectedDate_A { get; set; }

        /// <summary>
        /// Land area is text with no unit member, and the land-use description beside it is free
        /// text.
        /// </summary>
        [JsonProperty("ResidentialStructure_LandArea_A")]
        public string ResidentialStructure_LandArea_A { get; set; }

        [JsonProperty("ResidentialStructure_LandUseDescription_A")]
        public string ResidentialStructure_LandUseDescription_A { get; set; }

        /// <summary>
        /// Market value is text and is not compared with the purchase price or the replacement cost
        /// amount.
        /// </summary>
        [JsonProperty("ResidentialStructure_MarketValueAmount_A")]
        public string ResidentialStructure_MarketValueAmount_A { get; set; }

        /// <summary>
        /// Five oil-tank indicators: IndoorsAboveGround, IndoorsAboveGroundMasonryFloor, No,
        /// OutdoorsAboveGround and OutdoorsBelowGround. The No indicator does not clear the others.
        /// </summary>
        [JsonProperty("ResidentialStructure_OilStorageTank_IndoorsAboveGroundIndicator_A")]
        public string ResidentialStructure_OilStorageTank_IndoorsAboveGroundIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_OilStorageTank_IndoorsAboveGroundMasonryFloorIndicator_A")]
        public string ResidentialStructure_OilStorageTank_IndoorsAboveGroundMasonryFloorIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_OilStorageTank_NoIndicator_A")]
        public string ResidentialStructure_OilStorageTank_NoIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_OilStorageTank_OutdoorsAboveGroundIndicator_A")]
        public string ResidentialStructure_OilStorageTank_OutdoorsAboveGroundIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_OilStorageTank_OutdoorsBelowGroundIndicator_A")]
        public string ResidentialStructure_OilStorageTank_OutdoorsBelowGroundIndicator_A { get; set; }

        /// <summary>
        /// Free text describing an earlier use of the structure, unrelated to the occupancy and
        /// usage indicators.
        /// </summary>
        [JsonProperty("ResidentialStructure_OriginalUseDescription_A")]
        public string ResidentialStructure_OriginalUseDescription_A { get; set; }

        /// <summary>
        /// Plumbing condition uses the four-rating indicators plus KnownLeaksCode, the only code in
        /// this group.
        /// </summary>
        [JsonProperty("ResidentialStructure_PlumbingCondition_AverageIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_AverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PlumbingCondition_BelowAverageIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_BelowAverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PlumbingCondition_ExcellentIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_ExcellentIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PlumbingCondition_GoodIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_GoodIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PlumbingCondition_KnownLeaksCode_A")]
        public string ResidentialStructure_PlumbingCondition_KnownLeaksCode_A { get; set; }

        /// <summary>
        /// Five policy-form indicators: Broad, FireBasic, FireExtendedAndVandalism, FireExtended
        /// and Special. Key order puts FireExtendedAndVandalism before FireExtended, and the two
        /// are unrelated strings.
        /// </summary>
        [JsonProperty("ResidentialStructure_PolicyForm_BroadIndicator_A")]
        public string ResidentialStructure_PolicyForm_BroadIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PolicyForm_FireBasicIndicator_A")]
        public string ResidentialStructure_PolicyForm_FireBasicIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PolicyForm_FireExtendedAndVandalismIndicator_A")]
        public string ResidentialStructure_PolicyForm_FireExtendedAndVandalismIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PolicyForm_FireExtendedIndicator_A")]
        public string ResidentialStructure_PolicyForm_FireExtendedIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_PolicyForm_SpecialIndicator_A")]
        public string ResidentialStructure_PolicyForm_SpecialIndicator_A { get; set; }

        /// <summary>
        /// The purchase date and price are text; a price such as "350000" needs decimal.Parse
        /// before any comparison with MarketValueAmount_A.
        /// </summary>
        [JsonProperty("ResidentialStructure_PurchaseDate_A")]
        public string ResidentialStructure_PurchaseDate_A { get; set; }

        [JsonProperty("ResidentialStructure_PurchasePriceAmount_A")]
        public string ResidentialStructure_PurchasePriceAmount_A { get; set; }

        /// <summary>
        /// A question code under ResidentialStructure, apart from the Residential_Question codes
        /// further down, stored verbatim.
        /// </summary>
        [JsonProperty("ResidentialStructure_Question_SafetyNetCode_A")]
        public string ResidentialStructure_Question_SafetyNetCode_A { get; set; }

        /// <summary>
        /// Credit indicators Lightning, MannedSecurity, NonSmoker and OffPremisesTheftExclusion,
        /// plus two Other slots, A and B, each with a description and an indicator linked by
        /// letter.
        /// </summary>
        [JsonProperty("ResidentialStructure_RatingCredit_LightningIndicator_A")]
        public string ResidentialStructure_RatingCredit_LightningIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_MannedSecurityIndicator_A")]
        public string ResidentialStructure_RatingCredit_MannedSecurityIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_NonSmokerIndicator_A")]
        public string ResidentialStructure_RatingCredit_NonSmokerIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_OffPremisesTheftExclusionIndicator_A")]
        public string ResidentialStructure_RatingCredit_OffPremisesTheftExclusionIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_OtherDescription_A")]
        public string ResidentialStructure_RatingCredit_OtherDescription_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_OtherDescription_B")]
        public string ResidentialStructure_RatingCredit_OtherDescription_B { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_OtherIndicator_A")]
        public string ResidentialStructure_RatingCredit_OtherIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RatingCredit_OtherIndicator_B")]
        public string ResidentialStructure_RatingCredit_OtherIndicator_B { get; set; }

        /// <summary>
        /// ClassIndicator, SpecificIndicator and two territory codes. The codes are not checked
        /// against the earthquake territory code or the per-slot rating territory codes.
        /// </summary>
        [JsonProperty("ResidentialStructure_Rating_ClassIndicator_A")]
        public string ResidentialStructure_Rating_ClassIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Rating_PersonalLiabilityTerritoryCode_A")]
        public string ResidentialStructure_Rating_PersonalLiabilityTerritoryCode_A { get; set; }

        [JsonProperty("ResidentialStructure_Rating_SpecificIndicator_A")]
        public string ResidentialStructure_Rating_SpecificIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Rating_TerritoryCode_A")]
        public string ResidentialStructure_Rating_TerritoryCode_A { get; set; }

        /// <summary>
        /// A replacement cost amount as text, independent of the dwelling limit and the full-value
        /// replacement-cost members.
        /// </summary>
        [JsonProperty("ResidentialStructure_ReplacementCostAmount_A")]
        public string ResidentialStructure_ReplacementCostAmount_A { get; set; }

        /// <summary>
        /// Roof condition repeats the four ratings, independent of the roofing improvement year and
        /// roof material code.
        /// </summary>
        [JsonProperty("ResidentialStructure_RoofCondition_AverageIndicator_A")]
        public string ResidentialStructure_RoofCondition_AverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RoofCondition_BelowAverageIndicator_A")]
        public string ResidentialStructure_RoofCondition_BelowAverageIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RoofCondition_ExcellentIndicator_A")]
        public string ResidentialStructure_RoofCondition_ExcellentIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_RoofCondition_GoodIndicator_A")]
        public string ResidentialStructure_RoofCondition_GoodIndicator_A { get; set; }

        /// <summary>
        /// Door-lock indicators Deadbolt, Spring and Other with an OtherDescription, then
        /// OccupiedDaily, VisibleFromRoad and VisibleToNeighbours indicators, all set
        /// independently.
        /// </summary>
        [JsonProperty("ResidentialStructure_Security_DoorLockDeadboltIndicator_A")]
        public string ResidentialStructure_Security_DoorLockDeadboltIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_DoorLockOtherDescription_A")]
        public string ResidentialStructure_Security_DoorLockOtherDescription_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_DoorLockOtherIndicator_A")]
        public string ResidentialStructure_Security_DoorLockOtherIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_DoorLockSpringIndicator_A")]
        public string ResidentialStructure_Security_DoorLockSpringIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_OccupiedDailyIndicator_A")]
        public string ResidentialStructure_Security_OccupiedDailyIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_VisibleFromRoadIndicator_A")]
        public string ResidentialStructure_Security_VisibleFromRoadIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Security_VisibleToNeighboursIndicator_A")]
        public string ResidentialStructure_Security_VisibleToNeighboursIndicator_A { get; set; }

        /// <summary>
        /// The tidal-water distance is a bare number in text. The Feet and Miles indicators beside
        /// it are the only unit information, so "2" reads differently depending on which is set,
        /// and nothing stops both being set.
        /// </summary>
        [JsonProperty("ResidentialStructure_TidalWaterDistance_A")]
        public string ResidentialStructure_TidalWaterDistance_A { get; set; }

        [JsonProperty("ResidentialStructure_TidalWaterFeetIndicator_A")]
        public string ResidentialStructure_TidalWaterFeetIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_TidalWaterMilesIndicator_A")]
        public string ResidentialStructure_TidalWaterMilesIndicator_A { get; set; }

        /// <summary>
        /// Total living area is text with no unit member, separate from the Construction area
        /// figures.
        /// </summary>
        [JsonProperty("ResidentialStructure_TotalLivingArea_A")]
        public string ResidentialStructure_TotalLivingArea_A { get; set; }

        /// <summary>
        /// Aluminium, Copper and KnobAndTube wiring indicators plus a last-inspected date; these
        /// are separate from the BuildingImprovement wiring members.
        /// </summary>
        [JsonProperty("ResidentialStructure_Wiring_AluminiumIndicator_A")]
        public string ResidentialStructure_Wiring_AluminiumIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Wiring_CopperIndicator_A")]
        public string ResidentialStructure_Wiring_CopperIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Wiring_KnobAndTubeIndicator_A")]
        public string ResidentialStructure_Wiring_KnobAndTubeIndicator_A { get; set; }

        [JsonProperty("ResidentialStructure_Wiring_LastInspectedDate_A")]
        public string ResidentialStructure_Wiring_LastInspectedDate_A { get; set; }

        /// <summary>
        /// Ten free-text explanation members. Each is independent of the Residential_Question codes
        /// that follow, so an explanation may be present with no code set and the reverse.
        /// </summary>
        [JsonProperty("Residential_AnyApplicantConvictedFraudBriberyArsonExplanation_A")]
        public string Residential_AnyApplicantConvictedFraudBriberyArsonExplanation_A { get; set; }

        [JsonProperty("Residential_AnyFloodingForestFireLandslideExplanation_A")]
        public string Residential_AnyFloodingForestFireLandslideExplanation_A { get; set; }

        [JsonProperty("Residential_AnyLeadPaintExplanation_A")]
        public string Residential_AnyLeadPaintExplanation_A { get; set; }

        [JsonProperty("Residential_AnyOtherResidenceOwnedOccupiedExplanation_A")]
        public string Residential_AnyOtherResidenceOwnedOccupiedExplanation_A { get; set; }

        [JsonProperty("Residential_AnyUncorrectedFireCodeViolationsExplanation_A")]
        public string Residential_AnyUncorrectedFireCodeViolationsExplanation_A { get; set; }

        [JsonProperty("Residential_ApplicantForecloseBankruptcyExplanation_A")]
        public string Residential_ApplicantForecloseBankruptcyExplanation_A { get; set; }

        [JsonProperty("Residential_ApplicantJudgementLienLastFiveYearsExplanation_A")]
        public string Residential_ApplicantJudgementLienLastFiveYearsExplanation_A { get; set; }

        [JsonProperty("Residential_CoverageDeclinedCancelledLastThreeYearsExplanation_A")]
        public string Residential_CoverageDeclinedCancelledLastThreeYearsExplanation_A { get; set; }

        [JsonProperty("Residential_InsuranceTransferredWithinAgencyExplanation_A")]
        public string Residential_InsuranceTransferredWithinAgencyExplanation_A { get; set; }

        [JsonProperty("Residential_PropertyWithinThreeHundredFeetCommercialPropertyExplanation_A")]
        public string Residential_PropertyWithinThreeHundredFeetCommercialPropertyExplanation_A { get; set; }

        /// <summary>
        /// Fifteen question codes, each in slot A: AAH, ABA, ABB, KAZ, KBB, KBC, KBD, KBE, KBF,
        /// KBG, KBH, KBI, KBJ, KBK and KDZ. The class stores their values verbatim and checks them
        /// against no answer list.
        /// </summary>
        [JsonProperty("Residential_Question_AAHCode_A")]
        public string Residential_Question_AAHCode_A { get; set; }

        [JsonProperty("Residential_Question_ABACode_A")]
        public string Residential_Question_ABACode_A { get; set; }

        [JsonProperty("Residential_Question_ABBCode_A")]
        public string Residential_Question_ABBCode_A { get; set; }

        [JsonProperty("Residential_Question_KAZCode_A")]
        public string Residential_Question_KAZCode_A { get; set; }

        [JsonProperty("Residential_Question_KBBCode_A")]
        public string Residential_Question_KBBCode_A { get; set; }

        [JsonProperty("Residential_Question_KBCCode_A")]
        public string Residential_Question_KBCCode_A { get; set; }

        [JsonProperty("Residential_Question_KBDCode_A")]
        public string Residential_Question_KBDCode_A { get; set; }

        [JsonProperty("Residential_Question_KBECode_A")]
        public string Residential_Question_KBECode_A { get; set; }

        [JsonProperty("Residential_Question_KBFCode_A")]
        public string Residential_Question_KBFCode_A { get; set; }

        [JsonProperty("Residential_Question_KBGCode_A")]
        public string Residential_Question_KBGCode_A { get; set; }

        [JsonProperty("Residential_Question_KBHCode_A")]
        public string Residential_Question_KBHCode_A { get; set; }

        [JsonProperty("Residential_Question_KBICode_A")]
        public string Residential_Question_KBICode_A { get; set; }

        [JsonProperty("Residential_Question_KBJCode_A")]
        public string Residential_Question_KBJCode_A { get; set; }

        [JsonProperty("Residential_Question_KBKCode_A")]
        public string Residential_Question_KBKCode_A { get; set; }

        [JsonProperty("Residential_Question_KDZCode_A")]
        public string Residential_Question_KDZCode_A { get; set; }

        /// <summary>
        /// Pool members are the AboveGround, ApprovedFence, DivingBoard, InGround, No, Other and
        /// Slide indicators plus OtherDescription. They are the last keys in the class.
        /// </summary>
        [JsonProperty("SwimmingPool_AboveGroundIndicator_A")]
        public string SwimmingPool_AboveGroundIndicator_A { get; set; }

        [JsonProperty("SwimmingPool_ApprovedFenceIndicator_A")]
        public string SwimmingPool_ApprovedFenceIndicator_A { get; set; }

        [JsonProperty("SwimmingPool_DivingBoardIndicator_A")]
        public string SwimmingPool_DivingBoardIndicator_A { get; set; }

        [JsonProperty("SwimmingPool_InGroundIndicator_A")]
        public string SwimmingPool_InGroundIndicator_A { get; set; }

        /// <summary>
        /// The No indicator does not clear the pool-feature indicators around it, so a payload with
        /// both No and InGround set deserializes unchanged.
        /// </summary>
        [JsonProperty("SwimmingPool_NoIndicator_A")]
        public string SwimmingPool_NoIndicator_A { get; set; }

        [JsonProperty("SwimmingPool_OtherDescription_A")]
        public string SwimmingPool_OtherDescription_A { get; set; }

        [JsonProperty("SwimmingPool_OtherIndicator_A")]
        public string SwimmingPool_OtherIndicator_A { get; set; }

        /// <summary>
        /// A new field for this form would be added as another string property with a JsonProperty
        /// key. Reading an older payload without that key leaves the new property null, and by
        /// default Newtonsoft ignores incoming keys that match no property rather than failing.
        /// </summary>
        [JsonProperty("SwimmingPool_SlideIndicator_A")]
        public string SwimmingPool_SlideIndicator_A { get; set; }
    }
}
