/*
 * Defines the JSON shapes for a property insurance quote. A Request wraps a QuoteRequest that
 * nests the insured, property, coverage, deductible and discount objects. A Response carries a
 * QuoteResponse with a quote number, a premium, validation errors and a DtoApplication tree that
 * leads down to building records. Request.FromJson, Request.ToJson and Response.FromJson all use
 * the one shared Converter.Settings, so every read and write here skips nulls, treats $-prefixed
 * keys as plain names and leaves date-like strings unparsed. Every member is mapped by an explicit
 * JsonProperty name, so renaming a C# member keeps the wire format, but editing an attribute
 * string changes it.
 */
#nullable enable
#pragma warning disable CS8618
#pragma warning disable CS8603

namespace CyviRix.NortaZo {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Boolean add-ons. The shared settings drop only nulls, so each bool is always written, and
    /// false goes out when the caller never set it. PortRisk is the only text member here and is
    /// left out of the output when null.
    /// </summary>
    public class AdditionalOptions
    {
        [JsonProperty("bahamasCoverage")]
        public bool BahamasCoverage { get; set; }

        [JsonProperty("equippedWithNonDetachableSatelliteNavigationSystem")]
        public bool EquippedWithNonDetachableSatelliteNavigationSystem { get; set; }

        [JsonProperty("namedStormExclusion")]
        public bool NamedStormExclusion { get; set; }

        [JsonProperty("newBoatReplacement")]
        public bool NewBoatReplacement { get; set; }

        [JsonProperty("partialWaiverOfDepreciation")]
        public bool PartialWaiverOfDepreciation { get; set; }

        [JsonProperty("portRisk")]
        public string? PortRisk { get; set; }
    }

    /// <summary>
    /// Address record whose JSON keys are PascalCase and match the C# names, except that the DPV
    /// members are spelled Dpv in C# and dpvNotes and id are lower case. Every member is a string,
    /// including Latitude, Longitude and Score, so no numeric parsing or range check happens at
    /// this layer.
    /// </summary>
    public class Addr
    {
        [JsonProperty("Addr1")]
        public string? Addr1 { get; set; }

        [JsonProperty("Addr2")]
        public string? Addr2 { get; set; }

        [JsonProperty("Addr3")]
        public string? Addr3 { get; set; }

        [JsonProperty("Addr4")]
        public string? Addr4 { get; set; }

        [JsonProperty("AddrTypeCd")]
        public string? AddrTypeCd { get; set; }

        [JsonProperty("Attention")]
        public string? Attention { get; set; }

        [JsonProperty("BarcodeDigits")]
        public string? BarcodeDigits { get; set; }

        [JsonProperty("CarrierRoute")]
        public string? CarrierRoute { get; set; }

        [JsonProperty("City")]
        public string? City { get; set; }

        [JsonProperty("CongressCode")]
        public string? CongressCode { get; set; }

        [JsonProperty("County")]
        public string? County { get; set; }

        [JsonProperty("CountyCode")]
        public string? CountyCode { get; set; }

        [JsonProperty("DPV")]
        public string? Dpv { get; set; }

        [JsonProperty("DPVDesc")]
        public string? DpvDesc { get; set; }

        [JsonProperty("DPVNotesDesc")]
        public string? DpvNotesDesc { get; set; }

        [JsonProperty("Latitude")]
        public string? Latitude { get; set; }

        [JsonProperty("Longitude")]
        public string? Longitude { get; set; }

        [JsonProperty("PostDirectional")]
        public string? PostDirectional { get; set; }

        [JsonProperty("PostalCode")]
        public string? PostalCode { get; set; }

        [JsonProperty("PreDirectional")]
        public string? PreDirectional { get; set; }

        [JsonProperty("PrimaryNumber")]
        public string? PrimaryNumber { get; set; }

        [JsonProperty("PrimaryNumberSuffix")]
        public string? PrimaryNumberSuffix { get; set; }

        [JsonProperty("RegionCd")]
        public string? RegionCd { get; set; }

        [JsonProperty("Score")]
        public string? Score { get; set; }

        [JsonProperty("SecondaryDesignator")]
        public string? SecondaryDesignator { get; set; }

        [JsonProperty("SecondaryNumber")]
        public string? SecondaryNumber { get; set; }

        [JsonProperty("StateProvCd")]
        public string? StateProvCd { get; set; }

