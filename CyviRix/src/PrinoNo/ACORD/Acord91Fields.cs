/*
 * Holds the field values of one ACORD form, the one whose FormId is Form_91, as a flat set of
 * string properties that Newtonsoft.Json reads and writes under fixed key names. Each property has
 * a JsonProperty attribute whose name equals the property name, so the attribute, not a naming
 * policy, ties the JSON key to the C# name. No property checks, parses or converts its value:
 * dates, hour counts and indicator flags are all kept as text. FormId, overridden from
 * AcordFields, lets code holding the base type tell which form an instance fills.
 */
namespace PrinoNo.ACORD
{
    /// <summary>
    /// Every setter is public and has no guard, so callers can leave any field null or overwrite it
    /// at any time.
    /// </summary>
    public class Acord91Fields : AcordFields
    {
        /// <summary>
        /// Has only a getter that returns the same enum value on every read, so the value is fixed
        /// by the class type and cannot be set by callers or from JSON data.
        /// </summary>
        public override AcordFormId FormId { get => AcordFormId.Form_91; }



        /// <summary>
        /// The string in each JsonProperty is the JSON key. Renaming only the property keeps
        /// existing JSON working, but changing the attribute string changes the key for both
        /// writing and reading.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Driver_FullName_A")]
        public string Driver_FullName_A { get; set; }


        /// <summary>
        /// Hour counts are strings, so a value such as "30" is stored exactly as given. Code that
        /// sums or compares hours must parse it and handle empty or non-numeric text itself.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EducationInformation_DriverTraining_ClassroomInstructionHourCount_A")]
        public string EducationInformation_DriverTraining_ClassroomInstructionHourCount_A { get; set; }


        [Newtonsoft.Json.JsonProperty("EducationInformation_DriverTraining_DrivingExperienceHourCount_A")]
        public string EducationInformation_DriverTraining_DrivingExperienceHourCount_A { get; set; }

        [Newtonsoft.Json.JsonProperty("EducationInformation_DriverTraining_SimulatorPracticeHourCount_A")]
        public string EducationInformation_DriverTraining_SimulatorPracticeHourCount_A { get; set; }


        [Newtonsoft.Json.JsonProperty("EducationInformation_SchoolOfficial_FullName_A")]
        public string EducationInformation_SchoolOfficial_FullName_A { get; set; }
        /// <summary>
        /// The signature date is free text with no format enforced here, as with the other date
        /// fields in this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EducationInformation_SchoolOfficial_SignatureDate_A")]
        public string EducationInformation_SchoolOfficial_SignatureDate_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_SchoolOfficial_Signature_A")]
        public string EducationInformation_SchoolOfficial_Signature_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_SchoolOfficial_Title_A")]
        public string EducationInformation_SchoolOfficial_Title_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_AddressLineOne_A")]
        public string EducationInformation_School_AddressLineOne_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_AddressLineTwo_A")]
        public string EducationInformation_School_AddressLineTwo_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_CityName_A")]
        public string EducationInformation_School_CityName_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_FullName_A")]
        public string EducationInformation_School_FullName_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_PostalCode_A")]
        public string EducationInformation_School_PostalCode_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_School_StateOrProvinceCode_A")]
        public string EducationInformation_School_StateOrProvinceCode_A { get; set; }


        /// <summary>
        /// Indicator fields are strings, not bools, and nothing here defines which text means the
        /// flag is set. The freshman through senior flags are separate properties, so more than one
        /// can hold a value at the same time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_BGradeAverageIndicator_A")]
        public string EducationInformation_Student_BGradeAverageIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_DeansListIndicator_A")]
        public string EducationInformation_Student_DeansListIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_FreshmanIndicator_A")]
        public string EducationInformation_Student_FreshmanIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_FullTimeIndicator_A")]
        public string EducationInformation_Student_FullTimeIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_JuniorIndicator_A")]
        public string EducationInformation_Student_JuniorIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_PartTimeIndicator_A")]
        public string EducationInformation_Student_PartTimeIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_RankedUpperTwentyPercentIndicator_A")]
        public string EducationInformation_Student_RankedUpperTwentyPercentIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_SeniorIndicator_A")]
        public string EducationInformation_Student_SeniorIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_SophomoreIndicator_A")]
        public string EducationInformation_Student_SophomoreIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("EducationInformation_Student_ThreeGradeAverageIndicator_A")]
        public string EducationInformation_Student_ThreeGradeAverageIndicator_A { get; set; }

