/*
 * Turns submitted quote answers, passed in as plain strings, into the exact label texts this class
 * fills in elsewhere, one private lookup per field. Nearly every method is a string switch that
 * compares exact, case-sensitive text and falls back to either an empty string or a fixed default
 * label. The passive-restraint lookup also falls back to keyword search. GetSR22 and
 * GetPriorLiability branch on the class's `autoPolicy.GarageState` or `state` values, and the two
 * insurance-history lookups read `autoPolicy` directly instead of taking an argument. None of the
 * methods write shared state, so they can be called in any order.
 */
using CyviRix.Automation;
using RestSharp;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using OpenQA.Selenium;
using System.Data.SqlTypes;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Interactions;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Maps a PIP limit to its dollar label or to "Waived". It is static because it reads no
        /// instance state. Input must match a case exactly, so "2,500" or "2500 " falls through to
        /// the empty result.
        /// </summary>
        private static string GetPIPCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Waived";
                case "2500":
                    return "$2,500";
                case "5000":
                    return "$5,000";
                case "10000":
                    return "$10,000";
                case "25000":
                    return "$10,000";
            }
            // Any unlisted value, including null, returns an empty string rather than a default
            // limit, so the caller receives "" for unknown input.
            return "";
        }
        /// <summary>
        /// Maps a medical-payments amount onto a small set of labels: $1,000, $2,000, $5,000 and
        /// $10,000. Several amounts share one label. For example, "2500" and "5000" both give
        /// "$5,000", and "15000" through "100000" all give "$10,000".
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            switch (Submitted)
            {
                // "None" returns the same empty string as an unlisted value, so the caller cannot
                // tell the two apart from the result.
                case "None":
                    return "";
                case "500":
                    return "$1,000";
                case "1000":
                    return "$1,000";
                case "2000":
                    return "$2,000";
                case "2500":
                    return "$5,000";
                case "5000":
                    return "$5,000";
                case "10000":
                    return "$10,000";
                case "15000":
                    return "$10,000";
                case "25000":
                    return "$10,000";
                case "50000":
                    return "$10,000";
                case "100000":
                    return "$10,000";
            }
            return "";
        }
        /// <summary>
        /// Only "12 Month" is renamed, to "Annual". Every other value, null included, ends up as "6
        /// Month", either through its own case or through the fallback.
        /// </summary>
        private string GetPolicyTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "6 Month":
                    return "6 Month";
                case "12 Month":
                    return "Annual";
            }

            return "6 Month";
        }
        /// <summary>
        /// Work and school trips both become "Commuting", and so does any unlisted or null value
        /// through the final return. Only "Business", "Farming" and "Pleasure" produce a different
        /// label.
        /// </summary>
        private string GetVehicleUse(string Submitted)
        {
            switch (Submitted)
            {
                case "Business":
                    return "Acceptable Business Use";
                case "Farming":
                    return "Farm";
                case "Pleasure":
                    return "Pleasure";
                case "To Work":
                    return "Commuting";
                case "To School":
                    return "Commuting";
            }
            return $"Commuting";
        }
        /// <summary>
        /// Only an exact "Yes" produces the anti-lock label. "No", null, "yes" and anything else
        /// all return "No Anti-Lock Brakes".
        /// </summary>
        private string GetAntiLockBrakes(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Anti-Lock Brakes 2 wheels";
                case "No":
                    return "No Anti-Lock Brakes";
            }
            return "No Anti-Lock Brakes";
        }
        /// <summary>
        /// Matches a restraint description in two stages: first an exact table, then keyword
        /// search. Submitted must not be null, because Replace is called on it before any blank
        /// check.
        /// </summary>
        private string GetPassiveRestraints(string Submitted)
        {
            // Asterisks are removed only for the exact-match switch. For example, "Airbag Both
            // Sides*" still matches its case. The keyword fallback below works on the original
            // text.
            string passiveRestraint = Submitted.Replace("*", "");

            switch (passiveRestraint)
            {
                case "None":
                    return "No Passive Restraint";
                case "Active Belts":
                    return "Automatic Seat Belts Only";
                case "Automatic Seatbelts":
                    return "Automatic Seat Belts Only";
                case "Auto Stbelts/Drvr Airbag":
                    return "Air Bag - driver side only";
                case "Active Belts - Driver Air Bags":
                    return "Air Bag - driver side only";
                case "Airbag (Drvr Side)":
                    return "Air Bag - driver side only";
                case "Auto Stbelts/Airbag Both":
                    return "Air Bag – both front seats";
                case "Active Belts - Driver and Passenger Air Bags":
                    return "Air Bag – both front seats";
                case "Active Belts - Driver and Passenger Front Airbags, Occupant Sensor":
                    return "Air Bag – both front seats";
                case "Airbag Both Sides":
                    return "Air Bag – both front seats";
                    
            }

            // The fallback lowercases the text, so keyword tests ignore case. The tests run in
            // order and the first match wins. For example, "Auto Belts/Driver Airbag" contains
            // "airbag" and "belts", so the first test returns both front seats before the
            // driver-only test is reached. Text containing only "airbag", or no keywords, gives
            // "No Passive Restraint".
            if (!string.IsNullOrWhiteSpace(Submitted))
            {
                if (Submitted.ToLower().Contains("airbag") && Submitted.ToLower().Contains("belts"))
                {
                    return "Air Bag – both front seats";
                }
                else if (Submitted.ToLower().Contains("driver") && Submitted.ToLower().Contains("passenger") && Submitted.ToLower().Contains("airbag"))
                {
                    return "Air Bag – both front seats";
                }
                else if (Submitted.ToLower().Contains("front") && Submitted.ToLower().Contains("airbag"))
                {
                    return "Air Bag – both front seats";
                }
                else if (Submitted.ToLower().Contains("driver") && Submitted.ToLower().Contains("airbag"))
                {
                    return "Air Bag - driver side only";
                }
                else
                {
                    return "No Passive Restraint";
                }
            }
            else
            {
                // Empty or whitespace-only input reaches this branch and gets the no-restraint
                // label. Null input never gets here.
                return "No Passive Restraint";
            }

        }
        /// <summary>
        /// A combined active-and-passive device is reported as the passive label. Unlisted values,
        /// including null, default to "No Anti-Theft Device".
        /// </summary>
        private string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No Anti-Theft Device";
                case "Active":
                    return "Active Device - manual";
                case "Alarm Only":
                    return "Alarm Only";
                case "Passive":
                    return "Passive Device - automatic";
                case "Vehicle Recovery System":
                    return "Lo-Jack or Similar Device";
                case "Both Active and Passive":
                    return "Passive Device - automatic";
                case "VIN# Etching":
                    return "Other Device Not Listed";

            }
            return "No Anti-Theft Device";
        }
        /// <summary>
        /// The default case is written first, but C# still tries every labelled case before falling
        /// back to it. Unlisted relationships become "Other". "Parent" is folded into "Relative",
        /// and "Employee" into "Other". The Gender argument does not affect the result.
        /// </summary>
        private string GetRelationship(string Submitted, string Gender)
        {
            switch (Submitted)
            {
                default:
                    return "Other";
                case "Insured":
                    return "Insured";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Relative";
                case "Relative":
                    return "Relative";
                case "Domestic Partner":
                    return "Domestic Partner";
                case "Other":
                    return "Other";
                case "Employee":
                    return "Other";
            }
        }
        /// <summary>
        /// Chooses the filing label set by comparing `autoPolicy.GarageState` exactly with "TX". If
        /// GarageState is null or holds a different spelling, the non-TX labels are used.
        /// </summary>
        private string GetSR22(string Submitted)
        {
            if(autoPolicy.GarageState == "TX")
            {
                // In the TX branch, SR-22 and FR-44 collapse into the single label "Owners
                // Filing".
                switch (Submitted)
                {
                    case "No":
                        return "No Filing";
                    case "SR-22 Required":
                    case "FR-44 Required":
                        return "Owners Filing";
                    default:
                        return "No Filing";
                }
                
            }
            else
            {
                // Outside TX, SR-22 and FR-44 each get their own non-cancellable label. Unknown
                // input in either branch gives "No Filing".
                switch (Submitted)
                {
                    case "No":
                        return "No Filing";
                    case "SR-22 Required":
                        return "SR22 Owners Non-Cancellable";
                    case "FR-44 Required":
                        return "FR44 Owners Non-Cancellable";
                    default:
                        return "No Filing";
                }
                
            }
        }
        /// <summary>
        /// Accepts both the full category labels and shorter aliases, and normalises each to one
        /// full category. For example, "Sales", "Manager" and "Retail Clerk" all give
        /// "Business/Sales/Office". Any text without an exact case, including null, returns
        /// "Other".
        /// </summary>
        private string GetIndustry(string Submitted)
        {
            switch (Submitted)
            {
                default:
                    return "Other";
                case "Homemaker/House person":
                    return "Homemaker/House person";
                case "Homemaker":
                    return "Homemaker/House person";
                // "Retired" is translated to the age-qualified label. "Disabled" has no category
                // of its own and shares "Other".
                case "Retired":
                    return "Retired 55 and Older";
                case "Disabled":
                    return "Other";
                case "Unemployed":
                    return "Unemployed";
                case "Student":
                    return "Student";
                case "Agriculture/Forestry/Fishing":
                    return "Agriculture/Forestry/Fishing";
                case "Farming/Forestry":
                    return "Agriculture/Forestry/Fishing";
                case "Art/Design/Media":
                    return "Art/Design/Media";
                case "Banking/Finance/Real Estate":
                    return "Banking/Finance/Real Estate";
                case "Finance/Banking":
                    return "Banking/Finance/Real Estate";
                case "Business/Sales/Office":
                    return "Business/Sales/Office";
                case "Sales":
                    return "Business/Sales/Office";
                case "Manager":
                    return "Business/Sales/Office";
                case "Retail Clerk":
                    return "Business/Sales/Office";
                case "Office/Clerical Worker":
                    return "Business/Sales/Office";
                case "Construction/Energy Trades":
                    return "Construction/Energy Trades";
                case "Construction Mining":
                    return "Construction/Energy Trades";
                case "Education/Library":
                    return "Education/Library";
                case "Education":
                    return "Education/Library";
                case "Engineer/Architect/Science/Math":
                    return "Engineer/Architect/Science/Math";
                case "Technical/Engineer/Science/Research":
                    return "Engineer/Architect/Science/Math";
                case "Government/Military":
                    return "Government/Military";
                case "Information Technology":
                    return "Information Technology";
                // The key "Technical/Enginer" leads to "Information Technology", while
                // "Technical/Engineer/Science/Research" leads to the engineering category. Both
                // keys are matched exactly as written.
                case "Technical/Enginer":
                    return "Information Technology";
                case "Insurance":
                    return "Insurance";
                case "Legal/Law Enforcement/Security":
                    return "Legal/Law Enforcement/Security";
                case "Police/Public Safety/Military":
                    return "Legal/Law Enforcement/Security";
                case "Legal":
                    return "Legal/Law Enforcement/Security";
                case "Maintenance/Repair/Housekeeping":
                    return "Maintenance/Repair/Housekeeping";
                case "Maintenance Repair":
                    return "Maintenance/Repair/Housekeeping";
                case "Manufacturing/Production":
                    return "Manufacturing/Production";
                case "Manufacturing Worker":
                    return "Manufacturing/Production";
                case "Medical/Social Services/Religion":
                    return "Medical/Social Services/Religion";
                case "Personal Care/Service":
                    return "Personal Care/Service";
                case "Healthcare":
                    return "Personal Care/Service";
                case "Restaurant/Hotel Services":
                    return "Restaurant/Hotel Services";
                case "Restaurant/Hotel Service":
                    return "Restaurant/Hotel Services";
                case "Sports/Recreation":
                    return "Sports/Recreation";
                case "Travel/Transportation/Warehousing":
                    return "Travel/Transportation/Warehousing";
                case "Transporation/Driver":
                    return "Travel/Transportation/Warehousing";
                case "Other":
                    return "Other";
            }
        }
        /// <summary>
        /// Gives the filing label used by a different field than GetSR22, and it has no state
        /// branch. "No" and unlisted values give "0 - None", and SR-22 gives the bare "SR22".
        /// </summary>
        private string GetFiling(string Submitted)
        {
            switch (Submitted)
            {
                default:
                    return "0 - None";
                case "No":
                    return "0 - None";
                case "SR-22 Required":
                    return "SR22";
                case "FR-44 Required":
                    return "7 - Non-Cancelable FR-44 Owners";
            }
        }
        /// <summary>
        /// Unlisted or null marital statuses default to "Single". The other five values pass
        /// through unchanged.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                default:
                    return "Single";
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Separated":
                    return "Separated";
                case "Divorced":
                    return "Divorced";
                case "Widowed":
                    return "Widowed";
            }
        }
        /// <summary>
        /// Anything other than "Valid" or "Permit" that is listed collapses to "No Valid License".
        /// Unlisted or null values give "Driver's License".
        /// </summary>
        private string GetLicense(string Submitted)
        {
            switch (Submitted)
            {
                default:
                    return "Driver's License";
                case "Valid":
                    return "Driver's License";
                case "Permit":
                    return "Learner's Permit";
                case "Expired":
                    return "No Valid License";
                case "Suspended":
                    return "No Valid License";
                case "Cancelled":
                    return "No Valid License";
                case "Not Licensed":
                    return "No Valid License";
                case "Permanently Revoked":
                    return "No Valid License";
            }
        }
        /// <summary>
        /// Sorts a prior bodily-injury limit into a band label. The band edges depend on whether
        /// the class's `state` value is exactly "TX". Split limits and CSL values share the same
        /// bands. "None Needed" and "No Coverage" both give "None", and unknown input gives "".
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            // TX bands: every limit up to 30/60 falls in the lowest band. For example, "25/50" and
            // "50 CSL" both give "Less than or equal to 30/60", and "100 CSL" is placed below
            // 100/300.
            if(state == "TX")
            {
                switch (Submitted)
                {
                    case "None Needed":
                    case "No Coverage":
                        return $"None";
                    case "10/20":
                    case "15/30":
                    case "25/50":
                    case "30/60":
                        return "Less than or equal to 30/60";
                    case "50/100":
                        return "Greater than 30/60 but less than 100/300 (300 CSL)";
                    case "100/300":
                        return "Greater or equal 100/300, less than 250/500 (500 CSL)";
                    case "250/500":
                    case "500/500":
                        return "Greater than or equal 250/500";
                    case "50 CSL":
                        return "Less than or equal to 30/60";
                    case "100 CSL":
                        return "Greater than 30/60 but less than 100/300 (300 CSL)";
                    case "300 CSL":
                        return "Greater or equal 100/300, less than 250/500 (500 CSL)";
                    case "500 CSL":
                        return "Greater than or equal 250/500";
                    default:
                        return "";
                }

            }
            else
            {
                // Non-TX bands split lower limits at 10/20 and 50/100. For example, "15/30" gives
                // "Greater than 10/20 but less than 50/100", while "100 CSL" gives the
                // 50/100-to-100/300 band. The two bands from 100/300 upward are the same as in TX.
                switch (Submitted)
                {
                    case "None Needed":
                    case "No Coverage":
                        return $"None";
                    case "10/20":
                        return "Less than or equal to 10/20";
                    case "15/30":
                    case "25/50":
                        return "Greater than 10/20 but less than 50/100";
                    case "50/100":
                        return "Greater or equal to 50/100, less than 100/300 (300 CSL)";
                    case "100/300":
                        return "Greater or equal 100/300, less than 250/500 (500 CSL)";
                    case "250/500":
                    case "500/500":
                        return "Greater than or equal 250/500";
                    case "50 CSL":
                        return "Greater than 10/20 but less than 50/100";
                    case "100 CSL":
                        return "Greater or equal to 50/100, less than 100/300 (300 CSL)";
                    case "300 CSL":
                        return "Greater or equal 100/300, less than 250/500 (500 CSL)";
                    case "500 CSL":
                        return "Greater than or equal 250/500";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Converts `autoPolicy.YearsWithCurrentCarrier`, a whole-year count held as a string, into
        /// a tenure label. "0" gives "0-5 Months" and "1" gives "12-17 Months". Each count from 2
        /// to 9 gives its own "N Years" label.
        /// </summary>
        private string GetContinuouslyInsuredWithCurrentCarrier()
        {
            switch (autoPolicy.YearsWithCurrentCarrier)
            {
                case "0":
                    return "0-5 Months";
                case "1":
                    return "12-17 Months";
                case "2":
                    return "2 Years";
                case "3":
                    return "3 Years";
                case "4":
                    return "4 Years";
                case "5":
                    return "5 Years";
                case "6":
                    return "6 Years";
                case "7":
                    return "7 Years";
                case "8":
                    return "8 Years";
                case "9":
                    return "9 Years";
                // Counts 10 through 20, and "20+", all share the top bucket "10+ Years".
                case "10":
                case "11":
                case "12":
                case "13":
                case "14":
                case "15":
                case "16":
                case "17":
                case "18":
                case "19":
                case "20+":
                case "20":
                    return "10+ Years";
                // Any other text, such as "21", "3.5" or null, falls back to "2 Years" rather than
                // to an empty value.
                default:
                    return "2 Years";
            }
        }
        /// <summary>
        /// Uses the same table as GetContinuouslyInsuredWithCurrentCarrier but reads
        /// `autoPolicy.YearsContinuouslyInsured`. The two tables are separate copies, so changing
        /// one leaves the other as it is.
        /// </summary>
        private string GetYearsContinuouslyInsured()
        {
            switch (autoPolicy.YearsContinuouslyInsured)
            {
                case "0":
                    return "0-5 Months";
                case "1":
                    return "12-17 Months";
                case "2":
                    return "2 Years";
                case "3":
                    return "3 Years";
                case "4":
                    return "4 Years";
                case "5":
                    return "5 Years";
                case "6":
                    return "6 Years";
                case "7":
                    return "7 Years";
                case "8":
                    return "8 Years";
                case "9":
                    return "9 Years";
                case "10":
                case "11":
                case "12":
                case "13":
                case "14":
                case "15":
                case "16":
                case "17":
                case "18":
                case "19":
                case "20":
                case "20+":
                    return "10+ Years";
                default:
                    return "2 Years";
            }
        }
        /// <summary>
        /// Chooses a wage-loss exclusion label from the submitted choice and the `deduct` text.
        /// Inside the "Excluded" and "Exclude Driver Only" cases, the check for "only" in `deduct`
        /// is case-sensitive. Any other choice returns "".
        /// </summary>
        private string GetWageLoss(string Submitted, string deduct)
        {
            switch (Submitted)
            {
                case "Included":
                    return $"No Wage Loss Exclusion";
                case "Excluded":
                    // With "Excluded", the named-insured-only label is used only when `deduct` is
                    // not blank and contains lowercase "only". A blank `deduct`, or "Driver Only"
                    // with a capital O, gives the label that also covers relatives.
                    if (string.IsNullOrWhiteSpace(deduct) || !deduct.Contains("only"))
                        return $"Wage Loss Exclusion for Named Insured and Dependent Resident Relatives";
                    else
                        return $"Wage Loss Exclusion for Named Insured only";
                case "Exclude Driver Only":
                    // With "Exclude Driver Only", the default runs the other way. A blank
                    // `deduct`, or one containing "only", gives named-insured-only, and any other
                    // non-blank text gives the label covering relatives.
                    if (string.IsNullOrWhiteSpace(deduct) || deduct.Contains("only"))
                        return $"Wage Loss Exclusion for Named Insured only";
                    else
                        return $"Wage Loss Exclusion for Named Insured and Dependent Resident Relatives";


                default:
                    return "";
            }

        }
        /// <summary>
        /// Maps the residence answer to a housing label. Apartments and rented homes both become
        /// "Renter". Unlisted or null values default to "Own Home" rather than an empty result.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "Own Home";
                case "Condo (owned)":
                    return "Own Condominium";
                case "Apartment":
                    return "Renter";
                case "Mobile Home":
                    return "Own Mobile Home";
                case "Live With Parents":
                    return "Lives with Parents";
                case "Other":
                    return "Other";
                case "Rental Home/Condo":
                    return "Renter";
                default:
                    return "Own Home";
            }
        }
    }
}