        [JsonProperty("StreetName")]
        public string? StreetName { get; set; }

        [JsonProperty("Suffix")]
        public string? Suffix { get; set; }

        [JsonProperty("VerificationHash")]
        public string? VerificationHash { get; set; }

        [JsonProperty("VerificationMsg")]
        public string? VerificationMsg { get; set; }

        [JsonProperty("dpvNotes")]
        public string? DpvNotes { get; set; }

        [JsonProperty("id")]
        public string? Id { get; set; }
    }

    /// <summary>
    /// Root of the application tree inside a QuoteResponse. Building data is reached through
    /// DtoLine[], then DtoRisk[], then DtoBuilding[]. Any array on that path is null when its key
    /// is absent or null, even though DtoLine and DtoBuilding are declared non-nullable.
    /// </summary>
    public class DtoApplication
    {
        [JsonProperty("LockTaskOwner")]
        public string? LockTaskOwner { get; set; }

        [JsonProperty("DTOLine")]
        public DtoLine[] DtoLine { get; set; }

    }

    /// <summary>
    /// Building figures read from the reply's application tree. This class has no link to the
    /// request-side Dwelling values.
    /// </summary>
    public class DtoBuilding
    {
        /// <summary>
        /// Both long members pass through ParseStringConverter instead of Newtonsoft's default
        /// number handling, so the JSON forms they accept are whatever that converter reads.
        /// Dwelling has its own int? YearRoofMaterialUpdated, separate from this one.
        /// </summary>
        [JsonProperty("YearRoofMaterialUpdated")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long YearRoofMaterialUpdated { get; set; }

        [JsonProperty("SqFt")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long SqFt { get; set; }
    }

    /// <summary>
    /// Optional second insured. Its date of birth is plain text, unlike Insured, so no date parsing
    /// happens. The whole object is dropped from the request when QuoteRequest.CoInsured is null.
    /// </summary>
    public class CoInsured
    {

        [JsonProperty("dateOfBirth")]
        public string? DateOfBirth { get; set; }

        [JsonProperty("firstName")]
        public string? FirstName { get; set; }

        [JsonProperty("lastName")]
        public string? LastName { get; set; }

        [JsonProperty("middleName")]
        public string? MiddleName { get; set; }

        [JsonProperty("maritalStatus")]
        public string? MaritalStatus { get; set; }
    }

    /// <summary>
    /// Coverage limits are ints and option choices are strings. An unassigned int is still written,
    /// so an unset CovA goes out as "covA": 0 rather than being omitted. On read, a JSON null for
    /// an int is skipped under the shared settings and leaves 0.
    /// </summary>
    public class Coverages
    {
        [JsonProperty("covA")]
        public int CovA { get; set; }

        [JsonProperty("covB")]
        public int CovB { get; set; }

        [JsonProperty("covBLimitIncrease")]
        public int CovBLimitIncrease { get; set; }

        [JsonProperty("covC")]
        public int CovC { get; set; }

        [JsonProperty("covD")]
        public int CovD { get; set; }

        [JsonProperty("covE")]
        public int CovE { get; set; }

        [JsonProperty("covF")]
        public int CovF { get; set; }

        [JsonProperty("covL")]
        public int CovL { get; set; }

        [JsonProperty("covM")]
        public int CovM { get; set; }

        [JsonProperty("fungiMoldEtc")]
        public string? FungiMoldEtc { get; set; }

        [JsonProperty("homeComputer")]
        public string? HomeComputer { get; set; }

        [JsonProperty("homeCyberProtection")]
        public string? HomeCyberProtection { get; set; }

        [JsonProperty("homeSystemsProtection")]
        public string? HomeSystemsProtection { get; set; }

        [JsonProperty("identityRecovery")]
        public string? IdentityRecovery { get; set; }

        /// <summary>
        /// LossAssessment and OrdinanceOrLaw are ints and RefrigeratedPersonalProperty is a bool,
        /// so all three are always sent. The string options around them are omitted when null.
        /// </summary>
        [JsonProperty("lossAssessment")]
        public int LossAssessment { get; set; }

        [JsonProperty("ordinanceOrLaw")]
        public int OrdinanceOrLaw { get; set; }

        [JsonProperty("refrigeratedPersonalProperty")]
        public bool RefrigeratedPersonalProperty { get; set; }

        [JsonProperty("serviceLine")]
        public string? ServiceLine { get; set; }

        [JsonProperty("waterBackupSumpOverflow")]
        public string? WaterBackupSumpOverflow { get; set; }
    }

    public class DataReports
    {
        [JsonProperty("runInsuranceScore")]
        public bool RunInsuranceScore { get; set; }
    }

    /// <summary>
    /// Aop and Hurricane are plain ints, so they are always written. WindHail is nullable, so it
    /// can be absent from the JSON.
    /// </summary>
    public class Deductibles
    {
        [JsonProperty("aop")]
        public int Aop { get; set; }

        [JsonProperty("hurricane")]
        public int Hurricane { get; set; }

        /// <summary>
        /// This member-level Ignore overrides the serializer's own null setting, so a null WindHail
        /// stays out of the JSON even when written with settings other than Converter.Settings. A
        /// value such as 2 is written as "windHail": 2.
        /// </summary>
        [JsonProperty("windHail", NullValueHandling = NullValueHandling.Ignore)]
        public int? WindHail { get; set; }

        [JsonProperty("windHailExclusion")]
        public bool WindHailExclusion { get; set; }
    }

    /// <summary>
    /// Wind-mitigation answers held as code strings. SecondaryWaterResistance is the only bool, so
    /// it is the only member always sent.
    /// </summary>
    public class WindMitigation
    {
        [JsonProperty("buildingCodeDiscount")]
        public string? BuildingCodeDiscount { get; set; }

        [JsonProperty("openingProtection")]
        public string? OpeningProtection { get; set; }

        [JsonProperty("roofCover")]
        public string? RoofCover { get; set; }

        [JsonProperty("roofDeck")]
        public string? RoofDeck { get; set; }

        [JsonProperty("roofDeckAttachment")]
        public string? RoofDeckAttachment { get; set; }

        [JsonProperty("roofShape")]
        public string? RoofShape { get; set; }

        [JsonProperty("roofToWallAttachment")]
        public string? RoofToWallAttachment { get; set; }

        [JsonProperty("secondaryWaterResistance")]
        public bool SecondaryWaterResistance { get; set; }

        [JsonProperty("terrainExposure")]
        public string? TerrainExposure { get; set; }
    }

    /// <summary>
    /// Mixes string codes, which are omitted when null, with bools such as Military, which are
    /// always written and default to false.
    /// </summary>
    public class Discounts
    {
        [JsonProperty("burglarAlarmCredit")]
        public string? BurglarAlarmCredit { get; set; }

        [JsonProperty("fireAlarmCredit")]
        public string? FireAlarmCredit { get; set; }

        [JsonProperty("hardiplankSiding")]
        public bool HardiplankSiding { get; set; }

        [JsonProperty("leakProtection")]
        public string? LeakProtection { get; set; }

        [JsonProperty("military")]
        public bool Military { get; set; }

        [JsonProperty("openFoundation")]
        public bool OpenFoundation { get; set; }

        [JsonProperty("proofOfUpdates")]
        public string? ProofOfUpdates { get; set; }

        [JsonProperty("securedCommunityBldg")]
        public string? SecuredCommunityBldg { get; set; }

        [JsonProperty("sprinklerSystem")]
        public string? SprinklerSystem { get; set; }
    }

    /// <summary>
    /// Dwelling details for the request. The nullable YearOfConstruction and
    /// YearRoofMaterialUpdated let a caller leave those keys out entirely, whereas ProtectionClass
    /// and SquareFeet go out as 0 when unset.
    /// </summary>
    public class Dwelling
    {
        [JsonProperty("distanceToHydrant")]
        public string? DistanceToHydrant { get; set; }

        [JsonProperty("propertyManaged")]
        public bool PropertyManaged { get; set; }

        [JsonProperty("protectionClass")]
        public int ProtectionClass { get; set; }

        [JsonProperty("roofMaterial")]
        public string? RoofMaterial { get; set; }

        [JsonProperty("roofSettlement")]
        public string? RoofSettlement { get; set; }

        /// <summary>
        /// A public field rather than a property. Newtonsoft still maps it through JsonProperty,
        /// and the member-level Ignore keeps a null out of the output whatever the serializer's own
        /// null setting is.
        /// </summary>
        [JsonProperty("requiredHO4Policy", NullValueHandling = NullValueHandling.Ignore)]
        public bool? RequiredHO4Policy;

        [JsonProperty("shortTermRental")]
        public bool ShortTermRental { get; set; }

        [JsonProperty("squareFeet")]
        public int SquareFeet { get; set; }

        [JsonProperty("yearOfConstruction")]
        public int? YearOfConstruction { get; set; }

        [JsonProperty("yearRoofMaterialUpdated")]
        public int? YearRoofMaterialUpdated { get; set; }
    }

    public class Household
    {
        /// <summary>
        /// The C# names keep the lower-case spelling of the JSON keys, so code must refer to
        /// numberOfAdultResidents and numberOfChildResidents exactly as written.
        /// </summary>
        [JsonProperty("numberOfAdultResidents")]
        public int numberOfAdultResidents { get; set; }

        [JsonProperty("numberOfChildResidents")]
        public int numberOfChildResidents { get; set; }

        [JsonProperty("residentSmokers")]
        public bool ResidentSmokers { get; set; }
    }

    /// <summary>
    /// Primary insured. Household, Name and PrimaryPhone are nested objects that stay null unless
    /// the JSON supplies them.
    /// </summary>
    public class Insured
    {
        
        /// <summary>
        /// A non-nullable DateTimeOffset, so an unset value is written as the type's default date
        /// instead of being omitted. On read, the property type itself asks for a date, so the JSON
        /// string is still parsed despite DateParseHandling.None.
        /// </summary>
        [JsonProperty("dateOfBirth")]
        public DateTimeOffset DateOfBirth { get; set; }

        [JsonProperty("email")]
        public string? Email { get; set; }

        [JsonProperty("household")]
        public Household Household { get; set; }

        [JsonProperty("maritalStatus")]
        public string? MaritalStatus { get; set; }

        [JsonProperty("name")]
        public Name Name { get; set; }

        [JsonProperty("primaryPhone")]
        public PrimaryPhone PrimaryPhone { get; set; }
    }

    public class InsuredProperty
    {
        /// <summary>
        /// The JSON key is basement although the C# name is FinishedBasementPct. The value is text
        /// and is kept as sent.
        /// </summary>
        [JsonProperty("basement")]
        public string? FinishedBasementPct { get; set; }

        [JsonProperty("bceg")]
        public string? Bceg { get; set; }

        [JsonProperty("constructionType")]
        public string? ConstructionType { get; set; }

        [JsonProperty("dwellingType")]
        public string? DwellingType { get; set; }

        [JsonProperty("exteriorWalls")]
        public string? ExteriorWalls { get; set; }

        [JsonProperty("fireplace")]
        public string? Fireplace { get; set; }

        [JsonProperty("foundation")]
        public string? Foundation { get; set; }

        /// <summary>
        /// Nested Location. It is null when the key is absent, so callers reaching into
        /// Location.ZipCode need a null check.
        /// </summary>
        [JsonProperty("location")]
        public Location Location { get; set; }

        [JsonProperty("monthsOccupied")]
        public int MonthsOccupied { get; set; }

        /// <summary>
        /// NumberOfStories is nullable and omitted when null. NumberOfUnits, MonthsOccupied and
        /// StoryUnitIsLocated are plain ints and go out as 0 when unset.
        /// </summary>
        [JsonProperty("numberOfStories")]
        public int? NumberOfStories { get; set; }

        [JsonProperty("numberOfUnits")]
        public int NumberOfUnits { get; set; }

        [JsonProperty("occupancy")]
        public string? Occupancy { get; set; }

        [JsonProperty("poolSpa")]
        public string? PoolSpa { get; set; }

        [JsonProperty("residedForLessThanTwoYears")]
        public bool ResidedForLessThanTwoYears { get; set; }

        [JsonProperty("storyType")]
        public string? StoryType { get; set; }

        [JsonProperty("storyUnitIsLocated")]
        public int StoryUnitIsLocated { get; set; }

        [JsonProperty("woodBurningStove")]
        public string? WoodBurningStove { get; set; }

        [JsonProperty("distanceToCoast")]
        public string? DistanceToCoast { get; set; }
    }

    /// <summary>
    /// Middle level of the application tree, between DtoApplication.DtoLine and
    /// DtoRisk.DtoBuilding.
    /// </summary>
    public class DtoLine
    {
        [JsonProperty("DTORisk")]
        public DtoRisk[]? DtoRisk { get; set; }
    }

    /// <summary>
    /// Property location inside InsuredProperty, with the house number held apart from the street
    /// address. All members are strings, so a ZIP code sent as text such as "02134" keeps its
    /// leading zero.
    /// </summary>
    public class Location
    {
        [JsonProperty("houseNumber")]
        public string? HouseNumber { get; set; }

        [JsonProperty("address")]
        public string? Address { get; set; }

        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("county")]
        public string? County { get; set; }

        [JsonProperty("state")]
        public string? State { get; set; }

        [JsonProperty("zipCode")]
        public string? ZipCode { get; set; }
    }

