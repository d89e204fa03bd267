/*
 * Converts the submitted quote answers held in ho into the option labels, element ids and amounts
 * that the quoting form expects, often differently for each state. Most Get methods take one
 * submitted string and return the form's wording through a switch on ho.State and then on the
 * value, falling back to a default label when nothing matches, including null. Some also write
 * shared fields: GetFormType sets productTypeAttribute and coverageRadioButtonIndex, GetRoofShape
 * sets isHipRoof, SetCoverageBCD fills coverageB and coverageC, and a few append notes to addDesc.
 * SetCoverageBCD and the SC branch of GetWindHailDeductible read coverageA, so that field must
 * hold a value before they run.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Serialization;
using Application = System.Windows.Forms.Application;
using WebClient = System.Net.WebClient;
using Keys = System.Windows.Forms.Keys;
using Screen = System.Windows.Forms.Screen;
using SeleniumCookie = OpenQA.Selenium.Cookie;
using CyviRix;
using et = AngleSharp.Dom;
using OpenQA.Selenium.Support.UI;
using Newtonsoft.Json.Linq;
using System.Web.UI;
using Formatting = Newtonsoft.Json.Formatting;
using System.Security.Policy;
using AngleSharp.Dom;
using OpenQA.Selenium.DevTools;
using DocumentFormat.OpenXml;

namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Work and Home become "Landline". Cell and any other value become "Mobile", including an
        /// empty string or null, because a switch on a null string goes to default without
        /// throwing.
        /// </summary>
        private string GetPhoneType(string submitted)
        {
            switch (submitted)
            {
                case "Work":
                case "Home":
                    return "Landline";
                case "Cell":
                    return "Mobile";
                default:
                    return "Mobile";
            }
        }
        /// <summary>
        /// Returns the short form code and, as a side effect, sets productTypeAttribute and
        /// coverageRadioButtonIndex for the chosen form. Cases that do not assign one of these
        /// fields leave it holding whatever an earlier call wrote, so a caller that reads them
        /// after an empty or pass-through result may see old values. An empty result marks a form
        /// the site does not quote, and any unmatched text comes back unchanged.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            // SC uses its own coverage radio indexes, 9 through 12, while the policy-type ids are
            // the same as in the other branches.
            if (ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_0";
                        coverageRadioButtonIndex = "9";
                        return "HO3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_1";
                        coverageRadioButtonIndex = "10";
                        return "HO4";
                    case "HO-5: Comprehensive Home Owners Policy":
                        coverageRadioButtonIndex = "10"; // HO-5 Rating Already on there so we use the ho-4 coverage scenario
                        return "HO4";
                    case "HO-6: Condo Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_2";
                        coverageRadioButtonIndex = "11";
                        return "HO6";
                    case "HO-8: Actual Cash Value":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_3";
                        coverageRadioButtonIndex = "12";
                        return "HO8";
                    case "DP-1: Dwelling Fire (Basic)":
                        return "";  // Site Only Quotes HO-3, HO-4, HO-6, HO-8
                    case "DP-3 Dwelling Fire/Renters":
                        return "";  // Site Only Quotes HO-3, HO-4, HO-6, HO-8
                    default:
                        return Submitted;
                }
            }
            else if (ho.State == "GA")
            {
                // The GA branch assigns only productTypeAttribute and never
                // coverageRadioButtonIndex, so that field keeps any value it already had.
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_0";
                        return "HO3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_1";
                        return "HO4";
                    // As in SC, HO-5 is quoted as HO4 here, but productTypeAttribute is not
                    // written for it, so the previous value stays.
                    case "HO-5: Comprehensive Home Owners Policy":
                        return "HO4";
                    case "HO-6: Condo Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_2";
                        return "HO6";
                    case "HO-8: Actual Cash Value":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_3";
                        return "HO8";
                    case "DP-1: Dwelling Fire (Basic)":
                        return ""; // Site Only Quotes HO-3, HO-4, HO-6, HO-8
                    case "DP-3 Dwelling Fire/Renters":
                        return ""; // Site Only Quotes HO-3, HO-4, HO-6, HO-8
                    default:
                        return Submitted;
                }
            }
            else  // This is on all sites except SC and GA
            {
                // Outside SC and GA the ids run radPolicyTypes_0 to _4 and then _6, with coverage
                // indexes 1 to 5 and then 7. HO-5 has no case here, so its full description falls
                // to default and is returned unchanged.
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_0";
                        coverageRadioButtonIndex = "1";
                        return "HO3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_1";
                        coverageRadioButtonIndex = "2";
                        return "HO4";
                    case "HO-6: Condo Owners Policy":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_2";
                        coverageRadioButtonIndex = "3";
                        return "HO6";
                    case "HO-8: Actual Cash Value":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_3";
                        coverageRadioButtonIndex = "4";
                        return "HO8";
                    case "DP-1: Dwelling Fire (Basic)":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_4";
                        coverageRadioButtonIndex = "5";
                        return "DP1";
                    // Matches only the exact text "DP-2:" and sets neither field, so both keep
                    // their previous values.
                    case "DP-2:":
                        return "DP2";
                    case "DP-3 Dwelling Fire/Renters":
                        productTypeAttribute = "ctl00_cphMain_radPolicyTypes_6";
                        coverageRadioButtonIndex = "7";
                        return "DP3";
                    default:
                        return Submitted;
                }
            }
        }
        /// <summary>
        /// Fills coverageB and coverageC from coverageA and the submitted coverage values. For
        /// forms other than HO-4 and HO-6, a non-Custom percent is turned into an amount and some
        /// states apply minimums. HO-4 and HO-6 get no Coverage B, and their Coverage C has a fixed
        /// floor or cap. The form checks look for hyphenated text such as "HO-4", which matches
        /// descriptions like "HO-4: Renters Policy...", not the short codes that GetFormType
        /// returns.
        /// </summary>
        private void SetCoverageBCD()
        {
            if (!ho.FormType.Contains("HO-4") && !ho.FormType.Contains("HO-6"))
            {
                // When no percent was given, or the percent is "Custom", a percent is worked out
                // through CF.GetCoverageBPercent from coverageA and the dollar Coverage B, so the
                // minimum checks below always compare a percent.
                string covBForComparison = String.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom" ? CF.GetCoverageBPercent(coverageA, ho.CoverageB) : ho.CoverageBPercent;
                // Coverage C follows the same rule as B: a blank or "Custom" percent is derived
                // from coverageA and the dollar Coverage C through CF.GetCoverageCPercent.
                string covCForComparison = String.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom" ? CF.GetCoverageCPercent(coverageA, ho.CoverageC) : ho.CoverageCPercent;

                // NC and NJ apply no minimums. A real percent is converted through coverageA, and
                // otherwise the submitted dollar amount is used as given.
                if (ho.State == "NC" || ho.State == "NJ")
                {
                    double riaCoverageBTemp = CF.ConvertStringToDouble(CF.GetNumbersOnly(covBForComparison));
                    coverageB = !String.IsNullOrWhiteSpace(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom" ? CF.GetCoverageBFromPercent(coverageA, covBForComparison) : CF.GetNumbersOnly(ho.CoverageB);

                    double riaCoverageC = CF.ConvertStringToDouble(CF.GetNumbersOnly(covCForComparison));
                    coverageC = !String.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" ? CF.GetCoverageCByPercent(coverageA, covCForComparison) : CF.GetNumbersOnly(ho.CoverageC);
                }
                else
                {
                    double riaCoverageBTemp = CF.ConvertStringToDouble(CF.GetNumbersOnly(covBForComparison));
                    // Outside GA, for any form containing "HO", a compared percent below 10, zero
                    // included, is replaced by 10% of coverageA. For example, a 5% Coverage B on a
                    // 200,000 Coverage A is quoted at the 10% amount. Otherwise a real percent is
                    // converted, or else the dollar value is kept.
                    coverageB = ho.State != "GA" && ho.FormType.Contains("HO") && riaCoverageBTemp < 10 ? CF.GetCoverageBFromPercent(coverageA, "10%") : !String.IsNullOrWhiteSpace(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom" ? CF.GetCoverageBFromPercent(coverageA, covBForComparison) : CF.GetNumbersOnly(ho.CoverageB);

                    double riaCoverageC = CF.ConvertStringToDouble(CF.GetNumbersOnly(covCForComparison));
                    // For HO-3, a Coverage C percent strictly between 0 and 25 is raised to 25% of
                    // coverageA. For example, 20 becomes 25%, while 0 skips the floor and falls
                    // through to the percent or dollar path.
                    coverageC = ho.FormType.Contains("HO-3") && riaCoverageC < 25 && riaCoverageC > 0 ? CF.GetCoverageCByPercent(coverageA, "25%") : !String.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" ? CF.GetCoverageCByPercent(coverageA, covCForComparison) : CF.GetNumbersOnly(ho.CoverageC);

                    // With the personal property replacement cost option on HO-3, Coverage C must
                    // also reach half of Coverage A. This runs after the 25% floor, so the larger
                    // requirement wins.
                    if (ho.FormType.Contains("HO-3") && ho.OptionalPersonalPropertyReplacementCost)
                        coverageC = GetMinimumCoverageC(coverageC, coverageA);
                }
            }
            else
            {
                // HO-4 and HO-6 carry no Coverage B, so it is forced to zero whatever was
                // submitted.
                coverageB = "0";

                // A tenant-occupied HO-6 has its Coverage C fixed at 6,000 regardless of the
                // submitted amount, and a note about it is added to addDesc.
                if (ho.FormType.Contains("HO-6") && occupancyType == "Tenant")
                {
                    coverageC = "6000";
                    addDesc += " Cov C Limited to 6K when Tenant Occupied";
                }
                else
                {
                    coverageC = CF.GetNumbersOnly(ho.CoverageC);

                    // Any other HO-4 or HO-6 Coverage C below 20,000, including zero or an
                    // unparsed value that converts low, is raised to 20,000 and noted in addDesc.
                    if (CF.ConvertStringToInteger(coverageC) < 20000)
                    {
                        coverageC = "20000";
                        addDesc += "Coverage C updated to site's minimum of 20k.";
                    }
                }
            }
        }
        /// <summary>
        /// Returns CovC unless half of CovA is larger, in which case it returns that half rounded
        /// up to a whole number, with no separators. For example, CovA 250,001 and CovC 100,000
        /// give 125,000.5, which is returned as "125001". An empty or null CovA returns CovC
        /// unchanged.
        /// </summary>
        private string GetMinimumCoverageC(string CovC, string CovA)
        {
            if (!string.IsNullOrEmpty(CovA))
            {
                try
                {
                    // If either value fails to convert, the exception is swallowed by the catch
                    // below and control reaches the final return, so bad input yields the original
                    // CovC.
                    double theCovAValue = Convert.ToDouble(CF.GetNumbersOnly(CovA));
                    double theCovCValue = Convert.ToDouble(CF.GetNumbersOnly(CovC));
                    double theFiftyPercentCovA = Convert.ToDouble(theCovAValue * 0.50);

                    if (theFiftyPercentCovA > theCovCValue)
                    {
                        return Math.Ceiling(theFiftyPercentCovA).ToString(); ;
                    }
                }
                catch (Exception) { }
            }
            else
                return CovC.ToString(); ;

            return CovC.ToString(); ;
        }
        /// <summary>
        /// Coverage E is rounded to the site's tiers of $100,000, $300,000 and $500,000. $200,000
        /// rounds up to $300,000, and any unmatched value, "$0" included, becomes $100,000. The
        /// upper tier depends on the state and the form.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                // In AL the $500,000 tier is used only for HO-3. Other forms asking $400,000 or
                // more are held at $300,000.
                case "AL":
                    switch (Submitted)
                    {
                        case "$100,000":
                            return "$100,000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return ho.FormType.Contains("HO-3") ? "$500,000" : "$300,000";
                        default:
                            return "$100,000";
                    }
                // SC allows $500,000 for every form except HO-4, which is capped at $300,000.
                case "SC":
                    switch (Submitted)
                    {
                        case "$100,000":
                            return "$100,000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return ho.FormType.Contains("HO-4") ? "$300,000" : "$500,000";
                        default:
                            return "$100,000";
                    }
                // NY and NJ allow $500,000 for all forms.
                case "NY":
                case "NJ":
                    switch (Submitted)
                    {
                        case "$100,000":
                            return "$100,000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$500,000";
                        default:
                            return "$100,000";
                    }
                // NC, FL, GA and any other state cap Coverage E at $300,000, so $400,000 and above
                // come back as $300,000.
                case "NC":
                case "FL":
                case "GA":
                default:
                    switch (Submitted)
                    {
                        case "$100,000":
                            return "$100,000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$300,000";
                        default:
                            return "$100,000";
                    }
            }
        }
        /// <summary>
        /// For DP-3, only "$0" declines the coverage with "None". Every other value, listed or not,
        /// gets the single $100,000 option.
        /// </summary>
        private string GetCoverageEDP3(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "None";
                case "$100,000":
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                default:
                    return "$100,000";
            }
        }
        /// <summary>
        /// Coverage F is rounded to the site's steps. Blank and "$0" become the $1,000 minimum,
        /// $2,500 rounds up to $3,000, and the top step is $5,000 or $3,000 depending on state and
        /// form. Unmatched values get $1,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$2,000";
                        case "$2,500":
                        case "$3,000":
                            return "$3,000";
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return "$5,000";
                        default:
                            return "$1,000";
                    }
                // SC and NJ allow $5,000 except for HO-4, which tops out at $3,000.
                case "SC":
                case "NJ":
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$2,000";
                        case "$2,500":
                        case "$3,000":
                            return "$3,000";
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return ho.FormType.Contains("HO-4") ? "$3,000" : "$5,000";
                        default:
                            return "$1,000";
                    }
                case "NC":
                    // NC dwelling fire forms get no Coverage F at all, so the submitted amount is
                    // ignored and "None" is returned.
                    if (ho.FormType.Contains("DP"))
                    {
                        return "None";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "":
                            case "$0":
                            case "$1,000":
                                return "$1,000";
                            case "$2,000":
                                return "$2,000";
                            case "$2,500":
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "$3,000";
                            default:
                                return "$1,000";
                        }
                    }
                // FL and any unlisted state cap Coverage F at $3,000.
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$2,000";
                        case "$2,500":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return "$3,000";
                        default:
                            return "$1,000";
                    }
            }
        }
        /// <summary>
        /// Maps the all-other-perils deductible to the amounts each state's form offers. Values
        /// below a state's minimum are raised and values above its maximum are lowered. Any
        /// unmatched value, null included, yields $1,000.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,500":
                            // In AL, HO-4 and HO-6 have $2,000 in place of $2,500, and $5,000 is
                            // lowered to $2,500 for every form.
                            return ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6") ? "$2,000" : "$2,500";
                        case "$5,000":
                            return "$2,500";
                        default:
                            return "$1,000";
                    }
                case "GA":
                    // GA raises $100 to $500 up to $1,000 and maps "Excluded" to $1,000 as well.
                    // "1%" passes through in the two-decimal form "1.00%".
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "$1,000";
                        case "1%":
                            return "1.00%";
                        case "$100":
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
                case "NC":
                    // In NC, HO-3 and HO-8 start at $1,000 and go up to $5,000, while other forms
                    // keep $500 but stop at $2,500.
                    if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-8"))
                    {
                        switch (Submitted)
                        {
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
                    else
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
                                return "$1,000";
                        }
                    }
                case "SC":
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
                // NY has a $1,000 minimum, so $500 is raised to $1,000.
                case "NY":
                    switch (Submitted)
                    {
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
                // FL and any unlisted state cap the deductible at $2,500.
                case "FL":
                default:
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
                            return "$1,000";
                    }
            }
        }
        /// <summary>
        /// The hurricane deductible does not depend on state. "Excluded" becomes "X-Wind". Dollar
        /// amounts and 1% to 3% all become "2.00%", 5% and 10% keep their value with two decimals,
        /// and anything unmatched gets "2.00%".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "X-Wind";
                case "$500":
                case "$1,000":
                case "1%":
                case "2%":
                case "3%":
                    // Only a submitted 1% adds a note to addDesc, even though the dollar amounts
                    // and 3% are also changed to 2.00%.
                    if (Submitted == "1%") addDesc += " Quoted with 2% Hurr Deductible.";
                    return "2.00%";
                case "5%":
                    return "5.00%";
                case "10%":
                    return "10.00%";
                default:
                    return "2.00%";
            }
        }
        /// <summary>
        /// The wind and hail deductible text differs in format by state. AL returns "2%", GA
        /// returns "2.00%", and SC and the default branch return "2.00 %" with a space. Each
        /// branch's exact spelling is what gets returned, so branches cannot be merged without
        /// changing the output.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            switch (ho.State)
            {

                // AL treats "Excluded" and $500 as the $1,000 minimum, caps percent values at 5%,
                // and defaults to 2%.
                case "AL":
                    switch (Submitted)
                    {
                        case "Excluded":
                        case "$500":
                        case "$1,000":
                            return "$1,000";       
                        case "$2,000":
                            return "$2,000";
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        case "1%":
                            return "1%";
                        case "2%":
                            return "2%";
                        case "3%":
                            return "3%";
                        case "4%":
                            return "4%";
                        case "5%":
                        case "10%":
                            return "5%";
                        default:
                            return "2%";
                    }
                case "GA":
                    // GA has no exclusion and maps "Excluded" to $1,000. 4% rounds up to "5.00%",
                    // and unmatched values default to "1.00%".
                    switch (Submitted)
                    {
                        case "Excluded":
                        case "$500":
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$2,000";
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        case "1%":
                            return "1.00%";
                        case "2%":
                            return "2.00%";
                        case "3%":
                            return "3.00%";
                        case "4%":
                        case "5%":
                            return "5.00%";
                        case "10%":
                            return "10.00%";
                        default:
                            return "1.00%";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "X-Wind";
                        case "$500":
                        case "$1,000":
                        case "$2,000":
                        case "$2,500":
                        case "$5,000":
                            Double PercentCalc = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;
                            // The tiers are checked from the lowest up, so the first bound that
                            // the computed percent does not exceed is chosen. The 3.50 tier is
                            // reachable only through this dollar path.
                            if (PercentCalc <= 2.00)
                                return "2.00 %";
                            if (PercentCalc <= 3.00)
                                return "3.00 %";
                            if (PercentCalc <= 3.50)
                                return "3.50 %";
                            if (PercentCalc <= 4.00)
                                return "4.00 %";
                            if (PercentCalc <= 5.00)
                                return "5.00 %";

                            // Anything above 5% lands here. This includes a zero Coverage A, where
                            // the double division gives positive infinity and every comparison
                            // above is false.
                            return "10.00 %";
                        case "1%":
                        case "2%":
                            // SC has no 1% option, so 1% is quoted as 2% and a note is added to
                            // addDesc. 2% passes through without a note.
                            if (Submitted == "1%") addDesc += " Quoted with 2% Wind Deductible.";
                            return "2.00 %";
                        case "3%":
                            return "3.00 %";
                        case "4%":
                            return "4.00 %";
                        case "5%":
                            return "5.00 %";
                        case "10%":
                            return "10.00 %";
                        default:
                            return "2.00 %";
                    }
                case "NC":
                default:
                    switch (Submitted)
                    {
                        case "Excluded":
                            // In NC and unlisted states, an excluded wind deductible is allowed
                            // only for HO-8 and dwelling fire forms. Every other form is quoted at
                            // "5.00 %".
                            return ho.FormType.Contains("HO-8") || ho.FormType.Contains("DP") ? "X-Wind" : "5.00 %";
                        case "$500":
                            // $500 is kept only for DP forms. Other forms are raised to $1,000.
                            return ho.FormType.Contains("DP") ? "$500" : "$1,000";
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        case "1%":
                            return "1.00 %";
                        case "2%":
                        case "3%":
                        case "4%":
                            // 2% to 4% are all quoted at 2%, and 5% and 10% at 5%. 1% passes
                            // through as "1.00 %".
                            return "2.00 %";
                        case "5%":
                        case "10%":
                            return "5.00 %";
                        default:
                            return "2.00 %";
                    }
            }
        }
        /// <summary>
        /// GA always returns the included-coverage label, whatever amount was submitted. Other
        /// states round up to $5,000, $10,000 or $25,000, with blank, $0 and $1,000 meaning no
        /// increase.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    switch (Submitted)
                    {
                        case "$0":
                        case "$1,000":
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                        default:
                            return "No Increase ($1,000 Included)";
                    }
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "No Increase ($1,000 Included)";
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return "$5,000";
                        case "$10,000":
                            return "$10,000";
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            return "$25,000";
                        default:
                            return "No Increase ($1,000 Included)";
                    }
            }

        }
        /// <summary>
        /// The state switch has one section, so the result never depends on ho.State. Partial
        /// becomes "Class A", Full becomes "Class B", and anything else becomes "None".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                case "SC":
                case "NC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "None";
                        case "Partial":
                            return "Class A";
                        case "Full":
                            return "Class B";
                        default:
                            return "None";
                    }
            }
        }
        /// <summary>
        /// An empty string is returned whenever no law and ordinance option should be chosen. AL,
        /// GA and NC map 10%, 25% and 50% the same way. SC, FL and other states offer only the 50%
        /// increase, so 10% and 25% also return empty.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                    switch (Submitted)
                    {
                        case "10%":
                            return "No Increase (10% included)";
                        case "25%":
                            return "Increase to 25%";
                        case "50%":
                            return "Increase to 50%";
                        default:
                            return "";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        case "10%":
                            return "No Increase (10% included)";
                        case "25%":
                            return "Increase to 25%";
                        case "50%":
                            return "Increase to 50%";
                        default:
                            return "";
                    }
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "10%":
                        case "25%":
                            return "";
                        case "50%":
                            return "Increase to 50%";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// The amount labels differ in format by state. AL, SC and GA use no thousands separator,
        /// as in "$5000", while NC uses one, as in "$5,000". In every branch, blank and $2,000 rise
        /// to the $5,000 minimum and larger amounts are capped at $25,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "SC":
                case "GA":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "$5000";
                        case "$10,000":
                            return "$10000";
                        case "$15,000":
                            return "$15000";
                        case "$20,000":
                            return "$20000";
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "$25000";
                        default:
                            return "$5000";
                    }
                // NC has no $20,000 step, so $20,000 rounds up to $25,000, whereas AL, SC and GA
                // keep it as "$20000".
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "$5,000";
                        case "$10,000":
                            return "$10,000";
                        case "$15,000":
                            return "$15,000";
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "$25,000";
                        default:
                            return "$5,000";
                    }
                // FL and any unlisted state always get "$5000", whatever was submitted.
                case "FL":
                default:
                    return "$5000";
            }
        }
        /// <summary>
        /// Child, grandchild, grandparent and other relative all collapse to "Family Member", and
        /// Parent keeps its own label. Blank and unmatched values become "Spouse".
        /// </summary>
        private string GetRelationshipToInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Family Member";
                case "Parent":
                    return "Parent";
                case "Grandchild":
                    return "Family Member";
                case "Grandparent":
                    return "Family Member";
                case "Other Relative":
                    return "Family Member";
                case "Roommate":
                    return "Roommate/Other";
                default:
                    return "Spouse";
            }
        }
        /// <summary>
        /// The heat source mapping is the same in every state. Propane is quoted as Gas, the three
        /// oil tank placements become "Heating Oil", and blank or unmatched values become
        /// "Electric".
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                case "SC":
                case "NC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "Electric";
                        case "None":
                            return "None";
                        case "Gas":
                            return "Gas";
                        case "Electric":
                            return "Electric";
                        case "Propane":
                            return "Gas";
                        case "Oil tank located inside":
                        case "Oil tank located outside above ground":
                        case "Oil tank located outside underground":
                            return "Heating Oil";
                        default:
                            return "Electric";
                    }
            }
        }
        /// <summary>
        /// Opening protection wording differs by state, and so does the submitted wording each
        /// branch recognizes. In NC, "Basic" and "Hurricane Protection" fall to "None", and in SC
        /// and FL the NC phrases do. Only the FL and default branch consult ho.OpeningProtectionA3.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "Unknown or None":
                            return "None";
                        case "All Openings protected":
                            return "All Exterior Openings (Windows, Garage Doors, Sliding Doors, etc)";
                        case "Only Windows protected":
                            return "Engineered shutters on windows only";
                        default:
                            return "None";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "":
                        case "Unknown or None":
                            return "None";
                        // SC does not separate the two protection levels. Both map to the same
                        // all-openings label.
                        case "Basic":
                        case "Hurricane Protection":
                            return "All Openings SFBC/SSTD 12/ASTM E 1996";
                        default:
                            return "None";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "Unknown or None":
                            // When nothing was chosen but ho.OpeningProtectionA3 is true, the
                            // hurricane level is quoted rather than "None".
                            return ho.OpeningProtectionA3 ? "Hurricane - Windows or All" : "None";
                        case "Basic":
                            return "Basic - Windows or All";
                        case "Hurricane Protection":
                            return "Hurricane - Windows or All";
                        default:
                            return "None";
                    }
            }
        }
        /// <summary>
        /// This mapping does not depend on state and offers one protected level, so Basic and
        /// Hurricane Protection give the same label. A blank answer follows ho.OpeningProtectionA3
        /// in the same way as the FL branch above.
        /// </summary>
        private string GetOpeningProtection2002(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown or None":
                    return ho.OpeningProtectionA3 ? "Windows or All" : "None";
                case "Basic":
                case "Hurricane Protection":
                    return "Windows or All";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// For GA, a blank or unmatched answer returns an explicit "No IBHS Certification" label,
        /// while NC, AL and other states return an empty string. GA maps both Bronze and Fortified
        /// to "Fortified Roof".
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "No IBHS Certification";
                        case "Bronze":
                            return "Fortified Roof";
                        case "Silver":
                            return "Fortified Home Silver";
                        case "Gold":
                            return "Fortified Home Gold";
                        case "Fortified":
                            return "Fortified Roof";
                        default:
                            return "No IBHS Certification";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "";
                        case "Bronze":
                            return "Hurricane Fortified for Existing Homes Bronze 2";
                        case "Silver":
                            return "Hurricane Fortified for Existing Homes Silver 2";
                        case "Gold":
                            return "Hurricane Fortified for Existing Homes Gold 2";
                        case "Fortified":
                            return "Hurricane Fortified for Safer Living (New Home)";
                        default:
                            return "";
                    }
                case "AL":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "";
                        case "Bronze":
                            return "Fortified Home Bronze";
                        case "Silver":
                            return "Fortified Home Silver";
                        case "Gold":
                            return "Fortified Home Gold";
                        case "Fortified":
                            return "Fortified for Safer Living";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// Only an exact "Yes" yields "Yes". "No", blank, null and any other text give "No".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";
                case "No":
                    return "No";
                default:
                    return "No";
            }
        }
        /// <summary>
        /// isHipRoof is reset to "No" on every call before the switch, so a "Yes" left by an
        /// earlier call cannot carry over. Only a Hip roof sets it back to "Yes". Shapes other than
        /// Gable, Hip and Flat are returned as "Other", and the result does not depend on state.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            isHipRoof = "No";
            switch (ho.State)
            {
                case "AL":
                case "FL":
                case "GA":
                case "NC":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Gable":
                            return "Gable";
                        case "Hip":
                            isHipRoof = "Yes";
                            return "Hip";
                        case "Flat":
                            return "Flat";
                        default:
                            return "Other";
                    }
            }
        }
        /// <summary>
        /// Only Hip is told apart from other shapes, and the label text differs by state. In FL,
        /// Mansard is grouped with the non-hip shapes, while AL, NC, SC and unlisted states such as
        /// GA group it with Hip.
        /// </summary>
        private string GetRoofShapeWindMit(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Hip":
                            return "Hip";
                        case "Gable":
                        case "Flat":
                        default:
                            return "Other (Gable, Gambrel, Mansard, Flat, Etc)";
                    }
                case "AL":
                case "NC":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Hip":
                            return "Hip, Mansard, or Dutch Hip";
                        case "Gable":
                        case "Flat":
                        default:
                            return "Gable, Gambrel, Shed, Butterfly, Flat or Other";
                    }
            }
        }
        /// <summary>
        /// The roof cover mapping is the same in every state. Asphalt Shingle becomes "Tar
        /// Shingle", both concrete entries become "Poured Concrete", Flat Tile and Tile share
        /// "Tile", and unmatched values become "Composite Shingle".
        /// </summary>
        private string GetRoofType(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                case "SC":
                case "NC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Asphalt Shingle":
                            return "Tar Shingle"; 
                        case "Superior Construction w/Poured Concrete":
                            return "Poured Concrete"; 
                        case "Wood Shingle":
                            return "Wood Shingle"; 
                        case "Composite Shingle":
                            return "Composite Shingle"; 
                        case "Architectural Shingles":
                            return "Shingles, Architectural"; 
                        case "Barrel Tile":
                            return "Barrel Tile"; 
                        case "Flat Tile":
                        case "Tile":
                            return "Tile";
                        case "Tile-Concrete":
                            return "Concrete Tile";
                        case "Metal":
                            return "Metal"; 
                        case "Tar and Gravel":
                            return "Tar + Gravel";
                        case "Poured Concrete":
                            return "Poured Concrete";
                        case "Rolled Roofing":
                            return "Rolled Roof";
                        case "Rubber":
                            return "Rubber";
                        case "Other":
                            return "Other";
                        default:
                            return "Composite Shingle";
                    }
            }
        }

        /// <summary>
        /// SC keeps each named connection and sends Unknown, Structural, N/A and unmatched values
        /// to "None of these". FL and other states merge Unknown with Toe Nails and Double Wraps
        /// with Structural, and default to the toe nail label.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "None of these";
                        case "Toe Nails":
                            return "Toe Nails";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Wraps";
                        case "Double Wraps":
                            return "Double Wraps";
                        case "Structural":
                            return "None of these";
                        case "N/A":
                        default:
                            return "None of these";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Toe Nails":
                            return "Toe Nails or Unknown";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Wraps";
                        case "Double Wraps":
                        case "Structural":
                            return "Double Wraps or Structural";
                        case "N/A":
                        default:
                            return "Toe Nails or Unknown";
                    }
            }
        }
    }
}
