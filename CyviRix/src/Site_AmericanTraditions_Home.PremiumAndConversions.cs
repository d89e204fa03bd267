/*
 * Handles the carrier's address-validation, premium and error pages, and turns submitted homeowner
 * answers into the option text the carrier site expects. The page handlers read values from
 * `browser` and store them on `PQ`. They then create either a zero quote or a real quote. In
 * hands-free mode they close the browser; otherwise they prompt the user through `infoBox` and
 * poll until the page goes away or `QRGlobals.NextSite` or `QRGlobals.CancelQuoting` is set.
 * `GetCurrentCoverages` scrapes the coverage table into `PQ` and fills any gaps from defaults. The
 * remaining helpers map values from `ho` and fields such as `formType`, and some of them append
 * notes to `addDesc` or `pqMessages`, or set flags, as side effects.
 */
using AngleSharp.Html;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanTraditions_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Called when the site shows its second address-validation page. Always returns an empty
        /// string. The work is done through side effects on the quote record, `result`, `valid` and
        /// the browser.
        /// </summary>
        private string AddressValidation2()
        {
            infoBox.Update(browser.SafehWnd(), "Address Validation Error Page", LogFileName, false);

            // Hands-free runs cannot ask the user to fix the address, so a zero quote records the
            // failure and the run is marked invalid before the browser is closed.
            if (handsFree)
            {
                CreateZeroQuote("Address Validation Failed. Unable to quote on Web Site");
                result = "Address Validation Error";
                valid = false;
                browser.Close();
                return "";
            }
            infoBox.Update(browser.SafehWnd(), "Address Validation Failed.  Verify and Update addres or close site to continue", LogFileName, true);

            // Manual mode blocks here while the validation page is still shown. The user can
            // correct the address, which moves the site off this page, or skip or cancel quoting,
            // which ends the wait through the global flags.
            while (browser.SpanByTextExists("Address Validation - Page 2") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            // Clears the prompt once the wait ends, whichever condition ended it.
            infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
            return "";
        }

        /// <summary>
        /// Reads the total premium, saves a quote when it is new, then waits on the premium page.
        /// `wo` holds the last premium saved, so the same figure is never saved twice while this
        /// page stays open.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);

            // The span text is reduced to digits and the decimal point before it is compared, so
            // currency symbols and commas do not make equal premiums look different.
            string premium = browser.SpanByIdGetText("ctl00_phContent_wucTotalsControl_lblTotalPremium");
            premium = CF.GetNumbersAndDecimalOnly(premium);
            // A zero premium is treated as "not rated yet", and a value equal to `wo` was already
            // saved. Only a new non-zero figure goes on to scraping and saving.
            if (premium != "0" && premium != wo)
            {
                wo = premium;

                // Coverages are scraped before `CreateQuote` runs in either branch, so the saved
                // quote carries the coverage values shown beside this premium.
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = browser.SpanByIdGetText("ctl00_phContent_HeaderHistory_lblPolicyId");
                PQ.PremiumText = wo;
                // Hands-free saves at once and closes the browser. It then waits until the
                // browser's URL no longer contains the site host string, or until quoting is
                // skipped or cancelled.
                if (handsFree)
                {
                    CreateQuote();
                    browser.Close();
                    while (browser.GETURL().ToLower().Contains("jergermga.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                }
                else
                {
                    // In manual mode the prompt is shown before `CreateQuote`, so the user sees
                    // the instruction while the quote entry is being made.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Close American Traditions site to continue with next quote", LogFileName, true);
                }
            }

            //stay on the premium page until it closes or a different premium shows up
            while (browser.SpanByIdExists("ctl00_phContent_wucTotalsControl_lblTotalPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once per wait tick. The loop ends when the premium span disappears or
                // quoting is skipped or cancelled. It also ends when a non-zero premium different
                // from `wo` appears, for example after the user changes a coverage on the site.
                CF.WaitUsingTicks(1);
                string tmpPremium = browser.SpanByIdGetText("ctl00_phContent_wucTotalsControl_lblTotalPremium");
                tmpPremium = CF.GetNumbersAndDecimalOnly(tmpPremium);
                // On that break `wo` still holds the old figure, so a later call of this method
                // sees the new premium as different and saves it.
                if (tmpPremium != wo && tmpPremium != "0")
                {
                    break;
                }
            }

            return "";
        }

        /// <summary>
        /// Records the site's customer error message as a zero quote, then waits until the error
        /// span is gone. Unlike the other waits, this one does not check the skip or cancel flags.
        /// </summary>
        private string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Something went wrong with the site.", LogFileName, false);
            string error = browser.SpanByIdGetText("ctl00_phContent_exCustomerMsg");

            // The zero quote is created in both modes, so a failed attempt is always recorded,
            // whether or not a user is present.
            CreateZeroQuote("American Traditions " + error);
            // Hands-free marks the run invalid and closes the browser; manual mode asks the user
            // to close the site.
            if (handsFree)
            {
                result = "Error";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Something went wrong with the site. Close Site to continue.", LogFileName, true);
            }

            while (browser.SpanByIdExists("ctl00_phContent_exCustomerMsg")) CF.WaitUsingTicks(1);


            return "";
        }

        /// <summary>
        /// Scrapes the first table with class `coverageTable` into `PQ`. It works only when the
        /// browser is an `AutomateChrome`; otherwise only the defaults and header values after the
        /// `try` block are applied. Rows with an "Increase …" label always overwrite. The matching
        /// "… Included" rows fill a field only while it is blank. So an increased limit wins
        /// whichever row comes first.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                //codes are in a table with a class of coverageTable
                if (browser is AutomateChrome chrome)
                {
                    // The XPath matches the class attribute exactly, so a table carrying any extra
                    // class would not be found.
                    var tables = chrome._driver.FindElements(By.XPath(@"//table[@class=""coverageTable""]"));

                    if (tables.Count > 0)
                    {
                        // Only the first matching table is read; any later coverage tables are
                        // ignored.
                        var coverageTable = tables[0];
                        var rows = coverageTable.FindElements(By.XPath(".//tr"));

                        foreach (var row in rows)
                        {
                            var cells = row.FindElements(By.XPath(".//td"));

                            // Rows with fewer than two cells, such as headers or spacer rows, are
                            // skipped. The label is trimmed but matched case-sensitively against
                            // the listed spellings.
                            if (cells.Count >= 2)
                            {
                                var desc = cells[0].Text.Trim();
                                var amount = cells[1].Text;

                                // Coverage A has no "Included" variant, so the last matching row
                                // sets it.
                                if (desc == "Coverage A" || desc == "Coverage A - Dwelling" || desc == "Coverage A (Dwelling)")
                                {
                                    PQ.CoverageA = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Increase Other Structures To" || desc == "Coverage B - Unattached Structures" || desc == "Coverage B (Other Structures)"
                                    || desc == "Coverage B - Other Structures")
                                {
                                    PQ.CoverageB = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Other Structures Included" && string.IsNullOrWhiteSpace(PQ.CoverageB))
                                {
                                    // Fills B from the included row only when no increased or
                                    // labelled Coverage B row has already set it.
                                    PQ.CoverageB = CF.GetNumbersOnly(amount);
                                }
                                else if ((desc == "Contents" || desc == "Coverage C" || desc == "Coverage C - Personal Property Included"
                                    || desc == "Coverage C (Personal Property)"
                                    || desc == "Coverage C - Personal Property") && string.IsNullOrWhiteSpace(PQ.CoverageC))
                                {
                                    PQ.CoverageC = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Increase Personal Property")
                                {
                                    // Increased personal property overwrites even a value already
                                    // taken from a "Contents" or "Coverage C" row.
                                    PQ.CoverageC = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == "Loss of Use" || desc == "Loss Of Use" || desc == "Coverage D - Loss of Use" || desc == "Coverage D (Fair Rental Value)*"
                                    || desc == "Coverage D - Fair Rental Value")
                                {
                                    PQ.CoverageD = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Increase Liability To" || desc == @"Increase Liability")
                                {
                                    // Example: if "Liability Included 100,000" comes first, E is
                                    // set from it; a later "Increase Liability To 300,000" row
                                    // replaces it. If the order is reversed, the included row is
                                    // skipped because E is no longer blank.
                                    PQ.CoverageE = CF.GetNumbersOnly(amount);
                                }
                                else if ((desc == "Liability Included" || desc == "Coverage E - Liability Included" || desc == "Coverage L (Personal Liability)"
                                    || desc == "Coverage L - Personal Liability" || desc == "Coverage E (Personal Liability)")
                                    && string.IsNullOrWhiteSpace(PQ.CoverageE))
                                {
                                    // Only fills E when no increased-liability row has already set
                                    // it.
                                    PQ.CoverageE = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Increase Medical To" || desc == @"Increase Medical Payments")
                                {
                                    // Increased medical payments always overwrite, matching the
                                    // rule used for liability.
                                    PQ.CoverageF = CF.GetNumbersOnly(amount);
                                }
                                else if ((desc == "Medical Payments Included" || desc == "Coverage F - Medical Payments Included"
                                    || desc == "Coverage M (Medical Payments)" || desc == "Coverage M - Medical Payments"
                                    || desc == "Coverage F (Medical Payments)" || desc == "Coverage F - Medical Payments")
                                    && string.IsNullOrWhiteSpace(PQ.CoverageF))
                                {
                                    // Only fills F when no increased-medical row has already set
                                    // it.
                                    PQ.CoverageF = CF.GetNumbersOnly(amount);
                                }
                                else if (desc == @"Increase Deductibles (NHR / HUR)" || desc == @"Deductibles NHR/HUR" || desc == @"AOP/Hurricane Deductibles"
                                    || desc == "Increase Deductibles (NHR/HUR)")
                                {
                                    //NHR example:  $5,000/2%
                                    //HUR example:  2% / excluded
                                    string[] split = cells[2].Text.Trim().Split('/');
                                    // The deductible text sits in the third cell. For "$5,000/2%",
                                    // `split[0]` is "$5,000" (all other perils) and `split[1]` is
                                    // "2%" (hurricane). Text without a slash leaves both fields
                                    // unchanged. Any exception in the scan, including a row
                                    // missing a third cell here, ends the whole table scan, and
                                    // values read before it are kept.
                                    if (split.Length >= 2)
                                    {
                                        PQ.AllOtherPerils = CF.GetNumbersOnly(split[0]);
                                        PQ.HurricaneDeductible = CF.GetNumbersOnly(split[1]).Trim();
                                    }
                                }
                                else if (desc == "Ordinance or Law" || desc == "Ordinance or Law Coverage")
                                {
                                    //10% 10% 10% 10% 10%
                                    string[] orLawTokens = cells[2].Text.Split('%');
                                    // For "10% 10% 10% 10% 10%", splitting on '%' gives "10", "
                                    // 10", " 10", … and the third token is used, giving "10%". A
                                    // single "25%" splits into two tokens, so the whole cell text
                                    // is used instead.
                                    if (orLawTokens.Length > 2)
                                        PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(orLawTokens[2]) + "%";
                                    else
                                        PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(cells[2].Text) + "%";
                                }
                                else if (desc == "Replacement Cost on Contents" || desc == "Personal Property Replacement Cost")
                                {
                                    // The flag is only ever set to true here; the row's amount is
                                    // not read.
                                    PQ.OptionalPersonalPropertyReplacementCost = true;
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
                //keep in here to avoid errors if it is not found
            }

            // Fields that the table did not supply fall back to the class-level
            // `hurricaneDeductible` and `allOtherPerils` values.
            if (string.IsNullOrWhiteSpace(PQ.HurricaneDeductible))
                PQ.HurricaneDeductible = hurricaneDeductible;

            if (string.IsNullOrWhiteSpace(PQ.AllOtherPerils))
                PQ.AllOtherPerils = allOtherPerils;

            //default to 10% for anything that doesn't have a default capture
            if (string.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance))
                PQ.AdditionalLawOrdinance = "10%";

            // The effective date comes from the page header, not the coverage table, so it is read
            // even when the table scan found nothing.
            PQ.EffectiveDate = CF.AddLeadingZerosToDate(browser.SpanByIdGetText("ctl00_phContent_HeaderHistory_lblInceptiondate"));
            PQ.HaveWindMit = ho.HaveWindMitForm;

            // An excluded hurricane deductible on the submission overrides anything the table
            // showed.
            if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";

            //format the deductibles one more time
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            // Both deductibles pass through `DeductibleFormatter` last, so scraped values and
            // default values end up in the same format.
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        private string GetIncreasedCoverageA(string coverageA)
        {
            List<string> counties = new List<string> { "LAKE", "ORANGE", "OSCEOLA", "POLK", "SEMINOLE" };

            double covA = Convert.ToDouble(CF.GetNumbersOnly(coverageA));
            // `county` is upper-cased so it matches the upper-case list whatever casing the
            // submission uses.
            if (counties.Contains(county.ToUpper()) && covA < 350000)
                return "350000";
            else if (covA < 250000)
                return "250000";

            return coverageA;
        }

        /// <summary>
        /// Returns the id of the first input element inside the div with the given id. It returns
        /// an empty string when the browser is not Chrome, when no div matches, or when the div has
        /// no input.
        /// </summary>
        private string GetCheckBoxIDByDivID(string divID)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var divs = chrome._driver.FindElements(By.XPath(@"//div[@id=""" + divID + @"""]"));

                    if (divs.Count > 0)
                    {
                        var div = divs[0];
                        // Indexing an empty input list throws, and the `catch` turns that into the
                        // empty-string result.
                        return div.FindElements(By.XPath(".//input"))[0].GetAttribute("id");
                    }
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Maps the submitted credit rating to the site's credit tier text. "Very Good" and
        /// "Average" share a tier, and any value not listed falls to "No Hit (10%)".
        /// </summary>
        private string GetCredit(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return ("Lvl 2: 750 or Greater (20%)");
                case "Very Good":
                case "Average": return ("Lvl 1: 700 - 749 (10%)");
                case "Below Average":
                case "Poor": return ("Less than 700 (0%)");
                default: return "No Hit (10%)";
            }
        }

        /// <summary>
        /// AT has a strict list of counties.  "De Soto" is listed on the web site as "DeSoto"; other names are
        /// capitalized word by word.
        /// </summary>
        /// <param name="county"></param>
        /// <returns></returns>
        private string NameCorrectionsForCountiesOnCarrierSite(string county)
        {
            // Matching is case-insensitive because the input is lower-cased. Only the two names
            // listed get fixed spellings.
            switch (county.ToLower())
            {
                case "miami-dade": return "Miami-Dade";
                case "de soto": return "DeSoto";
                default:
                    //testing above for county versus correcting below requires lower()
                    county = county.ToLower();

                    string cNew = string.Empty;

                    //counties may have more that one word in the title, so capitalize it instead of the first word only
                    if (county.Contains(" "))
                    {
                        string[] tokens = county.Split(' ');

                        foreach (var token in tokens)
                        {
                            // Capitalises each space-separated word. For example, "palm beach"
                            // becomes "Palm Beach " and is then trimmed. Letters after a hyphen or
                            // period stay lower case. An empty input, or two spaces in a row,
                            // gives an empty token, and `Substring(0, 1)` then throws.
                            cNew += token.Substring(0, 1).ToUpper() + token.Substring(1, token.Length - 1) + " ";
                        }

                        cNew = cNew.Trim();     //remove trailing space
                    }
                    else
                    {
                        // A single word has only its first letter raised, such as "polk" to
                        // "Polk".
                        cNew = county.Substring(0, 1).ToUpper() + county.Substring(1, county.Length - 1);
                    }

                    return cNew;
            }
        }

        /// <summary>
        /// Returns the first error message in the list that contains the given text
        /// </summary>
        /// <param name="errorList"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        private string GetFullErrorTextFromErrorList(List<string> errorList, string errorText)
        {
            // Scans in list order and returns the first entry containing `errorText`
            // (case-sensitive). It returns an empty string if none match. An empty `errorText`
            // matches the first entry, because every string contains the empty string.
            for (int i = 0; i < errorList.Count; i++)
            {
                if (errorList[i].ToString().Contains(errorText))
                {
                    return errorList[i];
                }
            }
            return "";
        }

        //for all forms
        private string GetLossAssessment(string Submitted)
        {
            //Loss Assessment
            if (ho.FormType.Contains("HO-6"))
            {
                // HO-6 is tested before DP-3 and before the default branch. Its included level is
                // $2,000, so submissions at or below that map to the included option.
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                    case "$2,000": return ("$2,000 Included");
                    case "$3,000":
                    case "$4,000":
                    case "$5,000": return ("Increase to $5,000");
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return ("Increase to $10,000");
                    default: return "$2,000 Included";
                }
            }
            else if (ho.FormType.Contains("DP-3"))
            {
                // On DP-3 the included $2,000 option applies only to condos. Other structures get
                // "None" for zero or blank input, or an increase to $5,000 for $1,000 and $2,000.
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        if (ho.StructureType == "Condo") return "$2,000 Included - Condo Only";
                        return "None";
                    case "$1,000":
                    case "$2,000":
                        if (ho.StructureType == "Condo") return "$2,000 Included - Condo Only";
                        return "Increase to $5,000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "Increase to $5,000";
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "Increase to $10,000";
                    default:
                        if (ho.StructureType == "Condo") return "$2,000 Included - Condo Only";
                        return "None";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    // The other forms include $1,000, so anything from $2,000 to $5,000 becomes
                    // the $5,000 increase.
                    case "$1,000": return ("$1,000 Included");
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000": return ("Increase to $5,000");
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return ("Increase to $10,000");
                    default: return "$1,000 Included";

                }
            }

        }

        //for all forms
        private string GetFungusMold(string Submitted, string FormType)
        {
            // Maps the fungus and mold limit to the site's per-loss and aggregate pair. $0, blank
            // and unknown values all map to the lowest $10,000/$20,000 option.
            switch (Submitted)
            {
                case "$0":
                case "$10,000": return "$10,000 each covered loss / $20,000 Policy aggregate";
                case "$25,000": return "$25,000 Each covered loss / $50,000 Policy Aggregate";
                case "$50,000":
                    // This check is always true inside the case. It appends a note to the
                    // description and an underwriting message, and the $25,000 option is
                    // returned.
                    if (Submitted == "$50,000")
                    {
                        // These appends happen on every call with $50,000, so calling this twice
                        // adds the note and the message twice.
                        addDesc += " Quoted with Fungi Coverage set to $25,000.";
                        pqMessages += @"Fungi & Mold Coverage of " + Submitted + @" requires underwriting approval." + Environment.NewLine;
                    }

                    return "$25,000 Each covered loss / $50,000 Policy Aggregate";
                default: return "$10,000 each covered loss / $20,000 Policy aggregate";
            }
        }

        /// <summary>
        /// An explicit wind-design speed maps to its matching option, and an unknown speed maps to
        /// 100. When no speed is given, the option is chosen from terrain: exposure B gives 100,
        /// anything else gives 120.
        /// </summary>
        private string GetWindDesign(string windDesign, string terrain)
        {
            if (!string.IsNullOrWhiteSpace(windDesign))
            {
                switch (windDesign)
                {
                    case "100": return "Greater Than or Equal To 100";
                    case "110": return "Greater Than or Equal To 110";
                    case "120": return "Greater Than or Equal To 120";
                    default: return "Greater Than or Equal To 100";
                }
            }

            if (terrain.Contains("B")) return "Greater Than or Equal To 100";
            else return "Greater Than or Equal To 120";
        }

        /// <summary>
        /// Converts the submitted exposure label to the letter the site expects, with unknown
        /// labels treated as B. A blank terrain is computed from county and distance to the coast.
        /// </summary>
        private string GetTerrain(string terrain, string milesToCoast, string county)
        {
            if (!string.IsNullOrWhiteSpace(terrain))
            {
                switch (terrain)
                {
                    case "Exposure B": return "B";
                    case "Exposure C": return "C";
                    default: return "B";
                }
            }

            return CF.TerrainCalculation(county, milesToCoast);
        }

        /// <summary>
        /// MDP forms only distinguish owner-occupied from tenant-occupied. Other forms split owner
        /// use by months occupied: 4–8 months is seasonal, 9 or more is non-seasonal.
        /// </summary>
        private string GetOccupied(string Months, string Use)
        {
            if (ho.FormType.Contains("MDP"))
            {
                switch (Use)
                {
                    case "Primary":
                    case "Secondary":
                    case "Seasonal": return "Owner Occupied";
                    case "Rental": return "Tenant Occupied";
                    default: return "Owner Occupied";
                }
            }

            switch (Use)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    // `Months` can arrive either as a single number or as a range label, so both
                    // forms are listed.
                    switch (Months)
                    {
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "4 - 8 months":
                            return "Seasonal - Owner Occupied for at least 4 months each year with no rentals";
                        case "9":
                        case "10":
                        case "11":
                        case "12":
                        case "9 months or more":
                            return "Non-seasonal Owner occupied 9 months or more each year";
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "0 - 3 months":
                        default:
                            // Fewer than four months, or an unknown value, returns an empty string
                            // rather than an occupancy option.
                            return "";
                    }
                case "Rental": return "Tenant - minimum lease term of 1 year";
                default: return "Non-seasonal Owner occupied 9 months or more each year";
            }
        }

        /// <summary>
        /// Collapses the submitted end and center unit variants into the site's dwelling types.
        /// Triplex and Quadplex return an empty string, and unknown types become Single Family.
        /// </summary>
        private string GetDwellingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "Single Family";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)": return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)": return "Row House";
                case "Duplex": return "Duplex";
                case "Triplex":
                case "Quadplex": return "";
                case "Condo": return "Condo";
                case "Apartment": return "Apartment";
                default: return "Single Family";
            }
        }

        /// <summary>
        /// Strips the listed screen-enclosure amounts to plain digits. Any amount not in the list
        /// returns an empty string.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000": return ("5000");
                case "$10,000": return ("10000");
                case "$15,000": return ("15000");
                case "$20,000": return ("20000");
                case "$25,000": return ("25000");
                case "$30,000": return ("30000");
                case "$40,000": return ("40000");
                case "$50,000": return ("50000");
                default: return "";
            }
        }

        private bool GetIfLongTermRental(string longTermRental)
        {
            // Decided from `ho.underwriting.RentalTerm`, not from the argument. A missing
            // underwriting record or rental term gives null, which `GetValueOrDefault` turns into
            // false. The "Annual" match is case-sensitive.
            bool? isAnnual = ho.underwriting?.RentalTerm?.Contains("Annual");
            return isAnnual.GetValueOrDefault();
        }

        /// <summary>
        /// Applies age-based water-damage limits and exclusions, and appends the explanation to
        /// `addDesc`. Submissions that already exclude water damage are left alone.
        /// </summary>
        private void SetWaterDamageAndExclusion(HO ho, bool limitedWaterDamage)
        {
            // `homeAge` is the number of years since `ho.YearBuilt`, as computed by the shared
            // helper.
            int homeAge = CF.GetYearsDifferenceFromYear(ho.YearBuilt);

            if ((ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3")) && !ho.WaterDamageExclusion)
            {
                // HO-3 and DP-3 homes aged 11 to 30 get limited water damage. Above 30, the inner
                // branches test the `formType` field. Example: a 35-year-old HO-3 matches neither
                // branch below and is left unchanged, while a 35-year-old DP-3 is excluded.
                if (homeAge >= 11 && homeAge <= 30)
                {
                    limitedWaterDamage = true;
                    addDesc += " Quoted with Limited Water Damage. Due to capacity restrictions, carrier is not currently permitting full water coverage for this risk.";
                }
                else if (homeAge > 30 && formType.Contains("DP-3"))
                {
                    // Setting the exclusion on `ho` changes the shared submission object, so later
                    // code reading `ho.WaterDamageExclusion` sees it.
                    ho.WaterDamageExclusion = true;
                    addDesc += " Quoted with NO Water Damage coverage. Due to age of home, carrier is not currently offering water coverage for this risk.";
                }
                else if (homeAge > 40 && formType.Contains("HO-3"))
                {
                    ho.WaterDamageExclusion = true;
                    addDesc += " Quoted with NO Water Damage coverage. Due to age of home, carrier is not currently offering water coverage for this risk.";
                }
            }
            else if (ho.FormType.Contains("HO-6") && !ho.WaterDamageExclusion)
            {
                // HO-6 units over 40 years old get limited water damage; younger units are
                // unchanged.
                if (homeAge > 40)
                {
                    limitedWaterDamage = true;
                    addDesc += " Quoted with Limited Water Damage. Due to age of risk, carrier is not currently permitting full water coverage for this risk.";
                }
            }
        }

        /// <summary>
        /// Only dwelling types containing "house" (Townhouse, Row House) get a firewall unit band.
        /// Unknown counts map to "3-4". Every other dwelling type returns "-1".
        /// </summary>
        private string GetUnits(string unitsInFirewall, string dwellingType)
        {
            if (dwellingType.ToLower().Contains("house"))
            {
                switch (unitsInFirewall)
                {
                    case "1": return "1";
                    case "2": return "2";
                    case "3":
                    case "4": return "3-4";
                    case "5":
                    case "6": return "5-6";
                    case "7":
                    case "8": return "7-8";
                    case "9+": return "9 or more";
                    default: return "3-4";
                }
            }

            return "-1";
        }

        /// <summary>
        /// DP-3 caps the ordinance-or-law increase at 25%, so a 50% request is quoted at 25%. Other
        /// forms offer 25% or 50%, and for 10% or unknown input they select the option that rejects
        /// both and keeps 10%.
        /// </summary>
        private string GetIncreasedOrdinanceLawLimit(string Submitted, string FormType)
        {
            if (ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "10%": return "10% Included";
                    case "25%":
                    case "50%": return "Increase to 25%";
                    default: return "10% Included";
                }
            }

            switch (Submitted)
            {
                case "10%": return "Rejects 25%/50%. 10% provided";
                case "25%": return "Increase to 25%";
                case "50%": return "Increase to 50%";
                default: return "Rejects 25%/50%. 10% provided";
            }
        }

        /// <summary>
        /// HO-6 hurricane deductibles are fixed dollar options. "Excluded" maps to X-Wind, and $500
        /// or $1,000 pass through unchanged. A percentage is converted to dollars using Coverage A
        /// and then rounded up to the next available option.
        /// </summary>
        private string GetHurricaneDeductibleHO6(string Submitted, string CoverA)
        {
            if (Submitted == "Excluded") return "X-Wind";
            else if (Submitted == "$500" || Submitted == "$1,000") return Submitted;
            else
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(CoverA))
                    {
                        // `CoverA` must be plain digits. Any other text makes `Convert.ToInt32`
                        // throw, and the `catch` falls through to "$2,500", as it does for a blank
                        // `CoverA`.
                        int coverageAmount = Convert.ToInt32(CoverA);
                        double deductibleAmount = 0;

                        // Example: 2% of 100000 is 2000, which is above 1000 and at most 2500, so
                        // "$2,500". 1% of 40000 is 400, which gives "$500".
                        switch (Submitted)
                        {
                            case "1%": deductibleAmount = coverageAmount * 0.01; break;
                            case "2%": deductibleAmount = coverageAmount * 0.02; break;
                            case "3%": deductibleAmount = coverageAmount * 0.03; break;
                            case "5%": deductibleAmount = coverageAmount * 0.05; break;
                            case "10%": deductibleAmount = coverageAmount * 0.1; break;
                            default: return "$2,500";
                        }

                        // Anything above 2500 maps to "$5,000", the highest option here.
                        if (deductibleAmount <= 500) return "$500";
                        if (deductibleAmount <= 1000) return "$1,000";
                        if (deductibleAmount <= 2500) return "$2,500";
                        return "$5,000";
                    }
                }
                catch
                {
                }

                return "$2,500";
            }
        }

        /// <summary>
        /// The four dollar options pass through unchanged; anything else becomes $1,000.
        /// </summary>
        private string GetAOPDeductibleHO6(string Submitted)
        {
            switch (Submitted)
            {
                case "$500": return "$500";
                case "$1,000": return "$1,000";
                case "$2,500": return "$2,500";
                case "$5,000": return "$5,000";
                default: return "$1,000";
            }
        }

        /// <summary>
        /// The hurricane option depends on the `formType` field. HO4 offers X-Wind, $500 or 2%. MDP
        /// offers X-Wind, $500, 2%, 5% or 10%. Other forms take at least 2%.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            string deductible = string.Empty;

            if (formType.Contains("HO4"))
            {
                switch (Submitted)
                {
                    case "Excluded": deductible = "X-Wind"; break;
                    case "$500":
                    case "$1,000": deductible = "$500"; break;
                    default: deductible = "2%"; break;
                }
            }
            else if (formType.Contains("MDP"))
            {
                switch (Submitted)
                {
                    case "Excluded": deductible = "X-Wind"; break;
                    case "$500":
                    case "$1,000":
                        // On MDP the $500 hurricane option is only used when `allOtherPerils` is
                        // already "$500". That field must therefore be set before this runs;
                        // otherwise the result is 2%.
                        if (allOtherPerils == "$500") deductible = "$500";
                        else deductible = "2%";
                        break;
                    case "1%":
                    case "2%":
                    case "3%": deductible = "2%"; break;
                    case "5%": deductible = "5%"; break;
                    default: deductible = "10%"; break;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded": deductible = "X-Wind"; break;
                    case "$500":
                    case "$1,000":
                    case "1%":
                    case "2%":
                    case "3%":
                        // Dollar amounts and 1% or 3% are raised or lowered to 2%, and a note is
                        // appended to `addDesc`. A submitted 2% adds no note.
                        if (Submitted != "2%") addDesc += " Quoted with 2% Hurricane Deductible.";
                        deductible = "2%";
                        break;
                    case "5%": deductible = "5%"; break;
                    case "10%": deductible = "10%"; break;
                    default: deductible = "2%"; break;
                }
            }

            return deductible;
        }

        /// <summary>
        /// Maps the result of the hurricane mapping to the id of the site's exclude-wind radio
        /// button: X-Wind selects the second button, anything else the first.
        /// </summary>
        private string GetWindRadioButtonId(string submitted)
        {
            if (submitted == "X-Wind") return "ctl00_phContent_ExcludeWind_1";
            else return "ctl00_phContent_ExcludeWind_0";
        }

        /// <summary>
        /// Maps the all-other-perils deductible per form. HO4 allows $500 or $1,000. MDP caps at
        /// $2,500. Other forms start at $1,000, so $500 is raised.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string hurricaneDeductible, string formType)
        {
            if (formType.Contains("HO4"))
            {
                // On HO4 a $500 hurricane deductible forces a $500 all-other-perils deductible,
                // whatever was submitted.
                if (hurricaneDeductible == "$500") return "$500";

                switch (Submitted)
                {
                    case "$500": return "$500";
                    default: return "$1,000";
                }
            }

            if (formType.Contains("MDP"))
            {
                switch (Submitted)
                {
                    case "$500": return "$500";
                    case "$1,000": return "$1,000";
                    case "$2,500":
                    case "$5,000": return "$2,500";
                    default: return "$1,000";
                }
            }

            switch (Submitted)
            {
                case "$500": return "$1,000";
                case "$1,000": return "$1,000";
                case "$2,500": return "$2,500";
                case "$5,000": return "$5,000";
                default: return "$1,000";
            }
        }

        /// <summary>
        /// Only a hip roof is identified to the site; every other shape is sent as "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip": return "Hip Roof";
                default: return "Other";
            }
        }

        /// <summary>
        /// Flags are only ever set to true here and never cleared. A tile flat roof sets both
        /// `hasFlatRoof` and `hasFlatTileRoof`.
        /// </summary>
        private void SetFlatRoof(string roofMaterial, string roofShape)
        {
            if (roofShape == "Flat")
            {
                hasFlatRoof = true;
                if (roofMaterial.Contains("Tile")) hasFlatTileRoof = true;
            }
        }

        /// <summary>
        /// Decides from `ho.PorchDeckPatio`: true only when it is non-blank and contains "Porch"
        /// (case-sensitive).
        /// </summary>
        private bool GetHasCoveredPorch(string porch)
        {
            if (!string.IsNullOrWhiteSpace(ho.PorchDeckPatio) && ho.PorchDeckPatio.Contains("Porch")) return true;
            else return false;
        }

        /// <summary>
        /// Form types containing "DP3" use the site's longer alarm wording; all others use the
        /// shorter form. Unknown alarm values map to "None".
        /// </summary>
        private string GetBurglarAlarm(string Submitted, string formType)
        {
            if (!formType.Contains("DP3"))
            {
                switch (Submitted)
                {
                    case "None": return "None";
                    case "Local Burglar Alarm": return "Complete Local Burglar Alarm";
                    case "Rep to Central Station": return "Complete Burglar Alarm reporting to Police or Central Station";
                    default: return "None";
                }
            }

            switch (Submitted)
            {
                case "None": return "None";
                case "Local Burglar Alarm": return "Complete local burglar alarm (Covers all exterior doors and Windows)";
                case "Rep to Central Station": return "Complete burglar alarm reporting to police or central station";
                default: return "None";
            }
        }

        /// <summary>
        /// Smoke and local fire alarms earn no credit and map to "None". Only central-station
        /// reporting gets a credit option, and that option also depends on the sprinkler value.
        /// </summary>
        private string GetFireAlarm(string FireAlarm, string formType, string Sprinkler)
        {
            switch (FireAlarm)
            {
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm": return "None";
                case "Rep to Central Station":
                    // Without a full sprinkler system the plain central-station option is used.
                    // With one, DP3 uses the combined option and other forms use the sprinkler
                    // option.
                    if (Sprinkler != "Full") return "Fire Alarm reporting to Fire or Central Station";
                    if (formType.Contains("DP3")) return "Fire alarm reporting to fire or central station and/or complete home sprinkler system";
                    return "Complete Home Sprinkler System";
                default: return "None";
            }
        }

        /// <summary>
        /// Full sprinklers are sent as Class B and partial as Class A; anything else returns
        /// "None". Example: Full on an MDP form with fire alarm "None" gives "Class B without Fire
        /// Alarm".
        /// </summary>
        private string GetSprinklers(string sprinkler, string formType, string fireAlarm)
        {
            string sprinklerClass = sprinkler == "Full" ? "Class B" : sprinkler == "Partial" ? "Class A" : "None";

            if (sprinklerClass == "None") return "None";
            else if (formType.Contains("HO4")) return sprinklerClass;
            else
            {
                // Only MDP adds the fire-alarm suffix; HO4 and other forms return the bare class.
                if (formType.Contains("MDP") && sprinkler != "None")
                {
                    if (fireAlarm == "None") sprinklerClass += " without Fire Alarm";
                    else sprinklerClass += " with Fire Alarm";
                }

                return sprinklerClass;
            }
        }

        /// <summary>
        /// Only an exact "Yes" selects secondary water resistance.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "SWR";
                default: return "No SWR";
            }
        }

        /// <summary>
        /// Maps opening protection levels to the site's labels. Unknown values map to "None".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "None";
                case "Basic": return "Basic - Windows or All";
                case "Hurricane Protection": return "Hurricane - Windows or All";
                default: return "None";
            }
        }

        /// <summary>
        /// "Unknown" and unlisted values take the weakest connection, Toe Nails. Reinforced deck
        /// and structural values share one option.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "Reinforced Concrete Deck":
                case "Structural": return "Reinforced Concrete Roof Deck";
                default: return "Toe Nails";
            }
        }

        /// <summary>
        /// Unknown values take Level A, and both spellings of reinforced concrete deck map to the
        /// same option.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Level A": return "Level A: 6 D @ 6/12";
                case "Level B": return "Level B: 8 D @ 6/12";
                case "Level C": return "Level C: 8 D @ 6/6";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
                default: return "Level A: 6 D @ 6/12";
            }
        }

        /// <summary>
        /// Both FBC years map to the same "FBC Equivalent" option. Unknown values return an empty
        /// string.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "";
                case "Non-FBC": return "Non-FBC Equivalent";
                case "Meets FBC 2001": return "FBC Equivalent";
                case "Meets FBC 1994": return "FBC Equivalent";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
                default: return "";
            }
        }

        private string GetGatedCommunity(string Submitted, string FormType)
        {
            // The branch tests the `formType` field, not the `FormType` parameter. DP3 and HO4
            // forms need the site's long descriptions, and the others use short labels.
            if (formType.Contains("DP3") || formType.Contains("HO4"))
            {
                switch (Submitted)
                {
                    case "No": return "None";
                    case "Single Entry":
                    case "24 hr Security": return "A single entry leads into the sub-division or community is protected by 24-hour security patrol.";
                    case "24 hr Manned Gate":
                    case "Passkey Gate": return "24 hour- manned gates protect all entrances to community or passkey gates protect all entrances to the community.";
                    default: return "None";
                }
            }

            switch (Submitted)
            {
                case "No": return "None";
                case "Single Entry":
                case "24 hr Security": return "Single Entry or 24 Hour Security";
                case "24 hr Manned Gate":
                case "Passkey Gate": return "24 Hour Manned Gates or Passkeys";
                default: return "None";
            }
        }

        /// <summary>
        /// Checks the combined case first, so a submission with both alarms reporting to a central
        /// station gets the combined option rather than only the fire option.
        /// </summary>
        private string GetCentralStationReporting(HO ho, string formType)
        {
            if (ho.FireAlarm.Contains("Rep to Central Station") && ho.BurglarAlarm.Contains("Rep to Central Station")) return "Burglar and Fire Central Station Reporting";
            else if (ho.FireAlarm.Contains("Rep to Central Station")) return "Fire Alarm - Central Station Reporting";
            else if (ho.BurglarAlarm.Contains("Rep to Central Station")) return "Burglar Alarm - Central Station Reporting";
            else return "None";
        }

        /// <summary>
        /// Medical payments depend on `formType`. MDP has $500 included and any listed increase
        /// maps to $1,000. Only the exact "Renters HO4" form gets the renters options. Other forms
        /// offer increases to $2,500 or $5,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (formType.Contains("MDP"))
            {
                switch (Submitted)
                {
                    case "$1,000":
                    case "$2,000":
                    case "$2,500":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000": return "$1,000";
                    default: return "$500 Included";
                }
            }

            // An exact comparison is used here, so an HO4 form type worded differently falls
            // through to the general options below.
            if (formType == "Renters HO4")
            {
                switch (Submitted)
                {
                    case "$1,000": return "$1,000 Included";
                    case "$2,000": return "$2,000";
                    case "$2,500":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000": return "$3,000";
                    default: return "$1,000 Included";
                }
            }

            switch (Submitted)
            {
                case "$1,000": return "$1,000 Included";
                case "$2,000":
                case "$2,500": return "Increase to $2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000": return "Increase to $5,000";
                default: return "$1,000 Included";
            }
        }

        /// <summary>
        /// A corporate or LLC owner gets no liability or medical coverage, whatever was submitted.
        /// Otherwise $300,000 and $500,000 both map to the $300,000/$5,000 pair.
        /// </summary>
        private string GetCoverageLM(string Submitted)
        {
            if (isCorpLLC == "Yes") return "No Coverage";
            else
            {
                switch (Submitted)
                {
                    case "$0": return "No Coverage";
                    case "$100,000": return "$100,000 / $1,000";
                    case "$300,000":
                    case "$500,000": return "$300,000 / $5,000";
                    default: return "$100,000 / $1,000";
                }
            }
        }

        /// <summary>
        /// Liability is capped at $300,000. Renters HO4 lists plain amounts, and the other forms
        /// use "Increase to" labels. Unknown values stay at the included $100,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (formType == "Renters HO4")
            {
                switch (Submitted)
                {
                    case "$100,000": return "$100,000 Included";
                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000": return "$300,000";
                    default: return "$100,000 Included";
                }
            }

            switch (Submitted)
            {
                case "$100,000": return "$100,000 Included";
                case "$200,000": return "Increase to $200,000";
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000": return "Increase to $300,000";
                default: return "$100,000 Included";
            }
        }
    }
}
