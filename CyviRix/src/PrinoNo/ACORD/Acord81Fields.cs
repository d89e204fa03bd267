/*
 * Holds one form 81 as a flat set of public string properties that Newtonsoft.Json writes and
 * reads under the key in each JsonProperty attribute, and every key here matches its property
 * name. Apart from these properties, the class only overrides FormId from its base AcordFields, so
 * code holding the base type can tell from FormId which field set it has. There is no constructor,
 * method, validation or shared state. Data comes in through the setters or through deserialization
 * and goes out through the getters or serialization, and no order of calls is needed. A repeated
 * form slot is modeled as one property per suffix letter rather than as a collection, so the
 * number of slots in each group is fixed by the declarations below.
 */
using Newtonsoft.Json;

namespace PrinoNo.ACORD {
    /// <summary>
    /// Flat model of one application form: every field is a nullable string, and the JSON key
    /// equals the property name. A trailing letter (_A, _B, ...) marks which repeated slot on the
    /// form the value belongs to. Because nothing here parses or checks a value, dates, amounts,
    /// counts and indicators keep whatever text the caller supplied, and a field that was never set
    /// stays null.
    /// </summary>
    internal class Acord81Fields: AcordFields {
        /// <summary>
        /// Ties this field set to its form identifier in the shared base type. Code that chooses or
        /// loads a form by FormId relies on this value matching the property set declared below, so
        /// changing either one alone separates data from its form.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_81;

		/// <summary>
		/// Each JsonProperty name is the exchange key that Newtonsoft.Json writes and reads.
		/// Renaming a property leaves stored JSON readable only while the attribute string stays
		/// the same. Editing the attribute string instead stops existing files from filling that
		/// property, and it deserializes as null without an error.
		/// </summary>
		[JsonProperty("AdditionalInterest_AccountNumberIdentifier_A")]
		public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }
		
		/// <summary>
		/// Indicator fields hold text, not bool, so any marker value round-trips unchanged. A
		/// reader must compare the text and must not assume true or false, because an empty string
		/// and null are also possible.
		/// </summary>
		[JsonProperty("AdditionalInterest_CertificateRequiredIndicator_A")]
		public string AdditionalInterest_CertificateRequiredIndicator_A { get; set; }
		
		/// <summary>
		/// Every AdditionalInterest property carries only the _A suffix, so this class has room for
		/// exactly one additional interest. A second interest would need a new set of properties
		/// and keys with its own letter.
		/// </summary>
		[JsonProperty("AdditionalInterest_FullName_A")]
		public string AdditionalInterest_FullName_A { get; set; }
		
		/// <summary>
		/// The rank is kept as text, so ordering additional interests by it compares strings unless
		/// the caller parses it first. For example, "10" sorts before "2".
		/// </summary>
		[JsonProperty("AdditionalInterest_InterestRank_A")]
		public string AdditionalInterest_InterestRank_A { get; set; }
		
		/// <summary>
		/// The interest-type indicators from here through TrusteeIndicator are separate properties.
		/// One interest can therefore be flagged as additional insured and lienholder at the same
		/// time, and nothing here makes the choices exclusive or checks that at least one is set.
		/// </summary>
		[JsonProperty("AdditionalInterest_Interest_AdditionalInsuredIndicator_A")]
		public string AdditionalInterest_Interest_AdditionalInsuredIndicator_A { get; set; }
		
		/// <summary>
		/// The lender's loss payable indicator is its own property, separate from
		/// LossPayeeIndicator below. The two are stored independently and can hold different values
		/// for the same interest.
		/// </summary>
		[JsonProperty("AdditionalInterest_Interest_LendersLossPayableIndicator_A")]
		public string AdditionalInterest_Interest_LendersLossPayableIndicator_A { get; set; }
		
		/// <summary>
		/// The lienholder indicator is stored apart from the mortgagee indicator. A reader that
		/// treats the two as one role has to combine them itself.
		/// </summary>
		[JsonProperty("AdditionalInterest_Interest_LienholderIndicator_A")]
		public string AdditionalInterest_Interest_LienholderIndicator_A { get; set; }
		
