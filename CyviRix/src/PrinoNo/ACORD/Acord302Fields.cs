/*
 * Holds the answers of one Form_302 document as a flat set of string properties, each tied by a
 * Newtonsoft.Json attribute to a JSON key spelled exactly like the property. Data comes in when a
 * JSON object is deserialized into this type: each key fills the property whose attribute names
 * it. It goes out the same way when the object is serialized. The class reads, checks, converts
 * and computes nothing itself, so totals, dates, counts and flags are whatever text the producer
 * of the JSON supplied. Repeated items are told apart by a trailing letter such as _A or _B, each
 * choice on a question is its own indicator string, and FormId ties an instance to its form
 * through the AcordFields base.
 */
namespace PrinoNo.ACORD {
    /// <summary>
    /// Internal, so it can be named only inside its own assembly; code elsewhere reaches it, if at
    /// all, through AcordFields. It declares no constructor, so Newtonsoft.Json calls the implicit
    /// parameterless one and then assigns properties one at a time. Every property starts as null
    /// and stays null unless a matching key is read or code sets it. No validation runs after
    /// deserialization, so an object built from partial JSON is still a usable instance, just with
    /// many null fields.
    /// </summary>
    internal class Acord302Fields : AcordFields {
        /// <summary>
        /// Returns the same enum member on every call, whatever the other properties hold, so the
        /// form identity comes from the type and never from the data. With a getter and no setter,
        /// the deserializer has nothing to assign, so an incoming key named FormId cannot change
        /// what an instance reports. Changing this value changes the answer that every caller of
        /// the base member gets for all instances of this class.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_302;

        /// <summary>
        /// The serializer uses the attribute text, not the C# name, as the key. Renaming the
        /// property alone keeps the same JSON key, while editing the string changes which key is
        /// read and written and stops stored JSON under the old key from binding. When reading,
        /// Newtonsoft.Json tries an exact match and then a case-insensitive one, so a key that
        /// differs only in letter case still lands here. An absent key or a JSON null leaves the
        /// property null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_AccountNumberIdentifier_A")]
        public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }

        /// <summary>
        /// The trailing letter marks another occurrence of the same item. _A and _B are independent
        /// properties with no shared storage, so nothing here requires B to be empty when A is
        /// empty, or the slots to be filled in any order.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_AccountNumberIdentifier_B")]
        public string AdditionalInterest_AccountNumberIdentifier_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_FullName_A")]
        public string AdditionalInterest_FullName_A { get; set; }

        /// <summary>
        /// Worked case: JSON that carries AdditionalInterest_FullName_A with a name and no _B key
        /// yields FullName_A holding that text and FullName_B null. The B address properties also
        /// stay null when their keys are absent too, because each slot fills only from its own
        /// keys.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_FullName_B")]
        public string AdditionalInterest_FullName_B { get; set; }

