/*
 * Defines the JSON shapes exchanged with the QuabeTo service through Json.NET attributes.
 * QuoteRequest, with its nested Vehicle, Driver and Violation lists, is the outgoing body.
 * AuthResponse and Response are built from reply text by their static FromJson methods, which use
 * identical reader settings. Each JsonProperty attribute fixes the wire name, so renaming a C#
 * property is harmless but editing an attribute string changes the contract. In the response tree,
 * each driver and each vehicle carries its own Coverages object, which breaks the premium down
 * into per-coverage factor records.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRix.QuabeTo
{
    /// <summary>
    /// Represents a quote request to be sent to the QuabeTo system.
    /// </summary>
    public class QuoteRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("producerCode")]
        public string ProducerCode { get; set; }

        [JsonProperty("transType")]
        public string TransType { get; set; }

        /// <summary>
        /// Dates such as this are plain strings, so the serializer applies no date formatting and
        /// sends the text exactly as it was assigned.
        /// </summary>
        [JsonProperty("effectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("holderFirstName")]
        public string HolderFirstName { get; set; }

        [JsonProperty("holderLastName")]
        public string HolderLastName { get; set; }

        [JsonProperty("holderDOB")]
        public string HolderDOB { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Yes/no style fields like this one are strings rather than bools. Nothing in these types
        /// links MailSame to the mail address fields below, so those fields are sent whatever
        /// MailSame holds.
        /// </summary>
        [JsonProperty("mailSame")]
        public string MailSame { get; set; }

        [JsonProperty("mailAddress")]
        public string MailAddress { get; set; }

        [JsonProperty("mailAddress2")]
        public string MailAddress2 { get; set; }

        [JsonProperty("mailCity")]
        public string MailCity { get; set; }

        [JsonProperty("mailState")]
        public string MailState { get; set; }

        [JsonProperty("mailZipCode")]
        public string MailZipCode { get; set; }

        [JsonProperty("hasPriorCoverage")]
        public string HasPriorCoverage { get; set; }

        [JsonProperty("priorName")]
        public string PriorName { get; set; }

        [JsonProperty("priorCoverage")]
        public string PriorCoverage { get; set; }

        /// <summary>
        /// PriorMonths and PriorLapse are ints, so they are always written as numbers. If they are
        /// never set they go out as 0, which cannot be told apart from a real zero.
        /// </summary>
        [JsonProperty("priorMonths")]
        public int PriorMonths { get; set; }

        [JsonProperty("priorLapse")]
        public int PriorLapse { get; set; }

        [JsonProperty("priorExpiration")]
        public string PriorExpiration { get; set; }

        [JsonProperty("priorConfirmation")]
        public string PriorConfirmation { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// These limit fields keep upper-case wire names, unlike the camelCase names around them,
        /// and the request is written with exactly these spellings.
        /// </summary>
        [JsonProperty("BI")]
        public string BI { get; set; }

        [JsonProperty("PD")]
        public string PD { get; set; }

        [JsonProperty("UMBI")]
        public string UMBI { get; set; }

        [JsonProperty("PIP")]
        public string PIP { get; set; }

        [JsonProperty("PIPDeductible")]
        public string PIPDeductible { get; set; }

        [JsonProperty("hasWorkLoss")]
        public string HasWorkLoss { get; set; }

        [JsonProperty("hasRoadsideAss")]
        public string HasRoadsideAss { get; set; }

        [JsonProperty("homeownerDiscount")]
        public string HomeownerDiscount { get; set; }

        [JsonProperty("renewalDiscount")]
        public string RenewalDiscount { get; set; }

        [JsonProperty("transferDiscount")]
        public string TransferDiscount { get; set; }

        [JsonProperty("inHouseTransferDiscount")]
        public string InHouseTransferDiscount { get; set; }

        [JsonProperty("persistencyDiscount")]
        public string PersistencyDiscount { get; set; }

        [JsonProperty("paperlessDiscount")]
        public string PaperlessDiscount { get; set; }
        /// <summary>
        /// Here payplan is a single string. In Response the same wire name maps to a list of
        /// Payplan objects, so the key has a different shape going out than coming back.
        /// </summary>
        [JsonProperty("payplan")]
        public string Payplan { get; set; }
        /// <summary>
        /// Vehicles and Drivers start as null. Under Json.NET defaults, an unset list is written as
        /// a JSON null rather than an empty array.
        /// </summary>
        [JsonProperty("vehicles")]
        public List<Vehicle> Vehicles { get; set; }

        [JsonProperty("drivers")]
        public List<Driver> Drivers { get; set; }
    }

    /// <summary>
    /// Represents a driver in the QuabeTo quote request.
    /// </summary>
    public class Driver
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("dob")]
        public string Dob { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        [JsonProperty("married")]
        public string Married { get; set; }

        [JsonProperty("licenseNumber")]
        public string LicenseNumber { get; set; }

        [JsonProperty("licenseState")]
        public string LicenseState { get; set; }

        [JsonProperty("sr22")]
        public string Sr22 { get; set; }

        [JsonProperty("sr22Number")]
        public string Sr22Number { get; set; }

        [JsonProperty("pipClaims")]
        public string PipClaims { get; set; }

        [JsonProperty("excludeFromCoverage")]
        public string ExcludeFromCoverage { get; set; }

        [JsonProperty("relationToHolder")]
        public string RelationToHolder { get; set; }

        [JsonProperty("safeDriverDiscount")]
        public string SafeDriverDiscount { get; set; }

        [JsonProperty("seniorDiscount")]
        public string SeniorDiscount { get; set; }

        [JsonProperty("inexperienceSurcharge")]
        public string InexperienceSurcharge { get; set; }

        [JsonProperty("expiredLicSurcharge")]
        public string ExpiredLicSurcharge { get; set; }

        [JsonProperty("internationalLicSurcharge")]
        public string InternationalLicSurcharge { get; set; }

        [JsonProperty("injuries")]
        public string Injuries { get; set; }

        /// <summary>
        /// Each driver carries its own violation list, which is null unless assigned, like the
        /// top-level lists.
        /// </summary>
        [JsonProperty("violations")]
        public List<Violation> Violations { get; set; }
    }
    /// <summary>
    /// Represents a vehicle in the QuabeTo quote request.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Year is the only numeric vehicle field; if it is never set it is sent as 0.
        /// </summary>
        [JsonProperty("year")]
        public int Year { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("modelTrim")]
        public string ModelTrim { get; set; }

        [JsonProperty("bodyStyle")]
        public string BodyStyle { get; set; }

        [JsonProperty("vin")]
        public string Vin { get; set; }

        [JsonProperty("vehicleUse")]
        public string VehicleUse { get; set; }

        [JsonProperty("ownership")]
        public string Ownership { get; set; }

        [JsonProperty("COMCOL")]
        public string COMCOL { get; set; }

        [JsonProperty("absDiscount")]
        public string AbsDiscount { get; set; }

        [JsonProperty("airbagDiscount")]
        public string AirbagDiscount { get; set; }

        [JsonProperty("antiTheftDiscount")]
        public string AntiTheftDiscount { get; set; }

        /// <summary>
        /// Nothing here ties the garage or lien holder fields to HasGarageAddress, so they are
        /// written whatever the flag's value.
        /// </summary>
        [JsonProperty("hasGarageAddress")]
        public string HasGarageAddress { get; set; }

        [JsonProperty("garageAddress")]
        public string GarageAddress { get; set; }

        [JsonProperty("garageAddress2")]
        public string GarageAddress2 { get; set; }

        [JsonProperty("garageCity")]
        public string GarageCity { get; set; }

        [JsonProperty("garageState")]
        public string GarageState { get; set; }

        [JsonProperty("garageZipCode")]
        public string GarageZipCode { get; set; }

        [JsonProperty("lienHolder")]
        public string LienHolder { get; set; }

        [JsonProperty("lienHolderAddress")]
        public string LienHolderAddress { get; set; }

        [JsonProperty("lienHolderAddress2")]
        public string LienHolderAddress2 { get; set; }

        [JsonProperty("lienHolderCity")]
        public string LienHolderCity { get; set; }

        [JsonProperty("lienHolderState")]
        public string LienHolderState { get; set; }

        [JsonProperty("lienHolderZipCode")]
        public string LienHolderZipCode { get; set; }
    }
    /// <summary>
    /// Represents a violation in the QuabeTo quote request.
    /// </summary>
    public class Violation
    {
        /// <summary>
        /// All three violation fields are text, including Date, which is sent as given.
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("date")]
        public string Date { get; set; }
    }

    /// <summary>
    /// Holds the parsed reply from authentication. If a field is missing from the JSON, AccessToken
    /// stays null and UserID stays 0.
    /// </summary>
    public class AuthResponse
    {
        /// <summary>
        /// Shared by every FromJson call on this class. MetadataPropertyHandling.Ignore makes keys
        /// such as $type or $id count as ordinary properties, so no type or reference handling is
        /// triggered. DateParseHandling.None keeps date-looking text as strings while the JSON is
        /// read.
        /// </summary>
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
        [JsonProperty("userID")]
        public int UserID { get; set; }
        /// <summary>
        /// Missing properties keep their defaults, and unknown ones are skipped because
        /// MissingMemberHandling is left at its default. Malformed text throws a JsonException
        /// subtype, and the literal JSON null yields a null result.
        /// </summary>
        public static AuthResponse FromJson(string json) => JsonConvert.DeserializeObject<AuthResponse>(json, settings);
    }

    public class Response
    {
        /// <summary>
        /// This is a separate copy of the AuthResponse settings, so changing one does not affect
        /// the other.
        /// </summary>
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };

        [JsonProperty("drivers")]
        public List<RespDriver> Drivers { get; set; }

        [JsonProperty("payplan")]
        public List<Payplan> Payplan { get; set; }

        [JsonProperty("quoteCode")]
        public string QuoteCode { get; set; }

        /// <summary>
        /// The three quote totals are doubles and default to 0 when absent. As binary floating
        /// point they can show rounding in sums, for example 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        [JsonProperty("quoteFeesTotal")]
        public double QuoteFeesTotal { get; set; }

        [JsonProperty("quotePremium")]
        public double QuotePremium { get; set; }

        [JsonProperty("quoteTotal")]
        public double QuoteTotal { get; set; }

        [JsonProperty("vehicles")]
        public List<RespVehicle> Vehicles { get; set; }

        [JsonProperty("viewQuote")]
        public string ViewQuote { get; set; }

        /// <summary>
        /// Works like AuthResponse.FromJson. Nested lists and Coverages members stay null when
        /// their keys are absent, so callers must check before indexing.
        /// </summary>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, settings);
    }
    /// <summary>
    /// Bi is one of the per-coverage factor records. Its CoverageTotal is an int, while Pd and Pip
    /// use double for the same field, so code that sums totals across coverage types must handle
    /// both numeric types.
    /// </summary>
    public class Bi
    {
        [JsonProperty("quoteTermFactor")]
        public double QuoteTermFactor { get; set; }

        [JsonProperty("coverageTotal")]
        public int CoverageTotal { get; set; }

        [JsonProperty("driverClassFactor")]
        public double DriverClassFactor { get; set; }

        [JsonProperty("vehicleLiabilityLimitFactor")]
        public int VehicleLiabilityLimitFactor { get; set; }

        [JsonProperty("vehicleCoverageTotal")]
        public double VehicleCoverageTotal { get; set; }
    }

    /// <summary>
    /// The same type is used under both drivers and vehicles. Any member is null when its key is
    /// missing or holds null.
    /// </summary>
    public class Coverages
    {
        [JsonProperty("bi")]
        public Bi Bi { get; set; }

        [JsonProperty("pd")]
        public Pd Pd { get; set; }

        /// <summary>
        /// Com and Col map to empty classes, so any fields sent under com or col are discarded.
        /// Only a null versus non-null value shows whether the key held an object.
        /// </summary>
        [JsonProperty("com")]
        public Com Com { get; set; }

        [JsonProperty("col")]
        public Col Col { get; set; }

        [JsonProperty("umbi")]
        public Umbi Umbi { get; set; }

        [JsonProperty("pip")]
        public Pip Pip { get; set; }

        [JsonProperty("roadSideAssistance")]
        public RoadSideAssistance RoadSideAssistance { get; set; }
    }

    public class RespDriver
    {
        [JsonProperty("driverAge")]
        public int DriverAge { get; set; }

        [JsonProperty("driverClass")]
        public string DriverClass { get; set; }

        [JsonProperty("rateOrder")]
        public int RateOrder { get; set; }

        [JsonProperty("points")]
        public int Points { get; set; }

        /// <summary>
        /// Each driver's breakdown is kept separately from each vehicle's Coverages.
        /// </summary>
        [JsonProperty("coverages")]
        public Coverages Coverages { get; set; }
    }
    public class Payplan
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("refCode")]
        public string RefCode { get; set; }

        /// <summary>
        /// For dynamic targets Json.NET stores a JToken, such as a JValue, JObject or JArray.
        /// DownPayment can therefore hold a number or a string, and its token type must be checked
        /// before doing arithmetic. Because date parsing is off, date-like strings inside it stay
        /// as string values.
        /// </summary>
        [JsonProperty("downPayment")]
        public dynamic DownPayment { get; set; }

        /// <summary>
        /// DueDate is a real DateTime even though date parsing is off, because Json.NET converts a
        /// string when the target type is DateTime. Text it cannot parse throws, and a missing key
        /// leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("dueDate")]
        public DateTime DueDate { get; set; }

        /// <summary>
        /// The wire name is spelled instalments, and the attribute must keep that spelling to bind.
        /// </summary>
        [JsonProperty("instalments")]
        public int Instalments { get; set; }

        /// <summary>
        /// TotalPremium arrives as a string, unlike the double QuotePremium on Response, so it must
        /// be parsed before any arithmetic.
        /// </summary>
        [JsonProperty("totalPremium")]
        public string TotalPremium { get; set; }

        [JsonProperty("downPercent")]
        public dynamic DownPercent { get; set; }

        /// <summary>
        /// Like DownPayment, this holds whatever JToken the reply contains.
        /// </summary>
        [JsonProperty("instalmentList")]
        public dynamic InstalmentList { get; set; }
    }
    public class Pd
    {
        [JsonProperty("quoteTermFactor")]
        public double QuoteTermFactor { get; set; }

        [JsonProperty("coverageTotal")]
        public double CoverageTotal { get; set; }

        [JsonProperty("driverClassFactor")]
        public double DriverClassFactor { get; set; }

        [JsonProperty("vehicleLiabilityLimitFactor")]
        public int VehicleLiabilityLimitFactor { get; set; }

        [JsonProperty("vehicleCoverageTotal")]
        public double VehicleCoverageTotal { get; set; }
    }
    public class Pip
    {
        [JsonProperty("quoteTermFactor")]
        public double QuoteTermFactor { get; set; }

        [JsonProperty("coverageTotal")]
        public double CoverageTotal { get; set; }

        [JsonProperty("driverClassFactor")]
        public double DriverClassFactor { get; set; }

        /// <summary>
        /// Pip is the only coverage record with a deductible factor, in addition to the fields
        /// shared with Bi and Pd.
        /// </summary>
        [JsonProperty("vehicleDeductibleFactor")]
        public double VehicleDeductibleFactor { get; set; }

        [JsonProperty("vehicleLiabilityLimitFactor")]
        public int VehicleLiabilityLimitFactor { get; set; }

        [JsonProperty("vehicleCoverageTotal")]
        public double VehicleCoverageTotal { get; set; }
    }

    public class Com
    {
    }
    public class Col
    {
    }
    /// <summary>
    /// Roadside assistance has only an int total and no factor fields.
    /// </summary>
    public class RoadSideAssistance
    {
        [JsonProperty("coverageTotal")]
        public int CoverageTotal { get; set; }
    }
    /// <summary>
    /// Umbi has no DriverClassFactor, unlike Bi, Pd and Pip.
    /// </summary>
    public class Umbi
    {
        [JsonProperty("quoteTermFactor")]
        public double QuoteTermFactor { get; set; }

        [JsonProperty("coverageTotal")]
        public int CoverageTotal { get; set; }

        [JsonProperty("vehicleLiabilityLimitFactor")]
        public int VehicleLiabilityLimitFactor { get; set; }

        [JsonProperty("vehicleCoverageTotal")]
        public double VehicleCoverageTotal { get; set; }
    }
    /// <summary>
    /// The response vehicle has no VIN. Only year, make, model trim and body style relate it to a
    /// requested Vehicle, along with its own total and Coverages breakdown.
    /// </summary>
    public class RespVehicle
    {
        [JsonProperty("year")]
        public int Year { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("modelTrim")]
        public string ModelTrim { get; set; }

        [JsonProperty("bodyStyle")]
        public string BodyStyle { get; set; }

        [JsonProperty("vehicleTotal")]
        public double VehicleTotal { get; set; }

        [JsonProperty("coverages")]
        public Coverages Coverages { get; set; }
    }
}
