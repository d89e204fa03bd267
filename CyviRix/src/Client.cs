/*
 * A serializable record of one client, either a person or an entity, together with an optional
 * co-applicant, contact and address details, lead and integration identifiers, and
 * line-of-business flags. Static methods supply the fixed choice lists for several of its string
 * fields. Each list starts with an empty string, so a blank choice is always available.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// The attribute allows runtime serialization of the instance fields, including the private
    /// backing field of NameFirst and the compiler-generated backing fields of the auto-properties.
    /// </summary>
    [Serializable]
    public class Client
    {
        public int Id { get; set; }
        /// <summary>
        /// Starts as Guid.Empty, and nothing in this class assigns a new Guid.
        /// </summary>
        public Guid Agency_Id { get; set; } = Guid.Empty;
        /// <summary>
        /// Backing field for NameFirst, initialised to empty so the property never returns null,
        /// even before the first assignment.
        /// </summary>
        private string nameFirst = string.Empty;
        public string NameFirst
        {
            get => nameFirst;
            // Null is stored as an empty string, so assigning null and then reading the property
            // gives "". The other string properties have no such guard and stay null until set.
            set
            {
                if (value != null)
                    nameFirst = value;
                else
                    nameFirst = string.Empty;
            }
        }
        public string NamePrefix { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NameSuffix { get; set; }
        public string EntityType { get; set; }
        public string EntityName { get; set; }
        /// <summary>
        /// Held as a string with no parsing or format check here; DateEntered, DateModified and
        /// CoApplicantDateOfBirth are the same.
        /// </summary>
        public string DateOfBirth { get; set; }
        public string Gender { get; set; }
        public string MaritalStatus { get; set; }
        public string EducationLevel { get; set; }
        public string Industry { get; set; }
        public string Occupation { get; set; }
        public bool MilitaryDiscount { get; set; } = false;
        public string CreditPermission { get; set; }
        public string AssumedCreditScore { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumberAlt { get; set; }
        public string PhoneCell { get; set; }
        public string EmailAddress { get; set; }
        public bool EPolicy { get; set; } = false;
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public string Province { get; set; }
        public bool International { get; set; } = false;
        public string Country { get; set; }
        public string CoApplicantNamePrefix { get; set; }
        public string CoApplicantNameFirst { get; set; }
        public string CoApplicantNameMiddle { get; set; }
        public string CoApplicantNameLast { get; set; }
        public string CoApplicantNameSuffix { get; set; }
        public string CoApplicantDateOfBirth { get; set; }
        public string CoApplicantGender { get; set; }
        public string CoApplicantMaritalStatus { get; set; }
        public string CoApplicantEducation { get; set; }
        public string CoApplicantIndustry { get; set; }
        public string CoApplicantOccupation { get; set; }
        /// <summary>
        /// Has no initializer but still starts false, the default for bool, like the explicitly
        /// initialised flags above.
        /// </summary>
        public bool CoApplicantMilitaryDiscount { get; set; }
        public string CoApplicantPhone { get; set; }
        public string CoApplicantEmail { get; set; }
        public string CoApplicantRelationship { get; set; }
        public string Notes { get; set; }
        public string OverviewNotes { get; set; }
        public string DateEntered { get; set; }
        public string DateModified { get; set; }
        public string Assigned { get; set; }
        public string LeadSource { get; set; }
        public string LeadStatus { get; set; }
        public string AgencyIQLeadId { get; set; }
        public string AgencyIQClientId { get; set; }
        public string AgencyIQPropertyId { get; set; }
        public string AgencyIQAutoPolicyId { get; set; }
        public string IntegrationKey { get; set; }
        public string IntegrationSystem { get; set; }
        public bool Deleted { get; set; }
        public string Zoho_Id { get; set; }

        /// <summary>
        /// These three flags are independent, so a client can have any combination of them set,
        /// including all or none.
        /// </summary>
        public bool Lob_Home { get; set; } = false;
        public bool Lob_Auto { get; set; } = false;
        public bool Lob_Flood { get; set; } = false;

        /// <summary>
        /// Each call builds a new list, so a caller can change the returned list without affecting
        /// later calls. The leading "" matches the empty or null state of the EntityType property.
        /// </summary>
        public static List<string> GetEntityTypeOptions()
        {
            return new List<string> {
                "", "Individual", "Corporation", "Entity", "Estate", "INC", "LLC", "Trust"
            };
        }

        public static List<string> GetPrefixOptions()
        {
            return new List<string> {
                "", "Mr.", "Mrs.", "Ms.", "Miss", "Dr.", "Prof.", "Hon.", "Rev.", "Father"
            };
        }

        public static List<string> GetSuffixOptions()
        {
            return new List<string> {
                "", "I", "II", "III", "IV", "Jr.", "Sr.", "Esq.", "D.D.S.", "M.D.", "Ph.D."
            };
        }

        public static List<string> GetGenderOptions()
        {
            return new List<string> {
                "", "Male", "Female"
            };
        }

        public static List<string> GetRelationshipOptions()
        {
            return new List<string> {
                "", "Spouse", "Child", "Domestic Partner", "Parent", "Grandchild", "Grandparent", "Other Relative", "Roommate"
            };
        }

        public static List<string> GetMaritalStatusOptions()
        {
            return new List<string> {
                "", "Single", "Married", "Widowed", "Divorced", "Separated"
            };
        }

        /// <summary>
        /// The trailing comma after the last item is allowed in a collection initializer. The list
        /// holds eleven entries, counting the empty one.
        /// </summary>
        public static List<string> GetEducationOptions()
        {
            return new List<string> {
                "",
                "No High School Diploma", "High School Diploma", "Some College - No Degree", "Vocational/Technical Degree", "Associates Degree", "Bachelors", "Masters", "Phd", "Medical Degree", "Law Degree",
            };
        }

        /// <summary>
        /// Apart from the leading blank, the values run from the lowest rating, Poor, to the
        /// highest, Excellent.
        /// </summary>
        public static List<string> GetAssumedCreditOptions()
        {
            return new List<string> {
                "", "Poor", "Below Average", "Average", "Very Good", "Excellent"
            };
        }

    }
}
