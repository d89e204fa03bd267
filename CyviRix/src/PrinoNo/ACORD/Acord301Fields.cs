/*
 * Holds the values for one ACORD 301 form as a flat set of text properties that Newtonsoft.Json
 * reads and writes under fixed key names. The class adds no logic of its own: it overrides the
 * form identifier inherited from AcordFields and otherwise only stores what callers or the
 * serializer assign. Callers fill it by setting properties or by deserializing a JSON object whose
 * keys match the JsonProperty strings. Serializing it writes those same keys back out. No property
 * depends on another, so they can be set in any order, and nothing checks amounts, dates or paired
 * Yes/No choices against each other.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{

    /// <summary>
    /// Internal, so only code in the same assembly can name it. It pairs a single form identifier
    /// with a long list of independent string slots. Every data property is a string with an
    /// explicit JsonProperty key, so JSON text is the only contract. No constructor is declared, so
    /// the implicit parameterless one runs, which leaves each slot null until something assigns it.
    /// </summary>
    internal class Acord301Fields : AcordFields
    {
        /// <summary>
        /// Expression-bodied and get-only, so there is no backing field and no setter, and each
        /// read returns the same Form_301 member. Code that branches on FormId through the
        /// AcordFields base type can therefore tell this field set apart from other forms without
        /// inspecting its properties.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_301;

        /// <summary>
        /// The attribute fixes the JSON key to this exact text. Renaming the C# property leaves the
        /// key unchanged, while editing the string breaks round-trips with any JSON already
        /// written. A Newtonsoft naming strategy such as camel casing leaves explicitly specified
        /// names alone by default, so this key stays as written under that setting too.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_AccountNumberIdentifier_A")]
        public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }

        /// <summary>
        /// The _A and _B suffixes are separate properties with separate keys, not elements of a
        /// list. A second additional interest has to go into the _B slots by hand, and there is no
        /// _C slot. A JSON object that carries only _A keys leaves all _B properties null.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_AccountNumberIdentifier_B")]
        public string AdditionalInterest_AccountNumberIdentifier_B { get; set; }

        /// <summary>
        /// Stored verbatim as text. No trimming, length limit or formatting happens here, so "
        /// Name  " serializes with its spaces intact.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_FullName_A")]
        public string AdditionalInterest_FullName_A { get; set; }

        [JsonProperty(@"AdditionalInterest_FullName_B")]
        public string AdditionalInterest_FullName_B { get; set; }

        /// <summary>
        /// An indicator is just a string, not a bool. What text marks it as ticked is up to whoever
        /// fills or reads it. When Newtonsoft deserializes a JSON true into this string property,
        /// the property ends up holding the text "True".
        /// </summary>
        [JsonProperty(@"AdditionalInterest_Interest_LossPayeeIndicator_A")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }

        [JsonProperty(@"AdditionalInterest_Interest_MortgageeIndicator_A")]
        public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }

        /// <summary>
        /// The description and the matching OtherIndicator are independent. Setting one does not
        /// set or clear the other, so a description can be present while the indicator is null.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_Interest_OtherDescription_A")]
        public string AdditionalInterest_Interest_OtherDescription_A { get; set; }

        [JsonProperty(@"AdditionalInterest_Interest_OtherIndicator_A")]
        public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }

        /// <summary>
        /// Each address part has its own key per suffix. Copying an address from _A to _B means
        /// assigning the city, both lines, postal code and state code one by one. A missed part
        /// simply stays null.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_MailingAddress_CityName_A")]
        public string AdditionalInterest_MailingAddress_CityName_A { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_CityName_B")]
        public string AdditionalInterest_MailingAddress_CityName_B { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_LineOne_A")]
        public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_LineOne_B")]
        public string AdditionalInterest_MailingAddress_LineOne_B { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_LineTwo_A")]
        public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_LineTwo_B")]
        public string AdditionalInterest_MailingAddress_LineTwo_B { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_PostalCode_A")]
        public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_PostalCode_B")]
        public string AdditionalInterest_MailingAddress_PostalCode_B { get; set; }

        /// <summary>
        /// Kept as free text, with no check against a list of codes or any length. "ny" and "NY"
        /// are stored and written exactly as given.
        /// </summary>
        [JsonProperty(@"AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }

        [JsonProperty(@"AdditionalInterest_MailingAddress_StateOrProvinceCode_B")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_B { get; set; }

        /// <summary>
        /// A single remark slot. Any length of text fits, because nothing here limits or wraps it.
        /// </summary>
        [JsonProperty(@"AutomobileLossNotice_ACORDForm_RemarkText_A")]
        public string AutomobileLossNotice_ACORDForm_RemarkText_A { get; set; }

        /// <summary>
        /// A count held as a string. A JSON number 4 read into this property becomes the text "4",
        /// and the property is written back as the string "4", not a number. Anything doing
        /// arithmetic on it has to parse it first.
        /// </summary>
        [JsonProperty(@"BuildingOccupancy_UnitCount_A")]
        public string BuildingOccupancy_UnitCount_A { get; set; }

        /// <summary>
        /// Structure-type choices are one indicator property each, not a single enum. Nothing stops
        /// several from being set at once, and none is cleared when another is assigned.
        /// </summary>
        [JsonProperty(@"CommercialStructure_StructureType_AgriculturalBuildingIndicator_A")]
        public string CommercialStructure_StructureType_AgriculturalBuildingIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_DetachedGarageIndicator_A")]
        public string CommercialStructure_StructureType_DetachedGarageIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_DetachedGuestHouseIndicator_A")]
        public string CommercialStructure_StructureType_DetachedGuestHouseIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_DwellingIndicator_A")]
        public string CommercialStructure_StructureType_DwellingIndicator_A { get; set; }

        /// <summary>
        /// Only meaningful together with the OtherIndicator slot that follows. The class does not
        /// link the two, so either can be set without the other.
        /// </summary>
        [JsonProperty(@"CommercialStructure_StructureType_OtherDescription_A")]
        public string CommercialStructure_StructureType_OtherDescription_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_OtherIndicator_A")]
        public string CommercialStructure_StructureType_OtherIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_PoolHouseIndicator_A")]
        public string CommercialStructure_StructureType_PoolHouseIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_StorageShedIndicator_A")]
        public string CommercialStructure_StructureType_StorageShedIndicator_A { get; set; }

        [JsonProperty(@"CommercialStructure_StructureType_WarehouseIndicator_A")]
        public string CommercialStructure_StructureType_WarehouseIndicator_A { get; set; }

        /// <summary>
        /// Dates are plain strings. The serializer reads a string-typed property as text, so
        /// "2001-05-03" keeps that exact spelling rather than being turned into a DateTime and
        /// reformatted.
        /// </summary>
        [JsonProperty(@"Construction_BuiltDate_A")]
        public string Construction_BuiltDate_A { get; set; }

        /// <summary>
        /// Free-text explanation with its own key. It is stored even when the related enclosed-area
        /// indicators are null.
        /// </summary>
        [JsonProperty(@"FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A")]
        public string FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A { get; set; }

        /// <summary>
        /// Each question is split into a No slot and a Yes slot with distinct keys. Both can hold a
        /// value, or neither can, because the class keeps no rule that exactly one is set. To
        /// switch an answer, assign the new slot and clear the old one, or the JSON will carry
        /// both.
        /// </summary>
        [JsonProperty(@"FloodBuilding_Question_AADNoIndicator_A")]
        public string FloodBuilding_Question_AADNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_AADYesIndicator_A")]
        public string FloodBuilding_Question_AADYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_AAGNoIndicator_A")]
        public string FloodBuilding_Question_AAGNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_AAGYesIndicator_A")]
        public string FloodBuilding_Question_AAGYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_AAHNoIndicator_A")]
        public string FloodBuilding_Question_AAHNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_AAHYesIndicator_A")]
        public string FloodBuilding_Question_AAHYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ABCNoIndicator_A")]
        public string FloodBuilding_Question_ABCNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ABCYesIndicator_A")]
        public string FloodBuilding_Question_ABCYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACANoIndicator_A")]
        public string FloodBuilding_Question_ACANoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACAYesIndicator_A")]
        public string FloodBuilding_Question_ACAYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACDNoIndicator_A")]
        public string FloodBuilding_Question_ACDNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACDYesIndicator_A")]
        public string FloodBuilding_Question_ACDYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACENoIndicator_A")]
        public string FloodBuilding_Question_ACENoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACEYesIndicator_A")]
        public string FloodBuilding_Question_ACEYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACFNoIndicator_A")]
        public string FloodBuilding_Question_ACFNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_ACFYesIndicator_A")]
        public string FloodBuilding_Question_ACFYesIndicator_A { get; set; }

        /// <summary>
        /// Same No/Yes split as the earlier question pairs, under the K-prefixed question codes.
        /// The code letters are used only inside the key text and have no meaning in this class.
        /// </summary>
        [JsonProperty(@"FloodBuilding_Question_KAANoIndicator_A")]
        public string FloodBuilding_Question_KAANoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAAYesIndicator_A")]
        public string FloodBuilding_Question_KAAYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KABNoIndicator_A")]
        public string FloodBuilding_Question_KABNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KABYesIndicator_A")]
        public string FloodBuilding_Question_KABYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KACNoIndicator_A")]
        public string FloodBuilding_Question_KACNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KACYesIndicator_A")]
        public string FloodBuilding_Question_KACYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KADNoIndicator_A")]
        public string FloodBuilding_Question_KADNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KADYesIndicator_A")]
        public string FloodBuilding_Question_KADYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAENoIndicator_A")]
        public string FloodBuilding_Question_KAENoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAEYesIndicator_A")]
        public string FloodBuilding_Question_KAEYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAFNoIndicator_A")]
        public string FloodBuilding_Question_KAFNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAFYesIndicator_A")]
        public string FloodBuilding_Question_KAFYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAGNoIndicator_A")]
        public string FloodBuilding_Question_KAGNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAGYesIndicator_A")]
        public string FloodBuilding_Question_KAGYesIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAHNoIndicator_A")]
        public string FloodBuilding_Question_KAHNoIndicator_A { get; set; }

        [JsonProperty(@"FloodBuilding_Question_KAHYesIndicator_A")]
        public string FloodBuilding_Question_KAHYesIndicator_A { get; set; }

        /// <summary>
        /// The current flood zone and the rate flood zone further down are two unrelated
        /// properties. Setting one does not fill the other, so a form with only the current zone
        /// has a null rate zone.
        /// </summary>
        [JsonProperty(@"FloodCommunity_CurrentFloodZoneCode_A")]
        public string FloodCommunity_CurrentFloodZoneCode_A { get; set; }

        /// <summary>
        /// The map community, panel and suffix identifiers come in a plain set and a Current set.
        /// These are six separate keys, and copying values between the two sets is up to the
        /// caller.
        /// </summary>
        [JsonProperty(@"FloodCommunity_FloodRateMap_CommunityIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CommunityIdentifier_A { get; set; }

        [JsonProperty(@"FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A { get; set; }

        /// <summary>
        /// Panel and suffix are kept apart rather than joined. A combined reference has to be built
        /// by concatenating the two strings, and a null in either gives an incomplete result.
        /// </summary>
        [JsonProperty(@"FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A { get; set; }

        [JsonProperty(@"FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A")]
        public string FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A { get; set; }

        [JsonProperty(@"FloodCommunity_FloodRateMap_PanelIdentifier_A")]
        public string FloodCommunity_FloodRateMap_PanelIdentifier_A { get; set; }

        [JsonProperty(@"FloodCommunity_FloodRateMap_SuffixIdentifier_A")]
        public string FloodCommunity_FloodRateMap_SuffixIdentifier_A { get; set; }

        /// <summary>
        /// Emergency and Regular program types are two indicator slots with no enforced
        /// exclusivity.
        /// </summary>
        [JsonProperty(@"FloodCommunity_ProgramType_EmergencyIndicator_A")]
        public string FloodCommunity_ProgramType_EmergencyIndicator_A { get; set; }

        [JsonProperty(@"FloodCommunity_ProgramType_RegularIndicator_A")]
        public string FloodCommunity_ProgramType_RegularIndicator_A { get; set; }

        /// <summary>
        /// Independent of FloodCommunity_CurrentFloodZoneCode_A above. Each has its own key and its
        /// own null default.
        /// </summary>
        [JsonProperty(@"FloodCommunity_Rate_FloodZoneCode_A")]
        public string FloodCommunity_Rate_FloodZoneCode_A { get; set; }

        /// <summary>
        /// Additional limit, premium and rate are stored as text only. Nothing multiplies a rate by
        /// a limit here, so the premium slot holds whatever was assigned. For example, with a limit
        /// of "40000" and a rate of "1.00", the premium stays null until set.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_AdditionalLimitAmount_A")]
        public string FloodCoverage_Building_AdditionalLimitAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_AdditionalPremiumAmount_A")]
        public string FloodCoverage_Building_AdditionalPremiumAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_AdditionalRate_A")]
        public string FloodCoverage_Building_AdditionalRate_A { get; set; }

        /// <summary>
        /// Two similarly named indicators with distinct keys. They are separate properties, and one
        /// key does not fall back to the other.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_AdditionOrExtensionIndicator_A")]
        public string FloodCoverage_Building_AdditionOrExtensionIndicator_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsIndicator_A")]
        public string FloodCoverage_Building_AdditionsAndExtensionsIndicator_A { get; set; }

        /// <summary>
        /// Together with AdditionsAndExtensionsIndicator above, this forms an unenforced yes/no
        /// pair. The "yes" side has no Yes in its key, so mapping code has to use these exact names
        /// rather than a Yes/No naming pattern.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A")]
        public string FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A { get; set; }

        /// <summary>
        /// Basic limit, premium and rate mirror the additional trio above, again as text with no
        /// derived values.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_BasicLimitAmount_A")]
        public string FloodCoverage_Building_BasicLimitAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_BasicPremiumAmount_A")]
        public string FloodCoverage_Building_BasicPremiumAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_BasicRate_A")]
        public string FloodCoverage_Building_BasicRate_A { get; set; }

        /// <summary>
        /// Independent indicators, stored as given, with no relationship to the grandfathered pair
        /// that follows.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_BuiltInComplianceIndicator_A")]
        public string FloodCoverage_Building_BuiltInComplianceIndicator_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_ContinuousCoverageIndicator_A")]
        public string FloodCoverage_Building_ContinuousCoverageIndicator_A { get; set; }

        /// <summary>
        /// The deductible amount is text, and the building and contents deductibles are separate
        /// keys. Setting one never copies into the other.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_DeductibleAmount_A")]
        public string FloodCoverage_Building_DeductibleAmount_A { get; set; }

        /// <summary>
        /// An unenforced No/Yes pair, where both slots can be non-null at the same time.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_GrandfatheredNoIndicator_A")]
        public string FloodCoverage_Building_GrandfatheredNoIndicator_A { get; set; }

        [JsonProperty(@"FloodCoverage_Building_GrandfatheredYesIndicator_A")]
        public string FloodCoverage_Building_GrandfatheredYesIndicator_A { get; set; }

        /// <summary>
        /// The total is not derived from the basic and additional amounts. With basic "60000" and
        /// additional "40000" assigned but no total, this property stays null and serializes that
        /// way, which is null under default Newtonsoft settings.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_TotalLimitAmount_A")]
        public string FloodCoverage_Building_TotalLimitAmount_A { get; set; }

        /// <summary>
        /// The total premium is likewise a stored value. Any sum of the basic and additional
        /// premiums must be computed and assigned by the caller.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Building_TotalPremiumAmount_A")]
        public string FloodCoverage_Building_TotalPremiumAmount_A { get; set; }

        /// <summary>
        /// The contents coverage slots follow the building layout of additional, basic and total,
        /// each with limit, premium and rate. They do not share values with the building slots.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Contents_AdditionalLimitAmount_A")]
        public string FloodCoverage_Contents_AdditionalLimitAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_AdditionalPremiumAmount_A")]
        public string FloodCoverage_Contents_AdditionalPremiumAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_AdditionalRate_A")]
        public string FloodCoverage_Contents_AdditionalRate_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_BasicLimitAmount_A")]
        public string FloodCoverage_Contents_BasicLimitAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_BasicPremiumAmount_A")]
        public string FloodCoverage_Contents_BasicPremiumAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_BasicRate_A")]
        public string FloodCoverage_Contents_BasicRate_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_DeductibleAmount_A")]
        public string FloodCoverage_Contents_DeductibleAmount_A { get; set; }

        /// <summary>
        /// As with the building total, this holds only what is assigned. A mismatch with the basic
        /// plus additional amounts is neither detected nor corrected.
        /// </summary>
        [JsonProperty(@"FloodCoverage_Contents_TotalLimitAmount_A")]
        public string FloodCoverage_Contents_TotalLimitAmount_A { get; set; }

        [JsonProperty(@"FloodCoverage_Contents_TotalPremiumAmount_A")]
        public string FloodCoverage_Contents_TotalPremiumAmount_A { get; set; }

        /// <summary>
        /// The deductible buy-back answer is split into No and Yes slots with no exclusivity check.
        /// </summary>
        [JsonProperty(@"FloodCoverage_DeductibleBuyBack_NoIndicator_A")]
        public string FloodCoverage_DeductibleBuyBack_NoIndicator_A { get; set; }

        [JsonProperty(@"FloodCoverage_DeductibleBuyBack_YesIndicator_A")]
        public string FloodCoverage_DeductibleBuyBack_YesIndicator_A { get; set; }

        /// <summary>
        /// Each stored-equipment item below the elevated floor is its own indicator. Any
        /// combination can be set, and the other-equipment indicator has a companion description
        /// slot further down.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        /// <summary>
        /// A count held as text, alongside separate Yes and No elevator indicators. Nothing checks
        /// that a count of "2" agrees with a Yes indicator, or that it is blank when No is set.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A { get; set; }

        /// <summary>
        /// An area held as text with no unit or numeric form. Any conversion is left to the reader
        /// of the value.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A { get; set; }

        /// <summary>
        /// The full, partial, yes and no enclosure options are four independent slots. The class
        /// accepts any mix of them.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A { get; set; }

        /// <summary>
        /// Obstruction and obstruction-free are two slots rather than one value, and neither clears
        /// the other.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A")]
        public string FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A { get; set; }

        /// <summary>
        /// Free-text description of other machinery below the elevated floor. It is unrelated to
        /// the garage-or-basement description slots that come later.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A")]
        public string FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A { get; set; }

        /// <summary>
        /// Opening area and opening count are separate strings. Nothing relates them, for example
        /// by dividing the area by the count.
        /// </summary>
        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A")]
        public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A { get; set; }

        [JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A")]
        public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A { get; set; }

        /// <summary>
        /// The base flood elevation is stored as text. Elevation differences are not computed from
        /// it here, so DifferenceInElevation_A below stays independent.
        /// </summary>
        [JsonProperty(@"FloodInformation_BaseFloodElevation_A")]
        public string FloodInformation_BaseFloodElevation_A { get; set; }

        /// <summary>
        /// Basement below grade is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"FloodInformation_BasementBelowGradeNoIndicator_A")]
        public string FloodInformation_BasementBelowGradeNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementBelowGradeYesIndicator_A")]
        public string FloodInformation_BasementBelowGradeYesIndicator_A { get; set; }

        /// <summary>
        /// The basement equipment list repeats the elevated-floor list with its own keys. Its last
        /// item is keyed OtherServiceEquipment rather than OtherEquipment, so generic code that
        /// builds key names from one list will not find it.
        /// </summary>
        [JsonProperty(@"FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_CisternIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FuelTankIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_FurnaceIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        /// <summary>
        /// Building-construction situations are separate indicators with no exclusivity between
        /// them.
        /// </summary>
        [JsonProperty(@"FloodInformation_BuildingConstruction_BuildingPermitIndicator_A")]
        public string FloodInformation_BuildingConstruction_BuildingPermitIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingConstruction_ConstructionIndicator_A")]
        public string FloodInformation_BuildingConstruction_ConstructionIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A")]
        public string FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A")]
        public string FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A")]
        public string FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A { get; set; }

        /// <summary>
        /// Completely, partial and no are three indicator slots. Setting one leaves the others as
        /// they were.
        /// </summary>
        [JsonProperty(@"FloodInformation_BuildingOverWater_CompletelyIndicator_A")]
        public string FloodInformation_BuildingOverWater_CompletelyIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingOverWater_NoIndicator_A")]
        public string FloodInformation_BuildingOverWater_NoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_BuildingOverWater_PartialIndicator_A")]
        public string FloodInformation_BuildingOverWater_PartialIndicator_A { get; set; }

        /// <summary>
        /// Five contents-location options, each with its own key and none enforced as the only
        /// choice.
        /// </summary>
        [JsonProperty(@"FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A")]
        public string FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_ContentsLocation_BasementAndAboveIndicator_A")]
        public string FloodInformation_ContentsLocation_BasementAndAboveIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_ContentsLocation_BasementIndicator_A")]
        public string FloodInformation_ContentsLocation_BasementIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A")]
        public string FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A")]
        public string FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A { get; set; }

        /// <summary>
        /// Separate from FloodInformation_BaseFloodElevation_A. Both are free text, and neither is
        /// derived from the other.
        /// </summary>
        [JsonProperty(@"FloodInformation_CurrentBaseFloodElevation_A")]
        public string FloodInformation_CurrentBaseFloodElevation_A { get; set; }

        [JsonProperty(@"FloodInformation_DiagramIdentifier_A")]
        public string FloodInformation_DiagramIdentifier_A { get; set; }

        /// <summary>
        /// Stored, not calculated. If the lowest-floor elevation is "12" and the base flood
        /// elevation is "10", this slot still holds only what was assigned, and does not become
        /// "2".
        /// </summary>
        [JsonProperty(@"FloodInformation_DifferenceInElevation_A")]
        public string FloodInformation_DifferenceInElevation_A { get; set; }

        /// <summary>
        /// The case file identifier is text, independent of which agency indicator is set.
        /// </summary>
        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_CaseFileIdentifier_A")]
        public string FloodInformation_DisasterAssistanceAgency_CaseFileIdentifier_A { get; set; }

        /// <summary>
        /// The agency choices are separate indicators, and the Other description pairs with the
        /// Other indicator only by convention, not by code.
        /// </summary>
        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_FEMAIndicator_A")]
        public string FloodInformation_DisasterAssistanceAgency_FEMAIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_FMHAIndicator_A")]
        public string FloodInformation_DisasterAssistanceAgency_FMHAIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_OtherDescription_A")]
        public string FloodInformation_DisasterAssistanceAgency_OtherDescription_A { get; set; }

        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_OtherIndicator_A")]
        public string FloodInformation_DisasterAssistanceAgency_OtherIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_DisasterAssistanceAgency_SBAIndicator_A")]
        public string FloodInformation_DisasterAssistanceAgency_SBAIndicator_A { get; set; }

        /// <summary>
        /// A date kept as the exact text supplied, the same as the other date slots.
        /// </summary>
        [JsonProperty(@"FloodInformation_ElevationCertificateDate_A")]
        public string FloodInformation_ElevationCertificateDate_A { get; set; }

        /// <summary>
        /// Enclosure wall materials are indicators that can be combined freely. The Other indicator
        /// has a matching description slot.
        /// </summary>
        [JsonProperty(@"FloodInformation_EnclosureWall_InsectScreeningIndicator_A")]
        public string FloodInformation_EnclosureWall_InsectScreeningIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A")]
        public string FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A")]
        public string FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_MasonryIndicator_A")]
        public string FloodInformation_EnclosureWall_MasonryIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_OtherDescription_A")]
        public string FloodInformation_EnclosureWall_OtherDescription_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_OtherIndicator_A")]
        public string FloodInformation_EnclosureWall_OtherIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A")]
        public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A { get; set; }

        /// <summary>
        /// A second solid-wood-frame slot with its own key. Only this material has a _B variant, so
        /// other materials can be recorded once each.
        /// </summary>
        [JsonProperty(@"FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B")]
        public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B { get; set; }

        /// <summary>
        /// Engineered and engineered-no form an unenforced pair of flood-opening answers.
        /// </summary>
        [JsonProperty(@"FloodInformation_FloodOpenings_EngineeredIndicator_A")]
        public string FloodInformation_FloodOpenings_EngineeredIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_FloodOpenings_EngineeredNoIndicator_A")]
        public string FloodInformation_FloodOpenings_EngineeredNoIndicator_A { get; set; }

        /// <summary>
        /// Two description slots, _A and _B. Text longer than one slot is not split automatically.
        /// </summary>
        [JsonProperty(@"FloodInformation_GarageOrBasement_OtherMachineryDescription_A")]
        public string FloodInformation_GarageOrBasement_OtherMachineryDescription_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageOrBasement_OtherMachineryDescription_B")]
        public string FloodInformation_GarageOrBasement_OtherMachineryDescription_B { get; set; }

        /// <summary>
        /// The garage equipment list mirrors the elevated-floor list under garage keys. Its values
        /// are independent of the basement and elevated-floor slots.
        /// </summary>
        [JsonProperty(@"FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_CisternIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_CisternIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_FuelTankIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FuelTankIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_FurnaceIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_FurnaceIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A")]
        public string FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A { get; set; }

        /// <summary>
        /// The high-rise answer is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"FloodInformation_HighRiseBuildingNoIndicator_A")]
        public string FloodInformation_HighRiseBuildingNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_HighRiseBuildingYesIndicator_A")]
        public string FloodInformation_HighRiseBuildingYesIndicator_A { get; set; }

        /// <summary>
        /// Lowest adjacent grade and lowest floor elevations are text. Neither is compared with the
        /// base flood elevation in this class.
        /// </summary>
        [JsonProperty(@"FloodInformation_LowestAdjacentGradeElevation_A")]
        public string FloodInformation_LowestAdjacentGradeElevation_A { get; set; }

        [JsonProperty(@"FloodInformation_LowestFloorElevation_A")]
        public string FloodInformation_LowestFloorElevation_A { get; set; }

        /// <summary>
        /// Free-text contents description, stored as given.
        /// </summary>
        [JsonProperty(@"FloodInformation_PersonalProperty_ContentsDescription_A")]
        public string FloodInformation_PersonalProperty_ContentsDescription_A { get; set; }

        /// <summary>
        /// The post-FIRM construction answer is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"FloodInformation_PostFIRMConstructionNoIndicator_A")]
        public string FloodInformation_PostFIRMConstructionNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_PostFIRMConstructionYesIndicator_A")]
        public string FloodInformation_PostFIRMConstructionYesIndicator_A { get; set; }

        /// <summary>
        /// Three rating-type indicators with nothing forcing a single choice.
        /// </summary>
        [JsonProperty(@"FloodInformation_RateType_ManualIndicator_A")]
        public string FloodInformation_RateType_ManualIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_RateType_ProvisionalRatingIndicator_A")]
        public string FloodInformation_RateType_ProvisionalRatingIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_RateType_SubmitForRatingIndicator_A")]
        public string FloodInformation_RateType_SubmitForRatingIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_SingleUnitCoverageNoIndicator_A")]
        public string FloodInformation_SingleUnitCoverageNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_SingleUnitCoverageYesIndicator_A")]
        public string FloodInformation_SingleUnitCoverageYesIndicator_A { get; set; }

        /// <summary>
        /// Waiting-period reasons are four separate indicators. Several can be set together, since
        /// the class keeps no rule about them.
        /// </summary>
        [JsonProperty(@"FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A")]
        public string FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_WaitingPeriod_MapRevisionIndicator_A")]
        public string FloodInformation_WaitingPeriod_MapRevisionIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_WaitingPeriod_StandardIndicator_A")]
        public string FloodInformation_WaitingPeriod_StandardIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_WaitingPeriod_TransferIndicator_A")]
        public string FloodInformation_WaitingPeriod_TransferIndicator_A { get; set; }

        /// <summary>
        /// The wave action answer is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"FloodInformation_WaveActionNoIndicator_A")]
        public string FloodInformation_WaveActionNoIndicator_A { get; set; }

        [JsonProperty(@"FloodInformation_WaveActionYesIndicator_A")]
        public string FloodInformation_WaveActionYesIndicator_A { get; set; }

        /// <summary>
        /// Discount amount and percent are separate strings. The amount is not computed from the
        /// percent, so "10" percent with a null amount serializes with a null amount.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountAmount_A")]
        public string FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountPercent_A")]
        public string FloodLineOfBusiness_Premium_CommunityRatingSystemPremiumDiscountPercent_A { get; set; }

        /// <summary>
        /// The _A and _B slots are two independent keys for the same kind of amount. A value in _A
        /// is not mirrored into _B.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_A")]
        public string FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_B")]
        public string FloodLineOfBusiness_Premium_DeductibleDiscountSurchargeAmount_B { get; set; }

        /// <summary>
        /// Fees and surcharges are stored amounts, and none of them is added into the subtotal or
        /// total slots by this class.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_FederalPolicyFeeAmount_A")]
        public string FloodLineOfBusiness_Premium_FederalPolicyFeeAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_HomeownerFloodInsuranceAffordabilityActSurchargeAmount_A")]
        public string FloodLineOfBusiness_Premium_HomeownerFloodInsuranceAffordabilityActSurchargeAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_IncreasedCostOfCompliancePremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_IncreasedCostOfCompliancePremiumAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_ProbationSurchargeAmount_A")]
        public string FloodLineOfBusiness_Premium_ProbationSurchargeAmount_A { get; set; }

        /// <summary>
        /// The reserve-fund percent and premium amount are kept apart. A percent of "18" does not
        /// produce an amount here.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_ReserveFundPercent_A")]
        public string FloodLineOfBusiness_Premium_ReserveFundPercent_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_ReserveFundPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_ReserveFundPremiumAmount_A { get; set; }

        /// <summary>
        /// Four subtotal slots, _A through _D, each with its own key. Their sum is not taken, and
        /// TotalPremiumAmount_A holds only what is assigned to it.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_SubtotalPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_SubtotalPremiumAmount_B")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_B { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_SubtotalPremiumAmount_C")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_C { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Premium_SubtotalPremiumAmount_D")]
        public string FloodLineOfBusiness_Premium_SubtotalPremiumAmount_D { get; set; }

        /// <summary>
        /// The final premium is stored text. Nothing checks that it equals the subtotals plus fees.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Premium_TotalPremiumAmount_A")]
        public string FloodLineOfBusiness_Premium_TotalPremiumAmount_A { get; set; }

        /// <summary>
        /// A question answer split into No and Yes slots, the same pattern as the FloodBuilding
        /// questions.
        /// </summary>
        [JsonProperty(@"FloodLineOfBusiness_Question_AABNoIndicator_A")]
        public string FloodLineOfBusiness_Question_AABNoIndicator_A { get; set; }

        [JsonProperty(@"FloodLineOfBusiness_Question_AABYesIndicator_A")]
        public string FloodLineOfBusiness_Question_AABYesIndicator_A { get; set; }

        /// <summary>
        /// The edition identifier is plain text that callers set. FormId above is fixed in code,
        /// but the edition is not, so the two can be set independently.
        /// </summary>
        [JsonProperty(@"Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }

        /// <summary>
        /// The garage answers are No/Yes slot pairs with no exclusivity enforced, one pair per
        /// question.
        /// </summary>
        [JsonProperty(@"GarageInformation_AttachedNoIndicator_A")]
        public string GarageInformation_AttachedNoIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_AttachedYesIndicator_A")]
        public string GarageInformation_AttachedYesIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_EquipmentNoIndicator_A")]
        public string GarageInformation_EquipmentNoIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_EquipmentYesIndicator_A")]
        public string GarageInformation_EquipmentYesIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_FloodOpeningsNoIndicator_A")]
        public string GarageInformation_FloodOpeningsNoIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_FloodOpeningsYesIndicator_A")]
        public string GarageInformation_FloodOpeningsYesIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_GarageUseOnlyNoIndicator_A")]
        public string GarageInformation_GarageUseOnlyNoIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_GarageUseOnlyYesIndicator_A")]
        public string GarageInformation_GarageUseOnlyYesIndicator_A { get; set; }

        /// <summary>
        /// This area key uses Opening in the singular while the count key uses Openings, so
        /// generated key names must follow each spelling exactly. The values are unrelated strings.
        /// </summary>
        [JsonProperty(@"GarageInformation_PermanentOpeningArea_A")]
        public string GarageInformation_PermanentOpeningArea_A { get; set; }

        [JsonProperty(@"GarageInformation_PermanentOpeningsCount_A")]
        public string GarageInformation_PermanentOpeningsCount_A { get; set; }

        /// <summary>
        /// The total garage area is text and is not compared with the permanent opening area.
        /// </summary>
        [JsonProperty(@"GarageInformation_TotalArea_A")]
        public string GarageInformation_TotalArea_A { get; set; }

        /// <summary>
        /// The finished-wall answer is a pair whose yes side has no Yes in its key, like the
        /// additions-and-extensions pair.
        /// </summary>
        [JsonProperty(@"GarageInformation_TwentyLinearFeetFinishedWallIndicator_A")]
        public string GarageInformation_TwentyLinearFeetFinishedWallIndicator_A { get; set; }

        [JsonProperty(@"GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A")]
        public string GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A { get; set; }

        /// <summary>
        /// Building and location descriptions use their key text exactly as written. Lookups by a
        /// differently spelled key will miss these values.
        /// </summary>
        [JsonProperty(@"Location_BuildingDesciption_A")]
        public string Location_BuildingDesciption_A { get; set; }

        [JsonProperty(@"Location_LocationDescription_A")]
        public string Location_LocationDescription_A { get; set; }

        /// <summary>
        /// Physical address parts, including the county, are separate keys and independent of the
        /// mailing-address slots elsewhere.
        /// </summary>
        [JsonProperty(@"Location_PhysicalAddress_CityName_A")]
        public string Location_PhysicalAddress_CityName_A { get; set; }

        [JsonProperty(@"Location_PhysicalAddress_CountyName_A")]
        public string Location_PhysicalAddress_CountyName_A { get; set; }

        [JsonProperty(@"Location_PhysicalAddress_LineOne_A")]
        public string Location_PhysicalAddress_LineOne_A { get; set; }

        [JsonProperty(@"Location_PhysicalAddress_PostalCode_A")]
        public string Location_PhysicalAddress_PostalCode_A { get; set; }

        [JsonProperty(@"Location_PhysicalAddress_StateOrProvinceCode_A")]
        public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// Marking the location the same as the insured's address does not copy the named insured's
        /// mailing address into the location slots. Both sets keep their own values.
        /// </summary>
        [JsonProperty(@"Location_SameAsInsuredAddressNoIndicator_A")]
        public string Location_SameAsInsuredAddressNoIndicator_A { get; set; }

        [JsonProperty(@"Location_SameAsInsuredAddressYesIndicator_A")]
        public string Location_SameAsInsuredAddressYesIndicator_A { get; set; }

        /// <summary>
        /// Additions are an unenforced No/Yes pair. The addition length and width further down are
        /// stored whether or not either indicator is set.
        /// </summary>
        [JsonProperty(@"MobileHome_AdditionsNoIndicator_A")]
        public string MobileHome_AdditionsNoIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_AdditionsYesIndicator_A")]
        public string MobileHome_AdditionsYesIndicator_A { get; set; }

        /// <summary>
        /// Foundation types are independent indicators, so a record can show more than one.
        /// </summary>
        [JsonProperty(@"MobileHome_Foundation_PiersPostsOrPilesIndicator_A")]
        public string MobileHome_Foundation_PiersPostsOrPilesIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A")]
        public string MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A")]
        public string MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Foundation_SolidPerimeterWallsIndicator_A")]
        public string MobileHome_Foundation_SolidPerimeterWallsIndicator_A { get; set; }

        /// <summary>
        /// Installation-standard choices are separate indicators with no single-choice rule.
        /// </summary>
        [JsonProperty(@"MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A")]
        public string MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Installation_ManufacturerSpecificationsIndicator_A")]
        public string MobileHome_Installation_ManufacturerSpecificationsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A")]
        public string MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A { get; set; }

        /// <summary>
        /// Length and width are text without units. An area is not derived from them, so "70" by
        /// "14" stays as two strings.
        /// </summary>
        [JsonProperty(@"MobileHome_Length_A")]
        public string MobileHome_Length_A { get; set; }

        [JsonProperty(@"MobileHome_ManufacturersName_A")]
        public string MobileHome_ManufacturersName_A { get; set; }

        [JsonProperty(@"MobileHome_ModelName_A")]
        public string MobileHome_ModelName_A { get; set; }

        /// <summary>
        /// The model year is text, with no range check or numeric conversion.
        /// </summary>
        [JsonProperty(@"MobileHome_ModelYear_A")]
        public string MobileHome_ModelYear_A { get; set; }

        [JsonProperty(@"MobileHome_SerialNumberIdentifier_A")]
        public string MobileHome_SerialNumberIdentifier_A { get; set; }

        /// <summary>
        /// The addition dimensions have keys separate from the main length and width, and nothing
        /// adds the two sets together.
        /// </summary>
        [JsonProperty(@"MobileHome_StructureAddition_Length_A")]
        public string MobileHome_StructureAddition_Length_A { get; set; }

        [JsonProperty(@"MobileHome_StructureAddition_Width_A")]
        public string MobileHome_StructureAddition_Width_A { get; set; }

        /// <summary>
        /// Tie-down anchor types are combinable indicators. The Other indicator pairs with the
        /// description slot only by convention.
        /// </summary>
        [JsonProperty(@"MobileHome_TieDownAnchor_FrameConnectorsIndicator_A")]
        public string MobileHome_TieDownAnchor_FrameConnectorsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_FrameTiesIndicator_A")]
        public string MobileHome_TieDownAnchor_FrameTiesIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_GroundAnchorsIndicator_A")]
        public string MobileHome_TieDownAnchor_GroundAnchorsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_OtherDescription_A")]
        public string MobileHome_TieDownAnchor_OtherDescription_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_OtherIndicator_A")]
        public string MobileHome_TieDownAnchor_OtherIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A")]
        public string MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_TieDownAnchor_SlabAnchorsIndicator_A")]
        public string MobileHome_TieDownAnchor_SlabAnchorsIndicator_A { get; set; }

        [JsonProperty(@"MobileHome_Width_A")]
        public string MobileHome_Width_A { get; set; }

        /// <summary>
        /// Named insured name and mailing address parts are stored independently of the producer
        /// and additional-interest addresses.
        /// </summary>
        [JsonProperty(@"NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }

        [JsonProperty(@"NamedInsured_MailingAddress_CityName_A")]
        public string NamedInsured_MailingAddress_CityName_A { get; set; }

        [JsonProperty(@"NamedInsured_MailingAddress_LineOne_A")]
        public string NamedInsured_MailingAddress_LineOne_A { get; set; }

        [JsonProperty(@"NamedInsured_MailingAddress_LineTwo_A")]
        public string NamedInsured_MailingAddress_LineTwo_A { get; set; }

        [JsonProperty(@"NamedInsured_MailingAddress_PostalCode_A")]
        public string NamedInsured_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty(@"NamedInsured_MailingAddress_StateOrProvinceCode_A")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// A phone number kept as entered, with no formatting or validation.
        /// </summary>
        [JsonProperty(@"NamedInsured_Primary_PhoneNumber_A")]
        public string NamedInsured_Primary_PhoneNumber_A { get; set; }

        /// <summary>
        /// Two signature dates and two signatures, each with _A and _B keys. The _A and _B slots
        /// are independent, so a signature can be present without its date.
        /// </summary>
        [JsonProperty(@"NamedInsured_SignatureDate_A")]
        public string NamedInsured_SignatureDate_A { get; set; }

        [JsonProperty(@"NamedInsured_SignatureDate_B")]
        public string NamedInsured_SignatureDate_B { get; set; }

        [JsonProperty(@"NamedInsured_Signature_A")]
        public string NamedInsured_Signature_A { get; set; }

        [JsonProperty(@"NamedInsured_Signature_B")]
        public string NamedInsured_Signature_B { get; set; }

        /// <summary>
        /// The policy number slots are separate keys. Setting one policy number does not fill the
        /// others.
        /// </summary>
        [JsonProperty(@"Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A")]
        public string Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// The effective and expiration dates are text and are not compared, so an expiration
        /// earlier than the effective date is still stored.
        /// </summary>
        [JsonProperty(@"Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }

        [JsonProperty(@"Policy_EndorsementType_TransferIndicator_A")]
        public string Policy_EndorsementType_TransferIndicator_A { get; set; }

        [JsonProperty(@"Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }

        /// <summary>
        /// Payment-method indicators can be combined. The method description is a free-text slot
        /// beside them.
        /// </summary>
        [JsonProperty(@"Policy_PaymentMethod_CheckIndicator_A")]
        public string Policy_PaymentMethod_CheckIndicator_A { get; set; }

        [JsonProperty(@"Policy_PaymentMethod_CreditCardIndicator_A")]
        public string Policy_PaymentMethod_CreditCardIndicator_A { get; set; }

        [JsonProperty(@"Policy_PaymentMethod_MethodDescription_A")]
        public string Policy_PaymentMethod_MethodDescription_A { get; set; }

        [JsonProperty(@"Policy_PaymentMethod_OtherIndicator_A")]
        public string Policy_PaymentMethod_OtherIndicator_A { get; set; }

        /// <summary>
        /// Payor choices are independent indicators.
        /// </summary>
        [JsonProperty(@"Policy_Payor_InsuredIndicator_A")]
        public string Policy_Payor_InsuredIndicator_A { get; set; }

        [JsonProperty(@"Policy_Payor_LossPayeeIndicator_A")]
        public string Policy_Payor_LossPayeeIndicator_A { get; set; }

        [JsonProperty(@"Policy_Payor_MortgageeIndicator_A")]
        public string Policy_Payor_MortgageeIndicator_A { get; set; }

        /// <summary>
        /// A second mortgagee payor slot with its own key, alongside the _A slot.
        /// </summary>
        [JsonProperty(@"Policy_Payor_MortgageeIndicator_B")]
        public string Policy_Payor_MortgageeIndicator_B { get; set; }

        [JsonProperty(@"Policy_Payor_OtherIndicator_A")]
        public string Policy_Payor_OtherIndicator_A { get; set; }

        [JsonProperty(@"Policy_Property_PolicyNumberIdentifier_A")]
        public string Policy_Property_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// New and renew are separate indicators with nothing stopping both from being set.
        /// </summary>
        [JsonProperty(@"Policy_Status_NewIndicator_A")]
        public string Policy_Status_NewIndicator_A { get; set; }

        [JsonProperty(@"Policy_Status_RenewIndicator_A")]
        public string Policy_Status_RenewIndicator_A { get; set; }

        /// <summary>
        /// The prior coverage policy number is text, independent of the current policy number slots
        /// above.
        /// </summary>
        [JsonProperty(@"PriorCoverage_PolicyNumberIdentifier_A")]
        public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Producer signature dates and signatures come in _A and _B slots, separate from the named
        /// insured's.
        /// </summary>
        [JsonProperty(@"Producer_AuthorizedRepresentative_SignatureDate_A")]
        public string Producer_AuthorizedRepresentative_SignatureDate_A { get; set; }

        [JsonProperty(@"Producer_AuthorizedRepresentative_SignatureDate_B")]
        public string Producer_AuthorizedRepresentative_SignatureDate_B { get; set; }

        [JsonProperty(@"Producer_AuthorizedRepresentative_Signature_A")]
        public string Producer_AuthorizedRepresentative_Signature_A { get; set; }

        [JsonProperty(@"Producer_AuthorizedRepresentative_Signature_B")]
        public string Producer_AuthorizedRepresentative_Signature_B { get; set; }

        /// <summary>
        /// Contact email, phone and fax are stored verbatim with no format checks.
        /// </summary>
        [JsonProperty(@"Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }

        [JsonProperty(@"Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }

        [JsonProperty(@"Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }

        [JsonProperty(@"Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }

        /// <summary>
        /// Producer mailing address parts have their own keys and do not share values with the
        /// insured's address slots.
        /// </summary>
        [JsonProperty(@"Producer_MailingAddress_CityName_A")]
        public string Producer_MailingAddress_CityName_A { get; set; }

        [JsonProperty(@"Producer_MailingAddress_LineOne_A")]
        public string Producer_MailingAddress_LineOne_A { get; set; }

        [JsonProperty(@"Producer_MailingAddress_LineTwo_A")]
        public string Producer_MailingAddress_LineTwo_A { get; set; }

        [JsonProperty(@"Producer_MailingAddress_PostalCode_A")]
        public string Producer_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty(@"Producer_MailingAddress_StateOrProvinceCode_A")]
        public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// The national and tax identifiers are plain strings, written exactly as assigned.
        /// </summary>
        [JsonProperty(@"Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }

        [JsonProperty(@"Producer_TaxIdentifier_A")]
        public string Producer_TaxIdentifier_A { get; set; }

        /// <summary>
        /// Condominium ownership is a pair whose yes side has no Yes in its key, and exclusivity is
        /// not enforced.
        /// </summary>
        [JsonProperty(@"ResidenceOccupancy_FormOfOwnership_CondominiumIndicator_A")]
        public string ResidenceOccupancy_FormOfOwnership_CondominiumIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_FormOfOwnership_CondominiumNoIndicator_A")]
        public string ResidenceOccupancy_FormOfOwnership_CondominiumNoIndicator_A { get; set; }

        /// <summary>
        /// Nonresidential appears as _A and _B, two keys that hold independent values.
        /// </summary>
        [JsonProperty(@"ResidenceOccupancy_NonResidentialIndicator_A")]
        public string ResidenceOccupancy_NonResidentialIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_NonResidentialIndicator_B")]
        public string ResidenceOccupancy_NonResidentialIndicator_B { get; set; }

        /// <summary>
        /// The course-of-construction answer is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A { get; set; }

        /// <summary>
        /// Mixed-use and residential are separate indicators. The residential-use percent beside
        /// them is text that nothing checks against either one.
        /// </summary>
        [JsonProperty(@"ResidenceOccupancy_OccupancyType_MixedUseIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_MixedUseIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_OccupancyType_ResidentialIndicator_A")]
        public string ResidenceOccupancy_OccupancyType_ResidentialIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A")]
        public string ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A { get; set; }

        /// <summary>
        /// The family-count options are separate indicators, along with the residence-type
        /// indicators that follow.
        /// </summary>
        [JsonProperty(@"ResidenceOccupancy_OneFamilyIndicator_A")]
        public string ResidenceOccupancy_OneFamilyIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_OtherResidentialIndicator_A")]
        public string ResidenceOccupancy_OtherResidentialIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_ResidenceType_TownhouseIndicator_A")]
        public string ResidenceOccupancy_ResidenceType_TownhouseIndicator_A { get; set; }

        [JsonProperty(@"ResidenceOccupancy_TwoToFourFamiliesIndicator_A")]
        public string ResidenceOccupancy_TwoToFourFamiliesIndicator_A { get; set; }

        /// <summary>
        /// Basement-no and the basement types are separate slots. Setting BasementNoIndicator_A
        /// does not clear a basement type that is already set.
        /// </summary>
        [JsonProperty(@"ResidentialStructure_BasementNoIndicator_A")]
        public string ResidentialStructure_BasementNoIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_Basement_CrawlSpaceIndicator_A")]
        public string ResidentialStructure_Basement_CrawlSpaceIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_Basement_FoundationFinishedIndicator_A")]
        public string ResidentialStructure_Basement_FoundationFinishedIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A")]
        public string ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_Basement_UnfinishedIndicator_A")]
        public string ResidentialStructure_Basement_UnfinishedIndicator_A { get; set; }

        /// <summary>
        /// The principal residence answer is an unenforced No/Yes pair.
        /// </summary>
        [JsonProperty(@"ResidentialStructure_PrincipalResidenceNoIndicator_A")]
        public string ResidentialStructure_PrincipalResidenceNoIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_PrincipalResidenceYesIndicator_A")]
        public string ResidentialStructure_PrincipalResidenceYesIndicator_A { get; set; }

        /// <summary>
        /// This pair also puts its yes side in a key with no Yes. The purchase date below is stored
        /// regardless of which indicator is set.
        /// </summary>
        [JsonProperty(@"ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A")]
        public string ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A")]
        public string ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_PurchaseDate_A")]
        public string ResidentialStructure_PurchaseDate_A { get; set; }

        /// <summary>
        /// The replacement cost is text and is not compared with any coverage limit slot.
        /// </summary>
        [JsonProperty(@"ResidentialStructure_ReplacementCostAmount_A")]
        public string ResidentialStructure_ReplacementCostAmount_A { get; set; }

        /// <summary>
        /// The storey-count options are four independent indicators. Nothing restricts them to a
        /// single choice.
        /// </summary>
        [JsonProperty(@"ResidentialStructure_StoreyCount_OneIndicator_A")]
        public string ResidentialStructure_StoreyCount_OneIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_StoreyCount_SplitLevelIndicator_A")]
        public string ResidentialStructure_StoreyCount_SplitLevelIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A")]
        public string ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A { get; set; }

        [JsonProperty(@"ResidentialStructure_StoreyCount_TwoIndicator_A")]
        public string ResidentialStructure_StoreyCount_TwoIndicator_A { get; set; }
    }
}