    /// <summary>
    /// Postal address for the insured. Unlike Location, it has two address lines and a country, and
    /// its C# names Address1 and Address2 map to addressLine1 and addressLine2.
    /// </summary>
    public class MailingAddress
    {
        [JsonProperty("addressLine1")]
        public string? Address1 { get; set; }

        [JsonProperty("addressLine2")]
        public string? Address2 { get; set; }

        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("county")]
        public string? County { get; set; }

        [JsonProperty("state")]
        public string? State { get; set; }

        [JsonProperty("zipCode")]
        public string? ZipCode { get; set; }

        [JsonProperty("country")]
        public string? Country { get; set; }
    }

    /// <summary>
    /// Each name part is optional and omitted when null. Commercial sits beside the personal name
    /// parts in the same object.
    /// </summary>
    public class Name
    {
        [JsonProperty("commercial")]
        public string? Commercial { get; set; }

        [JsonProperty("first")]
        public string? First { get; set; }

        [JsonProperty("last")]
        public string? Last { get; set; }

        [JsonProperty("middle")]
        public string? Middle { get; set; }
    }

    /// <summary>
    /// Most options are bools and are always written. CarportPoolCageScreen and SinkholeLoss are
    /// codes omitted when null, while AnimalLiabilityAmount and DwellingReplacementCost are ints
    /// sent as 0 when unset.
    /// </summary>
    public class OptionalCoverages
    {
        [JsonProperty("animalLiabilityAmount")]
        public int AnimalLiabilityAmount { get; set; }