		[JsonProperty("AdditionalInterest_Interest_LossPayeeIndicator_A")]
		public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }
		
		[JsonProperty("AdditionalInterest_Interest_MortgageeIndicator_A")]
		public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }
		
		/// <summary>
		/// This description is text for the "other" interest type. It is stored whether or not
		/// OtherIndicator is set, so a description can be present while the indicator is null, and
		/// a reader has to decide which one wins.
		/// </summary>
		[JsonProperty("AdditionalInterest_Interest_OtherDescription_A")]
		public string AdditionalInterest_Interest_OtherDescription_A { get; set; }
		
		/// <summary>
		/// The "other" indicator is independent of the specific interest indicators above, so it
		/// can be set together with any of them.
		/// </summary>
		[JsonProperty("AdditionalInterest_Interest_OtherIndicator_A")]
		public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }
		
		[JsonProperty("AdditionalInterest_Interest_TrusteeIndicator_A")]
		public string AdditionalInterest_Interest_TrusteeIndicator_A { get; set; }
		
		/// <summary>
		/// The additional interest's mailing address has a CountryCode property. The named insured
		/// and producer mailing addresses further down do not, so code that copies an address
		/// between these blocks has no target field for the country.
		/// </summary>
		[JsonProperty("AdditionalInterest_MailingAddress_CityName_A")]
		public string AdditionalInterest_MailingAddress_CityName_A { get; set; }
		
		[JsonProperty("AdditionalInterest_MailingAddress_CountryCode_A")]
		public string AdditionalInterest_MailingAddress_CountryCode_A { get; set; }
		
		/// <summary>
		/// Line one and line two are separate strings. When joining them, string.Join treats a null
		/// LineTwo as empty but still inserts the separator, which leaves a trailing separator
		/// unless the null is filtered out first.
		/// </summary>
		[JsonProperty("AdditionalInterest_MailingAddress_LineOne_A")]
		public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }
		
		[JsonProperty("AdditionalInterest_MailingAddress_LineTwo_A")]
		public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }
		
		/// <summary>
		/// The postal code is text, so a value such as "02134" keeps all five characters. An int
		/// would have stored it as 2134 and lost the leading zero.
		/// </summary>
		[JsonProperty("AdditionalInterest_MailingAddress_PostalCode_A")]
		public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }
		
		/// <summary>
		/// The state or province code is stored exactly as given. Nothing changes its case or
		/// checks it against a list, so "ny" and "NY" are both kept unchanged.
		/// </summary>
		[JsonProperty("AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
		public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }
		
		/// <summary>
		/// The send-bill indicator belongs to the single additional interest. It is not linked to
		/// the Policy_Payment billing indicators further down, so both places can say different
		/// things.
		/// </summary>
		[JsonProperty("AdditionalInterest_SendBillIndicator_A")]
		public string AdditionalInterest_SendBillIndicator_A { get; set; }
		
		/// <summary>
		/// Binder date and time fields stay as separate strings with no combined type. Any
		/// validation or time-zone handling has to be done by whoever builds or reads the form.
		/// </summary>
		[JsonProperty("Binder_EffectiveDate_A")]
		public string Binder_EffectiveDate_A { get; set; }
		
		/// <summary>
		/// The class has an effective time but no matching expiration time. The moment the binder
		/// expires is expressed only by the expiration date together with the midnight or noon
		/// indicator below.
		/// </summary>
		[JsonProperty("Binder_EffectiveTime_A")]
		public string Binder_EffectiveTime_A { get; set; }
		
		/// <summary>
		/// Nothing compares this expiration date to Binder_EffectiveDate_A. An expiration earlier
		/// than the effective date is stored exactly as supplied.
		/// </summary>
		[JsonProperty("Binder_ExpirationDate_A")]
		public string Binder_ExpirationDate_A { get; set; }
		
		/// <summary>
		/// The midnight and noon expiration indicators are independent properties, so nothing here
		/// prevents both or neither being set.
		/// </summary>
		[JsonProperty("Binder_MidnightExpirationTimeIndicator_A")]
		public string Binder_MidnightExpirationTimeIndicator_A { get; set; }
		
		/// <summary>
		/// Read with the midnight indicator above. If neither is set, the expiration date on its
		/// own carries no time of day in this model.
		/// </summary>
		[JsonProperty("Binder_NoonExpirationTimeIndicator_A")]
		public string Binder_NoonExpirationTimeIndicator_A { get; set; }
		
		/// <summary>
		/// The not-bound indicator is independent of the binder dates and times. Those values are
		/// kept even when this indicator is set, so a reader must check the indicator before
		/// relying on them.
		/// </summary>
		[JsonProperty("Binder_NotBoundIndicator_A")]
		public string Binder_NotBoundIndicator_A { get; set; }
		
		/// <summary>
		/// Fire protection, construction, location, territory and residence fields come in _A and
		/// _B pairs, one for each of two locations. Keeping the same letter across these groups is
		/// what links a location's address to its protection class and construction code.
		/// </summary>
		[JsonProperty("BuildingFireProtection_FireDistrictCode_A")]
		public string BuildingFireProtection_FireDistrictCode_A { get; set; }
		
		/// <summary>
		/// The _B fire district code is the second location's value. Setting _A never fills _B, and
		/// when no second location is given every _B field in these groups stays null.
		/// </summary>
		[JsonProperty("BuildingFireProtection_FireDistrictCode_B")]
		public string BuildingFireProtection_FireDistrictCode_B { get; set; }
		
		/// <summary>
		/// The district name and district code are separate strings for the same district. Nothing
		/// derives one from the other, so a name can be present without a code, and the reverse.
		/// </summary>
		[JsonProperty("BuildingFireProtection_FireDistrictName_A")]
		public string BuildingFireProtection_FireDistrictName_A { get; set; }
		
		[JsonProperty("BuildingFireProtection_FireDistrictName_B")]
		public string BuildingFireProtection_FireDistrictName_B { get; set; }
		
		/// <summary>
		/// Protection class codes are text, so a code written with a leading zero, such as "05",
		/// keeps both characters and stays different from "5".
		/// </summary>
		[JsonProperty("BuildingFireProtection_ProtectionClassCode_A")]
		public string BuildingFireProtection_ProtectionClassCode_A { get; set; }
		
		/// <summary>
		/// As with the _A slot, comparing two protection class codes compares strings. For example,
		/// "10" sorts before "9" unless the caller parses the values first.
		/// </summary>
		[JsonProperty("BuildingFireProtection_ProtectionClassCode_B")]
		public string BuildingFireProtection_ProtectionClassCode_B { get; set; }
		
		/// <summary>
		/// The construction code for the first location is stored as given. Nothing maps it to a
		/// description or checks it against an allowed set.
		/// </summary>
		[JsonProperty("Construction_ConstructionCode_A")]
		public string Construction_ConstructionCode_A { get; set; }
		
		/// <summary>
		/// The _B construction code pairs with the other _B location fields only by its suffix
		/// letter. No object groups them, so a reader rebuilds each location from matching letters.
		/// </summary>
		[JsonProperty("Construction_ConstructionCode_B")]
		public string Construction_ConstructionCode_B { get; set; }
		
		/// <summary>
		/// Completion and edition values are free text like the rest, so the edition recorded here
		/// is not checked against FormId.
		/// </summary>
		[JsonProperty("Form_CompletionDate_A")]
		public string Form_CompletionDate_A { get; set; }
		
		/// <summary>
		/// The edition identifier is plain text. Two editions written differently, for example with
		/// and without a separator, compare as different strings.
		/// </summary>
		[JsonProperty("Form_EditionIdentifier_A")]
		public string Form_EditionIdentifier_A { get; set; }
		
		/// <summary>
		/// The insurer block exists only as _A, so one insurer is recorded for the whole form. It
		/// is not repeated per location or per schedule row.
		/// </summary>
		[JsonProperty("Insurer_FacilityIdentifier_A")]
		public string Insurer_FacilityIdentifier_A { get; set; }
		
		/// <summary>
		/// The insurer's full name is free text and is not linked to Insurer_NAICCode_A. A name and
		/// a code that point to different insurers are both stored without complaint.
		/// </summary>
		[JsonProperty("Insurer_FullName_A")]
		public string Insurer_FullName_A { get; set; }
		
		/// <summary>
		/// Insurer identifiers and codes are strings, which keeps leading zeros that a numeric type
		/// would drop.
		/// </summary>
		[JsonProperty("Insurer_NAICCode_A")]
		public string Insurer_NAICCode_A { get; set; }
		
		/// <summary>
		/// Insurer_ProducerIdentifier_A is a different key from Location_ProducerIdentifier_* and
		/// PersonalPropertySchedule_ItemProducerIdentifier_*. Nothing copies a value between them,
		/// so each has to be filled on its own.
		/// </summary>
		[JsonProperty("Insurer_ProducerIdentifier_A")]
		public string Insurer_ProducerIdentifier_A { get; set; }
		
		/// <summary>
		/// The product code is kept as text and is not checked against the line-of-business codes
		/// elsewhere in the class.
		/// </summary>
		[JsonProperty("Insurer_ProductCode_A")]
		public string Insurer_ProductCode_A { get; set; }
		
		/// <summary>
		/// The sub-producer identifier has no link to Insurer_ProducerIdentifier_A. Either one can
		/// be set without the other.
		/// </summary>
		[JsonProperty("Insurer_SubProducerIdentifier_A")]
		public string Insurer_SubProducerIdentifier_A { get; set; }
		
		/// <summary>
		/// The location physical address has a city, county, line one, postal code and state, but
		/// no line two and no country. Its shape differs from the mailing-address groups, so shared
		/// address-mapping code cannot treat every group the same way.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_CityName_A")]
		public string Location_PhysicalAddress_CityName_A { get; set; }
		
		/// <summary>
		/// The _B city belongs to the second location only through its suffix letter. If just the
		/// _A address is filled, every _B address field stays null after deserialization.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_CityName_B")]
		public string Location_PhysicalAddress_CityName_B { get; set; }
		
		/// <summary>
		/// County name appears in the location address but not in the mailing addresses. A caller
		/// that reads an address from a mailing group has no county to carry over.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_CountyName_A")]
		public string Location_PhysicalAddress_CountyName_A { get; set; }
		
		[JsonProperty("Location_PhysicalAddress_CountyName_B")]
		public string Location_PhysicalAddress_CountyName_B { get; set; }
		
		/// <summary>
		/// There is only one street line per location. Any second line a caller has has to be
		/// merged into this string or dropped.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_LineOne_A")]
		public string Location_PhysicalAddress_LineOne_A { get; set; }
		
		[JsonProperty("Location_PhysicalAddress_LineOne_B")]
		public string Location_PhysicalAddress_LineOne_B { get; set; }
		
		/// <summary>
		/// Location postal codes are text like the other postal codes, so ZIP+4 forms such as
		/// "12345-6789" are stored with the hyphen as given.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_PostalCode_A")]
		public string Location_PhysicalAddress_PostalCode_A { get; set; }
		
		[JsonProperty("Location_PhysicalAddress_PostalCode_B")]
		public string Location_PhysicalAddress_PostalCode_B { get; set; }
		
		/// <summary>
		/// The state code of a location is independent of
		/// NamedInsured_MailingAddress_StateOrProvinceCode_A. The insured's mailing state and the
		/// location's state can differ, and nothing reconciles them.
		/// </summary>
		[JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_A")]
		public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }
		
		[JsonProperty("Location_PhysicalAddress_StateOrProvinceCode_B")]
		public string Location_PhysicalAddress_StateOrProvinceCode_B { get; set; }
		
		/// <summary>
		/// The location producer identifier runs in 24 slots, _A through _X. That is more than the
		/// two location address slots, so the letters here do not line up one-to-one with the
		/// Location_PhysicalAddress pairs.
		/// </summary>
		[JsonProperty("Location_ProducerIdentifier_A")]
		public string Location_ProducerIdentifier_A { get; set; }
		
		/// <summary>
		/// Code that fills these slots by index builds names such as "Location_ProducerIdentifier_"
		/// + (char)('A' + i). For i = 1 that yields _B. For i = 23 it yields _X, the last slot, and
		/// i = 24 would yield "Y", which has no property.
		/// </summary>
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
		
		/// <summary>
		/// The slot letter gives its position: G is the 7th letter, so _G is the 7th producer
		/// identifier slot. Nothing stops a caller from leaving earlier slots empty and filling
		/// later ones.
		/// </summary>
		[JsonProperty("Location_ProducerIdentifier_G")]
		public string Location_ProducerIdentifier_G { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_H")]
		public string Location_ProducerIdentifier_H { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_I")]
		public string Location_ProducerIdentifier_I { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_J")]
		public string Location_ProducerIdentifier_J { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_K")]
		public string Location_ProducerIdentifier_K { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_L")]
		public string Location_ProducerIdentifier_L { get; set; }
		
		/// <summary>
		/// Slots are independent, so gaps are possible. For example, _A and _M can hold values
		/// while every slot between them stays null, and a reader walking the letters must not stop
		/// at the first null.
		/// </summary>
		[JsonProperty("Location_ProducerIdentifier_M")]
		public string Location_ProducerIdentifier_M { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_N")]
		public string Location_ProducerIdentifier_N { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_O")]
		public string Location_ProducerIdentifier_O { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_P")]
		public string Location_ProducerIdentifier_P { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_Q")]
		public string Location_ProducerIdentifier_Q { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_R")]
		public string Location_ProducerIdentifier_R { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_S")]
		public string Location_ProducerIdentifier_S { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_T")]
		public string Location_ProducerIdentifier_T { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_U")]
		public string Location_ProducerIdentifier_U { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_V")]
		public string Location_ProducerIdentifier_V { get; set; }
		
		[JsonProperty("Location_ProducerIdentifier_W")]
		public string Location_ProducerIdentifier_W { get; set; }
		
		/// <summary>
		/// _X is the 24th and final slot. A 25th value has no property to go into and cannot be
		/// stored in this class.
		/// </summary>
		[JsonProperty("Location_ProducerIdentifier_X")]
		public string Location_ProducerIdentifier_X { get; set; }
		
		/// <summary>
		/// Loss history has four rows, _A through _D, across catastrophe, coverage, entered-by,
		/// dispute, date, description and amount. The same letter in every column makes up one loss
		/// row, so adding a row means adding that letter to every column.
		/// </summary>
		[JsonProperty("LossHistory_CatastropheIdentifier_A")]
		public string LossHistory_CatastropheIdentifier_A { get; set; }
		
		/// <summary>
		/// A loss row counts as used only by what is in its columns. No row-count or used flag
		/// exists, so a reader finds the rows that are filled by checking the _A to _D letters one
		/// at a time.
		/// </summary>
		[JsonProperty("LossHistory_CatastropheIdentifier_B")]
		public string LossHistory_CatastropheIdentifier_B { get; set; }
		
		[JsonProperty("LossHistory_CatastropheIdentifier_C")]
		public string LossHistory_CatastropheIdentifier_C { get; set; }
		
		[JsonProperty("LossHistory_CatastropheIdentifier_D")]
		public string LossHistory_CatastropheIdentifier_D { get; set; }
		
		/// <summary>
		/// Coverage codes are per loss row. Row _A's coverage code belongs to the loss described in
		/// LossHistory_OccurrenceDescription_A, not to whatever row was entered first.
		/// </summary>
		[JsonProperty("LossHistory_CoverageCode_A")]
		public string LossHistory_CoverageCode_A { get; set; }
		
		[JsonProperty("LossHistory_CoverageCode_B")]
		public string LossHistory_CoverageCode_B { get; set; }
		
		[JsonProperty("LossHistory_CoverageCode_C")]
		public string LossHistory_CoverageCode_C { get; set; }
		
		/// <summary>
		/// _D is the fourth and last row for every per-row loss column. A fifth loss has no slot in
		/// this class.
		/// </summary>
		[JsonProperty("LossHistory_CoverageCode_D")]
		public string LossHistory_CoverageCode_D { get; set; }
		
		/// <summary>
		/// The entered-by code is stored per row and is not checked against any list of allowed
		/// values here.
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
		/// The dispute code is text per row. A reader deciding whether a loss is disputed has to
		/// compare the string itself, and a null entry gives no answer.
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
		/// The year count and prior-losses code exist only as _A. They describe the loss section as
		/// a whole, not a single row.
		/// </summary>
		[JsonProperty("LossHistory_InformationYearCount_A")]
		public string LossHistory_InformationYearCount_A { get; set; }
		
		/// <summary>
		/// Occurrence dates are free text and the rows are not sorted. Row _A need not be the
		/// earliest or latest loss, so ordering by date needs parsing first.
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
		/// The description for row _A holds free text with any length or line breaks the caller
		/// supplied. Nothing here trims or shortens it.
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
		/// Paid amounts are strings, so summing the four rows needs parsing by the caller. A blank
		/// or null row has to be skipped rather than counted as zero-length text.
		/// </summary>
		[JsonProperty("LossHistory_PaidAmount_A")]
		public string LossHistory_PaidAmount_A { get; set; }
		
		/// <summary>
		/// As an example of summing the rows, take _A "1500", _B null, _C "250" and _D "". Skipping
		/// _B and _D and parsing the rest gives 1750.
		/// </summary>
		[JsonProperty("LossHistory_PaidAmount_B")]
		public string LossHistory_PaidAmount_B { get; set; }
		
		[JsonProperty("LossHistory_PaidAmount_C")]
		public string LossHistory_PaidAmount_C { get; set; }
		
		/// <summary>
		/// A value like "1,000.00" carries a group separator. Whether it parses depends on the
		/// culture the caller passes to the number parser, because this class stores only the raw
		/// text.
		/// </summary>
		[JsonProperty("LossHistory_PaidAmount_D")]
		public string LossHistory_PaidAmount_D { get; set; }
		
		/// <summary>
		/// The properties are laid out alphabetically by name, which places this section-wide code
		/// after the per-row amounts. Its position in the class does not affect the JSON key it is
		/// read or written under.
		/// </summary>
		[JsonProperty("LossHistory_PriorLossesCode_A")]
		public string LossHistory_PriorLossesCode_A { get; set; }
		
		/// <summary>
		/// The birth date is free text, and no format is enforced when it is serialized.
		/// </summary>
		[JsonProperty("NamedInsured_BirthDate_A")]
		public string NamedInsured_BirthDate_A { get; set; }
		
		/// <summary>
		/// Only one full name is held for the named insured. The two initials and two occupation
		/// slots nearby do not come with a second full name.
		/// </summary>
		[JsonProperty("NamedInsured_FullName_A")]
		public string NamedInsured_FullName_A { get; set; }
		
		/// <summary>
		/// There are two initials slots, _A and _B, each kept separately. Nothing copies one to the
		/// other or derives either from the full name.
		/// </summary>
		[JsonProperty("NamedInsured_Initials_A")]
		public string NamedInsured_Initials_A { get; set; }
		
		/// <summary>
		/// The _B initials slot stands on its own. Filling _A leaves _B null, and the reverse holds
		/// as well.
		/// </summary>
		[JsonProperty("NamedInsured_Initials_B")]
		public string NamedInsured_Initials_B { get; set; }
		
		/// <summary>
		/// The named insured's mailing address has no country code, unlike the additional interest
		/// address above. A country value has no place to go in this block.
		/// </summary>
		[JsonProperty("NamedInsured_MailingAddress_CityName_A")]
		public string NamedInsured_MailingAddress_CityName_A { get; set; }
		
		[JsonProperty("NamedInsured_MailingAddress_LineOne_A")]
		public string NamedInsured_MailingAddress_LineOne_A { get; set; }
		
		/// <summary>
		/// Line two of the mailing address can stay null while line one is set. Code that prints
		/// the address has to handle the missing second line.
		/// </summary>
		[JsonProperty("NamedInsured_MailingAddress_LineTwo_A")]
		public string NamedInsured_MailingAddress_LineTwo_A { get; set; }
		
		[JsonProperty("NamedInsured_MailingAddress_PostalCode_A")]
		public string NamedInsured_MailingAddress_PostalCode_A { get; set; }
		
		[JsonProperty("NamedInsured_MailingAddress_StateOrProvinceCode_A")]
		public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }
		
		/// <summary>
		/// The marital status code is text with no fixed list here. Comparing it is a
		/// case-sensitive string comparison unless the caller chooses otherwise.
		/// </summary>
		[JsonProperty("NamedInsured_MaritalStatusCode_A")]
		public string NamedInsured_MaritalStatusCode_A { get; set; }
		
		/// <summary>
		/// Occupation has _A and _B slots like the initials, while full name, birth date and
		/// marital status exist only as _A. Nothing in the class ties the _B occupation to a second
		/// person.
		/// </summary>
		[JsonProperty("NamedInsured_OccupationDescription_A")]
		public string NamedInsured_OccupationDescription_A { get; set; }
		
		[JsonProperty("NamedInsured_OccupationDescription_B")]
		public string NamedInsured_OccupationDescription_B { get; set; }
		
		/// <summary>
		/// Under PhysicalAddress the named insured has only a county name. No street, city or
		/// postal code sits with it in this block, so the county stands apart from the mailing
		/// address above.
		/// </summary>
		[JsonProperty("NamedInsured_PhysicalAddress_CountyName_A")]
		public string NamedInsured_PhysicalAddress_CountyName_A { get; set; }
		
		/// <summary>
		/// The primary and secondary phone groups each carry their own business, cell and home
		/// indicators. Nothing here restricts a number to a single type.
		/// </summary>
		[JsonProperty("NamedInsured_Primary_BusinessPhoneIndicator_A")]
		public string NamedInsured_Primary_BusinessPhoneIndicator_A { get; set; }
		
		[JsonProperty("NamedInsured_Primary_CellPhoneIndicator_A")]
		public string NamedInsured_Primary_CellPhoneIndicator_A { get; set; }
		
		/// <summary>
		/// The primary email address is free text. Nothing checks its format, so any string,
		/// including an empty one, is stored and written back unchanged.
		/// </summary>
		[JsonProperty("NamedInsured_Primary_EmailAddress_A")]
		public string NamedInsured_Primary_EmailAddress_A { get; set; }
		
		[JsonProperty("NamedInsured_Primary_HomePhoneIndicator_A")]
		public string NamedInsured_Primary_HomePhoneIndicator_A { get; set; }
		
		/// <summary>
		/// The phone number is text, so formatting characters such as spaces, hyphens and
		/// parentheses are kept exactly. Nothing normalizes two forms of the same number into one.
		/// </summary>
		[JsonProperty("NamedInsured_Primary_PhoneNumber_A")]
		public string NamedInsured_Primary_PhoneNumber_A { get; set; }
		
		/// <summary>
		/// The secondary phone group mirrors the primary one field by field but shares no storage
		/// with it. Clearing the primary values leaves the secondary values untouched.
		/// </summary>
		[JsonProperty("NamedInsured_Secondary_BusinessPhoneIndicator_A")]
		public string NamedInsured_Secondary_BusinessPhoneIndicator_A { get; set; }
		
		[JsonProperty("NamedInsured_Secondary_CellPhoneIndicator_A")]
		public string NamedInsured_Secondary_CellPhoneIndicator_A { get; set; }
		
		/// <summary>
		/// The secondary email is stored apart from the primary email. The two can hold the same
		/// address, and nothing removes the duplicate.
		/// </summary>
		[JsonProperty("NamedInsured_Secondary_EmailAddress_A")]
		public string NamedInsured_Secondary_EmailAddress_A { get; set; }
		
		[JsonProperty("NamedInsured_Secondary_HomePhoneIndicator_A")]
		public string NamedInsured_Secondary_HomePhoneIndicator_A { get; set; }
		
		/// <summary>
		/// The secondary phone number is independent of the three secondary type indicators just
		/// above. A number with no type set, or a type set with no number, are both possible.
		/// </summary>
		[JsonProperty("NamedInsured_Secondary_PhoneNumber_A")]
		public string NamedInsured_Secondary_PhoneNumber_A { get; set; }
		
		/// <summary>
		/// Signature and signature date are plain strings. What goes in them, whether a name, a
		/// marker or nothing, is decided outside this class.
		/// </summary>
		[JsonProperty("NamedInsured_SignatureDate_A")]
		public string NamedInsured_SignatureDate_A { get; set; }
		
		/// <summary>
		/// The insured's signature sits next to the signature date, but the two are not validated
		/// together. A date can exist without a signature, and the reverse.
		/// </summary>
		[JsonProperty("NamedInsured_Signature_A")]
		public string NamedInsured_Signature_A { get; set; }
		
		/// <summary>
		/// Two other-policy slots pair a line-of-business code with a policy number by the same
		/// letter.
		/// </summary>
		[JsonProperty("OtherPolicy_LineOfBusinessCode_A")]
		public string OtherPolicy_LineOfBusinessCode_A { get; set; }
		
		/// <summary>
		/// The second other-policy slot. Its line-of-business code pairs with
		/// OtherPolicy_PolicyNumberIdentifier_B only through the shared _B suffix.
		/// </summary>
		[JsonProperty("OtherPolicy_LineOfBusinessCode_B")]
		public string OtherPolicy_LineOfBusinessCode_B { get; set; }
		
		/// <summary>
		/// Policy numbers are text, which keeps leading zeros and letters. Nothing checks this
		/// number against Policy_PolicyNumberIdentifier_A or PriorCoverage_PolicyNumberIdentifier_A
		/// further down.
		/// </summary>
		[JsonProperty("OtherPolicy_PolicyNumberIdentifier_A")]
		public string OtherPolicy_PolicyNumberIdentifier_A { get; set; }
		
		[JsonProperty("OtherPolicy_PolicyNumberIdentifier_B")]
		public string OtherPolicy_PolicyNumberIdentifier_B { get; set; }
		
		/// <summary>
		/// This explanation is free text. Nothing requires it to be filled when the related
		/// question code is answered, and nothing clears it when it is not.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_AnyPropertyUsedProfessionallyExplanation_A")]
		public string PersonalInlandMarineLineOfBusiness_AnyPropertyUsedProfessionallyExplanation_A { get; set; }
		
		/// <summary>
		/// The attachment indicators from here through StateSupplementIndicator are separate
		/// properties, so any combination of attachments can be marked at the same time.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_AppraisalIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_AppraisalIndicator_A { get; set; }
		
		/// <summary>
		/// The bill-of-sale indicator is independent of the appraisal indicator above. Both can be
		/// set, or neither.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_BillOfSaleIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_BillOfSaleIndicator_A { get; set; }
		
		/// <summary>
		/// The "other attachment" description and indicator pairs run _A to _C. Each description
		/// belongs to the indicator with the same letter.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_A { get; set; }
		
		/// <summary>
		/// The second "other attachment" description. It belongs with
		/// PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_B, and nothing checks that
		/// the two agree.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_B")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_B { get; set; }
		
		/// <summary>
		/// _C is the third and last "other attachment" slot. A fourth such attachment has no
		/// property in this class.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_C")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherDescription_C { get; set; }
		
		/// <summary>
		/// The "other" indicator for slot _A. It can be set while OtherDescription_A is null,
		/// leaving a marked attachment with no text.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_B")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_B { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_C")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_OtherIndicator_C { get; set; }
		
		/// <summary>
		/// The photograph indicator exists only as _A. Unlike the "other" attachments, it does not
		/// repeat per slot.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_PhotographIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_PhotographIndicator_A { get; set; }
		
		/// <summary>
		/// The protective device certificate indicator is not linked to
		/// ProtectiveDevicesExplanation_A below. Each one is filled on its own.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_ProtectiveDeviceCertificateIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_ProtectiveDeviceCertificateIndicator_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Attachment_StateSupplementIndicator_A")]
		public string PersonalInlandMarineLineOfBusiness_Attachment_StateSupplementIndicator_A { get; set; }
		
		/// <summary>
		/// The five PropertyOnExhibit descriptions exist only once, so the class describes at most
		/// one exhibit. They are separate from the per-slot PersonalPropertySummary_ExhibitedCode
		/// fields further down.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_DurationDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_DurationDescription_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_ExhibitDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_ExhibitDescription_A { get; set; }
		
		/// <summary>
		/// The exhibit location is free text and is not tied to the Location_PhysicalAddress
		/// groups. An address written here stays a plain string.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_LocationDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_LocationDescription_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_PropertyDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_PropertyDescription_A { get; set; }
		
		/// <summary>
		/// The security description of the exhibit is text only. Nothing reads it against the
		/// SafeVault fields at the end of the class.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_SecurityDescription_A")]
		public string PersonalInlandMarineLineOfBusiness_PropertyOnExhibit_SecurityDescription_A { get; set; }
		
		/// <summary>
		/// The protective devices explanation is stored as given. It has no fixed length or format.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_ProtectiveDevicesExplanation_A")]
		public string PersonalInlandMarineLineOfBusiness_ProtectiveDevicesExplanation_A { get; set; }
		
		/// <summary>
		/// Question codes are keyed by the letter groups in their names. Those names are kept
		/// exactly as they appear in the exchange keys and must not be renamed, or answers are lost
		/// on load.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Question_AADCode_A")]
		public string PersonalInlandMarineLineOfBusiness_Question_AADCode_A { get; set; }
		
		/// <summary>
		/// Each question code is a separate string. The suffix in the name only tells the keys
		/// apart, and nothing here reads meaning into the value stored.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Question_AAECode_A")]
		public string PersonalInlandMarineLineOfBusiness_Question_AAECode_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Question_AAFCode_A")]
		public string PersonalInlandMarineLineOfBusiness_Question_AAFCode_A { get; set; }
		
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Question_AAHCode_A")]
		public string PersonalInlandMarineLineOfBusiness_Question_AAHCode_A { get; set; }
		
		/// <summary>
		/// This key differs from PersonalPolicy_Question_KAACode_A further down only by its group
		/// prefix. Renaming either prefix would merge or lose answers when existing JSON is loaded.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_Question_KAACode_A")]
		public string PersonalInlandMarineLineOfBusiness_Question_KAACode_A { get; set; }
		
		/// <summary>
		/// The special restrictions explanation is free text with no companion indicator in this
		/// class.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_SpecialRestrictionOrEndorsementsApplyExplanation_A")]
		public string PersonalInlandMarineLineOfBusiness_SpecialRestrictionOrEndorsementsApplyExplanation_A { get; set; }
		
		/// <summary>
		/// The total premium is stored, not computed. Nothing adds up the PersonalPropertySummary
		/// premium amounts into it, so it can differ from their sum.
		/// </summary>
		[JsonProperty("PersonalInlandMarineLineOfBusiness_TotalPremiumAmount_A")]
		public string PersonalInlandMarineLineOfBusiness_TotalPremiumAmount_A { get; set; }
		
		/// <summary>
		/// The PersonalPolicy explanation fields from here through
		/// InsuranceTransferredWithinAgencyExplanation are free text. The class does not pair each
		/// one with a particular question code.
		/// </summary>
		[JsonProperty("PersonalPolicy_AnyApplicantConvictedFraudBriberyArsonExplanation_A")]
		public string PersonalPolicy_AnyApplicantConvictedFraudBriberyArsonExplanation_A { get; set; }
		
		[JsonProperty("PersonalPolicy_ApplicantForecloseBankruptcyExplanation_A")]
		public string PersonalPolicy_ApplicantForecloseBankruptcyExplanation_A { get; set; }
		
		/// <summary>
		/// The explanation text is kept as entered. Nothing limits it to the period its name
		/// suggests.
		/// </summary>
		[JsonProperty("PersonalPolicy_ApplicantJudgementLienLastFiveYearsExplanation_A")]
		public string PersonalPolicy_ApplicantJudgementLienLastFiveYearsExplanation_A { get; set; }
		
		[JsonProperty("PersonalPolicy_CoverageDeclinedCancelledExplanation_A")]
		public string PersonalPolicy_CoverageDeclinedCancelledExplanation_A { get; set; }
		
		/// <summary>
		/// Like the other explanations, this one can be filled or left null regardless of any
		/// question answer.
		/// </summary>
		[JsonProperty("PersonalPolicy_InsuranceTransferredWithinAgencyExplanation_A")]
		public string PersonalPolicy_InsuranceTransferredWithinAgencyExplanation_A { get; set; }
		
		/// <summary>
		/// These question codes share the KAA-style naming with the inland marine group but sit
		/// under PersonalPolicy. Each is a distinct key, so the two KAA fields never overwrite each
		/// other.
		/// </summary>
		[JsonProperty("PersonalPolicy_Question_KAACode_A")]
		public string PersonalPolicy_Question_KAACode_A { get; set; }
		
		/// <summary>
		/// Each PersonalPolicy question code is its own key. Filling one never affects another, so
		/// a form can hold any subset of answers.
		/// </summary>
		[JsonProperty("PersonalPolicy_Question_KABCode_A")]
		public string PersonalPolicy_Question_KABCode_A { get; set; }
		
		[JsonProperty("PersonalPolicy_Question_KAECode_A")]
		public string PersonalPolicy_Question_KAECode_A { get; set; }
		
		[JsonProperty("PersonalPolicy_Question_KAHCode_A")]
		public string PersonalPolicy_Question_KAHCode_A { get; set; }
		
		/// <summary>
		/// This is the last PersonalPolicy question code. A reader that walks these codes by name
		/// must list them explicitly, because their suffixes do not follow a simple alphabet
		/// sequence.
		/// </summary>
		[JsonProperty("PersonalPolicy_Question_KAICode_A")]
		public string PersonalPolicy_Question_KAICode_A { get; set; }
		
		/// <summary>
		/// Schedule rows run _A through _V, 22 items. Appraisal code, producer identifier,
		/// description, schedule identifier, valuation date and value amount with the same letter
		/// together make up one scheduled item.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_A")]
		public string PersonalPropertySchedule_AppraisalCode_A { get; set; }
		
		/// <summary>
		/// The appraisal code for schedule row _B. It joins the row's description and value only
		/// through the shared letter.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_B")]
		public string PersonalPropertySchedule_AppraisalCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_C")]
		public string PersonalPropertySchedule_AppraisalCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_D")]
		public string PersonalPropertySchedule_AppraisalCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_E")]
		public string PersonalPropertySchedule_AppraisalCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_F")]
		public string PersonalPropertySchedule_AppraisalCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_G")]
		public string PersonalPropertySchedule_AppraisalCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_H")]
		public string PersonalPropertySchedule_AppraisalCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_I")]
		public string PersonalPropertySchedule_AppraisalCode_I { get; set; }
		
		/// <summary>
		/// Slot position follows the letter: J is the 10th letter, so _J is the 10th schedule row.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_J")]
		public string PersonalPropertySchedule_AppraisalCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_K")]
		public string PersonalPropertySchedule_AppraisalCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_L")]
		public string PersonalPropertySchedule_AppraisalCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_M")]
		public string PersonalPropertySchedule_AppraisalCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_N")]
		public string PersonalPropertySchedule_AppraisalCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_O")]
		public string PersonalPropertySchedule_AppraisalCode_O { get; set; }
		
		/// <summary>
		/// Schedule rows can be filled with gaps. For example, _A and _P set with _B through _O
		/// null is stored as it is.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_P")]
		public string PersonalPropertySchedule_AppraisalCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_Q")]
		public string PersonalPropertySchedule_AppraisalCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_R")]
		public string PersonalPropertySchedule_AppraisalCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_S")]
		public string PersonalPropertySchedule_AppraisalCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_T")]
		public string PersonalPropertySchedule_AppraisalCode_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_U")]
		public string PersonalPropertySchedule_AppraisalCode_U { get; set; }
		
		/// <summary>
		/// _V is the 22nd and last appraisal code slot. A 23rd scheduled item has no appraisal code
		/// property.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_AppraisalCode_V")]
		public string PersonalPropertySchedule_AppraisalCode_V { get; set; }
		
		/// <summary>
		/// Besides _A to _V, producer identifier and schedule identifier also have an _AB slot. It
		/// is declared between _A and _B, but it is a separate key and not part of the 22-item row
		/// sequence.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_A")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_A { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_AB")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_AB { get; set; }
		
		/// <summary>
		/// Right after _AB in declaration order comes _B. Code that takes the suffix of each
		/// property name must expect the two-letter "AB" as well as single letters.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_B")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_C")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_D")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_E")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_F")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_G")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_H")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_I")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_I { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_J")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_K")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_K { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_L")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_M")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_N")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_O")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_O { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_P")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_Q")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_R")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_S")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_T")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_U")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_U { get; set; }
		
		/// <summary>
		/// _V ends the single-letter producer identifier slots. Together with _AB this group has 23
		/// keys, one more than the appraisal, description, valuation date and value columns.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ItemProducerIdentifier_V")]
		public string PersonalPropertySchedule_ItemProducerIdentifier_V { get; set; }
		
		/// <summary>
		/// The property description for row _A is free text. It is the usual way for a reader to
		/// tell whether a row is used, but nothing here requires it for a used row.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_A")]
		public string PersonalPropertySchedule_PropertyDescription_A { get; set; }
		
		/// <summary>
		/// Descriptions are stored per row, with no link to the row's appraisal code. A description
		/// without a value amount, or the reverse, is kept as given.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_B")]
		public string PersonalPropertySchedule_PropertyDescription_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_C")]
		public string PersonalPropertySchedule_PropertyDescription_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_D")]
		public string PersonalPropertySchedule_PropertyDescription_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_E")]
		public string PersonalPropertySchedule_PropertyDescription_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_F")]
		public string PersonalPropertySchedule_PropertyDescription_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_G")]
		public string PersonalPropertySchedule_PropertyDescription_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_H")]
		public string PersonalPropertySchedule_PropertyDescription_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_I")]
		public string PersonalPropertySchedule_PropertyDescription_I { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_J")]
		public string PersonalPropertySchedule_PropertyDescription_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_K")]
		public string PersonalPropertySchedule_PropertyDescription_K { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_L")]
		public string PersonalPropertySchedule_PropertyDescription_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_M")]
		public string PersonalPropertySchedule_PropertyDescription_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_N")]
		public string PersonalPropertySchedule_PropertyDescription_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_O")]
		public string PersonalPropertySchedule_PropertyDescription_O { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_P")]
		public string PersonalPropertySchedule_PropertyDescription_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_Q")]
		public string PersonalPropertySchedule_PropertyDescription_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_R")]
		public string PersonalPropertySchedule_PropertyDescription_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_S")]
		public string PersonalPropertySchedule_PropertyDescription_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_T")]
		public string PersonalPropertySchedule_PropertyDescription_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_U")]
		public string PersonalPropertySchedule_PropertyDescription_U { get; set; }
		
		/// <summary>
		/// _V is the last description slot, the same as for the other 22-row schedule columns.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_PropertyDescription_V")]
		public string PersonalPropertySchedule_PropertyDescription_V { get; set; }
		
		/// <summary>
		/// The schedule identifier groups items into a schedule. It is text, so two rows group
		/// together only when their strings match exactly.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_A")]
		public string PersonalPropertySchedule_ScheduleIdentifier_A { get; set; }
		
		/// <summary>
		/// This key pairs with ItemProducerIdentifier_AB through the shared suffix. No description,
		/// appraisal, valuation date or value column has an AB key, so an AB item has no other
		/// details in this class.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_AB")]
		public string PersonalPropertySchedule_ScheduleIdentifier_AB { get; set; }
		
		/// <summary>
		/// The schedule identifier for row _B. Two rows with identifiers "1" and "01" count as
		/// different schedules because the comparison is between strings.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_B")]
		public string PersonalPropertySchedule_ScheduleIdentifier_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_C")]
		public string PersonalPropertySchedule_ScheduleIdentifier_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_D")]
		public string PersonalPropertySchedule_ScheduleIdentifier_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_E")]
		public string PersonalPropertySchedule_ScheduleIdentifier_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_F")]
		public string PersonalPropertySchedule_ScheduleIdentifier_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_G")]
		public string PersonalPropertySchedule_ScheduleIdentifier_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_H")]
		public string PersonalPropertySchedule_ScheduleIdentifier_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_I")]
		public string PersonalPropertySchedule_ScheduleIdentifier_I { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_J")]
		public string PersonalPropertySchedule_ScheduleIdentifier_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_K")]
		public string PersonalPropertySchedule_ScheduleIdentifier_K { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_L")]
		public string PersonalPropertySchedule_ScheduleIdentifier_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_M")]
		public string PersonalPropertySchedule_ScheduleIdentifier_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_N")]
		public string PersonalPropertySchedule_ScheduleIdentifier_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_O")]
		public string PersonalPropertySchedule_ScheduleIdentifier_O { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_P")]
		public string PersonalPropertySchedule_ScheduleIdentifier_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_Q")]
		public string PersonalPropertySchedule_ScheduleIdentifier_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_R")]
		public string PersonalPropertySchedule_ScheduleIdentifier_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_S")]
		public string PersonalPropertySchedule_ScheduleIdentifier_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_T")]
		public string PersonalPropertySchedule_ScheduleIdentifier_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_U")]
		public string PersonalPropertySchedule_ScheduleIdentifier_U { get; set; }
		
		/// <summary>
		/// _V closes the schedule identifier slots. Together with _AB this group has 23 keys, like
		/// the producer identifier group.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ScheduleIdentifier_V")]
		public string PersonalPropertySchedule_ScheduleIdentifier_V { get; set; }
		
		/// <summary>
		/// Valuation dates are free text per row. Nothing checks them against the policy dates or
		/// against each other.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValuationDate_A")]
		public string PersonalPropertySchedule_ValuationDate_A { get; set; }
		
		/// <summary>
		/// Each row's valuation date is stored on its own. One row's date says nothing about any
		/// other row.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValuationDate_B")]
		public string PersonalPropertySchedule_ValuationDate_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_C")]
		public string PersonalPropertySchedule_ValuationDate_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_D")]
		public string PersonalPropertySchedule_ValuationDate_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_E")]
		public string PersonalPropertySchedule_ValuationDate_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_F")]
		public string PersonalPropertySchedule_ValuationDate_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_G")]
		public string PersonalPropertySchedule_ValuationDate_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_H")]
		public string PersonalPropertySchedule_ValuationDate_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_I")]
		public string PersonalPropertySchedule_ValuationDate_I { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_J")]
		public string PersonalPropertySchedule_ValuationDate_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_K")]
		public string PersonalPropertySchedule_ValuationDate_K { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_L")]
		public string PersonalPropertySchedule_ValuationDate_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_M")]
		public string PersonalPropertySchedule_ValuationDate_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_N")]
		public string PersonalPropertySchedule_ValuationDate_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_O")]
		public string PersonalPropertySchedule_ValuationDate_O { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_P")]
		public string PersonalPropertySchedule_ValuationDate_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_Q")]
		public string PersonalPropertySchedule_ValuationDate_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_R")]
		public string PersonalPropertySchedule_ValuationDate_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_S")]
		public string PersonalPropertySchedule_ValuationDate_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_T")]
		public string PersonalPropertySchedule_ValuationDate_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValuationDate_U")]
		public string PersonalPropertySchedule_ValuationDate_U { get; set; }
		
		/// <summary>
		/// _V is the last valuation date slot and lines up with the 22nd value amount.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValuationDate_V")]
		public string PersonalPropertySchedule_ValuationDate_V { get; set; }
		
		/// <summary>
		/// Value amounts are text per row. A total over _A.._V has to parse each one and decide for
		/// itself how to treat blank or unparseable entries.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValueAmount_A")]
		public string PersonalPropertySchedule_ValueAmount_A { get; set; }
		
		/// <summary>
		/// Worked total: with _A "1200", _B "800" and every other slot null or blank, a caller that
		/// skips the empty entries gets 2000 from the 22 slots.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValueAmount_B")]
		public string PersonalPropertySchedule_ValueAmount_B { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_C")]
		public string PersonalPropertySchedule_ValueAmount_C { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_D")]
		public string PersonalPropertySchedule_ValueAmount_D { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_E")]
		public string PersonalPropertySchedule_ValueAmount_E { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_F")]
		public string PersonalPropertySchedule_ValueAmount_F { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_G")]
		public string PersonalPropertySchedule_ValueAmount_G { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_H")]
		public string PersonalPropertySchedule_ValueAmount_H { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_I")]
		public string PersonalPropertySchedule_ValueAmount_I { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_J")]
		public string PersonalPropertySchedule_ValueAmount_J { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_K")]
		public string PersonalPropertySchedule_ValueAmount_K { get; set; }
		
		/// <summary>
		/// An entry like "n/a" is stored without an error. It only fails when a caller tries to
		/// parse it as a number.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValueAmount_L")]
		public string PersonalPropertySchedule_ValueAmount_L { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_M")]
		public string PersonalPropertySchedule_ValueAmount_M { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_N")]
		public string PersonalPropertySchedule_ValueAmount_N { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_O")]
		public string PersonalPropertySchedule_ValueAmount_O { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_P")]
		public string PersonalPropertySchedule_ValueAmount_P { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_Q")]
		public string PersonalPropertySchedule_ValueAmount_Q { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_R")]
		public string PersonalPropertySchedule_ValueAmount_R { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_S")]
		public string PersonalPropertySchedule_ValueAmount_S { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_T")]
		public string PersonalPropertySchedule_ValueAmount_T { get; set; }
		
		[JsonProperty("PersonalPropertySchedule_ValueAmount_U")]
		public string PersonalPropertySchedule_ValueAmount_U { get; set; }
		
		/// <summary>
		/// _V is the last value amount. It is also the one schedule row with no matching deductible
		/// property.
		/// </summary>
		[JsonProperty("PersonalPropertySchedule_ValueAmount_V")]
		public string PersonalPropertySchedule_ValueAmount_V { get; set; }
		
		/// <summary>
		/// Deductible amounts run only _A through _U, 21 slots, one fewer than the 22 schedule item
		/// rows. Code that walks letters across both groups must stop at _U here.
		/// </summary>
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_A")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_A { get; set; }
		
		/// <summary>
		/// The deductible for slot _B is text. Nothing compares it to
		/// PersonalPropertySchedule_ValueAmount_B, so a deductible larger than the value is stored
		/// as given.
		/// </summary>
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_B")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_B { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_C")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_C { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_D")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_D { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_E")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_E { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_F")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_F { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_G")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_G { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_H")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_H { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_I")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_I { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_J")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_J { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_K")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_K { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_L")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_L { get; set; }
		
		/// <summary>
		/// M is the 13th letter, so _M is the 13th deductible slot. Letters map to slot numbers the
		/// same way in every group here.
		/// </summary>
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_M")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_M { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_N")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_N { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_O")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_O { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_P")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_P { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_Q")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_R")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_R { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_S")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_S { get; set; }
		
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_T")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_T { get; set; }
		
		/// <summary>
		/// _U is the 21st slot. A loop over 22 schedule letters that also reads deductibles has no
		/// deductible property for its final letter, V.
		/// </summary>
		[JsonProperty("PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_U")]
		public string PersonalPropertySummaryCoverage_ScheduledPersonalProperty_DeductibleAmount_U { get; set; }
		
		/// <summary>
		/// Each named property class, such as cameras, china or coins, has one actual-value,
		/// premium-amount and premium-rate triple. A premium derived as value × rate, for example
		/// 5000 × 0.5% = 25, is not computed here. The three values are stored independently, and
		/// nothing checks that they agree.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Cameras_ActualValueAmount_A")]
		public string PersonalPropertySummary_Cameras_ActualValueAmount_A { get; set; }
		
		/// <summary>
		/// The cameras premium is stored separately from its value and rate. A caller that changes
		/// the value must also update this field itself.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Cameras_PremiumAmount_A")]
		public string PersonalPropertySummary_Cameras_PremiumAmount_A { get; set; }
		
		/// <summary>
		/// The rate format, whether a fraction, a percent or some other basis, is whatever text was
		/// stored. Both "0.5" and "0.5%" are accepted and kept.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Cameras_PremiumRate_A")]
		public string PersonalPropertySummary_Cameras_PremiumRate_A { get; set; }
		
		/// <summary>
		/// China has the same actual-value, premium and rate triple as cameras. Each named class
		/// holds only the _A slot, so it has one line on the form.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_China_ActualValueAmount_A")]
		public string PersonalPropertySummary_China_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_China_PremiumAmount_A")]
		public string PersonalPropertySummary_China_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_China_PremiumRate_A")]
		public string PersonalPropertySummary_China_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The coins triple is stored without a total. Adding these amounts to the other classes is
		/// left to the caller.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Coins_ActualValueAmount_A")]
		public string PersonalPropertySummary_Coins_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Coins_PremiumAmount_A")]
		public string PersonalPropertySummary_Coins_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Coins_PremiumRate_A")]
		public string PersonalPropertySummary_Coins_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The electronic equipment values are text like every other triple. A blank value and a
		/// null value stay distinct when they are written out again.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ElectronicEquipment_ActualValueAmount_A")]
		public string PersonalPropertySummary_ElectronicEquipment_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ElectronicEquipment_PremiumAmount_A")]
		public string PersonalPropertySummary_ElectronicEquipment_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ElectronicEquipment_PremiumRate_A")]
		public string PersonalPropertySummary_ElectronicEquipment_PremiumRate_A { get; set; }
		
		/// <summary>
		/// Exhibited, in-vault, professional-use, blanket and valuation-type codes each run _A
		/// through _U, 21 slots. This matches the deductible slots rather than the 22 schedule
		/// rows.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_A")]
		public string PersonalPropertySummary_ExhibitedCode_A { get; set; }
		
		/// <summary>
		/// The exhibited code for slot _B. It is a separate string per slot, and nothing ties it to
		/// the single PropertyOnExhibit description block above.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_B")]
		public string PersonalPropertySummary_ExhibitedCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_C")]
		public string PersonalPropertySummary_ExhibitedCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_D")]
		public string PersonalPropertySummary_ExhibitedCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_E")]
		public string PersonalPropertySummary_ExhibitedCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_F")]
		public string PersonalPropertySummary_ExhibitedCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_G")]
		public string PersonalPropertySummary_ExhibitedCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_H")]
		public string PersonalPropertySummary_ExhibitedCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_I")]
		public string PersonalPropertySummary_ExhibitedCode_I { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_J")]
		public string PersonalPropertySummary_ExhibitedCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_K")]
		public string PersonalPropertySummary_ExhibitedCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_L")]
		public string PersonalPropertySummary_ExhibitedCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_M")]
		public string PersonalPropertySummary_ExhibitedCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_N")]
		public string PersonalPropertySummary_ExhibitedCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_O")]
		public string PersonalPropertySummary_ExhibitedCode_O { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_P")]
		public string PersonalPropertySummary_ExhibitedCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_Q")]
		public string PersonalPropertySummary_ExhibitedCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_R")]
		public string PersonalPropertySummary_ExhibitedCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_S")]
		public string PersonalPropertySummary_ExhibitedCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_T")]
		public string PersonalPropertySummary_ExhibitedCode_T { get; set; }
		
		/// <summary>
		/// _U is the last exhibited code slot, matching the 21 deductible slots.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ExhibitedCode_U")]
		public string PersonalPropertySummary_ExhibitedCode_U { get; set; }
		
		/// <summary>
		/// The fine arts actual value, premium and rate are independent strings. No premium is
		/// computed from the value and rate.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_FineArts_ActualValueAmount_A")]
		public string PersonalPropertySummary_FineArts_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_FineArts_PremiumAmount_A")]
		public string PersonalPropertySummary_FineArts_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_FineArts_PremiumRate_A")]
		public string PersonalPropertySummary_FineArts_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The furs triple follows the same pattern. A rate without a value, or the reverse, is
		/// stored as given.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Furs_ActualValueAmount_A")]
		public string PersonalPropertySummary_Furs_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Furs_PremiumAmount_A")]
		public string PersonalPropertySummary_Furs_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Furs_PremiumRate_A")]
		public string PersonalPropertySummary_Furs_PremiumRate_A { get; set; }
		
		/// <summary>
		/// Golfers equipment has its own triple, not shared with any other class.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_GolfersEquipment_ActualValueAmount_A")]
		public string PersonalPropertySummary_GolfersEquipment_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_GolfersEquipment_PremiumAmount_A")]
		public string PersonalPropertySummary_GolfersEquipment_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_GolfersEquipment_PremiumRate_A")]
		public string PersonalPropertySummary_GolfersEquipment_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The guns triple is stored like the rest. Nothing limits which classes may be filled at
		/// the same time.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Guns_ActualValueAmount_A")]
		public string PersonalPropertySummary_Guns_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Guns_PremiumAmount_A")]
		public string PersonalPropertySummary_Guns_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Guns_PremiumRate_A")]
		public string PersonalPropertySummary_Guns_PremiumRate_A { get; set; }
		
		/// <summary>
		/// In-vault codes are per slot. Nothing here links them to the SafeVault group below, so a
		/// vault answer and the vault details can disagree.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_InVaultCode_A")]
		public string PersonalPropertySummary_InVaultCode_A { get; set; }
		
		/// <summary>
		/// The in-vault code for slot _B is text. Nothing requires
		/// SafeVault_BankVault_InUseIndicator_A or SafeVault_ResidenceVault_InUseIndicator_A to be
		/// set when it says the item is in a vault.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_InVaultCode_B")]
		public string PersonalPropertySummary_InVaultCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_C")]
		public string PersonalPropertySummary_InVaultCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_D")]
		public string PersonalPropertySummary_InVaultCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_E")]
		public string PersonalPropertySummary_InVaultCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_F")]
		public string PersonalPropertySummary_InVaultCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_G")]
		public string PersonalPropertySummary_InVaultCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_H")]
		public string PersonalPropertySummary_InVaultCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_I")]
		public string PersonalPropertySummary_InVaultCode_I { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_J")]
		public string PersonalPropertySummary_InVaultCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_K")]
		public string PersonalPropertySummary_InVaultCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_L")]
		public string PersonalPropertySummary_InVaultCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_M")]
		public string PersonalPropertySummary_InVaultCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_N")]
		public string PersonalPropertySummary_InVaultCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_O")]
		public string PersonalPropertySummary_InVaultCode_O { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_P")]
		public string PersonalPropertySummary_InVaultCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_Q")]
		public string PersonalPropertySummary_InVaultCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_R")]
		public string PersonalPropertySummary_InVaultCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_S")]
		public string PersonalPropertySummary_InVaultCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySummary_InVaultCode_T")]
		public string PersonalPropertySummary_InVaultCode_T { get; set; }
		
		/// <summary>
		/// _U is the final in-vault slot, consistent with the other 21-slot summary columns.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_InVaultCode_U")]
		public string PersonalPropertySummary_InVaultCode_U { get; set; }
		
		/// <summary>
		/// The property name and key spell "Jewellery". Any code or JSON that writes a different
		/// spelling does not match this key.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Jewellery_ActualValueAmount_A")]
		public string PersonalPropertySummary_Jewellery_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Jewellery_PremiumAmount_A")]
		public string PersonalPropertySummary_Jewellery_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Jewellery_PremiumRate_A")]
		public string PersonalPropertySummary_Jewellery_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The musical instruments triple is stored like the other named classes, as three
		/// independent strings.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_MusicalInstruments_ActualValueAmount_A")]
		public string PersonalPropertySummary_MusicalInstruments_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_MusicalInstruments_PremiumAmount_A")]
		public string PersonalPropertySummary_MusicalInstruments_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_MusicalInstruments_PremiumRate_A")]
		public string PersonalPropertySummary_MusicalInstruments_PremiumRate_A { get; set; }
		
		/// <summary>
		/// "Other" classes have eight slots, _A through _H. Class code, description, actual value,
		/// premium amount and rate with the same letter form one user-defined class.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_A")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_A { get; set; }
		
		/// <summary>
		/// The second "other" class slot. Its actual value belongs with
		/// PersonalPropertySummary_OtherClass_ClassDescription_B and the other _B columns through
		/// the letter only.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_B")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_C")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_D")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_E")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_F")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_G")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_G { get; set; }
		
		/// <summary>
		/// _H is the 8th and last "other" class slot. A ninth user-defined class has no property in
		/// this class.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_ActualValueAmount_H")]
		public string PersonalPropertySummary_OtherClass_ActualValueAmount_H { get; set; }
		
		/// <summary>
		/// The class code for "other" slot _A is text and is not checked against the named classes
		/// above. Nothing stops a code that duplicates one of those classes.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_A")]
		public string PersonalPropertySummary_OtherClass_ClassCode_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_B")]
		public string PersonalPropertySummary_OtherClass_ClassCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_C")]
		public string PersonalPropertySummary_OtherClass_ClassCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_D")]
		public string PersonalPropertySummary_OtherClass_ClassCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_E")]
		public string PersonalPropertySummary_OtherClass_ClassCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_F")]
		public string PersonalPropertySummary_OtherClass_ClassCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_G")]
		public string PersonalPropertySummary_OtherClass_ClassCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassCode_H")]
		public string PersonalPropertySummary_OtherClass_ClassCode_H { get; set; }
		
		/// <summary>
		/// The class description is free text. Nothing requires a description when a class code is
		/// present.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_A")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_B")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_C")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_D")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_E")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_F")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_G")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_ClassDescription_H")]
		public string PersonalPropertySummary_OtherClass_ClassDescription_H { get; set; }
		
		/// <summary>
		/// The "other" class premium amounts are stored as given, not computed from value and rate.
		/// For example, a value of "2000" and a rate of "1%" do not fill this with "20".
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_A")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_B")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_C")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_D")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_E")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_F")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_G")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumAmount_H")]
		public string PersonalPropertySummary_OtherClass_PremiumAmount_H { get; set; }
		
		/// <summary>
		/// The "other" class premium rates are free text per slot, with no unit attached.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_A")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_B")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_C")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_D")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_E")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_F")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_G")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_OtherClass_PremiumRate_H")]
		public string PersonalPropertySummary_OtherClass_PremiumRate_H { get; set; }
		
		/// <summary>
		/// The personal computers triple is stored like the other named classes.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_PersonalComputers_ActualValueAmount_A")]
		public string PersonalPropertySummary_PersonalComputers_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_PersonalComputers_PremiumAmount_A")]
		public string PersonalPropertySummary_PersonalComputers_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_PersonalComputers_PremiumRate_A")]
		public string PersonalPropertySummary_PersonalComputers_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The professional or commercial use codes run per slot, _A through _U. They are not
		/// linked to PersonalInlandMarineLineOfBusiness_AnyPropertyUsedProfessionallyExplanation_A.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_A")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_B")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_C")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_D")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_E")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_F")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_G")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_H")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_I")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_I { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_J")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_K")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_L")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_M")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_N")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_O")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_O { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_P")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_Q")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_R")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_S")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_T")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_T { get; set; }
		
		/// <summary>
		/// _U ends the 21 professional-use slots.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_ProfessionalCommercialUseCode_U")]
		public string PersonalPropertySummary_ProfessionalCommercialUseCode_U { get; set; }
		
		/// <summary>
		/// Blanket codes are per slot text. Whether a slot is blanket or itemized is left to the
		/// reader to interpret.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_A")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_A { get; set; }
		
		/// <summary>
		/// The blanket code for slot _B. Whether _B refers to the same item as schedule row _B is
		/// not enforced here, because the two groups have different slot counts.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_B")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_C")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_D")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_E")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_F")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_G")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_H")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_I")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_I { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_J")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_K")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_L")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_M")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_N")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_O")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_O { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_P")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_Q")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_R")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_S")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_T")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_T { get; set; }
		
		/// <summary>
		/// _U is the last blanket code slot.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Qualifier_BlanketCode_U")]
		public string PersonalPropertySummary_Qualifier_BlanketCode_U { get; set; }
		
		/// <summary>
		/// The silverware triple is stored as three independent strings.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Silverware_ActualValueAmount_A")]
		public string PersonalPropertySummary_Silverware_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Silverware_PremiumAmount_A")]
		public string PersonalPropertySummary_Silverware_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Silverware_PremiumRate_A")]
		public string PersonalPropertySummary_Silverware_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The stamps triple follows the same pattern. It is the last named class before the
		/// valuation type codes.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Stamps_ActualValueAmount_A")]
		public string PersonalPropertySummary_Stamps_ActualValueAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Stamps_PremiumAmount_A")]
		public string PersonalPropertySummary_Stamps_PremiumAmount_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Stamps_PremiumRate_A")]
		public string PersonalPropertySummary_Stamps_PremiumRate_A { get; set; }
		
		/// <summary>
		/// The valuation type code for slot _A is text. Nothing ties it to
		/// PersonalPropertySchedule_ValuationDate_A.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_A")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_A { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_B")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_B { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_C")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_C { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_D")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_D { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_E")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_E { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_F")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_F { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_G")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_G { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_H")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_H { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_I")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_I { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_J")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_J { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_K")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_K { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_L")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_L { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_M")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_M { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_N")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_N { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_O")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_O { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_P")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_P { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_Q")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_Q { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_R")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_R { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_S")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_S { get; set; }
		
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_T")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_T { get; set; }
		
		/// <summary>
		/// _U is the final valuation type slot and closes the 21-slot summary columns.
		/// </summary>
		[JsonProperty("PersonalPropertySummary_Valuation_ValuationTypeCode_U")]
		public string PersonalPropertySummary_Valuation_ValuationTypeCode_U { get; set; }
		
		/// <summary>
		/// Policy dates, billing account and payment fields each exist once.
		/// </summary>
		[JsonProperty("Policy_BillingAccountIdentifier_A")]
		public string Policy_BillingAccountIdentifier_A { get; set; }
		
		/// <summary>
		/// The policy effective date is text. It is not compared with Binder_EffectiveDate_A or
		/// with Policy_ExpirationDate_A.
		/// </summary>
		[JsonProperty("Policy_EffectiveDate_A")]
		public string Policy_EffectiveDate_A { get; set; }
		
		/// <summary>
		/// The policy expiration date is stored as given. An expiration before the effective date
		/// is not rejected.
		/// </summary>
		[JsonProperty("Policy_ExpirationDate_A")]
		public string Policy_ExpirationDate_A { get; set; }
		
		/// <summary>
		/// The mail-to indicators for named insured, producer and other are separate strings, so
		/// more than one can be set. The "other" description is meaningful only alongside its
		/// indicator.
		/// </summary>
		[JsonProperty("Policy_InformationPracticesNoticeIndicator_A")]
		public string Policy_InformationPracticesNoticeIndicator_A { get; set; }
		
		/// <summary>
		/// The named insured mail-to indicator is independent of the producer and "other" mail-to
		/// indicators. Any combination of them can be set.
		/// </summary>
		[JsonProperty("Policy_MailToNamedInsuredIndicator_A")]
		public string Policy_MailToNamedInsuredIndicator_A { get; set; }
		
		/// <summary>
		/// The mail-to "other" description has no length or format rule. It is kept even when
		/// Policy_MailToOtherIndicator_A is null.
		/// </summary>
		[JsonProperty("Policy_MailToOtherDescription_A")]
		public string Policy_MailToOtherDescription_A { get; set; }
		
		[JsonProperty("Policy_MailToOtherIndicator_A")]
		public string Policy_MailToOtherIndicator_A { get; set; }
		
		[JsonProperty("Policy_MailToProducerIndicator_A")]
		public string Policy_MailToProducerIndicator_A { get; set; }
		
		/// <summary>
		/// Payment method and payment frequency indicators are mutually independent properties.
		/// Enforcing a single choice, if required, happens outside this class.
		/// </summary>
		[JsonProperty("Policy_PaymentMethod_CashIndicator_A")]
		public string Policy_PaymentMethod_CashIndicator_A { get; set; }
		
		/// <summary>
		/// The check indicator sits beside the pre-authorized check indicator below. Setting one
		/// does not clear the other.
		/// </summary>
		[JsonProperty("Policy_PaymentMethod_CheckIndicator_A")]
		public string Policy_PaymentMethod_CheckIndicator_A { get; set; }
		
		[JsonProperty("Policy_PaymentMethod_CreditCardIndicator_A")]
		public string Policy_PaymentMethod_CreditCardIndicator_A { get; set; }
		
		/// <summary>
		/// The EFT indicator is text like the other payment method indicators. A reader must
		/// compare its value rather than assume true or false.
		/// </summary>
		[JsonProperty("Policy_PaymentMethod_EFTIndicator_A")]
		public string Policy_PaymentMethod_EFTIndicator_A { get; set; }
		
		/// <summary>
		/// The method description is free text. Nothing links it to
		/// Policy_PaymentMethod_OtherIndicator_A.
		/// </summary>
		[JsonProperty("Policy_PaymentMethod_MethodDescription_A")]
		public string Policy_PaymentMethod_MethodDescription_A { get; set; }
		
		[JsonProperty("Policy_PaymentMethod_OtherIndicator_A")]
		public string Policy_PaymentMethod_OtherIndicator_A { get; set; }
		
		/// <summary>
		/// The payroll deduction indicator is another separate flag, so several payment methods can
		/// be marked at once.
		/// </summary>
		[JsonProperty("Policy_PaymentMethod_PayrollDeductionIndicator_A")]
		public string Policy_PaymentMethod_PayrollDeductionIndicator_A { get; set; }
		
		[JsonProperty("Policy_PaymentMethod_PreAuthorizedCheckIndicator_A")]
		public string Policy_PaymentMethod_PreAuthorizedCheckIndicator_A { get; set; }
		
		/// <summary>
		/// The frequency indicators from annual through semi-annual are separate properties, and
		/// nothing here enforces a single frequency.
		/// </summary>
		[JsonProperty("Policy_Payment_AnnualIndicator_A")]
		public string Policy_Payment_AnnualIndicator_A { get; set; }
		
		[JsonProperty("Policy_Payment_BiMonthlyIndicator_A")]
		public string Policy_Payment_BiMonthlyIndicator_A { get; set; }
		
		/// <summary>
		/// Deposit and estimated total amounts are text. Any arithmetic between them needs parsing
		/// by the caller.
		/// </summary>
		[JsonProperty("Policy_Payment_DepositAmount_A")]
		public string Policy_Payment_DepositAmount_A { get; set; }
		
		/// <summary>
		/// The direct-bill account indicator and the direct-bill indicator below are two different
		/// keys. They can hold different values.
		/// </summary>
		[JsonProperty("Policy_Payment_DirectBillAccountIndicator_A")]
		public string Policy_Payment_DirectBillAccountIndicator_A { get; set; }
		
		[JsonProperty("Policy_Payment_DirectBillIndicator_A")]
		public string Policy_Payment_DirectBillIndicator_A { get; set; }
		
		/// <summary>
		/// A balance worked out by the caller, such as an estimated total of "1200" minus a deposit
		/// of "100" giving 1100, needs both strings parsed. Neither value changes when the other
		/// does.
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
		/// The payment schedule code is stored next to the frequency indicators. Nothing keeps the
		/// code consistent with whichever indicator is set.
		/// </summary>
		[JsonProperty("Policy_Payment_PaymentScheduleCode_A")]
		public string Policy_Payment_PaymentScheduleCode_A { get; set; }
		
		/// <summary>
		/// The producer-bill indicator is independent of the two direct-bill indicators. Both
		/// billing modes can be marked at the same time.
		/// </summary>
		[JsonProperty("Policy_Payment_ProducerBillIndicator_A")]
		public string Policy_Payment_ProducerBillIndicator_A { get; set; }
		
		[JsonProperty("Policy_Payment_QuarterlyIndicator_A")]
		public string Policy_Payment_QuarterlyIndicator_A { get; set; }
		
		[JsonProperty("Policy_Payment_SemiAnnualIndicator_A")]
		public string Policy_Payment_SemiAnnualIndicator_A { get; set; }
		
		/// <summary>
		/// Payor indicators follow the same pattern, with free text in the payor description for
		/// the "other" case.
		/// </summary>
		[JsonProperty("Policy_Payor_InsuredIndicator_A")]
		public string Policy_Payor_InsuredIndicator_A { get; set; }
		
		/// <summary>
		/// The payor mortgagee indicator is not linked to
		/// AdditionalInterest_Interest_MortgageeIndicator_A. The two are filled separately.
		/// </summary>
		[JsonProperty("Policy_Payor_MortgageeIndicator_A")]
		public string Policy_Payor_MortgageeIndicator_A { get; set; }
		
		[JsonProperty("Policy_Payor_OtherIndicator_A")]
		public string Policy_Payor_OtherIndicator_A { get; set; }
		
		/// <summary>
		/// The payor description is free text. It is stored whether or not
		/// Policy_Payor_OtherIndicator_A is set.
		/// </summary>
		[JsonProperty("Policy_Payor_PayorDescription_A")]
		public string Policy_Payor_PayorDescription_A { get; set; }
		
		/// <summary>
		/// The policy number is text and is separate from the other-policy and prior-coverage
		/// policy numbers. Nothing checks for duplicates across them.
		/// </summary>
		[JsonProperty("Policy_PolicyNumberIdentifier_A")]
		public string Policy_PolicyNumberIdentifier_A { get; set; }
		
		/// <summary>
		/// Prior coverage holds a single insurer name and policy number. It has no dates or amounts
		/// in this class.
		/// </summary>
		[JsonProperty("PriorCoverage_InsurerFullName_A")]
		public string PriorCoverage_InsurerFullName_A { get; set; }
		
		[JsonProperty("PriorCoverage_PolicyNumberIdentifier_A")]
		public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }
		
		/// <summary>
		/// The producer block holds contact and licensing details as text. The national and state
		/// licence identifiers keep any leading zeros because they are strings.
		/// </summary>
		[JsonProperty("Producer_AuthorizedRepresentative_FullName_A")]
		public string Producer_AuthorizedRepresentative_FullName_A { get; set; }
		
		/// <summary>
		/// The producer's authorized representative signature is text. Nothing requires the
		/// representative's full name to be present when it is set.
		/// </summary>
		[JsonProperty("Producer_AuthorizedRepresentative_Signature_A")]
		public string Producer_AuthorizedRepresentative_Signature_A { get; set; }
		
		[JsonProperty("Producer_ContactPerson_EmailAddress_A")]
		public string Producer_ContactPerson_EmailAddress_A { get; set; }
		
		/// <summary>
		/// The contact person and the authorized representative have separate name fields. The same
		/// person may appear in both, or two different people.
		/// </summary>
		[JsonProperty("Producer_ContactPerson_FullName_A")]
		public string Producer_ContactPerson_FullName_A { get; set; }
		
		[JsonProperty("Producer_ContactPerson_PhoneNumber_A")]
		public string Producer_ContactPerson_PhoneNumber_A { get; set; }
		
		/// <summary>
		/// The customer identifier is text, so leading zeros and letters are kept.
		/// </summary>
		[JsonProperty("Producer_CustomerIdentifier_A")]
		public string Producer_CustomerIdentifier_A { get; set; }
		
		/// <summary>
		/// The fax number is free text, like the phone numbers, and is not normalized.
		/// </summary>
		[JsonProperty("Producer_FaxNumber_A")]
		public string Producer_FaxNumber_A { get; set; }
		
		[JsonProperty("Producer_FullName_A")]
		public string Producer_FullName_A { get; set; }
		
		[JsonProperty("Producer_MailingAddress_CityName_A")]
		public string Producer_MailingAddress_CityName_A { get; set; }
		
		[JsonProperty("Producer_MailingAddress_LineOne_A")]
		public string Producer_MailingAddress_LineOne_A { get; set; }
		
		[JsonProperty("Producer_MailingAddress_LineTwo_A")]
		public string Producer_MailingAddress_LineTwo_A { get; set; }
		
		/// <summary>
		/// The producer postal code is text and keeps leading zeros. This mailing address has no
		/// country code, like the named insured's.
		/// </summary>
		[JsonProperty("Producer_MailingAddress_PostalCode_A")]
		public string Producer_MailingAddress_PostalCode_A { get; set; }
		
		[JsonProperty("Producer_MailingAddress_StateOrProvinceCode_A")]
		public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }
		
		[JsonProperty("Producer_NationalIdentifier_A")]
		public string Producer_NationalIdentifier_A { get; set; }
		
		/// <summary>
		/// The state licence identifier is not linked to
		/// Producer_MailingAddress_StateOrProvinceCode_A. Nothing checks which state issued it.
		/// </summary>
		[JsonProperty("Producer_StateLicenseIdentifier_A")]
		public string Producer_StateLicenseIdentifier_A { get; set; }
		
		/// <summary>
		/// Family count is text per location slot, so "0", an empty string and null all stay
		/// distinct.
		/// </summary>
		[JsonProperty("ResidenceOccupancy_FamilyCount_A")]
		public string ResidenceOccupancy_FamilyCount_A { get; set; }
		
		/// <summary>
		/// The family count for the second location. For example, "2" and "02" stay different
		/// strings unless the caller parses them.
		/// </summary>
		[JsonProperty("ResidenceOccupancy_FamilyCount_B")]
		public string ResidenceOccupancy_FamilyCount_B { get; set; }
		
		/// <summary>
		/// Residence type has only an "other" description in this class, with no code or indicator
		/// for any other type, for either location slot.
		/// </summary>
		[JsonProperty("ResidenceOccupancy_ResidenceType_OtherDescription_A")]
		public string ResidenceOccupancy_ResidenceType_OtherDescription_A { get; set; }
		
		[JsonProperty("ResidenceOccupancy_ResidenceType_OtherDescription_B")]
		public string ResidenceOccupancy_ResidenceType_OtherDescription_B { get; set; }
		
		/// <summary>
		/// The current resident date has a single slot and is not tied to the _A or _B location
		/// pairs.
		/// </summary>
		[JsonProperty("Residence_Current_ResidentDate_A")]
		public string Residence_Current_ResidentDate_A { get; set; }
		
		/// <summary>
		/// The territory code for the first location is text. It joins the other _A location fields
		/// only through its suffix.
		/// </summary>
		[JsonProperty("ResidentialStructure_Rating_TerritoryCode_A")]
		public string ResidentialStructure_Rating_TerritoryCode_A { get; set; }
		
		/// <summary>
		/// The second location's territory code is stored on its own. It can be set even when the
		/// _B address fields are null.
		/// </summary>
		[JsonProperty("ResidentialStructure_Rating_TerritoryCode_B")]
		public string ResidentialStructure_Rating_TerritoryCode_B { get; set; }
		
		/// <summary>
		/// The bank vault and residence vault in-use indicators are separate, so both can be set.
		/// The bank address fields apply only to the bank vault.
		/// </summary>
		[JsonProperty("SafeVault_BankVault_InUseIndicator_A")]
		public string SafeVault_BankVault_InUseIndicator_A { get; set; }
		
		/// <summary>
		/// The bank vault address has line one, city, postal code and state, but no line two or
		/// country.
		/// </summary>
		[JsonProperty("SafeVault_Bank_AddressLineOne_A")]
		public string SafeVault_Bank_AddressLineOne_A { get; set; }
		
		/// <summary>
		/// The key here is "SafeVault_Bank_City_A", using "City" where other address groups use
		/// "CityName". Code that builds address keys from one shared pattern misses this key.
		/// </summary>
		[JsonProperty("SafeVault_Bank_City_A")]
		public string SafeVault_Bank_City_A { get; set; }
		
		[JsonProperty("SafeVault_Bank_PostalCode_A")]
		public string SafeVault_Bank_PostalCode_A { get; set; }
		
		[JsonProperty("SafeVault_Bank_StateOrProvinceCode_A")]
		public string SafeVault_Bank_StateOrProvinceCode_A { get; set; }
		
		/// <summary>
		/// The vault class code is a single text value. It is not checked against the door, wall or
		/// label fields that follow.
		/// </summary>
		[JsonProperty("SafeVault_ClassCode_A")]
		public string SafeVault_ClassCode_A { get; set; }
		
		/// <summary>
		/// The chest, inner and outer combination-lock indicators are independent flags, not a
		/// single choice.
		/// </summary>
		[JsonProperty("SafeVault_CombinationLock_ChestIndicator_A")]
		public string SafeVault_CombinationLock_ChestIndicator_A { get; set; }
		
		/// <summary>
		/// The inner combination-lock indicator is independent of the chest and outer indicators.
		/// </summary>
		[JsonProperty("SafeVault_CombinationLock_InnerIndicator_A")]
		public string SafeVault_CombinationLock_InnerIndicator_A { get; set; }
		
		[JsonProperty("SafeVault_CombinationLock_OuterIndicator_A")]
		public string SafeVault_CombinationLock_OuterIndicator_A { get; set; }
		
		/// <summary>
		/// Door and wall thickness are stored as text without a unit. The unit, if any, is whatever
		/// the caller put in the string.
		/// </summary>
		[JsonProperty("SafeVault_DoorThickness_A")]
		public string SafeVault_DoorThickness_A { get; set; }
		
		/// <summary>
		/// The round and square door type indicators are separate properties, and nothing here
		/// requires exactly one of them.
		/// </summary>
		[JsonProperty("SafeVault_DoorType_RoundIndicator_A")]
		public string SafeVault_DoorType_RoundIndicator_A { get; set; }
		
		/// <summary>
		/// The square door indicator stands apart from the round door indicator above. Both can be
		/// set in the stored data.
		/// </summary>
		[JsonProperty("SafeVault_DoorType_SquareIndicator_A")]
		public string SafeVault_DoorType_SquareIndicator_A { get; set; }
		
		/// <summary>
		/// The two label indicators are stored separately, so a safe can carry either label, both
		/// or neither.
		/// </summary>
		[JsonProperty("SafeVault_Label_SMNAIndicator_A")]
		public string SafeVault_Label_SMNAIndicator_A { get; set; }
		
		/// <summary>
		/// The second label indicator is stored apart from SafeVault_Label_SMNAIndicator_A, as
		/// described above.
		/// </summary>
		[JsonProperty("SafeVault_Label_ULIndicator_A")]
		public string SafeVault_Label_ULIndicator_A { get; set; }
		
		/// <summary>
		/// The manufacturer name is free text. Nothing matches it against SafeVault_ModelName_A.
		/// </summary>
		[JsonProperty("SafeVault_ManufacturerFullName_A")]
		public string SafeVault_ManufacturerFullName_A { get; set; }
		
		/// <summary>
		/// The model name is stored as given, with no format or length rule.
		/// </summary>
		[JsonProperty("SafeVault_ModelName_A")]
		public string SafeVault_ModelName_A { get; set; }
		
		/// <summary>
		/// The residence vault in-use indicator is independent of the bank vault indicator and the
		/// bank address fields. It can be set while those are also filled.
		/// </summary>
		[JsonProperty("SafeVault_ResidenceVault_InUseIndicator_A")]
		public string SafeVault_ResidenceVault_InUseIndicator_A { get; set; }
		
		/// <summary>
		/// Wall thickness is text with no unit, like door thickness. Comparing "3" with "10" as
		/// strings puts "10" first, so a numeric comparison needs parsing.
		/// </summary>
		[JsonProperty("SafeVault_WallThickness_A")]
		public string SafeVault_WallThickness_A { get; set; }
	}
}
