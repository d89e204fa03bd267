/*
 * Defines a flat record that Newtonsoft.Json fills from, or writes out as, one JSON object whose
 * keys are the strings given in the JsonProperty attributes. Inputs has no methods, constructor
 * logic or validation: every member is an auto-implemented string property, so amounts, counts,
 * years, dates, flags and codes all travel as text and any parsing happens in the code that reads
 * them. Lists of similar records are flattened into numbered keys such as AdditionalInsured1 to 3
 * or the ten loss slots, so there is no collection to iterate. Members that share a stem but end
 * in Resolved, Retrieved, Reconciled, UW, Display, Verification or similar are separate keys, and
 * nothing here copies, derives or reconciles one from another.
 */
using Newtonsoft.Json;


namespace CyviRix.Monarch
{
    /// <summary>
    /// Newtonsoft creates an Inputs through the implicit public parameterless constructor, then
    /// sets only the properties whose keys appear, so any key missing from the JSON leaves its
    /// property null rather than empty. Under default serializer settings, JSON keys with no
    /// matching attribute are skipped without error, a JSON null sets the property to null, and
    /// serializing writes every property, null ones included, as a key. The object is fully mutable
    /// and keeps no rule linking one member to another.
    /// </summary>
    public class Inputs
    {

        /// <summary>
        /// The attribute, not the C# member name, decides the wire key: this property reads and
        /// writes "AALResolved" although the member is spelled AalResolved. Renaming the member is
        /// invisible to JSON, but editing the attribute string changes the key and stops existing
        /// payloads from binding. When no key matches exactly, Newtonsoft falls back to a
        /// case-insensitive match, so an incoming "aalresolved" would still land here.
        /// </summary>
        [JsonProperty("AALResolved")]
        public string AalResolved { get; set; }

        /// <summary>
        /// Member naming is not uniform: AcvBuilding turns the acronym into Pascal case while the
        /// next member keeps ACVLossSettlementRoof in capitals. Code must use each exact C#
        /// spelling; the JSON keys are fixed by the attributes and are unaffected by either choice.
        /// </summary>
        [JsonProperty("ACVBuilding")]
        public string AcvBuilding { get; set; }

        [JsonProperty("ACVLossSettlementRoof")]
        public string ACVLossSettlementRoof { get; set; }

        /// <summary>
        /// Indicator-style members are typed as string, not bool, so the class accepts any text and
        /// does not normalise it. When a JSON number or boolean token arrives for a string
        /// property, Newtonsoft stores it as text instead of failing, so the stored spelling
        /// depends on what the sender emitted; compare such values with an explicit
        /// StringComparison instead of assuming one form.
        /// </summary>
        [JsonProperty("AcceptanceTextIndicator")]
        public string AcceptanceTextIndicator { get; set; }

        /// <summary>
        /// AcceptanceTextLabel and the five payment-method variants below it are six separate keys.
        /// Filling one never fills another, so a reader that wants to fall back from a suffixed
        /// label to this plain one has to code that fallback itself.
        /// </summary>
        [JsonProperty("AcceptanceTextLabel")]
        public string AcceptanceTextLabel { get; set; }

        [JsonProperty("AcceptanceTextLabelACH")]
        public string AcceptanceTextLabelACH { get; set; }

        [JsonProperty("AcceptanceTextLabelCC")]
        public string AcceptanceTextLabelCC { get; set; }

        [JsonProperty("AcceptanceTextLabelCheck")]
        public string AcceptanceTextLabelCheck { get; set; }

        [JsonProperty("AcceptanceTextLabelEasyPay")]
        public string AcceptanceTextLabelEasyPay { get; set; }

        [JsonProperty("AcceptanceTextLabelInvoice")]
        public string AcceptanceTextLabelInvoice { get; set; }

        /// <summary>
        /// Amount-like values are strings, so sorting or comparing them as strings gives wrong
        /// answers: ordinal comparison puts "1000" before "900" because the character 1 sorts below
        /// 9. Parse to decimal before comparing, summing or checking limits.
        /// </summary>
        [JsonProperty("AdditionalAmountsOfInsurance")]
        public string AdditionalAmountsOfInsurance { get; set; }

        /// <summary>
        /// First of three additional-insured slots, each made of the same nine keys: five address
        /// parts, first and last name, reference number and type. Because the slots are flattened
        /// into separate properties, code that handles all of them must read 1, 2 and 3 by name,
        /// and this shape has no place for a fourth entry.
        /// </summary>
        [JsonProperty("AdditionalInsured1AddressCity")]
        public string AdditionalInsured1AddressCity { get; set; }

        [JsonProperty("AdditionalInsured1AddressLine1")]
        public string AdditionalInsured1AddressLine1 { get; set; }

        [JsonProperty("AdditionalInsured1AddressLine2")]
        public string AdditionalInsured1AddressLine2 { get; set; }

        [JsonProperty("AdditionalInsured1AddressState")]
        public string AdditionalInsured1AddressState { get; set; }

        /// <summary>
        /// ZIP-style values are kept as strings so that leading zeros survive. JSON does not allow
        /// a number to start with zero, so a code such as 02134 can only arrive intact as a JSON
        /// string; parsing it to an integer and formatting it back would yield 2134.
        /// </summary>
        [JsonProperty("AdditionalInsured1AddressZip")]
        public string AdditionalInsured1AddressZip { get; set; }

        [JsonProperty("AdditionalInsured1FirstName")]
        public string AdditionalInsured1FirstName { get; set; }

        [JsonProperty("AdditionalInsured1LastName")]
        public string AdditionalInsured1LastName { get; set; }

        /// <summary>
        /// Reference numbers are held as text and never parsed here, which keeps identifiers that
        /// contain letters, dashes or leading zeros exactly as received; comparing two of them is a
        /// string comparison, so whitespace or case differences make them unequal.
        /// </summary>
        [JsonProperty("AdditionalInsured1ReferenceNumber")]
        public string AdditionalInsured1ReferenceNumber { get; set; }

        [JsonProperty("AdditionalInsured1Type")]
        public string AdditionalInsured1Type { get; set; }

        /// <summary>
        /// Slot 2 mirrors slot 1 key for key. The slot index is embedded in the middle of each key,
        /// so the property names are the only place the index exists; moving data from slot 2 to
        /// slot 1 means assigning all nine members one by one.
        /// </summary>
        [JsonProperty("AdditionalInsured2AddressCity")]
        public string AdditionalInsured2AddressCity { get; set; }

        [JsonProperty("AdditionalInsured2AddressLine1")]
        public string AdditionalInsured2AddressLine1 { get; set; }

        [JsonProperty("AdditionalInsured2AddressLine2")]
        public string AdditionalInsured2AddressLine2 { get; set; }

        [JsonProperty("AdditionalInsured2AddressState")]
        public string AdditionalInsured2AddressState { get; set; }

        [JsonProperty("AdditionalInsured2AddressZip")]
        public string AdditionalInsured2AddressZip { get; set; }

        [JsonProperty("AdditionalInsured2FirstName")]
        public string AdditionalInsured2FirstName { get; set; }

        [JsonProperty("AdditionalInsured2LastName")]
        public string AdditionalInsured2LastName { get; set; }

        [JsonProperty("AdditionalInsured2ReferenceNumber")]
        public string AdditionalInsured2ReferenceNumber { get; set; }

        [JsonProperty("AdditionalInsured2Type")]
        public string AdditionalInsured2Type { get; set; }

        /// <summary>
        /// Slot 3 is the highest additional-insured index this class can bind; a payload key such
        /// as AdditionalInsured4FirstName has no matching property and is dropped on read under
        /// default settings.
        /// </summary>
        [JsonProperty("AdditionalInsured3AddressCity")]
        public string AdditionalInsured3AddressCity { get; set; }

        [JsonProperty("AdditionalInsured3AddressLine1")]
        public string AdditionalInsured3AddressLine1 { get; set; }

        [JsonProperty("AdditionalInsured3AddressLine2")]
        public string AdditionalInsured3AddressLine2 { get; set; }

        [JsonProperty("AdditionalInsured3AddressState")]
        public string AdditionalInsured3AddressState { get; set; }

        [JsonProperty("AdditionalInsured3AddressZip")]
        public string AdditionalInsured3AddressZip { get; set; }

        [JsonProperty("AdditionalInsured3FirstName")]
        public string AdditionalInsured3FirstName { get; set; }

        [JsonProperty("AdditionalInsured3LastName")]
        public string AdditionalInsured3LastName { get; set; }

        [JsonProperty("AdditionalInsured3ReferenceNumber")]
        public string AdditionalInsured3ReferenceNumber { get; set; }

        [JsonProperty("AdditionalInsured3Type")]
        public string AdditionalInsured3Type { get; set; }

        /// <summary>
        /// This indicator is its own key, separate from the slot data. Nothing here keeps it
        /// consistent with whether slots 1 to 3 are filled, so a payload can carry slot values with
        /// any indicator value, and a reader checking both must decide which one governs.
        /// </summary>
        [JsonProperty("AdditionalInsuredIndicator")]
        public string AdditionalInsuredIndicator { get; set; }

        /// <summary>
        /// Additional-interest slots are shaped differently from the additional-insured ones: each
        /// carries a single Name key instead of FirstName and LastName, and there are two slots
        /// rather than three. Code that maps between the two families cannot copy members one to
        /// one and must decide how to split or join the name.
        /// </summary>
        [JsonProperty("AdditionalInterest1AddressCity")]
        public string AdditionalInterest1AddressCity { get; set; }

        [JsonProperty("AdditionalInterest1AddressLine1")]
        public string AdditionalInterest1AddressLine1 { get; set; }

        [JsonProperty("AdditionalInterest1AddressLine2")]
        public string AdditionalInterest1AddressLine2 { get; set; }

        [JsonProperty("AdditionalInterest1AddressState")]
        public string AdditionalInterest1AddressState { get; set; }

        [JsonProperty("AdditionalInterest1AddressZip")]
        public string AdditionalInterest1AddressZip { get; set; }

        [JsonProperty("AdditionalInterest1Name")]
        public string AdditionalInterest1Name { get; set; }

        [JsonProperty("AdditionalInterest1ReferenceNumber")]
        public string AdditionalInterest1ReferenceNumber { get; set; }

        [JsonProperty("AdditionalInterest1Type")]
        public string AdditionalInterest1Type { get; set; }

        [JsonProperty("AdditionalInterest2AddressCity")]
        public string AdditionalInterest2AddressCity { get; set; }

        [JsonProperty("AdditionalInterest2AddressLine1")]
        public string AdditionalInterest2AddressLine1 { get; set; }

        [JsonProperty("AdditionalInterest2AddressLine2")]
        public string AdditionalInterest2AddressLine2 { get; set; }

        [JsonProperty("AdditionalInterest2AddressState")]
        public string AdditionalInterest2AddressState { get; set; }

        [JsonProperty("AdditionalInterest2AddressZip")]
        public string AdditionalInterest2AddressZip { get; set; }

        [JsonProperty("AdditionalInterest2Name")]
        public string AdditionalInterest2Name { get; set; }

        [JsonProperty("AdditionalInterest2ReferenceNumber")]
        public string AdditionalInterest2ReferenceNumber { get; set; }

        [JsonProperty("AdditionalInterest2Type")]
        public string AdditionalInterest2Type { get; set; }

        [JsonProperty("AdditionalInterestIndicator")]
        public string AdditionalInterestIndicator { get; set; }

        /// <summary>
        /// AddressValidated and AddressValidatedDisplay are two independent keys. This class does
        /// not derive the display text from the underlying value, so whichever layer sets one must
        /// also set the other if both are meant to agree.
        /// </summary>
        [JsonProperty("AddressValidated")]
        public string AddressValidated { get; set; }

        [JsonProperty("AddressValidatedDisplay")]
        public string AddressValidatedDisplay { get; set; }

        [JsonProperty("AddressValidationVendor")]
        public string AddressValidationVendor { get; set; }

        /// <summary>
        /// Dates are plain strings and the class applies no date handling of its own, so the value
        /// is whatever text binding produced. Parse with DateTime.ParseExact or TryParseExact and
        /// an explicit culture, because DateTime.Parse on the same text can read day and month
        /// differently under different regional settings.
        /// </summary>
        [JsonProperty("AddressValidationVendorPDFExpirationDate")]
        public string AddressValidationVendorPdfExpirationDate { get; set; }

        /// <summary>
        /// Stored as raw text; the class does not check that it is a well-formed URI, so callers
        /// should use Uri.TryCreate before following it.
        /// </summary>
        [JsonProperty("AddressValidationVendorPDFLink")]
        public string AddressValidationVendorPdfLink { get; set; }

