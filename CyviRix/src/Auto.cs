/*
 * Holds one vehicle's data on an auto policy as mutable properties and supplies fixed lists of
 * allowed values for its string fields, each list starting with an empty entry. Seven of the
 * properties also travel together as JSON in Options. FillValuesIntoOptions packs them into that
 * string and SetValuesFromOptions unpacks them, so Options only matches the properties after a
 * fill, and the properties only reflect Options after a set.
 */
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public class Auto
    {
        public int Id { get; set; }
        public int AutoPolicy_Id { get; set; }
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string VIN { get; set; }
        public string AntiTheft { get; set; }
        public string PassiveRestraints { get; set; }
        public string AntiLockBrakes { get; set; }
        public string OwnershipStatus { get; set; }
        public string AnnualMileage { get; set; }
        public string LengthOfOwnership { get; set; }
        public string PrimaryDriver { get; set; }
        public string UseType { get; set; }
        public string MilesOneWay { get; set; }
        public string DaysPerWeek { get; set; }
        public string WeeksPerMonth { get; set; }
        public bool OriginalOwner { get; set; }
        public bool ExistingDamage { get; set; }
        public string Comprehensive { get; set; }
        public string Collision { get; set; }
        public string UMPDLimit { get; set; }
        public string UMPDDed { get; set; }
        public string Towing { get; set; }
        public bool EAP { get; set; }
        public string Rental { get; set; }
        public string CostNewValue { get; set; }
        public string OdometerReading { get; set; }
        public bool Deleted { get; set; }
        public string BodyStyle { get; set; }
        public string Drive { get; set; }
        public string EngineInfo { get; set; }
        public string Fuel { get; set; }
        public string ABS { get; set; }
        public string GarageLocation { get; set; }
        public bool RideShare { get; set; }
        public bool Telematics { get; set; }
        public bool OEMPartsEndorsement { get; set; }
        public string Options { get; set; }

        /// <summary>
        /// Builds an Auto_Options from the current property values and overwrites Options with its
        /// Json.NET serialization, replacing any earlier content.
        /// </summary>
        public void FillValuesIntoOptions()
        {
            Options = Newtonsoft.Json.JsonConvert.SerializeObject(new Auto_Options
            {
                UMPDLimit = UMPDLimit,
                AMSAutoId = AMSAutoId,
                RideShare = RideShare,
                Telematics = Telematics,
                OEMPartsEndorsement = OEMPartsEndorsement,
                OriginalOwner = OriginalOwner,
                ExistingDamage = ExistingDamage
            });
        }

        /// <summary>
        /// Reverses FillValuesIntoOptions for the same seven fields. When Options is null, empty or
        /// whitespace, nothing is assigned and the properties keep their current values. Malformed
        /// JSON makes Json.NET throw.
        /// </summary>
        public void SetValuesFromOptions()
        {
            if (!string.IsNullOrWhiteSpace(Options))
            {
                var options = Newtonsoft.Json.JsonConvert.DeserializeObject<Auto_Options>(Options);
                UMPDLimit = options.UMPDLimit;
                AMSAutoId = options.AMSAutoId;
                RideShare = options.RideShare;
                Telematics = options.Telematics;
                OEMPartsEndorsement = options.OEMPartsEndorsement;
                OriginalOwner = options.OriginalOwner;
                ExistingDamage = options.ExistingDamage;
            }
        }
        /// <summary>
        /// Apart from being assigned, AMSAutoId is handled in this class only through the Options
        /// JSON round trip.
        /// </summary>
        public string AMSAutoId { get; set; }

        public static List<string> GetYears()
        {
            var years = new List<string>();
            // If the helper returns year N for today's short date string, the list runs N+1 first.
            var maxYear = CF.GetYearFromDate(DateTime.Now.ToShortDateString()) + 1;
            years.Add("");
            // Counts down, so the newest year comes first and 1981 is included as the last entry.
            for (int i = maxYear; i >= 1981; i--) years.Add(i.ToString());

            return years;
        }

        /// <summary>
        /// The flag only appends "Add New Location". The two "Same As" strings must keep the
        /// prefixes that GetGarageAddress tests with StartsWith.
        /// </summary>
        public static List<string> GetGarageLocationOptions(bool addNewLocation = false)
        {
            if (addNewLocation)
                return new List<string> { "", "Same As The Mailing Address", "Same As The Property Address", "Add New Location" };
            else
                return new List<string> { "", "Same As The Mailing Address", "Same As The Property Address" };
        }

        public static List<string> GetCollisionOptions()
        {
            // "No Coverage" and "0" are separate choices, both stored as strings.
            return new List<string> { "", "No Coverage", "0", "50", "100", "200", "250", "500", "1000", "2500", "5000" };
        }

        public static List<string> GetComprehensiveOptions()
        {
            return new List<string> { "", "No Coverage", "0", "50", "100", "200", "250", "500", "1000" };
        }

        public static List<string> GetUMPDLimitOptions()
        {
            // These are plain numeric strings without separators.
            return new List<string> { "", "7500", "10000", "15000", "20000", "25000", "50000", "100000", "200000" };
        }

        public static List<string> GetUMPDDeductibleOptions()
        {
            return new List<string> { "", "100", "200", "250", "500", "1000" };
        }

        public static List<string> GetVehicleUseOptions()
        {
            return new List<string> { "", "Business", "Farming", "Pleasure", "To Work", "To School" };
        }

        public static List<string> GetAnnualMileageOptions()
        {
            var milesList = new List<string> { "" };
            // The loop stops before 20000, so it adds 1000 through 19000 in steps of 1000. That
            // makes 19 numbers after the empty entry.
            for (int i = 1000; i < 20000; i += 1000) { milesList.Add(i.ToString()); }
            return milesList;
        }

        public static List<string> GetTowingOptions()
        {
            return new List<string> { "", "No Coverage", "25", "50", "75", "100", "200", "Unlimited" };
        }

        public static List<string> GetRentalOptions()
        {
            // Each value joins two amounts with a slash, such as "30/900", and is stored exactly
            // as listed.
            return new List<string> { "", "No Coverage", "20/600", "30/900", "40/1200", "50/1500" };
        }

        /// <summary>
        /// Interpolation turns a null Make or Model into empty text, so the result can have
        /// trailing or doubled spaces.
        /// </summary>
        public override string ToString()
        {
            return $"{this.Year} {this.Make} {this.Model}";
        }

        /// <summary>
        /// This is not included in the Options JSON, so FillValuesIntoOptions and
        /// SetValuesFromOptions leave it untouched.
        /// </summary>
        public Guid LexisNexisOrderId { get; set; } = Guid.Empty;
    }
}