        [JsonProperty("carportPoolCageScreen")]
        public string? CarportPoolCageScreen { get; set; }

        [JsonProperty("dwellingReplacementCost")]
        public int DwellingReplacementCost { get; set; }

        [JsonProperty("increasedDwellingReplacementCost")]
        public bool IncreasedDwellingReplacementCost { get; set; }

        [JsonProperty("limitedTheft")]
        public bool LimitedTheft { get; set; }

        [JsonProperty("mandatoryMediationArbitration")]
        public bool MandatoryMediationArbitration { get; set; }

        [JsonProperty("personalInjury")]
        public bool PersonalInjury { get; set; }

        [JsonProperty("personalPropertyReplacementCost")]
        public bool PersonalPropertyReplacementCost { get; set; }

        [JsonProperty("sinkholeLoss")]
        public string? SinkholeLoss { get; set; }

        [JsonProperty("unitOwnersCovA")]
        public bool UnitOwnersCovA { get; set; }

        [JsonProperty("unitOwnersCovC")]
        public bool UnitOwnersCovC { get; set; }

        [JsonProperty("unitOwnersRentedInd")]
        public bool UnitOwnersRentedInd { get; set; }

        [JsonProperty("vacancyEndorsement")]
        public bool VacancyEndorsement { get; set; }

