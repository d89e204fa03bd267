/*
 * Translates answers held as submitted text into the exact option strings a quote expects for
 * roof, opening protection, security, alarms, coverages, deductibles, construction, occupancy and
 * form type. Each method switches on one input string and returns a string. Many results also
 * depend on ho.FormType, on the FL and SC members or ho.State, or on the package and occupancy
 * members. Unmatched inputs, including null, fall to a fixed default. A few methods also write
 * shared instance state: GetGatedCommunity and GetInsuranceScore append notes to pqMessages,
 * GetConstruction can set hardiPlankSiding, and GetFormType sets one form flag.
 */
using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Static and readonly, so one list is shared by every instance and the reference cannot be
        /// reassigned. Its contents can still be changed through List methods by any caller.
        /// </summary>
        public static readonly List<string> reserveList = new List<string> { "Basic", "Silver", "Gold", "Diamond" };
        /// <summary>
        /// Shorter option list kept alongside reserveList. It has the same sharing rules: one
        /// static instance whose entries stay mutable.
        /// </summary>
        public static readonly List<string> reserveListDP3 = new List<string> { "Basic", "Integrity Select" };

        /// <summary>
        /// Maps an opening-protection answer to a different vocabulary depending on FL. When FL is
        /// true the result is a graded label; otherwise it is a plain "Yes"/"No" flag.
        /// </summary>
        string GetOpeningProtection(string Submitted)
        {
            if (FL)
            {
                switch (Submitted)
                {
                    // "Unknown or None" and any unrecognised value both give "None", so an
                    // unexpected answer never claims protection.
                    case "Unknown or None":
                        return "None";
                    case "Basic":
                        return "B-Basic Impact";
                    case "Hurricane Protection":
                        // In the FL branch the returned string for hurricane protection differs
                        // between HO-6 forms and all others. Keep each literal character for
                        // character as written.
                        if (ho.FormType.Contains("HO-6")) return "A-Hurricane Impact";
                        else return "A-Hurricance Impact";
                    default:
                        return "None";
                }
            }
            else
            {
                // In the non-FL branch, both "Basic" and "Hurricane Protection" count as protected
                // and collapse to "Yes". Everything else, including null, gives "No".
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "No";
                    case "Basic":
                    case "Hurricane Protection":
                        return "Yes";
                    default:
                        return "No";
                }
            }
        }

        /// <summary>
        /// Only the exact answer "Yes" passes through. "No", null, blanks and any other text all
        /// give "No".
        /// </summary>
        string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";
                case "No":
                default:
                    return "No";
            }
        }

        /// <summary>
        /// "Hip" is returned upper-cased as "HIP". "Flat" and every unlisted shape become "Other".
        /// </summary>
        string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "Gable";
                case "Hip":
                    return "HIP";
                case "Flat":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Passes through the four named connection types unchanged. "Unknown", "Structural", "N/A"
        /// and unmatched values all give an empty string, which leaves the field unanswered rather
        /// than choosing a connection.
        /// </summary>
        string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "Structural":
                case "N/A":
                default:
                    return "";
            }
        }

        /// <summary>
        /// The branch depends on ho.YearBuilt after conversion by CF.ConvertStringToInteger, not on
        /// Submitted. Example: a YearBuilt of "2002" takes the material branch, while "2001" takes
        /// the nailing-level branch.
        /// </summary>
        string GetRoofDeckAttachment(string Submitted, string year)
        {
            if (CF.ConvertStringToInteger(ho.YearBuilt) > 2001)
            {
                // In the material branch, blank or null input is caught before Contains is called.
                // "Concrete" is tested before "Wood", so a value containing both words maps to the
                // concrete deck.
                if (string.IsNullOrWhiteSpace(Submitted)) return "Other Roof Deck";
                else if (Submitted.Contains("Concrete")) return "Reinforced Concrete Roof Deck";
                else if (Submitted.Contains("Wood")) return "Dimensional Lumber Deck";
                else return "Other Roof Deck";
            }
            else
            {
                // In the nailing-level branch, a null Submitted falls to default and returns an
                // empty string. "Unknown" is treated the same as "Level A".
                switch (Submitted)
                {
                    case "Unknown":
                    case "Level A":
                        return "Level A (6d @ 6\" / 12\")";
                    case "Level B":
                        return "Level B (8d @ 6\" / 12\")";
                    case "Level C":
                        return "Level C (8d @ 6\" / 6\")";
                    // Concrete, metal and wood deck types, together with any unmatched text, give
                    // an empty string in this branch. No nailing level is selected for them.
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                    case "Metal Deck - Type II or III":
                    case "Wood Deck - Type II only":
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Both code-year answers map to the same "FBC Equivalent" value. "Unknown" and unmatched
        /// text return an empty string, leaving the covering unanswered.
        /// </summary>
        string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "";
                case "Non-FBC":
                    return "Non-FBC Equivalent";
                case "Meets FBC 2001":
                    return "FBC Equivalent";
                case "Meets FBC 1994":
                    return "FBC Equivalent";
                // Both spellings of the concrete deck answer are accepted and normalised to one
                // label.
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The form-type test order matters. A DP-1 form is caught first and returns an empty
        /// string, so the later Contains("3") test never sees it.
        /// </summary>
        string GetGatedCommunity(string Submitted)
        {
            if (ho.FormType.Contains("DP-1"))
            {
                return "";
            }
            else if (ho.FormType.Contains("3"))
            {
                if (ho.State == "FL")
                {
                    switch (Submitted)
                    {
                        case "No":
                            return "None";
                        case "Single Entry":
                            return "Limited Access";
                        case "24 hr Security":
                            return "24 Hour Security Patrol";
                        case "24 hr Manned Gate":
                            return "24 Hour Manned Gates";
                        case "Passkey Gate":
                            return "Passkey Gates";
                        default:
                            // In FL, an unrecognised gate answer defaults to "Limited Access". A
                            // note is appended to pqMessages so the choice is reported alongside
                            // the quote. The note is added again on each such call.
                            pqMessages = pqMessages + "Per carrier, Secured Community credit set to 'Limited Access' by default." + System.Environment.NewLine;
                            return "Limited Access";
                    }
                }
                else if (ho.State == "SC")
                {
                    // SC has no "Single Entry" option. That answer, "No" and anything unmatched
                    // all give "None" without a note.
                    switch (Submitted)
                    {
                        case "24 hr Security":
                            return "24 Hour Security Patrol";
                        case "24 hr Manned Gate":
                            return "24 Hour Manned Gates";
                        case "Passkey Gate":
                            return "Passkey Gates";
                        case "No":
                        default:
                            return "None";
                    }
                }
                else
                {
                    // Form types containing 3 in states other than FL and SC receive no community
                    // credit.
                    return "None";
                }
            }
            else
            {
                // For form types other than DP-1 and those containing 3, the answers "Single
                // Entry" and "24 hr Security" are both raised to "24 Hour Manned Gates".
                switch (Submitted)
                {
                    case "No":
                        return "None";
                    case "Single Entry":
                    case "24 hr Security":
                    case "24 hr Manned Gate":
                        return "24 Hour Manned Gates";
                    case "Passkey Gate":
                        return "Passkey Gates";
                    default:
                        // An unmatched answer here defaults to the "Passkey Gates" credit and
                        // records that default in pqMessages.
                        pqMessages = pqMessages + "Per carrier, Secured Community credit set to 'Passkey Gates' by default." + System.Environment.NewLine;
                        return "Passkey Gates";
                }
            }
        }

        string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                // Partial sprinkler systems are treated as none. Only the exact answer "Full"
                // yields "Full".
                case "None":
                case "Partial":
                    return "None";
                case "Full":
                    return "Full";
                default:
                    return "None";
            }
        }

        string GetBurglarAlarm(string Submitted)
        {
            // Alarm labels differ by ho.State. FL and SC each have their own vocabulary, and every
            // other state gets "None".
            if (ho.State == "FL")
            {
                switch (Submitted)
                {
                    case "None":
                        return "None";
                    case "Local Burglar Alarm":
                        return "Local Alarm";
                    case "Rep to Central Station":
                        return "Central Station";
                    default:
                        return "None";
                }
            }
            else if (ho.State == "SC")
            {
                // In SC the floor is "Smart Alarm": both "None" and unmatched answers map to it
                // instead of "None".
                switch (Submitted)
                {
                    case "Rep to Central Station":
                        return "Central/Police station reporting";
                    case "Local Burglar Alarm":
                        return "Complete local system";
                    case "None":
                    default:
                        return "Smart Alarm";
                }
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// MHO form types ignore Submitted entirely and read ho.FireAlarm and
        /// ho.underwriting.FireExtinguisher instead.
        /// </summary>
        string GetFireAlarm(string Submitted)
        {
            if (ho.FormType.Contains("MHO"))
            {
                // Both conditions are needed: any ho.FireAlarm value other than exactly "None"
                // together with a true FireExtinguisher flag gives the combined label. Otherwise
                // the result is "None".
                if (ho.FireAlarm != "None" && ho.underwriting.FireExtinguisher)
                {
                    return "Fire Extinguisher and Smoke Alarm";
                }
                else
                {
                    return "None";
                }
            }
            else
            {
                // For non-MHO forms, only FL has its own table. SC and every other state share the
                // table under the SC label.
                switch (ho.State)
                {
                    case "FL":
                        switch (Submitted)
                        {
                            // In FL a plain smoke alarm earns nothing and is grouped with "None".
                            case "None":
                            case "Smoke Alarm":
                                return "None";
                            case "Rep to Central Station":
                                return "Central Station";
                            case "Local Fire Alarm":
                                return "Local Alarm";
                            default:
                                return "None";
                        }
                    case "SC":
                    default:
                        // This branch is reached for SC and every other non-FL state. Both "None"
                        // and unmatched answers look at ho.Sprinklers. An exact "Full" gives the
                        // sprinkler label; anything else gives "Smart Smoke Detector".
                        switch (Submitted)
                        {
                            case "None":
                                if (ho.Sprinklers == "Full") return "Complete home sprinkler system";
                                else return "Smart Smoke Detector";
                            // Local fire alarms and smoke alarms both map to "Smoke Alarm" here,
                            // unlike the FL table.
                            case "Local Fire Alarm":
                            case "Smoke Alarm":
                                return "Smoke Alarm";
                            case "Rep to Central Station":
                                return "Central station reporting";
                            default:
                                if (ho.Sprinklers == "Full") return "Complete home sprinkler system";
                                else return "Smart Smoke Detector";
                        }
                }
            }
        }

        /// <summary>
        /// The default label sits above the later cases, but C# switch matching does not depend on
        /// order. "$25,000" and "$50,000" still reach their own cases, and everything else returns
        /// an empty string.
        /// </summary>
        static string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                default:
                    return "";
                case "$25,000":
                    return "$25,000 Each Covered Loss/$50,000 Aggregate";
                case "$50,000":
                    return "$50,000 Each Covered Loss/$50,000 Aggregate";
            }
        }

        /// <summary>
        /// The result format depends on the form type. Form types containing "DP" get bare digit
        /// strings with no dollar sign or commas, while other forms get dollar-formatted amounts.
        /// </summary>
        string GetScreenCoverage(string Submitted)
        {
            if (ho.FormType.Contains("DP"))
            {
                switch (Submitted)
                {
                    // For DP forms, "$5,000" is raised to the 10000 tier, and unmatched answers
                    // return an empty string.
                    case "$5,000":
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                        return "15000";
                    case "$20,000":
                        return "20000";
                    case "$25,000":
                        return "25000";
                    case "$30,000":
                        return "30000";
                    case "$40,000":
                        return "40000";
                    case "$50,000":
                        return "50000";
                    default:
                        return "";
                }
            }
            else
            {
                // For other forms, submitted amounts snap upward to the next supported tier.
                // Example: "$25,000" gives "$30,000".
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        // Gold and Diamond packages raise the low tiers. With package "Gold", a
                        // submitted "$5,000" returns "$20,000"; with package "Silver", the same
                        // answer returns "$10,000".
                        if (package == "Gold" || package == "Diamond") return "$20,000";
                        else return "$10,000";
                    case "$15,000":
                    case "$20,000":
                        return "$20,000";
                    case "$25,000":
                    case "$30,000":
                        return "$30,000";
                    case "$40,000":
                        return "$40,000";
                    case "$50,000":
                        return "$50,000";
                    default:
                        // An unmatched or blank answer takes its value from package alone. Silver
                        // gives "$10,000", Gold or Diamond give "$20,000", and any other package
                        // gives "None".
                        if (package == "Silver") return "$10,000";
                        else if (package == "Gold" || package == "Diamond") return "$20,000";
                        else return "None";
                }
            }
        }

        /// <summary>
        /// HO-4 and DP-1 forms have a lower ceiling. "$5,000" is reduced to "$2,500", and the
        /// default is "$500". Other forms keep "$5,000" and default to "$1,000".
        /// </summary>
        string GetAOPDeductible(string Submitted)
        {
            if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("DP-1"))
            {
                switch (Submitted)
                {
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                    case "$5,000":
                        return "$2,500";
                    default:
                        return "$500";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                        return "$2,500";
                    case "$5,000":
                        return "$5,000";
                    default:
                        return "$1,000";
                }
            }
        }

        /// <summary>
        /// Flat-dollar answers are converted to a percentage for HO-3 forms and to "$500" for all
        /// other forms. Example: "$1,000" on an HO-3 form gives "2%".
        /// </summary>
        string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    if (ho.FormType.Contains("HO-3")) return "2%";
                    return "$500";
                // "1%" is raised to "2%", which acts as the lowest percentage returned.
                case "1%":
                case "2%":
                    return "2%";
                case "3%":
                    // "3%" is kept only when ho.FormType contains "HO-3". Other forms drop it to
                    // "2%".
                    if (ho.FormType.Contains("HO-3")) return "3%";
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// "Excluded" is not passed through; it becomes the "$250" floor. Amounts of "$1,000" and
        /// above collapse to one "$1000" result, with the string kept exactly as written.
        /// </summary>
        string GetHurricaneDeductibleHO4(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "$250";
                case "$500":
                    return "$500";
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    return "$1000";
                default:
                    return "$250";
            }
        }

        /// <summary>
        /// The combined Coverage A plus C total is checked first, and the submitted hurricane value
        /// matters only when that total is under 200,000. Example: CovC "100000" and CovA "150000"
        /// give 250000, which returns "$1,000".
        /// </summary>
        string GetHurricaneDeductibleHO6(string Hurricane, string CovC, string CovA)
        {
            // Both amounts are converted with CF.ConvertStringToInteger before being added. The
            // bands below compare against that integer sum.
            int totCovAC = CF.ConvertStringToInteger(CovC) + CF.ConvertStringToInteger(CovA);
            if (totCovAC >= 200000 && totCovAC <= 350000)
            {
                return "$1,000";
            }
            if (totCovAC > 350000 && totCovAC <= 500000)
            {
                return "$2,500";
            }
            // Totals above 500,000 get "$5,000". Any total below 200,000 drops through to the
            // submitted value.
            if (totCovAC > 500000)
            {
                return "$5,000";
            }

            if (!string.IsNullOrWhiteSpace(Hurricane))
            {
                // A submitted value containing "$" is taken as a flat amount and returned
                // unchanged, with no range check.
                if (Hurricane.Contains("$"))
                {
                    return Hurricane;
                }
                else
                {
                    // Otherwise the value is read as a percentage of Coverage C alone, not of the
                    // combined total. A blank CovC skips the calculation and reaches the "$1,000"
                    // fallback.
                    if (!string.IsNullOrWhiteSpace(CovC))
                    {
                        try
                        {
                            double per = Convert.ToDouble(CF.GetNumbersOnly(Hurricane));
                            double num = Convert.ToDouble(CF.GetNumbersOnly(CovC));
                            // The percentage is applied to Coverage C, and the result is rounded
                            // up into a dollar tier. Example: a percentage of 2 on a Coverage C of
                            // 60000 gives x = 1200. That is above 1000 and at most 2500, so the
                            // result is "$2,500".
                            double x = per * num / 100;
                            if (x <= 500)
                            {
                                return "$500";
                            }
                            if (x <= 1000)
                            {
                                return "$1,000";
                            }
                            if (x <= 2500)
                            {
                                return "$2,500";
                            }
                            return "$5,000";
                        }
                        catch { }
                    }
                }
            }

            // Reached when the total is below 200,000 and the hurricane value is blank, CovC is
            // blank, or parsing failed.
            return "$1,000";
        }

        /// <summary>
        /// Submitted amounts snap to three tiers. "$2,000" rises to "$2,500", and "$3,000" through
        /// "$10,000" give "$5,000". Unmatched input defaults to "$1,000" for HO-4 forms and
        /// "$5,000" for all others.
        /// </summary>
        string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$2,500":
                    return "$2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    if (ho.FormType.Contains("HO-4")) return "$1,000";
                    else return "$5,000";
            }
        }

        /// <summary>
        /// The Coverage E tables differ between FL, SC and all other states. The FL table also
        /// varies with the form type.
        /// </summary>
        string GetCoverageE(string Submitted)
        {
            if (FL)
            {
                switch (Submitted)
                {
                    // In FL, "$0" is kept only for form types containing "DP". Every other form is
                    // raised to "$100,000".
                    case "$0":
                        if (ho.FormType.Contains("DP")) return "$0";
                        else return "$100,000";
                    case "$100,000":
                        return "$100,000";
                    case "$200,000":
                        // In FL, "$200,000" stays only for HO-3 and HO-6 forms. Example: an HO-4
                        // form submitting "$200,000" returns "$300,000".
                        if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-6")) return "$200,000";
                        else return "$300,000";
                    case "$300,000":
                        return "$300,000";
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        // In FL, amounts of $400,000 and above are capped at "$300,000" for HO-4
                        // and DP-1 forms and at "$500,000" for all others.
                        if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("DP-1")) return "$300,000";
                        else return "$500,000";
                    default:
                        return "$300,000";
                }
            }
            else if (SC)
            {
                // The SC table has no "$400,000" or "$1,000,000" case. Those values fall to the
                // "$300,000" default; for example, "$1,000,000" returns "$300,000".
                switch (Submitted)
                {
                    case "$0":
                        return "$0";
                    case "$100,000":
                        return "$100,000";
                    case "$200,000":
                    case "$300,000":
                        return "$300,000";
                    case "$500,000":
                        return "$500,000";
                    default:
                        return "$300,000";
                }
            }
            else
            {
                // Other states use the same cases as SC but default to "$100,000" instead of
                // "$300,000".
                switch (Submitted)
                {
                    case "$0":
                        return "$0";
                    case "$100,000":
                        return "$100,000";
                    case "$200,000":
                    case "$300,000":
                        return "$300,000";
                    case "$500,000":
                        return "$500,000";
                    default:
                        return "$100,000";
                }
            }
        }

        /// <summary>
        /// Percentages snap to the supported range of 0% and 25% through 70%. "20%" is raised to
        /// "25%", "75%" is lowered to "70%", and anything unmatched gives "50%".
        /// </summary>
        string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "20%":
                case "25%":
                    return "25%";
                case "30%":
                    return "30%";
                case "35%":
                    return "35%";
                case "40%":
                    return "40%";
                case "45%":
                    return "45%";
                case "50%":
                    return "50%";
                case "55%":
                    return "55%";
                case "60%":
                    return "60%";
                case "65%":
                    return "65%";
                case "70%":
                    return "70%";
                case "75%":
                    return "70%";
                default:
                    return "50%";
            }
        }

        /// <summary>
        /// The package acts as a floor for Coverage B: Silver 5%, Gold 10% and Diamond 20%. Any
        /// other package keeps the submitted percentage. Example: with package "Gold", "2%" returns
        /// "10%".
        /// </summary>
        string GetCoverageBPct(string Submitted)
        {
            if (FL)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        // "0% - Excluded" stays at 0% only when ho.FormType contains "Mobile
                        // Home". Other forms get the package floor, and without a recognised
                        // package they get "1%" in FL.
                        if (ho.FormType.Contains("Mobile Home")) return "0%";
                        else if (package == "Silver") return "5%";
                        else if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "1%";
                    case "1%":
                        if (package == "Silver") return "5%";
                        else if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "1%";
                    case "2%":
                        if (package == "Silver") return "5%";
                        else if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "2%";
                    case "5%":
                        if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "5%";
                    case "10%":
                        if (package == "Diamond") return "20%";
                        else return "10%";
                    // The FL table accepts "15%" and keeps it unless the package is Diamond. The
                    // non-FL table has no 15% case, so there it falls to the "2%" default.
                    case "15%":
                        if (package == "Diamond") return "20%";
                        else return "15%";
                    case "20%":
                        return "20%";
                    default:
                        return "2%";
                }
            }
            else
            {
                // Outside FL, "1%" is raised to "2%", and "0% - Excluded" without a package also
                // gives "2%".
                switch (Submitted)
                {
                    case "0% - Excluded":
                        if (ho.FormType.Contains("Mobile Home")) return "0%";
                        else if (package == "Silver") return "5%";
                        else if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "2%";
                    case "1%":
                    case "2%":
                        if (package == "Silver") return "5%";
                        else if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "2%";
                    // Outside FL, "10%" is reduced to "5%" unless the package is Gold or Diamond.
                    // Example: package "Silver" with "10%" returns "5%".
                    case "5%":
                    case "10%":
                        if (package == "Gold") return "10%";
                        else if (package == "Diamond") return "20%";
                        else return "5%";
                    case "20%":
                        return "20%";
                    // Only the non-FL table keeps 30%, 40% and 50%. In FL those values fall to the
                    // "2%" default.
                    case "30%":
                        return "30%";
                    case "40%":
                        return "40%";
                    case "50%":
                        return "50%";
                    default:
                        return "2%";
                }
            }
        }

        /// <summary>
        /// Three output formats are possible. Forms containing "MH" get a plain month count,
        /// tenant-occupied forms other than HO-3 and HO-4 get a rental-frequency label, and every
        /// other form gets a month range.
        /// </summary>
        string GetMonthsOccupied(string Submitted, string usage)
        {
            if (ho.FormType.Contains("MH"))
            {
                // In the "MH" branch, whole numbers 0 to 12 pass through unchanged. Range answers
                // map to their upper month, so "4 - 8 months" gives "8". Unmatched input gives
                // "12".
                switch (Submitted)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "10":
                    case "11":
                    case "12":
                        return Submitted;
                    case "9 months or more":
                        return "12";
                    case "4 - 8 months":
                        return "8";
                    case "0 - 3 months":
                        return "3";
                    default:
                        return "12";
                }
            }
            else
            {
                // occupancy must equal "Tenant Occupied" exactly for the rental labels to apply.
                // Owner-occupied forms and HO-3/HO-4 forms use month ranges instead.
                if (occupancy == "Tenant Occupied" && !(ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-4")))
                {

                    // Fewer occupied months map to more frequent renting. Example: "2" returns the
                    // six-or-more label, "6" the five-or-less label, and "10" returns "Annual".
                    switch (Submitted)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                            return "Monthly, rented a total of 6 times or more each year";
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                            return "Monthly, rented a total of 5 times or less each year";
                        case "9":
                        case "10":
                        case "11":
                        case "12":
                            return "Annual";
                        case "9 months or more":
                            return "Annual";
                        case "4 - 8 months":
                            return "Monthly, rented a total of 5 times or less each year";
                        case "0 - 3 months":
                            return "Monthly, rented a total of 6 times or more each year";
                        default:
                            return "Annual";
                    }
                }
                else
                {
                    // Both single numbers and range answers are normalised into one of three month
                    // ranges. Example: "7" and "4 - 8 months" both give "4 to 8 Months". Unmatched
                    // input defaults to the 9-to-12 range.
                    switch (Submitted)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                            return "0 to 3 Months";
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                            return "4 to 8 Months";
                        case "9":
                        case "10":
                        case "11":
                        case "12":
                            return "9 to 12 Months";
                        case "9 months or more":
                            return "9 to 12 Months";
                        case "4 - 8 months":
                            return "4 to 8 Months";
                        case "0 - 3 months":
                            return "0 to 3 Months";
                        default:
                            return "9 to 12 Months";
                    }
                }
            }
        }

        /// <summary>
        /// The roof material vocabulary depends first on SC, then on form type. The same material
        /// can get different exact labels per branch; for example, "Composite Shingle" returns
        /// "3-tab Composition Shingle" in SC and "3 Tab Composition Shingle" elsewhere.
        /// </summary>
        string GetRoofMaterial(string Submitted)
        {
            if (SC)
            {
                switch (Submitted)
                {
                    // In every branch, "Asphalt Shingle" maps to "Other".
                    case "Asphalt Shingle":
                        return "Other";
                    case "Superior Construction w/Poured Concrete":
                        return "Superior w/Poured Concrete";
                    case "Wood Shingle":
                        return "Wood Shingle";
                    case "Composite Shingle":
                        return "3-tab Composition Shingle";
                    case "Architectural Shingles":
                        return "Architectural Shingles";
                    case "Barrel Tile":
                        return "Barrel Tile";
                    case "Flat Tile":
                        return "Flat Tile";
                    case "Tile":
                        return "Tile";
                    case "Tile-Concrete":
                        return "Concrete/Clay Tile";
                    case "Metal":
                        return "Metal";
                    case "Tar and Gravel":
                        return "Tar and Gravel";
                    case "Poured Concrete":
                        return "Poured Concrete";
                    case "Rubber":
                        return "Rubber Membrane";
                    case "Other":
                        return "Other";
                    default:
                        return "Other";
                }
            }
            else
            {
                // Outside SC, DP-3, HO-3 and HO-4 forms keep metal and tar-and-gravel separate
                // from tile. All tile variants collapse into "Concrete/Clay Tile".
                if (ho.FormType.Contains("DP-3") || ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-4"))
                {
                    switch (Submitted)
                    {
                        case "Asphalt Shingle":
                            return "Other";
                        case "Superior Construction w/Poured Concrete":
                            return "Other";
                        case "Wood Shingle":
                            return "Wood Shingle";
                        case "Composite Shingle":
                            return "3 Tab Composition Shingle";
                        case "Architectural Shingles":
                            return "Architectural Composition Shingle";
                        case "Barrel Tile":
                        case "Flat Tile":
                        case "Tile":
                        case "Tile-Concrete":
                            return "Concrete/Clay Tile";
                        case "Metal":
                            return "Metal";
                        case "Tar and Gravel":
                            return "Tar and Gravel";
                        case "Poured Concrete":
                            return "Other";
                        case "Rubber":
                            return "Other";
                        case "Other":
                            return "Other";
                        default:
                            return "Other";
                    }
                }
                else
                {
                    // Other form types outside SC group every tile variant and "Metal" into one
                    // "Tile/Metal" value. "Tar and Gravel" becomes "Other" here.
                    switch (Submitted)
                    {
                        case "Asphalt Shingle":
                            return "Other";
                        case "Superior Construction w/Poured Concrete":
                            return "Other";
                        case "Wood Shingle":
                            return "Wood Shingle";
                        case "Composite Shingle":
                            return "3 Tab Composition Shingle";
                        case "Architectural Shingles":
                            return "Architectural Composition Shingle";
                        case "Barrel Tile":
                        case "Flat Tile":
                        case "Tile":
                        case "Tile-Concrete":
                        case "Metal":
                            return "Tile/Metal";
                        case "Tar and Gravel":
                            return "Other";
                        case "Poured Concrete":
                            return "Other";
                        case "Rubber":
                            return "Other";
                        case "Other":
                            return "Other";
                        default:
                            return "Other";
                    }
                }
            }
        }

        /// <summary>
        /// Wall answers are grouped into construction classes. Unmatched input, including null,
        /// defaults to "Masonry".
        /// </summary>
        string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Frame":
                    return "Frame";
                // For HO-4 forms, stucco-over-frame, Hardiplank and veneer answers are all classed
                // as "Frame". Other forms get "Masonry Veneer".
                case "Frame - Stucco":
                    if (ho.FormType.Contains("HO-4")) return "Frame";
                    else return "Masonry Veneer";
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "Frame";
                case "Hardiplank Siding":
                    // Setting hardiPlankSiding is a side effect that persists on the instance
                    // after this call. Nothing in these methods sets it back to false.
                    hardiPlankSiding = true;
                    if (ho.FormType.Contains("HO-4")) return "Frame";
                    else return "Masonry Veneer";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    if (ho.FormType.Contains("HO-4")) return "Frame";
                    else return "Masonry Veneer";
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Superior":
                    return "Superior";
                // For a 75% masonry mix, the construction class is taken from
                // ho.MasonryConstruction through a recursive call. The Hardiplank flag is still
                // set from the frame part. Example: masonry "Solid Brick" with frame "Hardiplank
                // Siding" returns "Masonry" and sets hardiPlankSiding.
                case "Masonry 75% - Frame 25%":
                    if (ho.FrameConstruction == "Hardiplank Siding") hardiPlankSiding = true;
                    return GetConstruction(ho.MasonryConstruction);
                // For 67/33 and 50/50 mixes, the frame part decides instead, through a recursive
                // call on ho.FrameConstruction.
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    if (ho.FrameConstruction == "Hardiplank Siding") hardiPlankSiding = true;
                    return GetConstruction(ho.FrameConstruction);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Wall answers are mapped to a siding or surface label, and answers with no surface label
        /// give an empty string. Mixed answers follow the same masonry-or-frame choice as
        /// GetConstruction.
        /// </summary>
        string GetExteriorWalls(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "Concrete";
                case "Concrete Block - Stucco":
                    return "Stucco";
                case "Solid Brick":
                    return "Brick";
                case "Solid Stone":
                    return "Stone";
                case "Frame":
                    return "";
                case "Frame - Stucco":
                    return "Stucco";
                case "Aluminum Siding":
                    return "Aluminum";
                case "Vinyl Siding":
                    return "Vinyl";
                case "Wood Siding":
                    return "Wood";
                // Hardiplank siding is reported as "Wood" here. GetConstruction handles it
                // separately through the hardiPlankSiding flag.
                case "Hardiplank Siding":
                    return "Wood";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Stucco";
                case "Logs":
                case "Asbestos":
                    return "";
                case "Superior":
                    return "";
                // A 75/25 mix takes the masonry part's label, while 67/33 and 50/50 mixes take the
                // frame part's label. Each is resolved through a recursive call.
                case "Masonry 75% - Frame 25%":
                    return GetExteriorWalls(ho.MasonryConstruction);
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    return GetExteriorWalls(ho.FrameConstruction);
                default:
                    return "";
            }
        }

        /// <summary>
        /// The score bands differ by one point between SC and other states, so each branch returns
        /// its own exact labels. "Below Average" and "Poor" share the lowest band.
        /// </summary>
        string GetInsuranceScore(string Submitted)
        {
            if (SC)
            {
                switch (Submitted)
                {
                    case "Excellent":
                        return "Excellent (851-900)";
                    case "Very Good":
                        return "Better Than Average (751-850)";
                    case "Average":
                        return "Average (701-750)";
                    case "Below Average":
                    case "Poor":
                        return "Below Average (700 or Less)";
                    default:
                        // A missing or unmatched score is quoted as better than average, and a
                        // note about that default is appended to pqMessages.
                        pqMessages += "Per carrier, quoted with Better than Average Insurance Score since no credit score was entered in BelmeRo.\r\n";
                        return "Better Than Average (751-850)";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excellent":
                        return "Excellent (850-899)";
                    case "Very Good":
                        return "Better Than Average (750-849)";
                    case "Average":
                        return "Average (700-749)";
                    case "Below Average":
                    case "Poor":
                        return "Below Average (Less Than 700)";
                    default:
                        pqMessages += "Per carrier, quoted with Better than Average Insurance Score since no credit score was entered in BelmeRo.\r\n";
                        return "Better Than Average (750-849)";
                }
            }
        }

        /// <summary>
        /// Converts a submitted form choice into the full product title string. As a side effect it
        /// sets exactly one matching form flag to true. Flags set by earlier calls are never
        /// cleared here. Unmatched text is returned unchanged and sets no flag.
        /// </summary>
        string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "Florida - Voluntary Homeowners (HO3) - American Integrity Insurance Group";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "Florida - Voluntary Renters (HO4) - American Integrity Insurance Group";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "Florida - Voluntary Condominium Unit Owners (HO6) - American Integrity Insurance Group";
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    return "Florida - Voluntary Dwelling Property 1 (DP1) - American Integrity Insurance Group";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "Florida - Voluntary Dwelling Property 3 (DP3) - American Integrity Insurance Group";
                case "MHO: Mobile Home Owners Policy":
                    MHO = true;
                    return "Florida - Voluntary Mobile Homeowners 3 (MHO3) - American Integrity Insurance Group";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Uses the same input keys as GetFormType but returns the shorter title text. If a key
        /// changes in one method, the matching key in the other must change as well, or the two
        /// will disagree.
        /// </summary>
        string GetFormTypeLink(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Voluntary Homeowners (HO3)";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Voluntary Renters (HO4)";
                case "HO-6: Condo Owners Policy":
                    return "Voluntary Condominium Unit Owners (HO6)";
                case "DP-1: Dwelling Fire (Basic)":
                    return "Voluntary Dwelling Property 1 (DP1)";
                case "DP-3 Dwelling Fire/Renters":
                    return "Voluntary Dwelling Property 3 (DP3)";
                case "MHO: Mobile Home Owners Policy":
                    return "Voluntary Mobile Homeowners 3 (MHO3)";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Any nonzero finished percentage below 100 counts as partially finished. Unmatched input,
        /// including null or blank, returns "None".
        /// </summary>
        string GetBasementPercentFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%":
                    return "Unfinished Basement";
                case "25%":
                case "50%":
                case "75%":
                    return "Partialy Finished Basement";
                case "100%":
                    return "Finished Basement";
                default:
                    return "None";
            }
        }

    }
}