        [JsonProperty("AgentLicenseNumber")]
        public string AgentLicenseNumber { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

        /// <summary>
        /// The plain deductible and its Resolved twin below are stored under different keys.
        /// Assigning AllOtherPerilsDeductible leaves AllOtherPerilsDeductibleResolved untouched,
        /// and serializing writes both, so an outdated Resolved value travels alongside a changed
        /// input unless the caller clears or refreshes it.
        /// </summary>
        [JsonProperty("AllOtherPerilsDeductible")]
        public string AllOtherPerilsDeductible { get; set; }

        [JsonProperty("AllOtherPerilsDeductibleResolved")]
        public string AllOtherPerilsDeductibleResolved { get; set; }

        [JsonProperty("AnalyticCostResolved")]
        public string AnalyticCostResolved { get; set; }

        [JsonProperty("AnimalLiability")]
        public string AnimalLiability { get; set; }

        /// <summary>
        /// Applicant names are separate keys from the InsuredFirstName and InsuredLastName members
        /// further down; no member here mirrors one into the other, so a reader that needs a name
        /// must pick which pair to trust.
        /// </summary>
        [JsonProperty("ApplicantFirstName")]
        public string ApplicantFirstName { get; set; }

        [JsonProperty("ApplicantLastName")]
        public string ApplicantLastName { get; set; }

        [JsonProperty("ArsonConviction")]
        public string ArsonConviction { get; set; }

        /// <summary>
        /// The association address follows the same five-part layout as the other address groups
        /// (Line1, Line2, City, State, Zip), plus a separate AssociationName. Building a printable
        /// address means joining these parts in the caller and skipping any that are null.
        /// </summary>
        [JsonProperty("AssociationAddressCity")]
        public string AssociationAddressCity { get; set; }

        [JsonProperty("AssociationAddressLine1")]
        public string AssociationAddressLine1 { get; set; }

        [JsonProperty("AssociationAddressLine2")]
        public string AssociationAddressLine2 { get; set; }

        [JsonProperty("AssociationAddressState")]
        public string AssociationAddressState { get; set; }

        [JsonProperty("AssociationAddressZip")]
        public string AssociationAddressZip { get; set; }

        [JsonProperty("AssociationName")]
        public string AssociationName { get; set; }

        [JsonProperty("AssumedPolicy")]
        public string AssumedPolicy { get; set; }

        /// <summary>
        /// Assumption date and the AssumedPolicy flag above it are independent; a date can be
        /// present with any flag value because the class enforces no pairing.
        /// </summary>
        [JsonProperty("AssumptionDate")]
        public string AssumptionDate { get; set; }

        /// <summary>
        /// BcEquivalent and BcEquivalentResolved are separate keys; the C# names lower-case the
        /// acronym while the keys keep "BCEquivalent", so searches by member name will not find the
        /// wire key.
        /// </summary>
        [JsonProperty("BCEquivalent")]
        public string BcEquivalent { get; set; }

        [JsonProperty("BCEquivalentResolved")]
        public string BcEquivalentResolved { get; set; }

        [JsonProperty("Bankruptcy")]
        public string Bankruptcy { get; set; }

        [JsonProperty("BankruptcyValidation")]
        public string BankruptcyValidation { get; set; }

        [JsonProperty("Basement")]
        public string Basement { get; set; }

        /// <summary>
        /// BcegCode heads a four-way family: plain, Resolved, Retrieved and UW, each on its own
        /// key. The class picks no winner among them, so code that needs one effective value must
        /// choose an order of precedence itself, and keeping that choice in one place stops
        /// different readers from disagreeing.
        /// </summary>
        [JsonProperty("BcegCode")]
        public string BcegCode { get; set; }

        [JsonProperty("BcegCodeResolved")]
        public string BcegCodeResolved { get; set; }

        [JsonProperty("BcegCodeRetrieved")]
        public string BcegCodeRetrieved { get; set; }

        /// <summary>
        /// The wire key ends in "UW" while the member ends in "Uw"; code that builds key names from
        /// member names, for example with nameof, must read the attribute instead or it will
        /// produce a key that does not exist.
        /// </summary>
        [JsonProperty("BcegCodeUW")]
        public string BcegCodeUw { get; set; }

        [JsonProperty("BindingAgentName")]
        public string BindingAgentName { get; set; }

        [JsonProperty("BuildingEntranceLocked")]
        public string BuildingEntranceLocked { get; set; }

        /// <summary>
        /// Building and location numbers are text, so values such as "01" and "1" are different
        /// strings; normalise before using one as a lookup key.
        /// </summary>
        [JsonProperty("BuildingNumber")]
        public string BuildingNumber { get; set; }

        /// <summary>
        /// BurglarAlarm is accompanied by Company, Input and Verification keys, each stored
        /// independently. The Input key is not copied into BurglarAlarm or the reverse, so code
        /// reading the alarm state must know which of the two keys the sender fills.
        /// </summary>
        [JsonProperty("BurglarAlarm")]
        public string BurglarAlarm { get; set; }

        [JsonProperty("BurglarAlarmCompany")]
        public string BurglarAlarmCompany { get; set; }

        [JsonProperty("BurglarAlarmInput")]
        public string BurglarAlarmInput { get; set; }

        [JsonProperty("BurglarAlarmVerification")]
        public string BurglarAlarmVerification { get; set; }

        /// <summary>
        /// Business-related answers such as this one and the two BusinessInterruption members are
        /// free strings; the class does not restrict them to any list of allowed values.
        /// </summary>
        [JsonProperty("BusinessConducted")]
        public string BusinessConducted { get; set; }

        [JsonProperty("BusinessInterruptionPreparedness")]
        public string BusinessInterruptionPreparedness { get; set; }

        [JsonProperty("BusinessInterruptionRedundancy")]
        public string BusinessInterruptionRedundancy { get; set; }

        /// <summary>
        /// Phone numbers stay as text so spaces, dashes, parentheses and leading zeros are kept
        /// exactly as received. Two numbers that are the same line can therefore compare unequal;
        /// strip non-digits before comparing.
        /// </summary>
        [JsonProperty("BusinessPhoneNumber")]
        public string BusinessPhoneNumber { get; set; }

        /// <summary>
        /// Decimal factors arrive as text, so the result of parsing depends on culture:
        /// decimal.Parse("1,05") yields 105 under the invariant culture, where the comma is a group
        /// separator, but 1.05 under a culture that uses the comma as its decimal mark. Parse these
        /// with CultureInfo.InvariantCulture or another explicit provider.
        /// </summary>
        [JsonProperty("CATReinsuranceLoadFactor")]
        public string CatReinsuranceLoadFactor { get; set; }

        /// <summary>
        /// No arithmetic happens in this class; this value is exactly what the JSON supplied and
        /// does not change when any other member changes, so updating an input it might depend on
        /// leaves it as it was.
        /// </summary>
        [JsonProperty("CalcAALDivPremiumResolved")]
        public string CalcAalDivPremiumResolved { get; set; }

        [JsonProperty("CalcAnalyticCostDivPremiumResolved")]
        public string CalcAnalyticCostDivPremiumResolved { get; set; }

        [JsonProperty("CalculatedCostPerSquareFoot")]
        public string CalculatedCostPerSquareFoot { get; set; }

        /// <summary>
        /// CalculatedTiv is stored, not computed: an Inputs built in code will have it null unless
        /// the caller sets it, and serializing then writes the key with a null value under default
        /// settings.
        /// </summary>
        [JsonProperty("CalculatedTIV")]
        public string CalculatedTiv { get; set; }

        /// <summary>
        /// Caretaker name and phone are two plain keys with no link to each other; one can be set
        /// without the other.
        /// </summary>
        [JsonProperty("CaretakerName")]
        public string CaretakerName { get; set; }

        [JsonProperty("CaretakerPhoneNumber")]
        public string CaretakerPhoneNumber { get; set; }

        /// <summary>
        /// The wire key ends in "ID" while the member ends in "Id". Reflection-based code that
        /// derives keys from member names would emit "CarrierId", which Newtonsoft still matches on
        /// read through its case-insensitive fallback, but other JSON consumers may not.
        /// </summary>
        [JsonProperty("CarrierID")]
        public string CarrierId { get; set; }

        [JsonProperty("CentralAir")]
        public string CentralAir { get; set; }

        /// <summary>
        /// Cladding has plain, Resolved and Retrieved keys. When the three differ, the class holds
        /// all three side by side; it is the caller that decides which describes the building.
        /// </summary>
        [JsonProperty("Cladding")]
        public string Cladding { get; set; }

        [JsonProperty("CladdingResolved")]
        public string CladdingResolved { get; set; }

        [JsonProperty("CladdingRetrieved")]
        public string CladdingRetrieved { get; set; }

        /// <summary>
        /// Free text. Newtonsoft escapes quotes, backslashes and control characters when writing,
        /// so the string can hold line breaks or quotes without breaking the JSON.
        /// </summary>
        [JsonProperty("Comments")]
        public string Comments { get; set; }

        [JsonProperty("CondoRentedOthers")]
        public string CondoRentedOthers { get; set; }

        /// <summary>
        /// ConsentToRate and its two eligibility keys are separate answers; the class does not
        /// block ConsentToRate from being set when either eligibility value says otherwise.
        /// </summary>
        [JsonProperty("ConsentToRate")]
        public string ConsentToRate { get; set; }

        [JsonProperty("ConsentToRateEligible")]
        public string ConsentToRateEligible { get; set; }

        [JsonProperty("ConsentToRateEligibleArea")]
        public string ConsentToRateEligibleArea { get; set; }

        [JsonProperty("ConstructionQuality")]
        public string ConstructionQuality { get; set; }

        [JsonProperty("ConstructionScheme")]
        public string ConstructionScheme { get; set; }

        /// <summary>
        /// ConstructionType and ConstructionScheme are distinct keys, and ConstructionType also has
        /// Resolved and Retrieved twins, giving four construction values that this class never
        /// cross-checks.
        /// </summary>
        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }

        [JsonProperty("ConstructionTypeResolved")]
        public string ConstructionTypeResolved { get; set; }

        [JsonProperty("ConstructionTypeRetrieved")]
        public string ConstructionTypeRetrieved { get; set; }

        /// <summary>
        /// Years are strings: int.TryParse("1998", out var y) gives 1998, while TryParse on null
        /// returns false and leaves y at 0. Use TryParse and treat a false result as absent,
        /// because int.Parse throws FormatException or ArgumentNullException on such input.
        /// </summary>
        [JsonProperty("ConstructionYear")]
        public string ConstructionYear { get; set; }

        [JsonProperty("ConstructionYearResolved")]
        public string ConstructionYearResolved { get; set; }

        [JsonProperty("ConstructionYearRetrieved")]
        public string ConstructionYearRetrieved { get; set; }

        /// <summary>
        /// The roof year is separate from the dwelling year above and has its own Resolved and
        /// Retrieved twins; subtracting one from the other requires parsing both first, for example
        /// 2005 minus 1998 gives 7 years between them.
        /// </summary>
        [JsonProperty("ConstructionYearRoof")]
        public string ConstructionYearRoof { get; set; }

        [JsonProperty("ConstructionYearRoofResolved")]
        public string ConstructionYearRoofResolved { get; set; }

        [JsonProperty("ConstructionYearRoofRetrieved")]
        public string ConstructionYearRoofRetrieved { get; set; }

        [JsonProperty("ConvertedPrivate")]
        public string ConvertedPrivate { get; set; }

        /// <summary>
        /// The copied-quote flag, acknowledgement and source quote id are three independent keys;
        /// setting CopiedQuoteIndicator does not require or fill CopiedQuoteSourceQuoteId here.
        /// </summary>
        [JsonProperty("CopiedQuoteDataAcknowledgement")]
        public string CopiedQuoteDataAcknowledgement { get; set; }

        [JsonProperty("CopiedQuoteIndicator")]
        public string CopiedQuoteIndicator { get; set; }

        /// <summary>
        /// The wire key spells "QuoteID" with a capital D while the member uses "QuoteId", matching
        /// the CarrierId pattern.
        /// </summary>
        [JsonProperty("CopiedQuoteSourceQuoteID")]
        public string CopiedQuoteSourceQuoteId { get; set; }

        /// <summary>
        /// CorporationLiability and InsuredByCorporation further down are unrelated keys in this
        /// class; neither is derived from the other.
        /// </summary>
        [JsonProperty("CorporationLiability")]
        public string CorporationLiability { get; set; }

        /// <summary>
        /// CoverageA appears under four keys: plain, Display, Limit and Resolved. They are stored
        /// as given without any check that they agree, so code showing a value to users and code
        /// rating with it may read different members.
        /// </summary>
        [JsonProperty("CoverageA")]
        public string CoverageA { get; set; }

        [JsonProperty("CoverageADisplay")]
        public string CoverageADisplay { get; set; }

        [JsonProperty("CoverageALimit")]
        public string CoverageALimit { get; set; }

        [JsonProperty("CoverageAResolved")]
        public string CoverageAResolved { get; set; }

        /// <summary>
        /// Coverage families are not uniform: B and D have Limit and Resolved but no Display key, C
        /// has all three, E has only Resolved, and F, L and M are single keys. Code that builds key
        /// names by appending suffixes to a coverage letter will produce keys that do not exist
        /// here, and Newtonsoft ignores such keys on read.
        /// </summary>
        [JsonProperty("CoverageB")]
        public string CoverageB { get; set; }

        [JsonProperty("CoverageBLimit")]
        public string CoverageBLimit { get; set; }

        [JsonProperty("CoverageBResolved")]
        public string CoverageBResolved { get; set; }

        [JsonProperty("CoverageC")]
        public string CoverageC { get; set; }

        [JsonProperty("CoverageCDisplay")]
        public string CoverageCDisplay { get; set; }

        [JsonProperty("CoverageCLimit")]
        public string CoverageCLimit { get; set; }

        [JsonProperty("CoverageCResolved")]
        public string CoverageCResolved { get; set; }

        [JsonProperty("CoverageD")]
        public string CoverageD { get; set; }

        [JsonProperty("CoverageDLimit")]
        public string CoverageDLimit { get; set; }

        [JsonProperty("CoverageDResolved")]
        public string CoverageDResolved { get; set; }

        [JsonProperty("CoverageE")]
        public string CoverageE { get; set; }

        [JsonProperty("CoverageEResolved")]
        public string CoverageEResolved { get; set; }

        [JsonProperty("CoverageF")]
        public string CoverageF { get; set; }

        [JsonProperty("CoverageL")]
        public string CoverageL { get; set; }

        [JsonProperty("CoverageM")]
        public string CoverageM { get; set; }

        [JsonProperty("CoveredPorch")]
        public string CoveredPorch { get; set; }

        /// <summary>
        /// Optional coverages such as this one, IdentityFraudCoverage and GolfCartCoverage are free
        /// strings; the class gives them no default, so an omitted key reads back as null, not as a
        /// declined option.
        /// </summary>
        [JsonProperty("CreditCardFraudCoverage")]
        public string CreditCardFraudCoverage { get; set; }

        /// <summary>
        /// Special-limit amounts are spread across five keys (Currency, Electronics, Firearms, Gold
        /// and Securities) plus SpecialLimitsIndicator. They are separated by alphabetical
        /// placement, so a change to the whole group has to touch members far apart in this file.
        /// </summary>
        [JsonProperty("CurrencySpecialLimits")]
        public string CurrencySpecialLimits { get; set; }

        /// <summary>
        /// DeductibleAmount, DeductibleMinimum, DeductiblePercent and DeductibleType are four
        /// independent keys. The class does not use DeductibleType to decide which of the others
        /// applies, so a payload can carry an amount and a percent at once.
        /// </summary>
        [JsonProperty("DeductibleAmount")]
        public string DeductibleAmount { get; set; }

        [JsonProperty("DeductibleMinimum")]
        public string DeductibleMinimum { get; set; }

        /// <summary>
        /// Percent values are text with no scale fixed by this class; whether "2" or "0.02" is sent
        /// is up to the sender, and parsing with the invariant culture avoids the comma and dot
        /// ambiguity shown for the load factors.
        /// </summary>
        [JsonProperty("DeductiblePercent")]
        public string DeductiblePercent { get; set; }

        [JsonProperty("DeductibleType")]
        public string DeductibleType { get; set; }

        [JsonProperty("DeluxeEndorsementOption")]
        public string DeluxeEndorsementOption { get; set; }

        [JsonProperty("DesignExposure")]
        public string DesignExposure { get; set; }

        /// <summary>
        /// The digit inside this key is part of the name, not a slot index; there are no sibling
        /// keys with other numbers.
        /// </summary>
        [JsonProperty("DifferentPrimaryAddressInLast2Years")]
        public string DifferentPrimaryAddressInLast2Years { get; set; }

        [JsonProperty("DiffPremiumResolved")]
        public string DiffPremiumResolved { get; set; }

        /// <summary>
        /// Distances are strings with no unit attached in this class. DistanceFireHydrant,
        /// DistanceFireStation and DistanceToFireDepartment are three separate keys, so code that
        /// needs one fire-service distance must choose which to read.
        /// </summary>
        [JsonProperty("DistanceFireHydrant")]
        public string DistanceFireHydrant { get; set; }

        [JsonProperty("DistanceFireStation")]
        public string DistanceFireStation { get; set; }

        /// <summary>
        /// DistanceToCoast carries plain, Resolved, Retrieved and UW variants, the same four-way
        /// layout as BcegCode, with no precedence encoded here.
        /// </summary>
        [JsonProperty("DistanceToCoast")]
        public string DistanceToCoast { get; set; }

        [JsonProperty("DistanceToCoastResolved")]
        public string DistanceToCoastResolved { get; set; }

        [JsonProperty("DistanceToCoastRetrieved")]
        public string DistanceToCoastRetrieved { get; set; }

