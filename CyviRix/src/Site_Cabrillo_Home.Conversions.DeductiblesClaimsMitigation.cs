/*
 * Maps answers from a submitted homeowners quote, mostly display strings such as "$1,000", "2%" or
 * "Level B", onto the codes and plain strings a quoting form takes. Which mapping applies is
 * chosen from ho.State, ho.FormType, TX, mobileHome and yearBuilt. Most mappers are pure switches,
 * but the claims reader appends to claimDate, claimType and claimAmount, may set sinkholeLoss and
 * extends addDesc, and the fire alarm and ordinance mappers append notices to pqMessages. GetIBHS
 * reads the openingProtection field rather than its argument, so that field must already hold its
 * value when GetIBHS runs. A separate helper waits on the Chrome driver for an element by CSS
 * selector and returns null when none turns up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Quote Tool Constants

        /// <summary>
        /// Agencies quoted without add-ons
        /// </summary>
        internal static List<string> NoAddonsAgencyList = new List<string>() { "Sample Agency One", "Example Group LLC", "Placeholder Insurance, Inc.", "BelmeRo", "Demo Insurance Inc" };

        /// <summary>
        /// FL'ish dog bite breeds 
        /// </summary>
        internal static List<string> dogBreedsIneligible = new List<string>() { "Akita", "American Bulldog", "American Staffordshire Terrier", "Chow Chow", "Doberman Pinscher", "Pit Bull", "Presa Canario", "Rottweiler", "Wolf" };

        #endregion  

        #region METHODS



        /// <summary>
        /// Returns the wind/hail deductible as a percent string, or "NC" for "Excluded". A dollar
        /// answer is first turned into a percent of CovA and then raised to the next offered step,
        /// with anything above the top step held at that step. A percent answer, or any answer
        /// without "$", is matched by text instead. The TX flag picks between a seven-step table
        /// and a three-step table on both paths.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                // The percent is deductible divided by coverage, times 100. If CF.GetNumbersOnly
                // yields 2500 and 250000, amt is 1.0; if it yields 3000 and 200000, amt is 1.5.
                var amt = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;

                // With TX set, the steps are 1, 2, 3, 5, 10, 15 and 25. Each amount goes to the
                // first step it does not exceed: 1.5 gives "2", 4 gives "5", 12 gives "15", and
                // anything over 15 gives "25".
                if (TX)
                {
                    if (amt <= 1)
                        return "1";
                    else if (amt <= 2)
                        return "2";
                    else if (amt <= 3)
                        return "3";
                    else if (amt <= 5)
                        return "5";
                    else if (amt <= 10)
                        return "10";
                    else if (amt <= 15)
                        return "15";
                    else
                        return "25";
                }
                else
                {
                    // Without TX, only 1, 2 and 5 are offered. So 1.5 gives "2", while 3 and also
                    // 20 both give "5".
                    if (amt <= 1)
                        return "1";
                    else if (amt <= 2)
                        return "2";
                    else
                        return "5";
                }
            }
            else
            {
                // This path runs for null, empty and every answer that lacks "$", so the switches
                // below also see empty input.
                if (TX)
                {
                    // Under TX, "4%" rounds up to "5". Percentages not listed here, such as "15%"
                    // or "25%", and empty input fall to the default "2".
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "NC";
                        case "1%":
                            return "1";
                        case "2%":
                            return "2";
                        case "3%":
                            return "3";
                        case "4%":
                        case "5%":
                            return "5";
                        case "10%":
                            return "10";
                        default:
                            return "2";
                    }
                }
                else
                {
                    // Outside TX, "3%" drops to "2", and "4%" through "10%" become "5". This
                    // switch has no default, so unmatched answers leave it and reach the return
                    // "2" below.
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "NC";
                        case "1%":
                            return "1";
                        case "2%":
                        case "3%":
                            return "2";
                        case "4%":
                        case "5%":
                        case "10%":
                            return "5";
                    }
                }

                // This line is reached only from the non-TX switch when no case matched, because
                // every branch of the TX switch returns.
                return "2";
            }
        }
        /// <summary>
        /// Only the two island answers, bridge or boat, give "true". "Normal Access", "Rural /
        /// Remote" and any other answer give "false".
        /// </summary>
        private string GetSiteAccess(string Submitted)
        {
            switch (Submitted)
            {
                case "Normal Access":
                    return "false";
                case "Island - Bridge Access":
                case "Island - Boat Access":
                    return "true";
                case "Rural / Remote":
                default:
                    return "false";
            }
        }
        /// <summary>
        /// Returns how many claims were recorded, as a string from "0" to "3". A claim counts when
        /// it has a date and CF.GetYearsDifferenceFromDate gives under 3, or under 5 when
        /// mobileHome is false. Example: with differences of 1, 4 and 6 years, a non-mobile home
        /// gives "2", and a mobile home gives "1" because only the 1-year claim fits its window.
        /// </summary>
        private string GetClaims(List<QRFrontDoor.Claim> lstClaims)
        {
            int claimsToAdd = 0;
            foreach (var claim in lstClaims)
            {
                // The empty-date test comes first, so the year calculation is never called with an
                // empty date. With mobileHome true, the second clause is false and only the 3-year
                // window applies.
                if (!string.IsNullOrEmpty(claim.Date) &&
                    (CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 3 ||
                    (!mobileHome && CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 5)))
                {
                    claimsToAdd++;
                    // Any counted claim whose detail contains "Sinkhole" sets sinkholeLoss to
                    // "true". Nothing in this method sets it to any other value.
                    if (claim.ClaimDetail.Contains("Sinkhole"))
                        sinkholeLoss = "true";
                    // The three lists get one entry each per counted claim, in the same order, so
                    // index i in each list describes the same claim. They are appended to and not
                    // cleared here. The loss type comes from GetLossType and so depends on
                    // ho.State.
                    claimDate.Add(CF.GetNumbersOnlyOrReturnEmpty(claim.Date));
                    claimType.Add(GetLossType(claim.ClaimDetail));
                    // A missing amount is stored as "1000". This keeps claimAmount the same length
                    // as claimDate and claimType.
                    if (!string.IsNullOrEmpty(claim.Amount))
                        claimAmount.Add(claim.Amount);
                    else
                        claimAmount.Add("1000");

                    // Counting stops after the third counted claim, so claims later in the list
                    // are not examined at all.
                    if (claimsToAdd >= 3)
                        break;
                }
            }
            // claimDate can only be empty when no claim was counted, so in that case the note is
            // added to addDesc and the method returns "0".
            if (claimDate.Count() == 0)
                addDesc += "Claims set to Yes in BelmeRo with no details. Details required by carrier. Quoted with No claims. ";

            return claimsToAdd.ToString();
        }
        /// <summary>
        /// Turns a claim description into a loss code through one table per branch. "FL" and all
        /// other states share the same mappings except the two "Mysterious Disappearance" answers,
        /// which give "OT" in FL and "MD" elsewhere. Any description not listed, including empty,
        /// gives "PD".
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Falling Objects":
                            return "PD";
                        case "Lightning":
                            return "LTNG";
                        case "Hail":
                            return "HAIL";
                        case "Wind":
                            return "WIND";
                        case "Hurricane":
                            return "HURR";
                        case "Earthquake":
                            return "EQ";
                        case "Landslide":
                            return "EM";
                        case "Flood":
                            return "FLOOD";
                        case "Tornado":
                            return "TORN";
                        case "Sinkhole":
                            return "SINK";
                        // All nine fire causes collapse to the single code "FIRE", whatever
                        // started the fire.
                        case "Electrical Fire":
                        case "Fireplace Fire":
                        case "Heating System Fire":
                        case "Woodburning Stove Fire":
                        case "Grease Fire":
                        case "Smoking, Matches Fire":
                        case "Storage of combustible materials Fire":
                        case "Off Premises Fire":
                        case "Undetermined Fire":
                            return "FIRE";
                        // Animal bites get their own code, "LIABDB". Every other bodily-injury
                        // cause and the listed liability causes share "LIAB".
                        case "Animal Bite - Bodily Injury":
                            return "LIABDB";
                        case "Animal Related (non-bite) - Bodily Injury":
                        case "Fall on Ice and Snow - Bodily Injury":
                        case "Fall Inside Home - Bodily Injury":
                        case "Fall Outside Home - Bodily Injury":
                        case "Sports Related - Bodily Injury":
                        case "Other Bodily Injury":
                            return "LIAB";
                        case "Animal Related - Property Damage":
                        case "Sports Related - Property Damage":
                        case "Property Damage to Property of Others":
                            return "PD";
                        case "Residence Employee Liability":
                        case "Additional Dwelling Rented to Others Liability":
                        case "Additional Dwelling Maintained by Insured Liability":
                        case "Business Pursuits Liability":
                        case "Incidental Office Occupancy Liability":
                        case "Day Care Liability":
                        case "All Terrain Vehicle Liability":
                        case "Snowmobile Liability":
                            return "LIAB";
                        case "Watercraft Liability":
                            return "WATC";
                        case "Theft":
                            return "THFT";
                        // In FL, mysterious disappearance is grouped with loss assessment under
                        // "OT".
                        case "Loss Assessment - Act of God":
                        case "Loss Assessment - Non Act of God":
                        case "Mysterious Disappearance - On Premises":
                        case "Mysterious Disappearance - Off Premises":
                            return "OT";
                        case "Plumbing":
                        case "Sewer Back-up":
                        case "Water Damage":
                            return "WATR";
                        case "Credit Card":
                        case "Money":
                        case "Securities":
                        case "Computer":
                        case "Refrigerator Contents":
                            return "PD";
                        case "SPP Physical Damage":
                            return "PD";
                        case "Watercraft Physical Damage":
                            return "WATC";
                        case "Other Personal Property":
                        case "Explosion":
                        case "Falling Trees":
                        case "Glass":
                            return "PD";
                        case "Smoke":
                            return "SMKE";
                        case "Vandalism, Riot, Civil Commotion":
                            return "VMM";
                        case "Rot/Mold/Fungi":
                            return "MOLD";
                        case "Other Physical Damage":
                            return "PD";
                        default:
                            return "PD";
                    }
                // "NC", "SC" and "TX" share the default section, so every state except "FL",
                // including a null State, uses this table.
                case "NC":
                case "SC":
                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "Falling Objects":
                            return "PD";
                        case "Lightning":
                            return "LTNG";
                        case "Hail":
                            return "HAIL";
                        case "Wind":
                            return "WIND";
                        case "Hurricane":
                            return "HURR";
                        case "Earthquake":
                            return "EQ";
                        case "Landslide":
                            return "EM";
                        case "Flood":
                            return "FLOOD";
                        case "Tornado":
                            return "TORN";
                        case "Sinkhole":
                            return "SINK";
                        case "Loss Assessment - Act of God":
                        case "Loss Assessment - Non Act of God":
                            return "OT";
                        case "Electrical Fire":
                        case "Fireplace Fire":
                        case "Heating System Fire":
                        case "Woodburning Stove Fire":
                        case "Grease Fire":
                        case "Smoking, Matches Fire":
                        case "Storage of combustible materials Fire":
                        case "Off Premises Fire":
                        case "Undetermined Fire":
                            return "FIRE";
                        case "Animal Bite - Bodily Injury":
                            return "LIABDB";
                        case "Animal Related (non-bite) - Bodily Injury":
                        case "Fall on Ice and Snow - Bodily Injury":
                        case "Fall Inside Home - Bodily Injury":
                        case "Fall Outside Home - Bodily Injury":
                        case "Sports Related - Bodily Injury":
                        case "Other Bodily Injury":
                            return "LIAB";
                        case "Animal Related - Property Damage":
                        case "Sports Related - Property Damage":
                        case "Property Damage to Property of Others":
                            return "PD";
                        case "Residence Employee Liability":
                        case "Additional Dwelling Rented to Others Liability":
                        case "Additional Dwelling Maintained by Insured Liability":
                        case "Business Pursuits Liability":
                        case "Incidental Office Occupancy Liability":
                        case "Day Care Liability":
                        case "All Terrain Vehicle Liability":
                        case "Snowmobile Liability":
                            return "LIAB";
                        case "Watercraft Liability":
                            return "WATC";
                        case "Theft":
                            return "THFT";
                        // Outside FL, mysterious disappearance gets its own code "MD", while loss
                        // assessment stays "OT".
                        case "Mysterious Disappearance - On Premises":
                        case "Mysterious Disappearance - Off Premises":
                            return "MD";
                        case "Plumbing":
                        case "Sewer Back-up":
                        case "Water Damage":
                            return "WATR";
                        case "Credit Card":
                        case "Money":
                        case "Securities":
                        case "Computer":
                        case "Refrigerator Contents":
                            return "PD";
                        case "SPP Physical Damage":
                            return "PD";
                        case "Watercraft Physical Damage":
                            return "WATC";
                        case "Other Personal Property":
                        case "Explosion":
                        case "Falling Trees":
                        case "Glass":
                            return "PD";
                        case "Smoke":
                            return "SMKE";
                        case "Vandalism, Riot, Civil Commotion":
                            return "VMM";
                        case "Rot/Mold/Fungi":
                            return "MOLD";
                        case "Other Physical Damage":
                            return "PD";
                        default:
                            return "PD";
                    }
            }
        }
        /// <summary>
        /// Turns a dollar deductible answer into a plain number string. Which steps are allowed
        /// depends on ho.State and, in FL, on ho.FormType. In every branch, empty or unlisted
        /// answers give "1000".
        /// </summary>
        private string GetAllOtherPerils(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // FL form types containing "MHO" ignore the answer and take "1000". This test
                    // runs before the "MDP" test, so a form type containing both strings goes
                    // here.
                    if (ho.FormType.Contains("MHO"))
                    {
                        return "1000";
                    }
                    else if (ho.FormType.Contains("MDP"))
                    {
                        // FL "MDP" forms top out at "2500", so "$5,000" is lowered to it. This is
                        // the only branch where "$500" stays "500".
                        switch (Submitted)
                        {
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1000";
                            case "$2,500":
                            case "$5,000":
                                return "2500";
                            default:
                                return "1000";
                        }
                    }
                    else
                    {
                        // Other FL forms raise "$500" to "1000" and keep "$2,500" and "$5,000" as
                        // given.
                        switch (Submitted)
                        {
                            case "$500":
                            case "$1,000":
                                return "1000";
                            case "$2,500":
                                return "2500";
                            case "$5,000":
                                return "5000";
                            default:
                                return "1000";
                        }
                    }
                // TX uses the same table as the general FL forms.
                case "TX":
                    switch (Submitted)
                    {
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            return "5000";
                        default:
                            return "1000";
                    }
                // Every other state also raises "$500" to "1000", but caps the result at "2500",
                // so "$5,000" gives "2500".
                case "SC":
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                        case "$5,000":
                            return "2500";
                        default:
                            return "1000";
                    }
            }
        }
        /// <summary>
        /// Maps the roof covering answer to a code. For form types containing "HO-6", the code
        /// depends on yearBuilt. A Non-FBC or FBC answer on a building from before 2002 keeps
        /// "NFBC" or "FBC", but from 2002 on it becomes "OT". For example, "Meets FBC 2001" gives
        /// "FBC" for a 1998 building and "OT" for a 2005 one. Other form types ignore the year.
        /// Both concrete-deck spellings give "A" in both branches, and unlisted answers give "UNK".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            if (ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "UNK";
                    case "Non-FBC":
                        if (yearBuilt < 2002)
                            return "NFBC";
                        else
                            return "OT";
                    case "Meets FBC 2001":
                    case "Meets FBC 1994":
                        if (yearBuilt < 2002)
                            return "FBC";
                        else
                            return "OT";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                        return "A";
                    default:
                        return "UNK";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "UNK";
                    case "Non-FBC":
                        return "NFBC";
                    case "Meets FBC 2001":
                    case "Meets FBC 1994":
                        return "FBC";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                        return "A";
                    default:
                        return "UNK";
                }
            }
        }
        /// <summary>
        /// Maps the roof deck answer to a code, split on yearBuilt at 2002. Before 2002, "Level A",
        /// "Level B" and "Level C" keep their own letters. From 2002 on, all three become "B", so
        /// "Level C" gives "C" for a 1990 home and "B" for a 2010 one. Concrete decks give "A", and
        /// the metal and wood deck types give "B", in both branches.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            if (yearBuilt < 2002)
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "UNK";
                    case "Level A":
                        return "A";
                    case "Level B":
                        return "B";
                    case "Level C":
                        return "C";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                        return "A";
                    case "Metal Deck - Type II or III":
                    case "Wood Deck - Type II only":
                        return "B";
                    default:
                        return "UNK";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "UNK";
                    case "Level A":
                    case "Level B":
                    case "Level C":
                        return "B";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                        return "A";
                    case "Metal Deck - Type II or III":
                    case "Wood Deck - Type II only":
                        return "B";
                    default:
                        return "UNK";
                }
            }
        }
        /// <summary>
        /// Maps the connection answer to a letter: toe nails, clips, single wraps and double wraps
        /// give "A" to "D" in that order. "N/A", "Structural" and anything unlisted give "UNK".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "UNK";
                case "Toe Nails":
                    return "A";
                case "Clips":
                    return "B";
                case "Single Wraps":
                    return "C";
                case "Double Wraps":
                    return "D";
                case "N/A":
                case "Structural":
                default:
                    return "UNK";
            }
        }
        /// <summary>
        /// The output format depends on the branch. mobileHome is checked before the state, so a
        /// mobile home in FL gets "true" or "false" rather than a letter. Non-mobile homes in FL
        /// get "UNK", "B" or "C". TX expects different answers, and only "All Openings protected"
        /// gives "true", so "Basic" falls to "false" there. All other states treat "Basic" and
        /// "Hurricane Protection" as "true".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if (mobileHome)
            {
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "false";
                    case "Basic":
                    case "Hurricane Protection":
                        return "true";
                    default:
                        return "false";
                }
            }
            else
            {
                switch (ho.State)
                {
                    case "FL":
                        switch (Submitted)
                        {
                            case "Unknown or None":
                                return "UNK";
                            case "Basic":
                                return "B";
                            case "Hurricane Protection":
                                return "C";
                            default:
                                return "UNK";
                        }
                    case "TX":
                        switch (Submitted)
                        {
                            case "Unknown or None":
                                return "false";
                            case "All Openings protected":
                                return "true";
                            case "Only Windows protected":
                                return "false";
                            default:
                                return "false";
                        }
                    case "SC":
                    case "NC":
                    default:
                        switch (Submitted)
                        {
                            case "Unknown or None":
                                return "false";
                            case "Basic":
                            case "Hurricane Protection":
                                return "true";
                            default:
                                return "false";
                        }
                }
            }
        }
        /// <summary>
        /// "Yes" and "No" are returned in lower case. Any other answer, including empty, gives
        /// "UNK".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "yes";
                case "No":
                    return "no";
                default:
                    return "UNK";
            }
        }
        /// <summary>
        /// The checks run in a fixed order. An "Excluded" wind/hail deductible returns "" before
        /// anything else is looked at. Next, an openingProtection field equal to "yes" or a "Hip"
        /// roof returns "0" for every state and answer. Only after that are the state tables used,
        /// and states other than NC and TX get "". Because openingProtection is a field and not the
        /// argument, it must be set before this call.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            if (ho.WindHailDeductible == "Excluded")
            {
                return "";
            }
            if (openingProtection == "yes" || ho.RoofShape == "Hip")
            {
                return "0";
            }
            if (ho.State == "NC")
            {
                // The NC tables are identical except for "Fortified". It gives "9" when
                // CF.GetYearsDifferenceBetweenYears(ho.UpdateRoofYear, ho.YearBuilt) is above 0,
                // and "1" otherwise. "Gold", for example, gives "7" in both tables.
                if (CF.GetYearsDifferenceBetweenYears(ho.UpdateRoofYear, ho.YearBuilt) > 0)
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
                            return "3";
                        case "Silver":
                            return "5";
                        case "Gold":
                            return "7";
                        case "Fortified":
                            return "1";
                        default:
                            return "0";
                    }

                }
            }
            else if (ho.State == "TX")
            {
                // TX uses a 0 to 4 scale. Empty, "None" and unlisted answers give "0".
                switch (Submitted)
                {
                    case "":
                    case "None":
                        return "0";
                    case "Bronze":
                        return "1";
                    case "Silver":
                        return "2";
                    case "Gold":
                        return "3";
                    case "Fortified":
                        return "4";
                    default:
                        return "0";
                }
            }
            else
                return "";
        }
        /// <summary>
        /// A central-station alarm gives "CEN" and a local alarm gives "LOC". "None" and any other
        /// answer give an empty string.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "";
                case "Rep to Central Station":
                    return "CEN";
                case "Local Burglar Alarm":
                    return "LOC";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The "NC" and default labels sit before "SC" and "TX", but a C# switch matches by label
        /// and not by position. So SC and TX still reach their own sections, and only unlisted
        /// states use the NC table. Sprinkler handling differs by state: SC drops a central alarm
        /// when sprinklers are present, and TX folds sprinklers into the code.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (ho.State)
            {
                // In FL, only central-station reporting earns a code. Smoke and local alarms give
                // "".
                case "FL":
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Smoke Alarm":
                            return "";
                        case "Rep to Central Station":
                            return "CEN";
                        case "Local Fire Alarm":
                            return "";
                        default:
                            return "";
                    }
                // NC and every unlisted state keep a local alarm as "LOC".
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Smoke Alarm":
                            return "";
                        case "Rep to Central Station":
                            return "CEN";
                        case "Local Fire Alarm":
                            return "LOC";
                        default:
                            return "";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Smoke Alarm":
                            return "";
                        case "Rep to Central Station":
                            // In SC, "Full" or "Partial" sprinklers replace a central alarm with
                            // "". The notice is appended to pqMessages on every such call.
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                            {
                                pqMessages += "Central Fire Alarm is not allowed with Sprinklers. Sprinklers included in quote instead.\r\n";
                                return "";
                            }
                            else
                            {
                                return "CEN";
                            }
                        case "Local Fire Alarm":
                            return "";
                        default:
                            return "";
                    }
                case "TX":
                    // In TX, "Full" or "Partial" sprinklers give "SPR" unless the alarm reports to
                    // a central station. For example, partial sprinklers with a local alarm give
                    // "SPR", so the local alarm is not reported. Full sprinklers with a central
                    // alarm give "CENSPR", and no sprinklers with a local alarm give "LOC".
                    if ((ho.Sprinklers == "Full" || ho.Sprinklers == "Partial") && Submitted != "Rep to Central Station")
                    {
                        return "SPR";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "None":
                                return "";
                            case "Smoke Alarm":
                                return "";
                            case "Rep to Central Station":
                                if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                {
                                    return "CENSPR";
                                }
                                else
                                {
                                    return "CEN";
                                }
                            case "Local Fire Alarm":
                                return "LOC";
                            default:
                                return "";
                        }
                    }
            }
        }
        /// <summary>
        /// FL expects a boolean string, and other states expect a distance in feet, "0" or "1000".
        /// In both forms, empty and unlisted answers count as within 1000 feet.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "":
                        case "Within 1000 Feet":
                            return "true";
                        case "More than 1000 Feet":
                            return "false";
                        default:
                            return "true";
                    }
                case "SC":
                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "Within 1000 Feet":
                            return "0";
                        case "More than 1000 Feet":
                            return "1000";
                        default:
                            return "0";
                    }
            }
        }
        /// <summary>
        /// Only "More than 5 Miles" gives "5". Empty and unlisted answers give "0".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "0";
                case "More than 5 Miles":
                    return "5";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// In FL, "MDP" forms cap both "25%" and "50%" at "10". Other FL forms lower "50%" to "25"
        /// and add a notice to pqMessages. Empty input gives "0" in FL and TX but "10" in the other
        /// states. An unlisted answer gives "0" in FL, "25" in TX and "10" elsewhere.
        /// </summary>
        private string GetOrdinanceOrLaw(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "":
                            return "0";
                        case "10%":
                            return "10";
                        case "25%":
                            if (ho.FormType.Contains("MDP"))
                            {
                                return "10";
                            }
                            else
                            {
                                return "25";
                            }
                        case "50%":
                            if (ho.FormType.Contains("MDP"))
                            {
                                return "10";
                            }
                            else
                            {
                                pqMessages += "Quoted with 25% Ordinance and Law, 50% may be available with underwriting approval.\r\n";
                                return "25";
                            }
                        default:
                            return "0";
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "":
                            return "0";
                        case "10%":
                            return "10";
                        case "25%":
                        case "50%":
                            return "25";
                        default:
                            return "25";
                    }
                case "SC":
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "10%":
                            return "10";
                        case "25%":
                        case "50%":
                            return "25";
                        default:
                            return "10";
                    }
            }
        }
        /// <summary>
        /// Every listed percentage from "5%" to "25%" becomes "5". Empty, "No Coverage" and
        /// unlisted answers give "NONE".
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "NONE";
                case "5%":
                case "10%":
                case "15%":
                case "20%":
                case "25%":
                    return "5";
                default:
                    return "NONE";
            }
        }
        /// <summary>
        /// A new purchase returns "OT" before the answer is read. Listed limits round up to 100000,
        /// 300000 or 500000, so "$200,000" gives "300000" and "$400,000" gives "500000". "No Prior
        /// Liability Limit" gives "NONE", which is kept separate from the "OT" returned for empty,
        /// first-time buyer and unlisted answers.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            if(ho.NewPurchase == "Yes")
                return "OT";

            switch (Submitted)
            {
                case "":
                    return "OT";
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                    return "500000";
                case "First Time Home Buyer":
                    return "OT";
                case "No Prior Liability Limit":
                    return "NONE";
                default:
                    return "OT";
            }
        }

        /// <summary>
        /// "0%" and any unlisted answer give "Unfinished", "100%" gives "Finished", and the three
        /// partial percentages give "Partial".
        /// </summary>
        private string GetBasementFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%":
                    return "Unfinished";
                case "25%":
                case "50%":
                case "75%":
                    return "Partial";
                case "100%":
                    return "Finished";
                default:
                    return "Unfinished";
            }
        }
        /// <summary>
        /// Returns the first element matching the given CSS selector, or null. Only a Chrome
        /// automation browser is searched; for any other browser type the cast fails and null comes
        /// back without waiting.
        /// </summary>
        private OpenQA.Selenium.IWebElement GetAnnouncementPopupElementByCompoundClass(string cssClass, int waitTime = 3)
        {
            OpenQA.Selenium.IWebElement po = null;
            var browser2 = browser as CyviRix.Automation.AutomateChrome;
            if (browser2 != null)
            {
                try
                {
                    // Each lookup is logged to LogFileName before the wait starts.
                    Logging.writeLog("Looking for ANNOUNCEMENT POPUP by CSSSELECTOR: " + cssClass, LogFileName);
                    // The wait polls for up to waitTime seconds, 3 by default. The string goes
                    // straight into By.CssSelector, so it must already be a valid selector.
                    OpenQA.Selenium.Support.UI.WebDriverWait announcementPopUpWait = new OpenQA.Selenium.Support.UI.WebDriverWait(browser2._driver, TimeSpan.FromSeconds(waitTime));
                    // ElementExists checks only that the element is present in the DOM, not that
                    // it is visible. A timeout or any other exception is swallowed by the empty
                    // catch, so null can mean not found, failure or a non-Chrome browser, and
                    // callers must check for it.
                    po = announcementPopUpWait.Until(ExpectedConditions.ElementExists(OpenQA.Selenium.By.CssSelector(cssClass)));
                }
                catch { }
            }
            return po;
        }

        /// <summary>
        /// Maps a submitted builder name to the exact string the form lists. Names already spelled
        /// that way are returned unchanged as Submitted, and the rest are swapped for a string that
        /// differs in punctuation, case or wording. For example, an input ending in "Inc" may come
        /// back ending in "Inc.". Matching is exact and case-sensitive, so any name not listed,
        /// including empty or a small variant, gives "Other".
        /// </summary>
        private string GetAccreditedBuilderName(string Submitted)
        {
            switch (Submitted)
            {
                case "Adams Homes":
                    return "Adams Homes of Northwest Florida, Inc.";
                case "All American Homes of Gainesville Inc":
                    return "All American Homes of Gainesville, Inc";
                case "Armstrong Homes":
                case "Arthur Rutenberg Homes":
                case "Atlantic Homes":
                case "Avtec Homes":
                case "Bayview Construction Corp":
                case "Beazer Homes":
                case "Bellagio Custom Homes":
                    // These grouped cases return the input unchanged, because the submitted
                    // spelling already matches.
                    return Submitted;
                case "Bryan-Co Services, Inc":
                    return "Bryan-Co Services, Inc.";
                case "Carlton Construction, Inc":
                    return "Carlton Construction, Inc.";
                case "Carlton Naumann Construction Inc":
                    return "Carlton Naumann Construction Inc.";
                case "CBV Resort Homes":
                case "Center State Construction, Inc":
                case "Centex Homes":
                case "Century Communities":
                    return Submitted;
                case "Charlotte Harbor Construction, Inc":
                    return "Charlotte Harbor Construction, Inc.";
                case "Chesmar Homes, Ltd":
                    return "Chesmar Homes, Ltd.";
                case "Coachman Homes Inc":
                    return "Coachman Homes Inc.";
                case "Collins Builders":
                case "Colony Homes":
                case "D McGuire Construction":
                case "David Weekley Homes":
                case "Davidson Homes, LLC":
                case "Dell Webb":
                    return Submitted;
                case "Divosta Homes":
                    return "Divosta homes";
                case "Dream Finder Homes, LLC":
                case "Drees Homes":
                case "DSLD Homes":
                case "Elite Florida Homebuilders Inc":
                case "Fabian Dinkins Construction, Inc":
                case "Five Star Builders, Inc":
                case "Foundation Homes":
                    return Submitted;
                case "Gallery Houses of Deland, Inc":
                    return "Gallery Houses of Deland, Inc.";
                case "Greater Homes":
                case "GW Robinson Builders":
                case "GL Homes":
                case "Harbor Hills Development L.P.":
                case "Heartland Homes":
                case "Hibiscus Homes of Florida":
                case "Highland Homes":
                    return Submitted;
                case "Hoffman Custom Builder Homes, LLC":
                    return "Hoffman Custom Built Homes, LLC.";
                case "Holder Johnson Homes":
                case "Holiday Builders":
                    return Submitted;
                case "Housing & Urban Design Inc":
                    return "Housing & Urban Design, Inc.";
                case "Huish Homes":
                case "ICI Homes":
                case "Inland Homes":
                    return Submitted;
                case "J & J Homes, Inc":
                    return "J & J Homes, Inc.";
                case "Jeffrey M. Wilde, Builder, Inc":
                    return "Jeffrey M.Wilde, Builder, Inc";
                case "John Cannon Homes Inc":
                    return "John Cannon Homes inc";
                case "K Hovnanian Homes":
                    return "K.Hovnanian Homes";
                case "Landstar Homes":
                case "Lenner Homes":
                case "LGI Homes, LTD":
                case "Luxcom Builders":
                case "M/I Homes":
                case "Marco Polo Builders Inc":
                case "Mattamy Homes":
                case "Medallion Homes":
                case "Mercedes Homes":
                case "Meritage Homes":
                case "Midas Construction Group":
                case "Midland Homes":
                case "Minto Communities LLC":
                case "Morrison Homes":
                    return Submitted;
                case "Murphy Kaufman Builders, Inc":
                    return "Murphy Kaufman Builders, INC";
                case "Murray Homes":
                case "Neal Community":
                    return Submitted;
                case "Nelson Homes Inc / Arthur Rutenberg Homes":
                    return "Nelson Homes INC/Arthur Rutenberg Homes";
                case "Newmark Homes":
                case "Norfleet Homes":
                case "Olsen Custom Homes":
                case "Paragon Homes":
                    return Submitted;
                case "Peterson Homes Inc":
                    return "Peterson Homes, Inc.";
                case "PGI Group Inc":
                    return "PGI Group, Inc";
                case "Pioneer Homes":
                case "Plantation Housing Corp":
                    return Submitted;
                case "Plymel Homes Inc":
                    return "Plymel Homes, Inc.";
                case "Premier Homes Inc":
                    return "Premier Homes inc";
                case "Princeton Homes":
                case "Providence Homes":
                case "Reed Homes":
                case "Richmond American Homes":
                    return Submitted;
                case "Residential Development Corp":
                    return "Residential Development Corp/dba Walker Homes inc";
                case "Robinshore Inc":
                    return "Robinshore, Inc.";
                case "Round Hill Development":
                    return Submitted;
                case "Ryan Homes":
                    return "Ryan Homes(NVR Homes)";
                case "Ryland Homes":
                case "Ryman Construction":
                case "Samuel Taylor Homes":
                    return Submitted;
                case "Schmidt Brothers Homes Inc":
                    return "Schmidt Brothers Homes, Inc";
                case "SeaGate Homes":
                case "Shea Homes":
                    return Submitted;
                case "Sid Higginbotham Builder, Inc":
                    return "Sid Higginbotham Builder, Inc.";
                case "Southern Homes":
                    return "Southern Homes LLC"; 
                case "Spain & Cooper Construction":
                case "SPO Construction":
                case "Standard Pacific Homes":
                    return Submitted;
                case "Stanley Homes, Inc":
                    return "Stanley Homes, Inc.";
                case "Taylor Morrison Homes":
                case "The Johnson Group":
                case "The Villages of Lake Sumter":
                    return Submitted;
                case "Thomas W. Hunt":
                    return "Thomas W.Hunt";
                case "Toll Brothers":
                    return Submitted;
                case "Tommy Waters Custom Homes Inc":
                    return "Tommy Walters Custom Homes Inc.";
                case "Tommy Williams Homes":
                case "Transeastern Homes":
                case "Trophy Homes":
                case "Tropical Homes":
                case "US Homes":
                case "Vintage Estate Homes":
                case "Windjammer Home Builders":
                case "Woodland Custom Homes":
                case "Zurich":
                    return Submitted;
                // Unlisted builders are reported as "Other" rather than passed through.
                default:
                    return "Other";
            }
        }
        #endregion
    }
}
