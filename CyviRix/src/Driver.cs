using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    /// <summary>
    /// Driver on an auto policy. The back-office id is packed into the Options JSON string for
    /// storage (see Driver_Options).
    /// </summary>
    public class Driver
    {
        public int Id { get; set; }
        public int AutoPolicy_Id { get; set; }
        public string NamePrefix { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NameSuffix { get; set; }
        public string Gender { get; set; }
        public string MaritalStatus { get; set; }
        public string EducationLevel { get; set; }
        public string DateOfBirth { get; set; }
        public string Occupation { get; set; }
        public string OccupationTitle { get; set; }
        public string OccupationYears { get; set; }
        public string SSN { get; set; }
        public string Relationship { get; set; }
        public string RatedDriver { get; set; }
        public string LicenseStatus { get; set; }
        public string AgeFirstLicensed { get; set; }
        public string LicenseNumber { get; set; }
        public string LicenseState { get; set; }
        public string SuspendRevoked5 { get; set; }
        public string SR22FR44 { get; set; }
        public string DefensiveDriverCourseDate { get; set; }
        public bool GoodStudent { get; set; }
        public bool Training { get; set; }
        public bool StudentOver100MilesAway { get; set; }
        public string Points { get; set; }
        public bool Deleted { get; set; }
        public List<DriverViolation> DriverViolationsList { get; set; }
        public string Options { get; set; }
        public string AMSDriverId { get; set; }
        public Guid LexisNexisOrderId { get; set; } = Guid.Empty;

        /// <summary>
        /// Serializes the option fields into Options. Call this before saving, or changes to those
        /// fields are lost.
        /// </summary>
        public void FillValuesIntoOptions()
        {
            // This builds a fresh Driver_Options, so the whole Options string is replaced. Any
            // other member of Driver_Options is written with its default value, and only
            // AMSDriverId survives the round trip.
            Options = JsonConvert.SerializeObject(new Driver_Options()
            {
                AMSDriverId = AMSDriverId
            });
        }

        /// <summary>
        /// Reverses FillValuesIntoOptions. When Options is null or whitespace, AMSDriverId keeps
        /// its current value.
        /// </summary>
        public void SetValuesFromOptions()
        {
            if (!string.IsNullOrWhiteSpace(Options))
            {
                Driver_Options options = JsonConvert.DeserializeObject<Driver_Options>(Options);
                // If the stored JSON has no AMSDriverId, this still overwrites the current value
                // with the Driver_Options default.
                AMSDriverId = options.AMSDriverId;
            }
        }

        public static List<string> GetRatedOptions()
        {
            // Every option list here starts with "", so an unset field still matches an entry.
            return new List<string> { "", "Rated", "Excluded" };
        }

        public static List<string> GetLicenseStatusOptions()
        {
            return new List<string> { "", "Valid", "Permit", "Expired", "Suspended", "Cancelled", "Permanently Revoked", "Not Licensed" };
        }

        public static List<string> GetLicenseStateOptions()
        {
            // There are 50 state codes plus DC, giving 52 entries with the leading "".
            return new List<string> { "", "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY" };
        }

        public static List<string> GetLicenseSuspndedIn5YearsOptions()
        {
            return new List<string> { "", "No", "Yes" };
        }

        public static List<string> GetPointsOptions()
        {
            var points = new List<string> { "" };
            // The bound is inclusive, so the list is "", "0" … "12", which is 14 entries.
            for (int i = 0; i <= 12; i++) points.Add(i.ToString());
            return points;
        }

        public static List<string> GetEducationOptions()
        {
            // Drivers and clients share one education list, so the two always offer the same
            // values.
            return Client.GetEducationOptions();
        }
    }
}
