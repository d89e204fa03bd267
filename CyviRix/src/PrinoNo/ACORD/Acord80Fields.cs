/*
 * Holds the values of one filled-in form as a flat set of string properties, each bound by a
 * JsonProperty attribute to a fixed JSON key so that Newtonsoft.Json can read and write the whole
 * form as one flat object. Every field is typed as string, whether it carries a date, an amount, a
 * count, a percent, a code or a checkbox indicator, so no parsing, validation or range checking
 * happens here; that work falls to the code that reads the properties. Repeated rows of the form
 * appear as separate properties with letter suffixes such as _A, _B and _C, and nothing in the
 * class ties a row's slots together or stops mutually exclusive indicators from both being set.
 * FormId reports which form the object belongs to through an override of the base class member,
 * and it is computed from the type rather than stored. A property whose key is missing from the
 * input JSON keeps its default of null.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    /// <summary>
    /// Represents ACORD 80 policy form
    /// </summary>
    public class Acord80Fields : AcordFields
    {

        /// <summary>
        /// Returns the id of this form
        /// </summary>
        public override AcordFormId FormId
        {
            // The getter returns a constant rather than a backing field, so every instance reports
            // the same id and the value depends only on the runtime type. With no setter, nothing
            // read from JSON can change it. A caller holding only a base-class reference can read
            // this override to learn which form the fields belong to.
            get { return AcordFormId.Form_80; }
        }
        /// <summary>
        /// The JsonProperty key repeats the property name exactly, so renaming the C# property
        /// later would not change the JSON key; a changed key string would stop old JSON from
        /// binding. Additional-interest fields come in parallel A and B slots. Filling one interest
        /// means setting the same-suffixed member in each field of the group, and a mix such as a
        /// name in slot A with an account number in slot B is not detected here.
        /// </summary>
        [JsonProperty("AdditionalInterest_AccountNumberIdentifier_A")]
        public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_AccountNumberIdentifier_B")]
        public string AdditionalInterest_AccountNumberIdentifier_B { get; set; }
        /// <summary>
        /// Indicators here and throughout are strings, not bool, so whatever text the JSON supplies
        /// for a mark is kept verbatim. An omitted key and an explicit JSON null both leave the
        /// property null, so a reader cannot tell an unanswered box from one that was never sent.
        /// </summary>
        [JsonProperty("AdditionalInterest_CertificateRequiredIndicator_A")]
        public string AdditionalInterest_CertificateRequiredIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_CertificateRequiredIndicator_B")]
        public string AdditionalInterest_CertificateRequiredIndicator_B { get; set; }
        /// <summary>
        /// FullName is the only additional-interest field that reaches a C slot. A third interest
        /// can carry a name here, but the class has no rank, address, indicator or account
        /// properties for it.
        /// </summary>
        [JsonProperty("AdditionalInterest_FullName_A")]
        public string AdditionalInterest_FullName_A { get; set; }
        [JsonProperty("AdditionalInterest_FullName_B")]
        public string AdditionalInterest_FullName_B { get; set; }
        [JsonProperty("AdditionalInterest_FullName_C")]
        public string AdditionalInterest_FullName_C { get; set; }
        /// <summary>
        /// Rank is held as text, so ordering interests by rank needs the reader to parse it. A
        /// non-numeric value passes through deserialization unchanged and only fails when someone
        /// converts it.
        /// </summary>
        [JsonProperty("AdditionalInterest_InterestRank_A")]
        public string AdditionalInterest_InterestRank_A { get; set; }
        [JsonProperty("AdditionalInterest_InterestRank_B")]
        public string AdditionalInterest_InterestRank_B { get; set; }
        /// <summary>
        /// The interest-type indicators from here through the trustee pair are independent strings
        /// for each slot. The class does not enforce that only one type is marked for a given
        /// interest, so slot A could carry additional insured, mortgagee and loss payee marks at
        /// the same time.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_A")]
        public string AdditionalInterest_Interest_AdditionalInsuredIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_B")]
        public string AdditionalInterest_Interest_AdditionalInsuredIndicator_B { get; set; }
        /// <summary>
        /// This lenders-loss-payable pair follows the same A/B slot rule as the other interest
        /// types. Its value is not cross-checked against the loss-payee or lienholder indicators of
        /// the same slot.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_A")]
        public string AdditionalInterest_Interest_LendersLossPayableIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_B")]
        public string AdditionalInterest_Interest_LendersLossPayableIndicator_B { get; set; }
        /// <summary>
        /// Lienholder marks are plain strings like the rest. A reader that treats any non-null
        /// value as checked would count an empty string as checked, so the test the reader applies
        /// decides the outcome.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_LienholderIndicator_A")]
        public string AdditionalInterest_Interest_LienholderIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_LienholderIndicator_B")]
        public string AdditionalInterest_Interest_LienholderIndicator_B { get; set; }
        /// <summary>
        /// Loss-payee indicator for each slot. When the object is written back out, it serializes
        /// under the same key it was read from, because the attribute fixes the name in both
        /// directions.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_A")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_B")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_B { get; set; }
        /// <summary>
        /// Mortgagee indicator for each slot. It is kept apart from
        /// Policy_Payor_MortgageeIndicator_A further down, which is a separate property with its
        /// own key and is never synchronized with these.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_MortgageeIndicator_A")]
        public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_MortgageeIndicator_B")]
        public string AdditionalInterest_Interest_MortgageeIndicator_B { get; set; }
        /// <summary>
        /// Free-text description that goes with the Other indicator of the same slot. The two are
        /// independent, so a description may be present while the indicator is null, and the
        /// reverse; a reader that shows the description only when the indicator is set would hide
        /// it in the first case.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_OtherDescription_A")]
        public string AdditionalInterest_Interest_OtherDescription_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_OtherDescription_B")]
        public string AdditionalInterest_Interest_OtherDescription_B { get; set; }
        /// <summary>
        /// Other-type indicator for slots A and B. The description that goes with it is the
        /// separate OtherDescription property of the same suffix.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_OtherIndicator_A")]
        public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_OtherIndicator_B")]
        public string AdditionalInterest_Interest_OtherIndicator_B { get; set; }
        /// <summary>
        /// Trustee indicator for slots A and B, the last interest type in this group. Under
        /// Newtonsoft.Json's default settings, both slots are written out as null when unset,
        /// rather than omitted.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_TrusteeIndicator_A")]
        public string AdditionalInterest_Interest_TrusteeIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_Interest_TrusteeIndicator_B")]
        public string AdditionalInterest_Interest_TrusteeIndicator_B { get; set; }
        /// <summary>
        /// Describes the insured item that the interest attaches to, one description per slot. Text
        /// length is not limited here, so any truncation a printed form needs must happen in the
        /// code that lays out the form.
        /// </summary>
        [JsonProperty("AdditionalInterest_ItemDescription_A")]
        public string AdditionalInterest_ItemDescription_A { get; set; }
        [JsonProperty("AdditionalInterest_ItemDescription_B")]
        public string AdditionalInterest_ItemDescription_B { get; set; }
        /// <summary>
        /// These producer-identifier fields tie an interest to a boat, building, location,
        /// scheduled item or vehicle by a reference held as text. Nothing here checks that the
        /// reference matches any Location_ProducerIdentifier or Vehicle entry in the class.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_BoatProducerIdentifier_A")]
        public string AdditionalInterest_Item_BoatProducerIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_BoatProducerIdentifier_B")]
        public string AdditionalInterest_Item_BoatProducerIdentifier_B { get; set; }
        /// <summary>
        /// Building reference for the interest in each slot. It is stored only as a string, with no
        /// lookup, so a reference to a building that is not described anywhere still deserializes
        /// without error.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_BuildingProducerIdentifier_A")]
        public string AdditionalInterest_Item_BuildingProducerIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_BuildingProducerIdentifier_B")]
        public string AdditionalInterest_Item_BuildingProducerIdentifier_B { get; set; }
        /// <summary>
        /// Location reference for the interest. It has the same A/B suffixes as the interest slots
        /// but is unrelated to the A–H suffixes of Location_ProducerIdentifier; any matching must
        /// compare the stored values, not the suffixes.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_LocationProducerIdentifier_A")]
        public string AdditionalInterest_Item_LocationProducerIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_LocationProducerIdentifier_B")]
        public string AdditionalInterest_Item_LocationProducerIdentifier_B { get; set; }
        /// <summary>
        /// The class code of a scheduled item is a code string. Because it is not an enum, values
        /// outside any expected list are accepted, and validation is up to the consumer.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_ScheduledItemClassCode_A")]
        public string AdditionalInterest_Item_ScheduledItemClassCode_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_ScheduledItemClassCode_B")]
        public string AdditionalInterest_Item_ScheduledItemClassCode_B { get; set; }
        /// <summary>
        /// Scheduled-item reference for each interest slot, held as text for the same reason as the
        /// other producer identifiers: no lookup happens at deserialization.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_ScheduledItemProducerIdentifier_A")]
        public string AdditionalInterest_Item_ScheduledItemProducerIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_ScheduledItemProducerIdentifier_B")]
        public string AdditionalInterest_Item_ScheduledItemProducerIdentifier_B { get; set; }
        /// <summary>
        /// Vehicle reference for each interest slot. The Vehicle_* properties at the end of the
        /// class also use A and B suffixes, but the link between the two sets exists only if the
        /// stored values agree.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_VehicleProducerIdentifier_A")]
        public string AdditionalInterest_Item_VehicleProducerIdentifier_A { get; set; }
        [JsonProperty("AdditionalInterest_Item_VehicleProducerIdentifier_B")]
        public string AdditionalInterest_Item_VehicleProducerIdentifier_B { get; set; }
        /// <summary>
        /// Additional-interest mailing addresses are split into city, country, line one, line two,
        /// postal code and state or province for each slot. Each part is a separate string, so a
        /// partial address, such as a city without a postal code, deserializes without complaint.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_CityName_A")]
        public string AdditionalInterest_MailingAddress_CityName_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_CityName_B")]
        public string AdditionalInterest_MailingAddress_CityName_B { get; set; }
        /// <summary>
        /// Country code appears only in this address group; the named insured, producer, employer
        /// and location addresses in the class have no country field. A reader that formats all
        /// addresses the same way must handle its absence elsewhere.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_CountryCode_A")]
        public string AdditionalInterest_MailingAddress_CountryCode_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_CountryCode_B")]
        public string AdditionalInterest_MailingAddress_CountryCode_B { get; set; }
        /// <summary>
        /// First street line of the interest's mailing address, kept as received with no trimming
        /// or case change.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_LineOne_A")]
        public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_LineOne_B")]
        public string AdditionalInterest_MailingAddress_LineOne_B { get; set; }
        /// <summary>
        /// Second street line. It is often empty on real forms, and null here when the key is
        /// missing, so address formatting should skip it without leaving a blank line.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_LineTwo_A")]
        public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_LineTwo_B")]
        public string AdditionalInterest_MailingAddress_LineTwo_B { get; set; }
        /// <summary>
        /// Postal code kept as a string, so a code such as "01234" keeps its leading zero, which an
        /// integer type would drop. Formats with letters or a hyphen also survive unchanged.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_PostalCode_A")]
        public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_PostalCode_B")]
        public string AdditionalInterest_MailingAddress_PostalCode_B { get; set; }
        /// <summary>
        /// State or province code as free text. Neither length nor case is normalized, so comparing
        /// codes may need case-insensitive matching.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }
        [JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_B")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_B { get; set; }
        /// <summary>
        /// Send-bill indicator for each interest slot. It is kept apart from the Policy_Payment
        /// billing indicators, and no rule in the class makes them agree.
        /// </summary>
        [JsonProperty("AdditionalInterest_SendBillIndicator_A")]
        public string AdditionalInterest_SendBillIndicator_A { get; set; }
        [JsonProperty("AdditionalInterest_SendBillIndicator_B")]
        public string AdditionalInterest_SendBillIndicator_B { get; set; }
        /// <summary>
        /// The alarm fields form a three-by-three grid: burglar, smoke and temperature alarms
        /// against central station, direct and local gong reporting, each with only an A slot. All
        /// nine are independent strings, so one alarm type may have more than one reporting mode
        /// marked.
        /// </summary>
        [JsonProperty("Alarm_Burglar_CentralStationIndicator_A")]
        public string Alarm_Burglar_CentralStationIndicator_A { get; set; }
        /// <summary>
        /// Direct-reporting mark for the burglar alarm. Whether it excludes the central-station
        /// mark above is not enforced here.
        /// </summary>
        [JsonProperty("Alarm_Burglar_DirectIndicator_A")]
        public string Alarm_Burglar_DirectIndicator_A { get; set; }
        /// <summary>
        /// Local-gong mark for the burglar alarm, the third reporting mode in the burglar row.
        /// </summary>
        [JsonProperty("Alarm_Burglar_LocalGongIndicator_A")]
        public string Alarm_Burglar_LocalGongIndicator_A { get; set; }
        /// <summary>
        /// The smoke alarm row starts here, with the same three reporting modes as the burglar row,
        /// each as its own key.
        /// </summary>
        [JsonProperty("Alarm_Smoke_CentralStationIndicator_A")]
        public string Alarm_Smoke_CentralStationIndicator_A { get; set; }
        [JsonProperty("Alarm_Smoke_DirectIndicator_A")]
        public string Alarm_Smoke_DirectIndicator_A { get; set; }
        /// <summary>
        /// Local-gong mark for the smoke alarm. It is independent of the burglar alarm's local-gong
        /// key even though the two names differ only in the middle segment.
        /// </summary>
        [JsonProperty("Alarm_Smoke_LocalGongIndicator_A")]
        public string Alarm_Smoke_LocalGongIndicator_A { get; set; }
        /// <summary>
        /// The temperature alarm row uses the same three modes. Each is read from its own JSON key,
        /// so an input that omits the whole row leaves all three null.
        /// </summary>
        [JsonProperty("Alarm_Temperature_CentralStationIndicator_A")]
        public string Alarm_Temperature_CentralStationIndicator_A { get; set; }
        [JsonProperty("Alarm_Temperature_DirectIndicator_A")]
        public string Alarm_Temperature_DirectIndicator_A { get; set; }
        [JsonProperty("Alarm_Temperature_LocalGongIndicator_A")]
        public string Alarm_Temperature_LocalGongIndicator_A { get; set; }
        /// <summary>
        /// Animal exposure has A and B slots, each described by a type code, a bite-history code
        /// and a breed code. Codes are strings, so the set of allowed values is defined by whoever
        /// reads them, not by this class.
        /// </summary>
        [JsonProperty("AnimalExposure_AnimalTypeCode_A")]
        public string AnimalExposure_AnimalTypeCode_A { get; set; }
        [JsonProperty("AnimalExposure_AnimalTypeCode_B")]
        public string AnimalExposure_AnimalTypeCode_B { get; set; }
        /// <summary>
        /// Bite-history code for each animal slot. It is stored as a code string rather than a
        /// flag, so a reader must compare it with the expected code values instead of testing for
        /// null.
        /// </summary>
        [JsonProperty("AnimalExposure_BiteHistoryCode_A")]
        public string AnimalExposure_BiteHistoryCode_A { get; set; }
        [JsonProperty("AnimalExposure_BiteHistoryCode_B")]
        public string AnimalExposure_BiteHistoryCode_B { get; set; }
        /// <summary>
        /// Breed code for each animal slot. It belongs with the type code of the same suffix;
        /// nothing stops a breed code from appearing in a slot whose type code is null.
        /// </summary>
        [JsonProperty("AnimalExposure_BreedCode_A")]
        public string AnimalExposure_BreedCode_A { get; set; }
        [JsonProperty("AnimalExposure_BreedCode_B")]
        public string AnimalExposure_BreedCode_B { get; set; }
        /// <summary>
        /// Binder dates and times are kept as the strings received, in whatever format the JSON's
        /// producer used. Checking that the expiration falls after the effective date needs both
        /// values parsed with a known format first.
        /// </summary>
        [JsonProperty("Binder_EffectiveDate_A")]
        public string Binder_EffectiveDate_A { get; set; }
        /// <summary>
        /// Binder effective time as text. It has no AM/PM companion in this group, unlike the
        /// policy-status time further down, so any such marker has to be inside the string itself.
        /// </summary>
        [JsonProperty("Binder_EffectiveTime_A")]
        public string Binder_EffectiveTime_A { get; set; }
        /// <summary>
        /// Binder expiration date. It is paired in use with the midnight and noon indicators that
        /// follow, which are stored separately.
        /// </summary>
        [JsonProperty("Binder_ExpirationDate_A")]
        public string Binder_ExpirationDate_A { get; set; }
        /// <summary>
        /// The midnight and noon expiration indicators are separate strings. The class does not
        /// stop both from being marked, so a reader choosing an expiration time must decide how to
        /// treat that case.
        /// </summary>
        [JsonProperty("Binder_MidnightExpirationTimeIndicator_A")]
        public string Binder_MidnightExpirationTimeIndicator_A { get; set; }
        [JsonProperty("Binder_NoonExpirationTimeIndicator_A")]
        public string Binder_NoonExpirationTimeIndicator_A { get; set; }
        /// <summary>
        /// Not-bound indicator. It is independent of the binder date fields, so dates may be filled
        /// in while this is marked; the combination is not resolved here.
        /// </summary>
        [JsonProperty("Binder_NotBoundIndicator_A")]
        public string Binder_NotBoundIndicator_A { get; set; }
        /// <summary>
        /// Fire-protection fields hold codes, names, counts and distances as text. Any count
        /// arithmetic, such as comparing a hydrant distance to a threshold, needs the reader to
        /// parse the value and handle null first.
        /// </summary>
        [JsonProperty("BuildingFireProtection_ExtinguisherCode_A")]
        public string BuildingFireProtection_ExtinguisherCode_A { get; set; }
        /// <summary>
        /// Fire district code, paired with the district name below. The two are unrelated strings,
        /// so a code and a name that disagree are not detected.
        /// </summary>
        [JsonProperty("BuildingFireProtection_FireDistrictCode_A")]
        public string BuildingFireProtection_FireDistrictCode_A { get; set; }
        [JsonProperty("BuildingFireProtection_FireDistrictName_A")]
        public string BuildingFireProtection_FireDistrictName_A { get; set; }
        /// <summary>
        /// Division and division-unit counts are stored as strings. A value such as "2" must be
        /// parsed before use, and int.Parse throws on null, so a missing key has to be checked
        /// first.
        /// </summary>
        [JsonProperty("BuildingFireProtection_FireDivisionCount_A")]
        public string BuildingFireProtection_FireDivisionCount_A { get; set; }
        [JsonProperty("BuildingFireProtection_FireDivisionUnitCount_A")]
        public string BuildingFireProtection_FireDivisionUnitCount_A { get; set; }
        /// <summary>
        /// Distance to the fire station, in miles according to the name, while the hydrant distance
        /// below is in feet. Both are unitless strings with no conversion, so comparing them
        /// requires scaling one by 5280.
        /// </summary>
        [JsonProperty("BuildingFireProtection_FireStationDistanceMileCount_A")]
        public string BuildingFireProtection_FireStationDistanceMileCount_A { get; set; }
        /// <summary>
        /// Hydrant distance as text, for example "500". A value with units or separators inside it
        /// stays as written and will not parse as a plain number.
        /// </summary>
        [JsonProperty("BuildingFireProtection_HydrantDistanceFeetCount_A")]
        public string BuildingFireProtection_HydrantDistanceFeetCount_A { get; set; }
        /// <summary>
        /// Protection class code stored as a string, so a value with a leading zero or a split
        /// class written with a slash is preserved as given.
        /// </summary>
        [JsonProperty("BuildingFireProtection_ProtectionClassCode_A")]
        public string BuildingFireProtection_ProtectionClassCode_A { get; set; }
        /// <summary>
        /// The full and partial sprinkler marks are separate keys, and marking both is not
        /// prevented here.
        /// </summary>
        [JsonProperty("BuildingFireProtection_Sprinkler_FullIndicator_A")]
        public string BuildingFireProtection_Sprinkler_FullIndicator_A { get; set; }
        [JsonProperty("BuildingFireProtection_Sprinkler_PartialIndicator_A")]
        public string BuildingFireProtection_Sprinkler_PartialIndicator_A { get; set; }
        /// <summary>
        /// Building improvements cover heating, plumbing, roofing and wiring, each with complete
        /// and partial indicators and a year. Exterior paint has only a year. Years are text, so
        /// working out an age means parsing the year and subtracting it from the current year.
        /// </summary>
        [JsonProperty("BuildingImprovement_ExteriorPaintYear_A")]
        public string BuildingImprovement_ExteriorPaintYear_A { get; set; }
        /// <summary>
        /// Heating complete mark. The partial mark and the year come in the next two properties;
        /// all three are independent, so a year may be present without either mark.
        /// </summary>
        [JsonProperty("BuildingImprovement_HeatingCompleteIndicator_A")]
        public string BuildingImprovement_HeatingCompleteIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_HeatingPartialIndicator_A")]
        public string BuildingImprovement_HeatingPartialIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_HeatingYear_A")]
        public string BuildingImprovement_HeatingYear_A { get; set; }
        /// <summary>
        /// The plumbing triple follows the same pattern as heating: complete, partial and year as
        /// separate strings.
        /// </summary>
        [JsonProperty("BuildingImprovement_PlumbingCompleteIndicator_A")]
        public string BuildingImprovement_PlumbingCompleteIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_PlumbingPartialIndicator_A")]
        public string BuildingImprovement_PlumbingPartialIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_PlumbingYear_A")]
        public string BuildingImprovement_PlumbingYear_A { get; set; }
        /// <summary>
        /// Roofing improvement triple. It is unrelated to the RoofCondition indicators in the
        /// residential-structure section, which are kept separately.
        /// </summary>
        [JsonProperty("BuildingImprovement_RoofingCompleteIndicator_A")]
        public string BuildingImprovement_RoofingCompleteIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_RoofingPartialIndicator_A")]
        public string BuildingImprovement_RoofingPartialIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_RoofingYear_A")]
        public string BuildingImprovement_RoofingYear_A { get; set; }
        /// <summary>
        /// Wiring improvement triple. It is kept apart from the ResidentialStructure_Wiring
        /// material indicators and the last-inspected date near the end of the class.
        /// </summary>
        [JsonProperty("BuildingImprovement_WiringCompleteIndicator_A")]
        public string BuildingImprovement_WiringCompleteIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_WiringPartialIndicator_A")]
        public string BuildingImprovement_WiringPartialIndicator_A { get; set; }
        [JsonProperty("BuildingImprovement_WiringYear_A")]
        public string BuildingImprovement_WiringYear_A { get; set; }
        /// <summary>
        /// The wind-class group has resistive, semi-resistive and other indicators, and the other
        /// description goes with the Other indicator. Only an A slot exists, and the marks are not
        /// mutually enforced.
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
        /// Area fields for the additional level and the addition are free text. A numeric reader
        /// must remove any unit or thousands separator the sender included before parsing.
        /// </summary>
        [JsonProperty("Construction_AdditionalLevelArea_A")]
        public string Construction_AdditionalLevelArea_A { get; set; }
        [JsonProperty("Construction_AdditionArea_A")]
        public string Construction_AdditionArea_A { get; set; }
        /// <summary>
        /// The building-code effectiveness grade and the grade of its inspection are two separate
        /// codes. They may differ, and nothing here reconciles them.
        /// </summary>
        [JsonProperty("Construction_BuildingCodeEffectivenessGradeCode_A")]
        public string Construction_BuildingCodeEffectivenessGradeCode_A { get; set; }
        [JsonProperty("Construction_BuildingCodeEffectivenessGradeInspectedCode_A")]
        public string Construction_BuildingCodeEffectivenessGradeInspectedCode_A { get; set; }
        /// <summary>
        /// Year built as text. Working out the building's age needs the reader to parse it; a
        /// non-numeric or null value must be handled before subtraction.
        /// </summary>
        [JsonProperty("Construction_BuiltYear_A")]
        public string Construction_BuiltYear_A { get; set; }
        /// <summary>
        /// Construction code as a string. The construction-type indicators and percents that follow
        /// describe the structure in more detail, and nothing checks that the two descriptions
        /// agree.
        /// </summary>
        [JsonProperty("Construction_ConstructionCode_A")]
        public string Construction_ConstructionCode_A { get; set; }
        /// <summary>
        /// The year exterior insulation was installed, stored as text like the other years in this
        /// section.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_ExteriorInsulationInstalledYear_A")]
        public string Construction_ConstructionType_ExteriorInsulationInstalledYear_A { get; set; }
        /// <summary>
        /// The construction-type properties pair an indicator with a percent for frame, masonry,
        /// masonry veneer and other. A mix such as frame "60" and masonry "40" adds up to 100, but
        /// nothing here checks the sum, and each percent stays text.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_FrameIndicator_A")]
        public string Construction_ConstructionType_FrameIndicator_A { get; set; }
        [JsonProperty("Construction_ConstructionType_FramePercent_A")]
        public string Construction_ConstructionType_FramePercent_A { get; set; }
        /// <summary>
        /// Masonry mark and percent for the construction mix. A percent may be filled in while the
        /// indicator is null, and the reverse; readers must choose which one to trust.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_MasonryIndicator_A")]
        public string Construction_ConstructionType_MasonryIndicator_A { get; set; }
        [JsonProperty("Construction_ConstructionType_MasonryPercent_A")]
        public string Construction_ConstructionType_MasonryPercent_A { get; set; }
        /// <summary>
        /// Masonry-veneer pair, kept apart from
        /// ResidentialCoverage_Earthquake_MasonryVeneerPercent_A further down, which is a separate
        /// key that is never derived from this one.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_MasonryVeneerIndicator_A")]
        public string Construction_ConstructionType_MasonryVeneerIndicator_A { get; set; }
        [JsonProperty("Construction_ConstructionType_MasonryVeneerPercent_A")]
        public string Construction_ConstructionType_MasonryVeneerPercent_A { get; set; }
        /// <summary>
        /// Other construction-type pair. Unlike siding, this group has no description field for the
        /// Other choice.
        /// </summary>
        [JsonProperty("Construction_ConstructionType_OtherIndicator_A")]
        public string Construction_ConstructionType_OtherIndicator_A { get; set; }
        [JsonProperty("Construction_ConstructionType_OtherPercent_A")]
        public string Construction_ConstructionType_OtherPercent_A { get; set; }
        /// <summary>
        /// Construction cost is kept as given, so "250000" and "250,000" both stay exactly as
        /// written. Stripping separators or currency marks before converting is left to the reader.
        /// </summary>
        [JsonProperty("Construction_CostAmount_A")]
        public string Construction_CostAmount_A { get; set; }
        /// <summary>
        /// Course-of-construction marks for builders risk, reconstruction and renovation are
        /// separate strings with only an A slot, so more than one can be marked.
        /// </summary>
        [JsonProperty("Construction_CourseOfConstruction_BuildersRiskIndicator_A")]
        public string Construction_CourseOfConstruction_BuildersRiskIndicator_A { get; set; }
        [JsonProperty("Construction_CourseOfConstruction_ReconstructionIndicator_A")]
        public string Construction_CourseOfConstruction_ReconstructionIndicator_A { get; set; }
        [JsonProperty("Construction_CourseOfConstruction_RenovationIndicator_A")]
        public string Construction_CourseOfConstruction_RenovationIndicator_A { get; set; }
        /// <summary>
        /// The electrical panel's ampere count is numeric text, for example "200", beside separate
        /// breaker and fuse indicators. The class does not enforce a choice between breakers and
        /// fuses.
        /// </summary>
        [JsonProperty("Construction_ElectricalPanel_AmpereCount_A")]
        public string Construction_ElectricalPanel_AmpereCount_A { get; set; }
        [JsonProperty("Construction_ElectricalPanel_CircuitBreakersIndicator_A")]
        public string Construction_ElectricalPanel_CircuitBreakersIndicator_A { get; set; }
        [JsonProperty("Construction_ElectricalPanel_FusesIndicator_A")]
        public string Construction_ElectricalPanel_FusesIndicator_A { get; set; }
        /// <summary>
        /// The estimated end date pairs with Construction_StartDate_A further down. Both are text,
        /// so ordering them or measuring the construction period needs date parsing with the
        /// sender's format.
        /// </summary>
        [JsonProperty("Construction_EstimatedEndDate_A")]
        public string Construction_EstimatedEndDate_A { get; set; }
        /// <summary>
        /// Exterior and interior percent are separate strings. No sum or range check is done, so a
        /// value above 100 would pass through.
        /// </summary>
        [JsonProperty("Construction_ExteriorPercent_A")]
        public string Construction_ExteriorPercent_A { get; set; }
        /// <summary>
        /// Foundation closed, none and open are three independent indicators, so the class stores
        /// any combination of the three.
        /// </summary>
        [JsonProperty("Construction_Foundation_ClosedIndicator_A")]
        public string Construction_Foundation_ClosedIndicator_A { get; set; }
        [JsonProperty("Construction_Foundation_NoIndicator_A")]
        public string Construction_Foundation_NoIndicator_A { get; set; }
        [JsonProperty("Construction_Foundation_OpenIndicator_A")]
        public string Construction_Foundation_OpenIndicator_A { get; set; }
        /// <summary>
        /// Interior percent, the counterpart of the exterior percent above. Both are unbounded
        /// text.
        /// </summary>
        [JsonProperty("Construction_InteriorPercent_A")]
        public string Construction_InteriorPercent_A { get; set; }
        /// <summary>
        /// Indicator of occupancy during construction, stored like every other mark as an
        /// uninterpreted string.
        /// </summary>
        [JsonProperty("Construction_OccupiedDuringConstructionIndicator_A")]
        public string Construction_OccupiedDuringConstructionIndicator_A { get; set; }
        /// <summary>
        /// Roof material code. It is a code string, so the set of values it may hold is defined
        /// outside this class.
        /// </summary>
        [JsonProperty("Construction_RoofMaterialCode_A")]
        public string Construction_RoofMaterialCode_A { get; set; }
        /// <summary>
        /// Siding types (aluminium, cedar shingle, cinder block and studs with exterior insulation,
        /// stucco, vinyl plastic and other) each pair an indicator with a percent. As with the
        /// construction mix, a split such as "70" and "30" is not checked to reach 100.
        /// </summary>
        [JsonProperty("Construction_Siding_AluminiumIndicator_A")]
        public string Construction_Siding_AluminiumIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_AluminiumPercent_A")]
        public string Construction_Siding_AluminiumPercent_A { get; set; }
        /// <summary>
        /// Cedar wood shingle siding pair. The percent is text, so a value written with a percent
        /// sign stays as written and will not parse as a plain number.
        /// </summary>
        [JsonProperty("Construction_Siding_CedarWoodShingleIndicator_A")]
        public string Construction_Siding_CedarWoodShingleIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_CedarWoodShinglePercent_A")]
        public string Construction_Siding_CedarWoodShinglePercent_A { get; set; }
        /// <summary>
        /// Cinder block with exterior insulation. This siding pair is separate from the stud-wall
        /// insulation pair that follows.
        /// </summary>
        [JsonProperty("Construction_Siding_ExteriorInsulationCinderBlockIndicator_A")]
        public string Construction_Siding_ExteriorInsulationCinderBlockIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_ExteriorInsulationCinderBlockPercent_A")]
        public string Construction_Siding_ExteriorInsulationCinderBlockPercent_A { get; set; }
        /// <summary>
        /// Stud-wall exterior insulation siding pair, stored like the others as two independent
        /// strings.
        /// </summary>
        [JsonProperty("Construction_Siding_ExteriorInsulationStudsIndicator_A")]
        public string Construction_Siding_ExteriorInsulationStudsIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_ExteriorInsulationStudsPercent_A")]
        public string Construction_Siding_ExteriorInsulationStudsPercent_A { get; set; }
        /// <summary>
        /// The Other siding description goes with the Other indicator and percent that follow. All
        /// three are independent, so the description may be filled in while the indicator is null.
        /// </summary>
        [JsonProperty("Construction_Siding_OtherDescription_A")]
        public string Construction_Siding_OtherDescription_A { get; set; }
        [JsonProperty("Construction_Siding_OtherIndicator_A")]
        public string Construction_Siding_OtherIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_OtherPercent_A")]
        public string Construction_Siding_OtherPercent_A { get; set; }
        /// <summary>
        /// Stucco siding pair, with the same indicator-and-percent pattern as the rest of the
        /// siding group.
        /// </summary>
        [JsonProperty("Construction_Siding_StuccoIndicator_A")]
        public string Construction_Siding_StuccoIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_StuccoPercent_A")]
        public string Construction_Siding_StuccoPercent_A { get; set; }
        /// <summary>
        /// Vinyl plastic siding pair, the last siding type in the group.
        /// </summary>
        [JsonProperty("Construction_Siding_VinylPlasticIndicator_A")]
        public string Construction_Siding_VinylPlasticIndicator_A { get; set; }
        [JsonProperty("Construction_Siding_VinylPlasticPercent_A")]
        public string Construction_Siding_VinylPlasticPercent_A { get; set; }
        /// <summary>
        /// Construction start date as text. See the estimated end date above for ordering and
        /// parsing.
        /// </summary>
        [JsonProperty("Construction_StartDate_A")]
        public string Construction_StartDate_A { get; set; }
        /// <summary>
        /// Structural-changes indicator, held as an uninterpreted string.
        /// </summary>
        [JsonProperty("Construction_StructuralChangesIndicator_A")]
        public string Construction_StructuralChangesIndicator_A { get; set; }
        /// <summary>
        /// The excluded and included indicators for unattached materials are separate keys, so both
        /// can be marked at once. The class leaves that conflict for the reader.
        /// </summary>
        [JsonProperty("Construction_UnattachedMaterialsExcludedIndicator_A")]
        public string Construction_UnattachedMaterialsExcludedIndicator_A { get; set; }
        [JsonProperty("Construction_UnattachedMaterialsIncludedIndicator_A")]
        public string Construction_UnattachedMaterialsIncludedIndicator_A { get; set; }
        /// <summary>
        /// The windstorm shutter group has wind, shutter-wind-debris and other indicators, with a
        /// description that goes with Other, all in the A slot only.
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
        /// Hurricane-resistive glass indicator. It is kept apart from the shutter group and uses a
        /// different middle segment in its key (Windstorm rather than WindstormShutters).
        /// </summary>
        [JsonProperty("Construction_Windstorm_HurricaneResistiveGlassIndicator_A")]
        public string Construction_Windstorm_HurricaneResistiveGlassIndicator_A { get; set; }
        /// <summary>
        /// Employer fields have A and B slots, matching the A and B suffixes of the named-insured
        /// properties. Any pairing is by suffix alone, because the class holds no reference between
        /// the two groups.
        /// </summary>
        [JsonProperty("Employer_FullName_A")]
        public string Employer_FullName_A { get; set; }
        [JsonProperty("Employer_FullName_B")]
        public string Employer_FullName_B { get; set; }
        /// <summary>
        /// The employer's physical address is split into city, line one, line two, postal code and
        /// state for each slot. Unlike the additional-interest mailing address, there is no country
        /// code.
        /// </summary>
        [JsonProperty("Employer_PhysicalAddress_CityName_A")]
        public string Employer_PhysicalAddress_CityName_A { get; set; }
        [JsonProperty("Employer_PhysicalAddress_CityName_B")]
        public string Employer_PhysicalAddress_CityName_B { get; set; }
        /// <summary>
        /// First address line of the employer, one per slot.
        /// </summary>
        [JsonProperty("Employer_PhysicalAddress_LineOne_A")]
        public string Employer_PhysicalAddress_LineOne_A { get; set; }
        [JsonProperty("Employer_PhysicalAddress_LineOne_B")]
        public string Employer_PhysicalAddress_LineOne_B { get; set; }
        /// <summary>
        /// Second address line of the employer. It is null when absent, so formatting code should
        /// skip it rather than print an empty line.
        /// </summary>
        [JsonProperty("Employer_PhysicalAddress_LineTwo_A")]
        public string Employer_PhysicalAddress_LineTwo_A { get; set; }
        [JsonProperty("Employer_PhysicalAddress_LineTwo_B")]
        public string Employer_PhysicalAddress_LineTwo_B { get; set; }
        /// <summary>
        /// Employer postal code kept as text so that leading zeros and letters survive.
        /// </summary>
        [JsonProperty("Employer_PhysicalAddress_PostalCode_A")]
        public string Employer_PhysicalAddress_PostalCode_A { get; set; }
        [JsonProperty("Employer_PhysicalAddress_PostalCode_B")]
        public string Employer_PhysicalAddress_PostalCode_B { get; set; }
        /// <summary>
        /// Employer state or province code, unnormalized.
        /// </summary>
        [JsonProperty("Employer_PhysicalAddress_StateOrProvinceCode_A")]
        public string Employer_PhysicalAddress_StateOrProvinceCode_A { get; set; }
        [JsonProperty("Employer_PhysicalAddress_StateOrProvinceCode_B")]
        public string Employer_PhysicalAddress_StateOrProvinceCode_B { get; set; }
        /// <summary>
        /// Form endorsement fields have only an A slot, so a single endorsement row can be stored.
        /// The boat, item, location and vehicle identifiers are text references that are not
        /// resolved against other properties here.
        /// </summary>
        [JsonProperty("FormEndorsement_BoatProducerIdentifier_A")]
        public string FormEndorsement_BoatProducerIdentifier_A { get; set; }
        [JsonProperty("FormEndorsement_CopyrightOwnerCode_A")]
        public string FormEndorsement_CopyrightOwnerCode_A { get; set; }
        /// <summary>
        /// The form date of the endorsement is kept as text in whatever format the sender used.
        /// </summary>
        [JsonProperty("FormEndorsement_FormDate_A")]
        public string FormEndorsement_FormDate_A { get; set; }
        /// <summary>
        /// Form identifier of the endorsement, separate from the form's own id returned by FormId.
        /// </summary>
        [JsonProperty("FormEndorsement_FormIdentifier_A")]
        public string FormEndorsement_FormIdentifier_A { get; set; }
        /// <summary>
        /// Endorsement form name. It is free text, so comparing it with a list of names needs the
        /// reader's own matching rules.
        /// </summary>
        [JsonProperty("FormEndorsement_FormName_A")]
        public string FormEndorsement_FormName_A { get; set; }
        [JsonProperty("FormEndorsement_ItemProducerIdentifier_A")]
        public string FormEndorsement_ItemProducerIdentifier_A { get; set; }
        [JsonProperty("FormEndorsement_LocationProducerIdentifier_A")]
        public string FormEndorsement_LocationProducerIdentifier_A { get; set; }
        [JsonProperty("FormEndorsement_VehicleProducerIdentifier_A")]
        public string FormEndorsement_VehicleProducerIdentifier_A { get; set; }
        /// <summary>
        /// The completion date and edition identifier describe this filled-in form. They are data
        /// fields read from JSON and are unrelated to the FormId constant above.
        /// </summary>
        [JsonProperty("Form_CompletionDate_A")]
        public string Form_CompletionDate_A { get; set; }
        [JsonProperty("Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }
        /// <summary>
        /// The insurer group (facility, name, NAIC code, producer and sub-producer identifiers,
        /// product code) has only an A slot, so one insurer can be stored per form.
        /// </summary>
        [JsonProperty("Insurer_FacilityIdentifier_A")]
        public string Insurer_FacilityIdentifier_A { get; set; }
        [JsonProperty("Insurer_FullName_A")]
        public string Insurer_FullName_A { get; set; }
        /// <summary>
        /// NAIC code stored as a string, so a code that starts with zero keeps its leading digit
        /// and is compared as text rather than as a number.
        /// </summary>
        [JsonProperty("Insurer_NAICCode_A")]
        public string Insurer_NAICCode_A { get; set; }
        [JsonProperty("Insurer_ProducerIdentifier_A")]
        public string Insurer_ProducerIdentifier_A { get; set; }
        /// <summary>
        /// Insurer product code as text, not validated against any list.
        /// </summary>
        [JsonProperty("Insurer_ProductCode_A")]
        public string Insurer_ProductCode_A { get; set; }
        [JsonProperty("Insurer_SubProducerIdentifier_A")]
        public string Insurer_SubProducerIdentifier_A { get; set; }
        /// <summary>
        /// Location physical addresses have A, B and C slots, each split into city, county, line
        /// one, postal code and state. There is no line two and no country in this group.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_CityName_A")]
        public string Location_PhysicalAddress_CityName_A { get; set; }
        [JsonProperty("Location_PhysicalAddress_CityName_B")]
        public string Location_PhysicalAddress_CityName_B { get; set; }
        [JsonProperty("Location_PhysicalAddress_CityName_C")]
        public string Location_PhysicalAddress_CityName_C { get; set; }
        /// <summary>
        /// County name for each location slot. It is independent of the city and state, so a county
        /// that disagrees with them is not flagged.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_CountyName_A")]
        public string Location_PhysicalAddress_CountyName_A { get; set; }
        [JsonProperty("Location_PhysicalAddress_CountyName_B")]
        public string Location_PhysicalAddress_CountyName_B { get; set; }
        [JsonProperty("Location_PhysicalAddress_CountyName_C")]
        public string Location_PhysicalAddress_CountyName_C { get; set; }
        /// <summary>
        /// Single street line for each location; the group has no second line, so a two-line
        /// address must be joined before it is stored here.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_LineOne_A")]
        public string Location_PhysicalAddress_LineOne_A { get; set; }
        [JsonProperty("Location_PhysicalAddress_LineOne_B")]
        public string Location_PhysicalAddress_LineOne_B { get; set; }
        [JsonProperty("Location_PhysicalAddress_LineOne_C")]
        public string Location_PhysicalAddress_LineOne_C { get; set; }
        /// <summary>
        /// Location postal code kept as text for each slot, so a leading zero is preserved.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_PostalCode_A")]
        public string Location_PhysicalAddress_PostalCode_A { get; set; }
        [JsonProperty("Location_PhysicalAddress_PostalCode_B")]
        public string Location_PhysicalAddress_PostalCode_B { get; set; }
        [JsonProperty("Location_PhysicalAddress_PostalCode_C")]
        public string Location_PhysicalAddress_PostalCode_C { get; set; }
        /// <summary>
        /// Location state or province code for slots A through C.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_A")]
        public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }
        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_B")]
        public string Location_PhysicalAddress_StateOrProvinceCode_B { get; set; }
        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_C")]
        public string Location_PhysicalAddress_StateOrProvinceCode_C { get; set; }
        /// <summary>
        /// Location producer identifiers run from A to H, while the location address fields stop at
        /// C. Identifiers D through H have no address properties in this class.
        /// </summary>
        [JsonProperty("Location_ProducerIdentifier_A")]
        public string Location_ProducerIdentifier_A { get; set; }
        [JsonProperty("Location_ProducerIdentifier_B")]
        public string Location_ProducerIdentifier_B { get; set; }
        [JsonProperty("Location_ProducerIdentifier_C")]
        public string Location_ProducerIdentifier_C { get; set; }
        /// <summary>
        /// From slot D onward, only the identifier is stored for a location. Code that walks the
        /// slots together must stop reading addresses after C.
        /// </summary>
        [JsonProperty("Location_ProducerIdentifier_D")]
        public string Location_ProducerIdentifier_D { get; set; }
        [JsonProperty("Location_ProducerIdentifier_E")]
        public string Location_ProducerIdentifier_E { get; set; }
        [JsonProperty("Location_ProducerIdentifier_F")]
        public string Location_ProducerIdentifier_F { get; set; }
        [JsonProperty("Location_ProducerIdentifier_G")]
        public string Location_ProducerIdentifier_G { get; set; }
        [JsonProperty("Location_ProducerIdentifier_H")]
        public string Location_ProducerIdentifier_H { get; set; }
        /// <summary>
        /// Location tax code as text, one per form.
        /// </summary>
        [JsonProperty("Location_TaxCode_A")]
        public string Location_TaxCode_A { get; set; }
        /// <summary>
        /// Loss history has four rows, A to D, and each row spans catastrophe id, coverage code,
        /// entered-by code, in-dispute code, occurrence date, description and paid amount with the
        /// same suffix. A row is complete only if a reader gathers all seven same-suffixed
        /// properties.
        /// </summary>
        [JsonProperty("LossHistory_CatastropheIdentifier_A")]
        public string LossHistory_CatastropheIdentifier_A { get; set; }
        [JsonProperty("LossHistory_CatastropheIdentifier_B")]
        public string LossHistory_CatastropheIdentifier_B { get; set; }
        [JsonProperty("LossHistory_CatastropheIdentifier_C")]
        public string LossHistory_CatastropheIdentifier_C { get; set; }
        [JsonProperty("LossHistory_CatastropheIdentifier_D")]
        public string LossHistory_CatastropheIdentifier_D { get; set; }
        /// <summary>
        /// Coverage code for each loss row. It is a string, so codes are compared as text.
        /// </summary>
        [JsonProperty("LossHistory_CoverageCode_A")]
        public string LossHistory_CoverageCode_A { get; set; }
        [JsonProperty("LossHistory_CoverageCode_B")]
        public string LossHistory_CoverageCode_B { get; set; }
        [JsonProperty("LossHistory_CoverageCode_C")]
        public string LossHistory_CoverageCode_C { get; set; }
        [JsonProperty("LossHistory_CoverageCode_D")]
        public string LossHistory_CoverageCode_D { get; set; }
        /// <summary>
        /// Entered-by code for each loss row, stored as text like the other loss codes.
        /// </summary>
        [JsonProperty("LossHistory_EnteredByCode_A")]
        public string LossHistory_EnteredByCode_A { get; set; }
        [JsonProperty("LossHistory_EnteredByCode_B")]
        public string LossHistory_EnteredByCode_B { get; set; }
        [JsonProperty("LossHistory_EnteredByCode_C")]
        public string LossHistory_EnteredByCode_C { get; set; }
        [JsonProperty("LossHistory_EnteredByCode_D")]
        public string LossHistory_EnteredByCode_D { get; set; }
        /// <summary>
        /// In-dispute code for each loss row. It is a code string rather than a flag, so a reader
        /// must check its value, not just whether it is null.
        /// </summary>
        [JsonProperty("LossHistory_InDisputeCode_A")]
        public string LossHistory_InDisputeCode_A { get; set; }
        [JsonProperty("LossHistory_InDisputeCode_B")]
        public string LossHistory_InDisputeCode_B { get; set; }
        [JsonProperty("LossHistory_InDisputeCode_C")]
        public string LossHistory_InDisputeCode_C { get; set; }
        [JsonProperty("LossHistory_InDisputeCode_D")]
        public string LossHistory_InDisputeCode_D { get; set; }
        /// <summary>
        /// InformationYearCount and PriorLossesCode have only an A slot, unlike the four-row loss
        /// fields around them. The year count is text and must be parsed before any comparison.
        /// </summary>
        [JsonProperty("LossHistory_InformationYearCount_A")]
        public string LossHistory_InformationYearCount_A { get; set; }
        /// <summary>
        /// Occurrence date for each loss row, as text. Sorting rows by date needs them parsed with
        /// the sender's format, and a null slot must be skipped.
        /// </summary>
        [JsonProperty("LossHistory_OccurrenceDate_A")]
        public string LossHistory_OccurrenceDate_A { get; set; }
        [JsonProperty("LossHistory_OccurrenceDate_B")]
        public string LossHistory_OccurrenceDate_B { get; set; }
        [JsonProperty("LossHistory_OccurrenceDate_C")]
        public string LossHistory_OccurrenceDate_C { get; set; }
        [JsonProperty("LossHistory_OccurrenceDate_D")]
        public string LossHistory_OccurrenceDate_D { get; set; }
        /// <summary>
        /// Free-text description for each loss row, kept without length limits.
        /// </summary>
        [JsonProperty("LossHistory_OccurrenceDescription_A")]
        public string LossHistory_OccurrenceDescription_A { get; set; }
        [JsonProperty("LossHistory_OccurrenceDescription_B")]
        public string LossHistory_OccurrenceDescription_B { get; set; }
        [JsonProperty("LossHistory_OccurrenceDescription_C")]
        public string LossHistory_OccurrenceDescription_C { get; set; }
        [JsonProperty("LossHistory_OccurrenceDescription_D")]
        public string LossHistory_OccurrenceDescription_D { get; set; }
        /// <summary>
        /// Paid amount for each loss row. Summing rows A to D means parsing each non-null value;
        /// for example "1200" and "800" give 2000. decimal.Parse throws on null, so empty rows have
        /// to be skipped first.
        /// </summary>
        [JsonProperty("LossHistory_PaidAmount_A")]
        public string LossHistory_PaidAmount_A { get; set; }
        [JsonProperty("LossHistory_PaidAmount_B")]
        public string LossHistory_PaidAmount_B { get; set; }
        [JsonProperty("LossHistory_PaidAmount_C")]
        public string LossHistory_PaidAmount_C { get; set; }
        [JsonProperty("LossHistory_PaidAmount_D")]
        public string LossHistory_PaidAmount_D { get; set; }
        /// <summary>
        /// Prior-losses code, a single value for the form rather than one per loss row.
        /// </summary>
        [JsonProperty("LossHistory_PriorLossesCode_A")]
        public string LossHistory_PriorLossesCode_A { get; set; }
        /// <summary>
        /// Named-insured fields mostly have A and B slots for two people; birth date, employment
        /// and occupation counts, names, mailing address, contact details and tax identifier follow
        /// that pattern. Birth dates are text in the sender's format.
        /// </summary>
        [JsonProperty("NamedInsured_BirthDate_A")]
        public string NamedInsured_BirthDate_A { get; set; }
        [JsonProperty("NamedInsured_BirthDate_B")]
        public string NamedInsured_BirthDate_B { get; set; }
        /// <summary>
        /// Years with the current employer, as text. Employer_FullName has the same A and B
        /// suffixes, but the link between them is by suffix only.
        /// </summary>
        [JsonProperty("NamedInsured_CurrentEmployerYearCount_A")]
        public string NamedInsured_CurrentEmployerYearCount_A { get; set; }
        [JsonProperty("NamedInsured_CurrentEmployerYearCount_B")]
        public string NamedInsured_CurrentEmployerYearCount_B { get; set; }
        /// <summary>
        /// Years in the current occupation for each insured, as numeric text that must be parsed
        /// before any arithmetic.
        /// </summary>
        [JsonProperty("NamedInsured_CurrentOccupationYearCount_A")]
        public string NamedInsured_CurrentOccupationYearCount_A { get; set; }
        [JsonProperty("NamedInsured_CurrentOccupationYearCount_B")]
        public string NamedInsured_CurrentOccupationYearCount_B { get; set; }
        /// <summary>
        /// FullName has only an A slot, while the given-name and surname pairs have both A and B.
        /// The second insured's name therefore has to be taken from its parts.
        /// </summary>
        [JsonProperty("NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }
        /// <summary>
        /// Given name for each insured. It is kept separate from the full name, and the two are
        /// never recomputed from each other.
        /// </summary>
        [JsonProperty("NamedInsured_GivenName_A")]
        public string NamedInsured_GivenName_A { get; set; }
        [JsonProperty("NamedInsured_GivenName_B")]
        public string NamedInsured_GivenName_B { get; set; }
        /// <summary>
        /// Initials for each insured, stored as given with no derivation from the name fields.
        /// </summary>
        [JsonProperty("NamedInsured_Initials_A")]
        public string NamedInsured_Initials_A { get; set; }
        [JsonProperty("NamedInsured_Initials_B")]
        public string NamedInsured_Initials_B { get; set; }
        /// <summary>
        /// Known-by-producer field with only an A slot. Despite lacking the Indicator suffix, it is
        /// a plain string like the marks.
        /// </summary>
        [JsonProperty("NamedInsured_KnownByProducer_A")]
        public string NamedInsured_KnownByProducer_A { get; set; }
        /// <summary>
        /// Named-insured mailing addresses have A and B slots with city, two lines, postal code and
        /// state, but no country.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_CityName_A")]
        public string NamedInsured_MailingAddress_CityName_A { get; set; }
        [JsonProperty("NamedInsured_MailingAddress_CityName_B")]
        public string NamedInsured_MailingAddress_CityName_B { get; set; }
        /// <summary>
        /// First mailing line for each insured, unchanged from input.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_LineOne_A")]
        public string NamedInsured_MailingAddress_LineOne_A { get; set; }
        [JsonProperty("NamedInsured_MailingAddress_LineOne_B")]
        public string NamedInsured_MailingAddress_LineOne_B { get; set; }
        /// <summary>
        /// Second mailing line for each insured; null when missing.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_LineTwo_A")]
        public string NamedInsured_MailingAddress_LineTwo_A { get; set; }
        [JsonProperty("NamedInsured_MailingAddress_LineTwo_B")]
        public string NamedInsured_MailingAddress_LineTwo_B { get; set; }
        /// <summary>
        /// Named-insured mailing postal code kept as text so leading zeros are not lost.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_PostalCode_A")]
        public string NamedInsured_MailingAddress_PostalCode_A { get; set; }
        [JsonProperty("NamedInsured_MailingAddress_PostalCode_B")]
        public string NamedInsured_MailingAddress_PostalCode_B { get; set; }
        /// <summary>
        /// The same-as-applicant indicator exists only for slot A. Mailing fields stay as received
        /// even when it is set; nothing copies values between slots.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_SameAsApplicantIndicator_A")]
        public string NamedInsured_MailingAddress_SameAsApplicantIndicator_A { get; set; }
        /// <summary>
        /// Mailing state or province code for each insured.
        /// </summary>
        [JsonProperty("NamedInsured_MailingAddress_StateOrProvinceCode_A")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }
        [JsonProperty("NamedInsured_MailingAddress_StateOrProvinceCode_B")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_B { get; set; }
        /// <summary>
        /// Marital status code for each insured, as a code string with no enum behind it.
        /// </summary>
        [JsonProperty("NamedInsured_MaritalStatusCode_A")]
        public string NamedInsured_MaritalStatusCode_A { get; set; }
        [JsonProperty("NamedInsured_MaritalStatusCode_B")]
        public string NamedInsured_MaritalStatusCode_B { get; set; }
        /// <summary>
        /// Occupation description for each insured, free text.
        /// </summary>
        [JsonProperty("NamedInsured_OccupationDescription_A")]
        public string NamedInsured_OccupationDescription_A { get; set; }
        [JsonProperty("NamedInsured_OccupationDescription_B")]
        public string NamedInsured_OccupationDescription_B { get; set; }
        /// <summary>
        /// Initial of another given name for each insured, stored separately from the given name
        /// and initials.
        /// </summary>
        [JsonProperty("NamedInsured_OtherGivenNameInitial_A")]
        public string NamedInsured_OtherGivenNameInitial_A { get; set; }
        [JsonProperty("NamedInsured_OtherGivenNameInitial_B")]
        public string NamedInsured_OtherGivenNameInitial_B { get; set; }
        /// <summary>
        /// The physical address exists only for slot A and has city, two lines, postal code and
        /// state.
        /// </summary>
        [JsonProperty("NamedInsured_PhysicalAddress_CityName_A")]
        public string NamedInsured_PhysicalAddress_CityName_A { get; set; }
        [JsonProperty("NamedInsured_PhysicalAddress_LineOne_A")]
        public string NamedInsured_PhysicalAddress_LineOne_A { get; set; }
        [JsonProperty("NamedInsured_PhysicalAddress_LineTwo_A")]
        public string NamedInsured_PhysicalAddress_LineTwo_A { get; set; }
        [JsonProperty("NamedInsured_PhysicalAddress_PostalCode_A")]
        public string NamedInsured_PhysicalAddress_PostalCode_A { get; set; }
        /// <summary>
        /// When this indicator is set, the physical-address properties are not filled in from the
        /// mailing ones. A reader that honours the indicator must fall back to the mailing fields
        /// itself.
        /// </summary>
        [JsonProperty("NamedInsured_PhysicalAddress_SameAsMailingIndicator_A")]
        public string NamedInsured_PhysicalAddress_SameAsMailingIndicator_A { get; set; }
        /// <summary>
        /// Physical-address state or province, slot A only.
        /// </summary>
        [JsonProperty("NamedInsured_PhysicalAddress_StateOrProvinceCode_A")]
        public string NamedInsured_PhysicalAddress_StateOrProvinceCode_A { get; set; }
        /// <summary>
        /// Years with the previous employer for each insured. Like the current-employer count, it
        /// must be parsed before use.
        /// </summary>
        [JsonProperty("NamedInsured_PreviousEmployerYearCount_A")]
        public string NamedInsured_PreviousEmployerYearCount_A { get; set; }
        [JsonProperty("NamedInsured_PreviousEmployerYearCount_B")]
        public string NamedInsured_PreviousEmployerYearCount_B { get; set; }
        /// <summary>
        /// Primary contact has business, cell and home phone indicators, an email and a number for
        /// each insured. Which phone type applies is marked by the indicators, and the class does
        /// not restrict marking to one.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_BusinessPhoneIndicator_A")]
        public string NamedInsured_Primary_BusinessPhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Primary_BusinessPhoneIndicator_B")]
        public string NamedInsured_Primary_BusinessPhoneIndicator_B { get; set; }
        /// <summary>
        /// Cell-phone mark for the primary contact. It is independent of the business and home
        /// marks beside it.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_CellPhoneIndicator_A")]
        public string NamedInsured_Primary_CellPhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Primary_CellPhoneIndicator_B")]
        public string NamedInsured_Primary_CellPhoneIndicator_B { get; set; }
        /// <summary>
        /// Primary email for each insured, stored without format checks.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_EmailAddress_A")]
        public string NamedInsured_Primary_EmailAddress_A { get; set; }
        [JsonProperty("NamedInsured_Primary_EmailAddress_B")]
        public string NamedInsured_Primary_EmailAddress_B { get; set; }
        /// <summary>
        /// Home-phone mark for the primary contact, the third of the phone-type indicators.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_HomePhoneIndicator_A")]
        public string NamedInsured_Primary_HomePhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Primary_HomePhoneIndicator_B")]
        public string NamedInsured_Primary_HomePhoneIndicator_B { get; set; }
        /// <summary>
        /// Primary phone number as text, so formatting characters and leading zeros stay as they
        /// were sent.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_PhoneNumber_A")]
        public string NamedInsured_Primary_PhoneNumber_A { get; set; }
        [JsonProperty("NamedInsured_Primary_PhoneNumber_B")]
        public string NamedInsured_Primary_PhoneNumber_B { get; set; }
        /// <summary>
        /// The secondary contact has the same set of phone-type marks, email and number as the
        /// primary, under its own keys.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_BusinessPhoneIndicator_A")]
        public string NamedInsured_Secondary_BusinessPhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Secondary_BusinessPhoneIndicator_B")]
        public string NamedInsured_Secondary_BusinessPhoneIndicator_B { get; set; }
        /// <summary>
        /// Cell-phone mark for the secondary contact.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_CellPhoneIndicator_A")]
        public string NamedInsured_Secondary_CellPhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Secondary_CellPhoneIndicator_B")]
        public string NamedInsured_Secondary_CellPhoneIndicator_B { get; set; }
        /// <summary>
        /// Secondary email for each insured, unchecked text.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_EmailAddress_A")]
        public string NamedInsured_Secondary_EmailAddress_A { get; set; }
        [JsonProperty("NamedInsured_Secondary_EmailAddress_B")]
        public string NamedInsured_Secondary_EmailAddress_B { get; set; }
        /// <summary>
        /// Home-phone mark for the secondary contact.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_HomePhoneIndicator_A")]
        public string NamedInsured_Secondary_HomePhoneIndicator_A { get; set; }
        [JsonProperty("NamedInsured_Secondary_HomePhoneIndicator_B")]
        public string NamedInsured_Secondary_HomePhoneIndicator_B { get; set; }
        /// <summary>
        /// Secondary phone number, held as text for the same reasons as the primary.
        /// </summary>
        [JsonProperty("NamedInsured_Secondary_PhoneNumber_A")]
        public string NamedInsured_Secondary_PhoneNumber_A { get; set; }
        [JsonProperty("NamedInsured_Secondary_PhoneNumber_B")]
        public string NamedInsured_Secondary_PhoneNumber_B { get; set; }
        /// <summary>
        /// The signature date and signature exist only for slot A, so one signature is stored per
        /// form even though most named-insured fields have two slots.
        /// </summary>
        [JsonProperty("NamedInsured_SignatureDate_A")]
        public string NamedInsured_SignatureDate_A { get; set; }
        [JsonProperty("NamedInsured_Signature_A")]
        public string NamedInsured_Signature_A { get; set; }
        /// <summary>
        /// Surname for each insured, the counterpart of the given name.
        /// </summary>
        [JsonProperty("NamedInsured_Surname_A")]
        public string NamedInsured_Surname_A { get; set; }
        [JsonProperty("NamedInsured_Surname_B")]
        public string NamedInsured_Surname_B { get; set; }
        /// <summary>
        /// Tax identifier for each insured, kept as text so separators and leading zeros survive.
        /// It is serialized like every other property, with no condition on the attribute.
        /// </summary>
        [JsonProperty("NamedInsured_TaxIdentifier_A")]
        public string NamedInsured_TaxIdentifier_A { get; set; }
        [JsonProperty("NamedInsured_TaxIdentifier_B")]
        public string NamedInsured_TaxIdentifier_B { get; set; }
        /// <summary>
        /// Name of another insurer, slot A only.
        /// </summary>
        [JsonProperty("OtherInsurance_InsurerFullName_A")]
        public string OtherInsurance_InsurerFullName_A { get; set; }
        /// <summary>
        /// The other-policy group has a cleanup sub-limit and a coverage limit in slot A only,
        /// while the line-of-business code and policy number have A and B slots. The limits of a
        /// second policy have nowhere to go.
        /// </summary>
        [JsonProperty("OtherPolicy_CoverageCleanupSubLimitAmount_A")]
        public string OtherPolicy_CoverageCleanupSubLimitAmount_A { get; set; }
        [JsonProperty("OtherPolicy_CoverageLimitAmount_A")]
        public string OtherPolicy_CoverageLimitAmount_A { get; set; }
        /// <summary>
        /// Line-of-business code for each other policy, as text.
        /// </summary>
        [JsonProperty("OtherPolicy_LineOfBusinessCode_A")]
        public string OtherPolicy_LineOfBusinessCode_A { get; set; }
        [JsonProperty("OtherPolicy_LineOfBusinessCode_B")]
        public string OtherPolicy_LineOfBusinessCode_B { get; set; }
        /// <summary>
        /// Policy number for each other policy, kept as text so its exact characters are preserved.
        /// </summary>
        [JsonProperty("OtherPolicy_PolicyNumberIdentifier_A")]
        public string OtherPolicy_PolicyNumberIdentifier_A { get; set; }
        [JsonProperty("OtherPolicy_PolicyNumberIdentifier_B")]
        public string OtherPolicy_PolicyNumberIdentifier_B { get; set; }
        /// <summary>
        /// The attachment checklist mixes names that end in Indicator and names that don't; each is
        /// a plain string either way, so a reader tests them all the same way.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_EarthquakeApplication_A")]
        public string PersonalPolicy_Attachment_EarthquakeApplication_A { get; set; }
        /// <summary>
        /// Flood-exclusion-notice attachment mark, independent of the other attachment marks.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_FloodExclusionNoticeIndicator_A")]
        public string PersonalPolicy_Attachment_FloodExclusionNoticeIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_InlandMarineApplication_A")]
        public string PersonalPolicy_Attachment_InlandMarineApplication_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_LeadFreePaintCertificationIndicator_A")]
        public string PersonalPolicy_Attachment_LeadFreePaintCertificationIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_MobileHomeSupplement_A")]
        public string PersonalPolicy_Attachment_MobileHomeSupplement_A { get; set; }
        /// <summary>
        /// The Other attachment description and indicator have A and B slots, giving two free-form
        /// attachments beside the fixed list.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_OtherDescription_A")]
        public string PersonalPolicy_Attachment_OtherDescription_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_OtherDescription_B")]
        public string PersonalPolicy_Attachment_OtherDescription_B { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_OtherIndicator_A")]
        public string PersonalPolicy_Attachment_OtherIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_OtherIndicator_B")]
        public string PersonalPolicy_Attachment_OtherIndicator_B { get; set; }
        /// <summary>
        /// Personal umbrella section attachment mark, named without the Indicator suffix like the
        /// application attachments.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_PersonalUmbrellaSection_A")]
        public string PersonalPolicy_Attachment_PersonalUmbrellaSection_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_PhotographIndicator_A")]
        public string PersonalPolicy_Attachment_PhotographIndicator_A { get; set; }
        /// <summary>
        /// Protection-device certificate attachment mark, an uninterpreted string.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_ProtectionDeviceCertificateIndicator_A")]
        public string PersonalPolicy_Attachment_ProtectionDeviceCertificateIndicator_A { get; set; }
        /// <summary>
        /// Replacement-cost estimate attachment mark. It is independent of
        /// ResidentialStructure_ReplacementCostAmount_A, and no rule here ties the two together.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_ReplacementCostEstimateIndicator_A")]
        public string PersonalPolicy_Attachment_ReplacementCostEstimateIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_ResidenceBasedBusinessSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_ResidenceBasedBusinessSupplementIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_SolidFuelSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_SolidFuelSupplementIndicator_A { get; set; }
        /// <summary>
        /// State supplement attachment mark, one for the form.
        /// </summary>
        [JsonProperty("PersonalPolicy_Attachment_StateSupplementIndicator_A")]
        public string PersonalPolicy_Attachment_StateSupplementIndicator_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_WatercraftApplication_A")]
        public string PersonalPolicy_Attachment_WatercraftApplication_A { get; set; }
        [JsonProperty("PersonalPolicy_Attachment_WindstormLossMitigationIndicator_A")]
        public string PersonalPolicy_Attachment_WindstormLossMitigationIndicator_A { get; set; }
        /// <summary>
        /// Each question code holds the answer to the question named in its key, as text. Answers
        /// are matched by exact key, so a question code absent from this class is ignored when
        /// deserializing under default settings.
        /// </summary>
        [JsonProperty("PersonalPolicy_Question_KAACode_A")]
        public string PersonalPolicy_Question_KAACode_A { get; set; }
        [JsonProperty("PersonalPolicy_Question_KABCode_A")]
        public string PersonalPolicy_Question_KABCode_A { get; set; }
        /// <summary>
        /// Question code, kept like the others as an uninterpreted answer string.
        /// </summary>
        [JsonProperty("PersonalPolicy_Question_KADCode_A")]
        public string PersonalPolicy_Question_KADCode_A { get; set; }
        [JsonProperty("PersonalPolicy_Question_KAECode_A")]
        public string PersonalPolicy_Question_KAECode_A { get; set; }
        [JsonProperty("PersonalPolicy_Question_KAFCode_A")]
        public string PersonalPolicy_Question_KAFCode_A { get; set; }
        /// <summary>
        /// Question code; whatever value the sender used is stored verbatim.
        /// </summary>
        [JsonProperty("PersonalPolicy_Question_KAHCode_A")]
        public string PersonalPolicy_Question_KAHCode_A { get; set; }
        [JsonProperty("PersonalPolicy_Question_KAICode_A")]
        public string PersonalPolicy_Question_KAICode_A { get; set; }
        /// <summary>
        /// Policy-level fields hold the billing account, dates, mail-to choices, payment method and
        /// schedule, payor and status, all in slot A.
        /// </summary>
        [JsonProperty("Policy_BillingAccountIdentifier_A")]
        public string Policy_BillingAccountIdentifier_A { get; set; }
        /// <summary>
        /// Policy effective and expiration dates as text. Working out the policy term means parsing
        /// both with the same format and subtracting.
        /// </summary>
        [JsonProperty("Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }
        [JsonProperty("Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }
        /// <summary>
        /// Information-practices-notice indicator for the policy.
        /// </summary>
        [JsonProperty("Policy_InformationPracticesNoticeIndicator_A")]
        public string Policy_InformationPracticesNoticeIndicator_A { get; set; }
        /// <summary>
        /// The mail-to indicators (named insured, producer, other) are separate, and the Other
        /// description comes with them. Several may be marked at once.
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
        /// Payment-method indicators for cash, check, credit card, EFT, other, payroll deduction
        /// and pre-authorized check, plus a method description. The class does not enforce one
        /// method.
        /// </summary>
        [JsonProperty("Policy_PaymentMethod_CashIndicator_A")]
        public string Policy_PaymentMethod_CashIndicator_A { get; set; }
        [JsonProperty("Policy_PaymentMethod_CheckIndicator_A")]
        public string Policy_PaymentMethod_CheckIndicator_A { get; set; }
        [JsonProperty("Policy_PaymentMethod_CreditCardIndicator_A")]
        public string Policy_PaymentMethod_CreditCardIndicator_A { get; set; }
        [JsonProperty("Policy_PaymentMethod_EFTIndicator_A")]
        public string Policy_PaymentMethod_EFTIndicator_A { get; set; }
        /// <summary>
        /// Free-text description of the payment method, independent of the Other method indicator.
        /// </summary>
        [JsonProperty("Policy_PaymentMethod_MethodDescription_A")]
        public string Policy_PaymentMethod_MethodDescription_A { get; set; }
        [JsonProperty("Policy_PaymentMethod_OtherIndicator_A")]
        public string Policy_PaymentMethod_OtherIndicator_A { get; set; }
        [JsonProperty("Policy_PaymentMethod_PayrollDeductionIndicator_A")]
        public string Policy_PaymentMethod_PayrollDeductionIndicator_A { get; set; }
        /// <summary>
        /// Pre-authorized check mark, the last of the payment-method indicators.
        /// </summary>
        [JsonProperty("Policy_PaymentMethod_PreAuthorizedCheckIndicator_A")]
        public string Policy_PaymentMethod_PreAuthorizedCheckIndicator_A { get; set; }
        /// <summary>
        /// Payment-frequency indicators (annual, bimonthly, full pay, monthly, other, quarterly,
        /// semiannual) sit alongside a schedule code, and all are independent strings.
        /// </summary>
        [JsonProperty("Policy_Payment_AnnualIndicator_A")]
        public string Policy_Payment_AnnualIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_BiMonthlyIndicator_A")]
        public string Policy_Payment_BiMonthlyIndicator_A { get; set; }
        /// <summary>
        /// Deposit amount as text. Together with the estimated total below, a reader could work out
        /// a balance, for example "1000" total minus "250" deposit leaves 750, after parsing both.
        /// </summary>
        [JsonProperty("Policy_Payment_DepositAmount_A")]
        public string Policy_Payment_DepositAmount_A { get; set; }
        /// <summary>
        /// Direct-bill account and direct-bill indicators are two separate marks, and the
        /// producer-bill mark further down is a third. None excludes another here.
        /// </summary>
        [JsonProperty("Policy_Payment_DirectBillAccountIndicator_A")]
        public string Policy_Payment_DirectBillAccountIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_DirectBillIndicator_A")]
        public string Policy_Payment_DirectBillIndicator_A { get; set; }
        /// <summary>
        /// Estimated total premium as text, unparsed.
        /// </summary>
        [JsonProperty("Policy_Payment_EstimatedTotalAmount_A")]
        public string Policy_Payment_EstimatedTotalAmount_A { get; set; }
        [JsonProperty("Policy_Payment_FullPayIndicator_A")]
        public string Policy_Payment_FullPayIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_MonthlyIndicator_A")]
        public string Policy_Payment_MonthlyIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_OtherIndicator_A")]
        public string Policy_Payment_OtherIndicator_A { get; set; }
        /// <summary>
        /// Payment schedule code. It is stored beside the frequency indicators and not derived from
        /// them.
        /// </summary>
        [JsonProperty("Policy_Payment_PaymentScheduleCode_A")]
        public string Policy_Payment_PaymentScheduleCode_A { get; set; }
        /// <summary>
        /// Producer-bill indicator, independent of the direct-bill marks.
        /// </summary>
        [JsonProperty("Policy_Payment_ProducerBillIndicator_A")]
        public string Policy_Payment_ProducerBillIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_QuarterlyIndicator_A")]
        public string Policy_Payment_QuarterlyIndicator_A { get; set; }
        [JsonProperty("Policy_Payment_SemiAnnualIndicator_A")]
        public string Policy_Payment_SemiAnnualIndicator_A { get; set; }
        /// <summary>
        /// Payor fields hold a finance company name, insured, mortgagee and other marks, a
        /// description and a premium-financed code, all as separate strings.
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
        /// <summary>
        /// Premium-financed code. It is a code string, so a reader compares it with the expected
        /// codes and does not just test for a value.
        /// </summary>
        [JsonProperty("Policy_Payor_PremiumFinancedCode_A")]
        public string Policy_Payor_PremiumFinancedCode_A { get; set; }
        /// <summary>
        /// The policy number is kept as text so that its exact characters, including leading zeros,
        /// are preserved.
        /// </summary>
        [JsonProperty("Policy_PolicyNumberIdentifier_A")]
        public string Policy_PolicyNumberIdentifier_A { get; set; }
        /// <summary>
        /// Status indicators (change, new, other, renew) plus an Other description, an effective
        /// date and an effective time are independent strings.
        /// </summary>
        [JsonProperty("Policy_Status_ChangeIndicator_A")]
        public string Policy_Status_ChangeIndicator_A { get; set; }
        [JsonProperty("Policy_Status_EffectiveDate_A")]
        public string Policy_Status_EffectiveDate_A { get; set; }
        /// <summary>
        /// AM and PM indicators are stored apart from the time text. Building a full time means
        /// combining the three properties, and the class does not stop both AM and PM being marked.
        /// </summary>
        [JsonProperty("Policy_Status_EffectiveTimeAMIndicator_A")]
        public string Policy_Status_EffectiveTimeAMIndicator_A { get; set; }
        [JsonProperty("Policy_Status_EffectiveTimePMIndicator_A")]
        public string Policy_Status_EffectiveTimePMIndicator_A { get; set; }
        /// <summary>
        /// Effective time of the status change as text, to be read together with the AM/PM marks
        /// above.
        /// </summary>
        [JsonProperty("Policy_Status_EffectiveTime_A")]
        public string Policy_Status_EffectiveTime_A { get; set; }
        [JsonProperty("Policy_Status_NewIndicator_A")]
        public string Policy_Status_NewIndicator_A { get; set; }
        [JsonProperty("Policy_Status_OtherDescription_A")]
        public string Policy_Status_OtherDescription_A { get; set; }
        [JsonProperty("Policy_Status_OtherIndicator_A")]
        public string Policy_Status_OtherIndicator_A { get; set; }
        /// <summary>
        /// Renew indicator, the last of the status marks.
        /// </summary>
        [JsonProperty("Policy_Status_RenewIndicator_A")]
        public string Policy_Status_RenewIndicator_A { get; set; }
        /// <summary>
        /// Prior-coverage expiration date, insurer name and policy number have A and B slots; the
        /// no-prior-coverage indicator has only A. That indicator does not clear the other fields.
        /// </summary>
        [JsonProperty("PriorCoverage_ExpirationDate_A")]
        public string PriorCoverage_ExpirationDate_A { get; set; }
        [JsonProperty("PriorCoverage_ExpirationDate_B")]
        public string PriorCoverage_ExpirationDate_B { get; set; }
        [JsonProperty("PriorCoverage_InsurerFullName_A")]
        public string PriorCoverage_InsurerFullName_A { get; set; }
        [JsonProperty("PriorCoverage_InsurerFullName_B")]
        public string PriorCoverage_InsurerFullName_B { get; set; }
        /// <summary>
        /// The no-prior-coverage mark may be set while the prior insurer fields hold values; a
        /// reader must decide which one wins.
        /// </summary>
        [JsonProperty("PriorCoverage_NoPriorCoverageIndicator_A")]
        public string PriorCoverage_NoPriorCoverageIndicator_A { get; set; }
        /// <summary>
        /// Prior policy number for each prior-coverage slot, as text.
        /// </summary>
        [JsonProperty("PriorCoverage_PolicyNumberIdentifier_A")]
        public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }
        [JsonProperty("PriorCoverage_PolicyNumberIdentifier_B")]
        public string PriorCoverage_PolicyNumberIdentifier_B { get; set; }
        /// <summary>
        /// Producer fields cover the authorized representative's name, signature and date, a
        /// contact person, a customer id, a fax number, a name, a mailing address and national and
        /// state license identifiers, all in slot A.
        /// </summary>
        [JsonProperty("Producer_AuthorizedRepresentative_FullName_A")]
        public string Producer_AuthorizedRepresentative_FullName_A { get; set; }
        [JsonProperty("Producer_AuthorizedRepresentative_SignatureDate_A")]
        public string Producer_AuthorizedRepresentative_SignatureDate_A { get; set; }
        [JsonProperty("Producer_AuthorizedRepresentative_Signature_A")]
        public string Producer_AuthorizedRepresentative_Signature_A { get; set; }
        /// <summary>
        /// Contact person's email, name and phone, kept as unchecked text.
        /// </summary>
        [JsonProperty("Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }
        [JsonProperty("Producer_ContactPerson_FullName_A")]
        public string Producer_ContactPerson_FullName_A { get; set; }
        [JsonProperty("Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }
        /// <summary>
        /// Producer's customer identifier, stored as given.
        /// </summary>
        [JsonProperty("Producer_CustomerIdentifier_A")]
        public string Producer_CustomerIdentifier_A { get; set; }
        [JsonProperty("Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }
        [JsonProperty("Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }
        /// <summary>
        /// Producer mailing address with city, two lines, postal code and state, with no country.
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
        /// The national and state license identifiers are separate text values; neither is checked
        /// against the other.
        /// </summary>
        [JsonProperty("Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }
        [JsonProperty("Producer_StateLicenseIdentifier_A")]
        public string Producer_StateLicenseIdentifier_A { get; set; }
        /// <summary>
        /// Residence-occupancy counts (apartments, day-care children, families, household
        /// residents, rented weeks, rooms) are numeric text that must be parsed, with null handled,
        /// before any arithmetic.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_ApartmentCount_A")]
        public string ResidenceOccupancy_ApartmentCount_A { get; set; }
        /// <summary>
        /// Business-type indicators for day care, farming, home office, telecommuter and other,
        /// with a description for Other. Several can be marked.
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
        /// <summary>
        /// Day-care children count. It is independent of the day-care business-type indicator, so a
        /// count can be present while the indicator is null.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_DayCareChildrenCount_A")]
        public string ResidenceOccupancy_DayCareChildrenCount_A { get; set; }
        /// <summary>
        /// Family count and household resident count are separate strings; one is not derived from
        /// the other.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_FamilyCount_A")]
        public string ResidenceOccupancy_FamilyCount_A { get; set; }
        [JsonProperty("ResidenceOccupancy_HouseholdResidentCount_A")]
        public string ResidenceOccupancy_HouseholdResidentCount_A { get; set; }
        /// <summary>
        /// Occupancy-type indicators (other, owner, tenant, unoccupied, vacant) plus an Other
        /// description, with no single choice enforced.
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
        /// Number of rented weeks as text, for example "8". It is unrelated to the tenant indicator
        /// unless the reader links them.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_RentedWeekCount_A")]
        public string ResidenceOccupancy_RentedWeekCount_A { get; set; }
        /// <summary>
        /// Residence-type indicators for apartment, condominium, cooperative, dwelling, other, row
        /// house and townhouse, plus an Other description, all independent.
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
        /// <summary>
        /// Room count as text, to be parsed by the reader.
        /// </summary>
        [JsonProperty("ResidenceOccupancy_RoomCount_A")]
        public string ResidenceOccupancy_RoomCount_A { get; set; }
        /// <summary>
        /// Usage indicators for farm, other, primary, seasonal and secondary, plus a description
        /// for Other. A residence could be marked both primary and seasonal; nothing here prevents
        /// it.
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
        /// The current residence is owned or rented by separate indicators, with a resident-since
        /// date as text.
        /// </summary>
        [JsonProperty("Residence_Current_OwnedIndicator_A")]
        public string Residence_Current_OwnedIndicator_A { get; set; }
        [JsonProperty("Residence_Current_RentedIndicator_A")]
        public string Residence_Current_RentedIndicator_A { get; set; }
        [JsonProperty("Residence_Current_ResidentDate_A")]
        public string Residence_Current_ResidentDate_A { get; set; }
        /// <summary>
        /// Previous address with city, two lines, postal code, state and a year count. The year
        /// count is text that must be parsed before use.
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
        /// <summary>
        /// Years at the previous address, numeric text.
        /// </summary>
        [JsonProperty("Residence_PreviousAddress_YearCount_A")]
        public string Residence_PreviousAddress_YearCount_A { get; set; }
        /// <summary>
        /// Most coverage entries from here on follow a pattern of included indicator, limit amount
        /// and premium amount. These are independent strings, so a limit may be filled in while the
        /// included indicator is null. Totaling premiums, for example "120" plus "35.50" giving
        /// 155.50, means parsing each non-null PremiumAmount.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremisesCount_A")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremisesCount_A { get; set; }
        /// <summary>
        /// Premium amounts for the additional-premises extension have A to C slots, while the
        /// premises count has only A.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_A")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_B")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_C")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_PremiumAmount_C { get; set; }
        /// <summary>
        /// Producer location identifiers for the extension have A and B slots, one fewer than the
        /// premium slots above.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_ProducerLocationIdentifier_A")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_ProducerLocationIdentifier_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_ProducerLocationIdentifier_B")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_ProducerLocationIdentifier_B { get; set; }
        /// <summary>
        /// Territory codes for the extension, A and B, as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_TerritoryCode_A")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_TerritoryCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalPremisesLiabilityExtension_TerritoryCode_B")]
        public string ResidentialCoverage_AdditionalPremisesLiabilityExtension_TerritoryCode_B { get; set; }
        /// <summary>
        /// Residences rented to others: family count A and B, medical payments code A to C,
        /// premises count A, premium A to C, producer location and territory code A and B. The
        /// uneven slot counts mean a full row is only possible for A and B.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_FamilyCount_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_FamilyCount_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_FamilyCount_B")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_FamilyCount_B { get; set; }
        /// <summary>
        /// The medical payments code runs to a C slot, which has no family count, location or
        /// territory beside it in this class.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_B")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_C")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_MedicalPaymentsCode_C { get; set; }
        /// <summary>
        /// The premises count for rented residences has only slot A.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_PremisesCount_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_PremisesCount_A { get; set; }
        /// <summary>
        /// Premium amounts for rented residences, A to C, each parsed separately when totaling.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_B")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_C")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_PremiumAmount_C { get; set; }
        /// <summary>
        /// Producer location identifiers for rented residences, A and B.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_ProducerLocationIdentifier_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_ProducerLocationIdentifier_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_ProducerLocationIdentifier_B")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_ProducerLocationIdentifier_B { get; set; }
        /// <summary>
        /// Territory codes for rented residences, A and B.
        /// </summary>
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_TerritoryCode_A")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_TerritoryCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_AdditionalResidenceRentedToOthers_TerritoryCode_B")]
        public string ResidentialCoverage_AdditionalResidenceRentedToOthers_TerritoryCode_B { get; set; }
        /// <summary>
        /// Blanket coverage has a limit and a premium only, without an included indicator.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Blanket_LimitAmount_A")]
        public string ResidentialCoverage_Blanket_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Blanket_PremiumAmount_A")]
        public string ResidentialCoverage_Blanket_PremiumAmount_A { get; set; }
        /// <summary>
        /// Builders-risk collapse from hydrostatic pressure has the included/limit/premium triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_IncludedIndicator_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_LimitAmount_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_PremiumAmount_A")]
        public string ResidentialCoverage_BuildersRiskCollapseDuetoHydroStaticPressure_PremiumAmount_A { get; set; }
        /// <summary>
        /// Builders-risk theft of building materials, the same triple. It is unrelated to the
        /// Construction unattached-materials indicators, which are separate keys.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_IncludedIndicator_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_LimitAmount_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_PremiumAmount_A")]
        public string ResidentialCoverage_BuildersRiskTheftOfBuildingMaterials_PremiumAmount_A { get; set; }
        /// <summary>
        /// Ordinance or law coverage has aggregate and increased limits, an included indicator, a
        /// premium and a rebuild percent, each a separate string.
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
        /// The rebuild percent is text such as "25". No check ties it to the aggregate or increased
        /// limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BuildingOrdinanceOrLaw_RebuildPercent_A")]
        public string ResidentialCoverage_BuildingOrdinanceOrLaw_RebuildPercent_A { get; set; }
        /// <summary>
        /// Business property at home has the standard included/limit/premium triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BusinessPropertyAtHome_IncludedIndicator_A")]
        public string ResidentialCoverage_BusinessPropertyAtHome_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_BusinessPropertyAtHome_LimitAmount_A")]
        public string ResidentialCoverage_BusinessPropertyAtHome_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_BusinessPropertyAtHome_PremiumAmount_A")]
        public string ResidentialCoverage_BusinessPropertyAtHome_PremiumAmount_A { get; set; }
        /// <summary>
        /// Business property away from home has its own triple, separate from the at-home one.
        /// </summary>
        [JsonProperty("ResidentialCoverage_BusinessPropertyAwayFromHome_IncludedIndicator_A")]
        public string ResidentialCoverage_BusinessPropertyAwayFromHome_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_BusinessPropertyAwayFromHome_LimitAmount_A")]
        public string ResidentialCoverage_BusinessPropertyAwayFromHome_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_BusinessPropertyAwayFromHome_PremiumAmount_A")]
        public string ResidentialCoverage_BusinessPropertyAwayFromHome_PremiumAmount_A { get; set; }
        /// <summary>
        /// Debris removal triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_DebrisRemoval_IncludedIndicator_A")]
        public string ResidentialCoverage_DebrisRemoval_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_DebrisRemoval_LimitAmount_A")]
        public string ResidentialCoverage_DebrisRemoval_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_DebrisRemoval_PremiumAmount_A")]
        public string ResidentialCoverage_DebrisRemoval_PremiumAmount_A { get; set; }
        /// <summary>
        /// Each deductible kind carries an amount, a percent and a type code. Working out a dollar
        /// figure from a percent, for example 2 percent of a limit of 300000 giving 6000, is the
        /// reader's arithmetic; nothing is computed here.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricaneAmount_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricaneAmount_A { get; set; }
        /// <summary>
        /// Annual hurricane percent, stored beside the amount. Both may be present, and the type
        /// code is the place where a reader can look to choose.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricanePercent_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricanePercent_A { get; set; }
        /// <summary>
        /// Annual hurricane deductible type code, as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_AnnualHurricaneTypeCode_A")]
        public string ResidentialCoverage_Deductible_AnnualHurricaneTypeCode_A { get; set; }
        /// <summary>
        /// Base deductible amount, percent and type code, the default deductible triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_BaseAmount_A")]
        public string ResidentialCoverage_Deductible_BaseAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_BasePercent_A")]
        public string ResidentialCoverage_Deductible_BasePercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_BaseTypeCode_A")]
        public string ResidentialCoverage_Deductible_BaseTypeCode_A { get; set; }
        /// <summary>
        /// Named-hurricane deductible triple, kept apart from the annual hurricane one.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricaneAmount_A")]
        public string ResidentialCoverage_Deductible_NamedHurricaneAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricanePercent_A")]
        public string ResidentialCoverage_Deductible_NamedHurricanePercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A")]
        public string ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A { get; set; }
        /// <summary>
        /// Other deductibles have A to C slots for amount, coverage description, percent and type
        /// code. A full row means reading the same suffix across all four.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_A")]
        public string ResidentialCoverage_Deductible_OtherAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_B")]
        public string ResidentialCoverage_Deductible_OtherAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherAmount_C")]
        public string ResidentialCoverage_Deductible_OtherAmount_C { get; set; }
        /// <summary>
        /// Description of the coverage for each other-deductible slot.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_A")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_B")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_B { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherCoverageDescription_C")]
        public string ResidentialCoverage_Deductible_OtherCoverageDescription_C { get; set; }
        /// <summary>
        /// Percent for each other-deductible slot, as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_A")]
        public string ResidentialCoverage_Deductible_OtherPercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_B")]
        public string ResidentialCoverage_Deductible_OtherPercent_B { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherPercent_C")]
        public string ResidentialCoverage_Deductible_OtherPercent_C { get; set; }
        /// <summary>
        /// Type code for each other-deductible slot.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_A")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_B")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_OtherTypeCode_C")]
        public string ResidentialCoverage_Deductible_OtherTypeCode_C { get; set; }
        /// <summary>
        /// Theft deductible triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_TheftAmount_A")]
        public string ResidentialCoverage_Deductible_TheftAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_TheftPercent_A")]
        public string ResidentialCoverage_Deductible_TheftPercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_TheftTypeCode_A")]
        public string ResidentialCoverage_Deductible_TheftTypeCode_A { get; set; }
        /// <summary>
        /// Wind/hail deductible triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Deductible_WindHailAmount_A")]
        public string ResidentialCoverage_Deductible_WindHailAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_WindHailPercent_A")]
        public string ResidentialCoverage_Deductible_WindHailPercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Deductible_WindHailTypeCode_A")]
        public string ResidentialCoverage_Deductible_WindHailTypeCode_A { get; set; }
        /// <summary>
        /// Dwelling limit and premium as text, for example "300000". The percent-based deductibles
        /// above are not applied to it here.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Dwelling_LimitAmount_A")]
        public string ResidentialCoverage_Dwelling_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Dwelling_PremiumAmount_A")]
        public string ResidentialCoverage_Dwelling_PremiumAmount_A { get; set; }
        /// <summary>
        /// The earthquake group has a deductible amount and percent, a masonry veneer percent, a
        /// premium, a retrofit description and a territory code, all separate strings.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Earthquake_DeductibleAmount_A")]
        public string ResidentialCoverage_Earthquake_DeductibleAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Earthquake_DeductiblePercent_A")]
        public string ResidentialCoverage_Earthquake_DeductiblePercent_A { get; set; }
        /// <summary>
        /// This earthquake masonry veneer percent is its own key and is not derived from
        /// Construction_ConstructionType_MasonryVeneerPercent_A.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Earthquake_MasonryVeneerPercent_A")]
        public string ResidentialCoverage_Earthquake_MasonryVeneerPercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_Earthquake_PremiumAmount_A")]
        public string ResidentialCoverage_Earthquake_PremiumAmount_A { get; set; }
        /// <summary>
        /// Free-text retrofit description for earthquake coverage.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Earthquake_RetrofitTypeDescription_A")]
        public string ResidentialCoverage_Earthquake_RetrofitTypeDescription_A { get; set; }
        [JsonProperty("ResidentialCoverage_Earthquake_TerritoryCode_A")]
        public string ResidentialCoverage_Earthquake_TerritoryCode_A { get; set; }
        /// <summary>
        /// Employers liability has an employee count, a limit and a premium. The count is numeric
        /// text, separate from the full-time and part-time counts under ResidentialStructure.
        /// </summary>
        [JsonProperty("ResidentialCoverage_EmployersLiability_EmployeeCount_A")]
        public string ResidentialCoverage_EmployersLiability_EmployeeCount_A { get; set; }
        [JsonProperty("ResidentialCoverage_EmployersLiability_LimitAmount_A")]
        public string ResidentialCoverage_EmployersLiability_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_EmployersLiability_PremiumAmount_A")]
        public string ResidentialCoverage_EmployersLiability_PremiumAmount_A { get; set; }
        /// <summary>
        /// Equipment breakdown has a deductible, a limit, a premium and a yes indicator (not an
        /// included indicator), all independent.
        /// </summary>
        [JsonProperty("ResidentialCoverage_EquipmentBreakdown_DeductibleAmount_A")]
        public string ResidentialCoverage_EquipmentBreakdown_DeductibleAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_EquipmentBreakdown_LimitAmount_A")]
        public string ResidentialCoverage_EquipmentBreakdown_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_EquipmentBreakdown_PremiumAmount_A")]
        public string ResidentialCoverage_EquipmentBreakdown_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_EquipmentBreakdown_YesIndicator_A")]
        public string ResidentialCoverage_EquipmentBreakdown_YesIndicator_A { get; set; }
        /// <summary>
        /// The fire department service charge limit uses the key suffix Limit rather than
        /// LimitAmount, and the key must be sent exactly as written to bind.
        /// </summary>
        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_IncludedIndicator_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_Limit_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_Limit_A { get; set; }
        [JsonProperty("ResidentialCoverage_FireDepartmentServiceCharge_PremiumAmount_A")]
        public string ResidentialCoverage_FireDepartmentServiceCharge_PremiumAmount_A { get; set; }
        /// <summary>
        /// Flood coverage has separate building and contents limits and one premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Flood_BuildingLimit_A")]
        public string ResidentialCoverage_Flood_BuildingLimit_A { get; set; }
        [JsonProperty("ResidentialCoverage_Flood_ContentsLimit_A")]
        public string ResidentialCoverage_Flood_ContentsLimit_A { get; set; }
        [JsonProperty("ResidentialCoverage_Flood_PremiumAmount_A")]
        public string ResidentialCoverage_Flood_PremiumAmount_A { get; set; }
        /// <summary>
        /// Fungus and mould has exclude-liability and exclude-property-damage indicators beside
        /// liability and property limits and a premium. An exclusion mark does not clear the
        /// matching limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_FungusAndMould_ExcludeLiabilityIndicator_A")]
        public string ResidentialCoverage_FungusAndMould_ExcludeLiabilityIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_FungusAndMould_ExcludePropertyDamageIndicator_A")]
        public string ResidentialCoverage_FungusAndMould_ExcludePropertyDamageIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_FungusAndMould_LiabilityLimit_A")]
        public string ResidentialCoverage_FungusAndMould_LiabilityLimit_A { get; set; }
        [JsonProperty("ResidentialCoverage_FungusAndMould_PremiumAmount_A")]
        public string ResidentialCoverage_FungusAndMould_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_FungusAndMould_PropertyLimit_A")]
        public string ResidentialCoverage_FungusAndMould_PropertyLimit_A { get; set; }
        /// <summary>
        /// Golf cart liability has a description, a cart count, an included indicator and a
        /// premium. The count is text that must be parsed.
        /// </summary>
        [JsonProperty("ResidentialCoverage_GolfCartLiability_Description_A")]
        public string ResidentialCoverage_GolfCartLiability_Description_A { get; set; }
        [JsonProperty("ResidentialCoverage_GolfCartLiability_GolfCartCount_A")]
        public string ResidentialCoverage_GolfCartLiability_GolfCartCount_A { get; set; }
        [JsonProperty("ResidentialCoverage_GolfCartLiability_IncludedIndicator_A")]
        public string ResidentialCoverage_GolfCartLiability_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_GolfCartLiability_PremiumAmount_A")]
        public string ResidentialCoverage_GolfCartLiability_PremiumAmount_A { get; set; }
        /// <summary>
        /// Golf cart physical damage has only a limit and a premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_GolfCartPhysicalDamage_LimitAmount_A")]
        public string ResidentialCoverage_GolfCartPhysicalDamage_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_GolfCartPhysicalDamage_PremiumAmount_A")]
        public string ResidentialCoverage_GolfCartPhysicalDamage_PremiumAmount_A { get; set; }
        /// <summary>
        /// Identity fraud expense triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IdentityFraudExpense_IncludedIndicator_A")]
        public string ResidentialCoverage_IdentityFraudExpense_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_IdentityFraudExpense_LimitAmount_A")]
        public string ResidentialCoverage_IdentityFraudExpense_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IdentityFraudExpense_PremiumAmount_A")]
        public string ResidentialCoverage_IdentityFraudExpense_PremiumAmount_A { get; set; }
        /// <summary>
        /// Incidental farming personal liability has a medical payments code and a premium. It is
        /// not linked to the farming business-type or usage indicators.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncidentalFarmingPersonalLiability_MedicalPaymentsCode_A")]
        public string ResidentialCoverage_IncidentalFarmingPersonalLiability_MedicalPaymentsCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncidentalFarmingPersonalLiability_PremiumAmount_A")]
        public string ResidentialCoverage_IncidentalFarmingPersonalLiability_PremiumAmount_A { get; set; }
        /// <summary>
        /// Each increased special-limit class stores an increased limit, a premium and a total
        /// limit. The total is a separate stored string, not computed from the increase, so the two
        /// can disagree without any error here.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInAndOutOfVehicle_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Electronic apparatus in vehicle only, a separate triple from the in-and-out-of-vehicle
        /// one above.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCElectronicApparatusInVehicle_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Guns increased limit, premium and total.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCGuns_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCGuns_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCGuns_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCGuns_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCGuns_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCGuns_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Money increased limit, premium and total.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCMoney_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCMoney_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCMoney_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCMoney_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCMoney_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCMoney_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Securities increased limit, premium and total.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSecurities_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSecurities_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSecurities_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSecurities_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSecurities_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSecurities_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Silverware increased limit, premium and total.
        /// </summary>
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSilverware_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSilverware_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSilverware_PremiumAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSilverware_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_IncreasedCoverageCSilverware_TotalLimitAmount_A")]
        public string ResidentialCoverage_IncreasedCoverageCSilverware_TotalLimitAmount_A { get; set; }
        /// <summary>
        /// Inflation guard has an increase percent and a premium. The percent is text, so applying
        /// it to a limit, for example 4 percent of 250000 giving 10000, is left to the reader.
        /// </summary>
        [JsonProperty("ResidentialCoverage_InflationGuard_IncreasePercent_A")]
        public string ResidentialCoverage_InflationGuard_IncreasePercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_InflationGuard_PremiumAmount_A")]
        public string ResidentialCoverage_InflationGuard_PremiumAmount_A { get; set; }
        /// <summary>
        /// Loss assessment limit and premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_LossAssessment_LimitAmount_A")]
        public string ResidentialCoverage_LossAssessment_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_LossAssessment_PremiumAmount_A")]
        public string ResidentialCoverage_LossAssessment_PremiumAmount_A { get; set; }
        /// <summary>
        /// Loss of use has the standard triple. The limit key's casing differs from its neighbours,
        /// and it must be sent exactly as written.
        /// </summary>
        [JsonProperty("ResidentialCoverage_LossOfUse_IncludedIndicator_A")]
        public string ResidentialCoverage_LossOfUse_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_LossofUse_LimitAmount_A")]
        public string ResidentialCoverage_LossofUse_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_LossOfUse_PremiumAmount_A")]
        public string ResidentialCoverage_LossOfUse_PremiumAmount_A { get; set; }
        /// <summary>
        /// Medical payments per-person limit and premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_MedicalPayments_EachPersonLimitAmount_A")]
        public string ResidentialCoverage_MedicalPayments_EachPersonLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_MedicalPayments_PremiumAmount_A")]
        public string ResidentialCoverage_MedicalPayments_PremiumAmount_A { get; set; }
        /// <summary>
        /// Mine subsidence has a construction material code, a limit, a premium and a property
        /// description.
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
        /// The office, professional, private school or studio premises group has a description,
        /// contents and other-structure limits, a medical payments code, a premium, structure type
        /// and territory codes, and two increased-contents indicators.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_BusinessOrStructureDescription_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_BusinessOrStructureDescription_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_IncreasedContentsLimitAmount_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_IncreasedContentsLimitAmount_A { get; set; }
        /// <summary>
        /// The not-required and requires indicators for increased contents are separate keys. The
        /// class does not stop both from being marked.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_IncreasedContentsNotRequiredIndicator_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_IncreasedContentsNotRequiredIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_MedicalPaymentsCode_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_MedicalPaymentsCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_OtherStructuresLimitAmount_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_OtherStructuresLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_PremiumAmount_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_PremiumAmount_A { get; set; }
        /// <summary>
        /// Requires-increased-contents indicator, the counterpart of the not-required one above.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_RequiresIncreasedContentsIndicator_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_RequiresIncreasedContentsIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_StructureTypeCode_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_StructureTypeCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_TerritoryCode_A")]
        public string ResidentialCoverage_OfficeProfessionalPrivateSchoolStudioResidencePremises_TerritoryCode_A { get; set; }
        /// <summary>
        /// An individual other structure has its own limit, premium and description, separate from
        /// the blanket other-structures pair that follows.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OtherStructuresIndividualStructure_LimitAmount_A")]
        public string ResidentialCoverage_OtherStructuresIndividualStructure_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_OtherStructuresIndividualStructure_PremiumAmount_A")]
        public string ResidentialCoverage_OtherStructuresIndividualStructure_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_OtherStructuresIndividualStructure_StructureDescription_A")]
        public string ResidentialCoverage_OtherStructuresIndividualStructure_StructureDescription_A { get; set; }
        /// <summary>
        /// Other structures limit and premium for the whole group.
        /// </summary>
        [JsonProperty("ResidentialCoverage_OtherStructures_LimitAmount_A")]
        public string ResidentialCoverage_OtherStructures_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_OtherStructures_PremiumAmount_A")]
        public string ResidentialCoverage_OtherStructures_PremiumAmount_A { get; set; }
        /// <summary>
        /// Other coverages use A to D rows of code, description, deductible amount and type, two
        /// limits with applies-to codes, premium, territory and yes/no code. Some fields also reach
        /// G, and option descriptions run to L.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_CoverageCode_A")]
        public string ResidentialCoverage_Other_CoverageCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageCode_B")]
        public string ResidentialCoverage_Other_CoverageCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageCode_C")]
        public string ResidentialCoverage_Other_CoverageCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageCode_D")]
        public string ResidentialCoverage_Other_CoverageCode_D { get; set; }
        /// <summary>
        /// Coverage descriptions for rows A to D, plus a G slot that has no code, deductible or
        /// territory beside it.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_A")]
        public string ResidentialCoverage_Other_CoverageDescription_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_B")]
        public string ResidentialCoverage_Other_CoverageDescription_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_C")]
        public string ResidentialCoverage_Other_CoverageDescription_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_D")]
        public string ResidentialCoverage_Other_CoverageDescription_D { get; set; }
        [JsonProperty("ResidentialCoverage_Other_CoverageDescription_G")]
        public string ResidentialCoverage_Other_CoverageDescription_G { get; set; }
        /// <summary>
        /// Deductible amount for each other-coverage row, as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_A")]
        public string ResidentialCoverage_Other_DeductibleAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_B")]
        public string ResidentialCoverage_Other_DeductibleAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_C")]
        public string ResidentialCoverage_Other_DeductibleAmount_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleAmount_D")]
        public string ResidentialCoverage_Other_DeductibleAmount_D { get; set; }
        /// <summary>
        /// Deductible type code for each other-coverage row.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_A")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_B")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_C")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_DeductibleTypeCode_D")]
        public string ResidentialCoverage_Other_DeductibleTypeCode_D { get; set; }
        /// <summary>
        /// First limit for each row, plus a G slot. The applies-to code below says what the limit
        /// covers, and the two are stored separately.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_A")]
        public string ResidentialCoverage_Other_LimitOneAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_B")]
        public string ResidentialCoverage_Other_LimitOneAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_C")]
        public string ResidentialCoverage_Other_LimitOneAmount_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_D")]
        public string ResidentialCoverage_Other_LimitOneAmount_D { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAmount_G")]
        public string ResidentialCoverage_Other_LimitOneAmount_G { get; set; }
        /// <summary>
        /// Applies-to code for the first limit, A to D only.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_A")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_B")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_C")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitOneAppliesToCode_D")]
        public string ResidentialCoverage_Other_LimitOneAppliesToCode_D { get; set; }
        /// <summary>
        /// Second limit for each row, A to D, as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_A")]
        public string ResidentialCoverage_Other_LimitTwoAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_B")]
        public string ResidentialCoverage_Other_LimitTwoAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_C")]
        public string ResidentialCoverage_Other_LimitTwoAmount_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAmount_D")]
        public string ResidentialCoverage_Other_LimitTwoAmount_D { get; set; }
        /// <summary>
        /// Applies-to code for the second limit, A to D.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_A")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_B")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_C")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_LimitTwoAppliesToCode_D")]
        public string ResidentialCoverage_Other_LimitTwoAppliesToCode_D { get; set; }
        /// <summary>
        /// Option descriptions run from A to L, more slots than the A to D coverage rows. Options
        /// E, F and H to L have no code, limit or premium in this class.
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
        /// <summary>
        /// Premium for each other-coverage row, A to D plus G. Totaling needs each non-null value
        /// parsed.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_A")]
        public string ResidentialCoverage_Other_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_B")]
        public string ResidentialCoverage_Other_PremiumAmount_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_C")]
        public string ResidentialCoverage_Other_PremiumAmount_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_D")]
        public string ResidentialCoverage_Other_PremiumAmount_D { get; set; }
        [JsonProperty("ResidentialCoverage_Other_PremiumAmount_G")]
        public string ResidentialCoverage_Other_PremiumAmount_G { get; set; }
        /// <summary>
        /// Rating territory code for each row, A to D.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_A")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_B")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_C")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_RatingTerritoryCode_D")]
        public string ResidentialCoverage_Other_RatingTerritoryCode_D { get; set; }
        /// <summary>
        /// Yes/no code for each row. It is a code string, not a bool, so a reader compares it with
        /// the expected values.
        /// </summary>
        [JsonProperty("ResidentialCoverage_Other_YesNoCode_A")]
        public string ResidentialCoverage_Other_YesNoCode_A { get; set; }
        [JsonProperty("ResidentialCoverage_Other_YesNoCode_B")]
        public string ResidentialCoverage_Other_YesNoCode_B { get; set; }
        [JsonProperty("ResidentialCoverage_Other_YesNoCode_C")]
        public string ResidentialCoverage_Other_YesNoCode_C { get; set; }
        [JsonProperty("ResidentialCoverage_Other_YesNoCode_D")]
        public string ResidentialCoverage_Other_YesNoCode_D { get; set; }
        /// <summary>
        /// Personal liability each-occurrence limit and premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_PersonalLiability_EachOccurrenceLimitAmount_A")]
        public string ResidentialCoverage_PersonalLiability_EachOccurrenceLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_PersonalLiability_PremiumAmount_A")]
        public string ResidentialCoverage_PersonalLiability_PremiumAmount_A { get; set; }
        /// <summary>
        /// Personal property limit and premium. This limit is not derived from the dwelling limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_PersonalProperty_LimitAmount_A")]
        public string ResidentialCoverage_PersonalProperty_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_PersonalProperty_PremiumAmount_A")]
        public string ResidentialCoverage_PersonalProperty_PremiumAmount_A { get; set; }
        /// <summary>
        /// Plants, shrubs and trees triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_PlantsShrubsAndTrees_IncludedIndicator_A")]
        public string ResidentialCoverage_PlantsShrubsAndTrees_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_PlantsShrubsAndTrees_LimitAmount_A")]
        public string ResidentialCoverage_PlantsShrubsAndTrees_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_PlantsShrubsAndTrees_PremiumAmount_A")]
        public string ResidentialCoverage_PlantsShrubsAndTrees_PremiumAmount_A { get; set; }
        /// <summary>
        /// Refrigerated food products triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_RefrigeratedFoodProducts_IncludedIndicator_A")]
        public string ResidentialCoverage_RefrigeratedFoodProducts_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_RefrigeratedFoodProducts_LimitAmount_A")]
        public string ResidentialCoverage_RefrigeratedFoodProducts_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_RefrigeratedFoodProducts_PremiumAmount_A")]
        public string ResidentialCoverage_RefrigeratedFoodProducts_PremiumAmount_A { get; set; }
        /// <summary>
        /// Replacement cost on contents has an included indicator and a premium, with no limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_ReplacementCostContents_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostContents_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_ReplacementCostContents_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostContents_PremiumAmount_A { get; set; }
        /// <summary>
        /// Replacement cost on the dwelling has an included indicator and a premium, with no limit.
        /// </summary>
        [JsonProperty("ResidentialCoverage_ReplacementCostDwelling_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostDwelling_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_ReplacementCostDwelling_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostDwelling_PremiumAmount_A { get; set; }
        /// <summary>
        /// Full-value replacement cost has an included indicator, a maximum percent and a premium.
        /// The percent is text, and applying it to a limit is the reader's work.
        /// </summary>
        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_IncludedIndicator_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_MaximumPercent_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_MaximumPercent_A { get; set; }
        [JsonProperty("ResidentialCoverage_ReplacementCostFullValue_PremiumAmount_A")]
        public string ResidentialCoverage_ReplacementCostFullValue_PremiumAmount_A { get; set; }
        /// <summary>
        /// Sinkhole collapse has an included indicator and a premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_SinkHoleCollapse_IncludedIndicator_A")]
        public string ResidentialCoverage_SinkHoleCollapse_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_SinkHoleCollapse_PremiumAmount_A")]
        public string ResidentialCoverage_SinkHoleCollapse_PremiumAmount_A { get; set; }
        /// <summary>
        /// Unit owners additions and alterations triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_IncludedIndicator_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_LimitAmount_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_PremiumAmount_A")]
        public string ResidentialCoverage_UnitOwnersAdditionsAndAlterationsSpecial_PremiumAmount_A { get; set; }
        /// <summary>
        /// Unscheduled jewellery, watches and furs has aggregate and increased limits and a
        /// premium. The aggregate is stored, not computed from the increase.
        /// </summary>
        [JsonProperty("ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_AggregateLimitAmount_A")]
        public string ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_AggregateLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_IncreasedLimitAmount_A")]
        public string ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_IncreasedLimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_PremiumAmount_A")]
        public string ResidentialCoverage_UnscheduledJewelleryWatchesAndFurs_PremiumAmount_A { get; set; }
        /// <summary>
        /// Water backup of sewer and drains triple.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_IncludedIndicator_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_IncludedIndicator_A { get; set; }
        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_LimitAmount_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_WaterBackupOfSewerAndDrains_PremiumAmount_A")]
        public string ResidentialCoverage_WaterBackupOfSewerAndDrains_PremiumAmount_A { get; set; }
        /// <summary>
        /// Watercraft liability limit and premium, separate from the watercraft application
        /// attachment mark.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WatercraftLiability_LimitAmount_A")]
        public string ResidentialCoverage_WatercraftLiability_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_WatercraftLiability_PremiumAmount_A")]
        public string ResidentialCoverage_WatercraftLiability_PremiumAmount_A { get; set; }
        /// <summary>
        /// Watercraft physical damage limit and premium.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WatercraftPhysicalDamage_LimitAmount_A")]
        public string ResidentialCoverage_WatercraftPhysicalDamage_LimitAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_WatercraftPhysicalDamage_PremiumAmount_A")]
        public string ResidentialCoverage_WatercraftPhysicalDamage_PremiumAmount_A { get; set; }
        /// <summary>
        /// Windstorm exclusion has a premium and a yes indicator, independent of the wind/hail
        /// deductible fields.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WindstormExclusion_PremiumAmount_A")]
        public string ResidentialCoverage_WindstormExclusion_PremiumAmount_A { get; set; }
        [JsonProperty("ResidentialCoverage_WindstormExclusion_YesIndicator_A")]
        public string ResidentialCoverage_WindstormExclusion_YesIndicator_A { get; set; }
        /// <summary>
        /// Workers compensation for full-time domestic employees has an employee count and a
        /// premium, with the count as text.
        /// </summary>
        [JsonProperty("ResidentialCoverage_WorkersCompensationFullTimeInservant_EmployeeCount_A")]
        public string ResidentialCoverage_WorkersCompensationFullTimeInservant_EmployeeCount_A { get; set; }
        [JsonProperty("ResidentialCoverage_WorkersCompensationFullTimeInservant_PremiumAmount_A")]
        public string ResidentialCoverage_WorkersCompensationFullTimeInservant_PremiumAmount_A { get; set; }
        /// <summary>
        /// Risk-location indicators for in city limits, in fire district, in protected suburb and
        /// other, plus a description for Other. They are not mutually enforced.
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
        /// Basement, breezeway, garage, land and total living areas are unitless text, so the
        /// reader must know the unit and parse before comparing them.
        /// </summary>
        [JsonProperty("ResidentialStructure_BasementArea_A")]
        public string ResidentialStructure_BasementArea_A { get; set; }
        [JsonProperty("ResidentialStructure_BreezewayArea_A")]
        public string ResidentialStructure_BreezewayArea_A { get; set; }
        /// <summary>
        /// Condominium manager's name and phone, kept as text.
        /// </summary>
        [JsonProperty("ResidentialStructure_CondominiumManagerFullName_A")]
        public string ResidentialStructure_CondominiumManagerFullName_A { get; set; }
        [JsonProperty("ResidentialStructure_CondominiumManagerPhoneNumber_A")]
        public string ResidentialStructure_CondominiumManagerPhoneNumber_A { get; set; }
        /// <summary>
        /// Fireplace counts for chimneys, hearths, prefabricated units and wood stove inserts are
        /// numeric text, each parsed separately.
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
        /// The fuel line through-foundation and underground indicators are independent.
        /// </summary>
        [JsonProperty("ResidentialStructure_FuelLine_ThroughFoundationIndicator_A")]
        public string ResidentialStructure_FuelLine_ThroughFoundationIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_FuelLine_UndergroundIndicator_A")]
        public string ResidentialStructure_FuelLine_UndergroundIndicator_A { get; set; }
        /// <summary>
        /// Full-time employee count and description, separate from the employers liability count
        /// above.
        /// </summary>
        [JsonProperty("ResidentialStructure_FullTimeEmployeeCount_A")]
        public string ResidentialStructure_FullTimeEmployeeCount_A { get; set; }
        [JsonProperty("ResidentialStructure_FullTimeEmployeeDescription_A")]
        public string ResidentialStructure_FullTimeEmployeeDescription_A { get; set; }
        /// <summary>
        /// Garage area, another unitless text measure.
        /// </summary>
        [JsonProperty("ResidentialStructure_GarageArea_A")]
        public string ResidentialStructure_GarageArea_A { get; set; }
        /// <summary>
        /// Name of the gated community as free text.
        /// </summary>
        [JsonProperty("ResidentialStructure_GatedCommunityName_A")]
        public string ResidentialStructure_GatedCommunityName_A { get; set; }
        /// <summary>
        /// The heating unit group has a last service date, primary and secondary heat sources, and
        /// no-primary and no-secondary indicators.
        /// </summary>
        [JsonProperty("ResidentialStructure_HeatingUnit_LastServiceDate_A")]
        public string ResidentialStructure_HeatingUnit_LastServiceDate_A { get; set; }
        /// <summary>
        /// A no-primary-heat mark does not clear the primary heat source, and the same holds for
        /// secondary. Readers must reconcile the two.
        /// </summary>
        [JsonProperty("ResidentialStructure_HeatingUnit_NoPrimaryHeatIndicator_A")]
        public string ResidentialStructure_HeatingUnit_NoPrimaryHeatIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_HeatingUnit_NoSecondaryHeatIndicator_A")]
        public string ResidentialStructure_HeatingUnit_NoSecondaryHeatIndicator_A { get; set; }
        /// <summary>
        /// Primary and secondary heat sources are free text, not codes.
        /// </summary>
        [JsonProperty("ResidentialStructure_HeatingUnit_PrimaryHeatSource_A")]
        public string ResidentialStructure_HeatingUnit_PrimaryHeatSource_A { get; set; }
        [JsonProperty("ResidentialStructure_HeatingUnit_SecondaryHeatSource_A")]
        public string ResidentialStructure_HeatingUnit_SecondaryHeatSource_A { get; set; }
        /// <summary>
        /// Housekeeping ratings are four indicators (average, below average, excellent, good), and
        /// nothing limits them to one.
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
        /// The date the producer last inspected the structure, as text.
        /// </summary>
        [JsonProperty("ResidentialStructure_Inspection_ProducerLastInspectedDate_A")]
        public string ResidentialStructure_Inspection_ProducerLastInspectedDate_A { get; set; }
        /// <summary>
        /// Land area and land use description, both as free text.
        /// </summary>
        [JsonProperty("ResidentialStructure_LandArea_A")]
        public string ResidentialStructure_LandArea_A { get; set; }
        [JsonProperty("ResidentialStructure_LandUseDescription_A")]
        public string ResidentialStructure_LandUseDescription_A { get; set; }
        /// <summary>
        /// Market value amount as text. It is independent of the purchase price and replacement
        /// cost amounts further down.
        /// </summary>
        [JsonProperty("ResidentialStructure_MarketValueAmount_A")]
        public string ResidentialStructure_MarketValueAmount_A { get; set; }
        /// <summary>
        /// Oil storage tank indicators for indoors above ground, indoors on a masonry floor, no
        /// tank, outdoors above ground and outdoors below ground. A no-tank mark does not clear the
        /// others.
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
        /// The structure's original use, as free text.
        /// </summary>
        [JsonProperty("ResidentialStructure_OriginalUseDescription_A")]
        public string ResidentialStructure_OriginalUseDescription_A { get; set; }
        /// <summary>
        /// Part-time employee count and description.
        /// </summary>
        [JsonProperty("ResidentialStructure_PartTimeEmployeeCount_A")]
        public string ResidentialStructure_PartTimeEmployeeCount_A { get; set; }
        [JsonProperty("ResidentialStructure_PartTimeEmployeeDescription_A")]
        public string ResidentialStructure_PartTimeEmployeeDescription_A { get; set; }
        /// <summary>
        /// Plumbing condition indicators (average, below average, excellent, good) plus a
        /// known-leaks code.
        /// </summary>
        [JsonProperty("ResidentialStructure_PlumbingCondition_AverageIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_AverageIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_PlumbingCondition_BelowAverageIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_BelowAverageIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_PlumbingCondition_ExcellentIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_ExcellentIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_PlumbingCondition_GoodIndicator_A")]
        public string ResidentialStructure_PlumbingCondition_GoodIndicator_A { get; set; }
        /// <summary>
        /// Known-leaks code as a code string, compared by value and not by presence.
        /// </summary>
        [JsonProperty("ResidentialStructure_PlumbingCondition_KnownLeaksCode_A")]
        public string ResidentialStructure_PlumbingCondition_KnownLeaksCode_A { get; set; }
        /// <summary>
        /// Policy form type code for the structure.
        /// </summary>
        [JsonProperty("ResidentialStructure_PolicyForm_FormTypeCode_A")]
        public string ResidentialStructure_PolicyForm_FormTypeCode_A { get; set; }
        /// <summary>
        /// Purchase date and price as text. The price is unrelated to the market value, and
        /// subtracting one from the other needs both parsed.
        /// </summary>
        [JsonProperty("ResidentialStructure_PurchaseDate_A")]
        public string ResidentialStructure_PurchaseDate_A { get; set; }
        [JsonProperty("ResidentialStructure_PurchasePriceAmount_A")]
        public string ResidentialStructure_PurchasePriceAmount_A { get; set; }
        /// <summary>
        /// Safety-net question code, kept as the answer text.
        /// </summary>
        [JsonProperty("ResidentialStructure_Question_SafetyNetCode_A")]
        public string ResidentialStructure_Question_SafetyNetCode_A { get; set; }
        /// <summary>
        /// Rating credit indicators for lightning, manned security, non-smoker and off-premises
        /// theft exclusion, plus an Other pair with A and B slots.
        /// </summary>
        [JsonProperty("ResidentialStructure_RatingCredit_LightningIndicator_A")]
        public string ResidentialStructure_RatingCredit_LightningIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_RatingCredit_MannedSecurityIndicator_A")]
        public string ResidentialStructure_RatingCredit_MannedSecurityIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_RatingCredit_NonSmokerIndicator_A")]
        public string ResidentialStructure_RatingCredit_NonSmokerIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_RatingCredit_OffPremisesTheftExclusionIndicator_A")]
        public string ResidentialStructure_RatingCredit_OffPremisesTheftExclusionIndicator_A { get; set; }
        /// <summary>
        /// Other rating-credit descriptions in A and B, matched by suffix with the Other indicators
        /// below.
        /// </summary>
        [JsonProperty("ResidentialStructure_RatingCredit_OtherDescription_A")]
        public string ResidentialStructure_RatingCredit_OtherDescription_A { get; set; }
        [JsonProperty("ResidentialStructure_RatingCredit_OtherDescription_B")]
        public string ResidentialStructure_RatingCredit_OtherDescription_B { get; set; }
        /// <summary>
        /// Other rating-credit indicators in A and B.
        /// </summary>
        [JsonProperty("ResidentialStructure_RatingCredit_OtherIndicator_A")]
        public string ResidentialStructure_RatingCredit_OtherIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_RatingCredit_OtherIndicator_B")]
        public string ResidentialStructure_RatingCredit_OtherIndicator_B { get; set; }
        /// <summary>
        /// Class and specific rating indicators are separate, with no single choice enforced.
        /// </summary>
        [JsonProperty("ResidentialStructure_Rating_ClassIndicator_A")]
        public string ResidentialStructure_Rating_ClassIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Rating_SpecificIndicator_A")]
        public string ResidentialStructure_Rating_SpecificIndicator_A { get; set; }
        /// <summary>
        /// Rating territory code for the structure.
        /// </summary>
        [JsonProperty("ResidentialStructure_Rating_TerritoryCode_A")]
        public string ResidentialStructure_Rating_TerritoryCode_A { get; set; }
        /// <summary>
        /// Replacement cost amount as text, not compared with the dwelling limit here.
        /// </summary>
        [JsonProperty("ResidentialStructure_ReplacementCostAmount_A")]
        public string ResidentialStructure_ReplacementCostAmount_A { get; set; }
        /// <summary>
        /// Roof condition indicators (average, below average, excellent, good), separate from the
        /// roofing improvement year.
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
        /// Door lock indicators for deadbolt, spring and other, with an Other description. More
        /// than one lock type can be marked.
        /// </summary>
        [JsonProperty("ResidentialStructure_Security_DoorLockDeadboltIndicator_A")]
        public string ResidentialStructure_Security_DoorLockDeadboltIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Security_DoorLockOtherDescription_A")]
        public string ResidentialStructure_Security_DoorLockOtherDescription_A { get; set; }
        [JsonProperty("ResidentialStructure_Security_DoorLockOtherIndicator_A")]
        public string ResidentialStructure_Security_DoorLockOtherIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Security_DoorLockSpringIndicator_A")]
        public string ResidentialStructure_Security_DoorLockSpringIndicator_A { get; set; }
        /// <summary>
        /// The occupied-daily, visible-from-road and visible-to-neighbours indicators are
        /// independent strings.
        /// </summary>
        [JsonProperty("ResidentialStructure_Security_OccupiedDailyIndicator_A")]
        public string ResidentialStructure_Security_OccupiedDailyIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Security_VisibleFromRoadIndicator_A")]
        public string ResidentialStructure_Security_VisibleFromRoadIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Security_VisibleToNeighboursIndicator_A")]
        public string ResidentialStructure_Security_VisibleToNeighboursIndicator_A { get; set; }
        /// <summary>
        /// The tidal water distance is unitless text, and the unit comes from whichever of the feet
        /// and miles indicators is set. "2" means 2 feet or 2 miles depending on that mark, and
        /// nothing stops both or neither being set.
        /// </summary>
        [JsonProperty("ResidentialStructure_TidalWaterDistance_A")]
        public string ResidentialStructure_TidalWaterDistance_A { get; set; }
        [JsonProperty("ResidentialStructure_TidalWaterFeetIndicator_A")]
        public string ResidentialStructure_TidalWaterFeetIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_TidalWaterMilesIndicator_A")]
        public string ResidentialStructure_TidalWaterMilesIndicator_A { get; set; }
        /// <summary>
        /// Total living area, unitless text.
        /// </summary>
        [JsonProperty("ResidentialStructure_TotalLivingArea_A")]
        public string ResidentialStructure_TotalLivingArea_A { get; set; }
        /// <summary>
        /// Wiring material indicators for aluminium, copper and knob-and-tube, with a
        /// last-inspected date. Mixed wiring can be marked.
        /// </summary>
        [JsonProperty("ResidentialStructure_Wiring_AluminiumIndicator_A")]
        public string ResidentialStructure_Wiring_AluminiumIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Wiring_CopperIndicator_A")]
        public string ResidentialStructure_Wiring_CopperIndicator_A { get; set; }
        [JsonProperty("ResidentialStructure_Wiring_KnobAndTubeIndicator_A")]
        public string ResidentialStructure_Wiring_KnobAndTubeIndicator_A { get; set; }
        /// <summary>
        /// Date the wiring was last inspected, as text, separate from the wiring improvement year.
        /// </summary>
        [JsonProperty("ResidentialStructure_Wiring_LastInspectedDate_A")]
        public string ResidentialStructure_Wiring_LastInspectedDate_A { get; set; }
        /// <summary>
        /// Each explanation field holds free text for one underwriting question. It is independent
        /// of any question code, so an explanation may be present without a matching answer.
        /// </summary>
        [JsonProperty("Residential_AnyApplicantConvictedFraudBriberyArsonExplanation_A")]
        public string Residential_AnyApplicantConvictedFraudBriberyArsonExplanation_A { get; set; }
        /// <summary>
        /// Explanation text for flooding, forest fire or landslide exposure.
        /// </summary>
        [JsonProperty("Residential_AnyFloodingForestFireLandslideExplanation_A")]
        public string Residential_AnyFloodingForestFireLandslideExplanation_A { get; set; }
        [JsonProperty("Residential_AnyLeadPaintExplanation_A")]
        public string Residential_AnyLeadPaintExplanation_A { get; set; }
        [JsonProperty("Residential_AnyOtherResidenceOwnedOccupiedExplanation_A")]
        public string Residential_AnyOtherResidenceOwnedOccupiedExplanation_A { get; set; }
        /// <summary>
        /// Explanation text for uncorrected fire code violations.
        /// </summary>
        [JsonProperty("Residential_AnyUncorrectedFireCodeViolationsExplanation_A")]
        public string Residential_AnyUncorrectedFireCodeViolationsExplanation_A { get; set; }
        [JsonProperty("Residential_ApplicantForecloseBankruptcyExplanation_A")]
        public string Residential_ApplicantForecloseBankruptcyExplanation_A { get; set; }
        [JsonProperty("Residential_ApplicantJudgementLienLastFiveYearsExplanation_A")]
        public string Residential_ApplicantJudgementLienLastFiveYearsExplanation_A { get; set; }
        [JsonProperty("Residential_BuildingEntranceNotLockedExplanation_A")]
        public string Residential_BuildingEntranceNotLockedExplanation_A { get; set; }
        /// <summary>
        /// Explanation text for coverage declined or cancelled.
        /// </summary>
        [JsonProperty("Residential_CoverageDeclinedCancelledLastThreeYearsExplanation_A")]
        public string Residential_CoverageDeclinedCancelledLastThreeYearsExplanation_A { get; set; }
        [JsonProperty("Residential_InsuranceTransferredWithinAgencyExplanation_A")]
        public string Residential_InsuranceTransferredWithinAgencyExplanation_A { get; set; }
        [JsonProperty("Residential_NoSecurityAttendantExplanation_A")]
        public string Residential_NoSecurityAttendantExplanation_A { get; set; }
        [JsonProperty("Residential_PropertyWithinThreeHundredFeetCommercialPropertyExplanation_A")]
        public string Residential_PropertyWithinThreeHundredFeetCommercialPropertyExplanation_A { get; set; }
        /// <summary>
        /// Residential question codes each hold the answer to the question named in the key, as
        /// text. Answers are read by exact key match.
        /// </summary>
        [JsonProperty("Residential_Question_AAHCode_A")]
        public string Residential_Question_AAHCode_A { get; set; }
        [JsonProperty("Residential_Question_ABACode_A")]
        public string Residential_Question_ABACode_A { get; set; }
        [JsonProperty("Residential_Question_ABBCode_A")]
        public string Residential_Question_ABBCode_A { get; set; }
        [JsonProperty("Residential_Question_KAZCode_A")]
        public string Residential_Question_KAZCode_A { get; set; }
        /// <summary>
        /// Residential question code, one of the run of codes through KDZ, each independent.
        /// </summary>
        [JsonProperty("Residential_Question_KBACode_A")]
        public string Residential_Question_KBACode_A { get; set; }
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
        /// <summary>
        /// Residential question code, stored as an uninterpreted answer string.
        /// </summary>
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
        [JsonProperty("Residential_Question_KBLCode_A")]
        public string Residential_Question_KBLCode_A { get; set; }
        [JsonProperty("Residential_Question_KBMCode_A")]
        public string Residential_Question_KBMCode_A { get; set; }
        [JsonProperty("Residential_Question_KBNCode_A")]
        public string Residential_Question_KBNCode_A { get; set; }
        /// <summary>
        /// Residential question code, the last in the group.
        /// </summary>
        [JsonProperty("Residential_Question_KDZCode_A")]
        public string Residential_Question_KDZCode_A { get; set; }
        /// <summary>
        /// Free-text remarks, unbounded in length here.
        /// </summary>
        [JsonProperty("Residential_RemarkText_A")]
        public string Residential_RemarkText_A { get; set; }
        /// <summary>
        /// Swimming pool indicators for above ground, approved fence, diving board, in ground, no
        /// pool, other and slide, plus a description for Other.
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
        /// A no-pool mark does not clear the other pool indicators, so a reader must decide which
        /// one wins.
        /// </summary>
        [JsonProperty("SwimmingPool_NoIndicator_A")]
        public string SwimmingPool_NoIndicator_A { get; set; }
        [JsonProperty("SwimmingPool_OtherDescription_A")]
        public string SwimmingPool_OtherDescription_A { get; set; }
        [JsonProperty("SwimmingPool_OtherIndicator_A")]
        public string SwimmingPool_OtherIndicator_A { get; set; }
        [JsonProperty("SwimmingPool_SlideIndicator_A")]
        public string SwimmingPool_SlideIndicator_A { get; set; }
        /// <summary>
        /// Vehicle fields have A and B slots for body code, manufacturer, model and model year.
        /// Each field is a separate string, and the slots are linked only by suffix.
        /// </summary>
        [JsonProperty("Vehicle_BodyCode_A")]
        public string Vehicle_BodyCode_A { get; set; }
        [JsonProperty("Vehicle_BodyCode_B")]
        public string Vehicle_BodyCode_B { get; set; }
        /// <summary>
        /// Manufacturer name for each vehicle, free text.
        /// </summary>
        [JsonProperty("Vehicle_ManufacturersName_A")]
        public string Vehicle_ManufacturersName_A { get; set; }
        [JsonProperty("Vehicle_ManufacturersName_B")]
        public string Vehicle_ManufacturersName_B { get; set; }
        /// <summary>
        /// Model name for each vehicle.
        /// </summary>
        [JsonProperty("Vehicle_ModelName_A")]
        public string Vehicle_ModelName_A { get; set; }
        [JsonProperty("Vehicle_ModelName_B")]
        public string Vehicle_ModelName_B { get; set; }
        /// <summary>
        /// Model year for each vehicle as text. Parsing it to compare vehicles must handle a null
        /// slot.
        /// </summary>
        [JsonProperty("Vehicle_ModelYear_A")]
        public string Vehicle_ModelYear_A { get; set; }
        [JsonProperty("Vehicle_ModelYear_B")]
        public string Vehicle_ModelYear_B { get; set; }

    }
}
