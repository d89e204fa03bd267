using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        // Mapped as Site_BristolWest_Auto's GetBodilyInjury does.
        /// <summary>
        /// SC and AL have no "None" or "10/20" option, so these choices are raised to "25/50".
        /// Every state caps limits at "250/500". Combined single limits are mapped to split limits,
        /// for example "300 CSL" becomes "250/500". Unknown input returns "".
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "25/50";
                        case "10/20": return "25/50";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "250/500";
                        case "50 CSL": return "50/100";
                        case "100 CSL": return "100/300";
                        case "300 CSL": return "250/500";
                        case "500 CSL": return "250/500";
                        default: return "";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        // Only this table maps "No Coverage" to "None" for bodily injury. The UM
                        // and property damage rules above check for that value.
                        case "No Coverage": return "None";
                        case "10/20": return "10/20";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "250/500";
                        case "50 CSL": return "50/100";
                        case "100 CSL": return "100/300";
                        case "300 CSL": return "250/500";
                        case "500 CSL": return "250/500";
                        default: return "";
                    }
            }
        }

        // Mapped as Site_BristolWest_Auto's GetPropertyDamage does.
        /// <summary>
        /// Property damage is chosen from the submitted amount together with the bodily injury
        /// choice already stored in bodilyInjury, so GetBodilyInjury's result must be in place
        /// first. The output is the portal's amount in thousands, such as "25" or "100".
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        // Low submitted amounts are raised to match the bodily injury tier. For
                        // example, "10000" with bodilyInjury "100/300" gives "50", and with
                        // "250/500" it gives "100".
                        case "State Minimum":
                        case "10000":
                        case "15000":
                        case "25000":
                            if (bodilyInjury == "25/50" || bodilyInjury == "50/100") return "25";
                            if (bodilyInjury == "100/300") return "50";
                            return "100";
                        // "50000" is lowered to "25" when bodilyInjury is "25/50" and raised to
                        // "100" when it is "250/500". Every other case gives "50".
                        case "50000":
                            if (bodilyInjury == "25/50") return "25";
                            if (bodilyInjury == "250/500") return "100";
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            if (bodilyInjury == "25/50") return "25";
                            if (bodilyInjury == "50/100") return "50";
                            return "100";
                        // Any unlisted amount in SC and AL falls back to "25", the lowest value
                        // this table returns.
                        default:
                            return "25";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        // FL allows "10" only when bodilyInjury is "None", "10/20" or "25/50".
                        // Higher bodily injury tiers raise it to "25".
                        case "State Minimum":
                        case "10000":
                            if (bodilyInjury == "None" || bodilyInjury == "10/20" || bodilyInjury == "25/50") return "10";
                            return "25";
                        case "15000":
                        case "25000":
                            if (bodilyInjury != "250/500") return "25";
                            return "100";
                        // Under FL rules "50000" gives "25" when bodilyInjury is "None" or
                        // "10/20", "100" when it is "250/500", and "50" otherwise.
                        case "50000":
                            if (bodilyInjury == "250/500") return "100";
                            if (bodilyInjury == "None" || bodilyInjury == "10/20") return "25";
                            return "50";
                        // High amounts are cut to "50" when bodilyInjury is "10/20" or "25/50".
                        // Otherwise, including "None", they give "100".
                        case "100000":
                        case "250000":
                        case "500000":
                            if (bodilyInjury == "10/20" || bodilyInjury == "25/50") return "50";
                            return "100";
                        // Any unlisted amount in FL and other states falls back to "10".
                        default:
                            return "10";
                    }
            }
        }

        // Mapped as Site_BristolWest_Auto's GetUninsuredMotorist does.
        /// <summary>
        /// Uninsured motorist limits depend on the garage state and, in SC, on the bodily injury
        /// choice. bodilyInjury is compared against portal values such as "25/50" and "100/300", so
        /// it must already hold a portal-form value before this runs. If it is still empty, SC
        /// falls through to the uncapped default table.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    // In SC the UM limit is held at or below the chosen bodily injury limit. For
                    // example, with bodilyInjury "50/100" and a submitted "250/500", the result is
                    // "50/100". With bodilyInjury "25/50", every input gives "25/50".
                    switch (bodilyInjury)
                    {
                        case "25/50": return "25/50";
                        case "50/100":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "50/100";
                                case "250/500": return "50/100";
                                case "500/500": return "50/100";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "50/100";
                                case "500 CSL": return "50/100";
                                default: return "";
                            }
                        case "100/300":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "100/300";
                                case "500/500": return "100/300";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "100/300";
                                default: return "";
                            }
                        // This table covers SC with bodilyInjury "250/500" or any value not listed
                        // above. Limits pass through up to "250/500", and "No Coverage" is still
                        // raised to "25/50", because this table has no "None" result.
                        default:
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "250/500";
                                case "500/500": return "250/500";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "250/500";
                                default: return "";
                            }
                    }
                // Unlike SC, AL allows "None" for UM, and its highest UM result is "100/300"
                // whatever bodily injury was chosen.
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "10/20": return "25/50";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
                // FL and every unlisted state share this table. Only this table keeps "10/20";
                // everywhere else "10/20" is raised to "25/50".
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "10/20": return "10/20";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
            }
        }

        // Mapped as Site_BristolWest_Auto's GetUninsuredMotoristPropertyDamage does.
        /// <summary>
        /// UM property damage is keyed only on bodilyInjury. The state switch above changes
        /// nothing, so every state gets the same answer, and bodilyInjury has to be set before this
        /// is called. An unknown or empty Submitted value always yields "25".
        /// </summary>
        private string GetUninsuredMotoristPropertyDamage(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    break;
                case "AL":
                    break;
                case "FL":
                    break;
            }
            switch (bodilyInjury)
            {
                // With bodilyInjury "25/50" the result is always "25", whatever amount was
                // submitted.
                case "25/50":
                    return "25";
                case "50/100":
                    // The result is capped at "50" here. For example, a submitted "100000" gives
                    // "50" under "50/100" but "100" under "100/300".
                    switch (Submitted)
                    {
                        case "7500": return "25";
                        case "10000": return "25";
                        case "15000": return "25";
                        case "20000": return "25";
                        case "25000": return "25";
                        case "50000": return "50";
                        case "100000": return "50";
                        case "200000": return "50";
                        default: return "25";
                    }
                case "100/300":
                case "250/500":
                default:
                    switch (Submitted)
                    {
                        case "7500": return "25";
                        case "10000": return "25";
                        case "15000": return "25";
                        case "20000": return "25";
                        case "25000": return "25";
                        case "50000": return "50";
                        case "100000": return "100";
                        case "200000": return "100";
                        default: return "25";
                    }
            }
        }

        // Mapped as Site_BristolWest_Auto's GetComprehensive does.
        /// <summary>
        /// The state switch changes nothing, so every state uses one comprehensive table.
        /// Deductibles below 100 are raised to "100", and "200" is raised to "250".
        /// </summary>
        public string GetComprehensive(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    break;
                case "AL":
                    break;
                case "FL":
                    break;
            }
            switch (Submitted)
            {
                case "No Coverage": return "None";
                case "0":
                case "50":
                case "100": return "100";
                case "200":
                case "250": return "250";
                case "500": return "500";
                case "1000": return "1000";
                default: return "";
            }
        }

        // Mapped as Site_BristolWest_Auto's GetCollision does.
        /// <summary>
        /// Collision deductibles above 1000 map differently by state. "2500" and "5000" become
        /// "1000" in SC, "2000" in AL, and "2500" in FL and other states.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        case "1000":
                        case "2500":
                        case "5000": return "1000";
                        default: return "";
                    }
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2500":
                        case "5000": return "2000";
                        default: return "";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2500":
                        case "5000": return "2500";
                        default: return "";
                    }
            }
        }

        // Mapped as Site_BristolWest_Auto's GetTowing does.
        /// <summary>
        /// SC and AL cap towing at "75", while FL and other states offer only "50", so "25" and
        /// everything above it become "50" there.
        /// </summary>
        private string GetTowing(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "AL":
                case "SC":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "25": return "50";
                        case "50": return "50";
                        case "75": return "75";
                        case "100": return "75";
                        case "200": return "75";
                        case "Unlimited": return "75";
                        default: return "None";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "25": return "50";
                        case "50": return "50";
                        case "75": return "50";
                        case "100": return "50";
                        case "200": return "50";
                        case "Unlimited": return "50";
                        default: return "None";
                    }
            }                
        }

        // Mapped as Site_BristolWest_Auto's GetRental does.
        /// <summary>
        /// AL has no "20" rental option, so "20/600" is raised to "30" there. Every state tops out
        /// at "40". An unknown answer gives "None", not "".
        /// </summary>
        private string GetRental(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "20/600": return "30";
                        case "30/900": return "30";
                        case "40/1200": return "40";
                        case "50/1500": return "40";
                        default: return "None";
                    }
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "20/600": return "20";
                        case "30/900": return "30";
                        case "40/1200": return "40";
                        case "50/1500": return "40";
                        default: return "None";
                    }
            } 
        }

        // Mapped as Site_BristolWest_Auto's GetPIPDeductible does.
        /// <summary>
        /// The "+ Rel" variants share the plain deductible amount, because the portal has only the
        /// amount.
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return ""; // An empty mapping means that this item is excluded from the output file
                case "0": return "0";
                case "250":
                case "250 + Rel": return "250";
                case "500":
                case "500 + Rel": return "500";
                case "1000":
                case "1000 + Rel": return "1000";
                default: return "";
            }
        }

        // Mapped as Site_Mercury_Auto's GetPIPCoverage does.
        /// <summary>
        /// Maps the PIP answer to a limit label. "25000" maps to "$10,000", the highest limit
        /// offered here, and any unlisted value gives an empty string.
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
            return "";
        }

        // Mapped as Site_BristolWest_Auto's GetMedicalPayment does.
        private string GetMedicalPayment(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        case "None": return "None";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2000": return "2000";
                        // 2500 has no matching site option and is rounded up to 5000; higher
                        // amounts are capped at 10000 in AL and SC.
                        case "2500": return "5000";
                        case "5000": return "5000";
                        case "10000": return "10000";
                        case "15000": return "10000";
                        case "25000": return "10000";
                        case "50000": return "10000";
                        case "100000": return "10000";
                        default: return "";
                    }
                // Other states offer at most 5000, so every larger amount maps to 5000, and
                // "100000" is not listed here, so it returns "".
                default:
                    switch (Submitted)
                    {
                        case "None": return "None";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2000": return "2000";
                        case "2500": return "5000";
                        case "5000": return "5000";
                        case "10000": return "5000";
                        case "15000": return "5000";
                        case "25000": return "5000";
                        case "50000": return "5000";
                        default: return "";
                    }
            }
        }

        // Mapped as Site_Safeco_Auto's GetCurrentlyInsured does.
        /// <summary>
        /// Lapsed coverage gives the cancelled/lapsed entry; empty and unknown values give "did not
        /// own a vehicle".
        /// </summary>
        string GetCurrentlyInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "Continuous Insurance - 6+ months":
                    return "Currently Insured";
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                case "More than 30 days lapse in last 6 months":
                    return "No Insurance - Cancelled or Lapsed";
                case "":
                    return "No Insurance - Did Not Own a Vehicle";
                default:
                    return "No Insurance - Did Not Own a Vehicle";
            }
        }

        /// <summary>
        /// Continuous insurance and years with the current carrier fill in for each other, so both
        /// take the same years bands.
        /// </summary>
        string GetContinuousInsurance(string Submitted)
        {
            return GetYearsWithCurrentCarrier(Submitted);
        }

        // Mapped as Site_Progressive_Auto's GetYearsWithCurrentCarrier does.
        string GetYearsWithCurrentCarrier(string Submitted)
        {
            // Convert.ToInt32 throws FormatException on text that is not numeric, such as "2.5" or
            // "two". Blank input skips the conversion and means less than a year.
            int years = String.IsNullOrWhiteSpace(Submitted) ? 0 : Convert.ToInt32(Submitted);
            if (String.IsNullOrWhiteSpace(Submitted))
                return "Less than 1 year";
            else if (years < 1)
                return "Less than 1 year";
            else if (years >= 1 && years < 3)
                return "At least 1 year but less than 3 years";
            else if (years >= 3 && years < 5)
                return "At least 3 years but less than 5 years";
            else if (years >= 5)
                return "5 years or more";
            else
                return "";
        }

        // Mapped as Site_NationalGeneral_Auto's GetVehicleUse does.
        /// <summary>
        /// Gets the vehicle use.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetVehicleUse(string Submitted)
        {
            // Farming counts as business use. Commuting, school and unknown uses map to
            // "Pleasure/Commute".
            switch (Submitted)
            {
                case "Business":
                case "Farming":
                    return "Business";
                case "Pleasure":
                case "To Work":
                case "To School":
                    return "Pleasure/Commute";
                default:
                    return "Pleasure/Commute";
            }
        }

        // Mapped as Site_BristolWest_Auto's GetOwnershipStatus does.
        /// <summary>
        /// Any answer containing "Lease" counts as leased. The check is case-sensitive, so "lease"
        /// in lower case gives "Never been leased".
        /// </summary>
        private string GetOwnershipStatus(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("Lease")) return "Current/Prior lease";
            else return "Never been leased";
        }

        // Mapped as Site_NationalGeneral_Auto's GetLengthOfOwnership does.
        /// <summary>
        /// Gets the length of ownership.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetLengthOfOwnership(string Submitted)
        {
            // Ownership of up to 2 years collapses to one bucket, and "5 or more years" maps to
            // the 5 to 8 year option. Unknown input maps to 2 to 5 years.
            switch (Submitted)
            {
                case "Less than 6 months":
                case "6 months to 1 year":
                case "1 to 2 years":
                    return "2 years or less";
                case "2 to 5 years":
                    return ">2 years and <=5 years";
                case "5 or more years":
                    return ">5 years and <=8 years";
                default:
                    return ">2 years and <=5 years";
            }
        }

        // Mapped as Site_BristolWest_Auto's GetMaritalStatus does.
        public string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Single";
                case "Divorced": return "Single";
                // Separated applicants are rated as Married; widowed, divorced and unknown values
                // fall back to Single.
                case "Separated": return "Married";
                case "Domestic Partner": return "Domestic Partner";
                default: return "Single";
            }
        }

        // Mapped as Site_AutoOwners_Auto's GetRelationship does.
        /// <summary>
        /// The named insured is reported as "Other", the same label used for employees and unknown
        /// values. A parent counts as a resident relative, and a domestic partner becomes an
        /// unrelated named insured.
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    return "Other";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Resident Relative";
                case "Relative":
                    return "Resident Relative";
                case "Domestic Partner":
                    return "Unrelated Named Insured";
                case "Employee":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        // Mapped as Site_NationalGeneral_Auto's GetOccupation does.
        public string GetOccupation(string Submitted)
        {
            switch (Submitted)
            {
                case "Student": return "Student";
                case "Government/Military": return "Government";
                case "Homemaker/House person":
                case "Homemaker":
                case "Retired":
                case "Disabled":
                case "Unemployed":
                case "Agriculture/Forestry/Fishing":
                case "Farming/Forestry":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Finance/Banking":
                case "Business/Sales/Office":
                case "Sales":
                case "Manager":
                case "Retail Clerk":
                case "Office/Clerical Worker":
                case "Construction/Energy Trades":
                case "Construction Mining":
                case "Education/Library":
                case "Education":
                case "Engineer/Architect/Science/Math":
                case "Technical/Engineer/Science/Research":
                case "Information Technology":
                case "Technical/Enginer":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Police/Public Safety/Military":
                case "Legal":
                case "Maintenance/Repair/Housekeeping":
                case "Maintenance Repair":
                case "Manufacturing/Production":
                case "Manufacturing Worker":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Healthcare":
                case "Restaurant/Hotel Services":
                case "Restaurant/Hotel Service":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                case "Transporation/Driver":
                case "Other": return "Other";
                default: return "Other";
            }
        }

        // Mapped as Site_BristolWest_Auto's GetDriverViolation does.
        /// <summary>
        /// Speeding is split at 15 MPH to fit the portal's two speeding choices. Serious offences
        /// collapse to "Major Violation". Any unlisted or empty description is sent as "Minor
        /// Violation".
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "At-Fault Accident";
                case "Accident - Not At Fault":
                    return "Not-At-Fault Accident";
                case "Comprehensive Claim < $1000":
                    return "Comprehensive Claim < = $1,000";
                case "Comprehensive Claim > $1000":
                    return "Comprehensive Claim > $1,000";
                case "Driving Under The Influence":
                    return "Driving Under the Influence";
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "Speeding <=15 MPH";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    return "Speeding";
                case "Careless/Reckless driving":
                case "Drag Racing":
                case "Driving With A Suspended/Revoked License":
                case "Leave Scene of Accident":
                case "Open Container":
                case "Vehicular Manslaughter":
                case "Other Major Violations":
                case "Felony Involving a Motor Vehicle":
                    return "Major Violation";
                case "Accident - No Fault Established":
                case "Carpool violation":
                case "Failure to stop for a school bus":
                case "Improper child restraint":
                case "Improper Passing":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Failure To Report Accident":
                case "Following Too Closely":
                case "Improper Turn":
                case "Seat belt violation":
                case "Unsafe vehicle/equipment":
                case "Wrong way/wrong lane":
                case "Other Minor Violation":
                default:
                    return "Minor Violation";
            }
        }

        // No sibling carrier has the translators below: the lead's value is passed through.
        private string GetPIPDeductibleAppl(string Submitted)
        {
            return Submitted;
        }

        private string GetAdditionalPIP(string Submitted)
        {
            return Submitted;
        }

        private string GetPIPMedicalCoverage(string Submitted)
        {
            return Submitted;
        }

        private string GetPriorLimits(string Submitted)
        {
            return Submitted;
        }

        private string GetDaysLapsed(string Submitted)
        {
            return Submitted;
        }
    }
}
