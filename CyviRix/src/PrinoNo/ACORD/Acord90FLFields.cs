/*
 * Holds one flat record of form values as public string properties that Newtonsoft.Json binds to
 * JSON object keys, and reports a fixed form identifier through the overridden FormId. Data comes
 * in by deserializing a JSON object, where the key named in each JsonProperty attribute fills the
 * property beneath it, or by assigning the properties directly. It goes out by serializing the
 * object or by other code reading the properties. Repeated parts of the form are spread over
 * properties that differ only by a trailing suffix letter or digit. No method, check or conversion
 * runs here, so the class needs no call order and keeps no state beyond the property values.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    /// <summary>
    /// Derives from AcordFields and adds only the FormId override and the bound properties, so any
    /// shared behaviour of the base type is inherited unchanged. No constructor is declared, so the
    /// implicit parameterless one lets Newtonsoft.Json create an instance and then set each
    /// property whose key appears in the input. Every property not named by the input keeps its
    /// default of null.
    /// </summary>
    public class Acord90FLFields : AcordFields
    {

        /// <summary>
        /// Evaluated on each read rather than stored, so it returns AcordFormId.Form_90FL whatever
        /// the property values are, and code holding an AcordFields reference can read it without
        /// knowing the subclass. It has no setter and no backing field, so deserialization cannot
        /// change it.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_90FL;

        #region property
        /// <summary>
        /// Accident and conviction entries are spread over five slots, suffixes A through E, for
        /// the code, driver identifier, date, description, place and property damage amount. There
        /// is no row type, so IncidentDate_C and PlaceOfIncident_C belong together only because
        /// they share the C suffix. Each attribute string repeats the property name exactly:
        /// renaming the C# property alone keeps the JSON key, while editing the attribute changes
        /// which key fills the property.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_A")]
        public string AccidentConviction_BodilyInjuryOrDeathCode_A { get; set; }

        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_B")]
        public string AccidentConviction_BodilyInjuryOrDeathCode_B { get; set; }

        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_C")]
        public string AccidentConviction_BodilyInjuryOrDeathCode_C { get; set; }

        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_D")]
        public string AccidentConviction_BodilyInjuryOrDeathCode_D { get; set; }

        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_E")]
        public string AccidentConviction_BodilyInjuryOrDeathCode_E { get; set; }

        /// <summary>
        /// Stored as plain text, not as a link to a driver record. Nothing in the class compares
        /// this value with any Driver_ProducerIdentifier property, so a value that matches no
        /// driver is accepted and kept as it is.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_A")]
        public string AccidentConviction_DriverProducerIdentifier_A { get; set; }

        [JsonProperty("AccidentConviction_DriverProducerIdentifier_B")]
        public string AccidentConviction_DriverProducerIdentifier_B { get; set; }

        [JsonProperty("AccidentConviction_DriverProducerIdentifier_C")]
        public string AccidentConviction_DriverProducerIdentifier_C { get; set; }

        [JsonProperty("AccidentConviction_DriverProducerIdentifier_D")]
        public string AccidentConviction_DriverProducerIdentifier_D { get; set; }

        [JsonProperty("AccidentConviction_DriverProducerIdentifier_E")]
        public string AccidentConviction_DriverProducerIdentifier_E { get; set; }

        /// <summary>
        /// Dates in this class are strings, so no DateTime parsing, validation or reformatting
        /// takes place. Whatever text arrives in the JSON is what later code reads and what
        /// serialization writes back.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDate_A")]
        public string AccidentConviction_IncidentDate_A { get; set; }

        [JsonProperty("AccidentConviction_IncidentDate_B")]
        public string AccidentConviction_IncidentDate_B { get; set; }

        [JsonProperty("AccidentConviction_IncidentDate_C")]
        public string AccidentConviction_IncidentDate_C { get; set; }

        [JsonProperty("AccidentConviction_IncidentDate_D")]
        public string AccidentConviction_IncidentDate_D { get; set; }

        [JsonProperty("AccidentConviction_IncidentDate_E")]
        public string AccidentConviction_IncidentDate_E { get; set; }

        /// <summary>
        /// Free text. The class imposes no length limit, character set or trimming, so leading and
        /// trailing spaces survive a round trip through JSON.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDescription_A")]
        public string AccidentConviction_IncidentDescription_A { get; set; }

        [JsonProperty("AccidentConviction_IncidentDescription_B")]
        public string AccidentConviction_IncidentDescription_B { get; set; }

        [JsonProperty("AccidentConviction_IncidentDescription_C")]
        public string AccidentConviction_IncidentDescription_C { get; set; }

        [JsonProperty("AccidentConviction_IncidentDescription_D")]
        public string AccidentConviction_IncidentDescription_D { get; set; }

        [JsonProperty("AccidentConviction_IncidentDescription_E")]
        public string AccidentConviction_IncidentDescription_E { get; set; }

        /// <summary>
        /// Each place is held in one string per slot rather than split into city, state and postal
        /// code, as the address groups further down are.
        /// </summary>
        [JsonProperty("AccidentConviction_PlaceOfIncident_A")]
        public string AccidentConviction_PlaceOfIncident_A { get; set; }

        [JsonProperty("AccidentConviction_PlaceOfIncident_B")]
        public string AccidentConviction_PlaceOfIncident_B { get; set; }

        [JsonProperty("AccidentConviction_PlaceOfIncident_C")]
        public string AccidentConviction_PlaceOfIncident_C { get; set; }

        [JsonProperty("AccidentConviction_PlaceOfIncident_D")]
        public string AccidentConviction_PlaceOfIncident_D { get; set; }

        [JsonProperty("AccidentConviction_PlaceOfIncident_E")]
        public string AccidentConviction_PlaceOfIncident_E { get; set; }

        /// <summary>
        /// Amounts are strings, so nothing here can overflow or round: "1500.00" keeps both decimal
        /// places. Any total over slots A to E would first have to parse each value, and an unset
        /// slot arrives as null, not as zero.
        /// </summary>
        [JsonProperty("AccidentConviction_PropertyDamageAmount_A")]
        public string AccidentConviction_PropertyDamageAmount_A { get; set; }

        [JsonProperty("AccidentConviction_PropertyDamageAmount_B")]
        public string AccidentConviction_PropertyDamageAmount_B { get; set; }

        [JsonProperty("AccidentConviction_PropertyDamageAmount_C")]
        public string AccidentConviction_PropertyDamageAmount_C { get; set; }

        [JsonProperty("AccidentConviction_PropertyDamageAmount_D")]
        public string AccidentConviction_PropertyDamageAmount_D { get; set; }

        [JsonProperty("AccidentConviction_PropertyDamageAmount_E")]
        public string AccidentConviction_PropertyDamageAmount_E { get; set; }

        /// <summary>
        /// Unlike the five-slot entries above, the year count and the yes/no code have only an A
        /// slot, so each appears once in this section. A JSON key ending in _B for these names has
        /// no property to fill, and Newtonsoft's default handling of unknown members skips it.
        /// </summary>
        [JsonProperty("AccidentConviction_ViolationYearCount_A")]
        public string AccidentConviction_ViolationYearCount_A { get; set; }

        [JsonProperty("AccidentConviction_ViolationYesNoCode_A")]
        public string AccidentConviction_ViolationYesNoCode_A { get; set; }

        /// <summary>
        /// Additional interests have uneven slot counts. Full names run A through D, while account
        /// numbers, interest indicators, vehicle identifiers and mailing address parts exist only
        /// for A and B. A third or fourth name can therefore be stored with no address or interest
        /// type beside it.
        /// </summary>
        [JsonProperty("AdditionalInterest_AccountNumberIdentifier_A")]
        public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }

        [JsonProperty("AdditionalInterest_AccountNumberIdentifier_B")]
        public string AdditionalInterest_AccountNumberIdentifier_B { get; set; }

        [JsonProperty("AdditionalInterest_FullName_A")]
        public string AdditionalInterest_FullName_A { get; set; }

        [JsonProperty("AdditionalInterest_FullName_B")]
        public string AdditionalInterest_FullName_B { get; set; }

        [JsonProperty("AdditionalInterest_FullName_C")]
        public string AdditionalInterest_FullName_C { get; set; }

        [JsonProperty("AdditionalInterest_FullName_D")]
        public string AdditionalInterest_FullName_D { get; set; }

        /// <summary>
        /// Each slot carries four separate indicator strings for the kind of interest. Nothing in
        /// the class limits a slot to one of them, so two indicators set on the same slot are both
        /// stored and both serialized.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_A")]
        public string AdditionalInterest_Interest_AdditionalInsuredIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_B")]
        public string AdditionalInterest_Interest_AdditionalInsuredIndicator_B { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_A")]
        public string AdditionalInterest_Interest_LendersLossPayableIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_B")]
        public string AdditionalInterest_Interest_LendersLossPayableIndicator_B { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_A")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_B")]
        public string AdditionalInterest_Interest_LossPayeeIndicator_B { get; set; }

        /// <summary>
        /// This description goes with the Other indicator of the same suffix. The two are
        /// independent properties, so the description can be present while the indicator is null,
        /// and the reverse.
        /// </summary>
        [JsonProperty("AdditionalInterest_Interest_OtherDescription_A")]
        public string AdditionalInterest_Interest_OtherDescription_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_OtherDescription_B")]
        public string AdditionalInterest_Interest_OtherDescription_B { get; set; }

        [JsonProperty("AdditionalInterest_Interest_OtherIndicator_A")]
        public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }

        [JsonProperty("AdditionalInterest_Interest_OtherIndicator_B")]
        public string AdditionalInterest_Interest_OtherIndicator_B { get; set; }

        /// <summary>
        /// Identifier text for the item the interest refers to, kept for slots A and B. Matching it
        /// against Vehicle_ProducerIdentifier values is left to the code that reads the form.
        /// </summary>
        [JsonProperty("AdditionalInterest_Item_VehicleProducerIdentifier_A")]
        public string AdditionalInterest_Item_VehicleProducerIdentifier_A { get; set; }

        [JsonProperty("AdditionalInterest_Item_VehicleProducerIdentifier_B")]
        public string AdditionalInterest_Item_VehicleProducerIdentifier_B { get; set; }

        /// <summary>
        /// Address parts are stored separately per slot. Building a one-line address means joining
        /// CityName, LineOne, PostalCode and StateOrProvinceCode of the same suffix, and this class
        /// does no such joining.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_CityName_A")]
        public string AdditionalInterest_MailingAddress_CityName_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_CityName_B")]
        public string AdditionalInterest_MailingAddress_CityName_B { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_LineOne_A")]
        public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_LineOne_B")]
        public string AdditionalInterest_MailingAddress_LineOne_B { get; set; }

        /// <summary>
        /// Postal codes are text, so a code that begins with 0 keeps that digit, which a numeric
        /// type would drop.
        /// </summary>
        [JsonProperty("AdditionalInterest_MailingAddress_PostalCode_A")]
        public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_PostalCode_B")]
        public string AdditionalInterest_MailingAddress_PostalCode_B { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }

        [JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_B")]
        public string AdditionalInterest_MailingAddress_StateOrProvinceCode_B { get; set; }

        /// <summary>
        /// Binder values have a single A slot. Effective date, effective time and expiration date
        /// are three unrelated strings, so the class neither combines date with time nor checks
        /// that expiration comes after the effective date.
        /// </summary>
        [JsonProperty("Binder_EffectiveDate_A")]
        public string Binder_EffectiveDate_A { get; set; }

        [JsonProperty("Binder_EffectiveTime_A")]
        public string Binder_EffectiveTime_A { get; set; }

        [JsonProperty("Binder_ExpirationDate_A")]
        public string Binder_ExpirationDate_A { get; set; }

        /// <summary>
        /// Midnight and noon expiration are two independent indicator strings. Both, either or
        /// neither may be set, and the class reports whatever it was given without choosing between
        /// them.
        /// </summary>
        [JsonProperty("Binder_MidnightExpirationTimeIndicator_A")]
        public string Binder_MidnightExpirationTimeIndicator_A { get; set; }

        [JsonProperty("Binder_NoonExpirationTimeIndicator_A")]
        public string Binder_NoonExpirationTimeIndicator_A { get; set; }

        /// <summary>
        /// Setting this indicator does not clear the binder dates or any other binder field,
        /// because no property in this class has logic in its accessors.
        /// </summary>
        [JsonProperty("Binder_NotBoundIndicator_A")]
        public string Binder_NotBoundIndicator_A { get; set; }

        /// <summary>
        /// Driver details run across six slots, suffixes A through F, one property per detail per
        /// slot. The shared suffix across Driver_BirthDate, Driver_GivenName, Driver_Surname and
        /// the rest is the only link between them. Adding a seventh driver would mean adding a G
        /// property, with its matching JsonProperty key, for every driver detail.
        /// </summary>
        [JsonProperty("Driver_AccidentPreventionCourseDate_A")]
        public string Driver_AccidentPreventionCourseDate_A { get; set; }

        [JsonProperty("Driver_AccidentPreventionCourseDate_B")]
        public string Driver_AccidentPreventionCourseDate_B { get; set; }

        [JsonProperty("Driver_AccidentPreventionCourseDate_C")]
        public string Driver_AccidentPreventionCourseDate_C { get; set; }

        [JsonProperty("Driver_AccidentPreventionCourseDate_D")]
        public string Driver_AccidentPreventionCourseDate_D { get; set; }

        [JsonProperty("Driver_AccidentPreventionCourseDate_E")]
        public string Driver_AccidentPreventionCourseDate_E { get; set; }

        [JsonProperty("Driver_AccidentPreventionCourseDate_F")]
        public string Driver_AccidentPreventionCourseDate_F { get; set; }

        /// <summary>
        /// Birth date text only. No age is derived here, so any rule that depends on age has to
        /// parse this string elsewhere first.
        /// </summary>
        [JsonProperty("Driver_BirthDate_A")]
        public string Driver_BirthDate_A { get; set; }

        [JsonProperty("Driver_BirthDate_B")]
        public string Driver_BirthDate_B { get; set; }

        [JsonProperty("Driver_BirthDate_C")]
        public string Driver_BirthDate_C { get; set; }

        [JsonProperty("Driver_BirthDate_D")]
        public string Driver_BirthDate_D { get; set; }

        [JsonProperty("Driver_BirthDate_E")]
        public string Driver_BirthDate_E { get; set; }

        [JsonProperty("Driver_BirthDate_F")]
        public string Driver_BirthDate_F { get; set; }

        /// <summary>
        /// A per-driver indicator kept as a string. The class accepts any token the JSON supplies
        /// and does not map it to a boolean.
        /// </summary>
        [JsonProperty("Driver_DistantStudentIndicator_A")]
        public string Driver_DistantStudentIndicator_A { get; set; }

        [JsonProperty("Driver_DistantStudentIndicator_B")]
        public string Driver_DistantStudentIndicator_B { get; set; }

        [JsonProperty("Driver_DistantStudentIndicator_C")]
        public string Driver_DistantStudentIndicator_C { get; set; }

        [JsonProperty("Driver_DistantStudentIndicator_D")]
        public string Driver_DistantStudentIndicator_D { get; set; }

        [JsonProperty("Driver_DistantStudentIndicator_E")]
        public string Driver_DistantStudentIndicator_E { get; set; }

        [JsonProperty("Driver_DistantStudentIndicator_F")]
        public string Driver_DistantStudentIndicator_F { get; set; }

        /// <summary>
        /// These are six separate strings rather than a collection, so a loop over drivers cannot
        /// index into them. Callers reach each slot by its property name or by its JSON key.
        /// </summary>
        [JsonProperty("Driver_DriverTrainingCreditIndicator_A")]
        public string Driver_DriverTrainingCreditIndicator_A { get; set; }

        [JsonProperty("Driver_DriverTrainingCreditIndicator_B")]
        public string Driver_DriverTrainingCreditIndicator_B { get; set; }

        [JsonProperty("Driver_DriverTrainingCreditIndicator_C")]
        public string Driver_DriverTrainingCreditIndicator_C { get; set; }

        [JsonProperty("Driver_DriverTrainingCreditIndicator_D")]
        public string Driver_DriverTrainingCreditIndicator_D { get; set; }

        [JsonProperty("Driver_DriverTrainingCreditIndicator_E")]
        public string Driver_DriverTrainingCreditIndicator_E { get; set; }

        [JsonProperty("Driver_DriverTrainingCreditIndicator_F")]
        public string Driver_DriverTrainingCreditIndicator_F { get; set; }

        /// <summary>
        /// Financial responsibility filing data exists only for the A slot, so it holds at most one
        /// filing however many of the six driver slots are filled. The reason and the original
        /// filing date are separate strings.
        /// </summary>
        [JsonProperty("Driver_FinancialResponsibilityFiling_FilingReasonDescription_A")]
        public string Driver_FinancialResponsibilityFiling_FilingReasonDescription_A { get; set; }

        [JsonProperty("Driver_FinancialResponsibilityFiling_OriginalFilingDate_A")]
        public string Driver_FinancialResponsibilityFiling_OriginalFilingDate_A { get; set; }

        /// <summary>
        /// Gender code text per driver. The class defines no allowed set of codes, so an unexpected
        /// value passes through unchanged.
        /// </summary>
        [JsonProperty("Driver_GenderCode_A")]
        public string Driver_GenderCode_A { get; set; }

        [JsonProperty("Driver_GenderCode_B")]
        public string Driver_GenderCode_B { get; set; }

        [JsonProperty("Driver_GenderCode_C")]
        public string Driver_GenderCode_C { get; set; }

        [JsonProperty("Driver_GenderCode_D")]
        public string Driver_GenderCode_D { get; set; }

        [JsonProperty("Driver_GenderCode_E")]
        public string Driver_GenderCode_E { get; set; }

        [JsonProperty("Driver_GenderCode_F")]
        public string Driver_GenderCode_F { get; set; }

        /// <summary>
        /// A driver's given name, other given name initial and surname sit in three properties with
        /// the same suffix. No full-name property combines them.
        /// </summary>
        [JsonProperty("Driver_GivenName_A")]
        public string Driver_GivenName_A { get; set; }

        [JsonProperty("Driver_GivenName_B")]
        public string Driver_GivenName_B { get; set; }

        [JsonProperty("Driver_GivenName_C")]
        public string Driver_GivenName_C { get; set; }

        [JsonProperty("Driver_GivenName_D")]
        public string Driver_GivenName_D { get; set; }

        [JsonProperty("Driver_GivenName_E")]
        public string Driver_GivenName_E { get; set; }

        [JsonProperty("Driver_GivenName_F")]
        public string Driver_GivenName_F { get; set; }

        /// <summary>
        /// The good student indicator is per driver. The separate attachment indicator for a good
        /// student certificate further down is not linked to these six values by any code here.
        /// </summary>
        [JsonProperty("Driver_GoodStudentIndicator_A")]
        public string Driver_GoodStudentIndicator_A { get; set; }

        [JsonProperty("Driver_GoodStudentIndicator_B")]
        public string Driver_GoodStudentIndicator_B { get; set; }

        [JsonProperty("Driver_GoodStudentIndicator_C")]
        public string Driver_GoodStudentIndicator_C { get; set; }

        [JsonProperty("Driver_GoodStudentIndicator_D")]
        public string Driver_GoodStudentIndicator_D { get; set; }

        [JsonProperty("Driver_GoodStudentIndicator_E")]
        public string Driver_GoodStudentIndicator_E { get; set; }

        [JsonProperty("Driver_GoodStudentIndicator_F")]
        public string Driver_GoodStudentIndicator_F { get; set; }

        /// <summary>
        /// Licensed date and licensed state share a suffix with the other driver details. Both are
        /// text, so a two-letter state code and a full state name are accepted alike.
        /// </summary>
        [JsonProperty("Driver_LicensedDate_A")]
        public string Driver_LicensedDate_A { get; set; }

        [JsonProperty("Driver_LicensedDate_B")]
        public string Driver_LicensedDate_B { get; set; }

        [JsonProperty("Driver_LicensedDate_C")]
        public string Driver_LicensedDate_C { get; set; }

        [JsonProperty("Driver_LicensedDate_D")]
        public string Driver_LicensedDate_D { get; set; }

        [JsonProperty("Driver_LicensedDate_E")]
        public string Driver_LicensedDate_E { get; set; }

        [JsonProperty("Driver_LicensedDate_F")]
        public string Driver_LicensedDate_F { get; set; }

        /// <summary>
        /// State codes are not checked against any list. An unrecognised value is stored and
        /// serialized like any other string.
        /// </summary>
        [JsonProperty("Driver_LicensedStateOrProvinceCode_A")]
        public string Driver_LicensedStateOrProvinceCode_A { get; set; }

        [JsonProperty("Driver_LicensedStateOrProvinceCode_B")]
        public string Driver_LicensedStateOrProvinceCode_B { get; set; }

        [JsonProperty("Driver_LicensedStateOrProvinceCode_C")]
        public string Driver_LicensedStateOrProvinceCode_C { get; set; }

        [JsonProperty("Driver_LicensedStateOrProvinceCode_D")]
        public string Driver_LicensedStateOrProvinceCode_D { get; set; }

        [JsonProperty("Driver_LicensedStateOrProvinceCode_E")]
        public string Driver_LicensedStateOrProvinceCode_E { get; set; }

        [JsonProperty("Driver_LicensedStateOrProvinceCode_F")]
        public string Driver_LicensedStateOrProvinceCode_F { get; set; }

        /// <summary>
        /// License number text per driver, stored exactly as received, including any spaces or
        /// dashes in the input.
        /// </summary>
        [JsonProperty("Driver_LicenseNumberIdentifier_A")]
        public string Driver_LicenseNumberIdentifier_A { get; set; }

        [JsonProperty("Driver_LicenseNumberIdentifier_B")]
        public string Driver_LicenseNumberIdentifier_B { get; set; }

        [JsonProperty("Driver_LicenseNumberIdentifier_C")]
        public string Driver_LicenseNumberIdentifier_C { get; set; }

        [JsonProperty("Driver_LicenseNumberIdentifier_D")]
        public string Driver_LicenseNumberIdentifier_D { get; set; }

        [JsonProperty("Driver_LicenseNumberIdentifier_E")]
        public string Driver_LicenseNumberIdentifier_E { get; set; }

        [JsonProperty("Driver_LicenseNumberIdentifier_F")]
        public string Driver_LicenseNumberIdentifier_F { get; set; }

        /// <summary>
        /// Suspension start, end and reinstatement dates and a description exist only for slot A,
        /// so one suspension record can be held. The three dates are not compared with each other
        /// here.
        /// </summary>
        [JsonProperty("Driver_LicenseSuspension_EndDate_A")]
        public string Driver_LicenseSuspension_EndDate_A { get; set; }

        [JsonProperty("Driver_LicenseSuspension_ReinstatementDate_A")]
        public string Driver_LicenseSuspension_ReinstatementDate_A { get; set; }

        [JsonProperty("Driver_LicenseSuspension_StartDate_A")]
        public string Driver_LicenseSuspension_StartDate_A { get; set; }

        [JsonProperty("Driver_LicenseSuspension_SuspensionDescription_A")]
        public string Driver_LicenseSuspension_SuspensionDescription_A { get; set; }

        /// <summary>
        /// Marital status code per driver, with no enumeration behind it. The set of valid codes is
        /// whatever the reader of these properties expects.
        /// </summary>
        [JsonProperty("Driver_MaritalStatusCode_A")]
        public string Driver_MaritalStatusCode_A { get; set; }

        [JsonProperty("Driver_MaritalStatusCode_B")]
        public string Driver_MaritalStatusCode_B { get; set; }

        [JsonProperty("Driver_MaritalStatusCode_C")]
        public string Driver_MaritalStatusCode_C { get; set; }

        [JsonProperty("Driver_MaritalStatusCode_D")]
        public string Driver_MaritalStatusCode_D { get; set; }

        [JsonProperty("Driver_MaritalStatusCode_E")]
        public string Driver_MaritalStatusCode_E { get; set; }

        [JsonProperty("Driver_MaritalStatusCode_F")]
        public string Driver_MaritalStatusCode_F { get; set; }

        /// <summary>
        /// The military base address and military details are single-slot A properties. The address
        /// uses City rather than the CityName part used by the other address groups, and its JSON
        /// key follows that spelling, so a key ending in CityName_A would not fill it.
        /// </summary>
        [JsonProperty("Driver_MilitaryBaseAddress_City_A")]
        public string Driver_MilitaryBaseAddress_City_A { get; set; }

        [JsonProperty("Driver_MilitaryBaseAddress_CountryCode_A")]
        public string Driver_MilitaryBaseAddress_CountryCode_A { get; set; }

        [JsonProperty("Driver_MilitaryBaseAddress_LineOne_A")]
        public string Driver_MilitaryBaseAddress_LineOne_A { get; set; }

        [JsonProperty("Driver_MilitaryBaseAddress_PostalCode_A")]
        public string Driver_MilitaryBaseAddress_PostalCode_A { get; set; }

        [JsonProperty("Driver_MilitaryBaseAddress_StateOrProvinceCode_A")]
        public string Driver_MilitaryBaseAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// Branch name, rank and vehicle-at-base code appear once on the form, not once per driver,
        /// because no B to F versions are declared.
        /// </summary>
        [JsonProperty("Driver_Military_BranchName_A")]
        public string Driver_Military_BranchName_A { get; set; }

        [JsonProperty("Driver_Military_Rank_A")]
        public string Driver_Military_Rank_A { get; set; }

        [JsonProperty("Driver_Military_VehicleAtBaseCode_A")]
        public string Driver_Military_VehicleAtBaseCode_A { get; set; }

        /// <summary>
        /// Occupation text per driver, kept apart from the two Employer slots below. This class
        /// does not record which employer belongs to which driver.
        /// </summary>
        [JsonProperty("Driver_Occupation_A")]
        public string Driver_Occupation_A { get; set; }

        [JsonProperty("Driver_Occupation_B")]
        public string Driver_Occupation_B { get; set; }

        [JsonProperty("Driver_Occupation_C")]
        public string Driver_Occupation_C { get; set; }

        [JsonProperty("Driver_Occupation_D")]
        public string Driver_Occupation_D { get; set; }

        [JsonProperty("Driver_Occupation_E")]
        public string Driver_Occupation_E { get; set; }

        [JsonProperty("Driver_Occupation_F")]
        public string Driver_Occupation_F { get; set; }

        /// <summary>
        /// The initial is a string of any length. Nothing limits it to one character.
        /// </summary>
        [JsonProperty("Driver_OtherGivenNameInitial_A")]
        public string Driver_OtherGivenNameInitial_A { get; set; }

        [JsonProperty("Driver_OtherGivenNameInitial_B")]
        public string Driver_OtherGivenNameInitial_B { get; set; }

        [JsonProperty("Driver_OtherGivenNameInitial_C")]
        public string Driver_OtherGivenNameInitial_C { get; set; }

        [JsonProperty("Driver_OtherGivenNameInitial_D")]
        public string Driver_OtherGivenNameInitial_D { get; set; }

        [JsonProperty("Driver_OtherGivenNameInitial_E")]
        public string Driver_OtherGivenNameInitial_E { get; set; }

        [JsonProperty("Driver_OtherGivenNameInitial_F")]
        public string Driver_OtherGivenNameInitial_F { get; set; }

        /// <summary>
        /// Special equipment and treatment descriptions appear only for slot A, so one physical
        /// impairment entry can be stored.
        /// </summary>
        [JsonProperty("Driver_PhysicalImpairment_SpecialEquipmentDescription_A")]
        public string Driver_PhysicalImpairment_SpecialEquipmentDescription_A { get; set; }

        [JsonProperty("Driver_PhysicalImpairment_TreatmentDescription_A")]
        public string Driver_PhysicalImpairment_TreatmentDescription_A { get; set; }

        /// <summary>
        /// Driver producer identifiers come in pairs, A with A1 through F with F1. The digit is
        /// part of both the property name and the JSON key, so A1 is a separate value from A and is
        /// never filled from it.
        /// </summary>
        [JsonProperty("Driver_ProducerIdentifier_A")]
        public string Driver_ProducerIdentifier_A { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_A1")]
        public string Driver_ProducerIdentifier_A1 { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_B")]
        public string Driver_ProducerIdentifier_B { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_B1")]
        public string Driver_ProducerIdentifier_B1 { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_C")]
        public string Driver_ProducerIdentifier_C { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_C1")]
        public string Driver_ProducerIdentifier_C1 { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_D")]
        public string Driver_ProducerIdentifier_D { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_D1")]
        public string Driver_ProducerIdentifier_D1 { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_E")]
        public string Driver_ProducerIdentifier_E { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_E1")]
        public string Driver_ProducerIdentifier_E1 { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_F")]
        public string Driver_ProducerIdentifier_F { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_F1")]
        public string Driver_ProducerIdentifier_F1 { get; set; }

        /// <summary>
        /// After the pairs, single-letter identifiers continue from H through Q, ten properties in
        /// all. A JSON key Driver_ProducerIdentifier_G matches no property here and is skipped when
        /// deserializing under default settings.
        /// </summary>
        [JsonProperty("Driver_ProducerIdentifier_H")]
        public string Driver_ProducerIdentifier_H { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_I")]
        public string Driver_ProducerIdentifier_I { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_J")]
        public string Driver_ProducerIdentifier_J { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_K")]
        public string Driver_ProducerIdentifier_K { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_L")]
        public string Driver_ProducerIdentifier_L { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_M")]
        public string Driver_ProducerIdentifier_M { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_N")]
        public string Driver_ProducerIdentifier_N { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_O")]
        public string Driver_ProducerIdentifier_O { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_P")]
        public string Driver_ProducerIdentifier_P { get; set; }

        [JsonProperty("Driver_ProducerIdentifier_Q")]
        public string Driver_ProducerIdentifier_Q { get; set; }

        /// <summary>
        /// Answers about declined coverage and missing liability insurance are descriptions held
        /// once for the form, in slot A.
        /// </summary>
        [JsonProperty("Driver_Question_CoverageDeclinedReasonDescription_A")]
        public string Driver_Question_CoverageDeclinedReasonDescription_A { get; set; }

        [JsonProperty("Driver_Question_NoLiabilityInsuranceDescription_A")]
        public string Driver_Question_NoLiabilityInsuranceDescription_A { get; set; }

        /// <summary>
        /// Other losses use two slots, A and B, each with a cost amount and a description of the
        /// same suffix. The amount is text, so a figure such as "2500" is not added to the other
        /// slot or to the accident property damage amounts.
        /// </summary>
        [JsonProperty("Driver_Question_OtherLossesIncurredCostAmount_A")]
        public string Driver_Question_OtherLossesIncurredCostAmount_A { get; set; }

        [JsonProperty("Driver_Question_OtherLossesIncurredCostAmount_B")]
        public string Driver_Question_OtherLossesIncurredCostAmount_B { get; set; }

        [JsonProperty("Driver_Question_OtherLossesIncurredDescription_A")]
        public string Driver_Question_OtherLossesIncurredDescription_A { get; set; }

        [JsonProperty("Driver_Question_OtherLossesIncurredDescription_B")]
        public string Driver_Question_OtherLossesIncurredDescription_B { get; set; }

        /// <summary>
        /// Relationship code per driver, stored as text like the other codes, with no lookup done
        /// here.
        /// </summary>
        [JsonProperty("Driver_RelationshipCode_A")]
        public string Driver_RelationshipCode_A { get; set; }

        [JsonProperty("Driver_RelationshipCode_B")]
        public string Driver_RelationshipCode_B { get; set; }

        [JsonProperty("Driver_RelationshipCode_C")]
        public string Driver_RelationshipCode_C { get; set; }

        [JsonProperty("Driver_RelationshipCode_D")]
        public string Driver_RelationshipCode_D { get; set; }

        [JsonProperty("Driver_RelationshipCode_E")]
        public string Driver_RelationshipCode_E { get; set; }

        [JsonProperty("Driver_RelationshipCode_F")]
        public string Driver_RelationshipCode_F { get; set; }

        /// <summary>
        /// Surname, given name and initial can be filled independently, so a slot with a surname
        /// but no given name is stored as it is.
        /// </summary>
        [JsonProperty("Driver_Surname_A")]
        public string Driver_Surname_A { get; set; }

        [JsonProperty("Driver_Surname_B")]
        public string Driver_Surname_B { get; set; }

        [JsonProperty("Driver_Surname_C")]
        public string Driver_Surname_C { get; set; }

        [JsonProperty("Driver_Surname_D")]
        public string Driver_Surname_D { get; set; }

        [JsonProperty("Driver_Surname_E")]
        public string Driver_Surname_E { get; set; }

        [JsonProperty("Driver_Surname_F")]
        public string Driver_Surname_F { get; set; }

        /// <summary>
        /// Tax identifier text per driver, kept as received. The class applies no formatting or
        /// length check, so separators in the input stay in the value.
        /// </summary>
        [JsonProperty("Driver_TaxIdentifier_A")]
        public string Driver_TaxIdentifier_A { get; set; }

        [JsonProperty("Driver_TaxIdentifier_B")]
        public string Driver_TaxIdentifier_B { get; set; }

        [JsonProperty("Driver_TaxIdentifier_C")]
        public string Driver_TaxIdentifier_C { get; set; }

        [JsonProperty("Driver_TaxIdentifier_D")]
        public string Driver_TaxIdentifier_D { get; set; }

        [JsonProperty("Driver_TaxIdentifier_E")]
        public string Driver_TaxIdentifier_E { get; set; }

        [JsonProperty("Driver_TaxIdentifier_F")]
        public string Driver_TaxIdentifier_F { get; set; }

        /// <summary>
        /// Employer name, phone and physical address have two slots, A and B, independent of the
        /// six driver slots. The two NamedInsured employer year counts further down also use A and
        /// B, and only the matching suffix relates them.
        /// </summary>
        [JsonProperty("Employer_FullName_A")]
        public string Employer_FullName_A { get; set; }

        [JsonProperty("Employer_FullName_B")]
        public string Employer_FullName_B { get; set; }

        /// <summary>
        /// Phone numbers are strings, so formatting characters such as parentheses or dashes are
        /// kept, and nothing checks the digit count.
        /// </summary>
        [JsonProperty("Employer_PhoneNumber_A")]
        public string Employer_PhoneNumber_A { get; set; }

        [JsonProperty("Employer_PhoneNumber_B")]
        public string Employer_PhoneNumber_B { get; set; }

        [JsonProperty("Employer_PhysicalAddress_CityName_A")]
        public string Employer_PhysicalAddress_CityName_A { get; set; }

        [JsonProperty("Employer_PhysicalAddress_CityName_B")]
        public string Employer_PhysicalAddress_CityName_B { get; set; }

        [JsonProperty("Employer_PhysicalAddress_LineOne_A")]
        public string Employer_PhysicalAddress_LineOne_A { get; set; }

        [JsonProperty("Employer_PhysicalAddress_LineOne_B")]
        public string Employer_PhysicalAddress_LineOne_B { get; set; }

        [JsonProperty("Employer_PhysicalAddress_PostalCode_A")]
        public string Employer_PhysicalAddress_PostalCode_A { get; set; }

        [JsonProperty("Employer_PhysicalAddress_PostalCode_B")]
        public string Employer_PhysicalAddress_PostalCode_B { get; set; }

        [JsonProperty("Employer_PhysicalAddress_StateOrProvinceCode_A")]
        public string Employer_PhysicalAddress_StateOrProvinceCode_A { get; set; }

        [JsonProperty("Employer_PhysicalAddress_StateOrProvinceCode_B")]
        public string Employer_PhysicalAddress_StateOrProvinceCode_B { get; set; }

        /// <summary>
        /// Completion date and edition identifier describe the form as a whole and have a single A
        /// slot each. The edition text is not compared with FormId.
        /// </summary>
        [JsonProperty("Form_CompletionDate_A")]
        public string Form_CompletionDate_A { get; set; }

        [JsonProperty("Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }

        /// <summary>
        /// Insurer values are single-slot. The NAIC code is text, so a code that starts with a zero
        /// keeps it.
        /// </summary>
        [JsonProperty("Insurer_FullName_A")]
        public string Insurer_FullName_A { get; set; }

        [JsonProperty("Insurer_NAICCode_A")]
        public string Insurer_NAICCode_A { get; set; }

        [JsonProperty("Insurer_ProducerIdentifier_A")]
        public string Insurer_ProducerIdentifier_A { get; set; }

        [JsonProperty("Insurer_ProductCode_A")]
        public string Insurer_ProductCode_A { get; set; }

        [JsonProperty("Insurer_SubProducerIdentifier_A")]
        public string Insurer_SubProducerIdentifier_A { get; set; }

        /// <summary>
        /// Locations use three slots, A to C, for city, county, line one, postal code and state.
        /// Location producer identifiers run from A to G, seven in all, so an identifier with
        /// suffix D to G has no address properties of the same suffix.
        /// </summary>
        [JsonProperty("Location_PhysicalAddress_CityName_A")]
        public string Location_PhysicalAddress_CityName_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_CityName_B")]
        public string Location_PhysicalAddress_CityName_B { get; set; }

        [JsonProperty("Location_PhysicalAddress_CityName_C")]
        public string Location_PhysicalAddress_CityName_C { get; set; }

        [JsonProperty("Location_PhysicalAddress_CountyName_A")]
        public string Location_PhysicalAddress_CountyName_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_CountyName_B")]
        public string Location_PhysicalAddress_CountyName_B { get; set; }

        [JsonProperty("Location_PhysicalAddress_CountyName_C")]
        public string Location_PhysicalAddress_CountyName_C { get; set; }

        [JsonProperty("Location_PhysicalAddress_LineOne_A")]
        public string Location_PhysicalAddress_LineOne_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_LineOne_B")]
        public string Location_PhysicalAddress_LineOne_B { get; set; }

        [JsonProperty("Location_PhysicalAddress_LineOne_C")]
        public string Location_PhysicalAddress_LineOne_C { get; set; }

        [JsonProperty("Location_PhysicalAddress_PostalCode_A")]
        public string Location_PhysicalAddress_PostalCode_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_PostalCode_B")]
        public string Location_PhysicalAddress_PostalCode_B { get; set; }

        [JsonProperty("Location_PhysicalAddress_PostalCode_C")]
        public string Location_PhysicalAddress_PostalCode_C { get; set; }

        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_A")]
        public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }

        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_B")]
        public string Location_PhysicalAddress_StateOrProvinceCode_B { get; set; }

        [JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_C")]
        public string Location_PhysicalAddress_StateOrProvinceCode_C { get; set; }

        /// <summary>
        /// These identifiers are text and are not checked against the other producer identifier
        /// groups in the class.
        /// </summary>
        [JsonProperty("Location_ProducerIdentifier_A")]
        public string Location_ProducerIdentifier_A { get; set; }

        [JsonProperty("Location_ProducerIdentifier_B")]
        public string Location_ProducerIdentifier_B { get; set; }

        [JsonProperty("Location_ProducerIdentifier_C")]
        public string Location_ProducerIdentifier_C { get; set; }

        [JsonProperty("Location_ProducerIdentifier_D")]
        public string Location_ProducerIdentifier_D { get; set; }

        [JsonProperty("Location_ProducerIdentifier_E")]
        public string Location_ProducerIdentifier_E { get; set; }

        [JsonProperty("Location_ProducerIdentifier_F")]
        public string Location_ProducerIdentifier_F { get; set; }

        [JsonProperty("Location_ProducerIdentifier_G")]
        public string Location_ProducerIdentifier_G { get; set; }

        /// <summary>
        /// Current and previous employer year counts for A and B are strings, so "3" and "03" are
        /// different values to any code that compares them as text.
        /// </summary>
        [JsonProperty("NamedInsured_CurrentEmployerYearCount_A")]
        public string NamedInsured_CurrentEmployerYearCount_A { get; set; }

        [JsonProperty("NamedInsured_CurrentEmployerYearCount_B")]
        public string NamedInsured_CurrentEmployerYearCount_B { get; set; }

        /// <summary>
        /// The named insured's full name is a single string. The only other named-insured name
        /// property is Initials_B, which has no A counterpart, and neither is filled from the
        /// other.
        /// </summary>
        [JsonProperty("NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }

        [JsonProperty("NamedInsured_Initials_B")]
        public string NamedInsured_Initials_B { get; set; }

        /// <summary>
        /// KnownByProducer is held as text like the indicators, although its name has no Indicator
        /// part. Its allowed values are not defined in this class.
        /// </summary>
        [JsonProperty("NamedInsured_KnownByProducer_A")]
        public string NamedInsured_KnownByProducer_A { get; set; }

        /// <summary>
        /// The named insured mailing address includes LineTwo, which the additional interest and
        /// employer addresses lack. When values are copied between these groups, the other groups
        /// have no place for LineTwo.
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

        [JsonProperty("NamedInsured_PhysicalAddress_CountyName_A")]
        public string NamedInsured_PhysicalAddress_CountyName_A { get; set; }

        [JsonProperty("NamedInsured_PreviousEmployerYearCount_A")]
        public string NamedInsured_PreviousEmployerYearCount_A { get; set; }

        [JsonProperty("NamedInsured_PreviousEmployerYearCount_B")]
        public string NamedInsured_PreviousEmployerYearCount_B { get; set; }

        /// <summary>
        /// A single primary phone string for the named insured, with no format check.
        /// </summary>
        [JsonProperty("NamedInsured_Primary_PhoneNumber_A")]
        public string NamedInsured_Primary_PhoneNumber_A { get; set; }

        /// <summary>
        /// Signature and signature date are plain strings. The class holds whatever text stands for
        /// the signature and does not check that a date comes with it.
        /// </summary>
        [JsonProperty("NamedInsured_SignatureDate_A")]
        public string NamedInsured_SignatureDate_A { get; set; }

        [JsonProperty("NamedInsured_Signature_A")]
        public string NamedInsured_Signature_A { get; set; }

        /// <summary>
        /// Other insurance has the insurer name and NAIC code only in slot A, while policy numbers
        /// run from A to C.
        /// </summary>
        [JsonProperty("OtherInsurance_InsurerFullName_A")]
        public string OtherInsurance_InsurerFullName_A { get; set; }

        [JsonProperty("OtherInsurance_NAICCode_A")]
        public string OtherInsurance_NAICCode_A { get; set; }

        [JsonProperty("OtherInsurance_PolicyNumberIdentifier_A")]
        public string OtherInsurance_PolicyNumberIdentifier_A { get; set; }

        [JsonProperty("OtherInsurance_PolicyNumberIdentifier_B")]
        public string OtherInsurance_PolicyNumberIdentifier_B { get; set; }

        [JsonProperty("OtherInsurance_PolicyNumberIdentifier_C")]
        public string OtherInsurance_PolicyNumberIdentifier_C { get; set; }

        /// <summary>
        /// Line of business codes exist for two other policies, A and B, but the named insured name
        /// for other policies has only slot A.
        /// </summary>
        [JsonProperty("OtherPolicy_LineOfBusinessCode_A")]
        public string OtherPolicy_LineOfBusinessCode_A { get; set; }

        [JsonProperty("OtherPolicy_LineOfBusinessCode_B")]
        public string OtherPolicy_LineOfBusinessCode_B { get; set; }

        [JsonProperty("OtherPolicy_NamedInsured_FullName_A")]
        public string OtherPolicy_NamedInsured_FullName_A { get; set; }

        /// <summary>
        /// Question code properties keep their short code names as given. Each holds the answer
        /// text for one question, and no question text or set of answers is defined here.
        /// </summary>
        [JsonProperty("PersonalDriver_Question_AAICode_A")]
        public string PersonalDriver_Question_AAICode_A { get; set; }

        [JsonProperty("PersonalDriver_Question_AAJCode_A")]
        public string PersonalDriver_Question_AAJCode_A { get; set; }

        [JsonProperty("PersonalDriver_Question_ABACode_A")]
        public string PersonalDriver_Question_ABACode_A { get; set; }

        [JsonProperty("PersonalDriver_Question_ABBCode_A")]
        public string PersonalDriver_Question_ABBCode_A { get; set; }

        [JsonProperty("PersonalDriver_Question_KAACode_A")]
        public string PersonalDriver_Question_KAACode_A { get; set; }

        /// <summary>
        /// Explanation strings hold free text once per form. No code ties them to the question code
        /// properties.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_AgentInspectedVehicleExplanation_A")]
        public string PersonalVehicleLineOfBusiness_AgentInspectedVehicleExplanation_A { get; set; }

        /// <summary>
        /// The JSON key in the attribute is what input must spell exactly. The C# name can change
        /// without affecting binding as long as the attribute string stays the same.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_AnyDriverListedOnApplicationFiftyFiveOrOlderCompletedMotorVehicleAccidentPreventionCourseExplanation_A")]
        public string PersonalVehicleLineOfBusiness_AnyDriverListedOnApplicationFiftyFiveOrOlderCompletedMotorVehicleAccidentPreventionCourseExplanation_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_ApplicantOrDriverForeclosureRepossessionBankruptcyExplanation_A")]
        public string PersonalVehicleLineOfBusiness_ApplicantOrDriverForeclosureRepossessionBankruptcyExplanation_A { get; set; }

        /// <summary>
        /// Attachment indicators are one string each, in slot A. Several can be set at once, and
        /// none of them carries or checks an actual attached file.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_AntiTheftDeviceCertificateIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_AntiTheftDeviceCertificateIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_AssignedRiskApplicationIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_AssignedRiskApplicationIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_BillOfSaleIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_BillOfSaleIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_DriverTrainingCertificateIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_DriverTrainingCertificateIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_GoodStudentCertificateIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_GoodStudentCertificateIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_MedicalStatementIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_MedicalStatementIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_MVRIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_MVRIndicator_A { get; set; }

        /// <summary>
        /// Two free-form attachment entries, A and B. Each pairs a description with an Other
        /// indicator of the same suffix, and only the shared suffix links them.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_OtherDescription_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_OtherDescription_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_OtherDescription_B")]
        public string PersonalVehicleLineOfBusiness_Attachment_OtherDescription_B { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_OtherIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_OtherIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_OtherIndicator_B")]
        public string PersonalVehicleLineOfBusiness_Attachment_OtherIndicator_B { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_PhotographIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_PhotographIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_StateSupplementIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_StateSupplementIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Attachment_YoungDriverQuestionnaireIndicator_A")]
        public string PersonalVehicleLineOfBusiness_Attachment_YoungDriverQuestionnaireIndicator_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_BrokeredBusinessToAgentExplanation_A")]
        public string PersonalVehicleLineOfBusiness_BrokeredBusinessToAgentExplanation_A { get; set; }

        /// <summary>
        /// Household vehicle count is text and is not compared with the vehicle slots below. A
        /// count of "6" can sit beside only four vehicles' worth of premium data.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_HouseholdVehicleCount_A")]
        public string PersonalVehicleLineOfBusiness_HouseholdVehicleCount_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_InsuranceTransferredWithinAgencyExplanation_A")]
        public string PersonalVehicleLineOfBusiness_InsuranceTransferredWithinAgencyExplanation_A { get; set; }

        /// <summary>
        /// A code property kept under its short name. The value is text with no lookup.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_KAECode_A")]
        public string PersonalVehicleLineOfBusiness_KAECode_A { get; set; }

        /// <summary>
        /// This indicator does not copy or clear any mailing address property. Both address sets
        /// stay as they were assigned.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_MailingAddress_SameAsPhysicalAddressIndicator_A")]
        public string PersonalVehicleLineOfBusiness_MailingAddress_SameAsPhysicalAddressIndicator_A { get; set; }

        /// <summary>
        /// Answers to the vehicle line of business questions, one string per question code and one
        /// slot each.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ABJCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ABJCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ACBCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ACBCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ACCCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ACCCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ACHCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ACHCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ACICode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ACICode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ACJCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ACJCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_ADACode_A")]
        public string PersonalVehicleLineOfBusiness_Question_ADACode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_KACCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_KACCode_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_Question_KADCode_A")]
        public string PersonalVehicleLineOfBusiness_Question_KADCode_A { get; set; }

        /// <summary>
        /// Remark text is declared for suffixes A and C only. A RemarkText_B key in the input has
        /// no property to fill.
        /// </summary>
        [JsonProperty("PersonalVehicleLineOfBusiness_RemarkText_A")]
        public string PersonalVehicleLineOfBusiness_RemarkText_A { get; set; }

        [JsonProperty("PersonalVehicleLineOfBusiness_RemarkText_C")]
        public string PersonalVehicleLineOfBusiness_RemarkText_C { get; set; }

        /// <summary>
        /// The PersonalVehicle question codes AAI and ABA share their code part with PersonalDriver
        /// question properties above. The different prefix makes them different JSON keys and
        /// separate values.
        /// </summary>
        [JsonProperty("PersonalVehicle_Question_AAHCode_A")]
        public string PersonalVehicle_Question_AAHCode_A { get; set; }

        [JsonProperty("PersonalVehicle_Question_AAICode_A")]
        public string PersonalVehicle_Question_AAICode_A { get; set; }

        [JsonProperty("PersonalVehicle_Question_ABACode_A")]
        public string PersonalVehicle_Question_ABACode_A { get; set; }

        /// <summary>
        /// Policy billing account, dates and number are single-slot strings. Effective and
        /// expiration dates are not compared, so an expiration earlier than the effective date is
        /// stored unchanged.
        /// </summary>
        [JsonProperty("Policy_BillingAccountIdentifier_A")]
        public string Policy_BillingAccountIdentifier_A { get; set; }

        [JsonProperty("Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }

        [JsonProperty("Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }

        /// <summary>
        /// The mail-to-named-insured and mail-to-producer indicators are independent. The class
        /// does not require exactly one of them to be set.
        /// </summary>
        [JsonProperty("Policy_MailToNamedInsuredIndicator_A")]
        public string Policy_MailToNamedInsuredIndicator_A { get; set; }

        [JsonProperty("Policy_MailToProducerIndicator_A")]
        public string Policy_MailToProducerIndicator_A { get; set; }

        /// <summary>
        /// Deposit, estimated total and policy fee are separate amount strings. The estimated total
        /// is not computed from vehicle premiums or the fee here: a fee of "25" and a total of
        /// "1000" are stored exactly as supplied, whether or not they agree with other amounts.
        /// </summary>
        [JsonProperty("Policy_Payment_DepositAmount_A")]
        public string Policy_Payment_DepositAmount_A { get; set; }

        /// <summary>
        /// Direct bill and producer bill indicators sit in separate properties, with no rule
        /// linking them.
        /// </summary>
        [JsonProperty("Policy_Payment_DirectBillIndicator_A")]
        public string Policy_Payment_DirectBillIndicator_A { get; set; }

        [JsonProperty("Policy_Payment_EstimatedTotalAmount_A")]
        public string Policy_Payment_EstimatedTotalAmount_A { get; set; }

        /// <summary>
        /// Payment schedule code text with no enumeration, so any string is accepted.
        /// </summary>
        [JsonProperty("Policy_Payment_PaymentScheduleCode_A")]
        public string Policy_Payment_PaymentScheduleCode_A { get; set; }

        [JsonProperty("Policy_Payment_PolicyFeeAmount_A")]
        public string Policy_Payment_PolicyFeeAmount_A { get; set; }

        [JsonProperty("Policy_Payment_ProducerBillIndicator_A")]
        public string Policy_Payment_ProducerBillIndicator_A { get; set; }

        [JsonProperty("Policy_PolicyNumberIdentifier_A")]
        public string Policy_PolicyNumberIdentifier_A { get; set; }

        /// <summary>
        /// Prior coverage holds one previous policy, all in slot A: assigned risk code, expiration
        /// date, insurer name, year count, policy number and producer name.
        /// </summary>
        [JsonProperty("PriorCoverage_AssignedRiskCode_A")]
        public string PriorCoverage_AssignedRiskCode_A { get; set; }

        [JsonProperty("PriorCoverage_ExpirationDate_A")]
        public string PriorCoverage_ExpirationDate_A { get; set; }

        [JsonProperty("PriorCoverage_InsurerFullName_A")]
        public string PriorCoverage_InsurerFullName_A { get; set; }

        [JsonProperty("PriorCoverage_InsurerYearCount_A")]
        public string PriorCoverage_InsurerYearCount_A { get; set; }

        [JsonProperty("PriorCoverage_PolicyNumberIdentifier_A")]
        public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }

        [JsonProperty("PriorCoverage_ProducerFullName_A")]
        public string PriorCoverage_ProducerFullName_A { get; set; }

        /// <summary>
        /// Name and signature for one authorized representative. The signature is whatever text the
        /// input supplied.
        /// </summary>
        [JsonProperty("Producer_AuthorizedRepresentative_FullName_A")]
        public string Producer_AuthorizedRepresentative_FullName_A { get; set; }

        [JsonProperty("Producer_AuthorizedRepresentative_Signature_A")]
        public string Producer_AuthorizedRepresentative_Signature_A { get; set; }

        /// <summary>
        /// Contact email and phone are unchecked strings, so a malformed email address is stored as
        /// given.
        /// </summary>
        [JsonProperty("Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }

        [JsonProperty("Producer_ContactPerson_FullName_A")]
        public string Producer_ContactPerson_FullName_A { get; set; }

        [JsonProperty("Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }

        /// <summary>
        /// Customer identifier has an A and an A1 property. They are separate JSON keys and
        /// separate values, and nothing copies one into the other.
        /// </summary>
        [JsonProperty("Producer_CustomerIdentifier_A")]
        public string Producer_CustomerIdentifier_A { get; set; }

        [JsonProperty("Producer_CustomerIdentifier_A1")]
        public string Producer_CustomerIdentifier_A1 { get; set; }

        /// <summary>
        /// Fax number text, separate from the contact person's phone.
        /// </summary>
        [JsonProperty("Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }

        [JsonProperty("Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }

        /// <summary>
        /// The producer mailing address has a LineTwo part, like the named insured address, and
        /// single slots throughout.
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
        /// The producer's national and state license identifiers are single-slot text values.
        /// </summary>
        [JsonProperty("Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }

        [JsonProperty("Producer_StateLicenseIdentifier_A")]
        public string Producer_StateLicenseIdentifier_A { get; set; }

        /// <summary>
        /// Owned and rented indicators for the current residence are separate strings, so both can
        /// be set at once, and the class keeps them as given.
        /// </summary>
        [JsonProperty("Residence_Current_OwnedIndicator_A")]
        public string Residence_Current_OwnedIndicator_A { get; set; }

        [JsonProperty("Residence_Current_RentedIndicator_A")]
        public string Residence_Current_RentedIndicator_A { get; set; }

        /// <summary>
        /// Year counts for the current and previous residence are text. No total time at an address
        /// is derived from them.
        /// </summary>
        [JsonProperty("Residence_Current_YearCount_A")]
        public string Residence_Current_YearCount_A { get; set; }

        /// <summary>
        /// The previous address has its own LineTwo and year count, both in slot A, so one previous
        /// residence can be recorded.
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
        /// Most vehicle properties have four slots, A to D. Manufacturer, model name and model year
        /// add an E slot, Vehicle_DriverProducerIdentifier runs A to F, other coverage options and
        /// premiums run A to H, and use percentages run A to X. Slot letters therefore do not line
        /// up one-to-one across vehicle properties.
        /// </summary>
        [JsonProperty("Vehicle_AirBagCode_A")]
        public string Vehicle_AirBagCode_A { get; set; }

        [JsonProperty("Vehicle_AirBagCode_B")]
        public string Vehicle_AirBagCode_B { get; set; }

        [JsonProperty("Vehicle_AirBagCode_C")]
        public string Vehicle_AirBagCode_C { get; set; }

        [JsonProperty("Vehicle_AirBagCode_D")]
        public string Vehicle_AirBagCode_D { get; set; }

        /// <summary>
        /// Annual mileage is text, so "12000" and "12,000" are both accepted and differ as strings.
        /// </summary>
        [JsonProperty("Vehicle_AnnualMileCount_A")]
        public string Vehicle_AnnualMileCount_A { get; set; }

        [JsonProperty("Vehicle_AnnualMileCount_B")]
        public string Vehicle_AnnualMileCount_B { get; set; }

        [JsonProperty("Vehicle_AnnualMileCount_C")]
        public string Vehicle_AnnualMileCount_C { get; set; }

        [JsonProperty("Vehicle_AnnualMileCount_D")]
        public string Vehicle_AnnualMileCount_D { get; set; }

        /// <summary>
        /// Safety and theft device codes are per-vehicle text, with no code table in this class.
        /// </summary>
        [JsonProperty("Vehicle_AntiLockBrakeCode_A")]
        public string Vehicle_AntiLockBrakeCode_A { get; set; }

        [JsonProperty("Vehicle_AntiLockBrakeCode_B")]
        public string Vehicle_AntiLockBrakeCode_B { get; set; }

        [JsonProperty("Vehicle_AntiLockBrakeCode_C")]
        public string Vehicle_AntiLockBrakeCode_C { get; set; }

        [JsonProperty("Vehicle_AntiLockBrakeCode_D")]
        public string Vehicle_AntiLockBrakeCode_D { get; set; }

        [JsonProperty("Vehicle_AntiTheftDeviceCode_A")]
        public string Vehicle_AntiTheftDeviceCode_A { get; set; }

        [JsonProperty("Vehicle_AntiTheftDeviceCode_B")]
        public string Vehicle_AntiTheftDeviceCode_B { get; set; }

        [JsonProperty("Vehicle_AntiTheftDeviceCode_C")]
        public string Vehicle_AntiTheftDeviceCode_C { get; set; }

        [JsonProperty("Vehicle_AntiTheftDeviceCode_D")]
        public string Vehicle_AntiTheftDeviceCode_D { get; set; }

        /// <summary>
        /// APIP premium per vehicle slot. Like every premium here it is a string and feeds no
        /// computed total.
        /// </summary>
        [JsonProperty("Vehicle_APIP_PremiumAmount_A")]
        public string Vehicle_APIP_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_APIP_PremiumAmount_B")]
        public string Vehicle_APIP_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_APIP_PremiumAmount_C")]
        public string Vehicle_APIP_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_APIP_PremiumAmount_D")]
        public string Vehicle_APIP_PremiumAmount_D { get; set; }

        /// <summary>
        /// Bodily injury per-person and per-accident limits exist only in slot A, while bodily
        /// injury premiums run A to D, so four premiums sit beside a single pair of limits.
        /// </summary>
        [JsonProperty("Vehicle_BodilyInjury_PerAccidentLimitAmount_A")]
        public string Vehicle_BodilyInjury_PerAccidentLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_BodilyInjury_PerPersonLimitAmount_A")]
        public string Vehicle_BodilyInjury_PerPersonLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_BodilyInjury_PremiumAmount_A")]
        public string Vehicle_BodilyInjury_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_BodilyInjury_PremiumAmount_B")]
        public string Vehicle_BodilyInjury_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_BodilyInjury_PremiumAmount_C")]
        public string Vehicle_BodilyInjury_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_BodilyInjury_PremiumAmount_D")]
        public string Vehicle_BodilyInjury_PremiumAmount_D { get; set; }

        /// <summary>
        /// Body code per vehicle, held as text with no lookup.
        /// </summary>
        [JsonProperty("Vehicle_BodyCode_A")]
        public string Vehicle_BodyCode_A { get; set; }

        [JsonProperty("Vehicle_BodyCode_B")]
        public string Vehicle_BodyCode_B { get; set; }

        [JsonProperty("Vehicle_BodyCode_C")]
        public string Vehicle_BodyCode_C { get; set; }

        [JsonProperty("Vehicle_BodyCode_D")]
        public string Vehicle_BodyCode_D { get; set; }

        /// <summary>
        /// Car pool indicator per vehicle slot, independent of the use codes and use percentages.
        /// </summary>
        [JsonProperty("Vehicle_CarPoolIndicator_A")]
        public string Vehicle_CarPoolIndicator_A { get; set; }

        [JsonProperty("Vehicle_CarPoolIndicator_B")]
        public string Vehicle_CarPoolIndicator_B { get; set; }

        [JsonProperty("Vehicle_CarPoolIndicator_C")]
        public string Vehicle_CarPoolIndicator_C { get; set; }

        [JsonProperty("Vehicle_CarPoolIndicator_D")]
        public string Vehicle_CarPoolIndicator_D { get; set; }

        /// <summary>
        /// Collision symbol, deductible, premium and stated limit each have four slots. A
        /// deductible of "500" and the premium are separate strings, and nothing checks the
        /// deductible against the stated limit.
        /// </summary>
        [JsonProperty("Vehicle_CollisionSymbolCode_A")]
        public string Vehicle_CollisionSymbolCode_A { get; set; }

        [JsonProperty("Vehicle_CollisionSymbolCode_B")]
        public string Vehicle_CollisionSymbolCode_B { get; set; }

        [JsonProperty("Vehicle_CollisionSymbolCode_C")]
        public string Vehicle_CollisionSymbolCode_C { get; set; }

        [JsonProperty("Vehicle_CollisionSymbolCode_D")]
        public string Vehicle_CollisionSymbolCode_D { get; set; }

        [JsonProperty("Vehicle_Collision_DeductibleAmount_A")]
        public string Vehicle_Collision_DeductibleAmount_A { get; set; }

        [JsonProperty("Vehicle_Collision_DeductibleAmount_B")]
        public string Vehicle_Collision_DeductibleAmount_B { get; set; }

        [JsonProperty("Vehicle_Collision_DeductibleAmount_C")]
        public string Vehicle_Collision_DeductibleAmount_C { get; set; }

        [JsonProperty("Vehicle_Collision_DeductibleAmount_D")]
        public string Vehicle_Collision_DeductibleAmount_D { get; set; }

        [JsonProperty("Vehicle_Collision_PremiumAmount_A")]
        public string Vehicle_Collision_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_Collision_PremiumAmount_B")]
        public string Vehicle_Collision_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_Collision_PremiumAmount_C")]
        public string Vehicle_Collision_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_Collision_PremiumAmount_D")]
        public string Vehicle_Collision_PremiumAmount_D { get; set; }

        [JsonProperty("Vehicle_Collision_StatedLimitAmount_A")]
        public string Vehicle_Collision_StatedLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_Collision_StatedLimitAmount_B")]
        public string Vehicle_Collision_StatedLimitAmount_B { get; set; }

        [JsonProperty("Vehicle_Collision_StatedLimitAmount_C")]
        public string Vehicle_Collision_StatedLimitAmount_C { get; set; }

        [JsonProperty("Vehicle_Collision_StatedLimitAmount_D")]
        public string Vehicle_Collision_StatedLimitAmount_D { get; set; }

        /// <summary>
        /// Combined single limit has one each-accident amount in slot A and four premiums A to D,
        /// the same one-limit, four-premium shape as bodily injury.
        /// </summary>
        [JsonProperty("Vehicle_CombinedSingleLimit_EachAccidentAmount_A")]
        public string Vehicle_CombinedSingleLimit_EachAccidentAmount_A { get; set; }

        [JsonProperty("Vehicle_CombinedSingleLimit_PremiumAmount_A")]
        public string Vehicle_CombinedSingleLimit_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_CombinedSingleLimit_PremiumAmount_B")]
        public string Vehicle_CombinedSingleLimit_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_CombinedSingleLimit_PremiumAmount_C")]
        public string Vehicle_CombinedSingleLimit_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_CombinedSingleLimit_PremiumAmount_D")]
        public string Vehicle_CombinedSingleLimit_PremiumAmount_D { get; set; }

        /// <summary>
        /// Comprehensive symbol, deductible and premium mirror the collision group's four-slot
        /// layout but have no stated limit property.
        /// </summary>
        [JsonProperty("Vehicle_ComprehensiveSymbolCode_A")]
        public string Vehicle_ComprehensiveSymbolCode_A { get; set; }

        [JsonProperty("Vehicle_ComprehensiveSymbolCode_B")]
        public string Vehicle_ComprehensiveSymbolCode_B { get; set; }

        [JsonProperty("Vehicle_ComprehensiveSymbolCode_C")]
        public string Vehicle_ComprehensiveSymbolCode_C { get; set; }

        [JsonProperty("Vehicle_ComprehensiveSymbolCode_D")]
        public string Vehicle_ComprehensiveSymbolCode_D { get; set; }

        [JsonProperty("Vehicle_Comprehensive_DeductibleAmount_A")]
        public string Vehicle_Comprehensive_DeductibleAmount_A { get; set; }

        [JsonProperty("Vehicle_Comprehensive_DeductibleAmount_B")]
        public string Vehicle_Comprehensive_DeductibleAmount_B { get; set; }

        [JsonProperty("Vehicle_Comprehensive_DeductibleAmount_C")]
        public string Vehicle_Comprehensive_DeductibleAmount_C { get; set; }

        [JsonProperty("Vehicle_Comprehensive_DeductibleAmount_D")]
        public string Vehicle_Comprehensive_DeductibleAmount_D { get; set; }

        [JsonProperty("Vehicle_Comprehensive_PremiumAmount_A")]
        public string Vehicle_Comprehensive_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_Comprehensive_PremiumAmount_B")]
        public string Vehicle_Comprehensive_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_Comprehensive_PremiumAmount_C")]
        public string Vehicle_Comprehensive_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_Comprehensive_PremiumAmount_D")]
        public string Vehicle_Comprehensive_PremiumAmount_D { get; set; }

        /// <summary>
        /// Cost new is an amount string per vehicle and is not used in any calculation here.
        /// </summary>
        [JsonProperty("Vehicle_CostNewAmount_A")]
        public string Vehicle_CostNewAmount_A { get; set; }

        [JsonProperty("Vehicle_CostNewAmount_B")]
        public string Vehicle_CostNewAmount_B { get; set; }

        [JsonProperty("Vehicle_CostNewAmount_C")]
        public string Vehicle_CostNewAmount_C { get; set; }

        [JsonProperty("Vehicle_CostNewAmount_D")]
        public string Vehicle_CostNewAmount_D { get; set; }

        /// <summary>
        /// Credit surcharge is stored as text, not as a number or flag, so its content is whatever
        /// the input gave.
        /// </summary>
        [JsonProperty("Vehicle_CreditSurchargeText_A")]
        public string Vehicle_CreditSurchargeText_A { get; set; }

        [JsonProperty("Vehicle_CreditSurchargeText_B")]
        public string Vehicle_CreditSurchargeText_B { get; set; }

        [JsonProperty("Vehicle_CreditSurchargeText_C")]
        public string Vehicle_CreditSurchargeText_C { get; set; }

        [JsonProperty("Vehicle_CreditSurchargeText_D")]
        public string Vehicle_CreditSurchargeText_D { get; set; }

        /// <summary>
        /// Days per week, one-way miles and weeks per month are three separate strings per vehicle,
        /// and no mileage is derived from them. With "5" days, "10" miles and "4" weeks, the class
        /// stores those three values and not a product such as 5 × 10 × 4 = 200.
        /// </summary>
        [JsonProperty("Vehicle_DrivenDaysPerWeekCount_A")]
        public string Vehicle_DrivenDaysPerWeekCount_A { get; set; }

        [JsonProperty("Vehicle_DrivenDaysPerWeekCount_B")]
        public string Vehicle_DrivenDaysPerWeekCount_B { get; set; }

        [JsonProperty("Vehicle_DrivenDaysPerWeekCount_C")]
        public string Vehicle_DrivenDaysPerWeekCount_C { get; set; }

        [JsonProperty("Vehicle_DrivenDaysPerWeekCount_D")]
        public string Vehicle_DrivenDaysPerWeekCount_D { get; set; }

        [JsonProperty("Vehicle_DrivenOneWayMileCount_A")]
        public string Vehicle_DrivenOneWayMileCount_A { get; set; }

        [JsonProperty("Vehicle_DrivenOneWayMileCount_B")]
        public string Vehicle_DrivenOneWayMileCount_B { get; set; }

        [JsonProperty("Vehicle_DrivenOneWayMileCount_C")]
        public string Vehicle_DrivenOneWayMileCount_C { get; set; }

        [JsonProperty("Vehicle_DrivenOneWayMileCount_D")]
        public string Vehicle_DrivenOneWayMileCount_D { get; set; }

        /// <summary>
        /// Driver identifiers attached to vehicles run A to F, six slots, while most vehicle data
        /// stops at D, so suffixes E and F have no counterpart in most vehicle groups. The values
        /// are not checked against Driver_ProducerIdentifier.
        /// </summary>
        [JsonProperty("Vehicle_DriverProducerIdentifier_A")]
        public string Vehicle_DriverProducerIdentifier_A { get; set; }

        [JsonProperty("Vehicle_DriverProducerIdentifier_B")]
        public string Vehicle_DriverProducerIdentifier_B { get; set; }

        [JsonProperty("Vehicle_DriverProducerIdentifier_C")]
        public string Vehicle_DriverProducerIdentifier_C { get; set; }

        [JsonProperty("Vehicle_DriverProducerIdentifier_D")]
        public string Vehicle_DriverProducerIdentifier_D { get; set; }

        [JsonProperty("Vehicle_DriverProducerIdentifier_E")]
        public string Vehicle_DriverProducerIdentifier_E { get; set; }

        [JsonProperty("Vehicle_DriverProducerIdentifier_F")]
        public string Vehicle_DriverProducerIdentifier_F { get; set; }

        /// <summary>
        /// EPIP premium per vehicle slot, a string like the other premiums.
        /// </summary>
        [JsonProperty("Vehicle_EPIP_PremiumAmount_A")]
        public string Vehicle_EPIP_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_EPIP_PremiumAmount_B")]
        public string Vehicle_EPIP_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_EPIP_PremiumAmount_C")]
        public string Vehicle_EPIP_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_EPIP_PremiumAmount_D")]
        public string Vehicle_EPIP_PremiumAmount_D { get; set; }

        /// <summary>
        /// Garaging code per vehicle. It is not checked against the Location address slots.
        /// </summary>
        [JsonProperty("Vehicle_GaragingCode_A")]
        public string Vehicle_GaragingCode_A { get; set; }

        [JsonProperty("Vehicle_GaragingCode_B")]
        public string Vehicle_GaragingCode_B { get; set; }

        [JsonProperty("Vehicle_GaragingCode_C")]
        public string Vehicle_GaragingCode_C { get; set; }

        [JsonProperty("Vehicle_GaragingCode_D")]
        public string Vehicle_GaragingCode_D { get; set; }

        /// <summary>
        /// Governing driver identifier per vehicle, four slots. It is not checked against the
        /// driver identifiers.
        /// </summary>
        [JsonProperty("Vehicle_GoverningDriverProducerIdentifier_A")]
        public string Vehicle_GoverningDriverProducerIdentifier_A { get; set; }

        [JsonProperty("Vehicle_GoverningDriverProducerIdentifier_B")]
        public string Vehicle_GoverningDriverProducerIdentifier_B { get; set; }

        [JsonProperty("Vehicle_GoverningDriverProducerIdentifier_C")]
        public string Vehicle_GoverningDriverProducerIdentifier_C { get; set; }

        [JsonProperty("Vehicle_GoverningDriverProducerIdentifier_D")]
        public string Vehicle_GoverningDriverProducerIdentifier_D { get; set; }

        /// <summary>
        /// Horsepower is text, so units or separators in the input are kept.
        /// </summary>
        [JsonProperty("Vehicle_Horsepower_A")]
        public string Vehicle_Horsepower_A { get; set; }

        [JsonProperty("Vehicle_Horsepower_B")]
        public string Vehicle_Horsepower_B { get; set; }

        [JsonProperty("Vehicle_Horsepower_C")]
        public string Vehicle_Horsepower_C { get; set; }

        [JsonProperty("Vehicle_Horsepower_D")]
        public string Vehicle_Horsepower_D { get; set; }

        /// <summary>
        /// Leased date and purchase date are independent per-vehicle strings, so both may be set
        /// for one slot.
        /// </summary>
        [JsonProperty("Vehicle_LeasedDate_A")]
        public string Vehicle_LeasedDate_A { get; set; }

        [JsonProperty("Vehicle_LeasedDate_B")]
        public string Vehicle_LeasedDate_B { get; set; }

        [JsonProperty("Vehicle_LeasedDate_C")]
        public string Vehicle_LeasedDate_C { get; set; }

        [JsonProperty("Vehicle_LeasedDate_D")]
        public string Vehicle_LeasedDate_D { get; set; }

        /// <summary>
        /// Manufacturer, model name and model year have five slots, A to E, one more than the
        /// premium and coverage properties.
        /// </summary>
        [JsonProperty("Vehicle_ManufacturersName_A")]
        public string Vehicle_ManufacturersName_A { get; set; }

        [JsonProperty("Vehicle_ManufacturersName_B")]
        public string Vehicle_ManufacturersName_B { get; set; }

        [JsonProperty("Vehicle_ManufacturersName_C")]
        public string Vehicle_ManufacturersName_C { get; set; }

        [JsonProperty("Vehicle_ManufacturersName_D")]
        public string Vehicle_ManufacturersName_D { get; set; }

        [JsonProperty("Vehicle_ManufacturersName_E")]
        public string Vehicle_ManufacturersName_E { get; set; }

        /// <summary>
        /// Medical payments have a single per-person limit in slot A and four premiums, A to D.
        /// </summary>
        [JsonProperty("Vehicle_MedicalPayments_PerPersonLimitAmount_A")]
        public string Vehicle_MedicalPayments_PerPersonLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_MedicalPayments_PremiumAmount_A")]
        public string Vehicle_MedicalPayments_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_MedicalPayments_PremiumAmount_B")]
        public string Vehicle_MedicalPayments_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_MedicalPayments_PremiumAmount_C")]
        public string Vehicle_MedicalPayments_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_MedicalPayments_PremiumAmount_D")]
        public string Vehicle_MedicalPayments_PremiumAmount_D { get; set; }

        [JsonProperty("Vehicle_ModelName_A")]
        public string Vehicle_ModelName_A { get; set; }

        [JsonProperty("Vehicle_ModelName_B")]
        public string Vehicle_ModelName_B { get; set; }

        [JsonProperty("Vehicle_ModelName_C")]
        public string Vehicle_ModelName_C { get; set; }

        [JsonProperty("Vehicle_ModelName_D")]
        public string Vehicle_ModelName_D { get; set; }

        [JsonProperty("Vehicle_ModelName_E")]
        public string Vehicle_ModelName_E { get; set; }

        [JsonProperty("Vehicle_ModelYear_A")]
        public string Vehicle_ModelYear_A { get; set; }

        [JsonProperty("Vehicle_ModelYear_B")]
        public string Vehicle_ModelYear_B { get; set; }

        [JsonProperty("Vehicle_ModelYear_C")]
        public string Vehicle_ModelYear_C { get; set; }

        [JsonProperty("Vehicle_ModelYear_D")]
        public string Vehicle_ModelYear_D { get; set; }

        [JsonProperty("Vehicle_ModelYear_E")]
        public string Vehicle_ModelYear_E { get; set; }

        /// <summary>
        /// This indicator is stored per vehicle and is not derived from how many vehicle slots are
        /// filled.
        /// </summary>
        [JsonProperty("Vehicle_MultipleVehicleDiscountIndicator_A")]
        public string Vehicle_MultipleVehicleDiscountIndicator_A { get; set; }

        [JsonProperty("Vehicle_MultipleVehicleDiscountIndicator_B")]
        public string Vehicle_MultipleVehicleDiscountIndicator_B { get; set; }

        [JsonProperty("Vehicle_MultipleVehicleDiscountIndicator_C")]
        public string Vehicle_MultipleVehicleDiscountIndicator_C { get; set; }

        [JsonProperty("Vehicle_MultipleVehicleDiscountIndicator_D")]
        public string Vehicle_MultipleVehicleDiscountIndicator_D { get; set; }

        /// <summary>
        /// Odometer reading is text, so readings are not compared with annual mileage or with each
        /// other.
        /// </summary>
        [JsonProperty("Vehicle_OdometerReading_A")]
        public string Vehicle_OdometerReading_A { get; set; }

        [JsonProperty("Vehicle_OdometerReading_B")]
        public string Vehicle_OdometerReading_B { get; set; }

        [JsonProperty("Vehicle_OdometerReading_C")]
        public string Vehicle_OdometerReading_C { get; set; }

        [JsonProperty("Vehicle_OdometerReading_D")]
        public string Vehicle_OdometerReading_D { get; set; }

        /// <summary>
        /// Other coverage has uneven slot counts. Coverage code, description, deductible amount and
        /// deductible percent run A and B, limit amount and limit-applies code run A to D, and
        /// option code and premium run A to H. Nothing in this class ensures that properties with
        /// the same suffix describe the same coverage.
        /// </summary>
        [JsonProperty("Vehicle_OtherCoverage_CoverageCode_A")]
        public string Vehicle_OtherCoverage_CoverageCode_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_CoverageCode_B")]
        public string Vehicle_OtherCoverage_CoverageCode_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_CoverageDescription_A")]
        public string Vehicle_OtherCoverage_CoverageDescription_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_CoverageDescription_B")]
        public string Vehicle_OtherCoverage_CoverageDescription_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_DeductibleAmount_A")]
        public string Vehicle_OtherCoverage_DeductibleAmount_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_DeductibleAmount_B")]
        public string Vehicle_OtherCoverage_DeductibleAmount_B { get; set; }

        /// <summary>
        /// Deductible percent is text next to the deductible amount of the same suffix. The class
        /// does not convert one into the other, so a percent of "2" and an amount of "500" both
        /// stay as given.
        /// </summary>
        [JsonProperty("Vehicle_OtherCoverage_DeductiblePercent_A")]
        public string Vehicle_OtherCoverage_DeductiblePercent_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_DeductiblePercent_B")]
        public string Vehicle_OtherCoverage_DeductiblePercent_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAmount_A")]
        public string Vehicle_OtherCoverage_LimitAmount_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAmount_B")]
        public string Vehicle_OtherCoverage_LimitAmount_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAmount_C")]
        public string Vehicle_OtherCoverage_LimitAmount_C { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAmount_D")]
        public string Vehicle_OtherCoverage_LimitAmount_D { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAppliesCode_A")]
        public string Vehicle_OtherCoverage_LimitAppliesCode_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAppliesCode_B")]
        public string Vehicle_OtherCoverage_LimitAppliesCode_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAppliesCode_C")]
        public string Vehicle_OtherCoverage_LimitAppliesCode_C { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_LimitAppliesCode_D")]
        public string Vehicle_OtherCoverage_LimitAppliesCode_D { get; set; }

        /// <summary>
        /// Eight option codes, A to H, each with a premium of the same suffix. Only the use
        /// percentages have more slots in the vehicle section.
        /// </summary>
        [JsonProperty("Vehicle_OtherCoverage_OptionCode_A")]
        public string Vehicle_OtherCoverage_OptionCode_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_B")]
        public string Vehicle_OtherCoverage_OptionCode_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_C")]
        public string Vehicle_OtherCoverage_OptionCode_C { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_D")]
        public string Vehicle_OtherCoverage_OptionCode_D { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_E")]
        public string Vehicle_OtherCoverage_OptionCode_E { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_F")]
        public string Vehicle_OtherCoverage_OptionCode_F { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_G")]
        public string Vehicle_OtherCoverage_OptionCode_G { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_OptionCode_H")]
        public string Vehicle_OtherCoverage_OptionCode_H { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_A")]
        public string Vehicle_OtherCoverage_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_B")]
        public string Vehicle_OtherCoverage_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_C")]
        public string Vehicle_OtherCoverage_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_D")]
        public string Vehicle_OtherCoverage_PremiumAmount_D { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_E")]
        public string Vehicle_OtherCoverage_PremiumAmount_E { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_F")]
        public string Vehicle_OtherCoverage_PremiumAmount_F { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_G")]
        public string Vehicle_OtherCoverage_PremiumAmount_G { get; set; }

        [JsonProperty("Vehicle_OtherCoverage_PremiumAmount_H")]
        public string Vehicle_OtherCoverage_PremiumAmount_H { get; set; }

        [JsonProperty("Vehicle_PerformanceCode_A")]
        public string Vehicle_PerformanceCode_A { get; set; }

        [JsonProperty("Vehicle_PerformanceCode_B")]
        public string Vehicle_PerformanceCode_B { get; set; }

        [JsonProperty("Vehicle_PerformanceCode_C")]
        public string Vehicle_PerformanceCode_C { get; set; }

        [JsonProperty("Vehicle_PerformanceCode_D")]
        public string Vehicle_PerformanceCode_D { get; set; }

        /// <summary>
        /// PIP premium per vehicle, separate from the APIP and EPIP premiums, with no relation
        /// enforced among the three.
        /// </summary>
        [JsonProperty("Vehicle_PIP_PremiumAmount_A")]
        public string Vehicle_PIP_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_PIP_PremiumAmount_B")]
        public string Vehicle_PIP_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_PIP_PremiumAmount_C")]
        public string Vehicle_PIP_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_PIP_PremiumAmount_D")]
        public string Vehicle_PIP_PremiumAmount_D { get; set; }

        /// <summary>
        /// Vehicle producer identifiers form four groups keyed by a leading letter, A to D. Group A
        /// has the plain A, A1 to A8 and AA to AF, fifteen properties; groups B, C and D each have
        /// the plain letter and digits 1 to 8, nine properties each, 42 in total. Digit and
        /// double-letter suffixes are distinct JSON keys, so A1 and AA are unrelated values to the
        /// serializer.
        /// </summary>
        [JsonProperty("Vehicle_ProducerIdentifier_A")]
        public string Vehicle_ProducerIdentifier_A { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A1")]
        public string Vehicle_ProducerIdentifier_A1 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A2")]
        public string Vehicle_ProducerIdentifier_A2 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A3")]
        public string Vehicle_ProducerIdentifier_A3 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A4")]
        public string Vehicle_ProducerIdentifier_A4 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A5")]
        public string Vehicle_ProducerIdentifier_A5 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A6")]
        public string Vehicle_ProducerIdentifier_A6 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A7")]
        public string Vehicle_ProducerIdentifier_A7 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_A8")]
        public string Vehicle_ProducerIdentifier_A8 { get; set; }

        /// <summary>
        /// Double-letter keys are declared only after A. Input using a name such as
        /// Vehicle_ProducerIdentifier_BA fills nothing and is skipped under default settings.
        /// </summary>
        [JsonProperty("Vehicle_ProducerIdentifier_AA")]
        public string Vehicle_ProducerIdentifier_AA { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_AB")]
        public string Vehicle_ProducerIdentifier_AB { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_AC")]
        public string Vehicle_ProducerIdentifier_AC { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_AD")]
        public string Vehicle_ProducerIdentifier_AD { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_AE")]
        public string Vehicle_ProducerIdentifier_AE { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_AF")]
        public string Vehicle_ProducerIdentifier_AF { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B")]
        public string Vehicle_ProducerIdentifier_B { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B1")]
        public string Vehicle_ProducerIdentifier_B1 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B2")]
        public string Vehicle_ProducerIdentifier_B2 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B3")]
        public string Vehicle_ProducerIdentifier_B3 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B4")]
        public string Vehicle_ProducerIdentifier_B4 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B5")]
        public string Vehicle_ProducerIdentifier_B5 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B6")]
        public string Vehicle_ProducerIdentifier_B6 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B7")]
        public string Vehicle_ProducerIdentifier_B7 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_B8")]
        public string Vehicle_ProducerIdentifier_B8 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C")]
        public string Vehicle_ProducerIdentifier_C { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C1")]
        public string Vehicle_ProducerIdentifier_C1 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C2")]
        public string Vehicle_ProducerIdentifier_C2 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C3")]
        public string Vehicle_ProducerIdentifier_C3 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C4")]
        public string Vehicle_ProducerIdentifier_C4 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C5")]
        public string Vehicle_ProducerIdentifier_C5 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C6")]
        public string Vehicle_ProducerIdentifier_C6 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C7")]
        public string Vehicle_ProducerIdentifier_C7 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_C8")]
        public string Vehicle_ProducerIdentifier_C8 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D")]
        public string Vehicle_ProducerIdentifier_D { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D1")]
        public string Vehicle_ProducerIdentifier_D1 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D2")]
        public string Vehicle_ProducerIdentifier_D2 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D3")]
        public string Vehicle_ProducerIdentifier_D3 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D4")]
        public string Vehicle_ProducerIdentifier_D4 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D5")]
        public string Vehicle_ProducerIdentifier_D5 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D6")]
        public string Vehicle_ProducerIdentifier_D6 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D7")]
        public string Vehicle_ProducerIdentifier_D7 { get; set; }

        [JsonProperty("Vehicle_ProducerIdentifier_D8")]
        public string Vehicle_ProducerIdentifier_D8 { get; set; }

        /// <summary>
        /// Property damage has one per-accident limit in slot A and four premiums, A to D.
        /// </summary>
        [JsonProperty("Vehicle_PropertyDamage_PerAccidentLimitAmount_A")]
        public string Vehicle_PropertyDamage_PerAccidentLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_PropertyDamage_PremiumAmount_A")]
        public string Vehicle_PropertyDamage_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_PropertyDamage_PremiumAmount_B")]
        public string Vehicle_PropertyDamage_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_PropertyDamage_PremiumAmount_C")]
        public string Vehicle_PropertyDamage_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_PropertyDamage_PremiumAmount_D")]
        public string Vehicle_PropertyDamage_PremiumAmount_D { get; set; }

        /// <summary>
        /// Purchase date and new-or-used code are per-vehicle strings. The code is not derived from
        /// the date.
        /// </summary>
        [JsonProperty("Vehicle_PurchaseDate_A")]
        public string Vehicle_PurchaseDate_A { get; set; }

        [JsonProperty("Vehicle_PurchaseDate_B")]
        public string Vehicle_PurchaseDate_B { get; set; }

        [JsonProperty("Vehicle_PurchaseDate_C")]
        public string Vehicle_PurchaseDate_C { get; set; }

        [JsonProperty("Vehicle_PurchaseDate_D")]
        public string Vehicle_PurchaseDate_D { get; set; }

        [JsonProperty("Vehicle_PurchaseNewOrUsedCode_A")]
        public string Vehicle_PurchaseNewOrUsedCode_A { get; set; }

        [JsonProperty("Vehicle_PurchaseNewOrUsedCode_B")]
        public string Vehicle_PurchaseNewOrUsedCode_B { get; set; }

        [JsonProperty("Vehicle_PurchaseNewOrUsedCode_C")]
        public string Vehicle_PurchaseNewOrUsedCode_C { get; set; }

        [JsonProperty("Vehicle_PurchaseNewOrUsedCode_D")]
        public string Vehicle_PurchaseNewOrUsedCode_D { get; set; }

        /// <summary>
        /// Existing damage and modified equipment answers come in two slots, A and B, fewer than
        /// the four vehicle slots. A cost amount and a description with the same suffix form one
        /// entry only by their naming.
        /// </summary>
        [JsonProperty("Vehicle_Question_ExistingDamageDescription_A")]
        public string Vehicle_Question_ExistingDamageDescription_A { get; set; }

        [JsonProperty("Vehicle_Question_ExistingDamageDescription_B")]
        public string Vehicle_Question_ExistingDamageDescription_B { get; set; }

        [JsonProperty("Vehicle_Question_ModifiedEquipmentCostAmount_A")]
        public string Vehicle_Question_ModifiedEquipmentCostAmount_A { get; set; }

        [JsonProperty("Vehicle_Question_ModifiedEquipmentCostAmount_B")]
        public string Vehicle_Question_ModifiedEquipmentCostAmount_B { get; set; }

        [JsonProperty("Vehicle_Question_ModifiedEquipmentDescription_A")]
        public string Vehicle_Question_ModifiedEquipmentDescription_A { get; set; }

        [JsonProperty("Vehicle_Question_ModifiedEquipmentDescription_B")]
        public string Vehicle_Question_ModifiedEquipmentDescription_B { get; set; }

        /// <summary>
        /// Rate class and rating territory codes are stored per vehicle, not computed, so they hold
        /// whatever the input supplied.
        /// </summary>
        [JsonProperty("Vehicle_RateClassCode_A")]
        public string Vehicle_RateClassCode_A { get; set; }

        [JsonProperty("Vehicle_RateClassCode_B")]
        public string Vehicle_RateClassCode_B { get; set; }

        [JsonProperty("Vehicle_RateClassCode_C")]
        public string Vehicle_RateClassCode_C { get; set; }

        [JsonProperty("Vehicle_RateClassCode_D")]
        public string Vehicle_RateClassCode_D { get; set; }

        [JsonProperty("Vehicle_RatingTerritoryCode_A")]
        public string Vehicle_RatingTerritoryCode_A { get; set; }

        [JsonProperty("Vehicle_RatingTerritoryCode_B")]
        public string Vehicle_RatingTerritoryCode_B { get; set; }

        [JsonProperty("Vehicle_RatingTerritoryCode_C")]
        public string Vehicle_RatingTerritoryCode_C { get; set; }

        [JsonProperty("Vehicle_RatingTerritoryCode_D")]
        public string Vehicle_RatingTerritoryCode_D { get; set; }

        /// <summary>
        /// Registration state per vehicle, text with no check against the other state code
        /// properties.
        /// </summary>
        [JsonProperty("Vehicle_Registration_StateOrProvinceCode_A")]
        public string Vehicle_Registration_StateOrProvinceCode_A { get; set; }

        [JsonProperty("Vehicle_Registration_StateOrProvinceCode_B")]
        public string Vehicle_Registration_StateOrProvinceCode_B { get; set; }

        [JsonProperty("Vehicle_Registration_StateOrProvinceCode_C")]
        public string Vehicle_Registration_StateOrProvinceCode_C { get; set; }

        [JsonProperty("Vehicle_Registration_StateOrProvinceCode_D")]
        public string Vehicle_Registration_StateOrProvinceCode_D { get; set; }

        /// <summary>
        /// Seat belt code per vehicle, stored like the air bag and anti-lock brake codes, with no
        /// lookup.
        /// </summary>
        [JsonProperty("Vehicle_SeatBeltCode_A")]
        public string Vehicle_SeatBeltCode_A { get; set; }

        [JsonProperty("Vehicle_SeatBeltCode_B")]
        public string Vehicle_SeatBeltCode_B { get; set; }

        [JsonProperty("Vehicle_SeatBeltCode_C")]
        public string Vehicle_SeatBeltCode_C { get; set; }

        [JsonProperty("Vehicle_SeatBeltCode_D")]
        public string Vehicle_SeatBeltCode_D { get; set; }

        /// <summary>
        /// This symbol code is separate from the collision and comprehensive symbol codes of the
        /// same suffix, and none is filled from another.
        /// </summary>
        [JsonProperty("Vehicle_SymbolCode_A")]
        public string Vehicle_SymbolCode_A { get; set; }

        [JsonProperty("Vehicle_SymbolCode_B")]
        public string Vehicle_SymbolCode_B { get; set; }

        [JsonProperty("Vehicle_SymbolCode_C")]
        public string Vehicle_SymbolCode_C { get; set; }

        [JsonProperty("Vehicle_SymbolCode_D")]
        public string Vehicle_SymbolCode_D { get; set; }

        /// <summary>
        /// Total premium per vehicle is stored, not calculated. With a collision premium of "200"
        /// and a comprehensive premium of "100", the total keeps whatever string was assigned,
        /// whether "300" or anything else.
        /// </summary>
        [JsonProperty("Vehicle_TotalPremiumAmount_A")]
        public string Vehicle_TotalPremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_TotalPremiumAmount_B")]
        public string Vehicle_TotalPremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_TotalPremiumAmount_C")]
        public string Vehicle_TotalPremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_TotalPremiumAmount_D")]
        public string Vehicle_TotalPremiumAmount_D { get; set; }

        /// <summary>
        /// Towing and labour has a limit and a premium per vehicle slot, both text.
        /// </summary>
        [JsonProperty("Vehicle_TowingAndLabour_LimitAmount_A")]
        public string Vehicle_TowingAndLabour_LimitAmount_A { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_LimitAmount_B")]
        public string Vehicle_TowingAndLabour_LimitAmount_B { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_LimitAmount_C")]
        public string Vehicle_TowingAndLabour_LimitAmount_C { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_LimitAmount_D")]
        public string Vehicle_TowingAndLabour_LimitAmount_D { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_PremiumAmount_A")]
        public string Vehicle_TowingAndLabour_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_PremiumAmount_B")]
        public string Vehicle_TowingAndLabour_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_PremiumAmount_C")]
        public string Vehicle_TowingAndLabour_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_TowingAndLabour_PremiumAmount_D")]
        public string Vehicle_TowingAndLabour_PremiumAmount_D { get; set; }

        /// <summary>
        /// Transportation expense has three strings per vehicle: maximum limit, per-day limit and
        /// premium. A per-day limit of "30" and a maximum of "900" are not divided to get a number
        /// of days.
        /// </summary>
        [JsonProperty("Vehicle_TransportationExpense_MaximumLimitAmount_A")]
        public string Vehicle_TransportationExpense_MaximumLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_MaximumLimitAmount_B")]
        public string Vehicle_TransportationExpense_MaximumLimitAmount_B { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_MaximumLimitAmount_C")]
        public string Vehicle_TransportationExpense_MaximumLimitAmount_C { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_MaximumLimitAmount_D")]
        public string Vehicle_TransportationExpense_MaximumLimitAmount_D { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PerDayLimitAmount_A")]
        public string Vehicle_TransportationExpense_PerDayLimitAmount_A { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PerDayLimitAmount_B")]
        public string Vehicle_TransportationExpense_PerDayLimitAmount_B { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PerDayLimitAmount_C")]
        public string Vehicle_TransportationExpense_PerDayLimitAmount_C { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PerDayLimitAmount_D")]
        public string Vehicle_TransportationExpense_PerDayLimitAmount_D { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PremiumAmount_A")]
        public string Vehicle_TransportationExpense_PremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PremiumAmount_B")]
        public string Vehicle_TransportationExpense_PremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PremiumAmount_C")]
        public string Vehicle_TransportationExpense_PremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_TransportationExpense_PremiumAmount_D")]
        public string Vehicle_TransportationExpense_PremiumAmount_D { get; set; }

        /// <summary>
        /// Uninsured motorists bodily injury premium per vehicle, with no limit property beside it
        /// in this class.
        /// </summary>
        [JsonProperty("Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_A")]
        public string Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_A { get; set; }

        [JsonProperty("Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_B")]
        public string Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_B { get; set; }

        [JsonProperty("Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_C")]
        public string Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_C { get; set; }

        [JsonProperty("Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_D")]
        public string Vehicle_UninsuredMotorists_BodilyInjuryPremiumAmount_D { get; set; }

        /// <summary>
        /// Use code per vehicle, not checked against the use percentages.
        /// </summary>
        [JsonProperty("Vehicle_UseCode_A")]
        public string Vehicle_UseCode_A { get; set; }

        [JsonProperty("Vehicle_UseCode_B")]
        public string Vehicle_UseCode_B { get; set; }

        [JsonProperty("Vehicle_UseCode_C")]
        public string Vehicle_UseCode_C { get; set; }

        [JsonProperty("Vehicle_UseCode_D")]
        public string Vehicle_UseCode_D { get; set; }

        /// <summary>
        /// Use percentages run A through X, twenty-four strings, six times the four main vehicle
        /// slots. The class does not group them by vehicle or check that any set of them adds up to
        /// 100.
        /// </summary>
        [JsonProperty("Vehicle_UsePercent_A")]
        public string Vehicle_UsePercent_A { get; set; }

        [JsonProperty("Vehicle_UsePercent_B")]
        public string Vehicle_UsePercent_B { get; set; }

        [JsonProperty("Vehicle_UsePercent_C")]
        public string Vehicle_UsePercent_C { get; set; }

        [JsonProperty("Vehicle_UsePercent_D")]
        public string Vehicle_UsePercent_D { get; set; }

        [JsonProperty("Vehicle_UsePercent_E")]
        public string Vehicle_UsePercent_E { get; set; }

        [JsonProperty("Vehicle_UsePercent_F")]
        public string Vehicle_UsePercent_F { get; set; }

        [JsonProperty("Vehicle_UsePercent_G")]
        public string Vehicle_UsePercent_G { get; set; }

        [JsonProperty("Vehicle_UsePercent_H")]
        public string Vehicle_UsePercent_H { get; set; }

        [JsonProperty("Vehicle_UsePercent_I")]
        public string Vehicle_UsePercent_I { get; set; }

        [JsonProperty("Vehicle_UsePercent_J")]
        public string Vehicle_UsePercent_J { get; set; }

        [JsonProperty("Vehicle_UsePercent_K")]
        public string Vehicle_UsePercent_K { get; set; }

        [JsonProperty("Vehicle_UsePercent_L")]
        public string Vehicle_UsePercent_L { get; set; }

        [JsonProperty("Vehicle_UsePercent_M")]
        public string Vehicle_UsePercent_M { get; set; }

        [JsonProperty("Vehicle_UsePercent_N")]
        public string Vehicle_UsePercent_N { get; set; }

        [JsonProperty("Vehicle_UsePercent_O")]
        public string Vehicle_UsePercent_O { get; set; }

        [JsonProperty("Vehicle_UsePercent_P")]
        public string Vehicle_UsePercent_P { get; set; }

        [JsonProperty("Vehicle_UsePercent_Q")]
        public string Vehicle_UsePercent_Q { get; set; }

        [JsonProperty("Vehicle_UsePercent_R")]
        public string Vehicle_UsePercent_R { get; set; }

        [JsonProperty("Vehicle_UsePercent_S")]
        public string Vehicle_UsePercent_S { get; set; }

        [JsonProperty("Vehicle_UsePercent_T")]
        public string Vehicle_UsePercent_T { get; set; }

        [JsonProperty("Vehicle_UsePercent_U")]
        public string Vehicle_UsePercent_U { get; set; }

        [JsonProperty("Vehicle_UsePercent_V")]
        public string Vehicle_UsePercent_V { get; set; }

        [JsonProperty("Vehicle_UsePercent_W")]
        public string Vehicle_UsePercent_W { get; set; }

        [JsonProperty("Vehicle_UsePercent_X")]
        public string Vehicle_UsePercent_X { get; set; }

        /// <summary>
        /// VIN values are text with no length or character check, so any string is accepted.
        /// </summary>
        [JsonProperty("Vehicle_VINIdentifier_A")]
        public string Vehicle_VINIdentifier_A { get; set; }

        [JsonProperty("Vehicle_VINIdentifier_B")]
        public string Vehicle_VINIdentifier_B { get; set; }

        [JsonProperty("Vehicle_VINIdentifier_C")]
        public string Vehicle_VINIdentifier_C { get; set; }

        [JsonProperty("Vehicle_VINIdentifier_D")]
        public string Vehicle_VINIdentifier_D { get; set; }

        /// <summary>
        /// Weeks per month is the last per-vehicle count, four slots, held as text like the
        /// days-per-week and one-way mile counts.
        /// </summary>
        [JsonProperty("Vehicle_WeeksPerMonthCount_A")]
        public string Vehicle_WeeksPerMonthCount_A { get; set; }

        [JsonProperty("Vehicle_WeeksPerMonthCount_B")]
        public string Vehicle_WeeksPerMonthCount_B { get; set; }

        [JsonProperty("Vehicle_WeeksPerMonthCount_C")]
        public string Vehicle_WeeksPerMonthCount_C { get; set; }

        [JsonProperty("Vehicle_WeeksPerMonthCount_D")]
        public string Vehicle_WeeksPerMonthCount_D { get; set; }

        #endregion
    }
}