        /// <summary>
        /// The C# name keeps the lower-case first letter of the JSON key.
        /// </summary>
        [JsonProperty("vandalismAndMaliciousMischief")]
        public bool vandalismAndMaliciousMischief { get; set; }

        [JsonProperty("waterDamageExclusion")]
        public bool WaterDamageExclusion { get; set; }

        [JsonProperty("waterDamageLimited")]
        public bool WaterDamageLimited { get; set; }
    }

    /// <summary>
    /// Phone entry held as a name and value pair, both text.
    /// </summary>
    public class PrimaryPhone
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }
    }

    /// <summary>
    /// Earlier address of the insured. QuoteRequest declares it nullable, so the whole object can
    /// be absent from the request.
    /// </summary>
    public class InsuredPriorAddress
    {
        [JsonProperty("address")]
        public string? Address { get; set; }

        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("state")]
        public string? State { get; set; }

        [JsonProperty("county")]
        public string? County { get; set; }

        [JsonProperty("zipCode")]
        public string? ZipCode { get; set; }
    }

    /// <summary>
    /// Prior-insurance record. Its dates are kept as strings with no date parsing.
    /// </summary>
    public class PriorPolicy
    {
        [JsonProperty("carrier")]
        public string? Carrier { get; set; }

        [JsonProperty("expirationDate")]
        public string? ExpirationDate { get; set; }

        [JsonProperty("originalEffectiveDate")]
        public string? OriginalEffectiveDate { get; set; }

        /// <summary>
        /// A double, so an unset premium is written as 0.0 rather than omitted.
        /// </summary>
        [JsonProperty("premium")]
        public double Premium { get; set; }

        /// <summary>
        /// The lower-case C# name matches the JSON key, and the limit is held as text, not as a
        /// number.
        /// </summary>
        [JsonProperty("priorHomeInsuranceLiabilityLimit")]
        public string? priorHomeInsuranceLiabilityLimit{ get; set; }

        [JsonProperty("priorPolicyNumber")]
        public string? PriorPolicyNumber { get; set; }
    }

    /// <summary>
    /// Top-level request envelope. CustomerId and CustomerKey travel in the same JSON object as
    /// QuoteRequest, and ResponseDetail is always written because it is a bool.
    /// </summary>
    public class Request
    {
        [JsonProperty("customerId")]
        public string? CustomerId { get; set; }

        [JsonProperty("customerKey")]
        public string? CustomerKey { get; set; }

        [JsonProperty("quoteRequest")]
        public QuoteRequest QuoteRequest { get; set; }

        [JsonProperty("requestId")]
        public string? RequestId { get; set; }

        [JsonProperty("responseDetail")]
        public bool ResponseDetail { get; set; }

        /// <summary>
        /// Reads a Request with the shared settings. It returns null for the JSON literal null,
        /// throws a JsonException subtype on malformed text, and leaves any member absent from the
        /// JSON at its default.
        /// </summary>
        public static Request FromJson(string json) => JsonConvert.DeserializeObject<Request>(json, Converter.Settings);
    }

    /// <summary>
    /// Body of the quote. Only CoInsured and InsuredPriorAddress are declared nullable, but the
    /// other nested objects are also null when their key is absent, so readers need the same checks
    /// for them.
    /// </summary>
    public class QuoteRequest
    {
        [JsonProperty("coInsured")]
        public CoInsured? CoInsured { get; set; }

        [JsonProperty("contactFirstName")]
        public string? ContactFirstName { get; set; }

        [JsonProperty("contactLastName")]
        public string? ContactLastName { get; set; }

        [JsonProperty("coverages")]
        public Coverages Coverages { get; set; }

        [JsonProperty("dataReports")]
        public DataReports DataReports { get; set; }

        [JsonProperty("deductibles")]
        public Deductibles Deductibles { get; set; }

        [JsonProperty("discounts")]
        public Discounts Discounts { get; set; }

        [JsonProperty("dwelling")]
        public Dwelling Dwelling { get; set; }

        [JsonProperty("effectiveDate")]
        public string? EffectiveDate { get; set; }

        [JsonProperty("entityType")]
        public string? EntityType { get; set; }

        [JsonProperty("insuranceScore")]
        public string? InsuranceScore { get; set; }

        [JsonProperty("insured")]
        public Insured Insured { get; set; }

        [JsonProperty("insuredPriorAddress")]
        public InsuredPriorAddress? InsuredPriorAddress { get; set; }

        [JsonProperty("insuredProperty")]
        public InsuredProperty InsuredProperty { get; set; }

        [JsonProperty("mailingAddress")]
        public MailingAddress MailingAddress { get; set; }

        [JsonProperty("newPurchase")]
        public bool NewPurchase { get; set; }

        [JsonProperty("optionalCoverages")]
        public OptionalCoverages OptionalCoverages { get; set; }

        [JsonProperty("ownerLT100MilesAway")]
        public bool OwnerLT100MilesAway { get; set; }

        [JsonProperty("priorPolicy")]
        public PriorPolicy PriorPolicy { get; set; }

        [JsonProperty("producer")]
        public string? Producer { get; set; }

        [JsonProperty("productType")]
        public string? ProductType { get; set; }

        [JsonProperty("reservePackage")]
        public string? ReservePackage { get; set; }

        [JsonProperty("source")]
        public string? Source { get; set; }

        [JsonProperty("windMitigation")]
        public WindMitigation WindMitigation { get; set; }
    }

    /// <summary>
    /// Envelope read back from a quote call. It has only FromJson, since Serialize.ToJson covers
    /// Request alone.
    /// </summary>
    public class Response
    {
        [JsonProperty("quoteResponse")]
        public QuoteResponse? QuoteResponse { get; set; }

        /// <summary>
        /// QuoteResponses and RequestId are object-typed. A JSON object or array lands as a JObject
        /// or JArray, and a scalar lands as a CLR primitive. Because dates are not parsed, a
        /// date-like string stays a string.
        /// </summary>
        [JsonProperty("quoteResponses")]
        public object? QuoteResponses { get; set; }

        [JsonProperty("requestId")]
        public object? RequestId { get; set; }

        [JsonProperty("status")]
        public string? Status { get; set; }

        [JsonProperty("errorMsg")]
        public string? ErrorMsg { get; set; }

        /// <summary>
        /// Uses the same shared settings as Request.FromJson. Null keys in the reply are skipped,
        /// and $-prefixed keys are read as ordinary names.
        /// </summary>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }

    /// <summary>
    /// Quote result. Premium is kept as text, so any arithmetic on it needs explicit parsing.
    /// Errors is an untyped object whose shape follows whatever the reply contains.
    /// </summary>
    public class QuoteResponse
    {
        [JsonProperty("quoteNumber")]
        public string? QuoteNumber { get; set; }

        [JsonProperty("premium")]
        public string? Premium { get; set; }

        [JsonProperty("spinUrl")]
        public string? SpinUrl { get; set; }

        /// <summary>
        /// Null when the reply has no dtoValidationError key. An empty array is a different case,
        /// so callers should check for null before reading Length.
        /// </summary>
        [JsonProperty("dtoValidationError")]
        public DtoValidationError[]? DtoValidationError { get; set; }

        [JsonProperty("errors")]
        public object? Errors { get; set; }

        [JsonProperty("dtoApplication")]
        public DtoApplication? DtoApplication { get; set; }
    }

    /// <summary>
    /// Lowest container level of the tree. Each DtoBuilding element holds the converter-read year
    /// and square footage.
    /// </summary>
    public class DtoRisk
    {
        [JsonProperty("DTOBuilding")]
        public DtoBuilding[] DtoBuilding { get; set; }
    }

    /// <summary>
    /// Holds the ToJson extension so a Request can be written with request.ToJson(). The class must
    /// be static because C# allows extension methods only in static classes.
    /// </summary>
    public static class Serialize
    {
        /// <summary>
        /// Writes with Converter.Settings, so null references and null nullable members are left
        /// out and every value-type member is written. No Formatting is set, so the output is
        /// unindented.
        /// </summary>
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    /// <summary>
    /// Holds the single settings object shared by all three JSON helpers. The field is static
    /// readonly, but the object's members can still be changed, so altering a setting at runtime
    /// affects every later read and write.
    /// </summary>
    internal class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore turns $id, $ref and $type into plain keys, and since no
        /// class here maps them they are dropped on read. DateParseHandling.None keeps date-looking
        /// strings as strings in object-typed members. NullValueHandling.Ignore omits nulls on
        /// write and skips JSON nulls on read, so a null for an int leaves 0 instead of failing.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
        };
    }

    /// <summary>
    /// One validation entry from a QuoteResponse. Id, TypeCd and SubTypeCd are object-typed, so
    /// they accept a number, a string or a nested structure as sent. Name and Msg are text.
    /// </summary>
    public class DtoValidationError
    {
        [JsonProperty("id")]
        public object? Id { get; set; }

        [JsonProperty("TypeCd")]
        public object? TypeCd { get; set; }

        [JsonProperty("Name")]
        public string? Name { get; set; }

        [JsonProperty("Msg")]
        public string? Msg { get; set; }

        [JsonProperty("SubTypeCd")]
        public object? SubTypeCd { get; set; }
    }
}

#pragma warning restore CS8618
#pragma warning restore CS8603