        [JsonProperty("DistanceToCoastUW")]
        public string DistanceToCoastUw { get; set; }

        [JsonProperty("DistanceToFireDepartment")]
        public string DistanceToFireDepartment { get; set; }

        [JsonProperty("DistanceToFireDepartmentRetrieved")]
        public string DistanceToFireDepartmentRetrieved { get; set; }

        /// <summary>
        /// Distance to sinkhole is unrelated to SinkholeLossCoverage and SinkholeLossType below;
        /// nothing links them in this class.
        /// </summary>
        [JsonProperty("DistanceToSinkhole")]
        public string DistanceToSinkhole { get; set; }

        [JsonProperty("DivingBoardSlide")]
        public string DivingBoardSlide { get; set; }

        /// <summary>
        /// Animal-related answers (Dogs, Pets, ExoticAnimal, ViciousAnimal, NonDomesticAnimals and
        /// AnimalLiability) are six independent keys scattered by alphabetical order.
        /// </summary>
        [JsonProperty("Dogs")]
        public string Dogs { get; set; }

        [JsonProperty("DoorType")]
        public string DoorType { get; set; }

        [JsonProperty("DoorTypeVerification")]
        public string DoorTypeVerification { get; set; }

        /// <summary>
        /// The member keeps the leading "EPolicy" capitals exactly as in the key, unlike acronym
        /// members such as CarrierId that were recased.
        /// </summary>
        [JsonProperty("EPolicyOption")]
        public string EPolicyOption { get; set; }

        [JsonProperty("EarthquakeSiteLimit")]
        public string EarthquakeSiteLimit { get; set; }

        /// <summary>
        /// Five effective-date keys sit together (Calculated, Numeric, RangeMonthYear, RangeYear
        /// and Resolved). None is computed from another here; if a caller changes one, the rest
        /// keep their earlier text.
        /// </summary>
        [JsonProperty("EffectiveDateCalculated")]
        public string EffectiveDateCalculated { get; set; }

        [JsonProperty("EffectiveDateNumeric")]
        public string EffectiveDateNumeric { get; set; }

        [JsonProperty("EffectiveDateRangeMonthYear")]
        public string EffectiveDateRangeMonthYear { get; set; }

        [JsonProperty("EffectiveDateRangeYear")]
        public string EffectiveDateRangeYear { get; set; }

        [JsonProperty("EffectiveDateResolved")]
        public string EffectiveDateResolved { get; set; }

        [JsonProperty("ElectronicsSpecialLimits")]
        public string ElectronicsSpecialLimits { get; set; }

        [JsonProperty("Elevation")]
        public string Elevation { get; set; }

        [JsonProperty("ExoticAnimal")]
        public string ExoticAnimal { get; set; }

        [JsonProperty("ExternalOrnamentation")]
        public string ExternalOrnamentation { get; set; }

        /// <summary>
        /// The key uses "FHCFYearID" in capitals while the member reads FhcfYearId, the same
        /// recasing seen on PremiumFhcf further down.
        /// </summary>
        [JsonProperty("FHCFYearID")]
        public string FhcfYearId { get; set; }

        [JsonProperty("FireAlarm")]
        public string FireAlarm { get; set; }

        [JsonProperty("FireAlarmCompany")]
        public string FireAlarmCompany { get; set; }

        [JsonProperty("FireAlarmVerification")]
        public string FireAlarmVerification { get; set; }

        [JsonProperty("FirearmsSpecialLimits")]
        public string FirearmsSpecialLimits { get; set; }

        [JsonProperty("FloodDrivenMissileExposure")]
        public string FloodDrivenMissileExposure { get; set; }

        /// <summary>
        /// FloodPolicyNumber is separate from the NFIP policy keys later on; the class does not
        /// fill one from the other.
        /// </summary>
        [JsonProperty("FloodPolicyNumber")]
        public string FloodPolicyNumber { get; set; }

        [JsonProperty("FloodZone")]
        public string FloodZone { get; set; }

        /// <summary>
        /// Floor coverings use an unnumbered first slot followed by 2 and 3, so the first key is
        /// FloorCoveringType, not FloorCoveringType1. The three percentage strings are not checked
        /// to add up to 100: values of 60, 30 and 20 would all be stored, totalling 110.
        /// </summary>
        [JsonProperty("FloorCoveringType")]
        public string FloorCoveringType { get; set; }

        [JsonProperty("FloorCoveringTypePercentage")]
        public string FloorCoveringTypePercentage { get; set; }

        [JsonProperty("FloorCoveringType2")]
        public string FloorCoveringType2 { get; set; }

        [JsonProperty("FloorCoveringType2Percentage")]
        public string FloorCoveringType2Percentage { get; set; }

        [JsonProperty("FloorCoveringType3")]
        public string FloorCoveringType3 { get; set; }

        [JsonProperty("FloorCoveringType3Percentage")]
        public string FloorCoveringType3Percentage { get; set; }

        /// <summary>
        /// This single Retrieved key belongs to the family as a whole; there are no Retrieved keys
        /// for slots 2 and 3.
        /// </summary>
        [JsonProperty("FloorCoveringTypeRetrieved")]
        public string FloorCoveringTypeRetrieved { get; set; }

        /// <summary>
        /// Basement and slab percentages are two independent strings, and FoundationType next to
        /// them is not derived from their values.
        /// </summary>
        [JsonProperty("FoundationBasementPercentage")]
        public string FoundationBasementPercentage { get; set; }

        [JsonProperty("FoundationSlabPercentage")]
        public string FoundationSlabPercentage { get; set; }

        [JsonProperty("FoundationType")]
        public string FoundationType { get; set; }

        [JsonProperty("FoundationTypeRetrieved")]
        public string FoundationTypeRetrieved { get; set; }

        [JsonProperty("FullBathQuality")]
        public string FullBathQuality { get; set; }

        /// <summary>
        /// Garage type has a plain and a Retrieved key; when both are present the class keeps both,
        /// and the square footage under the garage roof is held in SquareFootUnderRoofGarage, not
        /// here.
        /// </summary>
        [JsonProperty("GarageType")]
        public string GarageType { get; set; }

        [JsonProperty("GarageTypeRetrieved")]
        public string GarageTypeRetrieved { get; set; }

        /// <summary>
        /// GatedCommunity and GatedCommunitySecurity each have an Input companion key, repeating
        /// the BurglarAlarm pattern of a plain value plus a separately stored input.
        /// </summary>
        [JsonProperty("GatedCommunity")]
        public string GatedCommunity { get; set; }

        [JsonProperty("GatedCommunityInput")]
        public string GatedCommunityInput { get; set; }

        [JsonProperty("GatedCommunityPhoneNumber")]
        public string GatedCommunityPhoneNumber { get; set; }

        [JsonProperty("GatedCommunitySecurity")]
        public string GatedCommunitySecurity { get; set; }

        [JsonProperty("GatedCommunitySecurityInput")]
        public string GatedCommunitySecurityInput { get; set; }

        [JsonProperty("GeneralContractor")]
        public string GeneralContractor { get; set; }

        /// <summary>
        /// Match level is stored as the sender's text; no comparison with Latitude or Longitude
        /// happens here.
        /// </summary>
        [JsonProperty("GeocodeMatchLevel")]
        public string GeocodeMatchLevel { get; set; }

        [JsonProperty("GoldSpecialLimits")]
        public string GoldSpecialLimits { get; set; }

        [JsonProperty("GolfCartCoverage")]
        public string GolfCartCoverage { get; set; }

        /// <summary>
        /// Totals such as GrandSubtotalResolved and TotalPremiumResolved are stored values, not
        /// sums of other members, so adding premiums elsewhere will not update them.
        /// </summary>
        [JsonProperty("GrandSubtotalResolved")]
        public string GrandSubtotalResolved { get; set; }

        [JsonProperty("HalfBathQuality")]
        public string HalfBathQuality { get; set; }

        /// <summary>
        /// This flag is not derived from comparing the loss slots' Retrieved and Reconciled values;
        /// it is only what the JSON supplied.
        /// </summary>
        [JsonProperty("HasLossDiscrepancies")]
        public string HasLossDiscrepancies { get; set; }

        [JsonProperty("HeatPump")]
        public string HeatPump { get; set; }

        /// <summary>
        /// First of three home-feature slots, each with four keys: feature, its Retrieved twin,
        /// square feet and square feet Retrieved. The square-feet values are text, so totalling the
        /// three requires parsing each and skipping nulls.
        /// </summary>
        [JsonProperty("HomeFeatures1")]
        public string HomeFeatures1 { get; set; }

        [JsonProperty("HomeFeatures1Retrieved")]
        public string HomeFeatures1Retrieved { get; set; }

        [JsonProperty("HomeFeatures1SquareFeet")]
        public string HomeFeatures1SquareFeet { get; set; }

        [JsonProperty("HomeFeatures1SquareFeetRetrieved")]
        public string HomeFeatures1SquareFeetRetrieved { get; set; }

        [JsonProperty("HomeFeatures2")]
        public string HomeFeatures2 { get; set; }

        [JsonProperty("HomeFeatures2Retrieved")]
        public string HomeFeatures2Retrieved { get; set; }

        [JsonProperty("HomeFeatures2SquareFeet")]
        public string HomeFeatures2SquareFeet { get; set; }

        [JsonProperty("HomeFeatures2SquareFeetRetrieved")]
        public string HomeFeatures2SquareFeetRetrieved { get; set; }

        [JsonProperty("HomeFeatures3")]
        public string HomeFeatures3 { get; set; }

        [JsonProperty("HomeFeatures3Retrieved")]
        public string HomeFeatures3Retrieved { get; set; }

        [JsonProperty("HomeFeatures3SquareFeet")]
        public string HomeFeatures3SquareFeet { get; set; }

        [JsonProperty("HomeFeatures3SquareFeetRetrieved")]
        public string HomeFeatures3SquareFeetRetrieved { get; set; }

        [JsonProperty("HomeStyle")]
        public string HomeStyle { get; set; }

        [JsonProperty("HousingAssociationType")]
        public string HousingAssociationType { get; set; }

        /// <summary>
        /// HurricaneDeductible and HurricaneSiteDeductible are distinct keys, as are
        /// HurricaneSiteLimit and EarthquakeSiteLimit; the class applies no relation between a
        /// deductible and a limit.
        /// </summary>
        [JsonProperty("HurricaneDeductible")]
        public string HurricaneDeductible { get; set; }

        [JsonProperty("HurricaneDeductibleResolved")]
        public string HurricaneDeductibleResolved { get; set; }

        [JsonProperty("HurricaneSiteDeductible")]
        public string HurricaneSiteDeductible { get; set; }

        [JsonProperty("HurricaneSiteLimit")]
        public string HurricaneSiteLimit { get; set; }

        [JsonProperty("IdentityFraudCoverage")]
        public string IdentityFraudCoverage { get; set; }

        /// <summary>
        /// Key "InHRAEligibleArea" is recased to InHraEligibleArea in C#; the key's capitals must
        /// stay as they are for senders that match keys exactly.
        /// </summary>
        [JsonProperty("InHRAEligibleArea")]
        public string InHraEligibleArea { get; set; }

        /// <summary>
        /// Occupancy of incidental business uses three keys: the answer, a free-text description
        /// and a type. Description can be filled whether or not the answer says business is
        /// present.
        /// </summary>
        [JsonProperty("IncidentalBusinessOccupancy")]
        public string IncidentalBusinessOccupancy { get; set; }

        [JsonProperty("IncidentalBusinessOccupancyDescription")]
        public string IncidentalBusinessOccupancyDescription { get; set; }

        [JsonProperty("IncidentalBusinessOccupancyType")]
        public string IncidentalBusinessOccupancyType { get; set; }

        /// <summary>
        /// IncludesWind and IncludesWindResolved can disagree; the class stores both as received.
        /// </summary>
        [JsonProperty("IncludesWind")]
        public string IncludesWind { get; set; }

        [JsonProperty("IncludesWindResolved")]
        public string IncludesWindResolved { get; set; }

        [JsonProperty("IncreasedOrdinanceLimit")]
        public string IncreasedOrdinanceLimit { get; set; }

        /// <summary>
        /// Insurance-score members (RangeEstimate, its Indicator, four ReasonCode slots, Retrieved
        /// and StatusRetrieved) are all plain strings; a score that looks numeric still needs
        /// parsing before any threshold test.
        /// </summary>
        [JsonProperty("InsuranceScoreRangeEstimate")]
        public string InsuranceScoreRangeEstimate { get; set; }

        [JsonProperty("InsuranceScoreRangeEstimateIndicator")]
        public string InsuranceScoreRangeEstimateIndicator { get; set; }

        /// <summary>
        /// Member order in the source does not affect binding; Newtonsoft matches by key, so this
        /// member sitting among the InsuranceScore members changes nothing on read.
        /// </summary>
        [JsonProperty("Insured1SSNRequiredIndicator")]
        public string Insured1SSNRequiredIndicator { get; set; }

        /// <summary>
        /// Reason codes occupy four numbered slots starting at 1; a fifth code in the payload has
        /// no property and is dropped.
        /// </summary>
        [JsonProperty("InsuranceScoreReasonCode1")]
        public string InsuranceScoreReasonCode1 { get; set; }

        [JsonProperty("InsuranceScoreReasonCode2")]
        public string InsuranceScoreReasonCode2 { get; set; }

        [JsonProperty("InsuranceScoreReasonCode3")]
        public string InsuranceScoreReasonCode3 { get; set; }

        [JsonProperty("InsuranceScoreReasonCode4")]
        public string InsuranceScoreReasonCode4 { get; set; }

        [JsonProperty("InsuranceScoreRetrieved")]
        public string InsuranceScoreRetrieved { get; set; }

        [JsonProperty("InsuranceScoreStatusRetrieved")]
        public string InsuranceScoreStatusRetrieved { get; set; }

        /// <summary>
        /// The first insured's birth date exists in three forms (full, MonthYear and Year), each
        /// under its own key. Changing Insured1BirthDate does not refresh the other two.
        /// </summary>
        [JsonProperty("Insured1BirthDate")]
        public string Insured1BirthDate { get; set; }

        [JsonProperty("Insured1BirthDateMonthYear")]
        public string Insured1BirthDateMonthYear { get; set; }

        [JsonProperty("Insured1BirthDateYear")]
        public string Insured1BirthDateYear { get; set; }

        [JsonProperty("Insured1Employer")]
        public string Insured1Employer { get; set; }

        [JsonProperty("Insured1OccupationDropDown")]
        public string Insured1OccupationDropDown { get; set; }

        [JsonProperty("Insured1Retiree")]
        public string Insured1Retiree { get; set; }

        /// <summary>
        /// Held as plain text with no masking, formatting or validation. Serializing the whole
        /// Inputs writes this value in full, so any code that logs or echoes the serialized object
        /// carries it along.
        /// </summary>
        [JsonProperty("Insured1SSN")]
        public string Insured1Ssn { get; set; }

        /// <summary>
        /// The second insured uses the key DateOfBirth where the first insured uses BirthDate, so
        /// code handling both must use each key's own spelling rather than substituting the index.
        /// </summary>
        [JsonProperty("Insured2DateOfBirth")]
        public string Insured2DateOfBirth { get; set; }