        /// <summary>
        /// Form-level values such as the completion date and edition identifier sit beside the
        /// party fields with no nested object; the prefix before the first underscore is the only
        /// grouping.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Form_CompletionDate_A")]
        public string Form_CompletionDate_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Form_EditionIdentifier_A")]
        public string Form_EditionIdentifier_A { get; set; }


        [Newtonsoft.Json.JsonProperty("Insurer_FullName_A")]
        public string Insurer_FullName_A { get; set; }
        /// <summary>
        /// Holding the NAIC code as text keeps any leading zeros that a numeric type would drop.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Insurer_NAICCode_A")]
        public string Insurer_NAICCode_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Insurer_ProducerIdentifier_A")]
        public string Insurer_ProducerIdentifier_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Insurer_ProductCode_A")]
        public string Insurer_ProductCode_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Insurer_SubProducerIdentifier_A")]
        public string Insurer_SubProducerIdentifier_A { get; set; }


        [Newtonsoft.Json.JsonProperty("NamedInsured_FullName_A")]
        public string NamedInsured_FullName_A { get; set; }

        [Newtonsoft.Json.JsonProperty("NamedInsured_MailingAddress_CityName_A")]
        public string NamedInsured_MailingAddress_CityName_A { get; set; }
        [Newtonsoft.Json.JsonProperty("NamedInsured_MailingAddress_LineOne_A")]
        public string NamedInsured_MailingAddress_LineOne_A { get; set; }
        [Newtonsoft.Json.JsonProperty("NamedInsured_MailingAddress_LineTwo_A")]
        public string NamedInsured_MailingAddress_LineTwo_A { get; set; }
        [Newtonsoft.Json.JsonProperty("NamedInsured_MailingAddress_PostalCode_A")]
        public string NamedInsured_MailingAddress_PostalCode_A { get; set; }
        [Newtonsoft.Json.JsonProperty("NamedInsured_MailingAddress_StateOrProvinceCode_A")]
        public string NamedInsured_MailingAddress_StateOrProvinceCode_A { get; set; }

        /// <summary>
        /// The effective and expiration dates are independent strings, and nothing checks that one
        /// comes before the other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Policy_EffectiveDate_A")]
        public string Policy_EffectiveDate_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Policy_ExpirationDate_A")]
        public string Policy_ExpirationDate_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Policy_PolicyNumberIdentifier_A")]
        public string Policy_PolicyNumberIdentifier_A { get; set; }
        /// <summary>
        /// New and renew are two separate indicators, so both or neither can be set. Any rule that
        /// exactly one applies must be enforced by the caller.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Policy_Status_NewIndicator_A")]
        public string Policy_Status_NewIndicator_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Policy_Status_RenewIndicator_A")]
        public string Policy_Status_RenewIndicator_A { get; set; }

        /// <summary>
        /// Producer contact details are not validated: an email address or phone number is stored
        /// and written out exactly as the string it was given.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Producer_ContactPerson_EmailAddress_A")]
        public string Producer_ContactPerson_EmailAddress_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_ContactPerson_FullName_A")]
        public string Producer_ContactPerson_FullName_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_ContactPerson_PhoneNumber_A")]
        public string Producer_ContactPerson_PhoneNumber_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_CustomerIdentifier_A")]
        public string Producer_CustomerIdentifier_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_FaxNumber_A")]
        public string Producer_FaxNumber_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_FullName_A")]
        public string Producer_FullName_A { get; set; }

        /// <summary>
        /// The producer mailing address uses the same fields as the named insured's address, with
        /// line one, line two, city, state or province code and postal code as separate strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Producer_MailingAddress_CityName_A")]
        public string Producer_MailingAddress_CityName_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_MailingAddress_LineOne_A")]
        public string Producer_MailingAddress_LineOne_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_MailingAddress_LineTwo_A")]
        public string Producer_MailingAddress_LineTwo_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_MailingAddress_PostalCode_A")]
        public string Producer_MailingAddress_PostalCode_A { get; set; }
        [Newtonsoft.Json.JsonProperty("Producer_MailingAddress_StateOrProvinceCode_A")]
        public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }



        /// <summary>
        /// A new field needs its own string property and JsonProperty key. JSON that lacks the new
        /// key still deserializes and leaves that property null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Producer_NationalIdentifier_A")]
        public string Producer_NationalIdentifier_A { get; set; }



    }
}
