using Newtonsoft.Json;

namespace CyviRix.SecurityFirst
{
    /// <summary>
    /// Quote request: the lines with their risks, the insured and the basic policy.
    /// </summary>
    public class Request
    {
        [JsonProperty("typeCd")]
        public string TypeCd { get; set; }

        [JsonProperty("lockTaskId")]
        public string LockTaskId { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("lines")]
        public Line[] Lines { get; set; }

        [JsonProperty("insured")]
        public Insured Insured { get; set; }

        [JsonProperty("basicPolicy")]
        public BasicPolicy BasicPolicy { get; set; }
    }

    public class PartyInfo
    {
        [JsonProperty("partyTypeCd")]
        public string PartyTypeCd { get; set; }

        [JsonProperty("personInfo")]
        public PersonInfo PersonInfo { get; set; }

        [JsonProperty("phoneInfo")]
        public PhoneInfo[] PhoneInfo { get; set; }

        [JsonProperty("nameInfo")]
        public NameInfo NameInfo { get; set; }

        [JsonProperty("emailInfo")]
        public EmailInfo EmailInfo { get; set; }

        [JsonProperty("addresses")]
        public Addresses[] Addresses { get; set; }
    }

    public class PersonInfo
    {
        [JsonProperty("personTypeCd")]
        public string PersonTypeCd { get; set; }

        [JsonProperty("birthDt")]
        public string BirthDt { get; set; }
    }

    public class PhoneInfo
    {
        [JsonProperty("phoneTypeCd")]
        public string PhoneTypeCd { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("phoneName")]
        public string PhoneName { get; set; }
    }

    public class ElectronicPaymentSource
    {
    }
}