        [JsonProperty("Insured2EmailAddress")]
        public string Insured2EmailAddress { get; set; }

        [JsonProperty("Insured2Employer")]
        public string Insured2Employer { get; set; }

        [JsonProperty("Insured2FirstName")]
        public string Insured2FirstName { get; set; }

        [JsonProperty("Insured2LastName")]
        public string Insured2LastName { get; set; }

        [JsonProperty("Insured2MaritalStatus")]
        public string Insured2MaritalStatus { get; set; }

        [JsonProperty("Insured2MiddleName")]
        public string Insured2MiddleName { get; set; }

        [JsonProperty("Insured2OccupationDropDown")]
        public string Insured2OccupationDropDown { get; set; }

        /// <summary>
        /// Second insured's number, stored and serialized the same way as the first insured's, with
        /// no masking in this class.
        /// </summary>
        [JsonProperty("Insured2SSN")]
        public string Insured2Ssn { get; set; }

        /// <summary>
        /// Insureds 3 and 4 carry only first and last names; there are no date, employer or contact
        /// keys for them.
        /// </summary>
        [JsonProperty("Insured3FirstName")]
        public string Insured3FirstName { get; set; }

        [JsonProperty("Insured3LastName")]
        public string Insured3LastName { get; set; }

        [JsonProperty("Insured4FirstName")]
        public string Insured4FirstName { get; set; }

        [JsonProperty("Insured4LastName")]
        public string Insured4LastName { get; set; }

        /// <summary>
        /// InsuredAge is a stored string and is not computed from any birth date member, so the two
        /// can disagree.
        /// </summary>
        [JsonProperty("InsuredAge")]
        public string InsuredAge { get; set; }

        [JsonProperty("InsuredByCorporation")]
        public string InsuredByCorporation { get; set; }

        [JsonProperty("InsuredEmailAddress")]
        public string InsuredEmailAddress { get; set; }

        /// <summary>
        /// The unnumbered Insured* keys form their own group apart from the Insured1* keys; for
        /// example InsuredFirstName is not the same key as anything under Insured1, and no member
        /// copies between them.
        /// </summary>
        [JsonProperty("InsuredFirstName")]
        public string InsuredFirstName { get; set; }

        [JsonProperty("InsuredLastName")]
        public string InsuredLastName { get; set; }

        /// <summary>
        /// The mailing address includes a Country key, which the property, payor, association and
        /// interest addresses do not; code that formats addresses generically must handle its
        /// presence here and absence elsewhere.
        /// </summary>
        [JsonProperty("InsuredMailingAddressCity")]
        public string InsuredMailingAddressCity { get; set; }

        [JsonProperty("InsuredMailingAddressCountry")]
        public string InsuredMailingAddressCountry { get; set; }

        [JsonProperty("InsuredMailingAddressLine1")]
        public string InsuredMailingAddressLine1 { get; set; }

        [JsonProperty("InsuredMailingAddressLine2")]
        public string InsuredMailingAddressLine2 { get; set; }

        [JsonProperty("InsuredMailingAddressState")]
        public string InsuredMailingAddressState { get; set; }

        [JsonProperty("InsuredMailingAddressZip")]
        public string InsuredMailingAddressZip { get; set; }

        [JsonProperty("InsuredMaritalStatus")]
        public string InsuredMaritalStatus { get; set; }

        [JsonProperty("InsuredMiddleName")]
        public string InsuredMiddleName { get; set; }

        /// <summary>
        /// InsuredName and InsuredNameResolved are not built from the first, middle and last name
        /// members; each is only what the JSON supplied.
        /// </summary>
        [JsonProperty("InsuredName")]
        public string InsuredName { get; set; }

        [JsonProperty("InsuredNameResolved")]
        public string InsuredNameResolved { get; set; }

        [JsonProperty("InsuredPhoneNumber")]
        public string InsuredPhoneNumber { get; set; }

        [JsonProperty("InternalPressureDesign")]
        public string InternalPressureDesign { get; set; }

        [JsonProperty("KitchenQuality")]
        public string KitchenQuality { get; set; }

        [JsonProperty("LapseInCoverage")]
        public string LapseInCoverage { get; set; }

        /// <summary>
        /// Coordinates are text; under a culture that uses the dot as group separator,
        /// double.Parse("27.5") returns 275, not 27.5. Parse with CultureInfo.InvariantCulture
        /// before any distance or map calculation.
        /// </summary>
        [JsonProperty("Latitude")]
        public string Latitude { get; set; }

        [JsonProperty("LaunchMap")]
        public string LaunchMap { get; set; }

        [JsonProperty("LeadPaint")]
        public string LeadPaint { get; set; }

        [JsonProperty("LimitedWaterDamageEndorsement")]
        public string LimitedWaterDamageEndorsement { get; set; }

        [JsonProperty("LimitedWaterDamageLimit")]
        public string LimitedWaterDamageLimit { get; set; }

        [JsonProperty("LoanNumber1")]
        public string LoanNumber1 { get; set; }

        [JsonProperty("LoanNumber2")]
        public string LoanNumber2 { get; set; }

        [JsonProperty("LocationNumber")]
        public string LocationNumber { get; set; }

        /// <summary>
        /// Longitude sits apart from Latitude because of alphabetical placement but is meant to be
        /// read with it; the class does not check that both are present.
        /// </summary>
        [JsonProperty("Longitude")]
        public string Longitude { get; set; }

        /// <summary>
        /// Loss history is flattened into ten numbered slots, and the members are declared in
        /// string order, so slot 10 sits next to slot 1 rather than after slot 9. Position has no
        /// effect on binding, since each key matches by its name.
        /// </summary>
        [JsonProperty("Loss10IsReconciled")]
        public string Loss10IsReconciled { get; set; }

        [JsonProperty("Loss1IsReconciled")]
        public string Loss1IsReconciled { get; set; }

        [JsonProperty("Loss2IsReconciled")]
        public string Loss2IsReconciled { get; set; }

        [JsonProperty("Loss3IsReconciled")]
        public string Loss3IsReconciled { get; set; }

        [JsonProperty("Loss4IsReconciled")]
        public string Loss4IsReconciled { get; set; }

        [JsonProperty("Loss5IsReconciled")]
        public string Loss5IsReconciled { get; set; }

        [JsonProperty("Loss6IsReconciled")]
        public string Loss6IsReconciled { get; set; }

        [JsonProperty("Loss7IsReconciled")]
        public string Loss7IsReconciled { get; set; }

        [JsonProperty("Loss8IsReconciled")]
        public string Loss8IsReconciled { get; set; }

        [JsonProperty("Loss9IsReconciled")]
        public string Loss9IsReconciled { get; set; }

        /// <summary>
        /// A loss record is spread across keys of the form Loss followed by a field and a slot
        /// number; reading loss 3 means gathering LossAmount3, LossDate3, LossType3 and the rest by
        /// name. Amount, CatIndicator, Date, Description and Type come in plain, Reconciled and
        /// Retrieved forms for all ten slots; APlusCode, Carrier, CaseNumber, Location, MatchType
        /// and PolicyNumber have only the plain form.
        /// </summary>
        [JsonProperty("LossAPlusCode1")]
        public string LossAPlusCode1 { get; set; }

        [JsonProperty("LossAPlusCode10")]
        public string LossAPlusCode10 { get; set; }

        [JsonProperty("LossAPlusCode2")]
        public string LossAPlusCode2 { get; set; }

        [JsonProperty("LossAPlusCode3")]
        public string LossAPlusCode3 { get; set; }

        [JsonProperty("LossAPlusCode4")]
        public string LossAPlusCode4 { get; set; }

        [JsonProperty("LossAPlusCode5")]
        public string LossAPlusCode5 { get; set; }

        [JsonProperty("LossAPlusCode6")]
        public string LossAPlusCode6 { get; set; }

        [JsonProperty("LossAPlusCode7")]
        public string LossAPlusCode7 { get; set; }

        [JsonProperty("LossAPlusCode8")]
        public string LossAPlusCode8 { get; set; }

        [JsonProperty("LossAPlusCode9")]
        public string LossAPlusCode9 { get; set; }

        /// <summary>
        /// Each loss amount is text in up to three forms. Comparing the Retrieved and Reconciled
        /// amounts requires parsing both; for example "1500" and "1500.00" are unequal as strings
        /// but equal as decimals.
        /// </summary>
        [JsonProperty("LossAmount1")]
        public string LossAmount1 { get; set; }

        [JsonProperty("LossAmount10")]
        public string LossAmount10 { get; set; }

        [JsonProperty("LossAmount10Reconciled")]
        public string LossAmount10Reconciled { get; set; }

        [JsonProperty("LossAmount10Retrieved")]
        public string LossAmount10Retrieved { get; set; }

        [JsonProperty("LossAmount1Reconciled")]
        public string LossAmount1Reconciled { get; set; }

        [JsonProperty("LossAmount1Retrieved")]
        public string LossAmount1Retrieved { get; set; }

        [JsonProperty("LossAmount2")]
        public string LossAmount2 { get; set; }

        [JsonProperty("LossAmount2Reconciled")]
        public string LossAmount2Reconciled { get; set; }

        [JsonProperty("LossAmount2Retrieved")]
        public string LossAmount2Retrieved { get; set; }

        [JsonProperty("LossAmount3")]
        public string LossAmount3 { get; set; }

        [JsonProperty("LossAmount3Reconciled")]
        public string LossAmount3Reconciled { get; set; }

        [JsonProperty("LossAmount3Retrieved")]
        public string LossAmount3Retrieved { get; set; }

        [JsonProperty("LossAmount4")]
        public string LossAmount4 { get; set; }

        [JsonProperty("LossAmount4Reconciled")]
        public string LossAmount4Reconciled { get; set; }

        [JsonProperty("LossAmount4Retrieved")]
        public string LossAmount4Retrieved { get; set; }

        [JsonProperty("LossAmount5")]
        public string LossAmount5 { get; set; }

        [JsonProperty("LossAmount5Reconciled")]
        public string LossAmount5Reconciled { get; set; }

        [JsonProperty("LossAmount5Retrieved")]
        public string LossAmount5Retrieved { get; set; }

        [JsonProperty("LossAmount6")]
        public string LossAmount6 { get; set; }

        [JsonProperty("LossAmount6Reconciled")]
        public string LossAmount6Reconciled { get; set; }

        [JsonProperty("LossAmount6Retrieved")]
        public string LossAmount6Retrieved { get; set; }

        [JsonProperty("LossAmount7")]
        public string LossAmount7 { get; set; }

        [JsonProperty("LossAmount7Reconciled")]
        public string LossAmount7Reconciled { get; set; }

        [JsonProperty("LossAmount7Retrieved")]
        public string LossAmount7Retrieved { get; set; }

        [JsonProperty("LossAmount8")]
        public string LossAmount8 { get; set; }

        [JsonProperty("LossAmount8Reconciled")]
        public string LossAmount8Reconciled { get; set; }

        [JsonProperty("LossAmount8Retrieved")]
        public string LossAmount8Retrieved { get; set; }

        [JsonProperty("LossAmount9")]
        public string LossAmount9 { get; set; }

        [JsonProperty("LossAmount9Reconciled")]
        public string LossAmount9Reconciled { get; set; }

        [JsonProperty("LossAmount9Retrieved")]
        public string LossAmount9Retrieved { get; set; }

        /// <summary>
        /// The amount and date tolerances are single keys that belong to no slot. This class
        /// performs no comparison with them; it only carries their text.
        /// </summary>
        [JsonProperty("LossAmountPercentTolerance")]
        public string LossAmountPercentTolerance { get; set; }

        [JsonProperty("LossAmountTolerance")]
        public string LossAmountTolerance { get; set; }

        /// <summary>
        /// Despite the Loss prefix, this is a single key and not part of the numbered loss slots.
        /// Code that collects loss members by name prefix must exclude it, along with
        /// LossCostResolved, LossMitigationCompleted and the tolerance keys.
        /// </summary>
        [JsonProperty("LossAssessmentCoverage")]
        public string LossAssessmentCoverage { get; set; }

        /// <summary>
        /// Carrier names per loss slot, plain form only; they are not linked to PriorCarrierNumber
        /// or PriorCarrierOther.
        /// </summary>
        [JsonProperty("LossCarrier1")]
        public string LossCarrier1 { get; set; }

        [JsonProperty("LossCarrier10")]
        public string LossCarrier10 { get; set; }

        [JsonProperty("LossCarrier2")]
        public string LossCarrier2 { get; set; }

        [JsonProperty("LossCarrier3")]
        public string LossCarrier3 { get; set; }

        [JsonProperty("LossCarrier4")]
        public string LossCarrier4 { get; set; }

        [JsonProperty("LossCarrier5")]
        public string LossCarrier5 { get; set; }

        [JsonProperty("LossCarrier6")]
        public string LossCarrier6 { get; set; }

        [JsonProperty("LossCarrier7")]
        public string LossCarrier7 { get; set; }

        [JsonProperty("LossCarrier8")]
        public string LossCarrier8 { get; set; }

        [JsonProperty("LossCarrier9")]
        public string LossCarrier9 { get; set; }

        /// <summary>
        /// Case numbers are text so leading zeros and mixed characters survive; an empty slot reads
        /// back as null when its key was omitted.
        /// </summary>
        [JsonProperty("LossCaseNumber1")]
        public string LossCaseNumber1 { get; set; }

        [JsonProperty("LossCaseNumber10")]
        public string LossCaseNumber10 { get; set; }

        [JsonProperty("LossCaseNumber2")]
        public string LossCaseNumber2 { get; set; }

        [JsonProperty("LossCaseNumber3")]
        public string LossCaseNumber3 { get; set; }

        [JsonProperty("LossCaseNumber4")]
        public string LossCaseNumber4 { get; set; }

        [JsonProperty("LossCaseNumber5")]
        public string LossCaseNumber5 { get; set; }

        [JsonProperty("LossCaseNumber6")]
        public string LossCaseNumber6 { get; set; }

        [JsonProperty("LossCaseNumber7")]
        public string LossCaseNumber7 { get; set; }

        [JsonProperty("LossCaseNumber8")]
        public string LossCaseNumber8 { get; set; }

        [JsonProperty("LossCaseNumber9")]
        public string LossCaseNumber9 { get; set; }

        /// <summary>
        /// CatIndicator carries the three-form layout for every slot, so changing a plain indicator
        /// leaves its Reconciled and Retrieved twins as they were.
        /// </summary>
        [JsonProperty("LossCatIndicator1")]
        public string LossCatIndicator1 { get; set; }

        [JsonProperty("LossCatIndicator10")]
        public string LossCatIndicator10 { get; set; }

        [JsonProperty("LossCatIndicator10Reconciled")]
        public string LossCatIndicator10Reconciled { get; set; }

        [JsonProperty("LossCatIndicator10Retrieved")]
        public string LossCatIndicator10Retrieved { get; set; }

        [JsonProperty("LossCatIndicator1Reconciled")]
        public string LossCatIndicator1Reconciled { get; set; }

        [JsonProperty("LossCatIndicator1Retrieved")]
        public string LossCatIndicator1Retrieved { get; set; }

