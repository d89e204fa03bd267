/*
 * Translates intake answers held in client and ho into the exact option labels the quoting site's
 * form fields expect. Most members are pure mappers from a submitted string to a site label, while
 * a few also write shared fields of the partial class: co-applicant values, the deductible
 * strings, the claim summaries and the HO3, HO4, HO6, HO8 and DP3 form flags. GetFormType raises
 * those flags, and CompareAOPWindHail, CompareAOPHurricane and GetMonthsOwnerOccupied read them,
 * so it has to run before them. Each switch compares whole strings with case-sensitive ordinal
 * equality. A null or unmatched input falls to the default branch, and that is how most mappers
 * supply a fallback label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the coApp fields only when at least one of the six co-applicant answers is
        /// non-blank; if all six are blank, addCoApp and pqMessages are left untouched. Once
        /// triggered, all six become required and are checked in a fixed order: first name, last
        /// name, marital status, relationship, date of birth, gender. The first blank one clears
        /// addCoApp, appends its message to pqMessages and ends the method. Fields assigned before
        /// that point keep their values, so a later step should test addCoApp rather than look at
        /// those fields.
        /// </summary>
        void SetCoAppFields()                                                     // COAPP FIELDS
        {
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst)
                || !string.IsNullOrWhiteSpace(client.CoApplicantNameLast)
                || !string.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus)
                || !string.IsNullOrWhiteSpace(client.CoApplicantRelationship)
                || !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth)
                || !string.IsNullOrWhiteSpace(client.CoApplicantGender))
            {
                // The flag is raised before validation begins, and every failure path below lowers
                // it again.
                addCoApp = true;
                // Middle name and suffix are optional, so they are set before the required checks
                // and no blank value can reject the co-applicant.
                coAppNameMiddle = CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameMiddle);
                coAppNameSuffix = GetSuffix(client.CoApplicantNameSuffix);
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                    coAppNameFirst = CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameFirst);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: First Name";
                    return;
                }

                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                    coAppNameLast = CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameLast);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: Last Name";
                    return;
                }

                if (!string.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus))
                    coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: Marital Name";
                    return;
                }
                if (!string.IsNullOrWhiteSpace(client.CoApplicantRelationship))
                    coAppRelationship = GetRelationshipToInsured(client.CoApplicantRelationship);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: Relationship";
                    return;
                }
                if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    coAppDateOfBirth = CF.DateWithSlash224(client.CoApplicantDateOfBirth);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: Date of Birth";
                    return;
                }

                // Gender is the last check, so its failure branch has nothing left to skip and
                // needs no early return.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantGender))
                    coAppGender = GetGender(client.CoApplicantGender);
                else
                {
                    addCoApp = false;
                    pqMessages += "Missing Required field to add CoApp: Gender";
                }
            }
        }
        /// <summary>
        /// Returns true when the plumbing material counts as ineligible: Galvanized, PEX and
        /// Polybutylene. Copper, PVC and any unlisted value, null included, return false.
        /// </summary>
        bool GetIneligiblePlumbing(string Submitted)
         {
             switch (Submitted){
                 case "Copper": return false;
                 case "Galvanized": return true;
                 case "PEX": return true;
                 case "Polybutylene": return true;
                 case "PVC": return false;
                 default: return false;
             }
         }

         /// <summary>
         /// Returns true only for Fuses and Knob and Tube wiring. Circuit Breakers, any other text
         /// and null return false.
         /// </summary>
         bool GetIneligibleElectric(string Submitted)
         {
             switch (Submitted){
                 case "Circuit Breakers": return false;
                 case "Fuses": return true;
                 case "Knob and Tube": return true;
                 default: return false;
             }
         }

         /// <summary>
         /// Every count from 3 up to "9+" falls into the site's largest band, "3-4 units". Unknown
         /// text falls back to "1 unit".
         /// </summary>
         string GetUnitsInFirewall(string Submitted)
         {
             switch (Submitted){
                 case "1": return "1 unit";
                 case "2": return "2 units";
                 case "3": case "4": case "5": case "6": case "7": case "8": case "9+": return "3-4 units";
                 default: return "1 unit";
             }
         }

         /// <summary>
         /// Turns two-digit codes "01" through "10" into "Grade N"; "07" becomes "Grade 7". Codes
         /// 98 and 99 and any other value give an empty string, so no grade is chosen on the form.
         /// </summary>
         string GetBCEG(string Submitted)
         {
             switch (Submitted)
             {
                 case "01": return "Grade 1";
                 case "02": return "Grade 2";
                 case "03": return "Grade 3";
                 case "04": return "Grade 4";
                 case "05": return "Grade 5";
                 case "06": return "Grade 6";
                 case "07": return "Grade 7";
                 case "08": return "Grade 8";
                 case "09": return "Grade 9";
                 case "10": return "Grade 10";
                 case "98": case "99": default: return "";
             }
         }

        /// <summary>
        /// Returns the same acreage band every time, whatever the property data says.
        /// </summary>
        string GetPropertyAcreageSize() { return "0 - 10"; }

        /// <summary>
        /// A South Carolina first-time buyer takes priority over a lapse. The ho.State check comes
        /// first, so with State "SC", priorLiabilityLimits "First Time Home Buyer" and lapse "Yes",
        /// the result is "First Time Home Buyer". Otherwise a lapse of "yes" in any letter case
        /// gives "Lapse in Coverage", and everything else passes currentCarrier through.
        /// </summary>
        string GetPriorCarrier(string currentCarrier, string lapse, string currentlyInsured, string priorLiabilityLimits)
        {
            if (ho.State == "SC")
            {
                if (priorLiabilityLimits == "First Time Home Buyer") return "First Time Home Buyer";
            }
            // lapse is dereferenced here, so callers must pass a non-null string.
            if (lapse.ToUpper() == "YES") return "Lapse in Coverage";
            return currentCarrier;
        }

        /// <summary>
        /// Keeps the submitted carrier only when the option chosen on the site contains it as a
        /// case-sensitive substring. With submitted "Acme" and option "Acme Mutual" it returns
        /// "Acme". A blank option or no match gives an empty string.
        /// </summary>
        string GetPriorCarrierFromSiteMatch(string submittedCurrentCarrier, string selectedSiteOption)
        {
            if (string.IsNullOrWhiteSpace(selectedSiteOption) || !selectedSiteOption.Contains(submittedCurrentCarrier)) return "";
            return submittedCurrentCarrier;
        }


        /// <summary>
        /// Small and mid-size inground pools, attached or detached, both map to the 300-600 sq ft
        /// option, and large pools map to the large option. Texas uses different label text, so the
        /// ho.State check picks which spelling to return. Empty text, "None" and unlisted values
        /// all give "None".
        /// </summary>
        string GetPool(string Submitted)
         {
             switch (Submitted)
             {
                 case "": case "None": return "None";
                 case "Inground - small < 300 sq. ft.": case "Inground - 300 - 600 sq. ft.": case "Inground - small < 300 sq. ft. - Detached": case "Inground - 300 - 600 sq. ft. - Detached":
                     if (ho.State == "TX") return "Inground 300-600 sq ft"; return "Inground - 300 - 600 sq. ft.";
                 case "Inground - large > 600 sq. ft.": case "Inground - large > 600 sq. ft. - Detached":
                     if (ho.State == "TX") return "Inground Large > 600 sq ft"; return "Inground - large > 600 sq. ft.";
                 case "Above Ground": case "Above Ground - Detached": return "Above Ground";
                 default: return "None";
             }
         }

         /// <summary>
         /// Heights of 10 and 12 feet both map to the 10-foot option. Any other value, including
         /// null, defaults to 8-foot walls.
         /// </summary>
         string GetWallHeight(string Submitted)
         {
             switch (Submitted) 
             {
                 case "8": return "8' High Walls"; case "9": return "9' High Walls"; case "10": case "12": return "10' High Walls";default: return "8' High Walls";
             }
         }

         /// <summary>
         /// Counts whole months between the submitted month and year and today, then puts the
         /// result in one of three bands. With submitted month 11 of last year and current month 3,
         /// the count is 1*12 + (3 - 11) = 4, which gives "More than 2 months but less than 1
         /// year". A blank month or year skips the calculation and returns the longest band.
         /// </summary>
         string GetYearsAtAddress(string lastMonth, string lastYear)
        {
            if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear)) return "1 year or more";            
            // Any conversion that throws, for example on non-numeric text, is caught, and the
            // longest band is returned.
            try
            {
                int submittedMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth)); 
                int submittedYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                int currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                int currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
                int yearCompleteMonths = ((currentYear - submittedYear) * 12 + (currentMonth - submittedMonth));

                // A zero or negative count, from a future move-in date, also lands in the shortest
                // band.
                if (yearCompleteMonths <= 2) return  "2 months or less";
                else if (yearCompleteMonths < 12) return "More than 2 months but less than 1 year";
                else return "1 year or more";
            }
            catch { return "1 year or more"; }
        }
        /// <summary>
        /// Same month arithmetic as GetYearsAtAddress, but with the DP3 bands: under 12 months, 12
        /// to 23, and 24 or more. Thirteen months gives "1 Year". Blank input or a conversion error
        /// gives "2 or more years".
        /// </summary>
        string GetYearsAtAddressDP3(string lastMonth, string lastYear)
        {
            if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear)) return "2 or more years";
            try
            {
                int submittedMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                int submittedYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                int currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                int currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
                int yearCompleteMonths = ((currentYear - submittedYear) * 12 + (currentMonth - submittedMonth));

                if (yearCompleteMonths < 12) return "0-11 Months";
                else if (yearCompleteMonths < 24) return "1 Year";
                else return "2 or more years";
            }
            catch { return "2 or more years"; }
        }

         /// <summary>
         /// Collapses the intake industry list into the site's smaller list, so several inputs
         /// share one label. Disabled becomes Unemployed, Information Technology and Engineer both
         /// become the technical label, and Student, Insurance and Art become Other. Unknown text
         /// and null also give "Other".
         /// </summary>
         string GetIndustry(string Submitted)
         {
             switch (Submitted){
                 case "Homemaker/House person": return "Homemaker";
                 case "Retired": return "Retired";
                 case "Disabled": case "Unemployed": return "Unemployed";
                 case "Agriculture/Forestry/Fishing": case "Farming/Forestry": return "Farming/Forestry";
                 case "Art/Design/Media": return "Other";
                 case "Banking/Finance/Real Estate": return "Finance/Banking";
                 case "Business/Sales/Office": return "Office/Clerical Worker";
                 case "Construction/Energy Trades": return "Construction Mining";
                 case "Education/Library": return "Education";
                 case "Engineer/Architect/Science/Math": return "Technical/Engineer/Science/Research";
                 case "Government/Military": return "Military";
                 case "Information Technology": return "Technical/Engineer/Science/Research";
                 case "Insurance": return "Other";
                 case "Legal/Law Enforcement/Security": return "Legal";
                 case "Maintenance/Repair/Housekeeping": return "Maintenance Repair";
                 case "Manufacturing/Production": return "Manufacturing Worker";
                 case "Medical/Social Services/Religion": return "Healthcare";
                 case "Personal Care/Service": return "Personal Care/Service";
                 case "Restaurant/Hotel Services": return "Restaurant/Hotel Service";
                 case "Sports/Recreation": case "Student": return "Other";
                 case "Travel/Transportation/Warehousing": return "Transportation/Driver";
                 case "Other": default: return "Other";
             }
         }

        /// <summary>
        /// The result depends only on ho.FoundationType: "Basement" returns "Basement" and any
        /// other value returns "No Basement".
        /// </summary>
        string GetElevationDifference(string Submitted)
        {
            if (ho.FoundationType == "Basement") return "Basement";
            return "No Basement";
        }

        /// <summary>
        /// Raises Coverage A to a floor that depends on county. The floor is 200000 in Miami-dade,
        /// Broward and Palm Beach and 100000 everywhere else. In Broward, "150,000" becomes
        /// "200000"; a value at or above the floor comes back as the original string, formatting
        /// included. The county names must match exactly, including the casing of "Miami-dade".
        /// </summary>
        string GetIncreasedCoverageA(string coverageA)
        {
            if (ho.County == "Miami-dade" || ho.County == "Broward" || ho.County == "Palm Beach")
            {
                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA)) < 200000) return "200000";
            }
            else
            {
                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA)) < 100000) return "100000";
            }
            return coverageA;
        }

        /// <summary>
        /// Picks the AOP and wind/hail deductible pair through CF.GetBestAOPWindCombo and rewrites
        /// both fields as site labels. Values of one character are percentages, and longer values
        /// are dollar amounts. A tuple of ("1000", "2") becomes aopDeductible "$1,000" and
        /// windHailDeductible "2%", and outside HO6 that becomes "2% Cov A". HO4, HO6 and the
        /// coverage fields must be set before this runs.
        /// </summary>
        void CompareAOPWindHail()
        {
            double[] aopDeductibleArray;
            // HO6 offers a 3% step that the other forms do not, and the same list serves as the
            // candidates for both AOP and wind/hail.
            if (HO6) aopDeductibleArray = new double[] { 500, 1000, 2500, 1, 2, 3, 5 };
            else aopDeductibleArray = new double[] { 500, 1000, 2500, 1, 2, 5 };

            string compare;
            // Renters and condo forms base the comparison on contents coverage (C), and the other
            // forms base it on dwelling coverage (A).
            if (HO6 || HO4) compare = coverageC;
            else compare = coverageA;


            System.Tuple<string, string> tuple = CF.GetBestAOPWindCombo(aopDeductibleArray, aopDeductibleArray,
                compare, aopDeductible, windHailDeductible);

            // Amounts in the list are at least three digits and percentages are one digit, so
            // length alone separates the two.
            if (tuple.Item1.ToString().Length <= 1) aopDeductible = tuple.Item1.ToString() + "%";
            else aopDeductible = "$" + tuple.Item1.ToString();
            // Renters forms show the $500 AOP option with an "(Included)" suffix.
            if (aopDeductible == "$500" && HO4) aopDeductible = "$500 (Included)";
            if (!HO4)
            {
                if (aopDeductible == "$500 (Included)") aopDeductible = "$500";
                else if (aopDeductible == "$1000" || aopDeductible == "$2500") aopDeductible = aopDeductible.Insert(2, ",");
            }

            if (tuple.Item2.ToString().Length <= 1) { windHailDeductible = tuple.Item2.ToString() + "%"; }
            else
            {
                windHailDeductible = "$" + tuple.Item2.ToString();
                // Any dollar label of five or more characters gets the comma; "$500" has four
                // characters and stays as it is.
                if (windHailDeductible.Length > 4) windHailDeductible = windHailDeductible.Insert(2, ",");
            }


            // Outside condo forms, percentage deductibles are labelled as a share of Coverage A.
            if (!HO6)
            {
                if (aopDeductible.Contains("%")) aopDeductible += " Cov A";
                if (windHailDeductible.Contains("%")) windHailDeductible += " Cov A";
            }
        }

        /// <summary>
        /// Works like CompareAOPWindHail but pairs the AOP deductible with the hurricane
        /// deductible. AOP candidates are dollar amounts only. Hurricane candidates are dollar
        /// amounts for HO6 and a mix of $500, $1000 and 2%, 5% or 10% for the other forms.
        /// </summary>
        void CompareAOPHurricane()
        {
            double[] aopDeductibleArray = new double[] { 500, 1000, 2500, 5000 };
            double[] hurrDeductibleArray;
            if (HO6) hurrDeductibleArray = new double[] { 500, 1000, 2500, 5000 };
            else hurrDeductibleArray = new double[] { 500, 1000, 2, 5, 10 };

            string compare;
            if (HO6 || HO4) compare = coverageC;
            else compare = coverageA;

            System.Tuple<string, string> tuple = CF.GetBestAOPWindCombo(aopDeductibleArray, hurrDeductibleArray,compare, aopDeductible, hurricaneDeductible);

            if (tuple.Item1.ToString().Length <= 1) aopDeductible = tuple.Item1.ToString() + "%"; else aopDeductible = "$" + tuple.Item1.ToString();
            if (aopDeductible == "$500" && HO4) aopDeductible = "$500 (Included)";
            if (!HO4)
            {
                if (aopDeductible == "$500 (Included)") aopDeductible = "$500";
                else if (aopDeductible == "$1000" || aopDeductible == "$2500") aopDeductible = aopDeductible.Insert(2, ",");
            }

            // The limit here is two characters, not one, because the 10% hurricane option has two
            // digits. A value of "10" becomes "10%", and outside HO6 that becomes "10% Cov A".
            if (tuple.Item2.ToString().Length <= 2) { hurricaneDeductible = tuple.Item2.ToString() + "%"; }
            else
            {
                hurricaneDeductible = "$" + tuple.Item2.ToString();
                if (hurricaneDeductible.Length > 4) hurricaneDeductible = hurricaneDeductible.Insert(2, ",");
            }


            if (!HO6)
            {
                if (aopDeductible.Contains("%")) aopDeductible += " Cov A";
                if (hurricaneDeductible.Contains("%")) hurricaneDeductible += " Cov A";
            }
        }

        /// <summary>
        /// Chooses one of three label sets and accepts either a month count of 0 to 12 or one of
        /// the intake range texts. A DP form used as a rental gets the "(Rented)" labels, any other
        /// DP3 quote gets "(Not Rented)", and everything else gets the plain month labels. The
        /// rental check comes first, so a DP3 rental gets "(Rented)". With "6" on a DP rental, the
        /// result is "4 or more (Rented)". Unknown text falls to the top band of whichever set
        /// applies.
        /// </summary>
        string GetMonthsOwnerOccupied(string Submitted)
         {
            if (ho.FormType.Contains("DP") && ho.UsageType == "Rental")
            {
                switch (Submitted)
                {
                    case "0": case "1": case "2": case "3":
                        return "0-3";
                    case "4": case "5": case "6": case "7": case "8":
                        return "4 or more (Rented)";
                    case "9": case "10": case "11": case "12":
                        return "9 or more (Rented)";
                    case "9 months or more": return "9 or more (Rented)";
                    case "4 - 8 months": return "4 or more (Rented)";
                    case "0 - 3 months": return "0-3";
                    default: return "9 or more (Rented)";
                }
            }
            if(DP3)
            {
                switch (Submitted)
                {
                    case "0": case "1": case "2": case "3":
                        return "0-3";
                    case "4": case "5": case "6": case "7": case "8":
                        return "4 or more (Not Rented)";
                    case "9": case "10": case "11": case "12":
                        return "9 or more (Not Rented)";
                    case "9 months or more": return "9 or more (Not Rented)";
                    case "4 - 8 months": return "4 or more (Not Rented)";
                    case "0 - 3 months": return "0-3";
                    default: return "9 or more (Not Rented)";
                }
            }
            switch (Submitted)
             {
                 case "0": case "1": case "2": case "3":
                     return "0-3 months";
                 case "4": case "5": case "6": case "7": case "8":
                     return "4-8 months";
                 case "9": case "10": case "11": case "12":
                     return "9 months or more";
                 case "9 months or more": return "9 months or more";
                 case "4 - 8 months": return "4-8 months";
                 case "0 - 3 months": return "0-3 months";
                 default: return "9 months or more";
             }
         }

        /// <summary>
        /// Produces a single month count for DP3. Numeric input from "0" to "12" passes through
        /// unchanged. Each range text becomes one value inside its range, so "4 - 8 months" becomes
        /// "6". Anything else becomes "12".
        /// </summary>
        string GetMonthsOwnerOccupiedDP3(string Submitted)
        {
            switch (Submitted)
            {
                case "0": case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9": case "10": case "11": case "12":
                    return Submitted;
                case "9 months or more": return "12";
                case "4 - 8 months": return "6";
                case "0 - 3 months": return "3";
                default: return "12";
            }
        }
        /// <summary>
        /// Rounds a submitted flood deductible up to the next option the site offers. "$1,250"
        /// through "$2,500" become "$2,500", and "$3,000" through "$5,000" become "$5,000". Amounts
        /// must include the dollar sign and comma to match, and unmatched text gives "$1,000".
        /// </summary>
        string GetFloodDeductible(string Submitted)
         {
             switch (Submitted)
             {
                 case "$500": return "$500";
                 case "$1,000": return "$1,000";
                 case "$1,250": case "$1,500": case "$2,000": case "$2,500":
                     return "$2,500";
                 case "$3,000": case "$3,500": case "$4,000": case "$4,500": case "$5,000":
                     return "$5,000";
                 default: return "$1,000";
             }
         }

        /// <summary>
        /// Builds the claim-history fields from the claim list. Claims under 5 years old add to
        /// claimCount, and those under 3 years old are also split into weather claims (Wind, Hail,
        /// Lightning, Hurricane) and non-weather claims. priorLiability, priorFloodClaim and
        /// twoOrMoreClaims are only ever set to true here, so values left from an earlier call stay
        /// set.
        /// </summary>
        void GetClaims(List<EllaNia.Claim> lstClaims)
        {

            int nonWeatherClaimCount = 0, weatherClaimCount = 0, claimCount = 0;
            foreach (var claim in lstClaims)
            {
                // A claim with a blank date is left out of every count, but it can still raise the
                // liability and flood flags below.
                if (!string.IsNullOrWhiteSpace(claim.Date))
                {
                    if (CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 5)
                    {
                        if (CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 3)
                        {
                            if (claim.ClaimDetail != "Wind" && claim.ClaimDetail != "Hail" && claim.ClaimDetail != "Lightning" && claim.ClaimDetail != "Hurricane")
                                nonWeatherClaimCount++;
                            else weatherClaimCount++;
                        }
                        claimCount++;
                    }
                }

                if (!priorLiability && CF.IsClaimPersonalLiability(claim)) priorLiability = true; // default false
                // A flood claim raises the flag whatever its age.
                if (claim.ClaimDetail == "Flood") priorFloodClaim = true;
                // This is tested inside the loop, so the flag goes up as soon as the second claim
                // under 5 years old is counted.
                if (!twoOrMoreClaims && claimCount >= 2) twoOrMoreClaims = true;
            }
            switch (ho.State)
            {
                // Texas has separate buckets from 0 to 5 or more for weather and non-weather
                // claims, so 3 recent hail claims give weatherClaims "3 Claims".
                case "TX":
                    if (nonWeatherClaimCount >= 5) nonWeatherClaims = "5 or More Claims";
                    else if (nonWeatherClaimCount >= 4) nonWeatherClaims = "4 Claims";
                    else if (nonWeatherClaimCount >= 3) nonWeatherClaims = "3 Claims";
                    else if (nonWeatherClaimCount >= 2) nonWeatherClaims = "2 Claims";
                    else if (nonWeatherClaimCount == 1) nonWeatherClaims = "1 Claim";
                    else nonWeatherClaims = "0 Claims";

                    if (weatherClaimCount >= 5) weatherClaims = "5 or More Claims";
                    else if (weatherClaimCount >= 4) weatherClaims = "4 Claims";
                    else if (weatherClaimCount >= 3) weatherClaims = "3 Claims";
                    else if (weatherClaimCount >= 2) weatherClaims = "2 Claims";
                    else if (weatherClaimCount == 1) weatherClaims = "1 Claim";
                    else weatherClaims = "0 Claims";

                    break;
                // All other states, Florida included, use only non-weather buckets topping out at
                // "2 or More", and weatherClaims is left as it was.
                case "FL": default:
                    if (nonWeatherClaimCount >= 2) nonWeatherClaims = "2 or More";
                    else if (nonWeatherClaimCount == 1) nonWeatherClaims = "1 Claim";
                    else nonWeatherClaims = "0 Claims";
                    break;
            }

            // The years label comes from the age of the first claim in the list, not from the
            // claim that was counted. An age of 3 or 4 gets its own label, and any other age gives
            // "5 or More Years".
            if (nonWeatherClaimCount > 0)
            {
                switch (CF.GetYearsDifferenceFromDate(lstClaims[0].Date, false, false))
                {
                    case 3: nonWeatherClaimsYears = "3 Years"; break;
                    case 4: nonWeatherClaimsYears = "4 Years"; break;
                    default: nonWeatherClaimsYears = "5 or More Years"; break;
                }
            }
        }

        /// <summary>
        /// Uses the same three bands as GetYearsAtAddress, but takes the month count directly. Zero
        /// and negative values fall in the shortest band.
        /// </summary>
        string GetTimeAtCurrentAddress(int months)
        {
            if (months <= 2) return "2 months or less";
            else if (months < 12) return "More than 2 months but less than 1 year";
            else return "1 year or more";
        }

        /// <summary>
        /// Adds up the numeric capacity of every garage and returns the total as text. Capacities
        /// of "2" and "1.5" give "3.5", and an empty list gives "0".
        /// </summary>
        string GetGarageSize(List<Garages>GarList)
        {
            double size = 0;
            foreach (Garages capacity in GarList)
            {
                size += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(capacity.Capacity));
            }
            return size.ToString();    
        }

        /// <summary>
        /// Garage type picks the label family and capacity picks the size. Attached, detached and
        /// built-in types top out at the 3-car label for capacities from 2.5 to 8.5, and carport
        /// types top out at the 2-car label for capacities from 1.5 to 6. Any capacity outside the
        /// listed strings, "9" for example, leaves the inner switch and the method returns "None".
        /// </summary>
        string GetGarage(string Type, string Capacity)
        {
            switch (Type)
            {
                case "None": return "None";
                // Detached garages, including those with living area above, also map to the
                // "Attached" labels.
                case "Attached": case "Detached": case "Detached w/ Living Area Above":
                    switch (Capacity)
                    {
                        case "0": return "None";
                        case "1": return "1 Car Attached";
                        case "1.5": case "2": return "2 Car Attached";
                        case "2.5": case "3": case "3.5": case "4": case "4.5": case "5": case "5.5": case "6": case "6.5": case "7": case "7.5": case "8": case "8.5":
                            return "3 Car Attached";
                    }
                    break;
                case "Built in":
                    switch (Capacity)
                    {
                        case "0": return "None";
                        case "1": return "1 Car Built-in";
                        case "1.5": case "2": return "2 Car Built-in";
                        case "2.5": case "3": case "3.5": case "4": case "4.5": case "5": case "5.5": case "6": case "6.5": case "7": case "7.5": case "8": case "8.5":
                            return "3 Car Built-in";
                    }
                    break;
                // The carport type names mix "Carport" and "CarPort", and matching is
                // case-sensitive, so each label is recognised only in the spelling shown.
                case "Carport": case "Carport - 1 Wall": case "Carport - 1 Wall-Storage 4x6": case "Carport - 1 Wall-Storage 4x12": case "Carport - 1 Wall-Storage 4x16":
                case "Carport - 1 Wall-Storage 4x20": case "Carport - 2 Wall": case "Carport - 2 Wall-Storage 4x6": case "CarPort - 2 Wall-Storage 4x12":
                case "CarPort - 2 Wall-Storage 4x16": case "CarPort - 2 Wall-Storage 4x20": case "CarPort - 3 Wall": case "CarPort - 3 Wall-Storage 4x6":
                case "CarPort - 3 Wall-Storage 4x12": case "CarPort - 3 Wall-Storage 4x16": case "CarPort - 3 Wall-Storage 4x20":
                    switch (Capacity)
                    {
                        case "0": return "None";
                        case "1": return "1 Car Carport";
                        case "1.5": case "2": case "2.5": case "3": case "3.5": case "4": case "4.5": case "5": case "5.5": case "6":
                            return "2 Car Carport";
                    }
                    break;
            }
            return "None";
        }

        string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual": return "";
                case "Corporation": return "";
                case "Entity": return "";
                case "Estate": return "";
                case "INC": return "";
                case "LLC": return "";
                case "Trust": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Anything other than "Male" or "Female", including null, defaults to "Male".
        /// </summary>
        string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male": return "Male";
                case "Female": return "Female";
                default: return "Male";
            }
        }

        /// <summary>
        /// Roman-numeral suffixes pass through unchanged, and "Sr." and "Jr." lose their trailing
        /// period. Professional suffixes and unknown text give an empty string, so no suffix is
        /// chosen.
        /// </summary>
        string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I": case "II": case "III": case "IV": return Submitted;
                case "Sr.": return "Sr";
                case "Jr.": return "Jr";
                case "Esq.": case "D.D.S.": case "M.D.": case "Ph.D.": default: return "";
            }  
        }

        /// <summary>
        /// The five listed statuses pass through as they are, and any other value becomes "Single".
        /// </summary>
        string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Widowed";
                case "Divorced": return "Divorced";
                case "Separated": return "Separated";
                default: return "Single";
            }
        }

        string GetEducationLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "No High School Diploma": return "";
                case "High School Diploma": return "";
                case "Some College - No Degree": return "";
                case "Vocational/Technical Degree": return "";
                case "Associates Degree": return "";
                case "Bachelors": return "";
                case "Masters": return "";
                case "Phd": return "";
                case "Medical Degree": return "";
                case "Law Degree": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Only Spouse, Child and Parent keep their own label. Every other relationship, empty text
        /// and null become "Other".
        /// </summary>
        string GetRelationshipToInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Other";
                case "Spouse": return "Spouse";
                case "Child": return "Child";
                case "Parent": return "Parent";
                case "Grandchild": case "Grandparent": case "Other Relative": case "Roommate": default: return "Other";
            }    
        }

        string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "";
                case "Very Good": return "";
                case "Average": return "";
                case "Below Average": return "";
                case "Poor": return "";
                default: return "";
            }
        }

        string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed": return "";
                case "Insured Pay Plan": return "";
                case "Insured Full Pay": return "";
                default: return "";
            }
        }

        string GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                // Personal Property
                case "Falling Objects": return "";
                case "Lightning": return "";
                case "Hail": return "";
                case "Wind": return "";
                case "Hurricane": return "";
                case "Earthquake": return "";
                case "Landslide": return "";
                case "Flood": return "";
                case "Tornado": return "";
                case "Sinkhole": return "";
                case "Loss Assessment - Act of God": return "";
                case "Loss Assessment - Non Act of God": return "";

                case "Electrical Fire": return "";
                case "Fireplace Fire": return "";
                case "Heating System Fire": return "";
                case "Woodburning Stove Fire": return "";
                case "Grease Fire": return "";
                case "Smoking, Matches Fire": return "";
                case "Storage of combustible materials Fire": return "";
                case "Off Premises Fire": return "";
                case "Undetermined Fire": return "";

                // Personal Liability
                case "Animal Bite - Bodily Injury": return "";
                case "Animal Related (non-bite) - Bodily Injury": return "";
                case "Fall on Ice and Snow - Bodily Injury": return "";
                case "Fall Inside Home - Bodily Injury": return "";
                case "Fall Outside Home - Bodily Injury": return "";
                case "Sports Related - Bodily Injury": return "";
                case "Other Bodily Injury": return "";
                case "Animal Related - Property Damage": return "";
                case "Sports Related - Property Damage": return "";
                case "Property Damage to Property of Others": return "";

                // Other
                case "Residence Employee Liability": return "";
                case "Additional Dwelling Rented to Others Liability": return "";
                case "Additional Dwelling Maintained by Insured Liability": return "";
                case "Business Pursuits Liability": return "";
                case "Incidental Office Occupancy Liability": return "";
                case "Day Care Liability": return "";
                case "All Terrain Vehicle Liability": return "";
                case "Snowmobile Liability": return "";
                case "Watercraft Liability": return "";

                case "Theft": return "";
                case "Mysterious Disappearance - On Premises": return "";
                case "Mysterious Disappearance - Off Premises": return "";
                case "Plumbing": return "";
                case "Sewer Back-up": return "";
                case "Water Damage": return "";
                case "Credit Card": return "";
                case "Money": return "";
                case "Securities": return "";
                case "Computer": return "";
                case "Refrigerator Contents": return "";
                case "SPP Physical Damage": return "";
                case "Watercraft Physical Damage": return "";
                case "Other Personal Property": return "";

                // Physical Damage
                case "Explosion": return "";
                case "Falling Trees": return "";
                case "Glass": return "";
                case "Smoke": return "";
                case "Vandalism, Riot, Civil Commotion": return "";
                case "Other Physical Damage": return "";

                default: return "";
            }
        }

        /// <summary>
        /// Returns the site's form code and, as a side effect, raises the matching form flag that
        /// later mappers read. HO-3 returns "HB" instead of "HO" when HOB is already set. HO-4 sets
        /// HO4 and returns "RT", and HO-6 sets HO6 and returns "CO". DP-1 returns an empty string
        /// and raises no flag, and unmatched text returns "HO" without setting HO3. Flags are never
        /// cleared here, so a second call with a different form leaves both flags raised.
        /// </summary>
        string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true; if (HOB) return "HB"; return "HO";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true; return "RT";
                case "HO-6: Condo Owners Policy":
                    HO6 = true; return "CO";
                case "HO-8: Actual Cash Value":
                    HO8 = true; return "H8";
                case "DP-1: Dwelling Fire (Basic)": return "";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true; return "DP";
                default: return "HO";
            } 
        }

        /// <summary>
        /// Secondary and seasonal homes share one label. Rental and unknown usage are both sent as
        /// a primary residence.
        /// </summary>
        string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary Residence";  
                case "Secondary": case "Seasonal":
                    return "Secondary/Seasonal Residence";
                case "Rental":default: return "Primary Residence";
            }
        }

        string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily": return "";
                case "Weekly": return "";
                case "Monthly": return "";
                case "Quarterly": return "";
                case "Semi-Annual": return "";
                case "Annual": return "";
                default: return "";
            }
        }

        string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more": return "";
                case "4 - 8 months": return "";
                case "0 - 3 months": return "";
                default: return "";
            }
        }

        string GetMilesToCoast(string Submitted)
        {
            int miles = CF.ConvertStringToInteger(Submitted);
            if (miles > 20) return "";
            else if (miles <= 20 && miles > 15) return "";
            else if (miles <= 15 && miles > 10) return "";
            else if (miles <= 10 && miles > 5) return "";
            else if (miles <= 5 && miles > 1) return "";
            else if (miles <= 1) return "";
            else return "";
        }

        /// <summary>
        /// Age is the current calendar year minus the built year. A YearBuilt of "1990" gives the
        /// current year minus 1990.
        /// </summary>
        int GetAgeOfHomeNum(string YearBuilt)
        {
            int year = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - year;
        }

        /// <summary>
        /// Most dwelling kinds quote as "Home", and Condo quotes as "Condo". An Apartment is split
        /// by ho.UnitsInBuilding: "6" gives "Rent greater than 4 units" and "4" gives "Rent with 4
        /// or less units".
        /// </summary>
        string GetQuoteType(string Submitted)
        {
            try
            {
                // The try block exists for int.Parse: if ho.UnitsInBuilding is null or not a
                // number, it throws, and the catch returns "Home".
                switch (Submitted)
                {
                    case "Single Family": return "Home";
                    case "Townhouse (End Unit)": case "Townhouse (Center Unit)": case "Rowhouse(End Unit)": case "Rowhouse(Center Unit)": case "Duplex": case "Triplex": case "Quadplex":
                        return "Home";
                    case "Condo":
                        return "Condo";
                    case "Apartment":
                        if (int.Parse(ho.UnitsInBuilding) > 4) return "Rent greater than 4 units";
                        return "Rent with 4 or less units";
                    case "Mobile Home": return "Home";
                    default: return "Home";
                }
            }
            catch { return "Home"; }

        }

        /// <summary>
        /// Business and daycare use both map to the permanent incidental occupancy option. "No" and
        /// unknown values map to no business occupancy.
        /// </summary>
        string GetBusinessOnPremises(string Submitted)
        {
            switch (Submitted)
            {
                case "No": return "No Business Occ";
                case "Business on premises": return "Perm Incidental Occ";
                case "Daycare on premises": return "Perm Incidental Occ";
                default: return "No Business Occ";
            }
        }

        /// <summary>
        /// Counts from 4 to 9 share the "4 Family" label. Any other value, "10" included, falls
        /// back to "1 Family".
        /// </summary>
        string GetNumberOfFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1 Family";
                case "2": return "2 Family";
                case "3": return "3 Family";
                case "4": case "5": case "6": case "7": case "8": case "9":
                    return "4 Family";
                default: return "1 Family";
            }
        }

        /// <summary>
        /// The DP-3 form and the other forms spell the same structure types differently, so
        /// ho.FormType chooses the label set. A townhouse end unit becomes "Townhouse, End" on DP-3
        /// and "Town House, End" otherwise. Quadplex becomes "Quadruplex" outside DP-3, and unknown
        /// values default to "Single Family" in both sets.
        /// </summary>
        string GetStructureType(string Submitted)
        {
            if (ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "Single Family": return "Single Family";
                    case "Townhouse (End Unit)": return "Townhouse, End";
                    case "Townhouse (Center Unit)": return "Townhouse, Center";
                    case "Rowhouse(End Unit)": return "Rowhouse, End";
                    case "Rowhouse(Center Unit)": return "Rowhouse, Center";
                    case "Duplex": return "Duplex";
                    case "Triplex": return "Triplex";
                    case "Quadplex": return "Quadplex";
                    case "Condo": return "Condo";
                    case "Apartment": return "Apartment";
                    case "Mobile Home": return "Mobile Home";
                    default: return "Single Family";
                }
            }
            switch (Submitted)
            {
                case "Single Family": return "Single Family";
                case "Townhouse (End Unit)": return "Town House, End";
                case "Townhouse (Center Unit)": return "Town House, Center";
                case "Rowhouse(End Unit)": return "Row House, End";
                case "Rowhouse(Center Unit)": return "Row House, Center";
                case "Duplex": return "Duplex";
                case "Triplex": return "Triplex";
                case "Quadplex": return "Quadruplex";
                case "Condo": return "Condo";
                case "Apartment": return "Apartment";
                case "Mobile Home": return "Mobile Home";
                default: return "Single Family";
            }
        }
    }
}
