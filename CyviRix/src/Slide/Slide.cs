/*
 * Plain data classes that Json.NET maps to and from JSON by the name in each JsonProperty
 * attribute, so a C# property name can differ from its wire name, as with "mailingaddressinfo" or
 * "client_id". Account is the root object and nests the person, mailing, current-address,
 * prior-address and co-applicant parts. Location wraps one Address and serves both the current and
 * the prior address. Only ClientCredentials has its own parse helper, and it uses the shared
 * Converter.Settings.
 */
using Newtonsoft.Json;


namespace CyviRix.Slide
{
    public class Account
    {
        [JsonProperty("ExternalAccountData")]
        public ExternalAccountData ExternalAccountData { get; set; }

        [JsonProperty("person")]
        public Person Person { get; set; }

        [JsonProperty("mailingaddressinfo")]
        public Mailingaddressinfo Mailingaddressinfo { get; set; }

        [JsonProperty("location")]
        public Location Location { get; set; }

        [JsonProperty("ExternalDataPriorAddress")]
        public ExternalDataPriorAddress ExternalDataPriorAddress { get; set; }

        /// <summary>
        /// With Ignore, a null PriorAddress is left out of serialized output rather than written as
        /// null, and an explicit null in incoming JSON is skipped, so the property keeps its
        /// current value.
        /// </summary>
        [JsonProperty("priorAddress", NullValueHandling = NullValueHandling.Ignore)]
        public Location PriorAddress { get; set; }

        [JsonProperty("coapplicant")]
        public Coapplicant Coapplicant { get; set; }
    }

    public class Location
    {
        [JsonProperty("address")]
        public Address Address { get; set; }
    }

    public class Address
    {
        [JsonProperty("Address1")]
        public string Address1 { get; set; }

        [JsonProperty("Address2")]
        public string Address2 { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        /// <summary>
        /// County follows the same null rule as PriorAddress: it is omitted from output when null,
        /// and a JSON null leaves it unset.
        /// </summary>
        [JsonProperty("County", NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }
    }

    public class Mailingaddressinfo
    {
        /// <summary>
        /// This is an int rather than a bool, so the JSON value must be numeric, and it stays 0
        /// when the key is absent.
        /// </summary>
        [JsonProperty("MailingAddressSame")]
        public int MailingAddressSame { get; set; }

        [JsonProperty("MailingAddress1")]
        public string MailingAddress1 { get; set; }

        [JsonProperty("MailingAddress2")]
        public string MailingAddress2 { get; set; }

        [JsonProperty("MailingCity")]
        public string MailingCity { get; set; }

        [JsonProperty("MailingState")]
        public string MailingState { get; set; }

        [JsonProperty("MailingZipcode")]
        public string MailingZipcode { get; set; }

        [JsonProperty("MailingAddressCountry")]
        public string MailingAddressCountry { get; set; }

        [JsonProperty("MailingAddressCountryCode")]
        public string MailingAddressCountryCode { get; set; }
    }

    public class ClientCredentials
    {
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("client_secret")]
        public string ClientSecret { get; set; }

        [JsonProperty("grant_type")]
        public string GrantType { get; set; }

        /// <summary>
        /// Parses with the shared Converter.Settings so credentials read the same way as other
        /// payloads; malformed JSON makes Json.NET throw, and the literal "null" yields a null
        /// result.
        /// </summary>
        public static ClientCredentials FromJson(string json) => JsonConvert.DeserializeObject<ClientCredentials>(json, CyviRix.Slide.Converter.Settings);
    }

    public class Coapplicant
    {

        /// <summary>
        /// This int stays 0 when the key is missing from the JSON.
        /// </summary>
        [JsonProperty("addACoApplicant")]
        public int AddACoApplicant { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// The date is kept as a raw string with no parsing, so its format is whatever the sender
        /// supplied.
        /// </summary>
        [JsonProperty("dateOfBirth")]
        public string DateOfBirth { get; set; }

        [JsonProperty("primaryPhone")]
        public string PrimaryPhone { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("mailingAddressSame")]
        public int MailingAddressSame { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }
    }

    public class Coverages
    {
        [JsonProperty("RiskCoverage")]
        public RiskCoverage RiskCoverage { get; set; }

        /// <summary>
        /// The JSON key "RiskOptCoverage" maps onto a TypeIndicatorCoverages object, not a type of
        /// the same name.
        /// </summary>
        [JsonProperty("RiskOptCoverage")]
        public TypeIndicatorCoverages RiskOptCoverage { get; set; }
    }
}
