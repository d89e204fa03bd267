/*
 * Maps answers from a quote record into the exact option strings the carrier's web form lists, and
 * handles one form error met during a run. Most methods are switch tables: they take a submitted
 * string and return the site's label, snap values the site lacks to a nearby offered one, and fall
 * back to a default on anything unmatched, null included. Several also read shared instance state:
 * ho.FormType, formType and windOnly choose between table variants, and a Premier flag picks a
 * second table whose labels usually carry a dollar sign. GetAOPDeductible and
 * GetHurricaneDeductible overwrite SiteAOP and SiteHurr, and GetCreditScore appends to pqMessages,
 * so these calls must come before any code that reads those fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;

using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Private
        /// <summary>
        /// Reacts only when the page shows the wrong-format message for the re-entered email;
        /// otherwise it returns at once and touches nothing.
        /// </summary>
        void CheckForEmailError()
        {
            // The match is on the full message text, so the error goes unnoticed if the site words
            // it differently.
            if (browser.TableCellByTextExists("Field Applicant Re-Enter Email is in a wrong format"))
            {
                // strResult stays empty and is passed unchanged to CreateZeroQuote in both
                // branches.
                string strResult = string.Empty;

                // Hands-free mode abandons this quote: it records a zero quote, sets result,
                // closes the application through the save-and-close link, and closes the browser.
                if (handsFree)
                {
                    CreateZeroQuote("Email format is not supported by Southern Oak, update email in QR to be able to quote Southern Oak", strResult);
                    result = "Email not supported";
                    browser.SpanByTextClick("Close Application");
                    browser.LinkByIdClick("q2iForm:saveAndCloseButton");
                    browser.Close();
                    // After closing, it waits one tick and reattaches by baseUrl, then closes that
                    // page too if one was found, so no window from this site stays open for the
                    // next quote.
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength);
                    if (browser.Exists) browser.Close();
                    // An empty message clears the info box tied to the current window handle.
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // In interactive mode the user is told to fix the email, and a zero quote is
                    // recorded anyway in case they close the site instead.
                    infoBox.Update(browser.SafehWnd(), "Email format is not supported by Southern Oak, update email info and continue Southern Oak quote or close Southern Oak to continue with next quote.", LogFileName, true);
                    CreateZeroQuote("Email format is not supported by Southern Oak, update email in QR to be able to quote Southern Oak", strResult);
                    // Blocks, polling once per tick, for as long as the applicant email text box
                    // is on the page. There is no timeout, so control returns only after the user
                    // moves off that page or closes it.
                    while (browser.TextBoxByIdExists("q2iForm:general_applicant-content_strEMailAddress"))
                        CF.WaitUsingTicks(1);
                }
            }
        }

        /// <summary>
        /// Five known materials pass through, and PVC gets the site's combined "PVC/CPVC" label.
        /// Any other value, null included, becomes "Other".
        /// </summary>
        string GetPlumbing(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper": return "Copper";
                case "Galvanized": return "Galvanized";
                case "PEX": return "PEX";
                case "Polybutylene": return "Polybutylene";
                case "PVC": return "PVC/CPVC";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Reads the formType field, which is compared with "HO3 Mobilehome", the label GetFormType
        /// returns for a mobile home policy; the two branches use different label sets.
        /// </summary>
        string GetFoundation(string Submitted)
        {
            if (formType == "HO3 Mobilehome")
            {
                // Mobile homes grade crawl spaces by how enclosed they are: "Crawl Space (50%)"
                // gives "Partial Skirting/Enclosed" and "Crawl Space (100%)" gives "Fully
                // Skirted/Enclosed". Slab and basement both count as continuous masonry.
                switch (Submitted)
                {
                    case "Slab": return "Continuous Masonry";
                    case "Open Foundation":
                    case "Piers (elevated)": return "Open";
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)": return "Partial Skirting/Enclosed";
                    case "Crawl Space (100%)": return "Fully Skirted/Enclosed";
                    case "Basement": return "Continuous Masonry";
                    default: return "Open";
                }
            }
            else
            {
                // Other forms offer only two choices. Every crawl space and piers become "Open",
                // while slab, basement and unmatched input become "Closed", so "Crawl Space
                // (100%)" gives "Open" here.
                switch (Submitted)
                {
                    case "Slab": return "Closed";
                    case "Open Foundation":
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                    case "Piers (elevated)": return "Open";
                    case "Basement": return "Closed";
                    default: return "Closed";
                }
            }
        }
        /// <summary>
        /// Propane and all three oil-tank placements share "Oil - Central". An unknown source gives
        /// "None", which cannot be told apart from an explicit "None".
        /// </summary>
        string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                case "Gas": return "Gas - Central";
                case "Electric": return "Electric - Central";
                case "Propane":
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground": return "Oil - Central";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// The non-Premier table returns bare numbers and the Premier table returns dollar labels.
        /// Both read ho.FormType so that HO-6 policies are never placed below 2,000.
        /// </summary>
        string GetLossAssessment(string Submitted, bool Premier = false)
        {
            if (!Premier)
                switch (Submitted)
                {
                    // The non-Premier table tops out at 3,000, so every request from "$4,000" to
                    // "$25,000" gives "3,000".
                    case "$0": if (ho.FormType.Contains("HO-6")) return "2,000"; return "1,000";
                    case "$1,000": if (ho.FormType.Contains("HO-6")) return "2,000"; return "1,000";
                    case "$2,000": return "2,000";
                    case "$3,000": return "3,000";
                    case "$4,000": return "3,000";
                    case "$5,000": return "3,000";
                    case "$10,000": return "3,000";
                    case "$15,000": return "3,000";
                    case "$20,000": return "3,000";
                    case "$25,000": return "3,000";
                    default: if (ho.FormType.Contains("HO-6")) return "2,000"; return "1,000";
                }
            else
                switch (Submitted)
                {
                    // The Premier table rounds up to the next offered step: "$2,000" gives
                    // "$5,000" unless the form is HO-6, "$3,000" gives "$5,000", and "$15,000"
                    // gives "$10,000".
                    case "$0": if (ho.FormType.Contains("HO-6")) return "$2,000"; return "$1,000";
                    case "$1,000": if (ho.FormType.Contains("HO-6")) return "$2,000"; return "$1,000";
                    case "$2,000": if (ho.FormType.Contains("HO-6")) return "$2,000"; return "$5,000";
                    case "$3,000": return "$5,000";
                    case "$4,000": return "$5,000";
                    case "$5,000": return "$5,000";
                    case "$10,000": return "$10,000";
                    case "$15,000": return "$10,000";
                    case "$20,000": return "$10,000";
                    case "$25,000": return "$10,000";
                    default: return "$1,000";
                }
        }
        /// <summary>
        /// Takes a distance in miles and answers "1" when it is under 700 feet, that is, below
        /// about 0.1326 miles. For example, "0.1" is 528 feet and gives "1", while "0.2" is 1056
        /// feet and gives "0".
        /// </summary>
        string GetWithin700Feet(string Submitted)
        {
            try
            {
                // Blank input, input that CF.IsNumeric rejects, and any exception during
                // conversion all fall through to "0".
                if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    double Miles = Convert.ToDouble(Submitted); // Miles to Feet
                    double Feet = Miles * 5280;
                    if (Feet < 700) return "1";
                    else return "0";
                }
            }
            catch
            {
            }
            return "0";
        }

        /// <summary>
        /// Answers "1" at the first claim whose date is non-blank, less than 3 years old by
        /// CF.GetYearsDifferenceFromDate, and not an act of God. Act-of-God claims are skipped and
        /// the loop keeps looking.
        /// </summary>
        string GetClaims3Years(List<QRFrontDoor.Claim> lstClaims)
        {
            foreach (QRFrontDoor.Claim c in lstClaims)
            {
                if (!string.IsNullOrWhiteSpace(c.Date) && CF.GetYearsDifferenceFromDate(c.Date) < 3)
                {
                // This inner test sits inside the date check, so a recent act-of-God claim counts
                // as no claim, even when it is the only one.
                if(!c.ActOfGod)
                    return "1";
                }
            }
            return "0";
        }

        /// <summary>
        /// Unlike the 3-year check, this counts every claim with a date under 5 years, acts of God
        /// included, and answers "Yes"/"No" rather than "1"/"0".
        /// </summary>
        string GetClaims5Years(List<QRFrontDoor.Claim> lstClaims)
        {
            foreach (QRFrontDoor.Claim c in lstClaims)
            {
                if (!string.IsNullOrWhiteSpace(c.Date))
                {
                    if (CF.GetYearsDifferenceFromDate(c.Date) < 5)
                        return "Yes";
                }
            }
            return "No";
        }

        /// <summary>
        /// Matches ClaimDetail exactly against "Flood", whatever the claim's age. With no match it
        /// returns an empty string, not "No".
        /// </summary>
        string GetFloodLoss(List<QRFrontDoor.Claim> lstClaims)
        {
            foreach (QRFrontDoor.Claim c in lstClaims)
            {
                if(c.ClaimDetail == "Flood")
                {
                    return "Yes";
                }
            }
            return "";
        }

        /// <summary>
        /// Raises coverage C to a floor. The number parsed from CF.GetNumbersOnly(CoverageC) is
        /// compared with Minimum.
        /// </summary>
        string GetMinimumCoverageC(string CoverageC, int Minimum)
        {
            try
            {
                int C = Convert.ToInt32(CF.GetNumbersOnly(CoverageC));
                // A raised value comes back as plain digits without separators: Minimum 25000
                // against a parsed 20000 returns "25000". Otherwise, and whenever parsing throws,
                // the original string is returned untouched, formatting and all.
                if (C < Minimum)
                    return Minimum.ToString();
            }
            catch
            {
                return CoverageC;
            }
            return CoverageC;
        }

        /// <summary>
        /// Percentages of coverage A for other structures.
        /// </summary>
        string GetCoverageBPct(string Submitted, bool Premier = false)
        {
            // Non-Premier rounds 1% up to 2% and caps 15% and 20% at 10%. An excluded request
            // gives "0%".
            if (!Premier)
            {
                switch (Submitted)
                {
                    case "0% - Excluded": return "0%";
                    case "1%": return "2%";
                    case "2%": return "2%";
                    case "5%": return "5%";
                    case "10%": return "10%";
                    case "15%": return "10%";
                    case "20%": return "10%";
                    default: return "2%";
                }
            }
            else
            {
                // Premier passes every listed value through, but maps an excluded request to "1%"
                // rather than "0%". Unmatched input is "2%" in both tables.
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "1%": return "1%";
                    case "2%": return "2%";
                    case "5%": return "5%";
                    case "10%": return "10%";
                    case "15%": return "15%";
                    case "20%": return "20%";
                    default: return "2%";
                }
            }
        }
        /// <summary>
        /// Only 20% changes: it is raised to 25%, the lowest non-zero option. Unmatched input
        /// becomes "50%".
        /// </summary>
        string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded": return "0%";
                case "20%":
                case "25%": return "25%";
                case "30%": return "30%";
                case "35%": return "35%";
                case "40%": return "40%";
                case "45%": return "45%";
                case "50%": return "50%";
                case "55%": return "55%";
                case "60%": return "60%";
                case "65%": return "65%";
                case "70%": return "70%";
                case "75%": return "75%";
                default: return "50%";
            }
        }
        /// <summary>
        /// "$5,000" is raised to the 10,000 minimum in both tables. Unmatched input gives "0"
        /// without Premier and "No Coverage" with it, so callers must expect either form of no
        /// coverage.
        /// </summary>
        string GetScreenCoverage(string Submitted, bool Premier = false)
        {
            if (!Premier)
            {
                switch (Submitted)
                {
                    case "$5,000": return "10,000";
                    case "$10,000": return "10,000";
                    case "$15,000": return "15,000";
                    case "$20,000": return "20,000";
                    case "$25,000": return "25,000";
                    case "$30,000": return "30,000";
                    case "$40,000": return "40,000";
                    case "$50,000": return "50,000";
                    default: return "0";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$5,000": return "$10,000";
                    case "$10,000": return "$10,000";
                    case "$15,000": return "$15,000";
                    case "$20,000": return "$20,000";
                    case "$25,000": return "$25,000";
                    case "$30,000": return "$30,000";
                    case "$40,000": return "$40,000";
                    case "$50,000": return "$50,000";
                    default: return "No Coverage";
                }
            }
        }
        /// <summary>
        /// Any usage other than exactly "Rental" returns "No" without looking at Term.
        /// </summary>
        string GetRentalTerm(string UsageType, string Term)
        {
            if (UsageType != "Rental") return "No";
            // Terms group by length: "Quarterly" gives "Long-Term (Monthly)", "Semi-Annual" gives
            // "Long-Term (Annual)", and an unknown term is treated as annual.
            switch (Term)
            {
                case "Daily":
                case "Weekly": return "Short-Term (Weekly)";
                case "Monthly":
                case "Quarterly": return "Long-Term (Monthly)";
                case "Semi-Annual":
                case "Annual": return "Long-Term (Annual)";
                default: return "Long-Term (Annual)";
            }
        }
        /// <summary>
        /// Gives the lease length in months. Daily and weekly leases also round up to "1", and an
        /// unknown term gives an empty string rather than a number.
        /// </summary>
        string GetLengthOfLease(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly": return "1";
                case "Quarterly": return "3";
                case "Semi-Annual": return "6";
                case "Annual": return "12";
                default: return "";
            }
        }
        /// <summary>
        /// Static because it reads no instance state. "$0" still gives the 10,000 minimum, so this
        /// coverage can never be set to zero through this map.
        /// </summary>
        static string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000": return "10,000";
                case "$25,000": return "25,000";
                case "$50,000": return "50,000";
                default:
                    return "10,000";
            }
        }

        /// <summary>
        /// The Premier parameter is never read; only ho.FormType changes the result.
        /// </summary>
        string GetOrdinanceOrLaw(string Submitted, bool Premier = false)
        {
            // DP forms are checked first and get an empty string for every input, so a form type
            // containing both markers is treated as DP.
            if (ho.FormType.Contains("DP")) return "";
            // HO-4 offers only 10%, so 25% and 50% are reduced to it, and any other input is
            // empty.
            if (ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "10%": return "10%";
                    case "25%": return "10%";
                    case "50%": return "10%";
                    default: return "";
                }
            }
            else
            {
                // Other forms pass the three percentages through, and unmatched input becomes "0%"
                // rather than empty.
                switch (Submitted)
                {
                    case "10%": return "10%";
                    case "25%": return "25%";
                    case "50%": return "50%";
                    default: return "0%";
                }
            }
        }

        /// <summary>
        /// HVHZ and Exposure C share the C label. Anything else, null included, is placed in B.
        /// </summary>
        string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B": return "B - All areas not in C";
                case "HVHZ": return "C - Dade and Broward counties, Barrier islands, 1500 ft of coast";
                case "Exposure C": return "C - Dade and Broward counties, Barrier islands, 1500 ft of coast";
                default: return "B - All areas not in C";
            }
        }
        /// <summary>
        /// Keys are the full policy labels and must match exactly. For HO-3, HO-4 and HO-6 the
        /// windOnly field switches to the wind-only codes HW2, HW4 and HW6.
        /// </summary>
        string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": if (windOnly) return "HW2"; else return "HO3 Premier";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": if (windOnly) return "HW4"; else return "HO4";
                case "HO-6: Condo Owners Policy": if (windOnly) return "HW6"; else return "HO6 Premier";
                // DP-3 and mobile home policies ignore windOnly. Unknown labels default to "HO3
                // Premier", just as the HO-3 case does when not wind-only.
                case "DP-3 Dwelling Fire/Renters": return "DP3 (Standard Only)";
                case "MHO: Mobile Home Owners Policy": return "HO3 Mobilehome";
                default: return "HO3 Premier";
            }
        }
        /// <summary>
        /// Short form code with no wind-only variants. Mobile home and unknown labels both give
        /// "HO3".
        /// </summary>
        string GetFormSpan(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO4";
                case "HO-6: Condo Owners Policy": return "HO6";
                case "DP-3 Dwelling Fire/Renters": return "DP3";
                default: return "HO3";
            }
        }
        /// <summary>
        /// Mixed construction is resolved by recursion on the dominant part: 50/50 uses
        /// FrameConstruction, and 67/33 and 75/25 use MasonryConstruction. If that part itself holds a mixed
        /// value, the recursion repeats without end.
        /// </summary>
        string GetConstructionType(string Submitted)
        {
            // Stucco finishes follow the wall beneath them, and siding and veneer inputs keep
            // their own labels. Unmatched input, null included, is "Masonry".
            switch (Submitted)
            {
                case "Concrete Block": return "Masonry";
                case "Concrete Block - Stucco": return "Masonry";
                case "Frame": return "Frame";
                case "Frame - Stucco": return "Frame";
                case "Solid Brick":
                case "Solid Stone": return "Masonry";
                case "Aluminum Siding": return "Aluminum Siding";
                case "Vinyl Siding": return "Plastic Siding";
                case "Wood Siding": return "Frame";
                case "Hardiplank Siding":
                    // Hardiplank depends on the record's form: HO-4 or DP-3 gives "Masonry
                    // Veneer", and every other form gives "Hardiplank".
                    if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("DP-3"))
                        return "Masonry Veneer";
                    else
                        return "Hardiplank";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer": return "Masonry Veneer";
                case "EIFS":
                case "Logs":
                case "Asbestos": return "Frame";
                // "Superior" is the only input that reaches "Masonry Non-Combustible".
                case "Superior": return "Masonry Non-Combustible";
                case "Masonry 50% - Frame 50%": return GetConstructionType(ho.FrameConstruction);
                case "Masonry 67% - Frame 33%":
                case "Masonry 75% - Frame 25%": return GetConstructionType(ho.MasonryConstruction);
                default: return "Masonry";
            }
        }
        /// <summary>
        /// Turns a yes/no distance band into one number of feet on each side of 1000: "300" for
        /// within and "1001" for beyond. An unknown answer is treated as within.
        /// </summary>
        string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet": return "300";
                case "More than 1000 Feet": return "1001";
                default: return "300";
            }
        }
        /// <summary>
        /// Same pattern around 5 miles: "3" for within and "6" for beyond. An unknown answer is
        /// treated as within.
        /// </summary>
        string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles": return "3";
                case "More than 5 Miles": return "6";
                default: return "3";
            }
        }
        /// <summary>
        /// On every call, Excluded included, this first replaces SiteAOP with the deductible
        /// amounts the chosen form offers, then maps the request. "Excluded" always gives an empty
        /// string.
        /// </summary>
        string GetAOPDeductible(string Submitted, bool Premier = false)
        {
            if (!Premier)
            {
                // "HO-3" is tested before "HO-4", and every other non-Premier form, DP and HO-6
                // included, uses the three-option list.
                if (ho.FormType.Contains("HO-3"))
                {
                    SiteAOP = new double[] { 500, 1000, 2500, 5000 };
                    switch (Submitted)
                    {
                        case "Excluded": return "";
                        case "$500": return "500";
                        case "$1,000": return "1000";
                        case "$2,500": return "2500";
                        case "$5,000": return "5000";
                        default: return "1000";
                    }
                }
                else if (ho.FormType.Contains("HO-4"))
                {
                    // The HO-4 list also holds 1500 and 2000, which no case returns. "$5,000" is
                    // reduced to "2500".
                    SiteAOP = new double[] { 500, 1000, 1500, 2000, 2500 };
                    switch (Submitted)
                    {
                        case "Excluded": return "";
                        case "$500": return "500";
                        case "$1,000": return "1000";
                        case "$2,500":
                        case "$5,000": return "2500";
                        default: return "1000";
                    }
                }
                else
                {
                    SiteAOP = new double[] { 500, 1000, 2500 };
                    switch (Submitted)
                    {
                        case "Excluded": return "";
                        case "$500": return "500";
                        case "$1,000": return "1000";
                        case "$2,500":
                        case "$5,000": return "2500";
                        default: return "1000";
                    }
                }
            }
            else
            {
                // Premier uses the four-amount list for every form and returns dollar-formatted
                // labels.
                SiteAOP = new double[] { 500, 1000, 2500, 5000 };
                switch (Submitted)
                {
                    case "Excluded": return "";
                    case "$500": return "$500";
                    case "$1,000": return "$1,000";
                    case "$2,500": return "$2,500";
                    case "$5,000": return "$5,000";
                    default: return "$1,000";
                }
            }
        }
        /// <summary>
        /// Returns the site's hurricane deductible label and, on every call, first replaces
        /// SiteHurr with the choices offered for that branch.
        /// </summary>
        string GetHurricaneDeductible(string Submitted, bool Premier = false)
        {
            if (!Premier)
            {
                // The base is coverage A, or coverage C for HO-4, which has no dwelling amount.
                int cova = CF.ConvertStringToInteger(coverageA);
                if (ho.FormType.Contains("HO-4"))
                {
                    cova = CF.ConvertStringToInteger(coverageC);
                }
                // Computed before the switch for every input. A dollar amount becomes a percentage
                // of the base: "$2,500" against 200,000 is 1.25, "$5,000" against 100,000 is 5,
                // and "$5,000" against 80,000 is 6.25. A zero base makes this double division give
                // infinity or NaN rather than throwing.
                double pct = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / cova * 100;
                SiteHurr = new double[] { 500, 2, 5, 10 };
                switch (Submitted)
                {
                    case "Excluded": return "Ex Wind";
                    // "$500" becomes "2%" for HO-3, which has no flat option in this branch; other
                    // forms keep "500".
                    case "$500": if (ho.FormType.Contains("HO-3")) return "2%"; else return "500";
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                        {
                            // Rounds the computed share up to the next offered percentage, so the
                            // examples give "2%", "5%" and "10%". Infinity and NaN fail both tests
                            // and also give "10%".
                            if (pct <= 2) return "2%";
                            if (pct <= 5) return "5%";
                            return "10%";
                        }
                    // Percentage requests snap to 2%, 5% or 10%: 1% and 3% both become "2%".
                    case "1%": return "2%";
                    case "2%": return "2%";
                    case "3%": return "2%";
                    case "5%": return "5%";
                    case "10%": return "10%";
                    default: return "2%";
                }
            }
            else
            {
                // Premier HO-6 offers dollar amounts only, so percentage requests become "$2,500"
                // or "$5,000".
                if (ho.FormType.Contains("HO-6"))
                {
                    SiteHurr = new double[] { 500, 1000, 2500, 5000 };
                    switch (Submitted)
                    {
                        case "Excluded": return "Ex Wind";
                        case "$500": return "$500";
                        case "$1,000": return "$1,000";
                        case "$2,500": return "$2,500";
                        case "$5,000": return "$5,000";
                        case "1%":
                        case "2%":
                        case "3%": return "$2,500";
                        case "5%":
                        case "10%": return "$5,000";
                        default: return "$2,500";
                    }
                }
                else
                {
                    // Other Premier forms offer $500, $1,000 and several percentages. Any dollar
                    // request above $500 becomes "1,000", and these labels carry no dollar sign,
                    // unlike the HO-6 table.
                    SiteHurr = new double[] { 500, 1000, 1, 2, 3, 4, 5, 10 };
                    switch (Submitted)
                    {
                        case "Excluded": return "Ex Wind";
                        case "$500": return "500";
                        case "$1,000":
                        case "$2,500":
                        case "$5,000": return "1,000";
                        case "1%": return "1%";
                        case "2%": return "2%";
                        case "3%": return "3%";
                        case "5%": return "5%";
                        case "10%": return "10%";
                        default: return "2%";
                    }
                }
            }
        }
        /// <summary>
        /// Non-Premier offers only the 100,000 and 300,000 levels, so "$200,000" rounds up and
        /// larger requests are capped at 300,000.
        /// </summary>
        string GetCoverageE(string Submitted, bool Premier = false)
        {
            if (!Premier)
            {
                switch (Submitted)
                {
                    // "$0" gives "0" only for DP forms. Every other form is placed at the 100,000
                    // minimum.
                    case "$0": if (ho.FormType.Contains("DP")) return "0"; else return "100,000";
                    case "$100,000": return "100,000";
                    case "$200,000": return "300,000";
                    case "$300,000": return "300,000";
                    case "$400,000": return "300,000";
                    case "$500,000": return "300,000";
                    case "$1,000,000": return "300,000";
                    default: return "300,000";
                }
            }
            else
            {
                // Premier adds a 500,000 level: "$400,000" rounds up to it and "$1,000,000" is
                // capped at it.
                switch (Submitted)
                {
                    case "$0": return "$100,000";
                    case "$100,000": return "$100,000";
                    case "$200,000": return "$200,000";
                    case "$300,000": return "$300,000";
                    case "$400,000": return "$500,000";
                    case "$500,000": return "$500,000";
                    case "$1,000,000": return "$500,000";
                    default: return "$300,000";
                }
            }
        }
        /// <summary>
        /// Non-Premier floors the request at 2,000 and caps it at 5,000, so "$10,000" gives
        /// "5,000".
        /// </summary>
        string GetCoverageF(string Submitted, bool Premier = false)
        {
            if (!Premier)
            {
                switch (Submitted)
                {
                    case "$0": return "2,000";
                    case "$1,000": return "2,000";
                    case "$2,000": return "2,000";
                    case "$3,000": return "3,000";
                    case "$4,000": return "4,000";
                    case "$5,000": return "5,000";
                    case "$10,000": return "5,000";
                    default: return "2,000";
                }
            }
            else
            {
                // Premier offers 1,000, 2,500 and 5,000 and rounds up between them: "$2,000" gives
                // "$2,500" and "$3,000" gives "$5,000".
                switch (Submitted)
                {
                    case "$0": return "$1,000";
                    case "$1,000": return "$1,000";
                    case "$2,000": return "$2,500";
                    case "$3,000": return "$5,000";
                    case "$4,000": return "$5,000";
                    case "$5,000": return "$5,000";
                    case "$10,000": return "$5,000";
                    default: return "$2,500";
                }
            }
        }
        /// <summary>
        /// Empty string, "0" and "$0" all give "0". Null matches none of them and falls to the
        /// default "100,000".
        /// </summary>
        string GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "0";
                case "0": return "0";
                case "$0": return "0";
                case "$100,000": return "100,000";
                // Anything from $200,000 up is capped at the 300,000 level.
                case "$200,000": return "300,000";
                case "$300,000": return "300,000";
                case "$400,000": return "300,000";
                case "$500,000": return "300,000";
                case "$1,000,000": return "300,000";
                default: return "100,000";
            }
        }
        /// <summary>
        /// Zero-like input gives "0", and every other value, null included, becomes the single
        /// 2,000 option.
        /// </summary>
        string GetCoverageM(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "0";
                case "0": return "0";
                case "$0": return "0";
                case "$1,000": return "2,000";
                case "$2,000": return "2,000";
                case "$2,500": return "2,000";
                case "$3,000": return "2,000";
                case "$4,000": return "2,000";
                case "$5,000": return "2,000";
                default: return "2,000";
            }
        }

        /// <summary>
        /// Only "Widowed" is renamed, to the site's "Widow(er)". Unknown status defaults to
        /// "Single".
        /// </summary>
        string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Widow(er)";
                case "Divorced": return "Divorced";
                case "Separated": return "Separated";
                default: return "Single";
            }
        }
        /// <summary>
        /// A record flagged as under construction overrides the submitted usage.
        /// </summary>
        string GetUsageType(string Submitted)
        {
            if (ho.UnderConstruction) return "Under Construction";
            switch (Submitted)
            {
                case "Primary": return "Primary";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": return "Rental";
                default: return "Primary";
            }
        }
        /// <summary>
        /// The three owner uses collapse to "Owner", and Rental maps to "Tenant". Unknown input is
        /// treated as owner-occupied.
        /// </summary>
        string GetOccupany(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Owner";
                case "Secondary": return "Owner";
                case "Seasonal": return "Owner";
                case "Rental": return "Tenant";
                case "Vacant": return "Vacant";
                default: return "Owner";
            }
        }
        /// <summary>
        /// Only townhouses and rowhouses get their own labels; multi-family, condo, apartment and
        /// mobile home inputs all become "Dwelling". The rowhouse keys have no space before the
        /// parenthesis and must match that exactly.
        /// </summary>
        string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)": return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)": return "Rowhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Condo":
                case "Apartment":
                case "Mobile Home":
                default: return "Dwelling";
            }
        }
        /// <summary>
        /// Counts 5 through 9 collapse to "5". Anything else, "10" included, falls back to "1".
        /// </summary>
        string GetNumberOfFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "5";
                default: return "1";
            }
        }
        /// <summary>
        /// Plain month counts from 0 to 12 are echoed back. Range labels take their upper bound, so
        /// "4 - 8 months" gives "8".
        /// </summary>
        string GetMonthsOccupied(string Submitted)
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
                case "12": return Submitted;
                case "9 months or more": return "12";
                case "4 - 8 months": return "8";
                case "0 - 3 months": return "3";
                default: return "12"; // Other
            }
        }
        /// <summary>
        /// The open-ended "9+" is sent as "9". Unmatched input becomes "1".
        /// </summary>
        string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                // Seven units passes through as it is, like the other counts.
                case "7": return "7";
                case "8": return "8";
                case "9+": return "9";
                default: return "1";
            }
        }
        /// <summary>
        /// FormType here is the site form label, which is checked for "DP3", not the record's
        /// ho.FormType.
        /// </summary>
        string GetRoofMaterial(string Submitted, string FormType, bool Premier = false)
        {
            if (!Premier)
            {
                var material = "";
                // Cases that break set material for the space handling below. Cases that return
                // directly skip it, so "Shingle - Other" keeps its spaces on every form.
                switch (Submitted)
                {
                    case "Asphalt Shingle": material = "Shingle - Asphalt"; break;
                    case "Superior Construction w/Poured Concrete": return "Other";
                    case "Wood Shingle": material = "Shingle - Wood"; break;
                    case "Composite Shingle": material = "Shingle - Asphalt"; break;
                    case "Architectural Shingles": material = "Shingle - Asphalt"; break;
                    case "Clay Tile":
                    case "Barrel Tile": material = "Tile - Clay"; break;
                    case "Flat Tile":
                    case "Tile": material = "Tile - Other"; break;
                    case "Tile-Concrete": material = "Tile - Concrete"; break;
                    case "Metal": return "Metal";
                    case "Tar and Gravel":
                    case "Poured Concrete": return "Other";
                    case "Rolled Roofing": return "Shingle - Other";
                    case "Rubber":
                    case "Other":
                    default:
                        return "Other";
                }
                // DP3 keeps the spaced label. Every other form strips all spaces, so "Shingle -
                // Asphalt" becomes "Shingle-Asphalt".
                if (FormType.Contains("DP3")) return material; else return material.Replace(" ", "");
            }
            else
            {
                // Premier uses descriptive labels. All curved and plain tiles share the S-curve
                // label, and only "Flat Tile" gets the flat one.
                switch (Submitted)
                {
                    case "Asphalt Shingle": return "Shingles: Asphalt or Composition";
                    case "Superior Construction w/Poured Concrete": return "Built-Up: Concrete Fill";
                    case "Wood Shingle": return "Shingles: Wood or Wood Shake";
                    case "Composite Shingle": return "Shingles: Asphalt or Composition";
                    case "Architectural Shingles": return "Shingles: Asphalt or Composition";
                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Tile":
                    case "Tile-Concrete": return "Tile: S Curve Concrete Clay or Composite";
                    case "Flat Tile": return "Tile: Flat Concrete Clay or Composite";
                    case "Metal": return "Metal: Standing Seam";
                    case "Tar and Gravel": return "Built-Up: Not Ballasted";
                    case "Poured Concrete": return "Built-Up: Concrete Fill";
                    case "Rolled Roofing":
                    case "Rubber":
                    case "Other":
                    default:
                        return "Other";
                }
            }
        }
        /// <summary>
        /// Unknown shapes default to "Gable".
        /// </summary>
        string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "N/A": return "N/A";
                case "Gable": return "Gable";
                case "Hip": return "Hip";
                case "Flat": return "Flat";
                default: return "Gable";
            }
        }
        /// <summary>
        /// The first test reads the record's ho.FormType, not the parameter. Any HO form built
        /// after 2001 gets "N/A" before the site form is looked at.
        /// </summary>
        string GetRoofCovering(string Submitted, string FormType, int YearBuilt)
        {
            if (ho.FormType.Contains("HO") && YearBuilt > 2001) return "N/A";
            // The site form is trimmed before it is compared, so surrounding spaces do not hide a
            // match.
            FormType = FormType.Trim();
            // "HO3 Mobilehome" is not in this list and falls to the final else, which gives "Non
            // FBC Equivalent" for every input.
            if (FormType == "HO3" || FormType == "HO3 Premier" || FormType == "HO4" || FormType == "HO6" || FormType == "HO6 Premier" || FormType == "HW2" || FormType == "HW4" || FormType == "HW6")
            {
                switch (Submitted)
                {
                    case "Unknown":
                    case "Non-FBC": return "Non FBC Equivalent";
                    case "Meets FBC 2001":
                    case "Meets FBC 1994": return "FBC Equivalent";
                    case "Reinf Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
                    default: return "Non FBC Equivalent";
                }
            }
            else if (FormType == "DP3 (Standard Only)")
            {
                // The DP3 labels differ in spelling: "Non-FBC Equivalent" carries a hyphen, the
                // concrete deck label is shorter, and unmatched input gives "N/A" instead of the
                // non-FBC label.
                switch (Submitted)
                {
                    case "Unknown":
                    case "Non-FBC": return "Non-FBC Equivalent";
                    case "Meets FBC 2001":
                    case "Meets FBC 1994": return "FBC Equivalent";
                    case "Reinf Concrete Roof Deck": return "Reinforced Concrete Roof";
                    default: return "N/A";
                }
            }
            else return "Non FBC Equivalent";
        }
        /// <summary>
        /// Homes built after 2001 get "N/A" for every input. A build year of 2001 itself still goes
        /// through the switch.
        /// </summary>
        string GetRoofWallConnection(string Submitted, int YearBuilt)
        {
            if (YearBuilt > 2001) return "N/A";
            // "Unknown" is treated as toe nails, the same as the default. "Structural" is reported
            // as "N/A".
            switch (Submitted)
            {
                case "Unknown":
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "N/A":
                case "Structural": return "N/A";
                default: return "Toe Nails";
            }
        }
        /// <summary>
        /// Both spellings of the reinforced concrete deck are accepted. Unknown and unmatched input
        /// take the Level A label.
        /// </summary>
        string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Level A": return "A - 6d @ 6\" / 12\"";
                case "Level B": return "B - 8d @ 6\" / 12\"";
                case "Level C": return "C - 8d @ 6\" / 6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
                case "Metal Deck - Type II or III": return "Metal Deck - Type II or III";
                case "Wood Deck - Type II only": return "Wood Deck - Type II only";
                default: return "A - 6d @ 6\" / 12\"";
            }
        }
        /// <summary>
        /// Only an exact "Yes" gives "Yes"; any other value, null included, is "No".
        /// </summary>
        string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "Yes";
                case "No":
                default: return "No";
            }
        }


        /// <summary>
        /// Maps the submitted credit tier to one of the site's score ranges. "Excellent" and an
        /// unmatched tier both give the top range.
        /// </summary>
        string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "876-999";
                case "Very Good": return "751-775";
                case "Average": return "701-725";
                case "Below Average": return "651-675";
                case "Poor": return "601-625";
                default:
                    // The unmatched case adds a note to pqMessages on each call, so repeated calls
                    // add repeated lines.
                    pqMessages += "Defaulted to '876-999' Assumed Credit Score per Carrier" + Environment.NewLine;
                    return "876-999";
            }
        }

        /// <summary>
        /// Half stories round up, so "1.5" gives "2" and "2.5" gives "3". Split levels count their
        /// levels, and any other value, "4" included, becomes "1".
        /// </summary>
        string GetStories(string Submitted)
        {
            switch(Submitted)
            {
                case "1": return "1";
                case "1.5":
                case "2": return "2";
                case "2.5":
                case "3": return "3";
                case "Bi-Level": return "2";
                case "Tri-Level": return "3";
                default: return "1";
            }
        }

        /// <summary>
        /// Returns the submitted value whenever one was given. Only a blank answer is inferred from the
        /// structure, falling back to the story count.
        /// </summary>
        string GetUnits(string Submitted, string Structure, string Stories)
        {
            // Whitespace-only input counts as blank. Any structure not named here returns the
            // Stories string as it is, so a townhouse with Stories "2" gives "2".
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                if (Structure == "Single Family") return "1";
                else if (Structure == "Duplex") return "2";
                else if (Structure == "Triplex") return "3";
                else if (Structure == "Quadplex") return "4";
                else return Stories;
            }
            else
            {
                return Submitted;
            }
        }

        /// <summary>
        /// The record's OpeningProtectionA3 flag forces "Class A", whatever was submitted.
        /// </summary>
        string GetOpeningProtection(string Submitted)
        {
            if (ho.OpeningProtectionA3) return "Class A";
            // "Basic" maps to "Class B". Unknown input gets no protection credit.
            switch (Submitted)
            {
                case "Unknown or None": return "None";
                case "Basic": return "Class B";
                case "Hurricane Protection": return "Class A";
                default: return "None";
            }
        }
        /// <summary>
        /// Only reporting to a central station counts. A local fire alarm and a smoke alarm both
        /// give "None", and Premier uses the longer central-station label.
        /// </summary>
        string GetFireAlarm(string Submitted, bool Premier = false)
        {
            if (!Premier)
                switch (Submitted)
                {
                    case "None":
                    case "Smoke Alarm": return "None";
                    case "Rep to Central Station": return "Central";
                    case "Local Fire Alarm":
                    default: return "None";
                }

            else
                switch (Submitted)
                {
                    case "None":
                    case "Smoke Alarm": return "None";
                    case "Rep to Central Station": return "Central Monitoring Station";
                    case "Local Fire Alarm":
                    default: return "None";
                }
        }
        /// <summary>
        /// Without Premier, a local burglar alarm gives "None". Premier keeps it as "Local" and
        /// spells out the central-station label.
        /// </summary>
        string GetBurglarAlarm(string Submitted, bool Premier = false)
        {
            if (!Premier)
                switch (Submitted)
                {
                    case "None":
                    case "Local Burglar Alarm": return "None";
                    case "Rep to Central Station": return "Central";
                    default: return "None";
                }

            else
                switch (Submitted)
                {
                    case "None": return "None";
                    case "Local Burglar Alarm": return "Local";
                    case "Rep to Central Station": return "Central Monitoring Station";
                    default: return "None";
                }
        }

        /// <summary>
        /// Non-Premier maps "Partial" to "Class A" and "Full" to "Class B". Premier only recognises
        /// full sprinklers, so "Partial" gives "None".
        /// </summary>
        string GetSprinklers(string Submitted, bool Premier = false)
        {
            if (!Premier)
                switch (Submitted)
                {
                    case "None": return "None";
                    case "Partial": return "Class A";
                    case "Full": return "Class B";
                    default: return "None";
                }
            else
                switch (Submitted)
                {
                    case "None": 
                    case "Partial": return "None";
                    case "Full": return "Full";
                    default: return "None";
                }
        }

        /// <summary>
        /// Size and whether the pool is detached are ignored; only in-ground versus above-ground is
        /// kept. Unknown input gives "None".
        /// </summary>
        string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                case "Inground - small < 300 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached": return "In Ground";
                case "Above Ground":
                case "Above Ground - Detached": return "Above Ground";
                default: return "None";
            }
        }

        #endregion Private
    }
}