        [JsonProperty("LossCatIndicator2")]
        public string LossCatIndicator2 { get; set; }

        [JsonProperty("LossCatIndicator2Reconciled")]
        public string LossCatIndicator2Reconciled { get; set; }

        [JsonProperty("LossCatIndicator2Retrieved")]
        public string LossCatIndicator2Retrieved { get; set; }

        [JsonProperty("LossCatIndicator3")]
        public string LossCatIndicator3 { get; set; }

        [JsonProperty("LossCatIndicator3Reconciled")]
        public string LossCatIndicator3Reconciled { get; set; }

        [JsonProperty("LossCatIndicator3Retrieved")]
        public string LossCatIndicator3Retrieved { get; set; }

        [JsonProperty("LossCatIndicator4")]
        public string LossCatIndicator4 { get; set; }

        [JsonProperty("LossCatIndicator4Reconciled")]
        public string LossCatIndicator4Reconciled { get; set; }

        [JsonProperty("LossCatIndicator4Retrieved")]
        public string LossCatIndicator4Retrieved { get; set; }

        [JsonProperty("LossCatIndicator5")]
        public string LossCatIndicator5 { get; set; }

        [JsonProperty("LossCatIndicator5Reconciled")]
        public string LossCatIndicator5Reconciled { get; set; }

        [JsonProperty("LossCatIndicator5Retrieved")]
        public string LossCatIndicator5Retrieved { get; set; }

        [JsonProperty("LossCatIndicator6")]
        public string LossCatIndicator6 { get; set; }

        [JsonProperty("LossCatIndicator6Reconciled")]
        public string LossCatIndicator6Reconciled { get; set; }

        [JsonProperty("LossCatIndicator6Retrieved")]
        public string LossCatIndicator6Retrieved { get; set; }

        [JsonProperty("LossCatIndicator7")]
        public string LossCatIndicator7 { get; set; }

        [JsonProperty("LossCatIndicator7Reconciled")]
        public string LossCatIndicator7Reconciled { get; set; }

        [JsonProperty("LossCatIndicator7Retrieved")]
        public string LossCatIndicator7Retrieved { get; set; }

        [JsonProperty("LossCatIndicator8")]
        public string LossCatIndicator8 { get; set; }

        [JsonProperty("LossCatIndicator8Reconciled")]
        public string LossCatIndicator8Reconciled { get; set; }

        [JsonProperty("LossCatIndicator8Retrieved")]
        public string LossCatIndicator8Retrieved { get; set; }

        [JsonProperty("LossCatIndicator9")]
        public string LossCatIndicator9 { get; set; }

        [JsonProperty("LossCatIndicator9Reconciled")]
        public string LossCatIndicator9Reconciled { get; set; }

        [JsonProperty("LossCatIndicator9Retrieved")]
        public string LossCatIndicator9Retrieved { get; set; }

        /// <summary>
        /// Claim status per slot, stored as the sender's text; no status is inferred from the
        /// amount or date of the same slot.
        /// </summary>
        [JsonProperty("LossClaimStatus1")]
        public string LossClaimStatus1 { get; set; }

        [JsonProperty("LossClaimStatus10")]
        public string LossClaimStatus10 { get; set; }

        [JsonProperty("LossClaimStatus1Reconciled")]
        public string LossClaimStatus1Reconciled { get; set; }

        [JsonProperty("LossClaimStatus2")]
        public string LossClaimStatus2 { get; set; }

        [JsonProperty("LossClaimStatus2Reconciled")]
        public string LossClaimStatus2Reconciled { get; set; }

        [JsonProperty("LossClaimStatus3")]
        public string LossClaimStatus3 { get; set; }

        [JsonProperty("LossClaimStatus3Reconciled")]
        public string LossClaimStatus3Reconciled { get; set; }

        [JsonProperty("LossClaimStatus4")]
        public string LossClaimStatus4 { get; set; }

        [JsonProperty("LossClaimStatus4Reconciled")]
        public string LossClaimStatus4Reconciled { get; set; }

        [JsonProperty("LossClaimStatus5")]
        public string LossClaimStatus5 { get; set; }

        [JsonProperty("LossClaimStatus5Reconciled")]
        public string LossClaimStatus5Reconciled { get; set; }

        [JsonProperty("LossClaimStatus6")]
        public string LossClaimStatus6 { get; set; }

        [JsonProperty("LossClaimStatus7")]
        public string LossClaimStatus7 { get; set; }

        [JsonProperty("LossClaimStatus8")]
        public string LossClaimStatus8 { get; set; }

        [JsonProperty("LossClaimStatus9")]
        public string LossClaimStatus9 { get; set; }

        [JsonProperty("LossCostResolved")]
        public string LossCostResolved { get; set; }

        /// <summary>
        /// Loss dates are strings per slot; parse with an explicit format before measuring how far
        /// apart two dates are, for example a Retrieved date three days after the plain date only
        /// becomes a 3-day difference once both are parsed.
        /// </summary>
        [JsonProperty("LossDate1")]
        public string LossDate1 { get; set; }

        [JsonProperty("LossDate10")]
        public string LossDate10 { get; set; }

        [JsonProperty("LossDate10Reconciled")]
        public string LossDate10Reconciled { get; set; }

        [JsonProperty("LossDate10Retrieved")]
        public string LossDate10Retrieved { get; set; }

        [JsonProperty("LossDate1Reconciled")]
        public string LossDate1Reconciled { get; set; }

        [JsonProperty("LossDate1Retrieved")]
        public string LossDate1Retrieved { get; set; }

        [JsonProperty("LossDate2")]
        public string LossDate2 { get; set; }

        [JsonProperty("LossDate2Reconciled")]
        public string LossDate2Reconciled { get; set; }

        [JsonProperty("LossDate2Retrieved")]
        public string LossDate2Retrieved { get; set; }

        [JsonProperty("LossDate3")]
        public string LossDate3 { get; set; }

        [JsonProperty("LossDate3Reconciled")]
        public string LossDate3Reconciled { get; set; }

        [JsonProperty("LossDate3Retrieved")]
        public string LossDate3Retrieved { get; set; }

        [JsonProperty("LossDate4")]
        public string LossDate4 { get; set; }

        [JsonProperty("LossDate4Reconciled")]
        public string LossDate4Reconciled { get; set; }

        [JsonProperty("LossDate4Retrieved")]
        public string LossDate4Retrieved { get; set; }

        [JsonProperty("LossDate5")]
        public string LossDate5 { get; set; }

        [JsonProperty("LossDate5Reconciled")]
        public string LossDate5Reconciled { get; set; }

        [JsonProperty("LossDate5Retrieved")]
        public string LossDate5Retrieved { get; set; }

        [JsonProperty("LossDate6")]
        public string LossDate6 { get; set; }

        [JsonProperty("LossDate6Reconciled")]
        public string LossDate6Reconciled { get; set; }

        [JsonProperty("LossDate6Retrieved")]
        public string LossDate6Retrieved { get; set; }

        [JsonProperty("LossDate7")]
        public string LossDate7 { get; set; }

        [JsonProperty("LossDate7Reconciled")]
        public string LossDate7Reconciled { get; set; }

        [JsonProperty("LossDate7Retrieved")]
        public string LossDate7Retrieved { get; set; }

        [JsonProperty("LossDate8")]
        public string LossDate8 { get; set; }

        [JsonProperty("LossDate8Reconciled")]
        public string LossDate8Reconciled { get; set; }

        [JsonProperty("LossDate8Retrieved")]
        public string LossDate8Retrieved { get; set; }

        [JsonProperty("LossDate9")]
        public string LossDate9 { get; set; }

        [JsonProperty("LossDate9Reconciled")]
        public string LossDate9Reconciled { get; set; }

        [JsonProperty("LossDate9Retrieved")]
        public string LossDate9Retrieved { get; set; }

        /// <summary>
        /// Like the amount tolerances, this value is carried as text only; its unit is not fixed
        /// anywhere in this class.
        /// </summary>
        [JsonProperty("LossDateTolerance")]
        public string LossDateTolerance { get; set; }

        /// <summary>
        /// Loss descriptions are free text in plain, Reconciled and Retrieved forms; Newtonsoft
        /// escapes any quotes or line breaks on write.
        /// </summary>
        [JsonProperty("LossDescription1")]
        public string LossDescription1 { get; set; }

        [JsonProperty("LossDescription10")]
        public string LossDescription10 { get; set; }

        [JsonProperty("LossDescription10Reconciled")]
        public string LossDescription10Reconciled { get; set; }

        [JsonProperty("LossDescription10Retrieved")]
        public string LossDescription10Retrieved { get; set; }

        [JsonProperty("LossDescription1Reconciled")]
        public string LossDescription1Reconciled { get; set; }

        [JsonProperty("LossDescription1Retrieved")]
        public string LossDescription1Retrieved { get; set; }

        [JsonProperty("LossDescription2")]
        public string LossDescription2 { get; set; }

        [JsonProperty("LossDescription2Reconciled")]
        public string LossDescription2Reconciled { get; set; }

        [JsonProperty("LossDescription2Retrieved")]
        public string LossDescription2Retrieved { get; set; }

        [JsonProperty("LossDescription3")]
        public string LossDescription3 { get; set; }

        [JsonProperty("LossDescription3Reconciled")]
        public string LossDescription3Reconciled { get; set; }

        [JsonProperty("LossDescription3Retrieved")]
        public string LossDescription3Retrieved { get; set; }

        [JsonProperty("LossDescription4")]
        public string LossDescription4 { get; set; }

        [JsonProperty("LossDescription4Reconciled")]
        public string LossDescription4Reconciled { get; set; }

        [JsonProperty("LossDescription4Retrieved")]
        public string LossDescription4Retrieved { get; set; }

        [JsonProperty("LossDescription5")]
        public string LossDescription5 { get; set; }

        [JsonProperty("LossDescription5Reconciled")]
        public string LossDescription5Reconciled { get; set; }

        [JsonProperty("LossDescription5Retrieved")]
        public string LossDescription5Retrieved { get; set; }

        [JsonProperty("LossDescription6")]
        public string LossDescription6 { get; set; }

        [JsonProperty("LossDescription6Reconciled")]
        public string LossDescription6Reconciled { get; set; }

        [JsonProperty("LossDescription6Retrieved")]
        public string LossDescription6Retrieved { get; set; }

        [JsonProperty("LossDescription7")]
        public string LossDescription7 { get; set; }

        [JsonProperty("LossDescription7Reconciled")]
        public string LossDescription7Reconciled { get; set; }

        [JsonProperty("LossDescription7Retrieved")]
        public string LossDescription7Retrieved { get; set; }

        [JsonProperty("LossDescription8")]
        public string LossDescription8 { get; set; }

        [JsonProperty("LossDescription8Reconciled")]
        public string LossDescription8Reconciled { get; set; }

        [JsonProperty("LossDescription8Retrieved")]
        public string LossDescription8Retrieved { get; set; }

        [JsonProperty("LossDescription9")]
        public string LossDescription9 { get; set; }

        [JsonProperty("LossDescription9Reconciled")]
        public string LossDescription9Reconciled { get; set; }

        [JsonProperty("LossDescription9Retrieved")]
        public string LossDescription9Retrieved { get; set; }

        /// <summary>
        /// Loss location per slot is a single free string, not split into address parts like the
        /// other addresses in this class.
        /// </summary>
        [JsonProperty("LossLocation1")]
        public string LossLocation1 { get; set; }

        [JsonProperty("LossLocation10")]
        public string LossLocation10 { get; set; }

        [JsonProperty("LossLocation2")]
        public string LossLocation2 { get; set; }

        [JsonProperty("LossLocation3")]
        public string LossLocation3 { get; set; }

        [JsonProperty("LossLocation4")]
        public string LossLocation4 { get; set; }

        [JsonProperty("LossLocation5")]
        public string LossLocation5 { get; set; }

        [JsonProperty("LossLocation6")]
        public string LossLocation6 { get; set; }

        [JsonProperty("LossLocation7")]
        public string LossLocation7 { get; set; }

        [JsonProperty("LossLocation8")]
        public string LossLocation8 { get; set; }

        [JsonProperty("LossLocation9")]
        public string LossLocation9 { get; set; }

        /// <summary>
        /// Match type per slot, plain form only; it is not set automatically when Reconciled values
        /// are filled.
        /// </summary>
        [JsonProperty("LossMatchType1")]
        public string LossMatchType1 { get; set; }

        [JsonProperty("LossMatchType10")]
        public string LossMatchType10 { get; set; }

        [JsonProperty("LossMatchType2")]
        public string LossMatchType2 { get; set; }

        [JsonProperty("LossMatchType3")]
        public string LossMatchType3 { get; set; }

        [JsonProperty("LossMatchType4")]
        public string LossMatchType4 { get; set; }

        [JsonProperty("LossMatchType5")]
        public string LossMatchType5 { get; set; }

        [JsonProperty("LossMatchType6")]
        public string LossMatchType6 { get; set; }

        [JsonProperty("LossMatchType7")]
        public string LossMatchType7 { get; set; }

        [JsonProperty("LossMatchType8")]
        public string LossMatchType8 { get; set; }

        [JsonProperty("LossMatchType9")]
        public string LossMatchType9 { get; set; }

        [JsonProperty("LossMitigationCompleted")]
        public string LossMitigationCompleted { get; set; }

        /// <summary>
        /// Policy numbers per loss slot are distinct from PolicyNumber, PriorPolicyNumber and
        /// RolloverPolicyNumber elsewhere; a reader must not assume any of them matches.
        /// </summary>
        [JsonProperty("LossPolicyNumber1")]
        public string LossPolicyNumber1 { get; set; }

        [JsonProperty("LossPolicyNumber10")]
        public string LossPolicyNumber10 { get; set; }

        [JsonProperty("LossPolicyNumber2")]
        public string LossPolicyNumber2 { get; set; }

        [JsonProperty("LossPolicyNumber3")]
        public string LossPolicyNumber3 { get; set; }

        [JsonProperty("LossPolicyNumber4")]
        public string LossPolicyNumber4 { get; set; }

        [JsonProperty("LossPolicyNumber5")]
        public string LossPolicyNumber5 { get; set; }

        [JsonProperty("LossPolicyNumber6")]
        public string LossPolicyNumber6 { get; set; }

        [JsonProperty("LossPolicyNumber7")]
        public string LossPolicyNumber7 { get; set; }

        [JsonProperty("LossPolicyNumber8")]
        public string LossPolicyNumber8 { get; set; }

        [JsonProperty("LossPolicyNumber9")]
        public string LossPolicyNumber9 { get; set; }

        /// <summary>
        /// Loss type per slot with Reconciled and Retrieved twins; NumberOfClaims and
        /// NumberOfChargeableClaimsResolved are not counted from these slots.
        /// </summary>
        [JsonProperty("LossType1")]
        public string LossType1 { get; set; }

        [JsonProperty("LossType10")]
        public string LossType10 { get; set; }

        [JsonProperty("LossType10Reconciled")]
        public string LossType10Reconciled { get; set; }

        [JsonProperty("LossType10Retrieved")]
        public string LossType10Retrieved { get; set; }

        [JsonProperty("LossType1Reconciled")]
        public string LossType1Reconciled { get; set; }

