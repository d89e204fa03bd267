/*
 * Carries a contact record between C# and JSON through Newtonsoft.Json, with each property bound
 * to a fixed camel-case key by JsonProperty. Phones, addresses and coded values nest as
 * PhoneNumber, Address and CodeName objects, so one contact serializes as a small object tree.
 * Every property except MaritalStatus is left out of the output when it is null.
 */
namespace CyviRix.Heritage
{
    public class AccountContact
    {
        /// <summary>
        /// Nullable, so a flag that was never set stays null and is omitted from the output instead
        /// of being written as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("active", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Active { get; set; }

        [Newtonsoft.Json.JsonProperty("cellPhone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PhoneNumber CellPhone { get; set; }

        [Newtonsoft.Json.JsonProperty("contactSubtype", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactSubtype { get; set; }

        [Newtonsoft.Json.JsonProperty("dateOfBirth", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateOfBirth { get; set; }

        [Newtonsoft.Json.JsonProperty("emailAddress1", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmailAddress1 { get; set; }

        [Newtonsoft.Json.JsonProperty("emailAddress2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmailAddress2 { get; set; }

        [Newtonsoft.Json.JsonProperty("firstName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [Newtonsoft.Json.JsonProperty("homePhone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PhoneNumber HomePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("lastName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastName { get; set; }

        /// <summary>
        /// This property has no NullValueHandling, so a null MaritalStatus follows the serializer
        /// settings. Under the defaults it is written as an explicit null instead of being dropped.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maritalStatus")]
        public CodeName MaritalStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("primaryAddress", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Address PrimaryAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("priorAddress", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Address PriorAddress { get; set; }

        /// <summary>
        /// Values for this key are read and written by MinMaxLengthCheckConverter rather than by
        /// plain string handling. Changing the property type means checking that the converter
        /// still handles it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("taxId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(MinMaxLengthCheckConverter))]
        public string TaxId { get; set; }

        [Newtonsoft.Json.JsonProperty("workPhone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PhoneNumber WorkPhone { get; set; }
    }
}
