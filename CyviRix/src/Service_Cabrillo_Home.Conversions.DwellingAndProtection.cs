/*
 * Translates submitted answer strings into the short codes or plain numbers that the rest of the
 * class uses for dwelling, protection, occupancy, credit and billing fields. Examples of submitted
 * strings are "$1,000", "Hip" and "Rep to Central Station". Each method is a string-in, string-out
 * lookup that picks its table from ho.State and from boolean flags such as mobileHome, HO3, HO6,
 * DP3, MDP and MHO. Those flags and ho fields are read at call time, so they must already be set.
 * GetOrdinanceOrLaw, GetFireAlarm and GetCreditScore can append notes to pqMessages, and
 * GetFireHydrant and GetFoundation can write fireHydrantInd and crawlSpaceType, so repeated calls
 * add repeated notes. Most unrecognised inputs fall to a default value rather than throwing.
 */
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using CyviRix;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {

        public string coverageA { get; set; }
        public string coverageB { get; set; }
        /// <summary>
        /// Maps a submitted dollar amount such as "$3,000" to a plain-number string. The mobileHome
        /// test runs before the state is read, so a mobile home in any state gets "1000" for every
        /// input, listed or not. Otherwise FL and SC share one set of steps, TX has its own, and
        /// any other state uses the NC table. Example: "$2,000" gives "2500" in FL or SC and "3000"
        /// in NC or TX.
        /// </summary>
        string GetCoverageF(string Submitted)
        {
            if (mobileHome == true)
            {
                switch (Submitted)
                {
                    case "$0":
                        return "1000";
                    case "$1,000":
                        return "1000";
                    case "$2,000":
                        return "1000";
                    case "$3,000":
                        return "1000";
                    case "$4,000":
                        return "1000";
                    case "$5,000":
                        return "1000";
                    case "$10,000":
                        return "1000";
                    default:
                        return "1000";
                }
            }
            else
            {
                // C# matches case labels by value, not by position, so "TX" still reaches its own
                // section even though that section comes after default. Only states with no label
                // of their own fall into the NC table.
                switch (ho.State)
                {
                    case "FL":
                        switch (Submitted)
                        {
                            case "$0":
                                return "1000";
                            case "$1,000":
                                return "1000";
                            case "$2,000":
                                return "2500";
                            case "$3,000":
                                return "5000";
                            case "$4,000":
                                return "5000";
                            case "$5,000":
                                return "5000";
                            case "$10,000":
                                return "5000";
                        }
                        // The inner switches have no default. An unlisted amount in FL, SC, NC or
                        // TX breaks out to the closing return of "1000". For example, "$7,500" in
                        // FL gives "1000".
                        break;
                    case "SC":
                        switch (Submitted)
                        {
                            case "$0":
                                return "1000";
                            case "$1,000":
                                return "1000";
                            case "$2,000":
                                return "2500";
                            case "$3,000":
                                return "5000";
                            case "$4,000":
                                return "5000";
                            case "$5,000":
                                return "5000";
                            case "$10,000":
                                return "5000";
                        }
                        break;
                    case "NC":
                    default:
                        switch (Submitted)
                        {
                            case "$0":
                                return "1000";
                            case "$1,000":
                                return "1000";
                            case "$2,000":
                                return "3000";
                            case "$3,000":
                                return "3000";
                            case "$4,000":
                                return "5000";
                            case "$5,000":
                                return "5000";
                            case "$10,000":
                                return "5000";
                        }
                        break;
                    case "TX":
                        switch (Submitted)
                        {
                            case "$0":
                                // For "$0", TX alone returns the text "NC" rather than a number,
                                // so the result of this method is not always numeric.
                                return "NC";
                            case "$1,000":
                                return "1000";
                            case "$2,000":
                                return "3000";
                            case "$3,000":
                                return "3000";
                            case "$4,000":
                                return "5000";
                            case "$5,000":
                                return "5000";
                            case "$10,000":
                                return "10000";
                        }
                        break;

                }
                // Reached only by an amount that none of the inner tables lists, because every
                // listed amount returns directly.
                return "1000";
            }
        }
        /// <summary>
        /// When HO6 is true, the input is ignored and "2000" comes back. Otherwise amounts fall
        /// into three bands. Empty, "$0" and "$1,000" give "1000". "$2,000" to "$5,000" give
        /// "5000". "$10,000" to "$25,000" give "10000". Anything unlisted gives "5000", the middle
        /// band, not the lowest one.
        /// </summary>
        string GetLossAssessment(string Submitted)
        {
            if (HO6 == true)
            { return "2000"; }
            else
            {
                switch (Submitted)
                {
                    // An empty string is listed separately so that a blank answer lands in the
                    // lowest band instead of the "5000" default.
                    case "":
                        return "1000";
                    case "$0":
                        return "1000";
                    case "$1,000":
                        return "1000";
                    case "$2,000":
                        return "5000";
                    case "$3,000":
                        return "5000";
                    case "$4,000":
                        return "5000";
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                        return "10000";
                    case "$20,000":
                        return "10000";
                    case "$25,000":
                        return "10000";
                    default:
                        return "5000";
                }
            }
        }
        /// <summary>
        /// Turns a submitted percentage such as "25%" into a bare percent string. The result is
        /// held to at most "25" in every state, so "50%" never comes back as "50". Only FL writes
        /// notes to pqMessages. An empty input gives "0" in FL (non-HO3) and TX but "10" in SC and
        /// other states. An unlisted value gives "0" on FL's non-HO3 path and "10" everywhere else.
        /// </summary>
        string GetOrdinanceOrLaw(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // For HO3 in FL the submitted value is ignored and "10" is returned, but one
                    // note is always appended to pqMessages. A second note naming the submitted
                    // value is added only when that value is "25%" or "50%". So "50%" yields "10"
                    // plus two notes, while "10%" yields "10" plus one.
                    if (HO3 == true)
                    {
                        pqMessages = pqMessages + "Per carrier request, Ordinance or Law defaulted to 10%.\r\n";

                        if (Submitted == "25%" || Submitted == "50%")
                        {
                            pqMessages = pqMessages + "Ordinance or Law can be increased to the value in BelmeRo of " + Submitted + " on the site before binding.\r\n\r\n";
                        }
                        return "10";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "0";
                            case "10%":
                                return "10";
                            case "25%":
                                // With MDP true, both 25% and 50% are held to "10". Without MDP,
                                // 25% stays at "25".
                                if (MDP == true)
                                    return "10";
                                else
                                    return "25";
                            case "50%":
                                if (MDP == true)
                                    return "10";
                                else
                                {
                                    // Without MDP, 50% is lowered to "25" and a note is appended.
                                    // With MDP, the branch above returns "10" and adds no note.
                                    pqMessages = pqMessages + "Quoted with 25% Ordinance and Law, 50% may be available with underwriting approval.\r\n";
                                    return "25";
                                }
                            default:
                                return "0";
                        }
                    }
                case "TX":
                    // TX keeps "0" for an empty answer, like FL, but uses "10" for any unlisted
                    // value, where FL uses "0".
                    switch (Submitted)
                    {
                        case "":
                            return "0";
                        case "10%":
                            return "10";
                        case "25%":
                            return "25";
                        case "50%":
                            return "25";
                        default:
                            return "10";
                    }
                case "SC":
                    // SC and the NC/default table are identical. Both treat an empty answer as
                    // "10" and cap 50% at "25".
                    switch (Submitted)
                    {
                        case "":
                            return "10";
                        case "10%":
                            return "10";
                        case "25%":
                            return "25";
                        case "50%":
                            return "25";
                        default:
                            return "10";
                    }
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "10";
                        case "10%":
                            return "10";
                        case "25%":
                            return "25";
                        case "50%":
                            return "25";
                        default:
                            return "10";
                    }
            }
        }
        /// <summary>
        /// Converts occupancy text to a usage code. The first test wins in FL or TX when any of
        /// HO6, DP3 or MDP is true, and the result is an empty string whatever was submitted. In FL
        /// or TX, HO3 is tested before MHO, so the HO3 table applies if both are true. With neither
        /// flag set, the result is empty. Outside FL and TX, no flag is checked and a single table
        /// applies.
        /// </summary>
        string GetUsageType(string Submitted)
        {
            if ((ho.State == "FL" || ho.State == "TX")
                && (HO6 == true || DP3 == true || MDP == true)
                )
            { return ""; }
            else if (ho.State == "FL" || ho.State == "TX")
            {
                if (HO3 == true)
                {
                    // Only this HO3 table gives "Secondary" its own "OWNER-SEC" code. The MHO
                    // table and the table for other states both fold Secondary into "OWNER-SEA".
                    switch (Submitted)
                    {
                        case "Primary":
                            return "OWNER";
                        case "Secondary":
                            return "OWNER-SEC";
                        case "Seasonal":
                            return "OWNER-SEA";
                        case "Rental":
                            return "RENT";
                        case "Vacant":
                            return "VAC";
                        default:
                            return "OWNER";
                    }
                }
                else if (MHO == true)
                {
                    // The MHO table has no "Vacant" case, so a vacant submission falls to the
                    // default "OWNER". "Rental" maps to "TENAN" here, where the HO3 table uses
                    // "RENT".
                    switch (Submitted)
                    {
                        case "Primary":
                            return "OWNER";
                        case "Secondary":
                            return "OWNER-SEA";
                        case "Seasonal":
                            return "OWNER-SEA";
                        case "Rental":
                            return "TENAN";
                        default:
                            return "OWNER";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Outside FL and TX, "Rental" gives "RENT-SEA" and "Vacant" gives "VAC". Empty or
                // unknown input gives "OWNER".
                switch (Submitted)
                {
                    case "Primary":
                        return "OWNER";
                    case "Secondary":
                        return "OWNER-SEA";
                    case "Seasonal":
                        return "OWNER-SEA";
                    case "Rental":
                        return "RENT-SEA";
                    case "Vacant":
                        return "VAC";
                    default:
                        return "OWNER";
                }
            }
        }
        /// <summary>
        /// Rounds a submitted unit count onto the fixed steps each state accepts. FL and any state
        /// other than NC and SC use the steps 1, 2, 4 and 5. There, "3" rounds up to "4" and "6"
        /// through "9+" are held at "5". NC and SC use the steps 1, 3, 5 and 9. There, "2" drops to
        /// "1", "4" drops to "3" and "9+" gives "9". Empty or unlisted input gives "1" in every
        /// state. That includes a count written without the "+", such as "10".
        /// </summary>
        string GetUnitsInFirewall(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "":
                            return "1";
                        case "1":
                            return "1";
                        case "2":
                            return "2";
                        case "3":
                            return "4";
                        case "4":
                            return "4";
                        case "5":
                            return "5";
                        case "6":
                            return "5";
                        case "7":
                            return "5";
                        case "8":
                            return "5";
                        case "9+":
                            return "5";
                        default:
                            return "1";
                    }
                case "NC":
                    // NC and SC round down to the step below ("2" to "1", "4" to "3"), whereas FL
                    // rounds "3" up to "4". The same submitted count can therefore land on
                    // different steps per state.
                    switch (Submitted)
                    {
                        case "":
                            return "1";
                        case "1":
                            return "1";
                        case "2":
                            return "1";
                        case "3":
                            return "3";
                        case "4":
                            return "3";
                        case "5":
                            return "5";
                        case "6":
                            return "5";
                        case "7":
                            return "5";
                        case "8":
                            return "5";
                        case "9+":
                            return "9";
                        default:
                            return "1";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "":
                            return "1";
                        case "1":
                            return "1";
                        case "2":
                            return "1";
                        case "3":
                            return "3";
                        case "4":
                            return "3";
                        case "5":
                            return "5";
                        case "6":
                            return "5";
                        case "7":
                            return "5";
                        case "8":
                            return "5";
                        case "9+":
                            return "9";
                        default:
                            return "1";
                    }

                default:
                    switch (Submitted)
                    {
                        case "":
                            return "1";
                        case "1":
                            return "1";
                        case "2":
                            return "2";
                        case "3":
                            return "4";
                        case "4":
                            return "4";
                        case "5":
                            return "5";
                        case "6":
                            return "5";
                        case "7":
                            return "5";
                        case "8":
                            return "5";
                        case "9+":
                            return "5";
                        default:
                            return "1";
                    }
            }
        }
        /// <summary>
        /// Collapses the rental period into a small set of period codes. Semi-Annual, Quarterly and
        /// Monthly all become "MONTHLY". Weekly and Short-term become "WEEKLY". Empty or unlisted
        /// input becomes "ANNUAL". "Daily" is returned as "Daily", keeping its original casing.
        /// </summary>
        string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual":
                    return "ANNUAL";
                case "Semi-Annual":
                    return "MONTHLY";
                case "Quarterly":
                    return "MONTHLY";
                case "Monthly":
                    return "MONTHLY";
                case "Weekly":
                    return "WEEKLY";
                case "Short-term":
                    return "WEEKLY";
                case "Daily":
                    return "Daily";
                default:
                    return "ANNUAL";
            }
        }
        /// <summary>
        /// Reads the same period labels as GetRentalTerm but returns a night count. For example,
        /// "Quarterly" gives "88" here while GetRentalTerm gives "MONTHLY". Annual and unlisted
        /// input give an empty string rather than a number, so a caller that parses the result must
        /// allow for an empty value.
        /// </summary>
        string GetRentalNights(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual":
                    return "";
                case "Semi-Annual":
                    return "176";
                case "Quarterly":
                    return "88";
                case "Monthly":
                    return "30";
                case "Weekly":
                    return "7";
                case "Short-term":
                    return "7";
                case "Daily":
                    return "1";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Reads the same period labels as GetRentalTerm and returns a count string. Annual and
        /// Semi-Annual give "1", Quarterly gives "4" and Monthly gives "6". Weekly, Daily and
        /// Short-term all give "12". Unlisted input gives "1". This is a fixed step table, not a
        /// computed frequency, so the count stops at "12" however short the term.
        /// </summary>
        string GetRentalTermHO6(string Submitted)
        {

            switch (Submitted)
            {
                case "Annual":
                    return "1";
                case "Semi-Annual":
                    return "1";
                case "Quarterly":
                    return "4";
                case "Monthly":
                    return "6";
                case "Weekly":
                    return "12";
                case "Daily":
                    return "12";
                case "Short-term":
                    return "12";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Passes "1" through "4" unchanged and caps "5" through "9" at "4". Anything else gives
        /// "1" rather than the cap. That includes "10", an empty string or non-numeric text.
        /// </summary>
        string GetNumberOfFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "4";
                case "6":
                    return "4";
                case "7":
                    return "4";
                case "8":
                    return "4";
                case "9":
                    return "4";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Only two labels produce a code other than "NC": central station gives "CEN" and local
        /// gives "LOC". The switch compares strings exactly, so a label that differs only in case
        /// or spacing also gives "NC".
        /// </summary>
        string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "NC";
                case "Rep to Central Station":
                    return "CEN";
                case "Local Burglar Alarm":
                    return "LOC";
                default:
                    return "NC";
            }
        }
        /// <summary>
        /// Maps the alarm type to a code that depends on ho.State and, for SC and TX, on
        /// ho.Sprinklers. Smoke alarms and "None" give "NC" in every state. The states differ in
        /// how they treat local alarms and central-station alarms combined with sprinklers.
        /// </summary>
        string GetFireAlarm(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // FL never returns "LOC". A local fire alarm counts as "NC" here, and only
                    // central station gives "CEN".
                    switch (Submitted)
                    {
                        case "None":
                            return "NC";
                        case "Smoke Alarm":
                            return "NC";
                        case "Rep to Central Station":
                            return "CEN";
                        case "Local Fire Alarm":
                            return "NC";
                        default:
                            return "NC";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "None":
                            return "NC";
                        case "Smoke Alarm":
                            return "NC";
                        case "Rep to Central Station":
                            // In SC a central-station alarm is refused when ho.Sprinklers is
                            // "Full" or "Partial". The result is "NC" and a note is appended to
                            // pqMessages. With any other sprinkler value, the result is "CEN".
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                            {
                                pqMessages = pqMessages + "Central Fire Alarm is not allowed with Sprinklers. Sprinklers included in quote instead.\r\n";
                                return "NC";
                            }
                            return "CEN";
                        case "Local Fire Alarm":
                            return "NC";
                        default:
                            return "NC";
                    }
                case "TX":
                    // In TX with full or partial sprinklers, every alarm choice except central
                    // station returns "SPR" before the switch runs. For example, "Local Fire
                    // Alarm" with partial sprinklers gives "SPR", not "LOC".
                    if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                    {
                       
                        if(Submitted != "Rep to Central Station")
                        {
                            return "SPR";
                        }
                    }
                    switch (Submitted)
                    {
                        case "None":
                            return "NC";
                        case "Smoke Alarm":
                            return "NC";
                        case "Rep to Central Station":
                            // The sprinkler test is repeated because central station skipped the
                            // early return above. With sprinklers it becomes "CENSPR"; without
                            // them it is plain "CEN".
                            if(ho.Sprinklers =="Full" || ho.Sprinklers == "Partial")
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
                            return "NC";
                    }
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "NC";
                        case "Smoke Alarm":
                            return "NC";
                        case "Rep to Central Station":
                            return "CEN";
                        case "Local Fire Alarm":
                            return "LOC";
                        default:
                            return "NC";
                    }
            }
        }
        /// <summary>
        /// Only "More than 5 Miles" gives "5". Empty, "Within 5 Miles" and any other text give "0".
        /// </summary>
        string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "0";
                case "Within 5 Miles":
                    return "0";
                case "More than 5 Miles":
                    return "5";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Returns the hydrant distance as "0" or "1000", or an empty string in NC whatever was
        /// submitted. Only the FL branch also writes fireHydrantInd. That field therefore holds the
        /// answer of the most recent FL call, and calls for other states leave it unchanged.
        /// </summary>
        string GetFireHydrant(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "":
                            // fireHydrantInd is set on every FL path, including empty and unknown
                            // input, always "yes" alongside "0" and "no" alongside "1000".
                            fireHydrantInd = "yes";
                            return "0";
                        case "Within 1000 Feet":
                            fireHydrantInd = "yes";
                            return "0";
                        case "More than 1000 Feet":
                            fireHydrantInd = "no";
                            return "1000";
                        default:
                            fireHydrantInd = "yes";
                            return "0";
                    }
                case "NC":
                    return "";
                case "SC":
                    switch (Submitted)
                    {
                        case "":
                            return "0";
                        case "Within 1000 Feet":
                            return "0";
                        case "More than 1000 Feet":
                            return "1000";
                        default:
                            return "0";
                    }
                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "0";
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
        /// Picks one of three code sets, and MDP is tested first. When MDP and NC are both true,
        /// the MDP set applies. The MDP and NC sets differ only in the partial code, "LIMITED"
        /// versus "LIMIT". The fallback set reduces the answer to "yes" or "no", with partial
        /// counting as "yes". Empty input gives "NC" or "no" depending on the set.
        /// </summary>
        string GetSprinklers(string Submitted)
        {
            if (MDP == true)
            {
                switch (Submitted)
                {
                    case "":
                        return "NC";
                    case "None":
                        return "NC";
                    case "Partial":
                        return "LIMITED";
                    case "Full":
                        return "ALL";
                    default:
                        return "NC";
                }
            }
            else if (NC == true)
            {
                switch (Submitted)
                {
                    case "":
                        return "NC";
                    case "None":
                        return "NC";
                    case "Partial":
                        return "LIMIT";
                    case "Full":
                        return "ALL";
                    default:
                        return "NC";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                        return "no";
                    case "None":
                        return "no";
                    case "Partial":
                        return "yes";
                    case "Full":
                        return "yes";
                    default:
                        return "no";
                }
            }
        }
        /// <summary>
        /// Maps the building type to a structure code by state. Unlisted input gives that state's
        /// single-family code. FL is the only table with "DWELLSITE", "APT" and "DWELLMOD", keeping
        /// apartments and mobile homes apart from other dwellings. TX alone separates end units
        /// ("TOWNEND") from center units ("TOWN") and maps apartments to "DWELL". NC, SC and every
        /// other state share one table, in which apartments become "CONDO".
        /// </summary>
        string GetStructureType(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "DWELLSITE";
                        case "Townhouse (End Unit)":
                            return "TOWN";
                        case "Townhouse (Center Unit)":
                            return "TOWN";
                        // The rowhouse labels have no space before the parenthesis, unlike the
                        // townhouse labels. A submitted value only hits these cases when its
                        // spacing matches exactly; otherwise it falls to the default.
                        case "Rowhouse(End Unit)":
                            return "TOWN";
                        case "Rowhouse(Center Unit)":
                            return "TOWN";
                        case "Duplex":
                            return "DWELLSITE";
                        case "Triplex":
                            return "DWELLSITE";
                        case "Quadplex":
                            return "DWELLSITE";
                        case "Condo":
                            return "CONDO";
                        case "Apartment":
                            return "APT";
                        case "Mobile Home":
                            return "DWELLMOD";
                        default:
                            return "DWELLSITE";
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "DWELL";
                        case "Townhouse (End Unit)":
                            return "TOWNEND";
                        case "Rowhouse(End Unit)":
                            return "TOWNEND";
                        case "Rowhouse(Center Unit)":
                            return "TOWN";
                        case "Townhouse (Center Unit)":
                            return "TOWN";
                        case "Duplex":
                            return "DWELL";
                        case "Triplex":
                            return "DWELL";
                        case "Quadplex":
                            return "DWELL";
                        case "Condo":
                            return "CONDO";
                        case "Apartment":
                            return "DWELL";
                        case "Mobile Home":
                            return "DWELL";
                        default:
                            return "DWELL";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "DWELL";
                        case "Townhouse (End Unit)":
                            return "TOWN";
                        case "Townhouse (Center Unit)":
                            return "TOWN";
                        case "Rowhouse(End Unit)":
                            return "TOWN";
                        case "Rowhouse(Center Unit)":
                            return "TOWN";
                        case "Duplex":
                            return "DWELL";
                        case "Triplex":
                            return "DWELL";
                        case "Quadplex":
                            return "DWELL";
                        case "Condo":
                            return "CONDO";
                        case "Apartment":
                            return "CONDO";
                        case "Mobile Home":
                            return "DWELL";
                        default:
                            return "DWELL";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "DWELL";
                        case "Townhouse (End Unit)":
                            return "TOWN";
                        case "Townhouse (Center Unit)":
                            return "TOWN";
                        case "Rowhouse(End Unit)":
                            return "TOWN";
                        case "Rowhouse(Center Unit)":
                            return "TOWN";
                        case "Duplex":
                            return "DWELL";
                        case "Triplex":
                            return "DWELL";
                        case "Quadplex":
                            return "DWELL";
                        case "Condo":
                            return "CONDO";
                        case "Apartment":
                            return "CONDO";
                        case "Mobile Home":
                            return "DWELL";
                        default:
                            return "DWELL";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "DWELL";
                        case "Townhouse (End Unit)":
                            return "TOWN";
                        case "Townhouse (Center Unit)":
                            return "TOWN";
                        case "Rowhouse(End Unit)":
                            return "TOWN";
                        case "Rowhouse(Center Unit)":
                            return "TOWN";
                        case "Duplex":
                            return "DWELL";
                        case "Triplex":
                            return "DWELL";
                        case "Quadplex":
                            return "DWELL";
                        case "Condo":
                            return "CONDO";
                        case "Apartment":
                            return "CONDO";
                        case "Mobile Home":
                            return "DWELL";
                        default:
                            return "DWELL";
                    }
            }
        }
        /// <summary>
        /// Maps the roof shape to a single code. FL maps gable straight to "G". Every other state
        /// also looks at ho.RoofHipPercent, so a gable roof can become the mixed code "HP". "N/A"
        /// and unlisted shapes give "OT" in all states.
        /// </summary>
        string GetRoofShape(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Hip":
                            return "H";
                        case "Flat":
                            return "F";
                        case "Gable":
                            return "G";
                        case "N/A":
                            return "OT";
                        default:
                            return "OT";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Hip":
                            return "H";
                        case "Flat":
                            return "F";
                        case "Gable":
                            // The comparison is against the exact string "0". Any other result of
                            // GetNumbersOnly, including an empty one, turns the gable into "HP".
                            if (ho.RoofHipPercent.GetNumbersOnly() != "0")
                                return "HP";
                            else
                                return "G";
                        case "N/A":
                            return "OT";
                        default:
                            return "OT";
                    }
            }
        }
        /// <summary>
        /// Uses two vocabularies. When both FL and HO6 are true, short codes such as "COMP",
        /// "TILER" and "METL" are returned. Any other combination gets descriptive codes such as
        /// "Shingles-Comp" and "Tile-Barrel". Unlisted input gives "OT" in the first set and
        /// "Other" in the second.
        /// </summary>
        string GetRoofMaterial(string Submitted)
        {
            if (FL == true && HO6 == true)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "COMP";
                    case "Superior Construction w/Poured Concrete":
                        return "Reinforced Concrete";
                    case "Wood Shingle":
                        return "WOODSS";
                    case "Composite Shingle":
                        return "COMP";
                    case "Architectural Shingles":
                        return "COMP";
                    case "Barrel Tile":
                        return "TILER";
                    case "Flat Tile":
                        return "TILE";
                    // In the short set, barrel tile, plain tile and concrete tile all become
                    // "TILER", while flat tile alone becomes "TILE".
                    case "Tile":
                        return "TILER";
                    case "Tile-Concrete":
                        return "TILER";
                    case "Metal":
                        return "METL";
                    case "Tar and Gravel":
                        return "TAR";
                    case "Poured Concrete":
                        // Inside the FL/HO6 branch, poured concrete also checks DP3. With DP3 true
                        // it gives "OT". Otherwise it gives "Reinforced Concrete", the same value
                        // used for superior construction.
                        if (DP3)
                            return "OT";
                        else
                            return "Reinforced Concrete";
                    case "Rolled Roofing":
                        return "OT";
                    case "Rubber":
                        return "OT";
                    case "Other":
                        return "OT";
                    default:
                        return "OT";
                }
            }
            else
            {
                // In the descriptive set, flat and plain tile share "Tile-Other", architectural
                // shingles keep their own "Shingles-Arch", and rubber joins unlisted input as
                // "Other".
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "Shingles-Comp";
                    case "Superior Construction w/Poured Concrete":
                        return "Concrete-Superior";
                    case "Wood Shingle":
                        return "Shingles-Wood";
                    case "Composite Shingle":
                        return "Shingles-Comp";
                    case "Architectural Shingles":
                        return "Shingles-Arch";
                    case "Barrel Tile":
                        return "Tile-Barrel";
                    case "Flat Tile":
                        return "Tile-Other";
                    case "Tile":
                        return "Tile-Other";
                    case "Tile-Concrete":
                        return "Tile-Concrete";
                    case "Metal":
                        return "Metal";
                    case "Tar and Gravel":
                        return "Tar";
                    case "Poured Concrete":
                        return "Concrete";
                    case "Rolled Roofing":
                        return "Rolled";
                    case "Rubber":
                        return "Other";
                    case "Other":
                        return "Other";
                    default:
                        return "Other";
                }
            }
        }
        /// <summary>
        /// Reduces roof material to three codes. Composite and architectural shingles become
        /// "COMPOSITION" and metal becomes "METAL". Every other material, listed or not, becomes
        /// "OT"; asphalt shingle is included in that group.
        /// </summary>
        string GetRoofMaterialMH(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "OT";
                case "Superior Construction w/Poured Concrete":
                    return "OT";
                case "Wood Shingle":
                    return "OT";
                case "Composite Shingle":
                    return "COMPOSITION";
                case "Architectural Shingles":
                    return "COMPOSITION";
                case "Barrel Tile":
                    return "OT";
                case "Flat Tile":
                    return "OT";
                case "Tile":
                    return "OT";
                case "Tile-Concrete":
                    return "OT";
                case "Metal":
                    return "METAL";
                case "Tar and Gravel":
                    return "OT";
                case "Poured Concrete":
                    return "OT";
                case "Rubber":
                    return "OT";
                case "Rolled Roofing":
                    return "OT";
                case "Other":
                    return "OT";
                default:
                    return "OT";
            }
        }
        /// <summary>
        /// Groups wall construction into the classes "MY", "SR", "F" and "MV". Solid masonry and
        /// block give "MY", veneers give "MV", and framed, sided, log and asbestos walls give "F".
        /// Among the mixed masonry/frame labels, only the 75% masonry label counts as "MY". The 50%
        /// and 67% labels both give "F". Unlisted input defaults to "MY".
        /// </summary>
        string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "MY";
                case "Concrete Block - Stucco":
                    return "MY";
                case "Solid Brick":
                    return "MY";
                case "Solid Stone":
                    return "MY";
                case "Superior":
                    return "SR";
                case "Frame":
                    return "F";
                case "Frame - Stucco":
                    return "F";
                case "Aluminum Siding":
                    return "F";
                case "Vinyl Siding":
                    return "F";
                case "Wood Siding":
                    return "F";
                case "Hardiplank Siding":
                    return "F";
                case "Masonry Veneer":
                    return "MV";
                case "Brick Veneer":
                    return "MV";
                case "Stone Veneer":
                    return "MV";
                case "Logs":
                    return "F";
                case "Asbestos":
                    return "F";
                case "Masonry 50% - Frame 50%":
                    return "F";
                case "Masonry 75% - Frame 25%":
                    return "MY";
                case "Masonry 67% - Frame 33%":
                    return "F";
                default:
                    return "MY";
            }

        }
        /// <summary>
        /// Returns a finish code only when NC or SC is true; otherwise the result is an empty
        /// string whatever was submitted. Single-material labels map straight to a code, and
        /// hardiplank counts as "STU".
        /// </summary>
        string GetExteriorFinish(string Submitted)
        {
            if (NC == true || SC == true)
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                        return "B";
                    case "Solid Brick":
                        return "B";
                    case "Solid Stone":
                        return "S";
                    case "Superior":
                        return "OT";
                    case "Frame":
                        return "W";
                    case "Concrete Block - Stucco":
                        return "STU";
                    case "Frame - Stucco":
                        return "STU";
                    case "Aluminum Siding":
                        return "AL";
                    case "Vinyl Siding":
                        return "V";
                    case "Wood Siding":
                        return "W";
                    case "Hardiplank Siding":
                        return "STU";
                    case "Masonry Veneer":
                        return "B";
                    case "Brick Veneer":
                        return "B";
                    case "Stone Veneer":
                        return "S";
                    case "Logs":
                        return "OT";
                    case "Asbestos":
                        return "OT";
                    case "Masonry 75% - Frame 25%":
                        // Mixed labels are not mapped directly. The method calls itself with a
                        // second submitted value and returns that value's code. The 75% masonry
                        // label uses ho.MasonryConstruction; the 50% and 67% labels use
                        // ho.FrameConstruction. Example: "Masonry 50% - Frame 50%" with a frame
                        // value of "Vinyl Siding" gives "V".
                        return GetExteriorFinish(ho.MasonryConstruction);
                    case "Masonry 50% - Frame 50%":
                        return GetExteriorFinish(ho.FrameConstruction);
                    case "Masonry 67% - Frame 33%":
                        return GetExteriorFinish(ho.FrameConstruction);
                    default:
                        return "OT";
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Accepts either a single month count from "0" to "12", passed through unchanged, or one
        /// of three range labels. The range labels map to "12", "4" and "1", so "0 - 3 months"
        /// gives "1", not "0". Empty or unlisted input gives "12", the same as full-year occupancy.
        /// </summary>
        string GetMonthsOwnerOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "0";
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "7":
                    return "7";
                case "8":
                    return "8";
                case "9":
                    return "9";
                case "10":
                    return "10";
                case "11":
                    return "11";
                case "12":
                    return "12";
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "4";
                case "0 - 3 months":
                    return "1";
                default:
                    return "12";

            }
        }
        /// <summary>
        /// When mobileHome is true, a code from "1" to "4" is returned before the state is read.
        /// Slab and unlisted input give "4", crawl spaces and open foundations give "2" or "3", and
        /// basement gives "1". Otherwise TX has its own codes, and FL, SC and every other state
        /// share a second table.
        /// </summary>
        string GetFoundation(string Submitted)
        {
            
            if (mobileHome == true)
            {
                switch (Submitted)
                {
                    case "Slab":
                        return "4";
                    case "Open Foundation":
                        return "3";
                    case "Crawl Space (25%)":
                        return "3";
                    case "Crawl Space (50%)":
                        return "3";
                    case "Crawl Space (100%)":
                        return "2";
                    case "Piers (elevated)":
                        return "2";
                    case "Basement":
                        return "1";
                    default:
                        return "4";
                }
            }
            // Only reached when mobileHome is false, because every path of the mobile-home switch
            // returns.
            switch (ho.State)
            {
                case "TX":
                    switch (Submitted)
                    {
                        case "Slab":
                            return "Slab";
                        case "Open Foundation":
                            return "Crawl";
                        case "Crawl Space (25%)":
                            return "Crawl";
                        case "Crawl Space (50%)":
                            return "Crawl";
                        case "Crawl Space (100%)":
                            return "Crawl";
                        case "Piers (elevated)":
                            // TX reports piers as "PP-Concrete", while the shared table below
                            // reports them as "Pilings - Other". TX also folds open foundations
                            // into "Crawl".
                            return "PP-Concrete";
                        case "Basement":
                            return "Basement";
                        default:
                            return "Slab";
                    }
                                    
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Slab":
                            return "Slab";
                        case "Open Foundation":
                            // crawlSpaceType is written only when SC is true and only for the open
                            // and crawl-space inputs. For slab, piers, basement or any other
                            // state, the field keeps whatever value it had before.
                            if (SC == true)
                                crawlSpaceType = "Open";
                            return "Open";
                        case "Crawl Space (25%)":
                            if (SC == true)
                                crawlSpaceType = "Closed";
                            return "Closed";
                        case "Crawl Space (50%)":
                            if (SC == true)
                                crawlSpaceType = "Closed";
                            return "Closed";
                        case "Crawl Space (100%)":
                            if (SC == true)
                                crawlSpaceType = "Closed";
                            return "Closed";
                        case "Piers (elevated)":
                            return "Pilings - Other";
                        case "Basement":
                            return "Basement";
                        default:
                            return "Slab";
                    }
            }
        }
        /// <summary>
        /// Uses the same foundation labels as GetFoundation but ignores state and flags. Open
        /// foundations and piers both give "ELEVATED_NO_WALL", and all three crawl-space
        /// percentages give "CRAWL_ABOVE". Unlisted input gives "SLAB".
        /// </summary>
        string GetFloodFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "SLAB";
                case "Open Foundation":
                    return "ELEVATED_NO_WALL";
                case "Crawl Space (25%)":
                    return "CRAWL_ABOVE";
                case "Crawl Space (50%)":
                    return "CRAWL_ABOVE";
                case "Crawl Space (100%)":
                    return "CRAWL_ABOVE";
                case "Piers (elevated)":
                    return "ELEVATED_NO_WALL";
                case "Basement":
                    return "BASEMENT";
                default:
                    return "SLAB";
            }
        }
        /// <summary>
        /// Maps the story count by state. FL and TX round half stories up to whole numbers ("1.5"
        /// gives "2", "2.5" gives "3") and turn split levels into counts, "2" for Bi-Level and "3"
        /// for Tri-Level. SC and every other state keep half stories as submitted and shorten split
        /// levels to "Bi" and "Tri".
        /// </summary>
        string GetStories(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                case "TX":
                    switch (Submitted)
                    {
                        case "1":
                            return "1";
                        case "1.5":
                            return "2";
                        case "2":
                            return "2";
                        case "2.5":
                            return "3";
                        case "3":
                            return "3";
                        case "4":
                            return "4";
                        case "Bi-Level":
                            return "2";
                        case "Tri-Level":
                            return "3";
                        default:
                            // For an unlisted story value in FL or TX, HO6 or a "Condo" structure
                            // type passes the submitted text back unchanged, so "12" stays "12".
                            // Any other case gives "1". The passed-back text is not checked, so an
                            // empty input returns an empty string on this path.
                            if(HO6 == true || ho.StructureType == "Condo")
                            {
                                return Submitted;
                            }
                            else
                            {
                                return "1";
                            }
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "1":
                            return "1";
                        case "1.5":
                            return "1.5";
                        case "2":
                            return "2";
                        case "2.5":
                            return "2.5";
                        case "3":
                            return "3";
                        case "4":
                            return "4";
                        case "Bi-Level":
                            return "Bi";
                        case "Tri-Level":
                            return "Tri";
                        default:
                            return "1";
                    }
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "1":
                            return "1";
                        case "1.5":
                            return "1.5";
                        case "2":
                            return "2";
                        case "2.5":
                            return "2.5";
                        case "3":
                            return "3";
                        case "4":
                            return "4";
                        case "Bi-Level":
                            return "Bi";
                        case "Tri-Level":
                            return "Tri";
                        default:
                            return "1";
                    }
            }
        }
        /// <summary>
        /// Turns a credit tier label into a numeric score string, matched by exact text. A missing
        /// or unknown tier gets that path's default score and appends a note to pqMessages. Every
        /// default branch here adds a note.
        /// </summary>
        string GetCreditScore(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // In FL the policy flags are tested in the order HO6, DP3, MHO, HO3, so the
                    // first true flag decides the table. When none is true, a fallback table
                    // identical to the default-state table applies.
                    if (HO6 == true)
                    {
                        switch (Submitted)
                        {
                            case "Excellent":
                                return "801";
                            case "Very Good":
                                return "727";
                            case "Average":
                                return "727";
                            case "Below Average":
                                return "651";
                            case "Poor":
                                return "651";
                            default:
                                pqMessages = pqMessages + "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n";
                                return "801";
                        }
                    }
                    else if (DP3 == true)
                    {
                        switch (Submitted)
                        {
                            case "Excellent":
                                return "750";
                            case "Very Good":
                                return "700";
                            case "Average":
                                return "700";
                            case "Below Average":
                                return "600";
                            case "Poor":
                                return "600";
                            default:
                                pqMessages = pqMessages + "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n";
                                return "750";
                        }
                    }
                    else if (MHO == true)
                    {
                        switch (Submitted)
                        {
                            case "Excellent":
                                return "850";
                            case "Very Good":
                                return "750";
                            case "Average":
                                return "650";
                            case "Below Average":
                                return "600";
                            case "Poor":
                                return "600";
                            default:
                                pqMessages = pqMessages + "Per carrier, Credit score set to 850 since no Assumed Credit score set in BelmeRo.\r\n";
                                return "850";
                        }
                    }
                    else if (HO3 == true)
                    {
                        // For HO3 in FL the tier is ignored entirely. The result is always "850"
                        // and a note is always appended, even when a tier was submitted.
                        pqMessages = pqMessages + "Per carrier, Credit score set to 750+.\r\n";
                        return "850";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Excellent":
                                return "850";
                            case "Very Good":
                                return "726";
                            case "Average":
                                return "726";
                            case "Below Average":
                                return "651";
                            case "Poor":
                                return "651";
                            default:
                                pqMessages = pqMessages + "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n";
                                return "850";
                        }
                    }
                case "TX":
                    // TX maps every tier from Excellent to Below Average onto "601", and only Poor
                    // drops to "599". The result therefore only places the score above or below
                    // 600.
                    switch (Submitted)
                    {
                        case "Excellent":
                            return "601";
                        case "Very Good":
                            return "601";
                        case "Average":
                            return "601";
                        case "Below Average":
                            return "601";
                        case "Poor":
                            return "599";
                        default:
                            pqMessages = pqMessages + "Per carrier, Credit score set to 600 and Higher since no Assumed Credit score set in BelmeRo.\r\n";
                            return "601";
                    }
                case "SC":
                    // SC spreads the five tiers over "950" down to "650", so Average gives "750".
                    // An unknown tier returns "950", the same as Excellent, along with a note.
                    switch (Submitted)
                    {
                        case "Excellent":
                            return "950";
                        case "Very Good":
                            return "825";
                        case "Average":
                            return "750";
                        case "Below Average":
                            return "700";
                        case "Poor":
                            return "650";
                        default:
                            pqMessages = pqMessages + "Per carrier, Credit score set to 876 - 999 since no Assumed Credit score set in BelmeRo.\r\n";
                            return "950";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Excellent":
                            return "850";
                        case "Very Good":
                            return "726";
                        case "Average":
                            return "726";
                        case "Below Average":
                            return "651";
                        case "Poor":
                            return "651";
                        default:
                            pqMessages = pqMessages + "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n";
                            return "850";
                    }
            }
        }
        /// <summary>
        /// Reads the same billing label as GetPaymentPlan. "Mortgage Billed" and unlisted input
        /// both give "MORTG", while both insured options give "IN".
        /// </summary>
        string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "MORTG";
                case "Insured Pay Plan":
                    return "IN";
                case "Insured Full Pay":
                    return "IN";
                default:
                    return "MORTG";
            }
        }
        /// <summary>
        /// Used together with GetBillTo, "Insured Pay Plan" pairs the payer "IN" with plan "4P"
        /// when TX is true or "6P" otherwise. Mortgage billing, full pay and unlisted labels all
        /// give plan "FL".
        /// </summary>
        string GetPaymentPlan(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "FL";
                case "Insured Pay Plan":
                    if (TX == true)
                        return "4P";
                    else
                        return "6P";
                case "Insured Full Pay":
                    return "FL";
                default:
                    return "FL";
            }
        }
        /// <summary>
        /// "Corporation" and "INC" both give "Corp". "Entity" and unlisted input fall to "Ind".
        /// "LLC", "Estate" and "Trust" keep their own codes.
        /// </summary>
        string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Ind";
                case "Corporation":
                    return "Corp";
                case "Entity":
                    return "Ind";
                case "Estate":
                    return "Estate";
                case "INC":
                    return "Corp";
                case "LLC":
                    return "LLC";
                case "Trust":
                    return "Trust";
                default:
                    return "Ind";
            }
        }
        /// <summary>
        /// Returns "yes" for exactly the two labels that GetEntityType maps to "Corp". LLC, Trust
        /// and Estate therefore count as "no" here even though they have their own entity codes.
        /// </summary>
        string GetIsCorp(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "no";
                case "Corporation":
                    return "yes";
                case "Entity":
                    return "no";
                case "Estate":
                    return "no";
                case "INC":
                    return "yes";
                case "LLC":
                    return "no";
                case "Trust":
                    return "no";
                default:
                    return "no";
            }
        }
        /// <summary>
        /// Every percentage from 5% to 25% is returned as "5". Only empty, "No Coverage" and
        /// unlisted input give "NONE".
        /// </summary>
        string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "NONE";
                case "No Coverage":
                    return "NONE";
                case "5%":
                    return "5";
                case "10%":
                    return "5";
                case "15%":
                    return "5";
                case "20%":
                    return "5";
                case "25%":
                    return "5";
                default:
                    return "NONE";
            }
        }
        /// <summary>
        /// When the newPurchase field is "yes", the submitted limit is ignored and "OT" is
        /// returned. That comparison is exact, so "Yes" does not trigger it. Otherwise limits round
        /// up to the next of 100000, 300000 or 500000: "$200,000" gives "300000" and "$400,000"
        /// gives "500000". "No Prior Liability Limit" is the only input that gives "NONE".
        /// </summary>
        string GetPriorLiability(string Submitted)
        {
            if (this.newPurchase == "yes")
                return "OT";

            switch (Submitted)
            {
                case "":
                    return "OT";
                case "$100,000":
                    return "100000";
                case "$200,000":
                    return "300000";
                case "$300,000":
                    return "300000";
                case "$400,000":
                    return "500000";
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
        /// Any finished share strictly between 0% and 100% becomes "Partial". Unlisted input, such
        /// as "10%" or an empty string, gives "Unfinished".
        /// </summary>
        string GetBasementFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%":
                    return "Unfinished";
                case "25%":
                    return "Partial";
                case "50%":
                    return "Partial";
                case "75%":
                    return "Partial";
                case "100%":
                    return "Finished";
                default:
                    return "Unfinished";
            }
        }
        /// <summary>
        /// Galvanized pipe becomes "GS" and polybutylene becomes "PB". Unlisted supply types
        /// default to "PVC".
        /// </summary>
        string GetPlumbingSupplyType(string submitted)
        {
            switch (submitted)
            {
                case "Copper":
                    return "COPPER";
                case "Galvanized":
                    return "GS";
                case "PEX":
                    return "PEX";
                case "Polybutylene":
                    return "PB";
                case "PVC":
                    return "PVC";
                default:
                    return "PVC";
            }
        }
        /// <summary>
        /// The drain table has no polybutylene case, so that value gives "PVC" here while the
        /// supply table gives "PB". Galvanized drains become "GSBI" and PEX drains become "HDPE".
        /// </summary>
        string GetPlumbingDrainType(string submitted)
        {            
            switch (submitted)
            {
                case "Copper":
                    return "COPPER";
                case "Galvanized":
                    return "GSBI";
                case "PEX":
                    return "HDPE";
                case "PVC":
                    return "PVC";
                default:
                    return "PVC";
            }
           
        }
        /// <summary>
        /// Gives an answer only when ho.PlumbingType is exactly "PEX"; otherwise it returns an
        /// empty string. Both years are compared as numbers against 2000. Either one above 2000
        /// gives "no", and "yes" needs both to be 2000 or lower. Example: built 1995 with plumbing
        /// from 2003 gives "no"; built 1995 with plumbing from 1999 gives "yes".
        /// </summary>
        string GetPexPlumbing2001OrOlder(string yearBuilt, string plumbingYear)
        {
            if(ho.PlumbingType == "PEX")
            {
                if (CF.ConvertStringToDouble(yearBuilt) > 2000 || CF.ConvertStringToDouble(plumbingYear) > 2000)
                    return "no";
                else
                    return "yes";
            }
            else
            {
                return "";
            }
                
        }

    }

}