        [JsonProperty("LossType1Retrieved")]
        public string LossType1Retrieved { get; set; }

        [JsonProperty("LossType2")]
        public string LossType2 { get; set; }

        [JsonProperty("LossType2Reconciled")]
        public string LossType2Reconciled { get; set; }

        [JsonProperty("LossType2Retrieved")]
        public string LossType2Retrieved { get; set; }

        [JsonProperty("LossType3")]
        public string LossType3 { get; set; }

        [JsonProperty("LossType3Reconciled")]
        public string LossType3Reconciled { get; set; }

        [JsonProperty("LossType3Retrieved")]
        public string LossType3Retrieved { get; set; }

        [JsonProperty("LossType4")]
        public string LossType4 { get; set; }

        [JsonProperty("LossType4Reconciled")]
        public string LossType4Reconciled { get; set; }

        [JsonProperty("LossType4Retrieved")]
        public string LossType4Retrieved { get; set; }

        [JsonProperty("LossType5")]
        public string LossType5 { get; set; }

        [JsonProperty("LossType5Reconciled")]
        public string LossType5Reconciled { get; set; }

        [JsonProperty("LossType5Retrieved")]
        public string LossType5Retrieved { get; set; }

        [JsonProperty("LossType6")]
        public string LossType6 { get; set; }

        [JsonProperty("LossType6Reconciled")]
        public string LossType6Reconciled { get; set; }

        [JsonProperty("LossType6Retrieved")]
        public string LossType6Retrieved { get; set; }

        [JsonProperty("LossType7")]
        public string LossType7 { get; set; }

        [JsonProperty("LossType7Reconciled")]
        public string LossType7Reconciled { get; set; }

        [JsonProperty("LossType7Retrieved")]
        public string LossType7Retrieved { get; set; }

        [JsonProperty("LossType8")]
        public string LossType8 { get; set; }

        [JsonProperty("LossType8Reconciled")]
        public string LossType8Reconciled { get; set; }

        [JsonProperty("LossType8Retrieved")]
        public string LossType8Retrieved { get; set; }

        [JsonProperty("LossType9")]
        public string LossType9 { get; set; }

        [JsonProperty("LossType9Reconciled")]
        public string LossType9Reconciled { get; set; }

        /// <summary>
        /// Last loss-slot member; a payload with an eleventh loss has no keys to bind it to and its
        /// values are dropped on read.
        /// </summary>
        [JsonProperty("LossType9Retrieved")]
        public string LossType9Retrieved { get; set; }

        /// <summary>
        /// This flag does not copy the property address into the mailing address members or the
        /// reverse; both sets must be filled by whoever builds the object.
        /// </summary>
        [JsonProperty("MailingEqualPropertyAddress")]
        public string MailingEqualPropertyAddress { get; set; }

        /// <summary>
        /// Margin and the two expense members (NominalExpenses, PercentageExpenses) are independent
        /// strings; no premium figure here is computed from them.
        /// </summary>
        [JsonProperty("MarginOnPremium")]
        public string MarginOnPremium { get; set; }

        [JsonProperty("MechanicalBreakdownCoverage")]
        public string MechanicalBreakdownCoverage { get; set; }

        [JsonProperty("MechanicalElectricalEquipmentGroundLevel")]
        public string MechanicalElectricalEquipmentGroundLevel { get; set; }

        [JsonProperty("MechanicalElectricalEquipmentSide")]
        public string MechanicalElectricalEquipmentSide { get; set; }

        /// <summary>
        /// MoldLiabilityLimit and MoldLimit are two distinct keys, so a value placed in one is not
        /// visible through the other.
        /// </summary>
        [JsonProperty("MoldLiabilityLimit")]
        public string MoldLiabilityLimit { get; set; }

        [JsonProperty("MoldLimit")]
        public string MoldLimit { get; set; }

        [JsonProperty("MonthlyPropertyCheck")]
        public string MonthlyPropertyCheck { get; set; }

        /// <summary>
        /// Month counts are text: "12" and "012" are different strings but the same number, so
        /// parse before comparing with a threshold.
        /// </summary>
        [JsonProperty("MonthsRented")]
        public string MonthsRented { get; set; }

        [JsonProperty("MonthsUnoccupied")]
        public string MonthsUnoccupied { get; set; }

        /// <summary>
        /// Two mortgagee slots, each with an AddedByUser flag, address parts and a Clause1 key; the
        /// count in NumberOfMortgagees and SecondMortgageeIndicator are not updated when slots are
        /// filled.
        /// </summary>
        [JsonProperty("Mortgagee1AddedByUser")]
        public string Mortgagee1AddedByUser { get; set; }

        [JsonProperty("Mortgagee1AddressLine1")]
        public string Mortgagee1AddressLine1 { get; set; }

        [JsonProperty("Mortgagee1AddressLine2")]
        public string Mortgagee1AddressLine2 { get; set; }

        [JsonProperty("Mortgagee1AddressState")]
        public string Mortgagee1AddressState { get; set; }

        [JsonProperty("Mortgagee1AddressZip")]
        public string Mortgagee1AddressZip { get; set; }

        [JsonProperty("Mortgagee1Clause1")]
        public string Mortgagee1Clause1 { get; set; }

        [JsonProperty("Mortgagee2AddedByUser")]
        public string Mortgagee2AddedByUser { get; set; }

        [JsonProperty("Mortgagee2AddressCity")]
        public string Mortgagee2AddressCity { get; set; }

        [JsonProperty("Mortgagee2AddressLine1")]
        public string Mortgagee2AddressLine1 { get; set; }

        [JsonProperty("Mortgagee2AddressLine2")]
        public string Mortgagee2AddressLine2 { get; set; }

        [JsonProperty("Mortgagee2AddressState")]
        public string Mortgagee2AddressState { get; set; }

        [JsonProperty("Mortgagee2AddressZip")]
        public string Mortgagee2AddressZip { get; set; }

        [JsonProperty("Mortgagee2Clause1")]
        public string Mortgagee2Clause1 { get; set; }

        /// <summary>
        /// Here the digit comes after "Number" (MortgageeNumber1) whereas the slot members put it
        /// after "Mortgagee" (Mortgagee1AddressLine1), so string-building code must follow each
        /// key's own layout.
        /// </summary>
        [JsonProperty("MortgageeNumber1")]
        public string MortgageeNumber1 { get; set; }

        [JsonProperty("MortgageeNumber2")]
        public string MortgageeNumber2 { get; set; }

        [JsonProperty("MultiPolicy")]
        public string MultiPolicy { get; set; }

        /// <summary>
        /// The NFIP group holds contents limit, carrier, effective and expiration dates, limit and
        /// policy number; TotalFloodPolicyLimit is not summed from NfipPolicyLimit and
        /// NfipContentsPolicyLimit.
        /// </summary>
        [JsonProperty("NFIPContentsPolicyLimit")]
        public string NfipContentsPolicyLimit { get; set; }

        [JsonProperty("NFIPPolicyCarrier")]
        public string NfipPolicyCarrier { get; set; }

        [JsonProperty("NFIPPolicyEffectiveDate")]
        public string NfipPolicyEffectiveDate { get; set; }

        [JsonProperty("NFIPPolicyExpirationDate")]
        public string NfipPolicyExpirationDate { get; set; }

        [JsonProperty("NFIPPolicyLimit")]
        public string NfipPolicyLimit { get; set; }

        [JsonProperty("NFIPPolicyNumber")]
        public string NfipPolicyNumber { get; set; }

        /// <summary>
        /// Named-insured indicator is independent of the name members; it does not require any name
        /// to be filled.
        /// </summary>
        [JsonProperty("NamedInsuredIndicator")]
        public string NamedInsuredIndicator { get; set; }

        [JsonProperty("NaturalHazards")]
        public string NaturalHazards { get; set; }

        [JsonProperty("NearCommercialProperty")]
        public string NearCommercialProperty { get; set; }

        [JsonProperty("NewHomeOccupancy")]
        public string NewHomeOccupancy { get; set; }

        [JsonProperty("NewHomePurchase")]
        public string NewHomePurchase { get; set; }

        [JsonProperty("NominalExpenses")]
        public string NominalExpenses { get; set; }

        [JsonProperty("NonDomesticAnimals")]
        public string NonDomesticAnimals { get; set; }

        [JsonProperty("NonRenewalReason")]
        public string NonRenewalReason { get; set; }

        [JsonProperty("NonRenewalReasonComments")]
        public string NonRenewalReasonComments { get; set; }

        [JsonProperty("NumberFamilies")]
        public string NumberFamilies { get; set; }

        [JsonProperty("NumberOfAtriumDoors")]
        public string NumberOfAtriumDoors { get; set; }

        [JsonProperty("NumberOfAtriumWindows")]
        public string NumberOfAtriumWindows { get; set; }

        /// <summary>
        /// NumberOfBaths is not derived from NumberOfFullBaths and NumberOfHalfBaths: a payload
        /// with 2 full and 1 half can carry any total here, and the class will not check it.
        /// </summary>
        [JsonProperty("NumberOfBaths")]
        public string NumberOfBaths { get; set; }

        [JsonProperty("NumberOfBathsRetrieved")]
        public string NumberOfBathsRetrieved { get; set; }

        [JsonProperty("NumberOfBedroomsRetrieved")]
        public string NumberOfBedroomsRetrieved { get; set; }

        [JsonProperty("NumberOfBuildings")]
        public string NumberOfBuildings { get; set; }

        /// <summary>
        /// Claim counts are stored, not counted: a payload can fill LossAmount1 through LossAmount3
        /// and still send any value for NumberOfClaims.
        /// </summary>
        [JsonProperty("NumberOfChargeableClaimsResolved")]
        public string NumberOfChargeableClaimsResolved { get; set; }

        [JsonProperty("NumberOfClaims")]
        public string NumberOfClaims { get; set; }

        [JsonProperty("NumberOfFireplaces")]
        public string NumberOfFireplaces { get; set; }

        [JsonProperty("NumberOfFireplacesRetrieved")]
        public string NumberOfFireplacesRetrieved { get; set; }

        [JsonProperty("NumberOfFullBaths")]
        public string NumberOfFullBaths { get; set; }

        [JsonProperty("NumberOfFullBathsRetrieved")]
        public string NumberOfFullBathsRetrieved { get; set; }

        [JsonProperty("NumberOfHalfBaths")]
        public string NumberOfHalfBaths { get; set; }

        [JsonProperty("NumberOfHalfBathsRetrieved")]
        public string NumberOfHalfBathsRetrieved { get; set; }

        [JsonProperty("NumberOfKitchens")]
        public string NumberOfKitchens { get; set; }

        [JsonProperty("NumberOfMortgagees")]
        public string NumberOfMortgagees { get; set; }

        [JsonProperty("NumberOfResidenceEmployees")]
        public string NumberOfResidenceEmployees { get; set; }

        [JsonProperty("NumberOfRoomsRetrieved")]
        public string NumberOfRoomsRetrieved { get; set; }

        /// <summary>
        /// Counts of panels, stories and units are strings; use int.TryParse, since a decimal form
        /// such as "2.5" fails integer parsing.
        /// </summary>
        [JsonProperty("NumberOfSolarPanels")]
        public string NumberOfSolarPanels { get; set; }

