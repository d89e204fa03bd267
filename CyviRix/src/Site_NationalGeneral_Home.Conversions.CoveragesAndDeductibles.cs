/*
 * Translates the answer strings gathered for a homeowners or dwelling quote into the exact option
 * text one carrier's site expects, one method per field (coverages, deductibles, structure, prior
 * insurance, occupancy and occupation). Each method is a lookup keyed on the submitted text; many
 * also branch on the interviewPage flag, the ho.State value or ho.FormType. Interview-page results
 * mostly keep the dollar sign and application results mostly drop it. Several deductible methods
 * turn percentage answers into dollar amounts using the coverageA or coverageC fields, so those
 * fields must be set before they are called. GetEarthquakeDeductible also writes the
 * masonryVeneerEarthquakeCoverage field as a side effect.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Maps the submitted coverage E (liability) amount to one of the carrier's tiers.
        /// Interview-page results keep the "$" prefix; the other branch returns comma-grouped
        /// digits or "No Coverage". Every branch falls back to the 100,000 tier when the text is
        /// not recognized.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            // On the interview page an empty or "$0" answer cannot be passed on as no coverage, so
            // it is raised to a minimum tier instead.
            if (interviewPage)
            {
                // In TX the tiers run from $100,000 to $500,000, so anything above $500,000 is
                // capped there.
                if (ho.State == "TX")
                {
                    switch (Submitted)
                    {
                        // Empty, "$0" and "$100,000" all land on the lowest TX tier of $100,000.
                        case "":
                        case "$0":
                        case "$100,000":
                            return "$100,000";

                        case "$200,000":
                            return "$200,000";

                        case "$300,000":
                            return "$300,000";

                        case "$400,000":
                            return "$400,000";

                        // "$1,000,000" has no TX interview tier and is lowered to $500,000.
                        case "$500,000":
                        case "$1,000,000":
                            return "$500,000";
                        default:
                            return "$100,000";

                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        // Outside TX an empty or zero answer gets the smallest tier the form
                        // allows.
                        case "":
                        case "$0":
                            // Any form type containing "HO-4" gets a $100,000 floor here and a
                            // $400,000 ceiling below; other forms get a $25,000 floor and a
                            // $500,000 ceiling.
                            if (ho.FormType.Contains("HO-4"))
                                return "$100,000";
                            return "$25,000";

                        case "$100,000":
                            return "$100,000";

                        case "$200,000":
                            return "$200,000";

                        case "$300,000":
                            return "$300,000";

                        case "$400,000":
                            return "$400,000";

                        // For example, "$1,000,000" on an HO-4 form returns "$400,000", and on any
                        // other form it returns "$500,000".
                        case "$500,000":
                        case "$1,000,000":
                            if (ho.FormType.Contains("HO-4"))
                                return "$400,000";
                            return "$500,000";
                        default:
                            return "$100,000";

                    }
                }
            }
            else
            {
                // On the application page the TX and non-TX tables differ only in how "$1,000,000"
                // is handled.
                switch (ho.State)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            // An empty or "$0" answer maps to the literal "No Coverage" here,
                            // unlike the interview branch, which forces a minimum amount.
                            case "":
                            case "$0":
                                return "No Coverage";

                            case "$100,000":
                                return "100,000";

                            case "$200,000":
                                return "200,000";

                            case "$300,000":
                                return "300,000";

                            case "$400,000":
                                return "400,000";

                            // TX caps at 500,000, so a million-dollar request is reduced.
                            case "$500,000":
                            case "$1,000,000":
                                return "500,000";

                            default:
                                return "100,000";
                        }
                    // MA shares the default table, so every state other than TX uses it.
                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            case "":
                            case "$0":
                                return "No Coverage";

                            case "$100,000":
                                return "100,000";

                            case "$200,000":
                                return "200,000";

                            case "$300,000":
                                return "300,000";

                            case "$400,000":
                                return "400,000";

                            case "$500,000":
                                return "500,000";

                            // Outside TX, 1,000,000 is offered only when the form type contains
                            // "DP"; every other form is capped at 500,000.
                            case "$1,000,000":
                                if (ho.FormType.Contains("DP"))
                                    return "1,000,000";
                                else
                                    return "500,000";

                            default:
                                return "100,000";
                        }
                }
            }
        }

        /// <summary>
        /// Chooses the named-storm deductible. Most states pick from a fixed percentage list. HO-6
        /// forms outside TX instead get a dollar tier derived from coverage C, so coverageC must
        /// already hold the coverage C amount.
        /// </summary>
        private string GetNamedStormDeductible(string Submitted)
        {
            switch (ho.State)
            {
                // TX has no 3% option, so "3%" is raised to "5%". "Excluded" becomes "1%" and
                // unknown input becomes "2%".
                case "TX":
                    switch (Submitted)
                    {
                        case "Excluded":
                        case "1%":
                            return "1%";
                        case "2%":
                            return "2%";
                        // This is the same 3%-to-5% substitution GetWindStormDeductible makes.
                        case "3%":
                            return "5%";
                        default:
                            return "2%";
                    }
                case "MA":
                default:
                    // HO-6 forms express the deductible as a dollar tier instead of a percentage.
                    // It is computed as the submitted percentage applied to coverage C.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        // A blank or whitespace answer skips the calculation and returns the
                        // "1,000" tier directly.
                        if (String.IsNullOrWhiteSpace(Submitted))
                            return "1,000";

                        // The digits of the submitted text are read as a percent, so text like
                        // "2%" yields 2 before the division by 100 below.
                        double pct = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted));
                        // Worked example: coverage C of 50,000 at 2% gives 50,000 * 0.02 = 1,000,
                        // which falls in the "<= 2500" band below and returns "1,000".
                        double deductible = CF.ConvertStringToDouble(coverageC) * (pct / 100);
                        //HO-6 dedcut = cov C percentage * cov C
                        if (deductible < 500)
                            return "250";
                        // The bands are checked in ascending order, so the first threshold met
                        // wins. Each band returns the tier at or just below its upper bound; for
                        // example, a computed 3,000 fails "<= 2500", passes "<= 5000" and returns
                        // "2,500". Anything over 25,000 returns "25,000".
                        if (deductible < 1000)
                            return "500";
                        if (deductible <= 2500)
                            return "1,000";
                        if (deductible <= 5000)
                            return "2,500";
                        if (deductible <= 10000)
                            return "5,000";
                        if (deductible <= 25000)
                            return "10,000";

                        return "25,000";
                    }
                    else
                        switch (Submitted)
                        {
                            // Non-HO-6 forms outside TX keep 3% as 3%, unlike TX. "Excluded"
                            // becomes 1% and unknown text becomes 2%.
                            case "Excluded":
                            case "1%":
                                return "1%";
                            case "2%":
                                return "2%";
                            case "3%":
                                return "3%";
                            default:
                                return "2%";
                        }
            }
        }

        /// <summary>
        /// Maps the windstorm deductible with no state or form branching. "Excluded" maps to the
        /// literal "None", "3%" is raised to "5%", and any unrecognized answer becomes "2%".
        /// </summary>
        private string GetWindStormDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "None";
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                    return "5%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Chooses the all-other-perils deductible. On the interview page, SC, NC and GA turn
        /// percentage answers into a dollar tier using coverageA, and each of those states has its
        /// own tier list and floor. Other interview states apply a $2,500 or $1,000 floor depending
        /// on coverage A size. The application branch maps fixed dollar answers only, with TX
        /// returning bare digits and other states comma-grouped digits.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            // coverageA is read in every interview-page state branch, so it must hold the coverage
            // A amount before this method is called.
            if (interviewPage)
            {
                // SC has a $1,000 floor; flat answers below it are raised to $1,000.
                if (ho.State == "SC")
                {
                    // "1%", "2%" and "5%" share one case body, which converts the percentage into
                    // a dollar amount before choosing a tier.
                    switch (Submitted)
                    {
                        case "1%":
                        case "2%":
                        case "5%":
                            string cov = coverageA;
                            // Dwelling amount times percent over 100; e.g. coverage A 150,000 at
                            // "2%" gives 3,000, which the ladder below maps to "$3,000".
                            double val = CF.ConvertStringToInteger(cov) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);

                            // The ascending ladder rounds the computed amount up to the next SC
                            // tier.
                            if (val <= 1000)
                                return "$1,000";

                            if (val <= 2000)
                                return "$2,000";

                            if (val <= 2500)
                                return "$2,500";

                            if (val <= 3000)
                                return "$3,000";

                            if (val <= 4000)
                                return "$4,000";

                            if (val <= 5000)
                                return "$5,000";

                            // A computed amount above $5,000 matches no rung and falls back to the
                            // $1,000 floor rather than the top tier.
                            return "$1,000";
                        case "Excluded":
                        case "$250":
                        case "$500":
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
                else if (ho.State == "NC")
                {
                    // NC uses a $500 floor and adds the $750 tier; the percentage calculation is
                    // the same as SC's.
                    switch (Submitted)
                    {
                        case "1%":
                        case "2%":
                        case "5%":
                            string cov = coverageA;
                            // For example, coverage A 60,000 at "1%" gives 600, which passes "<=
                            // 750" and returns "$750".
                            double val = CF.ConvertStringToInteger(cov) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);

                            if (val <= 500)
                                return "$500";

                            if (val <= 750)
                                return "$750";

                            if (val <= 1000)
                                return "$1,000";

                            if (val <= 2000)
                                return "$2,000";

                            if (val <= 2500)
                                return "$2,500";

                            if (val <= 3000)
                                return "$3,000";

                            if (val <= 4000)
                                return "$4,000";

                            if (val <= 5000)
                                return "$5,000";

                            // As in SC, an amount above $5,000 drops to the floor, here "$500".
                            return "$500";

                        case "Excluded":
                        case "$250":
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        default:
                            return "$500";
                    }
                }
                else if (ho.State == "GA")
                {

                    // GA has the finest ladder, starting at $100, but flat answers and unknown
                    // text bottom out at $250.
                    switch (Submitted)
                    {
                        case "1%":
                        case "2%":
                        case "5%":
                            string cov = coverageA;
                            double pct = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted));
                            // Same formula in two steps: percent digits first, then coverage A
                            // times percent over 100.
                            double ded = CF.ConvertStringToInteger(cov) * (pct / 100);
                            if (ded <= 100)
                                return "$100";
                            if (ded <= 250)
                                return "$250";
                            if (ded <= 500)
                                return "$500";
                            if (ded <= 750)
                                return "$750";
                            if (ded <= 1000)
                                return "$1,000";
                            if (ded <= 2000)
                                return "$2,000";
                            if (ded <= 2500)
                                return "$2,500";
                            if (ded <= 3000)
                                return "$3,000";
                            if (ded <= 4000)
                                return "$4,000";
                            if (ded <= 5000)
                                return "$5,000";

                            // A computed amount over $5,000 returns "$500", not the $250 floor
                            // used for flat answers.
                            return "$500";
                        // "Excluded" is treated like the lowest flat amount and becomes "$250".
                        case "Excluded":
                        case "$250":
                            return "$250";
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        default:
                            return "$250";
                    }
                }
                else
                {
                    // Every other interview state. percentage starts as the submitted text and is
                    // replaced by a computed dollar amount only for short inputs.
                    string percentage = Submitted;
                    // Only strings shorter than three characters, such as "1%", "2%" or "5%", are
                    // converted here. Dollar answers like "$500" and the word "Excluded" are long
                    // enough to keep their original text.
                    if (Submitted.Length < 3)
                        percentage = (CF.ConvertStringToInteger(coverageA) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100)).ToString();

                    // Both tests must pass to use the $2,500-floor table: coverage A of at most
                    // 300,000, and a computed or submitted amount under 2,500. For example,
                    // coverage A 200,000 at "1%" gives 2,000, so this table is used.
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageA)) <= 300000 && CF.ConvertStringToInteger(CF.GetNumbersOnly(percentage)) < 2500)
                    {
                        // Inside the $2,500-floor table every flat answer up to $2,500, plus
                        // "Excluded" and unknown text, is raised to "$2,500".
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "5%":
                                string cov = coverageA;
                                double pct = CF.ConvertStringToInteger(cov) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);
                                // A percentage whose dollar value exceeds 2,500 returns the
                                // submitted percent string itself rather than a dollar tier.
                                if (pct <= 2500)
                                    return "$2,500";
                                else
                                    return Submitted;

                            case "Excluded":
                            case "$250":
                            case "$500":
                            case "$1,000":
                            case "$2,500":
                                return "$2,500";
                            case "$5,000":
                                return "$5,000";
                            default:
                                return "$2,500";
                        }
                    }
                    // Reached when coverage A is above 300,000 or the amount is at least 2,500.
                    // For example, coverage A 200,000 at "2%" gives 4,000, so it lands here.
                    switch (Submitted)
                    {
                        case "1%":
                        case "2%":
                        case "5%":
                            string cov = coverageA;
                            double pct = CF.ConvertStringToInteger(cov) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);
                            // Continuing that example, 4,000 exceeds 1,000, so "2%" is returned
                            // unchanged; only percentages worth 1,000 or less become "$1,000".
                            if (pct <= 1000)
                                return "$1,000";
                            else
                                return Submitted;

                        case "Excluded":
                        case "$250":
                        case "$500":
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
            } else  //application
            {
                // Application-page mapping works on flat dollar answers only; any percentage text
                // reaches a default.
                switch (ho.State)
                {
                    case "TX":
                        // TX returns bare digits without commas or "$". "Excluded", "$500" and
                        // unknown text all give "1000".
                        switch (Submitted)
                        {
                            case "Excluded":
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
                    case "MA":
                    default:
                        // Any form type containing "HO" (HO-4, HO-6 and so on) takes this table;
                        // other forms, such as those containing "DP", take the one after it.
                        if (ho.FormType.Contains("HO"))
                        {
                            switch (Submitted)
                            {
                                case "Excluded":
                                    // On HO forms "Excluded" becomes the highest tier, 5,000,
                                    // while unknown input becomes the lowest, 500.
                                    return "5,000";
                                case "$500":
                                    return "500";

                                case "$1,000":
                                    return "1,000";

                                case "$2,500":
                                    return "2,500";

                                case "$5,000":
                                    return "5,000";

                                default:
                                    return "500";
                            }
                        }
                        else
                            switch (Submitted)
                            {
                                // Non-HO forms top out at 2,500, so both "Excluded" and "$5,000"
                                // map to 2,500.
                                case "Excluded":
                                    return "2,500";
                                case "$500":
                                    return "500";

                                case "$1,000":
                                    return "1,000";

                                // "$5,000" is capped to the 2,500 tier for these forms.
                                case "$2,500":
                                case "$5,000":
                                    return "2,500";

                                default:
                                    return "500";
                            }
                }
            }
        }

        /// <summary>
        /// Builds a combined wind/hail and all-other-perils deductible string as "wind-aop". The
        /// wind/hail answer selects the pattern and the AOP answer refines it. The state switch
        /// ends in one branch, so the state does not change the result. Dollar parts appear as
        /// "$1000" with no comma.
        /// </summary>
        private string GetWindHailAOPDeductible(string aop, string windHail)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // Wind/hail text not listed here falls out of the switch to the final "2%-2%"
                    // return.
                    switch (windHail)
                    {
                    // With wind/hail excluded, only the AOP part is returned, with no hyphenated
                    // pair. "$250" and unknown AOP text reach the "$1000" default.
                    case "Excluded":
                        switch (aop)
                        {
                            case "1%":
                                return "1%";
                            case "$100":
                                return "$250";

                            case "$500":
                                return "$500";

                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                // Every dollar AOP from $1,000 upward collapses to the single
                                // "$1000" value.
                                return "$1000";

                            default:
                                return "$1000";
                        }
                    // Any flat wind/hail amount gives the fixed pair "$1000-$1000", whatever the
                    // AOP answer.
                    case "$500":
                    case "$1,000":
                    case "$2,000":
                    case "$5,000":
                        return "$1000-$1000";
                    // For a 1% wind/hail deductible, an AOP of "1%" stays 1% and every other AOP
                    // answer becomes $1000.
                    case "1%":
                        switch (aop)
                        {
                            case "1%":
                                return "1%-1%";
                            case "$100":
                            case "$250":
                            case "$500":
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                return "1%-$1000";

                            default:
                                return "1%-$1000";
                        }
                    case "2%":
                        switch (aop)
                        {
                            case "1%":
                                return "2%-1%";
                            case "$100":
                            case "$250":
                            case "$500":
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                return "2%-$1000";

                            default:
                                return "2%-$1000";
                        }
                    // Wind/hail percentages of 3% and above, and AOP answers alike, are forced to
                    // "5%-5%".
                    case "3%":
                    case "4%":
                    case "5%":
                    case "10%":
                        return "5%-5%";
                }
                    // Catch-all for unrecognized wind/hail text, including empty.
                    return "2%-2%";
            }
        }

        /// <summary>
        /// Maps loss assessment coverage, with one table for DP form types and another for all
        /// others. The state does not change the result. The returned text differs in format by
        /// amount (bare digits, comma-grouped, or with a "$"), so each literal must stay exactly as
        /// written.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // This test reads the formType field rather than ho.FormType.
                    if (formType.Contains("DP"))
                    {
                        // On DP forms an empty or "$0" answer returns an empty string, and unknown
                        // input defaults to "5000".
                        switch (Submitted)
                        {
                            case "":
                            case "$0":
                                return "";

                            case "$1,000":
                                return "1000";

                            case "$2,000":
                                return "2000";

                            case "$3,000":
                                return "3000";

                            case "$4,000":
                                return "4000";

                            case "$5,000":
                                return "5000";

                            // From $10,000 up the DP values switch to comma-grouped and then
                            // "$"-prefixed text.
                            case "$10,000":
                                return "10,000";

                            case "$15,000":
                                return "$15,000";

                            case "$20,000":
                                return "$20,000";

                            case "$25,000":
                                return "$25,000";

                            default:
                                return "5000";
                        }
                    }
                    else
                    {
                        // On non-DP forms the smallest tier is 5,000, and no coverage is expressed
                        // as "No Coverage".
                        switch (Submitted)
                        {
                            case "":
                            case "$0":
                                return "No Coverage";

                            // Every amount from $1,000 to $5,000 is raised to the 5,000 minimum.
                            case "$1,000":
                            case "$2,000":
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                                return "5,000";

                            case "$10,000":
                                return "10,000";

                            case "$15,000":
                                return "$15,000";

                            case "$20,000":
                                return "$20,000";

                            case "$25,000":
                                return "$25,000";

                            default:
                                return "5,000";
                        }
                    }
            }
        }

        /// <summary>
        /// Maps water backup coverage to one of three amount-and-deductible strings. Each string
        /// pairs a limit with its fixed deductible. The state does not change the result, and
        /// unknown or empty input gets the middle option.
        /// </summary>
        private string GetWaterBackUpCoverage(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    switch (Submitted)
                    {
                        // $2,000 has no tier of its own and rounds up to 5,000 with a $500
                        // deductible.
                        case "$2,000":
                        case "$5,000":
                            return "5,000 ($500 ded)";

                        case "$10,000":
                            return "10,000 ($500 ded)";

                        // Every amount from $15,000 to $50,000 maps to the 25,000 limit, which
                        // carries a $1000 deductible.
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "25,000 ($1000 ded)";

                        default:
                            return "10,000 ($500 ded)";
                    }
            }

         }

        /// <summary>
        /// Maps the earthquake deductible percentage. Before mapping, it sets
        /// masonryVeneerEarthquakeCoverage as a side effect, so any code that reads that field
        /// needs this method to run first.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // "Yes" is chosen when either the construction or the frame construction
                    // equals "Masonry Veneer"; the match is exact text.
                    if (ho.Construction == "Masonry Veneer" || ho.FrameConstruction == "Masonry Veneer")
                        masonryVeneerEarthquakeCoverage = "Yes";
                    else
                        masonryVeneerEarthquakeCoverage = "No";

                    // Recognized percentages pass through unchanged; empty, "No Coverage" and
                    // anything else return an empty string.
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";

                        case "5%":
                            return "5%";

                        case "10%":
                            return "10%";

                        case "15%":
                            return "15%";

                        case "20%":
                            return "20%";

                        case "25%":
                            return "25%";

                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Maps mold coverage. Empty or "$0" returns an empty string, the three listed amounts lose
        /// their "$", and unknown text defaults to "10,000". The state does not change the result.
        /// </summary>
        private string GetMoldCoverage(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            return "";

                        case "$10,000":
                            return "10,000";

                        case "$25,000":
                            return "25,000";

                        case "$50,000":
                            return "50,000";

                        default:
                            return "10,000";
                    }
            }
        }

        /// <summary>
        /// Maps ordinance-or-law coverage with no state check. Empty input becomes "No Coverage",
        /// and any value other than "10%", "25%" or "50%" defaults to "25%".
        /// </summary>
        private string GetOrdinanceOrLaw(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "No Coverage";

                // 10% is kept only for form types containing "DP"; on other forms it returns an
                // empty string.
                case "10%":
                    if (ho.FormType.Contains("DP"))
                        return "10%";
                    else
                        return "";

                case "25%":
                    return "25%";

                case "50%":
                    return "50%";

                default:
                    return "25%";
            }
        }

        /// <summary>
        /// Returns the fixed "2,500" amount only when the submitted use is exactly "Business" or
        /// "Daycare", and "No Coverage" for anything else, including empty.
        /// </summary>
        private string GetBusinessCoverage(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    if (Submitted == "Business" || Submitted == "Daycare")
                        return "2,500";
                    else return "No Coverage";
            }
        }

        /// <summary>
        /// Maps the dwelling type, and for single-family homes the stories value, to the site's
        /// structure style option. The stories argument can carry a story count or the split-level
        /// names "Bi-Level" and "Tri-Level". The interview page and the application page use
        /// different word lists.
        /// </summary>
        private string GetStructureType(string Submitted, string stories)
        {
            // The interview-page list has fewer styles; every type other than single family and
            // duplex becomes "Contemporary".
            if (interviewPage)
            {
                switch (Submitted)
                {
                    // Any story count from 1 to 4 returns "Ranch", split levels keep their name,
                    // and any other stories value gives "Basic".
                    case "Single Family":
                        switch (stories)
                        {
                            case "1":
                            case "1.5":
                            case "2":
                            case "2.5":
                            case "3":
                            case "4":
                                return "Ranch";
                            case "Bi-Level":
                                return "Bi-Level";
                            case "Tri-Level":
                                return "Tri-Level";
                            default:
                                return "Basic";
                        }
                    case "Duplex":
                        return "2-Familiy Home";
                    default:
                        return "Contemporary";
                }
            }
            else
            {
            // The application branch has the same result for every state.
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    switch (Submitted)
                    {
                        // Single family is "Cottage" for every story count and for unknown
                        // stories; only the split levels differ, and "Tri-Level" loses its hyphen.
                        case "Single Family":
                            switch (stories)
                            {
                                case "1":
                                case "1.5":
                                case "2":
                                case "2.5":
                                case "3":
                                case "4":
                                    return "Cottage";
                                case "Bi-Level":
                                    return "Bi-Level";
                                case "Tri-Level":
                                    return "Tri Level";
                                default:
                                    return "Cottage";
                            }
                        case "Townhouse (End Unit)":
                            return "Townhouse End";
                        case "Townhouse (Center Unit)":
                            return "Townhouse Center";
                        case "Rowhouse(End Unit)":
                            return "Row House End";
                        case "Rowhouse(Center Unit)":
                            return "Row House Center";
                        // Multi-unit, condo, apartment and mobile types return an empty string, so
                        // no style option is chosen for them.
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                        case "Condo":
                        case "Apartment":
                        case "Mobile Home":
                            return "";
                        default:
                            return "Contemporary";
                    }
            }
            }
        }

        /// <summary>
        /// Maps the submitted dwelling type to the carrier's structure category. TX and all other
        /// states differ mainly in how multi-unit, condo and mobile dwellings are grouped.
        /// </summary>
        private string SetStructureType(string Submitted)
        {
            switch (ho.State)
            {
                // In TX a duplex keeps its own category, while triplexes, quadplexes, townhouses
                // and rowhouses are all grouped as "Townhome or Rowhouse".
                case "TX":
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "Dwelling";
                        case "Duplex":
                            return "Duplex";
                        case "Triplex":
                        case "Quadplex":
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            return "Townhome or Rowhouse";
                        // TX has no condo or mobile category, so these become "Dwelling".
                        case "Condo":
                        case "Apartment":
                        case "Mobile Home":
                            return "Dwelling";
                        default:
                            return "Dwelling";
                    }
                // Outside TX, duplex through quadplex count as "Dwelling", and condo/apartment and
                // mobile home get their own categories.
                case "MA":
                default:
                    switch (Submitted)
                    {
                        case "Single Family":
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                            return "Dwelling";
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            return "Townhome or Rowhouse";
                        case "Condo":
                        case "Apartment":
                            return "Condo";
                        case "Mobile Home":
                            return "Mobile";
                        default:
                            return "Dwelling";
                    }
            }
        }

        /// <summary>
        /// Splits the dwelling type into "Single Family" or "Multi-Family" for every state. Every
        /// attached or multi-unit type, including condos and apartments, is multi-family.
        /// </summary>
        private string SetBuildingType(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    switch (Submitted)
                    {
                        case "Single Family":
                            return "Single Family";
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                        case "Condo":
                        case "Apartment":
                            return "Multi-Family";
                        // A mobile home and any unrecognized type are both treated as single
                        // family.
                        case "Mobile Home":
                            return "Single Family";
                        default:
                            return "Single Family";
                    }
            }
        }

        /// <summary>
        /// Maps prior insurance status to one of four fixed carrier phrases. For one agency id the
        /// submitted text already uses the carrier phrases and passes straight through. Otherwise a
        /// Yes/No answer is expanded using the lapse and usage fields on ho.
        /// </summary>
        private string GetCurrentlyInsured(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // The agency id comparison is exact, so any other agency takes the Yes/No
                    // branch below.
                    if (QRGlobals.agency.QRId == "QR9818884463")
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "Did not own or rent a home; no insurance needed";
                            case "Maintained continuous insurance":
                                return "Maintained continuous insurance";
                            case "Owned and did not maintain continuous insurance":
                                return "Owned and did not maintain continuous insurance";
                            case "Rented and did not maintain continuous insurance":
                                return "Rented and did not maintain continuous insurance";
                            case "Did not own or rent a home; no insurance needed":
                                return "Did not own or rent a home; no insurance needed";
                            default:
                                return "Did not own or rent a home; no insurance needed";
                        }
                    }
                    else
                    {
                        // Empty, "N/A" and unrecognized answers all become "Did not own or rent a
                        // home; no insurance needed".
                        switch (Submitted)
                        {
                            case "":
                                return "Did not own or rent a home; no insurance needed";
                            case "Yes":
                                return "Maintained continuous insurance";
                            // A "No" answer with AnyLapses equal to "No" means no home was held,
                            // so no insurance was needed.
                            case "No":
                                if (ho.AnyLapses == "No")
                                {
                                    return "Did not own or rent a home; no insurance needed";
                                }
                                // Otherwise the usage type decides the wording: "Rental" gives the
                                // renter phrase, and every other value, including empty, gives the
                                // owner phrase.
                                if (ho.UsageType != "Rental")
                                    return "Owned and did not maintain continuous insurance";
                                else
                                    return "Rented and did not maintain continuous insurance";
                            case "N/A":
                                return "Did not own or rent a home; no insurance needed";
                            default:
                                return "Did not own or rent a home; no insurance needed";
                        }
                    }
            }
        }

        /// <summary>
        /// Returns the years-with-prior-carrier option only for the single agency id checked below;
        /// every other agency gets an empty string. Matching answers are passed through with the
        /// site's capitalization, and empty or unknown text defaults to "More than 5 years".
        /// </summary>
        private string GetYearsWithPriorCarrier(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // Same agency test as GetCurrentlyInsured, so the two fields are filled or
                    // skipped together.
                    if (QRGlobals.agency.QRId == "QR9818884463")
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "More than 5 years";
                            case "1 Year or less":
                                return "1 Year or Less";
                            case "More than 1 year up to 3 years":
                                return "More than 1 year up to 3 years";
                            case "More than 3 years up to 5 years":
                                return "More than 3 years up to 5 years";
                            case "More than 5 years":
                                return "More than 5 years";
                            case "No prior carrier":
                                return "No Prior Carrier";
                            default:
                                return "More than 5 years";
                        }
                    }
                    else
                        return "";
            }
        }

        /// <summary>
        /// Returns years at the current address as text. A non-blank submitted date is handed to
        /// CF.GetYearsDifferenceFromDate. A blank answer is estimated from the previous address's
        /// last month and year, bucketed as "0" to "3" or "&gt;3".
        /// </summary>
        private string GetYearsAtAddress(string Submitted, PreviousAddress pa)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // Without a submitted date, the previous address end date is used as the
                    // move-in point.
                    if (String.IsNullOrWhiteSpace(Submitted))
                    {
                        //find the started at from the past address, no more than 3 years
                        if (pa != null && !String.IsNullOrWhiteSpace(pa.LastMonth) && !String.IsNullOrWhiteSpace(pa.LastYear))
                        {
                            // Convert.ToInt16 throws on empty digit strings or values above 32767;
                            // the empty catch lets any such failure fall through to ">3".
                            try
                            {
                                int monthbegan = Convert.ToInt16(CF.GetNumbersOnly(pa.LastMonth));
                                int yearbegan = Convert.ToInt16(CF.GetNumbersOnly(pa.LastYear));
                                int currentmonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                                int currentyear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                                // Months elapsed: for example, 2 years and 5 months apart gives 2
                                // * 12 + 5 = 29. A move-in month later in the year than the
                                // current month subtracts correctly because both terms are summed.
                                int tmpmonth = (currentyear - yearbegan) * 12 + (currentmonth - monthbegan);
                                // Buckets are whole years by months: 29 months passes "< 36" and
                                // returns "2". A future date gives a negative count and returns
                                // "0".
                                if (tmpmonth < 12) return "0";
                                if (tmpmonth < 24) return "1";
                                if (tmpmonth < 36) return "2";
                                if (tmpmonth < 48) return "3";
                                return ">3";
                            }
                            catch { }
                        }
                        // Reached when there is no usable previous address or parsing failed.
                        return ">3";
                    }
                    else
                        return CF.GetYearsDifferenceFromDate(Submitted).ToString();
            }
        }

        /// <summary>
        /// Splits the time at the address into years and months. It starts from the submitted date,
        /// or else the first day of the previous address's last month. With neither available it
        /// returns the fixed pair ("0", "3").
        /// </summary>
        private (string yearsOccupied, string monthsOccupied) GetYearsAndMonthsAtAddress(string Submitted, PreviousAddress pa)
        {
            string start;
            // Unlike GetYearsAtAddress this tests IsNullOrEmpty, so a whitespace-only answer is
            // used as a date.
            if (String.IsNullOrEmpty(Submitted))
            {
                // No try/catch here: new DateTime throws if the converted month is outside 1 to 12
                // or the year is out of range.
                if (pa != null && !String.IsNullOrWhiteSpace(pa.LastMonth) && !String.IsNullOrWhiteSpace(pa.LastYear))
                    start = new DateTime(CF.ConvertStringToInteger(pa.LastYear), CF.ConvertStringToInteger(pa.LastMonth), 1).ToShortDateString();
                else return ("0", "3");
            }
            else
            {
                start = Submitted;
            }

            // Total months from the start date, as computed by CF.GetMonthsDifferenceFromDate.
            int difference = CF.GetMonthsDifferenceFromDate(start);

            // Integer division yields whole years and the subtraction keeps the leftover months;
            // for example, 27 months gives 2 years and 3 months.
            int tmp = CF.ConvertStringToInteger(CF.GetNumbersOnly((difference / 12).ToString()));
            difference -= tmp * 12;
            return (difference.ToString(), tmp.ToString());
        }

        /// <summary>
        /// Normalizes months occupied to a number from 0 to 12. Plain numbers in range pass through
        /// and each range answer becomes its upper bound. Any other text, including empty or values
        /// above 12, becomes "12".
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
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

                // "9 months or more" is treated as a full year.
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

        /// <summary>
        /// Maps the occupation industry. On the interview page, known categories pass through and
        /// everything else becomes "Other". On the application page, categories are collapsed onto
        /// the carrier's shorter occupation list. The state does not change the result.
        /// </summary>
        private string GetIndustry(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "MA":
                default:
                    // The interview list mirrors the submitted category names, so only membership
                    // is checked.
                    if (interviewPage)
                    {
                        switch(Submitted)
                        {
                            case "Student":
                            case "Homemaker/House person":
                            case "Retired":
                            case "Disabled":
                            case "Unemployed":
                            case "Agriculture/Forestry/Fishing":
                            case "Art/Design/Media":
                            case "Banking/Finance/Real Estate":
                            case "Business/Sales/Office":
                            case "Construction/Energy Trades":
                            case "Education/Library":
                            case "Engineer/Architect/Science/Math":
                            case "Government/Military":
                            case "Information Technology":
                            case "Insurance":
                            case "Legal/Law Enforcement/Security":
                            case "Maintenance/Repair/Housekeeping":
                            case "Manufacturing/Production":
                            case "Medical/Social Services/Religion":
                            case "Personal Care/Service":
                            case "Restaurant/Hotel Services":
                            case "Sports/Recreation":
                            case "Travel/Transportation/Warehousing":
                                return Submitted;
                            case "Other":
                            default:
                                return "Other";
                        }
                    }
                    else
                        switch (Submitted)
                    {
                        // Application mapping: only the categories with a named counterpart below
                        // are translated; every other category, including "Disabled", falls to
                        // "Other".
                        case "Student":
                            return "Student";

                        case "Homemaker/House person":
                            return "Housewives/Househusbands";

                        case "Retired":
                            return "Retired";

                        case "Disabled":
                            return "Other";

                        case "Unemployed":
                            return "Unemployed";

                        case "Agriculture/Forestry/Fishing":
                            return "Other";

                        case "Art/Design/Media":
                            return "Other";

                        case "Banking/Finance/Real Estate":
                            return "Other";

                        case "Business/Sales/Office":
                            return "Other";

                        case "Construction/Energy Trades":
                            return "Construction";

                        case "Education/Library":
                            return "Educators, Teachers";

                        case "Engineer/Architect/Science/Math":
                            return "Other";

                        case "Government/Military":
                            return "Government Employees";

                        case "Information Technology":
                            return "Other";

                        case "Insurance":
                            return "Other";

                        case "Legal/Law Enforcement/Security":
                            return "Law Enforcement Including Police & Fire";

                        case "Maintenance/Repair/Housekeeping":
                            return "Other";

                        case "Manufacturing/Production":
                            return "Manufacturing";

                        case "Medical/Social Services/Religion":
                            return "Medical Profession";

                        case "Personal Care/Service":
                            return "Other";

                        case "Restaurant/Hotel Services":
                            return "Other";

                        case "Sports/Recreation":
                            return "Athletes, Entertainers, High Profile Profession";

                        case "Travel/Transportation/Warehousing":
                            return "Transportation";

                        case "Other":
                            return "Other";
                        default:
                            return "Other";
                    }
            }
        }
    }
}