        /// <summary>
        /// Indicators are typed as string, not bool, so the class accepts any text and does not
        /// define which value means marked. LossPayee, Mortgagee and Other are separate properties,
        /// and nothing here stops two of them from being set at once.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_Interest_LossPayeeIndicator_A")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_Interest_MortgageeIndicator_A")]
        public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }

        /// <summary>
        /// The free-text description sits beside the Other indicator but is not linked to it.
        /// Either can be null while the other holds text, and setting or clearing the indicator
        /// leaves the description untouched.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_Interest_OtherDescription_A")]
        public string AdditionalInterest_Interest_OtherDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_Interest_OtherIndicator_A")]
        public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }

        /// <summary>
        /// Each address part for one interest uses that interest's slot letter. An address stays
        /// together only when its line, city, state and postal code all carry the same suffix, so a
        /// JSON object that mixes _A and _B keys splits one address across two slots.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_CityName_A")]
        public string AdditionalInterest_MailingAddress_CityName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_CityName_B")]
        public string AdditionalInterest_MailingAddress_CityName_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_LineOne_A")]
        public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_LineOne_B")]
        public string AdditionalInterest_MailingAddress_LineOne_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_LineTwo_A")]
        public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_LineTwo_B")]
        public string AdditionalInterest_MailingAddress_LineTwo_B { get; set; }

        /// <summary>
        /// Stored as text, so leading zeros and separators in a JSON string come back out unchanged
        /// on a round trip. If the JSON holds a number instead, the serializer stores its text
        /// form: 501 becomes "501", and if "00501" was meant, those zeros are already gone and are
        /// not restored.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_PostalCode_A")]
        public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_PostalCode_B")]
        public string AdditionalInterest_MailingAddress_PostalCode_B { get; set; }

        /// <summary>
        /// State or province codes are not checked against any list or length here; a two-letter
        /// code, a full name or an empty string is stored exactly as received.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AdditionalInterest_MailingAddress_StateOrProvinceCode_B")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_B { get; set; }

        /// <summary>
        /// A count kept as text, so no integer or range check happens: "0", "-1" and "" are all
        /// stored as given. Any arithmetic on it must parse it first and must cope with null or
        /// non-numeric text.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("BuildingOccupancy_UnitCount_A")]
        public string BuildingOccupancy_UnitCount_A { get; set; }

        /// <summary>
        /// Structure types are laid out as one indicator per option plus an Other indicator and its
        /// description. Any combination of them can be set, so choosing a single type is left to
        /// whatever fills the object.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_AgriculturalBuildingIndicator_A")]
        public string CommercialStructure_StructureType_AgriculturalBuildingIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_DetachedGarageIndicator_A")]
        public string CommercialStructure_StructureType_DetachedGarageIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_DetachedGuestHouseIndicator_A")]
        public string CommercialStructure_StructureType_DetachedGuestHouseIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_DwellingIndicator_A")]
        public string CommercialStructure_StructureType_DwellingIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_OtherDescription_A")]
        public string CommercialStructure_StructureType_OtherDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_OtherIndicator_A")]
        public string CommercialStructure_StructureType_OtherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_PoolHouseIndicator_A")]
        public string CommercialStructure_StructureType_PoolHouseIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_StorageShedIndicator_A")]
        public string CommercialStructure_StructureType_StorageShedIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommercialStructure_StructureType_WarehouseIndicator_A")]
        public string CommercialStructure_StructureType_WarehouseIndicator_A { get; set; }

        /// <summary>
        /// Dates here and elsewhere in the class are plain strings, so no format is imposed or
        /// checked. Comparing or sorting them needs parsing first, and two strings for the same day
        /// written in different formats do not compare equal.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Construction_BuiltDate_A")]
        public string Construction_BuiltDate_A { get; set; }

        /// <summary>
        /// Free text with no length limit in this class; it is written back out exactly as stored,
        /// including any line breaks or an empty string.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A")]
        public string FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A { get; set; }

        /// <summary>
        /// Each question is split into a No property and a Yes property rather than one answer
        /// value. Setting one side does not clear the other, so both, one or neither may be set.
        /// Code that reads an answer must check both strings and decide what an unset pair means.
        /// The letter code inside the key is part of the key and is matched as written.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AADNoIndicator_A")]
        public string FloodBuilding_Question_AADNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AADYesIndicator_A")]
        public string FloodBuilding_Question_AADYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AAGNoIndicator_A")]
        public string FloodBuilding_Question_AAGNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AAGYesIndicator_A")]
        public string FloodBuilding_Question_AAGYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AAHNoIndicator_A")]
        public string FloodBuilding_Question_AAHNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_AAHYesIndicator_A")]
        public string FloodBuilding_Question_AAHYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ABCNoIndicator_A")]
        public string FloodBuilding_Question_ABCNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ABCYesIndicator_A")]
        public string FloodBuilding_Question_ABCYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACANoIndicator_A")]
        public string FloodBuilding_Question_ACANoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACAYesIndicator_A")]
        public string FloodBuilding_Question_ACAYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACDNoIndicator_A")]
        public string FloodBuilding_Question_ACDNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACDYesIndicator_A")]
        public string FloodBuilding_Question_ACDYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACENoIndicator_A")]
        public string FloodBuilding_Question_ACENoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACEYesIndicator_A")]
        public string FloodBuilding_Question_ACEYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACFNoIndicator_A")]
        public string FloodBuilding_Question_ACFNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_ACFYesIndicator_A")]
        public string FloodBuilding_Question_ACFYesIndicator_A { get; set; }

        /// <summary>
        /// Same split layout as the pairs above. Because the class has a fixed set of question
        /// properties, a question key not listed here has no property to land in, and under the
        /// serializer's default settings such a key is skipped without an error.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAANoIndicator_A")]
        public string FloodBuilding_Question_KAANoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAAYesIndicator_A")]
        public string FloodBuilding_Question_KAAYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KACNoIndicator_A")]
        public string FloodBuilding_Question_KACNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KACYesIndicator_A")]
        public string FloodBuilding_Question_KACYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KADNoIndicator_A")]
        public string FloodBuilding_Question_KADNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KADYesIndicator_A")]
        public string FloodBuilding_Question_KADYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAENoIndicator_A")]
        public string FloodBuilding_Question_KAENoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAEYesIndicator_A")]
        public string FloodBuilding_Question_KAEYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAGNoIndicator_A")]
        public string FloodBuilding_Question_KAGNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAGYesIndicator_A")]
        public string FloodBuilding_Question_KAGYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAHNoIndicator_A")]
        public string FloodBuilding_Question_KAHNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodBuilding_Question_KAHYesIndicator_A")]
        public string FloodBuilding_Question_KAHYesIndicator_A { get; set; }

        /// <summary>
        /// The current zone code and the rate zone code at Rate_FloodZoneCode_A are two independent
        /// strings, so they may hold different codes. Nothing here copies one into the other or
        /// compares them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_CurrentFloodZoneCode_A")]
        public string FloodCommunity_CurrentFloodZoneCode_A { get; set; }

        /// <summary>
        /// The community, panel and suffix identifiers each come as a plain and a Current variant.
        /// All six are read and written on their own, and no joined map identifier is built from
        /// them in this class.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_CommunityIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CommunityIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_PanelIdentifier_A")]
        public string FloodCommunity_FloodRateMap_PanelIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_FloodRateMap_SuffixIdentifier_A")]
        public string FloodCommunity_FloodRateMap_SuffixIdentifier_A { get; set; }

        /// <summary>
        /// Emergency and Regular are two indicators for one choice of program type, and nothing
        /// here makes them exclusive. A consumer that needs a single program type must settle the
        /// case where both or neither are set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_ProgramType_EmergencyIndicator_A")]
        public string FloodCommunity_ProgramType_EmergencyIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_ProgramType_RegularIndicator_A")]
        public string FloodCommunity_ProgramType_RegularIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCommunity_Rate_FloodZoneCode_A")]
        public string FloodCommunity_Rate_FloodZoneCode_A { get; set; }

        /// <summary>
        /// Amounts, premiums and rates are strings, so nothing here sums or checks them. For
        /// example, Basic "100000" and Additional "50000" do not set TotalLimitAmount_A to
        /// "150000"; whatever produced the input has to supply the total itself.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalLimitAmount_A")]
        public string FloodCoverage_Building_AdditionalLimitAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalLimitAmount_B")]
        public string FloodCoverage_Building_AdditionalLimitAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalLimitAmount_C")]
        public string FloodCoverage_Building_AdditionalLimitAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalPremiumAmount_A")]
        public string FloodCoverage_Building_AdditionalPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalPremiumAmount_B")]
        public string FloodCoverage_Building_AdditionalPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalPremiumAmount_C")]
        public string FloodCoverage_Building_AdditionalPremiumAmount_C { get; set; }

        /// <summary>
        /// Rates have only _A and _B, while additional limits and premiums run to _C, so a third
        /// additional rate has no property. A key ending in AdditionalRate_C would find nothing to
        /// bind to.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalRate_A")]
        public string FloodCoverage_Building_AdditionalRate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionalRate_B")]
        public string FloodCoverage_Building_AdditionalRate_B { get; set; }

        /// <summary>
        /// Three related keys with close but distinct spellings: AdditionOrExtension,
        /// AdditionsAndExtensions, and its No form. Each binds only its own exact text, so a value
        /// written under one is not visible through the others.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionOrExtensionIndicator_A")]
        public string FloodCoverage_Building_AdditionOrExtensionIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionsAndExtensionsIndicator_A")]
        public string FloodCoverage_Building_AdditionsAndExtensionsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A")]
        public string FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A { get; set; }

        /// <summary>
        /// Basic limits run from _A to _E, more slots than basic premiums (_A to _C) or basic rates
        /// (_A and _B). A limit in slot D or E therefore has no premium or rate with the same
        /// letter to pair with.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicLimitAmount_A")]
        public string FloodCoverage_Building_BasicLimitAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicLimitAmount_B")]
        public string FloodCoverage_Building_BasicLimitAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicLimitAmount_C")]
        public string FloodCoverage_Building_BasicLimitAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicLimitAmount_D")]
        public string FloodCoverage_Building_BasicLimitAmount_D { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicLimitAmount_E")]
        public string FloodCoverage_Building_BasicLimitAmount_E { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicPremiumAmount_A")]
        public string FloodCoverage_Building_BasicPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicPremiumAmount_B")]
        public string FloodCoverage_Building_BasicPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicPremiumAmount_C")]
        public string FloodCoverage_Building_BasicPremiumAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicRate_A")]
        public string FloodCoverage_Building_BasicRate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BasicRate_B")]
        public string FloodCoverage_Building_BasicRate_B { get; set; }

        /// <summary>
        /// A lone indicator with no No counterpart, unlike the paired answers. The only other state
        /// the class can record for it is null, so an unanswered question and a negative one look
        /// the same here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_BuiltInComplianceIndicator_A")]
        public string FloodCoverage_Building_BuiltInComplianceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_ContinuousCoverageIndicator_A")]
        public string FloodCoverage_Building_ContinuousCoverageIndicator_A { get; set; }

        /// <summary>
        /// One deductible string for building coverage, separate from the contents deductible
        /// further down. Neither is applied to any amount in this class.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_DeductibleAmount_A")]
        public string FloodCoverage_Building_DeductibleAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_GrandfatheredNoIndicator_A")]
        public string FloodCoverage_Building_GrandfatheredNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_GrandfatheredYesIndicator_A")]
        public string FloodCoverage_Building_GrandfatheredYesIndicator_A { get; set; }

        /// <summary>
        /// Holds the building total as supplied. Because basic and additional amounts sit in
        /// parallel lettered slots, a consumer that recomputes the total must decide which slots
        /// take part, since the class records no link between them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Building_TotalLimitAmount_A")]
        public string FloodCoverage_Building_TotalLimitAmount_A { get; set; }

        /// <summary>
        /// Contents amounts mirror the building amounts slot for slot: additional limits _A to _C,
        /// premiums _A to _C, rates _A and _B, and basic limits _A to _E. They are separate
        /// properties, so a value set for building coverage never appears here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalLimitAmount_A")]
        public string FloodCoverage_Contents_AdditionalLimitAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalLimitAmount_B")]
        public string FloodCoverage_Contents_AdditionalLimitAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalLimitAmount_C")]
        public string FloodCoverage_Contents_AdditionalLimitAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalPremiumAmount_A")]
        public string FloodCoverage_Contents_AdditionalPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalPremiumAmount_B")]
        public string FloodCoverage_Contents_AdditionalPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalPremiumAmount_C")]
        public string FloodCoverage_Contents_AdditionalPremiumAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalRate_A")]
        public string FloodCoverage_Contents_AdditionalRate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_AdditionalRate_B")]
        public string FloodCoverage_Contents_AdditionalRate_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicLimitAmount_A")]
        public string FloodCoverage_Contents_BasicLimitAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicLimitAmount_B")]
        public string FloodCoverage_Contents_BasicLimitAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicLimitAmount_C")]
        public string FloodCoverage_Contents_BasicLimitAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicLimitAmount_D")]
        public string FloodCoverage_Contents_BasicLimitAmount_D { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicLimitAmount_E")]
        public string FloodCoverage_Contents_BasicLimitAmount_E { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicPremiumAmount_A")]
        public string FloodCoverage_Contents_BasicPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicPremiumAmount_B")]
        public string FloodCoverage_Contents_BasicPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicPremiumAmount_C")]
        public string FloodCoverage_Contents_BasicPremiumAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicRate_A")]
        public string FloodCoverage_Contents_BasicRate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_BasicRate_B")]
        public string FloodCoverage_Contents_BasicRate_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_DeductibleAmount_A")]
        public string FloodCoverage_Contents_DeductibleAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_Contents_TotalLimitAmount_A")]
        public string FloodCoverage_Contents_TotalLimitAmount_A { get; set; }

        /// <summary>
        /// Buy-back is a No/Yes pair outside both the Building and Contents groups. No code in this
        /// class ties it to either deductible amount.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_DeductibleBuyBack_NoIndicator_A")]
        public string FloodCoverage_DeductibleBuyBack_NoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodCoverage_DeductibleBuyBack_YesIndicator_A")]
        public string FloodCoverage_DeductibleBuyBack_YesIndicator_A { get; set; }

        /// <summary>
        /// The same set of ten equipment indicators appears for three places: the area below an
        /// elevated floor, the basement and the garage, each under its own prefix. They share no
        /// storage, so marking equipment in one place says nothing about the others.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        /// <summary>
        /// The count and the elevator indicators are not checked against each other. For example,
        /// ElevatorNoIndicator set together with ElevatorCount "2" is stored as is, and the class
        /// cannot say which one is right.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A { get; set; }

        /// <summary>
        /// Enclosed area text sits with four enclosure indicators: Full, No, Partial and Yes. Any
        /// mix of them can be set at once, and the area string is kept whether or not any indicator
        /// is set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A { get; set; }

        /// <summary>
        /// ObstructionFree and Obstruction are two separate indicators rather than a No/Yes pair by
        /// name. Both may be set or both null, and neither one affects the enclosed-area fields
        /// above.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A")]
        public string FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A { get; set; }

        /// <summary>
        /// Opening area and opening count are independent strings with no unit stated in this
        /// class. The count is not derived from the area, and neither is checked for a number.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A")]
        public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A")]
        public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A { get; set; }

        /// <summary>
        /// Only the B suffix of this key exists in the class, so the suffix must stay B for input
        /// under this name to bind. CurrentBaseFloodElevation_A further down is a different key and
        /// holds its own value.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BaseFloodElevation_B")]
        public string FloodInformation_BaseFloodElevation_B { get; set; }

        /// <summary>
        /// Basement-below-grade answer as a No/Yes pair. It is separate from the
        /// ResidentialStructure basement indicators near the end of the class, which have their own
        /// keys, so the two groups may disagree.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementBelowGradeNoIndicator_A")]
        public string FloodInformation_BasementBelowGradeNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementBelowGradeYesIndicator_A")]
        public string FloodInformation_BasementBelowGradeYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_CisternIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FuelTankIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FurnaceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        /// <summary>
        /// In the basement group the catch-all option is OtherServiceEquipment, while the
        /// below-floor and garage groups use OtherEquipment. Code that builds key names from one
        /// group's pattern will not reach this one.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        /// <summary>
        /// Five construction indicators: building permit, construction, two mobile-home placements
        /// and substantial improvement. None excludes another, so a caller expecting a single
        /// choice must check all five.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingConstruction_BuildingPermitIndicator_A")]
        public string FloodInformation_BuildingConstruction_BuildingPermitIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingConstruction_ConstructionIndicator_A")]
        public string FloodInformation_BuildingConstruction_ConstructionIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A")]
        public string FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A")]
        public string FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A")]
        public string FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A { get; set; }

        /// <summary>
        /// Building-over-water has three options, Completely, No and Partial, each its own string.
        /// An unset trio leaves the question unanswered as far as this class can tell.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingOverWater_CompletelyIndicator_A")]
        public string FloodInformation_BuildingOverWater_CompletelyIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingOverWater_NoIndicator_A")]
        public string FloodInformation_BuildingOverWater_NoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_BuildingOverWater_PartialIndicator_A")]
        public string FloodInformation_BuildingOverWater_PartialIndicator_A { get; set; }

        /// <summary>
        /// Contents location offers five indicators, two of which describe a level and everything
        /// above it. Setting one does not clear the others, so overlapping choices can coexist.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A")]
        public string FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ContentsLocation_BasementAndAboveIndicator_A")]
        public string FloodInformation_ContentsLocation_BasementAndAboveIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ContentsLocation_BasementIndicator_A")]
        public string FloodInformation_ContentsLocation_BasementIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A")]
        public string FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A")]
        public string FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A { get; set; }

        /// <summary>
        /// Elevations are stored as text, so units, sign and decimal separator are whatever the
        /// source used. Nothing here relates the current value to the B-suffixed base flood
        /// elevation.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_CurrentBaseFloodElevation_A")]
        public string FloodInformation_CurrentBaseFloodElevation_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_DiagramIdentifier_A")]
        public string FloodInformation_DiagramIdentifier_A { get; set; }

        /// <summary>
        /// Not computed from the other elevation fields. For example, lowest floor "12" and base
        /// flood elevation "10" do not make this "2"; it keeps whatever the input gave, including
        /// an empty value.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_DifferenceInElevation_A")]
        public string FloodInformation_DifferenceInElevation_A { get; set; }

        /// <summary>
        /// Another date held as text. It is not compared with the policy dates or the built date,
        /// so no ordering between them is checked here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_ElevationCertificateDate_A")]
        public string FloodInformation_ElevationCertificateDate_A { get; set; }

        /// <summary>
        /// Enclosure wall materials are one indicator each, plus Other with a description. Several
        /// may be set together, so a consumer cannot rely on exactly one material being marked.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_InsectScreeningIndicator_A")]
        public string FloodInformation_EnclosureWall_InsectScreeningIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A")]
        public string FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A")]
        public string FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_MasonryIndicator_A")]
        public string FloodInformation_EnclosureWall_MasonryIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_OtherDescription_A")]
        public string FloodInformation_EnclosureWall_OtherDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_OtherIndicator_A")]
        public string FloodInformation_EnclosureWall_OtherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A")]
        public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A { get; set; }

        /// <summary>
        /// SolidWoodFrame is the only enclosure-wall option with a B slot. The A and B keys are
        /// independent, and setting one has no effect on the other.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B")]
        public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B { get; set; }

        /// <summary>
        /// This pair is named Indicator and NoIndicator rather than Yes and No. The same naming
        /// shows up in the elevator, additions-and-extensions, garage finished-wall and condominium
        /// pairs, so code that builds key names from a Yes/No pattern will not find these.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_FloodOpenings_EngineeredIndicator_A")]
        public string FloodInformation_FloodOpenings_EngineeredIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_FloodOpenings_EngineeredNoIndicator_A")]
        public string FloodInformation_FloodOpenings_EngineeredNoIndicator_A { get; set; }

        /// <summary>
        /// Two description slots for other machinery in a garage or basement. They are filled
        /// separately, and the class neither joins them nor links them to either equipment group.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageOrBasement_OtherMachineryDescription_A")]
        public string FloodInformation_GarageOrBasement_OtherMachineryDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageOrBasement_OtherMachineryDescription_B")]
        public string FloodInformation_GarageOrBasement_OtherMachineryDescription_B { get; set; }

        /// <summary>
        /// Garage equipment indicators repeat the below-floor set under their own prefix. A value
        /// here is independent of the GarageInformation equipment No/Yes pair further down.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_CisternIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FuelTankIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FurnaceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_HighRiseBuildingNoIndicator_A")]
        public string FloodInformation_HighRiseBuildingNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_HighRiseBuildingYesIndicator_A")]
        public string FloodInformation_HighRiseBuildingYesIndicator_A { get; set; }

        /// <summary>
        /// Lowest adjacent grade and lowest floor elevations are plain text. The class never
        /// subtracts one from the other or checks that either parses as a number.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_LowestAdjacentGradeElevation_A")]
        public string FloodInformation_LowestAdjacentGradeElevation_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_LowestFloorElevation_A")]
        public string FloodInformation_LowestFloorElevation_A { get; set; }

        /// <summary>
        /// Description of contents as free text, stored and returned unchanged. It is not checked
        /// against the contents limits or the contents-location indicators.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_PersonalProperty_ContentsDescription_A")]
        public string FloodInformation_PersonalProperty_ContentsDescription_A { get; set; }

        /// <summary>
        /// Another No/Yes pair. Code that writes this object should set only the side it means,
        /// since the class will not clear the opposite side for it.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_PostFIRMConstructionNoIndicator_A")]
        public string FloodInformation_PostFIRMConstructionNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_PostFIRMConstructionYesIndicator_A")]
        public string FloodInformation_PostFIRMConstructionYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_SingleUnitCoverageNoIndicator_A")]
        public string FloodInformation_SingleUnitCoverageNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_SingleUnitCoverageYesIndicator_A")]
        public string FloodInformation_SingleUnitCoverageYesIndicator_A { get; set; }

        /// <summary>
        /// Three waiting-period indicators with no link between them. If more than one is set,
        /// which one applies is up to the consumer.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A")]
        public string FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_WaitingPeriod_MapRevisionIndicator_A")]
        public string FloodInformation_WaitingPeriod_MapRevisionIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_WaitingPeriod_StandardIndicator_A")]
        public string FloodInformation_WaitingPeriod_StandardIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_WaveActionNoIndicator_A")]
        public string FloodInformation_WaveActionNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodInformation_WaveActionYesIndicator_A")]
        public string FloodInformation_WaveActionYesIndicator_A { get; set; }

        /// <summary>
        /// The discount amount and discount percent are separate strings, and neither is derived
        /// from the other. For example, percent "10" with a subtotal of "500" does not fill the
        /// amount with "50".
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountAmount_A")]
        public string FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountPercent_A")]
        public string FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountPercent_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_A")]
        public string FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_A { get; set; }

        /// <summary>
        /// The difference amount and its code are independent. A code may be present without an
        /// amount or the other way round, and no mapping from code to amount exists here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_DifferenceAmount_A")]
        public string FloodLineOfBusiness_Premium_DifferenceAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_DifferenceCode_A")]
        public string FloodLineOfBusiness_Premium_DifferenceCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_IncreasedCostOfCompliancePremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_IncreasedCostOfCompliancePremiumAmount_A { get; set; }

        /// <summary>
        /// A percent kept as text, so "50" and "0.5" are both accepted as written. The class does
        /// not say which scale is meant, and applying the factor to any premium happens elsewhere,
        /// if at all.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_ProRataFactorPercent_A")]
        public string FloodLineOfBusiness_Premium_ProRataFactorPercent_A { get; set; }

        /// <summary>
        /// Reserve-fund percent and premium amount are stored side by side but never combined.
        /// Changing the percent leaves the amount as it was.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_ReserveFundPercent_A")]
        public string FloodLineOfBusiness_Premium_ReserveFundPercent_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_ReserveFundPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_ReserveFundPremiumAmount_A { get; set; }

        /// <summary>
        /// Subtotal premiums run from _A to _G, the longest lettered series in the class. Each slot
        /// is a separate key, so a subtotal is dropped if its input uses a letter beyond G.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_B")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_C")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_C { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_D")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_D { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_E")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_E { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_F")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_F { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_SubtotalPremiumAmount_G")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_G { get; set; }

        /// <summary>
        /// The two total premiums and the prepaid total are not sums of the subtotals above. A
        /// consumer that checks them must do its own parsing and adding, and must allow for null
        /// slots.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_TotalPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_TotalPremiumAmount_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_TotalPremiumAmount_B")]
        public string FloodLineOfBusiness_Premium_TotalPremiumAmount_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FloodLineOfBusiness_Premium_TotalPrepaidPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_TotalPrepaidPremiumAmount_A { get; set; }

        /// <summary>
        /// Filled from input like any other field, unlike FormId, which is fixed by code. The two
        /// are never compared here, so an edition text from any source is kept as given.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }

        /// <summary>
        /// Garage answers come as No/Yes pairs, one pair per question. Each side binds only its own
        /// key, and nothing here forces a pair to agree.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_AttachedNoIndicator_A")]
        public string GarageInformation_AttachedNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_AttachedYesIndicator_A")]
        public string GarageInformation_AttachedYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_EquipmentNoIndicator_A")]
        public string GarageInformation_EquipmentNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_EquipmentYesIndicator_A")]
        public string GarageInformation_EquipmentYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_FloodOpeningsNoIndicator_A")]
        public string GarageInformation_FloodOpeningsNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_FloodOpeningsYesIndicator_A")]
        public string GarageInformation_FloodOpeningsYesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_GarageUseOnlyNoIndicator_A")]
        public string GarageInformation_GarageUseOnlyNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_GarageUseOnlyYesIndicator_A")]
        public string GarageInformation_GarageUseOnlyYesIndicator_A { get; set; }

        /// <summary>
        /// The key here reads PermanentOpeningArea, while the below-floor key reads
        /// PermanentOpeningsArea. Each binds only its own exact text, so input for one does not
        /// fill the other.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_PermanentOpeningArea_A")]
        public string GarageInformation_PermanentOpeningArea_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_PermanentOpeningsCount_A")]
        public string GarageInformation_PermanentOpeningsCount_A { get; set; }

        /// <summary>
        /// Total area as text with no stated unit. It is not checked against the garage opening
        /// area or opening count.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_TotalArea_A")]
        public string GarageInformation_TotalArea_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_TwentyLinearFeetFinishedWallIndicator_A")]
        public string GarageInformation_TwentyLinearFeetFinishedWallIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A")]
        public string GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A { get; set; }

        /// <summary>
        /// The key text is matched exactly as it is spelled in the attribute, apart from letter
        /// case. Stored JSON and any code that writes the key must use this same spelling for the
        /// value to bind.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Location_BuildingDesciption_A")]
        public string Location_BuildingDesciption_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_LocationDescription_A")]
        public string Location_LocationDescription_A { get; set; }

        /// <summary>
        /// The physical address is a single slot and includes a county name, which the mailing
        /// addresses in this class do not have. No part of it is checked or formatted.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Location_PhysicalAddress_CityName_A")]
        public string Location_PhysicalAddress_CityName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_PhysicalAddress_CountyName_A")]
        public string Location_PhysicalAddress_CountyName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_PhysicalAddress_LineOne_A")]
        public string Location_PhysicalAddress_LineOne_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_PhysicalAddress_PostalCode_A")]
        public string Location_PhysicalAddress_PostalCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_PhysicalAddress_StateOrProvinceCode_A")]
        public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// When the Yes indicator is set, the class does not copy the named insured's mailing
        /// address into the Location fields. Both sets hold only what was supplied.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Location_SameAsInsuredAddressNoIndicator_A")]
        public string Location_SameAsInsuredAddressNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Location_SameAsInsuredAddressYesIndicator_A")]
        public string Location_SameAsInsuredAddressYesIndicator_A { get; set; }

        /// <summary>
        /// The additions pair is separate from the addition length and width below. Those can hold
        /// values while the No indicator is set, because nothing here links them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_AdditionsNoIndicator_A")]
        public string MobileHome_AdditionsNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_AdditionsYesIndicator_A")]
        public string MobileHome_AdditionsYesIndicator_A { get; set; }

        /// <summary>
        /// Four foundation indicators, none exclusive. A consumer needing one foundation type must
        /// decide what to do when several are set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Foundation_PiersPostsOrPilesIndicator_A")]
        public string MobileHome_Foundation_PiersPostsOrPilesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A")]
        public string MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A")]
        public string MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Foundation_SolidPerimeterWallsIndicator_A")]
        public string MobileHome_Foundation_SolidPerimeterWallsIndicator_A { get; set; }

        /// <summary>
        /// Three installation-standard indicators. They are independent strings, so any number of
        /// them can be set together.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A")]
        public string MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Installation_ManufacturerSpecificationsIndicator_A")]
        public string MobileHome_Installation_ManufacturerSpecificationsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A")]
        public string MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A { get; set; }

        /// <summary>
        /// Length and width of the home are text, so no unit or numeric check is applied. An area
        /// computed from them would need parsing of both and handling of null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Length_A")]
        public string MobileHome_Length_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_ManufacturersName_A")]
        public string MobileHome_ManufacturersName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_ModelName_A")]
        public string MobileHome_ModelName_A { get; set; }

        /// <summary>
        /// Model year is a string, so "99", "1999" and other text are all kept as given. No range
        /// or date check happens here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_ModelYear_A")]
        public string MobileHome_ModelYear_A { get; set; }

        /// <summary>
        /// Serial number as text. It is kept exactly, so spaces or dashes in the input survive a
        /// round trip.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_SerialNumberIdentifier_A")]
        public string MobileHome_SerialNumberIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_StructureAddition_Length_A")]
        public string MobileHome_StructureAddition_Length_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_StructureAddition_Width_A")]
        public string MobileHome_StructureAddition_Width_A { get; set; }

        /// <summary>
        /// Tie-down methods are five indicators plus Other with a description. Any combination may
        /// be set, and the description is kept even when the Other indicator is null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_FrameConnectorsIndicator_A")]
        public string MobileHome_TieDownAnchor_FrameConnectorsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_FrameTiesIndicator_A")]
        public string MobileHome_TieDownAnchor_FrameTiesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_GroundAnchorsIndicator_A")]
        public string MobileHome_TieDownAnchor_GroundAnchorsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_OtherDescription_A")]
        public string MobileHome_TieDownAnchor_OtherDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_OtherIndicator_A")]
        public string MobileHome_TieDownAnchor_OtherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A")]
        public string MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_TieDownAnchor_SlabAnchorsIndicator_A")]
        public string MobileHome_TieDownAnchor_SlabAnchorsIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MobileHome_Width_A")]
        public string MobileHome_Width_A { get; set; }

        /// <summary>
        /// The assignee's signature and its date are two independent strings. A date can be stored
        /// with no signature and the reverse.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_Assignee_SignatureDate_A")]
        public string NamedInsured_Assignee_SignatureDate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_Assignee_Signature_A")]
        public string NamedInsured_Assignee_Signature_A { get; set; }

        /// <summary>
        /// The named insured has one mailing-address slot, _A only, unlike the two slots for
        /// additional interests.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_MailingAddress_CityName_A")]
        public string NamedInsured_MailingAddress_CityName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_MailingAddress_LineOne_A")]
        public string NamedInsured_MailingAddress_LineOne_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_MailingAddress_LineTwo_A")]
        public string NamedInsured_MailingAddress_LineTwo_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_MailingAddress_PostalCode_A")]
        public string NamedInsured_MailingAddress_PostalCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_MailingAddress_StateOrProvinceCode_A")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// Phone number kept as text, so formatting characters and leading zeros are kept. A number
        /// in the JSON would be turned into its plain digits.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_Primary_PhoneNumber_A")]
        public string NamedInsured_Primary_PhoneNumber_A { get; set; }

        /// <summary>
        /// Signature and signature date each have _A and _B slots. The letters pair a date with its
        /// signature only by shared suffix, and nothing checks that both parts of a slot are
        /// present.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_SignatureDate_A")]
        public string NamedInsured_SignatureDate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_SignatureDate_B")]
        public string NamedInsured_SignatureDate_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_Signature_A")]
        public string NamedInsured_Signature_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("NamedInsured_Signature_B")]
        public string NamedInsured_Signature_B { get; set; }

        /// <summary>
        /// Policy-change reasons are eight separate indicators: billing, building, increased
        /// coverage, insured information, mailing address, mortgage, other and producer
        /// information. Any number may be set at once.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_BillingInformationIndicator_A")]
        public string PolicyChange_BillingInformationIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_BuildingInformationIndicator_A")]
        public string PolicyChange_BuildingInformationIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_IncreasedCoverageIndicator_A")]
        public string PolicyChange_IncreasedCoverageIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_InsuredInformationIndicator_A")]
        public string PolicyChange_InsuredInformationIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_MailingAddressIndicator_A")]
        public string PolicyChange_MailingAddressIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_MortgageIndicator_A")]
        public string PolicyChange_MortgageIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_OtherIndicator_A")]
        public string PolicyChange_OtherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ProducerInformationIndicator_A")]
        public string PolicyChange_ProducerInformationIndicator_A { get; set; }

        /// <summary>
        /// Reason for assignment has a new-purchase indicator and an Other indicator with
        /// description. The description is not cleared when Other is unset.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReasonForAssignment_NewPurchaseIndicator_A")]
        public string PolicyChange_ReasonForAssignment_NewPurchaseIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReasonForAssignment_OtherDescription_A")]
        public string PolicyChange_ReasonForAssignment_OtherDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReasonForAssignment_OtherIndicator_A")]
        public string PolicyChange_ReasonForAssignment_OtherIndicator_A { get; set; }

        /// <summary>
        /// Remark text is free text with no length limit here, stored and written back unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_RemarkText_A")]
        public string PolicyChange_RemarkText_A { get; set; }

        /// <summary>
        /// Return premium goes to one of three parties by indicator: agent, insured or payor. The
        /// class lets all three be set together.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReturnPremium_AgentIndicator_A")]
        public string PolicyChange_ReturnPremium_AgentIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReturnPremium_InsuredIndicator_A")]
        public string PolicyChange_ReturnPremium_InsuredIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PolicyChange_ReturnPremium_PayorIndicator_A")]
        public string PolicyChange_ReturnPremium_PayorIndicator_A { get; set; }

        /// <summary>
        /// Four distinct policy-number keys appear in this class: this one, the main policy number,
        /// the property policy number and the prior-coverage number further down. Each is a
        /// separate string, so setting one fills none of the others.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A")]
        public string Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Change-effective, effective and expiration dates are independent strings. No check
        /// ensures that expiration follows effect or that the change date lies between them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Policy_ChangeEffectiveDate_A")]
        public string Policy_ChangeEffectiveDate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }

        /// <summary>
        /// Payment method is check, credit card or other, each its own indicator, plus a
        /// description string. The description is kept whether or not Other is set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Policy_PaymentMethod_CheckIndicator_A")]
        public string Policy_PaymentMethod_CheckIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_PaymentMethod_CreditCardIndicator_A")]
        public string Policy_PaymentMethod_CreditCardIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_PaymentMethod_MethodDescription_A")]
        public string Policy_PaymentMethod_MethodDescription_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_PaymentMethod_OtherIndicator_A")]
        public string Policy_PaymentMethod_OtherIndicator_A { get; set; }

        /// <summary>
        /// Payor options are insured, loss payee, mortgagee and other, with mortgagee in two slots,
        /// _A and _B. All five strings are independent of each other.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Payor_InsuredIndicator_A")]
        public string Policy_Payor_InsuredIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Payor_LossPayeeIndicator_A")]
        public string Policy_Payor_LossPayeeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Payor_MortgageeIndicator_A")]
        public string Policy_Payor_MortgageeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Payor_MortgageeIndicator_B")]
        public string Policy_Payor_MortgageeIndicator_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Payor_OtherIndicator_A")]
        public string Policy_Payor_OtherIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_PolicyNumberIdentifier_A")]
        public string Policy_PolicyNumberIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Policy_Property_PolicyNumberIdentifier_A")]
        public string Policy_Property_PolicyNumberIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PriorCoverage_PolicyNumberIdentifier_A")]
        public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Producer signatures and dates come in _A and _B slots, matched by suffix letter only,
        /// the same way as the named insured's.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Producer_AuthorizedRepresentative_SignatureDate_A")]
        public string Producer_AuthorizedRepresentative_SignatureDate_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_AuthorizedRepresentative_SignatureDate_B")]
        public string Producer_AuthorizedRepresentative_SignatureDate_B { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_AuthorizedRepresentative_Signature_A")]
        public string Producer_AuthorizedRepresentative_Signature_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_AuthorizedRepresentative_Signature_B")]
        public string Producer_AuthorizedRepresentative_Signature_B { get; set; }

        /// <summary>
        /// Producer contact details are plain strings; the email address is not checked for any
        /// format.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_MailingAddress_CityName_A")]
        public string Producer_MailingAddress_CityName_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_MailingAddress_LineOne_A")]
        public string Producer_MailingAddress_LineOne_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_MailingAddress_LineTwo_A")]
        public string Producer_MailingAddress_LineTwo_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_MailingAddress_PostalCode_A")]
        public string Producer_MailingAddress_PostalCode_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_MailingAddress_StateOrProvinceCode_A")]
        public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// National and tax identifiers are stored as text exactly as received, so leading zeros
        /// and separators are kept.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Producer_TaxIdentifier_A")]
        public string Producer_TaxIdentifier_A { get; set; }

        /// <summary>
        /// Condominium ownership uses the Indicator and NoIndicator naming. The two sides are
        /// separate strings that the class does not keep consistent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_FormOfOwnership_CondominiumIndicator_A")]
        public string ResidenceOccupancy_FormOfOwnership_CondominiumIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_FormOfOwnership_CondominiumNoIndicator_A")]
        public string ResidenceOccupancy_FormOfOwnership_CondominiumNoIndicator_A { get; set; }

        /// <summary>
        /// Non-residential has _A and _B slots, independent of each other and of the residential
        /// and mixed-use indicators below.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_NonResidentialIndicator_A")]
        public string ResidenceOccupancy_NonResidentialIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_NonResidentialIndicator_B")]
        public string ResidenceOccupancy_NonResidentialIndicator_B { get; set; }

        /// <summary>
        /// Course-of-construction answer as a No/Yes pair, separate from the building-construction
        /// indicators under FloodInformation.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A { get; set; }

        /// <summary>
        /// The residential-use percent is text, so no check keeps it between 0 and 100. It is not
        /// tied to the mixed-use or residential indicators either.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OccupancyType_MixedUseIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_MixedUseIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OccupancyType_ResidentialIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_ResidentialIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A")]
        public string ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A { get; set; }

        /// <summary>
        /// One-family, two-to-four-families and other-residential are three separate indicators.
        /// None clears another, so a consumer expecting one must handle overlap.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OneFamilyIndicator_A")]
        public string ResidenceOccupancy_OneFamilyIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_OtherResidentialIndicator_A")]
        public string ResidenceOccupancy_OtherResidentialIndicator_A { get; set; }

        /// <summary>
        /// Mobile home and townhouse are residence-type indicators. Setting mobile home does not
        /// require or fill any MobileHome fields above.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_ResidenceType_TownhouseIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_TownhouseIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidenceOccupancy_TwoToFourFamiliesIndicator_A")]
        public string ResidenceOccupancy_TwoToFourFamiliesIndicator_A { get; set; }

        /// <summary>
        /// A basement No indicator sits beside four basement-type indicators. None of them clears
        /// the others, so No can be set together with a type.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_BasementNoIndicator_A")]
        public string ResidentialStructure_BasementNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_Basement_CrawlSpaceIndicator_A")]
        public string ResidentialStructure_Basement_CrawlSpaceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_Basement_FoundationFinishedIndicator_A")]
        public string ResidentialStructure_Basement_FoundationFinishedIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A")]
        public string ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_Basement_UnfinishedIndicator_A")]
        public string ResidentialStructure_Basement_UnfinishedIndicator_A { get; set; }

        /// <summary>
        /// Principal-residence No/Yes pair, independent of the occupancy indicators above.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_PrincipalResidenceNoIndicator_A")]
        public string ResidentialStructure_PrincipalResidenceNoIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_PrincipalResidenceYesIndicator_A")]
        public string ResidentialStructure_PrincipalResidenceYesIndicator_A { get; set; }

        /// <summary>
        /// Purchase date is text and is not compared with the built date or any policy date.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_PurchaseDate_A")]
        public string ResidentialStructure_PurchaseDate_A { get; set; }

        /// <summary>
        /// Replacement cost is stored as text and is not compared with the building limits or
        /// totals in this class.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_ReplacementCostAmount_A")]
        public string ResidentialStructure_ReplacementCostAmount_A { get; set; }

        /// <summary>
        /// Storey count uses four indicators, for one, two, three-or-more and split level. They are
        /// independent, so more than one may be set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_StoreyCount_OneIndicator_A")]
        public string ResidentialStructure_StoreyCount_OneIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_StoreyCount_SplitLevelIndicator_A")]
        public string ResidentialStructure_StoreyCount_SplitLevelIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A")]
        public string ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ResidentialStructure_StoreyCount_TwoIndicator_A")]
        public string ResidentialStructure_StoreyCount_TwoIndicator_A { get; set; }
    }
}