        /// <summary>
        /// NumberOfStories has Resolved and Retrieved twins; the per-floor square-foot members
        /// further down are not tied to this count.
        /// </summary>
        [JsonProperty("NumberOfStories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("NumberOfStoriesResolved")]
        public string NumberOfStoriesResolved { get; set; }

        [JsonProperty("NumberOfStoriesRetrieved")]
        public string NumberOfStoriesRetrieved { get; set; }

        [JsonProperty("NumberOfUnits")]
        public string NumberOfUnits { get; set; }

        [JsonProperty("OccupancyScheme")]
        public string OccupancyScheme { get; set; }

        /// <summary>
        /// OccupancyType, OccupancyScheme, PropertyOccupancy and PropertyUsage are four independent
        /// keys; the class does not check them against one another.
        /// </summary>
        [JsonProperty("OccupancyType")]
        public string OccupancyType { get; set; }

        /// <summary>
        /// Opening protection uses plain, Resolved, Verification and WLMForm keys, the last recased
        /// to Wlm in C#; none is derived from the others.
        /// </summary>
        [JsonProperty("OpeningProtectionType")]
        public string OpeningProtectionType { get; set; }

        [JsonProperty("OpeningProtectionTypeResolved")]
        public string OpeningProtectionTypeResolved { get; set; }

        [JsonProperty("OpeningProtectionTypeVerification")]
        public string OpeningProtectionTypeVerification { get; set; }

        [JsonProperty("OpeningProtectionTypeWLMForm")]
        public string OpeningProtectionTypeWlmForm { get; set; }

        /// <summary>
        /// OptionCoverageB has a Resolved twin but OptionCoverageC and D do not; each is still its
        /// own key unrelated to CoverageB, C and D.
        /// </summary>
        [JsonProperty("OptionCoverageB")]
        public string OptionCoverageB { get; set; }

        [JsonProperty("OptionCoverageBResolved")]
        public string OptionCoverageBResolved { get; set; }

        [JsonProperty("OptionCoverageC")]
        public string OptionCoverageC { get; set; }

        [JsonProperty("OptionCoverageD")]
        public string OptionCoverageD { get; set; }

        [JsonProperty("OtherResidencesOwnedOccupied")]
        public string OtherResidencesOwnedOccupied { get; set; }

        /// <summary>
        /// First of three other-structure slots, each with five keys: business type, construction
        /// year, coverage, occupancy and type. Construction years here are text and need parsing
        /// like the main ConstructionYear.
        /// </summary>
        [JsonProperty("OtherStructures1BusinessType")]
        public string OtherStructures1BusinessType { get; set; }

        [JsonProperty("OtherStructures1ConstructionYear")]
        public string OtherStructures1ConstructionYear { get; set; }

        [JsonProperty("OtherStructures1Coverage")]
        public string OtherStructures1Coverage { get; set; }

        [JsonProperty("OtherStructures1Occupancy")]
        public string OtherStructures1Occupancy { get; set; }

        [JsonProperty("OtherStructures1Type")]
        public string OtherStructures1Type { get; set; }

        [JsonProperty("OtherStructures2BusinessType")]
        public string OtherStructures2BusinessType { get; set; }

        [JsonProperty("OtherStructures2ConstructionYear")]
        public string OtherStructures2ConstructionYear { get; set; }

        [JsonProperty("OtherStructures2Coverage")]
        public string OtherStructures2Coverage { get; set; }

        [JsonProperty("OtherStructures2Occupancy")]
        public string OtherStructures2Occupancy { get; set; }

        [JsonProperty("OtherStructures2Type")]
        public string OtherStructures2Type { get; set; }

        [JsonProperty("OtherStructures3BusinessType")]
        public string OtherStructures3BusinessType { get; set; }

        [JsonProperty("OtherStructures3ConstructionYear")]
        public string OtherStructures3ConstructionYear { get; set; }

        [JsonProperty("OtherStructures3Coverage")]
        public string OtherStructures3Coverage { get; set; }

        [JsonProperty("OtherStructures3Occupancy")]
        public string OtherStructures3Occupancy { get; set; }

        [JsonProperty("OtherStructures3Type")]
        public string OtherStructures3Type { get; set; }

        /// <summary>
        /// The indicator is not derived from which of the three slots are filled.
        /// </summary>
        [JsonProperty("OtherStructuresIndicator")]
        public string OtherStructuresIndicator { get; set; }

        [JsonProperty("OutdatedPlumbingMaterials")]
        public string OutdatedPlumbingMaterials { get; set; }

        /// <summary>
        /// Payment plan type and Payor are independent; the PayorOther address and name members are
        /// stored whether or not Payor names another party.
        /// </summary>
        [JsonProperty("PaymentPlanType")]
        public string PaymentPlanType { get; set; }

        [JsonProperty("Payor")]
        public string Payor { get; set; }

        [JsonProperty("PayorOtherAddressCity")]
        public string PayorOtherAddressCity { get; set; }

        [JsonProperty("PayorOtherAddressLine1")]
        public string PayorOtherAddressLine1 { get; set; }

        [JsonProperty("PayorOtherAddressLine2")]
        public string PayorOtherAddressLine2 { get; set; }

        [JsonProperty("PayorOtherAddressState")]
        public string PayorOtherAddressState { get; set; }

        [JsonProperty("PayorOtherAddressZip")]
        public string PayorOtherAddressZip { get; set; }

        [JsonProperty("PayorOtherName")]
        public string PayorOtherName { get; set; }

        [JsonProperty("PercentageExpenses")]
        public string PercentageExpenses { get; set; }

        [JsonProperty("PersonalInjuryCoverage")]
        public string PersonalInjuryCoverage { get; set; }

        [JsonProperty("PersonalPropertyExclusion")]
        public string PersonalPropertyExclusion { get; set; }

        [JsonProperty("PersonalPropertyReplacementCost")]
        public string PersonalPropertyReplacementCost { get; set; }

        [JsonProperty("PersonalPropertyReplacementCostResolved")]
        public string PersonalPropertyReplacementCostResolved { get; set; }

        [JsonProperty("Pets")]
        public string Pets { get; set; }

        /// <summary>
        /// Blanket deductible and blanket limit are separate strings; no relation between them is
        /// enforced here.
        /// </summary>
        [JsonProperty("PolicyBlanketDeductible")]
        public string PolicyBlanketDeductible { get; set; }

        [JsonProperty("PolicyBlanketLimit")]
        public string PolicyBlanketLimit { get; set; }

        /// <summary>
        /// PolicyNumber is one of several policy-number keys (Prior, PriorFederated, Rollover,
        /// Flood, NFIP, and the ten loss slots); each binds only its own key.
        /// </summary>
        [JsonProperty("PolicyNumber")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Policy term is text with no unit fixed by this class; parse it before any date
        /// arithmetic with the effective-date members.
        /// </summary>
        [JsonProperty("PolicyTerm")]
        public string PolicyTerm { get; set; }

        [JsonProperty("PoolFence")]
        public string PoolFence { get; set; }

        /// <summary>
        /// Pool size and pool type each have Retrieved twins; PoolFence, DivingBoardSlide and
        /// SkateboardRamp are separate answers.
        /// </summary>
        [JsonProperty("PoolSize")]
        public string PoolSize { get; set; }

        [JsonProperty("PoolSizeRetrieved")]
        public string PoolSizeRetrieved { get; set; }

        [JsonProperty("PoolType")]
        public string PoolType { get; set; }

        [JsonProperty("PoolTypeRetrieved")]
        public string PoolTypeRetrieved { get; set; }

        /// <summary>
        /// Precision code and description are stored as a pair of independent strings; one can be
        /// present without the other.
        /// </summary>
        [JsonProperty("PrecisionCode")]
        public string PrecisionCode { get; set; }

        [JsonProperty("PrecisionDesc")]
        public string PrecisionDesc { get; set; }

        /// <summary>
        /// PremiumFhcf and PremiumFhcfResolved are independent; the key capitals "FHCF" are kept
        /// while the members use Fhcf.
        /// </summary>
        [JsonProperty("PremiumFHCF")]
        public string PremiumFhcf { get; set; }

        [JsonProperty("PremiumFHCFResolved")]
        public string PremiumFhcfResolved { get; set; }

        [JsonProperty("PreviousDamage")]
        public string PreviousDamage { get; set; }

        [JsonProperty("PrimaryHeatSource")]
        public string PrimaryHeatSource { get; set; }

        [JsonProperty("PrimeTimeDiscount")]
        public string PrimeTimeDiscount { get; set; }

        /// <summary>
        /// Prior-carrier members hold a number and a free-text alternative as separate keys;
        /// nothing chooses between them here.
        /// </summary>
        [JsonProperty("PriorCarrierNumber")]
        public string PriorCarrierNumber { get; set; }

        [JsonProperty("PriorCarrierOther")]
        public string PriorCarrierOther { get; set; }

        [JsonProperty("PriorCoverageDeclined")]
        public string PriorCoverageDeclined { get; set; }

        [JsonProperty("PriorCoverageFederated")]
        public string PriorCoverageFederated { get; set; }

        /// <summary>
        /// As with the two-year key earlier, the digit is part of the name, not a slot index.
        /// </summary>
        [JsonProperty("PriorCoverageInLast3Years")]
        public string PriorCoverageInLast3Years { get; set; }

        /// <summary>
        /// Prior expiration date is text; compare it with the effective date only after parsing
        /// both with the same explicit format.
        /// </summary>
        [JsonProperty("PriorExpirationDate")]
        public string PriorExpirationDate { get; set; }

        [JsonProperty("PriorInsurance")]
        public string PriorInsurance { get; set; }

        [JsonProperty("PriorInsuranceResolved")]
        public string PriorInsuranceResolved { get; set; }

        [JsonProperty("PriorPolicyNumber")]
        public string PriorPolicyNumber { get; set; }

        [JsonProperty("PriorPolicyNumberFederated")]
        public string PriorPolicyNumberFederated { get; set; }

        /// <summary>
        /// The Federated policy number and its Label are two keys, and the label is not generated
        /// from the number.
        /// </summary>
        [JsonProperty("PriorPolicyNumberFederatedLabel")]
        public string PriorPolicyNumberFederatedLabel { get; set; }

        [JsonProperty("Product")]
        public string Product { get; set; }

        /// <summary>
        /// The property address is split into StreetNumber, StreetName, AddressLine2, City, County,
        /// State, ZipCode and ZipCodePlusFour keys, several with Resolved or Retrieved twins.
        /// Assembling a one-line address means joining these parts in the caller.
        /// </summary>
        [JsonProperty("PropertyAddressLine2")]
        public string PropertyAddressLine2 { get; set; }

        [JsonProperty("PropertyCity")]
        public string PropertyCity { get; set; }

        [JsonProperty("PropertyCityResolved")]
        public string PropertyCityResolved { get; set; }

        [JsonProperty("PropertyCounty")]
        public string PropertyCounty { get; set; }

        [JsonProperty("PropertyCountyResolved")]
        public string PropertyCountyResolved { get; set; }

        [JsonProperty("PropertyCountyRetrieved")]
        public string PropertyCountyRetrieved { get; set; }

        [JsonProperty("PropertyForSale")]
        public string PropertyForSale { get; set; }

        [JsonProperty("PropertyOccupancy")]
        public string PropertyOccupancy { get; set; }

        [JsonProperty("PropertyOwnerName")]
        public string PropertyOwnerName { get; set; }

        [JsonProperty("PropertyOwnerNameRetrieved")]
        public string PropertyOwnerNameRetrieved { get; set; }

        [JsonProperty("PropertyOwnerRetrieved")]
        public string PropertyOwnerRetrieved { get; set; }

        [JsonProperty("PropertyPurchaseDate")]
        public string PropertyPurchaseDate { get; set; }

        [JsonProperty("PropertyPurchasePrice")]
        public string PropertyPurchasePrice { get; set; }

        [JsonProperty("PropertyState")]
        public string PropertyState { get; set; }

        [JsonProperty("PropertyStateResolved")]
        public string PropertyStateResolved { get; set; }

        [JsonProperty("PropertyStreetName")]
        public string PropertyStreetName { get; set; }

        [JsonProperty("PropertyStreetNameResolved")]
        public string PropertyStreetNameResolved { get; set; }

        [JsonProperty("PropertyStreetNumber")]
        public string PropertyStreetNumber { get; set; }

        [JsonProperty("PropertyStreetNumberResolved")]
        public string PropertyStreetNumberResolved { get; set; }

        /// <summary>
        /// Territory is held only as sender-supplied text; it is not looked up from the ZIP or
        /// county members.
        /// </summary>
        [JsonProperty("PropertyTerritoryRetrieved")]
        public string PropertyTerritoryRetrieved { get; set; }

        [JsonProperty("PropertyUsage")]
        public string PropertyUsage { get; set; }

        [JsonProperty("PropertyUsageResolved")]
        public string PropertyUsageResolved { get; set; }

        [JsonProperty("PropertyZipCode")]
        public string PropertyZipCode { get; set; }

        /// <summary>
        /// The plus-four part is a separate key from the five-digit ZIP, so a full nine-digit code
        /// is built by joining the two with a dash when both are present.
        /// </summary>
        [JsonProperty("PropertyZipCodePlusFour")]
        public string PropertyZipCodePlusFour { get; set; }

        [JsonProperty("PropertyZipCodeResolved")]
        public string PropertyZipCodeResolved { get; set; }

        /// <summary>
        /// Protection class has plain, Resolved and UW keys plus SplitA and SplitB with their own
        /// Retrieved twins, seven values in all that this class never reconciles.
        /// </summary>
        [JsonProperty("ProtectionClass")]
        public string ProtectionClass { get; set; }

        [JsonProperty("ProtectionClassResolved")]
        public string ProtectionClassResolved { get; set; }

        [JsonProperty("ProtectionClassSplitA")]
        public string ProtectionClassSplitA { get; set; }

        [JsonProperty("ProtectionClassSplitARetrieved")]
        public string ProtectionClassSplitARetrieved { get; set; }

        [JsonProperty("ProtectionClassSplitB")]
        public string ProtectionClassSplitB { get; set; }

        [JsonProperty("ProtectionClassSplitBRetrieved")]
        public string ProtectionClassSplitBRetrieved { get; set; }

        [JsonProperty("ProtectionClassUW")]
        public string ProtectionClassUw { get; set; }

        /// <summary>
        /// Origination system and its vendor are two free strings; no value list is enforced.
        /// </summary>
        [JsonProperty("QuoteOriginationSystem")]
        public string QuoteOriginationSystem { get; set; }

        [JsonProperty("QuoteOriginationSystemVendor")]
        public string QuoteOriginationSystemVendor { get; set; }

        [JsonProperty("RecreationalVehicles")]
        public string RecreationalVehicles { get; set; }

        [JsonProperty("ReferrableDocumentsComments")]
        public string ReferrableDocumentsComments { get; set; }

        [JsonProperty("RefrigeratedPersonalProperty")]
        public string RefrigeratedPersonalProperty { get; set; }

        /// <summary>
        /// ReinsuranceLoadFactor and CatReinsuranceLoadFactor are separate keys; parse both with
        /// the invariant culture before multiplying them together.
        /// </summary>
        [JsonProperty("ReinsuranceLoadFactor")]
        public string ReinsuranceLoadFactor { get; set; }

        [JsonProperty("RemoteAccess")]
        public string RemoteAccess { get; set; }

        /// <summary>
        /// Renovation years for dwelling, plumbing and water heater are separate strings and are
        /// not compared with ConstructionYear here.
        /// </summary>
        [JsonProperty("RenovationYearDwelling")]
        public string RenovationYearDwelling { get; set; }

        [JsonProperty("RenovationYearPlumbing")]
        public string RenovationYearPlumbing { get; set; }

        [JsonProperty("RenovationYearWaterHeater")]
        public string RenovationYearWaterHeater { get; set; }

        [JsonProperty("RentalPeriods")]
        public string RentalPeriods { get; set; }

        /// <summary>
        /// Replacement-cost members (Building, its Label, Resolved, EstimateNumber,
        /// EstimatorIndicator, Validated) sit apart from AcvBuilding; none is derived from another.
        /// </summary>
        [JsonProperty("ReplacementCostBuilding")]
        public string ReplacementCostBuilding { get; set; }

        [JsonProperty("ReplacementCostBuildingLabel")]
        public string ReplacementCostBuildingLabel { get; set; }

        [JsonProperty("ReplacementCostBuildingResolved")]
        public string ReplacementCostBuildingResolved { get; set; }

        [JsonProperty("ReplacementCostEstimateNumber")]
        public string ReplacementCostEstimateNumber { get; set; }

        [JsonProperty("ReplacementCostEstimatorIndicator")]
        public string ReplacementCostEstimatorIndicator { get; set; }

        [JsonProperty("ReplacementCostValidated")]
        public string ReplacementCostValidated { get; set; }

        /// <summary>
        /// Five remark slots numbered 1 to 5; the key spells "UW" while the members use Uw.
        /// </summary>
        [JsonProperty("RequiredUWRemark1")]
        public string RequiredUwRemark1 { get; set; }

        [JsonProperty("RequiredUWRemark2")]
        public string RequiredUwRemark2 { get; set; }

        [JsonProperty("RequiredUWRemark3")]
        public string RequiredUwRemark3 { get; set; }

        [JsonProperty("RequiredUWRemark4")]
        public string RequiredUwRemark4 { get; set; }

        [JsonProperty("RequiredUWRemark5")]
        public string RequiredUwRemark5 { get; set; }

        [JsonProperty("ResidenceBusinessType")]
        public string ResidenceBusinessType { get; set; }

        [JsonProperty("ResidentSmokingHazard")]
        public string ResidentSmokingHazard { get; set; }

        /// <summary>
        /// Rollover policy number is independent of PolicyNumber; the class does not copy one into
        /// the other.
        /// </summary>
        [JsonProperty("RolloverPolicyNumber")]
        public string RolloverPolicyNumber { get; set; }

        /// <summary>
        /// Roof construction is described by many independent keys (covering, covering attachment,
        /// deck attachment, deck material, geometry, wall connection, parapets, equipment,
        /// maintenance), several with Verification or Resolved twins; none constrains another.
        /// </summary>
        [JsonProperty("RoofCoveringAttachmentType")]
        public string RoofCoveringAttachmentType { get; set; }

        [JsonProperty("RoofCoveringType")]
        public string RoofCoveringType { get; set; }

        [JsonProperty("RoofCoveringTypeRetrieved")]
        public string RoofCoveringTypeRetrieved { get; set; }

        [JsonProperty("RoofCoveringTypeVerification")]
        public string RoofCoveringTypeVerification { get; set; }

        [JsonProperty("RoofDeckAttachmentType")]
        public string RoofDeckAttachmentType { get; set; }

        [JsonProperty("RoofDeckAttachmentTypeResolved")]
        public string RoofDeckAttachmentTypeResolved { get; set; }

        [JsonProperty("RoofDeckMaterialType")]
        public string RoofDeckMaterialType { get; set; }

        [JsonProperty("RoofDeckingVerification")]
        public string RoofDeckingVerification { get; set; }

        [JsonProperty("RoofEquipment")]
        public string RoofEquipment { get; set; }

        /// <summary>
        /// Roof geometry has six keys: plain, Resolved, Retrieved, Verification, WLMForm and
        /// WLMFormRetrieved, the largest single variant family in this class.
        /// </summary>
        [JsonProperty("RoofGeometryType")]
        public string RoofGeometryType { get; set; }

        [JsonProperty("RoofGeometryTypeResolved")]
        public string RoofGeometryTypeResolved { get; set; }

        [JsonProperty("RoofGeometryTypeRetrieved")]
        public string RoofGeometryTypeRetrieved { get; set; }

        [JsonProperty("RoofGeometryTypeVerification")]
        public string RoofGeometryTypeVerification { get; set; }

        [JsonProperty("RoofGeometryTypeWLMForm")]
        public string RoofGeometryTypeWlmForm { get; set; }

        [JsonProperty("RoofGeometryTypeWLMFormRetrieved")]
        public string RoofGeometryTypeWlmFormRetrieved { get; set; }

        [JsonProperty("RoofMaintenance")]
        public string RoofMaintenance { get; set; }

        [JsonProperty("RoofParapets")]
        public string RoofParapets { get; set; }

        [JsonProperty("RoofWallConnectionType")]
        public string RoofWallConnectionType { get; set; }

        [JsonProperty("RoofWallConnectionTypeVerification")]
        public string RoofWallConnectionTypeVerification { get; set; }

        /// <summary>
        /// Scheduled personal property has ten slots of four keys each (Description, Limit,
        /// LossSettlement, Type), declared in string order so slot 10 comes first. Limits are text
        /// and must be parsed before totalling the schedule.
        /// </summary>
        [JsonProperty("ScheduledPersonalProperty10Description")]
        public string ScheduledPersonalProperty10Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty10Limit")]
        public string ScheduledPersonalProperty10Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty10LossSettlement")]
        public string ScheduledPersonalProperty10LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty10Type")]
        public string ScheduledPersonalProperty10Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty1Description")]
        public string ScheduledPersonalProperty1Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty1Limit")]
        public string ScheduledPersonalProperty1Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty1LossSettlement")]
        public string ScheduledPersonalProperty1LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty1Type")]
        public string ScheduledPersonalProperty1Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty2Description")]
        public string ScheduledPersonalProperty2Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty2Limit")]
        public string ScheduledPersonalProperty2Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty2LossSettlement")]
        public string ScheduledPersonalProperty2LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty2Type")]
        public string ScheduledPersonalProperty2Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty3Description")]
        public string ScheduledPersonalProperty3Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty3Limit")]
        public string ScheduledPersonalProperty3Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty3LossSettlement")]
        public string ScheduledPersonalProperty3LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty3Type")]
        public string ScheduledPersonalProperty3Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty4Description")]
        public string ScheduledPersonalProperty4Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty4Limit")]
        public string ScheduledPersonalProperty4Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty4LossSettlement")]
        public string ScheduledPersonalProperty4LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty4Type")]
        public string ScheduledPersonalProperty4Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty5Description")]
        public string ScheduledPersonalProperty5Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty5Limit")]
        public string ScheduledPersonalProperty5Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty5LossSettlement")]
        public string ScheduledPersonalProperty5LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty5Type")]
        public string ScheduledPersonalProperty5Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty6Description")]
        public string ScheduledPersonalProperty6Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty6Limit")]
        public string ScheduledPersonalProperty6Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty6LossSettlement")]
        public string ScheduledPersonalProperty6LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty6Type")]
        public string ScheduledPersonalProperty6Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty7Description")]
        public string ScheduledPersonalProperty7Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty7Limit")]
        public string ScheduledPersonalProperty7Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty7LossSettlement")]
        public string ScheduledPersonalProperty7LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty7Type")]
        public string ScheduledPersonalProperty7Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty8Description")]
        public string ScheduledPersonalProperty8Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty8Limit")]
        public string ScheduledPersonalProperty8Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty8LossSettlement")]
        public string ScheduledPersonalProperty8LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty8Type")]
        public string ScheduledPersonalProperty8Type { get; set; }

        [JsonProperty("ScheduledPersonalProperty9Description")]
        public string ScheduledPersonalProperty9Description { get; set; }

        [JsonProperty("ScheduledPersonalProperty9Limit")]
        public string ScheduledPersonalProperty9Limit { get; set; }

        [JsonProperty("ScheduledPersonalProperty9LossSettlement")]
        public string ScheduledPersonalProperty9LossSettlement { get; set; }

        [JsonProperty("ScheduledPersonalProperty9Type")]
        public string ScheduledPersonalProperty9Type { get; set; }

        /// <summary>
        /// The schedule indicator is not derived from whether any of the ten slots hold data.
        /// </summary>
        [JsonProperty("ScheduledPersonalPropertyIndicator")]
        public string ScheduledPersonalPropertyIndicator { get; set; }

        /// <summary>
        /// Screened enclosure, its limit and its square feet are three separate strings; the limit
        /// is not computed from the area.
        /// </summary>
        [JsonProperty("ScreenedEnclosure")]
        public string ScreenedEnclosure { get; set; }

        [JsonProperty("ScreenedEnclosureLimit")]
        public string ScreenedEnclosureLimit { get; set; }

        [JsonProperty("ScreenedEnclosureSquareFeet")]
        public string ScreenedEnclosureSquareFeet { get; set; }

        /// <summary>
        /// This indicator is not set from the Mortgagee2 members; a reader that checks both must
        /// pick one to trust.
        /// </summary>
        [JsonProperty("SecondMortgageeIndicator")]
        public string SecondMortgageeIndicator { get; set; }

        /// <summary>
        /// Secondary water resistance has a Resolved twin and, like the other Resolved members,
        /// keeps its own value regardless of the plain one.
        /// </summary>
        [JsonProperty("SecondaryWaterResistance")]
        public string SecondaryWaterResistance { get; set; }

        [JsonProperty("SecondaryWaterResistanceResolved")]
        public string SecondaryWaterResistanceResolved { get; set; }

        [JsonProperty("SecuritiesSpecialLimits")]
        public string SecuritiesSpecialLimits { get; set; }

        [JsonProperty("ServiceLineCoverage")]
        public string ServiceLineCoverage { get; set; }

        [JsonProperty("ShortTermRental")]
        public string ShortTermRental { get; set; }

        /// <summary>
        /// Despite the word Loss, the sinkhole members are not part of the numbered loss slots.
        /// </summary>
        [JsonProperty("SinkholeLossCoverage")]
        public string SinkholeLossCoverage { get; set; }

        [JsonProperty("SinkholeLossType")]
        public string SinkholeLossType { get; set; }

        [JsonProperty("SkateboardRamp")]
        public string SkateboardRamp { get; set; }

        /// <summary>
        /// SpecialCoverageA and SpecialCoverageC are different keys from CoverageA and CoverageC;
        /// setting one pair leaves the other untouched.
        /// </summary>
        [JsonProperty("SpecialCoverageA")]
        public string SpecialCoverageA { get; set; }

        [JsonProperty("SpecialCoverageC")]
        public string SpecialCoverageC { get; set; }

        [JsonProperty("SpecialLimitsIndicator")]
        public string SpecialLimitsIndicator { get; set; }

        /// <summary>
        /// Sprinklers and SprinklerVerification are independent keys, following the alarm pattern
        /// of an answer plus a separate verification value.
        /// </summary>
        [JsonProperty("SprinklerVerification")]
        public string SprinklerVerification { get; set; }

        [JsonProperty("Sprinklers")]
        public string Sprinklers { get; set; }

        /// <summary>
        /// The square-foot family holds the total plus Resolved, Retrieved, FLA, garage, additions
        /// and per-floor Retrieved values. The floor figures are not summed into the total: ground
        /// 1200 plus second 800 does not set 2000 anywhere here.
        /// </summary>
        [JsonProperty("SquareFootUnderRoof")]
        public string SquareFootUnderRoof { get; set; }

        [JsonProperty("SquareFootUnderRoofAdditionsRetrieved")]
        public string SquareFootUnderRoofAdditionsRetrieved { get; set; }

        [JsonProperty("SquareFootUnderRoofFLA")]
        public string SquareFootUnderRoofFla { get; set; }

        [JsonProperty("SquareFootUnderRoofGarage")]
        public string SquareFootUnderRoofGarage { get; set; }

        [JsonProperty("SquareFootUnderRoofGarageRetrieved")]
        public string SquareFootUnderRoofGarageRetrieved { get; set; }

        [JsonProperty("SquareFootUnderRoofGroundFloorRetrieved")]
        public string SquareFootUnderRoofGroundFloorRetrieved { get; set; }

        [JsonProperty("SquareFootUnderRoofResolved")]
        public string SquareFootUnderRoofResolved { get; set; }

        [JsonProperty("SquareFootUnderRoofRetrieved")]
        public string SquareFootUnderRoofRetrieved { get; set; }

        [JsonProperty("SquareFootUnderRoofSecondFloorRetrieved")]
        public string SquareFootUnderRoofSecondFloorRetrieved { get; set; }

        [JsonProperty("SquareFootUnderRoofThirdFloorRetrieved")]
        public string SquareFootUnderRoofThirdFloorRetrieved { get; set; }

        /// <summary>
        /// SquareFootageUnderRoof is a distinct key from SquareFootUnderRoof; a one-word spelling
        /// difference selects a different property, so a sender using the wrong spelling fills the
        /// other member.
        /// </summary>
        [JsonProperty("SquareFootageUnderRoof")]
        public string SquareFootageUnderRoof { get; set; }

        [JsonProperty("StormSurgeProtection")]
        public string StormSurgeProtection { get; set; }

        [JsonProperty("StructureType")]
        public string StructureType { get; set; }

        /// <summary>
        /// Water heater and plumbing answers are independent of RenovationYearWaterHeater and
        /// RenovationYearPlumbing.
        /// </summary>
        [JsonProperty("TanklessWaterHeater")]
        public string TanklessWaterHeater { get; set; }

        /// <summary>
        /// Terrain exposure has a Retrieved twin; DesignExposure earlier is a separate key.
        /// </summary>
        [JsonProperty("TerrainExposure")]
        public string TerrainExposure { get; set; }

        [JsonProperty("TerrainExposureRetrieved")]
        public string TerrainExposureRetrieved { get; set; }

        [JsonProperty("TheftCoverage")]
        public string TheftCoverage { get; set; }

        /// <summary>
        /// The class never reads the system clock; this value is whatever the sender put in the
        /// JSON, so code needing the current date must obtain it itself.
        /// </summary>
        [JsonProperty("TodaysDateNumeric")]
        public string TodaysDateNumeric { get; set; }

        /// <summary>
        /// Total flood limit is stored, not summed from the NFIP limits.
        /// </summary>
        [JsonProperty("TotalFloodPolicyLimit")]
        public string TotalFloodPolicyLimit { get; set; }

        [JsonProperty("TotalPremiumResolved")]
        public string TotalPremiumResolved { get; set; }

        /// <summary>
        /// Townhouse structure type is separate from StructureType; the class does not fill one
        /// from the other.
        /// </summary>
        [JsonProperty("TownhouseStructureType")]
        public string TownhouseStructureType { get; set; }

        /// <summary>
        /// Trampoline and TrampolineFenced are separate answers; a fenced value may be present when
        /// no trampoline is reported.
        /// </summary>
        [JsonProperty("Trampoline")]
        public string Trampoline { get; set; }

        [JsonProperty("TrampolineFenced")]
        public string TrampolineFenced { get; set; }

        /// <summary>
        /// The renovation flag and date of occupancy are independent keys; the date is text and
        /// needs explicit-format parsing.
        /// </summary>
        [JsonProperty("UnderRenovation")]
        public string UnderRenovation { get; set; }

        [JsonProperty("UnderRenovationDateOfOccupancy")]
        public string UnderRenovationDateOfOccupancy { get; set; }

        [JsonProperty("UndergroundTanks")]
        public string UndergroundTanks { get; set; }

        [JsonProperty("ViciousAnimal")]
        public string ViciousAnimal { get; set; }

        /// <summary>
        /// Wall height is text with no unit fixed here.
        /// </summary>
        [JsonProperty("WallHeight")]
        public string WallHeight { get; set; }

        /// <summary>
        /// Water backup coverage, water damage exclusion and the limited water damage members
        /// earlier are independent keys with no precedence between them.
        /// </summary>
        [JsonProperty("WaterBackupCoverage")]
        public string WaterBackupCoverage { get; set; }

        [JsonProperty("WaterDamageExclusion")]
        public string WaterDamageExclusion { get; set; }

        [JsonProperty("WaterVulnerabilityContents")]
        public string WaterVulnerabilityContents { get; set; }

        /// <summary>
        /// Wind-borne debris region has a Retrieved twin; WindDrivenMissileExposure and
        /// FloodDrivenMissileExposure are separate answers.
        /// </summary>
        [JsonProperty("WindBorneDebrisRegion")]
        public string WindBorneDebrisRegion { get; set; }

        [JsonProperty("WindBorneDebrisRegionRetrieved")]
        public string WindBorneDebrisRegionRetrieved { get; set; }

        [JsonProperty("WindDrivenMissileExposure")]
        public string WindDrivenMissileExposure { get; set; }

        /// <summary>
        /// Wind mitigation form details span the form, inspection company, inspection date,
        /// inspector license and inspector name; each is a separate string, and the date needs
        /// explicit-format parsing.
        /// </summary>
        [JsonProperty("WindMitigationForm")]
        public string WindMitigationForm { get; set; }

        [JsonProperty("WindMitigationInspectionCompany")]
        public string WindMitigationInspectionCompany { get; set; }

        [JsonProperty("WindMitigationInspectionDate")]
        public string WindMitigationInspectionDate { get; set; }

        [JsonProperty("WindMitigationInspectorLicense")]
        public string WindMitigationInspectorLicense { get; set; }

        [JsonProperty("WindMitigationInspectorName")]
        public string WindMitigationInspectorName { get; set; }

        /// <summary>
        /// Design and location wind speeds each have Retrieved twins and are stored as text; parse
        /// both before comparing, since "90" sorts after "140" as strings.
        /// </summary>
        [JsonProperty("WindSpeedDesign")]
        public string WindSpeedDesign { get; set; }

        [JsonProperty("WindSpeedDesignRetrieved")]
        public string WindSpeedDesignRetrieved { get; set; }

        [JsonProperty("WindSpeedLocation")]
        public string WindSpeedLocation { get; set; }

        [JsonProperty("WindSpeedLocationRetrieved")]
        public string WindSpeedLocationRetrieved { get; set; }

        [JsonProperty("WindVulnerabilityContents")]
        public string WindVulnerabilityContents { get; set; }

        [JsonProperty("WiringMultiStrand")]
        public string WiringMultiStrand { get; set; }

        [JsonProperty("WiringType")]
        public string WiringType { get; set; }

        /// <summary>
        /// To add a key, declare another string property with its own JsonProperty name. Each JSON
        /// name must be unique in the class: if two members map to the same name, Newtonsoft throws
        /// when it builds the contract, and every serialize or deserialize of Inputs fails.
        /// </summary>
        [JsonProperty("WoodStove")]
        public string WoodStove { get; set; }
    }
}
