/*
 * Turns submitted answer labels into the short codes and amounts this service works with, one
 * small lookup method per field. Most methods are switches on a label that return a string,
 * sometimes also branching on ho.State or on boolean members such as NC, SC, TX, FL, DP3, HO6, MHO
 * and MDP; a label they do not list falls to a default code instead of raising an error. Some
 * methods also write class fields. GetFormType sets HO3, HO6, DP3, MHO and MDP, which
 * GetScreenedCoverage, GetHurricaneDeductible, GetAllOtherPerils, GetCoverageBPct, GetCoverageE
 * and GetCoverageEDP read, so it has to run before them for their answers to match the chosen
 * form. GetClaims fills the claim lists and pqMessages, and SetHeatSource, UpdatePackageValues,
 * GetFungusMoldMDP and GetCoverageEDP set coverage fields directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.Windows;
using RestSharp;
using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {
        #region Private Methods

        /// <summary>
        /// Maps a water heater location label to a code. Basement, both interior floors and any
        /// unlisted or null label all give "IH", so only Garage, Exterior and Attic produce
        /// anything else.
        /// </summary>
        private string GetWaterHeaterLocation(string waterHeaterLocation)
        {
            switch (waterHeaterLocation)
            {
                case "Basement":
                    return "IH";
                case "Garage":
                    return "GA";
                case "Exterior":
                    return "OH";
                case "Interior (First Floor)":
                case "Interior (Above First Floor)":
                    return "IH";
                case "Attic":
                    return "AT";
                default:
                    return "IH";
            }
        }

        /// <summary>
        /// Turns a bool into the lowercase strings "yes" or "no", the same spelling the other
        /// methods here use for their yes/no results.
        /// </summary>
        private string SetTrueFalseToYesOrNo(bool Submitted)
        {
            if (Submitted)
                return "yes";
            else
                return "no";
        }

        /// <summary>
        /// Rounds a Coverage C percentage label into one of four buckets. Everything up to 40%,
        /// including "0% - Excluded", gives "40"; 45% and 50% give "50"; 55% and 60% give "60"; 65%
        /// to 75% give "70". A label not listed, such as "80%", falls to "50" rather than to the
        /// nearest bucket.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "20%":
                case "25%":
                case "30%":
                case "35%":
                case "40%":
                    return "40";
                case "45%":
                case "50%":
                    return "50";
                case "55%":
                case "60%":
                    return "60";
                case "65%":
                case "70%":
                case "75%":
                    return "70";
                default:
                    return "50";
            }
        }

        /// <summary>
        /// Picks the water backup limit by ho.State first and then by the submitted dollar label.
        /// An empty label gives "NC" in every listed state, and any state other than FL, TX, NC or
        /// SC returns an empty string whatever was submitted.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            // The top limits differ by state. For example, "$50,000" becomes "25000" in FL, TX and
            // SC but only "10000" in NC.
            switch (ho.State)
            {
                case "FL":
                case "TX":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        // In FL and TX, $2,000 is raised to the 5000 limit, and every label from
                        // $15,000 to $50,000 is chained down to the $50,000 case, which returns
                        // "25000".
                        case "$2,000": goto case "$5,000";
                        case "$5,000": return "5000";
                        case "$10,000": return "10000";
                        case "$15,000": goto case "$50,000";
                        case "$20,000": goto case "$50,000";
                        case "$25,000": goto case "$50,000";
                        case "$30,000": goto case "$50,000";
                        case "$50,000": return "25000";
                        default: return "NC";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        case "$2,000": return "5000";
                        case "$5,000": return "5000";
                        case "$10,000": return "10000";
                        case "$15,000": goto case "$50,000";
                        case "$20,000": goto case "$50,000";
                        case "$25,000": goto case "$50,000";
                        case "$30,000": goto case "$50,000";
                        case "$50,000": return "10000";
                        default: return "NC";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        case "$2,000": return "5000";
                        case "$5,000": return "5000";
                        case "$10,000": return "10000";
                        // SC is the only state here that keeps $15,000 as its own "15000" limit;
                        // $20,000 and up collapse to "25000".
                        case "$15,000": return "15000";
                        case "$20,000": goto case "$50,000";
                        case "$25,000": goto case "$50,000";
                        case "$30,000": goto case "$50,000";
                        case "$50,000": return "25000";
                        default: return "NC";
                    }
                default:
                    return "";
            }
        }

        /// <summary>
        /// Produces a wind mitigation credit level that depends on ho.State and on the labels None,
        /// Bronze, Silver, Gold and Fortified. Whenever ho.WindHailDeductible is "Excluded", the
        /// result is an empty string before the state is even looked at.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            if (ho.WindHailDeductible == "Excluded")
            {
                return "";
            }
            else
            {
                switch (ho.State)
                {
                    case "NC":
                        // For NC, the field openingProtection equal to "yes" or a Hip roof forces
                        // "0" regardless of the submitted level. Note that "yes" is the value
                        // GetOpeningProtection returns only for SC.
                        if (openingProtection == "yes" || ho.RoofShape == "Hip")
                            return "0";
                        else
                            if ((CF.GetYearsDifferenceBetweenYears(ho.UpdateRoofYear, ho.YearBuilt)) > 0)
                        {
                            switch (Submitted)
                            {
                                case "":
                                case "None":
                                    return "0";
                                case "Bronze":
                                    return "3";
                                case "Silver":
                                    return "5";
                                case "Gold":
                                    return "7";
                                case "Fortified":
                                    return "9";
                                default:
                                    return "0";
                            }
                        }

                        else
                        {
                            switch (Submitted)
                            {
                                case "":
                                case "None":
                                    return "0";
                                case "Bronze":
                                    return "2";
                                case "Silver":
                                    return "4";
                                case "Gold":
                                    return "6";
                                case "Fortified":
                                    return "8";
                                default:
                                    return "0";
                            }
                        }
                    // TX uses a flat 1 to 4 scale with no roof or opening checks. Any state other
                    // than NC or TX returns an empty string.
                    case "TX":
                        switch (Submitted)
                        {
                            case "": return "0";
                            case "None": return "0";
                            case "Bronze": return "1";
                            case "Silver": return "2";
                            case "Gold": return "3";
                            case "Fortified": return "4";
                            default: return "0";
                        }
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Sets primaryHeatSource and supplementalHeatSource from the heating answers on ho and
        /// returns nothing. The checks run in priority order: central heat or electric, then
        /// fireplaces, then stoves, then oil.
        /// </summary>
        private void SetHeatSource()
        {
            // Any value of ho.CentralHeatAndAir other than exactly "No", including null or empty,
            // takes this branch. Here primaryHeatSource becomes "E" when NC, SC or TX is true, and
            // "CEN" otherwise.
            if (ho.CentralHeatAndAir != "No" || ho.PrimaryHeatSource == "Electric")
            {
                primaryHeatSource = (NC || SC || TX) ? "E" : "CEN";

                // A wood stove flag, or a Stoves value whose CF.GetNumbersOnly result is not "0",
                // adds "W" as the supplemental source; otherwise the supplemental source is "NC".
                if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
                {
                    supplementalHeatSource = "W";
                }
                else
                {
                    supplementalHeatSource = "NC";
                }
            }
            else if (CF.GetNumbersOnly(ho.Fireplaces) != "0")
            {
                primaryHeatSource = "FIRE";

                if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
                    supplementalHeatSource = "W";
                else
                    supplementalHeatSource = "NC";
            }
            else if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
            {
                primaryHeatSource = "WOOD";
                supplementalHeatSource = "NC";
            }
            else
            {
                // The IsNullOrWhiteSpace test comes before Contains("Oil") so that a null
                // PrimaryHeatSource cannot throw. Oil only counts when NC, SC or TX is true; every
                // other case ends as "NONE" with "NC".
                if ((NC || SC || TX) && !string.IsNullOrWhiteSpace(ho.PrimaryHeatSource) && ho.PrimaryHeatSource.Contains("Oil"))
                {
                    primaryHeatSource = "O";
                    supplementalHeatSource = "NC";
                }
                else
                {
                    primaryHeatSource = "NONE";
                    supplementalHeatSource = "NC";
                }
            }
        }

        /// <summary>
        /// Maps a marital status label to a short code. Unlisted, empty or null input gives "Unk".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "S";
                case "Married": return "M";
                case "Widowed": return "W";
                case "Divorced": return "D";
                case "Separated": return "Sep";
                default: return "Unk";
            }
        }

        /// <summary>
        /// Maps a screened enclosure amount. $5,000 is raised to the 10000 minimum, and other
        /// listed amounts pass through as plain digits.
        /// </summary>
        private string GetScreenedCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000": goto case "$10,000";
                case "$10,000": return "10000";
                case "$15,000": return "15000";
                case "$20,000": return "20000";
                case "$25,000": return "25000";
                case "$30,000": return "30000";
                case "$40,000": return "40000";
                case "$50,000": return "50000";
                // For an unlisted label the default depends on members set elsewhere: an empty
                // string when DP3 is true, "None" when SC is true, and "NC" otherwise. DP3 is
                // checked first, so it wins if both are true.
                default: if (DP3) return ""; else if (SC) return "None"; else return "NC";
            }
        }

        /// <summary>
        /// Maps a rental frequency label to a number. Annual and Semi-Annual both give "1",
        /// Quarterly gives "4", Monthly gives "6", and Weekly and Daily both give "12". An unlisted
        /// label is treated like Annual.
        /// </summary>
        private string GetRentalFrequency(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual": return "1";
                case "Semi-Annual": return "1";
                case "Quarterly": return "4";
                case "Monthly": return "6";
                case "Weekly": goto case "Daily";
                case "Daily": return "12";
                default: return "1";
            }
        }

        /// <summary>
        /// Maps a manufactured home maker name to a numeric code. Unknown makers and "Other" both
        /// give "OT".
        /// </summary>
        private string GetMhManufacturer(string Submitted)
        {
            // Matching is done on the result of CF.FirstLetterUpperCase, so the case labels below
            // must match that method's output, not the raw input.
            switch (CF.FirstLetterUpperCase(Submitted))
            {
                case "Advantage": return "9";
                case "Cavalier": return "10";
                case "Champion": return "11";
                case "Chariot Eagle": return "12";
                case "Clayton": return "6";
                case "Commander": return "13";
                case "Commodore": return "14";
                case "Deer Valley": return "15";
                case "Destiny Industries": return "16";
                case "Fleetwood": return "3";
                case "Franklin": return "17";
                case "Fuqua": return "18";
                case "Gateway": return "19";
                case "General": return "20";
                case "Guerdon": return "7";
                // Spelling variants are folded by goto case: "Home of Merit" and "Homes of Merit"
                // both land on "Merit" ("4"), and "Jacobsen" lands on "Jacobson" ("2").
                case "Home of Merit": goto case "Merit";
                case "Homes of Merit": goto case "Merit";
                case "Merit": return "4";
                case "Horton": return "21";
                case "Jacobsen": goto case "Jacobson";
                case "Jacobson": return "2";
                case "Laurel Creek": return "22k";
                case "Liberty": return "23";
                case "Nobility": return "8";
                case "Oak Creek": return "24";
                case "Oakwood": return "25";
                case "Palm Harbor": return "1";
                case "Patriot": return "27";
                case "Redman": return "5";
                case "Ritz-Craft": return "28";
                case "River Birch": return "29";
                case "Schult": return "30";
                case "Scotbilt": return "31";
                case "Silvercrest": return "32";
                case "Skyline": return "33";
                case "Solitaire": return "34";
                case "Southern Energy": return "35";
                case "Summit Crest": return "36";
                case "Superior": return "37";
                case "Titan": return "38";
                case "Other": return "OT";
                default: return "OT";
            }
        }

        /// <summary>
        /// Resets package fields to fixed values and returns nothing. The first two fields are set
        /// for every call, and further fields are set only when FL or SC is true. Because this is
        /// an if/else-if, FL takes priority if both are true.
        /// </summary>
        private void UpdatePackageValues()
        {
            personalInjuryCoverage = "no";
            optionalPersonalPropertyReplacementCost = "no";

            if (FL)
            {
                waterBackup = "no";
                ordinanceOrLaw = "25";
                identityTheft = "no";
                jewelry = "2000";
                gold = "1500";
            }
            else if (SC)
            {
                waterBackupAmount = "NC";
                increaseReplacementCostOnDwelling = "None";
                lossAssessment = "1000";
            }
        }

        /// <summary>
        /// Converts the submitted policy form label to a form code and, as a side effect, sets the
        /// matching form member to true. Those members are only ever set to true here, never
        /// cleared.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                // HO-3 becomes "HO3B" when FL is true and "HO3" otherwise; both set HO3.
                case "HO-3: Home Owners Policy": { HO3 = true; if (FL) { return "HO3B"; } else { return "HO3"; } }
                // HO-4, HO-8 and DP-1 return an empty string and set no form member, as does any
                // unlisted label.
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "";
                case "HO-6: Condo Owners Policy": { HO6 = true; return "HO6"; }
                case "HO-8: Actual Cash Value": return "";
                case "DP-1: Dwelling Fire (Basic)": return "";
                case "DP-3 Dwelling Fire/Renters":
                    {
                        // A DP-3 request on a Condo structure is switched to HO6. The method
                        // appends a note to addDesc and to pqMessages, sets HO6, and changes
                        // PQ.FormType to FormType.HO6, so later steps see the HO6 form rather than
                        // DP3. Any other structure type sets DP3 and returns "DP3".
                        if (ho.StructureType == "Condo")
                        {
                            addDesc = addDesc + ho.StructureType + " Quoted as HO6.";
                            pqMessages = pqMessages + "\r\nPer Carrier, " + ho.StructureType + " must be quoted as HO6.\r\n";
                            HO6 = true;
                            PQ.FormType = FormType.HO6;
                            return "HO6";
                        }
                        else { DP3 = true; return "DP3"; }
                    }
                // Mobile home forms set MHO or MDP, the members that GetHurricaneDeductible,
                // GetAllOtherPerils, GetCoverageBPct and GetCoverageE branch on.
                case "MHO: Mobile Home Owners Policy": { MHO = true; return "MHO3"; }
                case "MDP: Mobile Home Dwelling Fire/Renters": { MDP = true; return "MDP1"; }
                default: return "";
            }
        }

        /// <summary>
        /// Returns a form prefix ending in "-20-" for the same labels GetFormType handles, and an
        /// empty string for unsupported forms. Unlike GetFormType, it sets no members and does not
        /// look at ho.StructureType.
        /// </summary>
        private string GetCombinedFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO3-20-";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "";
                case "HO-6: Condo Owners Policy": return "HO6-20-";
                case "HO-8: Actual Cash Value": return "";
                case "DP-1: Dwelling Fire (Basic)": return "";
                case "DP-3 Dwelling Fire/Renters": { return "DP3-20-"; }
                case "MHO: Mobile Home Owners Policy": return "MHO3-20-";
                case "MDP: Mobile Home Dwelling Fire/Renters": { return "MDP1-20-"; }
                default: return "";
            }
        }

        /// <summary>
        /// Counts recent claims and returns that count as a string, while appending each included
        /// claim's date, loss type and amount to the shared lists claimDate, claimType and
        /// claimAmount.
        /// </summary>
        private string GetClaims(List<Claim> lstClaims)
        {
            int claimCount = 0;

            foreach (Claim c in lstClaims)
            {
                // A claim with an empty or null Date is skipped without any message and is not
                // counted.
                if (!string.IsNullOrEmpty(c.Date))
                {
                    // Only claims for which CF.GetYearsDifferenceFromDate reports fewer than 3
                    // years are included. Older claims add a line naming their Id to pqMessages
                    // instead.
                    if (CF.GetYearsDifferenceFromDate(c.Date, false, false) < 3)
                    {
                        claimCount++;
                        claimDate.Add(c.Date);
                        claimType.Add(GetLossType(c.ClaimDetail));
                        // An amount containing a decimal point goes through
                        // CF.RoundUpToNextWholeNumber, and any other amount through
                        // CF.GetNumbersOnly. A missing amount is stored as "0", so the three lists
                        // always grow together and stay aligned by index.
                        if (!string.IsNullOrEmpty(c.Amount))
                        {
                            if (c.Amount.Contains("."))
                                claimAmount.Add(CF.RoundUpToNextWholeNumber(c.Amount));
                            else
                                claimAmount.Add(CF.GetNumbersOnly(c.Amount));
                        }
                        else
                        {
                            claimAmount.Add("0");
                        }
                        // The loop stops after the third included claim, so the returned count is
                        // never more than "3" and later claims are neither added nor reported.
                        if (claimCount >= 3)
                            break;
                    }
                    else
                    {
                        pqMessages += String.Format("Claim ID: ({0}) is more than 3 years old and was not included on the quote.{1}", c.Id, Environment.NewLine);
                    }
                }
            }
            // The check uses claimDate, the list field, rather than the local count, so it
            // reflects whatever that list holds when the loop ends.
            if (claimDate.Count() == 0)
                pqMessages += "All claims provided are older than 3 years or have no date. Quoted with No claims.\r\n ";
            return claimCount.ToString();
        }

        /// <summary>
        /// Maps a claim detail label to a loss type code, with one table for ho.State "FL" and one
        /// for every other state. Unlisted labels return "PD" in both tables.
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Falling Objects": return "PD";
                        case "Lightning": return "LTNG";
                        case "Hail": return "HAIL";
                        case "Wind": return "WIND";
                        case "Hurricane": return "HURR";
                        case "Earthquake": return "EQ";
                        case "Landslide": return "EM";
                        case "Flood": return "FLOOD";
                        case "Tornado": return "TORN";
                        case "Sinkhole": return "SINK";
                        // The two Loss Assessment labels appear only in the FL table ("OT"); in
                        // other states they fall to the default "PD".
                        case "Loss Assessment - Act of God": return "OT";
                        case "Loss Assessment - Non Act of God": return "OT";

                        // All fire causes chain by goto case into "Undetermined Fire", so every
                        // one of them returns "FIRE".
                        case "Electrical Fire": goto case "Undetermined Fire";
                        case "Fireplace Fire": goto case "Undetermined Fire";
                        case "Heating System Fire": goto case "Undetermined Fire";
                        case "Woodburning Stove Fire": goto case "Undetermined Fire";
                        case "Grease Fire": goto case "Undetermined Fire";
                        case "Smoking, Matches Fire": goto case "Undetermined Fire";
                        case "Storage of combustible materials Fire": goto case "Undetermined Fire";
                        case "Off Premises Fire": goto case "Undetermined Fire";
                        case "Undetermined Fire": return "FIRE";

                        case "Animal Bite - Bodily Injury": return "LIABDB";

                        case "Animal Related (non-bite) - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall on Ice and Snow - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall Inside Home - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall Outside Home - Bodily Injury": goto case "Other Bodily Injury";
                        case "Sports Related - Bodily Injury": goto case "Other Bodily Injury";
                        case "Other Bodily Injury": return "LIAB";

                        case "Animal Related - Property Damage": goto case "Property Damage to Property of Others";
                        case "Sports Related - Property Damage": goto case "Property Damage to Property of Others";
                        case "Property Damage to Property of Others": return "PD";

                        // Each of these liability labels chains through "All Terrain Vehicle
                        // Liability" into "Snowmobile Liability" and returns "LIAB".
                        case "Residence Employee Liability": goto case "All Terrain Vehicle Liability";
                        case "Additional Dwelling Rented to Others Liability": goto case "All Terrain Vehicle Liability";
                        case "Additional Dwelling Maintained by Insured Liability": goto case "All Terrain Vehicle Liability";
                        case "Business Pursuits Liability": goto case "All Terrain Vehicle Liability";
                        case "Incidental Office Occupancy Liability": goto case "All Terrain Vehicle Liability";
                        case "Day Care Liability": goto case "All Terrain Vehicle Liability";
                        case "All Terrain Vehicle Liability": goto case "Snowmobile Liability";
                        case "Snowmobile Liability": return "LIAB";

                        case "Watercraft Liability": return "WATC";

                        case "Theft": return "THFT";

                        case "Mysterious Disappearance - On Premises": goto case "Mysterious Disappearance - Off Premises";
                        // Mysterious disappearance returns "OT" in FL but "MD" in other states.
                        // Apart from Loss Assessment, this is the only place the two tables
                        // differ.
                        case "Mysterious Disappearance - Off Premises": return "OT";

                        case "Plumbing": goto case "Water Damage";
                        case "Sewer Back-up": goto case "Water Damage";
                        case "Water Damage": return "WATR";

                        case "Credit Card": goto case "Refrigerator Contents";
                        case "Money": goto case "Refrigerator Contents";
                        case "Securities": goto case "Refrigerator Contents";
                        case "Computer": goto case "Refrigerator Contents";
                        case "Refrigerator Contents": return "PD";

                        case "SPP Physical Damage": return "PD";

                        case "Watercraft Physical Damage": return "WATC";

                        case "Other Personal Property": goto case "Other Physical Damage";
                        case "Explosion": goto case "Other Physical Damage";
                        case "Falling Trees": goto case "Other Physical Damage";
                        case "Glass": goto case "Other Physical Damage";
                        case "Other Physical Damage": return "PD";

                        case "Smoke": return "SMKE";

                        case "Vandalism, Riot, Civil Commotion": return "VMM";

                        case "Rot/Mold/Fungi": return "MOLD";

                        default: return "PD";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Falling Objects": return "PD";
                        case "Lightning": return "LTNG";
                        case "Hail": return "HAIL";
                        case "Wind": return "WIND";
                        case "Hurricane": return "HURR";
                        case "Earthquake": return "EQ";
                        case "Landslide": return "EM";
                        case "Flood": return "FLOOD";
                        case "Tornado": return "TORN";
                        case "Sinkhole": return "SINK";

                        case "Electrical Fire": goto case "Undetermined Fire";
                        case "Fireplace Fire": goto case "Undetermined Fire";
                        case "Heating System Fire": goto case "Undetermined Fire";
                        case "Woodburning Stove Fire": goto case "Undetermined Fire";
                        case "Grease Fire": goto case "Undetermined Fire";
                        case "Smoking, Matches Fire": goto case "Undetermined Fire";
                        case "Storage of combustible materials Fire": goto case "Undetermined Fire";
                        case "Off Premises Fire": goto case "Undetermined Fire";
                        case "Undetermined Fire": return "FIRE";

                        case "Animal Bite - Bodily Injury": return "LIABDB";

                        case "Animal Related (non-bite) - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall on Ice and Snow - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall Inside Home - Bodily Injury": goto case "Other Bodily Injury";
                        case "Fall Outside Home - Bodily Injury": goto case "Other Bodily Injury";
                        case "Sports Related - Bodily Injury": goto case "Other Bodily Injury";
                        case "Other Bodily Injury": return "LIAB";

                        case "Animal Related - Property Damage": goto case "Property Damage to Property of Others";
                        case "Sports Related - Property Damage": goto case "Property Damage to Property of Others";
                        case "Property Damage to Property of Others": return "PD";

                        case "Residence Employee Liability": goto case "All Terrain Vehicle Liability";
                        case "Additional Dwelling Rented to Others Liability": goto case "All Terrain Vehicle Liability";
                        case "Additional Dwelling Maintained by Insured Liability": goto case "All Terrain Vehicle Liability";
                        case "Business Pursuits Liability": goto case "All Terrain Vehicle Liability";
                        case "Incidental Office Occupancy Liability": goto case "All Terrain Vehicle Liability";
                        case "Day Care Liability": goto case "All Terrain Vehicle Liability";
                        case "All Terrain Vehicle Liability": goto case "Snowmobile Liability";
                        case "Snowmobile Liability": return "LIAB";

                        case "Watercraft Liability": return "WATC";

                        case "Theft": return "THFT";

                        case "Mysterious Disappearance - On Premises": goto case "Mysterious Disappearance - Off Premises";
                        case "Mysterious Disappearance - Off Premises": return "MD";

                        case "Plumbing": goto case "Water Damage";
                        case "Sewer Back-up": goto case "Water Damage";
                        case "Water Damage": return "WATR";

                        case "Credit Card": goto case "Refrigerator Contents";
                        case "Money": goto case "Refrigerator Contents";
                        case "Securities": goto case "Refrigerator Contents";
                        case "Computer": goto case "Refrigerator Contents";
                        case "Refrigerator Contents": return "PD";

                        case "SPP Physical Damage": return "PD";

                        case "Watercraft Physical Damage": return "WATC";

                        case "Other Personal Property": goto case "Other Physical Damage";
                        case "Explosion": goto case "Other Physical Damage";
                        case "Falling Trees": goto case "Other Physical Damage";
                        case "Glass": goto case "Other Physical Damage";
                        case "Other Physical Damage": return "PD";
                        case "Smoke": return "SMKE";
                        case "Vandalism, Riot, Civil Commotion": return "VMM";
                        case "Rot/Mold/Fungi": return "MOLD";
                        default: return "PD";
                    }
            }
        }

        /// <summary>
        /// Maps a roof covering label. Both FBC years fold to "FBC" and either spelling of the
        /// concrete deck gives "A". This differs from GetRoofFBC only in returning "FBC" instead of
        /// "A" for the FBC years.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "UNK";
                case "Non-FBC": return "NFBC";
                case "Meets FBC 2001": goto case "Meets FBC 1994";
                case "Meets FBC 1994": return "FBC";
                case "Reinf Concrete Roof Deck": goto case "Reinforced Concrete Roof Deck";
                case "Reinforced Concrete Roof Deck": return "A";
                default: return "UNK";
            }
        }

        /// <summary>
        /// Uses the same labels as GetRoofCovering, but both FBC years and the concrete deck return
        /// "A".
        /// </summary>
        private string GetRoofFBC(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "UNK";
                case "Non-FBC": return "NFBC";
                case "Meets FBC 2001": goto case "Meets FBC 1994";
                case "Meets FBC 1994": return "A";
                case "Reinf Concrete Roof Deck": goto case "Reinforced Concrete Roof Deck";
                case "Reinforced Concrete Roof Deck": return "A";
                default: return "UNK";
            }
        }

        /// <summary>
        /// The result depends on Year as well as the label. Before 2002, Levels A, B and C keep
        /// their own letters; from 2002 on, all three levels return "B". Concrete deck gives "A"
        /// and the metal or wood deck types give "B" in both cases.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted, int Year)
        {
            // For example, "Level A" with Year 1995 gives "A", while the same label with Year 2005
            // gives "B".
            if (Year < 2002)
            {
                switch (Submitted)
                {
                    case "Unknown": return "UNK";
                    case "Level A": return "A";
                    case "Level B": return "B";
                    case "Level C": return "C";
                    case "Reinf Concrete Roof Deck": goto case "Reinforced Concrete Roof Deck";
                    case "Reinforced Concrete Roof Deck": return "A";
                    case "Metal Deck - Type II or III": goto case "Wood Deck - Type II only";
                    case "Wood Deck - Type II only": return "B";
                    default: return "UNK";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown": return "UNK";
                    case "Level A": goto case "Level C";
                    case "Level B": goto case "Level C";
                    case "Level C": return "B";
                    case "Reinf Concrete Roof Deck": goto case "Reinforced Concrete Roof Deck";
                    case "Reinforced Concrete Roof Deck": return "A";
                    case "Metal Deck - Type II or III": goto case "Wood Deck - Type II only";
                    case "Wood Deck - Type II only": return "B";
                    default: return "UNK";
                }
            }
        }

        /// <summary>
        /// Maps roof-to-wall connection labels to the letters A to D. "N/A", "Structural" and
        /// unlisted labels all go to the default "UNK".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "UNK";
                case "Toe Nails": return "A";
                case "Clips": return "B";
                case "Single Wraps": return "C";
                case "Double Wraps": return "D";
                case "N/A": goto default;
                case "Structural": goto default;
                default: return "UNK";
            }
        }

        /// <summary>
        /// The output spelling depends on SC. When SC is true, only "Hurricane Protection" gives
        /// "yes" and everything else gives "no". In other cases the labels map to "UNK", "B" or
        /// "C".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if (SC)
            {
                switch (Submitted)
                {
                    case "Unknown or None": return "no";
                    case "Basic": return "no";
                    case "Hurricane Protection": return "yes";
                    default: return "no";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown or None": return "UNK";
                    case "Basic": return "B";
                    case "Hurricane Protection": return "C";
                    default: return "UNK";
                }
            }
        }

        /// <summary>
        /// Any named protection, whether Basic or Hurricane Protection, counts as "yes" for
        /// shutters; unknown and unlisted labels give "no".
        /// </summary>
        private string GetStormShutters(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "no";
                case "Basic": return "yes";
                case "Hurricane Protection": return "yes";
                default: return "no";
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "YES", "yes" or an empty answer all give "UNK".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "yes";
                case "No": return "no";
                default: return "UNK";
            }
        }

        /// <summary>
        /// Maps a mold limit label. A single space, "$0" and unlisted labels (an empty string
        /// included) all give "10000". "$50,000" is kept only when TX is true and is otherwise
        /// lowered to "25000".
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case " ": goto case "$10,000";
                case "$0": goto case "$10,000";
                case "$10,000": return "10000";
                case "$25,000": return "25000";
                case "$50,000": if (TX) return "50000"; else return "25000";
                default: return "10000";
            }
        }

        /// <summary>
        /// Returns the first mold limit and also sets the field fungusMold2 as a second limit.
        /// "$50,000" pairs 50000 with 100000; every other label pairs its limit (10000 or 25000)
        /// with 50000.
        /// </summary>
        private string GetFungusMoldMDP(string Submitted)
        {
            switch (Submitted)
            {
                case " ": { fungusMold2 = "50000"; return "10000"; }
                case "$0": { fungusMold2 = "50000"; return "10000"; }
                case "$10,000": { fungusMold2 = "50000"; return "10000"; }
                case "$25,000": { fungusMold2 = "50000"; return "25000"; }
                case "$50,000": { fungusMold2 = "100000"; return "50000"; }
                default: { fungusMold2 = "50000"; return "10000"; }
            }
        }

        /// <summary>
        /// Maps a hurricane deductible label. "Excluded" gives "EXC" and unlisted labels give "2".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded": return "EXC";
                // "$500" stays a dollar amount ("500") only when MDP is true; otherwise it becomes
                // the percent code "2".
                case "$500": if (MDP) return "500"; else return "2";
                // "$1,000" chains into "1%", which returns "1" only when NC or MHO is true and "2"
                // otherwise. "2%" and "3%" both give "2".
                case "$1,000": goto case "1%";
                case "1%":
                    if (NC || MHO) return "1"; else return "2";
                case "2%": goto case "3%";
                case "3%": return "2";
                case "5%": return "5";
                case "10%":
                    // For "10%", this checks the ho.State string rather than the NC member, so an
                    // NC state lowers 10% to "5".
                    if (ho.State == "NC") return "5"; else return "10";
                default: return "2";
            }
        }

        /// <summary>
        /// Works like GetHurricaneDeductible, but a "$1,000" deductible is converted into a
        /// percentage of CovA and bucketed down to 20, 10, 5, 2 or 1.
        /// </summary>
        private string GetHurricaneDeductibleHO6(string Submitted, string CovA)
        {
            if (Submitted == "Excluded")
                return "EXC";

            switch (Submitted)
            {
                case "Excluded": return "EXC";
                case "$500": return "500";
                case "$1,000":
                    // Both strings go through CF.ConvertStringToDouble, and hd is cD / dCovA *
                    // 100. For example, 1000 against 40000 gives 2.5, which returns "2"; against
                    // 8000 it gives 12.5, which returns "10".
                    double cD = CF.ConvertStringToDouble(Submitted);
                    double dCovA = CF.ConvertStringToDouble(CovA);
                    double hd = cD / dCovA;
                    hd = (cD / dCovA) * 100;
                    // Because these are doubles, a zero CovA with a positive cD gives positive
                    // infinity and returns "20". If both are zero the result is NaN, every
                    // comparison is false, and the method returns "1".
                    if (hd >= 20)
                        return "20";
                    if (hd >= 10)
                        return "10";
                    if (hd >= 5)
                        return "5";
                    if (hd >= 2)
                        return "2";
                    return "1";
                case "1%": return "1";
                case "2%": goto case "3%";
                case "3%": return "2";
                case "5%": return "5";
                case "10%": return "10";
                default: return "2";
            }
        }

        /// <summary>
        /// Converts a wind/hail deductible to a percentage code of "1", "2" or "5". A label
        /// containing "$" is treated as a dollar amount relative to CovA; anything else is matched
        /// as a percentage label.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double wd = ((System.Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / System.Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100);

                if (wd <= 1) return "1"; else if (wd <= 2) return "2"; else return "5";
            }
            else
            {
                // "Excluded" gives "NC". Percentages round down into the three buckets: 2% and 3%
                // give "2", and 4%, 5% and 10% all give "5". Unlisted labels, including null, give
                // "2".
                switch (Submitted)
                {
                    case "Excluded": return "NC";
                    case "1%": return "1";
                    case "2%": goto case "3%";
                    case "3%":
                        return "2";
                    case "4%": goto case "5%";
                    case "5%": goto case "10%";
                    case "10%":
                        return "5";
                    default: return "2";
                }
            }
        }

        /// <summary>
        /// Picks the all-other-perils deductible by ho.State and form. Every branch returns "1000"
        /// for labels it does not list.
        /// </summary>
        private string GetAllOtherPerils(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // In FL, MHO always gives "1000" whatever was submitted. MDP caps at "2500",
                    // with both $2,500 and $5,000 mapping there.
                    if (MHO)
                    {
                        return "1000";
                    }
                    else if (MDP)
                    {
                        switch (Submitted)
                        {
                            case "$500": return "500";
                            case "$1,000": return "1000";
                            case "$2,500": goto case "$5,000";
                            case "$5,000": return "2500";
                            default: return "1000";
                        }
                    }
                    else
                    {
                        // FL non-mobile forms and TX raise $500 to 1000 and keep $2,500 and $5,000
                        // as they are. All other states cap at "2500", like MDP in FL.
                        switch (Submitted)
                        {
                            case "$500": goto case "$1,000";
                            case "$1,000": return "1000";
                            case "$2,500": return "2500";
                            case "$5,000": return "5000";
                            default: return "1000";
                        }
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "$500": goto case "$1,000";
                        case "$1,000": return "1000";
                        case "$2,500": return "2500";
                        case "$5,000": return "5000";
                        default: return "1000";
                    }
                default:
                    switch (Submitted)
                    {
                        case "$500": goto case "$1,000";
                        case "$1,000": return "1000";
                        case "$2,500": goto case "$5,000";
                        case "$5,000": return "2500";
                        default: return "1000";
                    }
            }
        }

        /// <summary>
        /// When MDP is true, this returns "10%", with a percent sign, ignoring the submitted value.
        /// Every other path returns bare digits, with "2" for unlisted labels.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            if (MDP)
                return "10%";
            else
            {
                switch (Submitted)
                {
                    case "0% - Excluded": return "0";
                    case "1%": return "1";
                    case "2%": return "2";
                    case "5%": return "5";
                    case "10%": return "10";
                    case "15%": return "15";
                    case "20%": return "20";
                    default: return "2";
                }
            }
        }

        /// <summary>
        /// Caps Coverage C at 5000. The value is rounded with CF.RoundUp(CovC, 1000), digits are
        /// taken out, and the result is parsed; when that is above 5000, "5000" is returned.
        /// </summary>
        private string GetValidCoverageC(string CovC)
        {
            try
            {
                double dcov = System.Convert.ToDouble(CF.GetNumbersOnly(CF.RoundUp(CovC, 1000)));

                if (dcov > 5000)
                    return "5000";
            }
            catch (Exception e)
            {
                Logging.writeLog("Error while getting valid Coverage C: " + e.Message, LogFileName);
            }

            // At or below the cap, the original CovC string is returned as submitted, not the
            // rounded one. Any exception from the rounding or parsing is logged to LogFileName,
            // and CovC is returned unchanged.
            return CovC;
        }

        /// <summary>
        /// Picks the liability limit. Mobile homes are handled first, then other forms by ho.State;
        /// unlisted labels give "100000" in every branch.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (mobileHome)
            {
                switch (Submitted)
                {
                    // For mobile homes, "$0" becomes "50000" when ho.UsageType is "Rental" and
                    // "NC" otherwise. $200,000 through $1,000,000 collapse to "100000" for rentals
                    // or MDP, and to "300000" for everyone else.
                    case "$0":
                        if (ho.UsageType == "Rental")
                            return "50000";
                        else
                            return "NC";
                    case "$100,000": return "100000";
                    case "$200,000": goto case "$400,000";
                    case "$300,000": goto case "$400,000";
                    case "$400,000": goto case "$1,000,000";
                    case "$500,000": goto case "$1,000,000";
                    case "$1,000,000":
                        if (ho.UsageType == "Rental" || MDP)
                            return "100000";
                        else
                            return "300000";
                    default: return "100000";
                }
            }
            else
            {
                switch (ho.State)
                {
                    case "NC":
                    case "SC":
                        // NC and SC never drop coverage: "$0" is raised to "100000", and anything
                        // above $300,000 is capped at "500000".
                        switch (Submitted)
                        {
                            case "$0": goto case "$100,000";
                            case "$100,000": return "100000";
                            case "$200,000": goto case "$300,000";
                            case "$300,000": return "300000";
                            case "$400,000": goto case "$1,000,000";
                            case "$500,000": goto case "$1,000,000";
                            case "$1,000,000": return "500000";
                            default: return "100000";
                        }
                    case "TX":
                        switch (Submitted)
                        {
                            // TX is the only non-mobile state where "$0" gives "NC". TX also keeps
                            // "$1,000,000" rather than capping it at 500000.
                            case "$0": return "NC";
                            case "$100,000": return "100000";
                            case "$200,000": return "300000";
                            case "$300,000": return "300000";
                            case "$400,000": goto case "$500,000";
                            case "$500,000": return "500000";
                            case "$1,000,000": return "1000000";
                            default: return "100000";
                        }
                    default:
                        switch (Submitted)
                        {
                            case "$0": goto case "$100,000";
                            case "$100,000": return "100000";
                            // In other states, "$200,000" is kept as "200000" only when HO6 is
                            // true and raised to "300000" otherwise.
                            case "$200,000":
                                if (HO6) return "200000"; else return "300000";
                            case "$300,000": return "300000";
                            case "$400,000": goto case "$1,000,000";
                            case "$500,000": goto case "$1,000,000";
                            case "$1,000,000": return "500000";
                            default: return "100000";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the liability limit for dwelling forms and also sets the field pqCoverageFDP as
        /// a companion amount. A "$0" label returns "NC" with pqCoverageFDP set to "0".
        /// </summary>
        private string GetCoverageEDP(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    pqCoverageFDP = "0";
                    return "NC";
                case "$100,000":
                    // When MDP is true, pqCoverageFDP is always "2000" and the limit never goes
                    // above "300000". Otherwise pqCoverageFDP is "1000" at the 100000 limit and
                    // "5000" at the 300000 and 500000 limits.
                    if (MDP) { pqCoverageFDP = "2000"; return "100000"; }
                    else { pqCoverageFDP = "1000"; return "100000"; }
                case "$200,000": goto case "$300,000";
                case "$300,000":
                    if (MDP) { pqCoverageFDP = "2000"; return "300000"; }
                    else { pqCoverageFDP = "5000"; return "300000"; }
                case "$400,000": goto case "$1,000,000";
                case "$500,000": goto case "$1,000,000";
                case "$1,000,000":
                    if (MDP) { pqCoverageFDP = "2000"; return "300000"; }
                    else { pqCoverageFDP = "5000"; return "500000"; }
                default:

                    // Unlisted labels take the lowest non-zero tier: "100000", with pqCoverageFDP
                    // set to "2000" when MDP is true and "1000" otherwise.
                    if (MDP) { pqCoverageFDP = "2000"; return "100000"; }
                    else { pqCoverageFDP = "1000"; return "100000"; }
            }
        }
        #endregion
    }
}
