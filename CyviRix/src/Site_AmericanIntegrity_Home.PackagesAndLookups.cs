/*
 * Drives the carrier's quoting pages through a browser wrapper and turns the program's quote
 * inputs into the option values those pages offer. RunPackages prices the open quote at the
 * Silver, Gold and Diamond tiers in turn. After each tier it calls SaveQuote, which reads the
 * premium, skips a repeat of the last recorded premium, fills PQ through GetCurrentCoverages and
 * passes to CreateQuote, or records a zero quote when no premium appears. FourHundredError allows
 * one back-navigation from a 400 page before giving up. The remaining helpers map submitted values
 * to page labels, read shared fields such as ho, package, FL, HO4 and HO6, and sometimes append
 * notes to pqMessages and addDesc.
 */
using System;
using System.Collections.Generic;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Runs the same steps for each of Silver, Gold and Diamond: the Copy and QuoteCopyOk step,
        /// the tier's PackageCoverageInd radio button, Save, coverageA re-entered into
        /// Building.CovALimit, Save again, then SaveQuote. It returns "Closed Unexpectedly" as soon
        /// as one of the checked helper calls reports "NoPage"; the other clicks are not checked.
        /// At the end it clears the info box, sets runWithPackage to false and returns an empty
        /// string.
        /// </summary>
        private string RunPackages()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Dwelling", LogFileName);
            // Only steps whose result is compared with "NoPage" can end the run early; losing the
            // page here stops the sequence before any tier is touched.
            if (browser.LinkByTextClick("Dwelling", new[] { "Highlight", "NoRegEx", "RealClick" }) == "NoPage") return "Closed Unexpectedly"; 
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(4);
            infoBox.Update(browser.SafehWnd(), "Clicked Copy Quote", LogFileName);
            // Copy and the QuoteCopyOk confirmation run before each tier is chosen; a page dialog
            // that appears afterwards is dismissed before the tier radio button is clicked.
            browser.LinkByIdClick("Copy", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
            browser.LinkByIdClick("QuoteCopyOk", new string[] { "Highlight", "NoRegEx", "NoWait" });
            CF.WaitUsingTicks(1);
            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Silver", LogFileName);
            // PackageCoverageInd_2 is the id GetPackage returns for Silver; _3 and _4 below are
            // the ids it returns for Gold and Diamond.
            if (browser.RadioButtonByIdClick("Building.PackageCoverageInd_2", new[] { "Highlight", "NoRegEx", "RealClick" }) == "NoPage") return "Closed Unexpectedly";
            // The tier sentence is appended once here; later tiers rewrite the tier word in place
            // with Replace instead of appending, so addDesc names one current tier for each
            // SaveQuote.
            addDesc += "Quote includes Silver Package ";
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(5);
            // The roof update year is written only when the page shows that field and roofYear has
            // a value; otherwise the field is left untouched.
            if (browser.TextBoxByIdExists("Building.YearRoofMaterialUpdated") && !string.IsNullOrWhiteSpace(roofYear))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Update Roof Year", LogFileName);
                if (browser.TextBoxByIdSetValue("Building.YearRoofMaterialUpdated", roofYear, new[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(5);
            }
            infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
            // coverageA is entered again after every package change and save, before the next
            // Save, so each tier is priced with the same dwelling limit.
            if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new[] { "Highlight", "NoRegEx", "RealClick", "Change", "Focus-Click-Fill-Blur", "PressTab", "PressEnter" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            // Only this first tier retries. When the Save click reports "Failed", it waits, enters
            // the limit again and clicks Save once more without checking the second result.
            if (browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" }) == "Failed")
            {
                CF.WaitUsingTicks(5);
                if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new[] { "Highlight", "NoRegEx", "RealClick", "Change", "Focus-Click-Fill-Blur", "PressTab", "PressEnter" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
                browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            }
            CF.WaitUsingTicks(5);
            // SaveQuote records this tier only when its premium is non-zero and differs from the
            // last recorded one; an unchanged premium adds no entry.
            SaveQuote();
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Copy Quote", LogFileName);
            browser.LinkByIdClick("Copy", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
            browser.LinkByIdClick("QuoteCopyOk", new string[] { "Highlight", "NoRegEx", "NoWait" });
            CF.WaitUsingTicks(1);
            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Gold", LogFileName);
            if (browser.RadioButtonByIdClick("Building.PackageCoverageInd_3", new[] { "Highlight", "NoRegEx", "RealClick" }) == "NoPage") return "Closed Unexpectedly";
            // Replace changes every occurrence of "Silver" in addDesc to "Gold", wherever that
            // text was appended.
            addDesc = addDesc.Replace("Silver", "Gold");
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(5);
            infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
            if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new[] { "Highlight", "NoRegEx", "RealClick", "Change", "Focus-Click-Fill-Blur", "PressTab", "PressEnter" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(5);
            SaveQuote();
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Copy Quote", LogFileName);
            browser.LinkByIdClick("Copy", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
            browser.LinkByIdClick("QuoteCopyOk", new string[] { "Highlight", "NoRegEx", "NoWait" });
            CF.WaitUsingTicks(1);
            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Diamond", LogFileName);
            if (browser.RadioButtonByIdClick("Building.PackageCoverageInd_4", new[] { "Highlight", "NoRegEx", "RealClick" }) == "NoPage") return "Closed Unexpectedly";
            addDesc = addDesc.Replace("Gold", "Diamond");
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(6);
            infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
            if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new[] { "Highlight", "NoRegEx", "RealClick", "Change", "Focus-Click-Fill-Blur", "PressTab", "PressEnter" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(4);
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
            browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
            CF.WaitUsingTicks(5);
            SaveQuote();
            CF.WaitUsingTicks(1);
            // The empty return is the success value, distinct from "Closed Unexpectedly".
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            runWithPackage = false;
            return "";
        }

        /// <summary>
        /// Branches three ways on the premium read from TotalPolicyPremium. A non-zero premium that
        /// differs from wo is recorded, "0" or "0.00" is handled as no premium, and a non-zero
        /// premium equal to wo does nothing. Example: if Silver and Gold both show 1234.00, the
        /// Gold pass finds theQuote equal to wo and creates no second entry.
        /// </summary>
        private void SaveQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
            // theQuote is the cell text after CF.GetNumbersAndDecimalOnly; only the exact strings
            // "0" and "0.00" count as zero below.
            theQuote = CF.GetNumbersAndDecimalOnly(browser.TableCellByIdGetText("TotalPolicyPremium"));
            if (theQuote != "0" && theQuote != "0.00" && theQuote != wo)
            {
                // wo is updated before CreateQuote runs, so the next SaveQuote call compares
                // against this premium.
                wo = theQuote;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // GetCurrentCoverages fills PQ's coverage and deductible fields from the page
                // before the policy id and premium are set and the entry is created.
                GetCurrentCoverages();
                var quoteNumber = browser.DivByIdGetText("QuoteAppSummary_QuoteAppNumber");
                // The quote number gets one retry after a one-tick wait; if both reads return
                // "Failed", the policy id is stored as an empty string instead of the word Failed.
                if (quoteNumber == "Failed")
                {
                    CF.WaitUsingTicks(1);
                    quoteNumber = browser.DivByIdGetText("QuoteAppSummary_QuoteAppNumber");
                    if (quoteNumber == "Failed") quoteNumber = "";
                }
                PQ.PolicyId = quoteNumber;
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // In hands-free mode a note is added when addDesc mentions Silver and
                    // ho.CoverageE is "$100,000" or "$0"; the check runs before CreateQuote.
                    if (!string.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Silver") && (ho.CoverageE == "$100,000" || ho.CoverageE == "$0")) pqMessages += "Silver Package Coverage E limited to 200K only" + Environment.NewLine;
                    CreateQuote();
                }
                else
                {
                    // Outside hands-free mode the info box shows one prompt before CreateQuote and
                    // another after it returns.
                    infoBox.Update(browser.SafehWnd(), $"Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Close American Integrity site to continue with next quote", LogFileName, true);
                }
            }
            else if (theQuote == "0" || theQuote == "0.00")
            {
                // For a zero premium, CheckForErrors runs first in both modes.
                CheckForErrors("");
                if (handsFree)
                {
                    // In hands-free mode a zero premium ends the site session: the run is marked
                    // invalid, a zero quote is recorded, and the page is saved and signed out. Any
                    // page dialog is then dismissed and the browser closed, and the method returns
                    // without the prompt below.
                    valid = false;
                    CreateZeroQuote("No Premium Calculated");
                    result = "No Premium";
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
                    CF.WaitUsingTicks(3);
                    browser.LinkByIdClick("SignOut", new[] { "NoWait" });
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    return;
                }
                // Outside hands-free mode the browser is left open so the user can correct errors
                // or close the site.
                infoBox.Update(browser.SafehWnd(), "No Premium Calculated. Fix any Errors or Close American Integrity site to continue with next quote", LogFileName, true);
            }
        }

        /// <summary>
        /// Copies the quote's current values into PQ in two guarded phases. The first reads
        /// coverage limits from the summary table (Chrome only) and the effective date. The second
        /// reads deductibles and options from form fields, or from the site* fields when
        /// CoverageList_CovA_Limit1 is absent. Each phase has its own catch, so a failure in the
        /// first still lets the second run. The wind-mit copy and deductible formatting come after
        /// both phases.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                // Rows are read through the Chrome driver directly, so with any other browser
                // wrapper the coverage limits are left as they were and only the effective date is
                // read.
                if (browser is AutomateChrome ac1)
                {
                    try
                    {
                        // The XPath fixes the table's position under rowPol1; if it is not found,
                        // the inner catch skips all rows and the effective date below is still
                        // read.
                        var divElement = ac1._driver.FindElement(By.XPath("//*[@id=\"rowPol1\"]/tbody/tr[2]/td[2]/table"));
                        var rows = divElement.FindElements(By.XPath(".//tr"));
                        foreach (var row in rows)
                        {
                            // Each row has its own catch, so one unreadable row skips only that
                            // row.
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(row.Text))
                                {
                                    // Rows are matched by label text, and the first matching label
                                    // wins. The Flood test keeps a row that also mentions A -
                                    // Dwelling from overwriting CoverageA; D, E and F each accept
                                    // two alternate labels.
                                    if (row.Text.Contains("A - Dwelling") && !row.Text.Contains("Flood")) PQ.CoverageA = GetCoverageAmount(row.Text);
                                    else if (row.Text.Contains("B - Other Structures")) PQ.CoverageB = GetCoverageAmount(row.Text);
                                    else if (row.Text.Contains("C - Personal Property")) PQ.CoverageC = GetCoverageAmount(row.Text);
                                    else if (row.Text.Contains("D - Loss of Use") || row.Text.Contains("D - Fair Rental Value")) PQ.CoverageD = GetCoverageAmount(row.Text);
                                    else if (row.Text.Contains("E - Personal Liability") || row.Text.Contains("L - Personal Liability")) PQ.CoverageE = GetCoverageAmount(row.Text);
                                    else if (row.Text.Contains("F - Medical Payments to Others") || row.Text.Contains("M - Medical Payments to Others")) PQ.CoverageF = GetCoverageAmount(row.Text);
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
                PQ.EffectiveDate = browser.TableCellByIdGetText("QuoteAppSummary_EffectiveDt");
            }
            catch { }
            try
            {
                // When the coverage list cell is present, values come from the page controls: a
                // missing Ordinance or Law list gives "0" and a missing replacement-cost checkbox
                // gives false.
                if (browser.TableCellByIdExists("CoverageList_CovA_Limit1"))
                {
                    PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building.HurricaneDeductible"));
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building.AllPerilDed"));
                    if (browser.SelectListByIdExists("Building.OrdinanceOrLawInd")) PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("Building.OrdinanceOrLawInd");
                    else PQ.AdditionalLawOrdinance = "0";
                    if (browser.CheckBoxByNameExists("Building.PPReplacementCostInd"))
                    {
                        if (browser.CheckBoxByNameChecked("Building.PPReplacementCostInd")) PQ.OptionalPersonalPropertyReplacementCost = true;
                        else PQ.OptionalPersonalPropertyReplacementCost = false;
                    }
                    else
                    {
                        PQ.OptionalPersonalPropertyReplacementCost = false;
                    }
                }
                else
                {
                    // Without that cell, the site* fields are copied instead.
                    PQ.HurricaneDeductible = siteHurricaneDeductible;
                    PQ.AllOtherPerils = siteAOP;
                    PQ.AdditionalLawOrdinance = siteOrdinanceLaw;
                    PQ.OptionalPersonalPropertyReplacementCost = siteReplacementCost;
                }
            }
            catch { }
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // The excluded hurricane deductible overrides whatever was read, and it is set before
            // formatting, so the formatter receives "Excluded".
            if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";
            // Both deductibles pass through DeductibleFormatter via string.Format as the last
            // step, after their sources are settled.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Text containing CRLF has its line breaks removed, its tabs turned into '*' and is split
        /// on '*'; other text is split on '$'. The second piece is trimmed and passed to
        /// CF.GetNumbersOnlyOrReturnEmpty, and fewer than two pieces give an empty result. Example:
        /// "B - Other Structures $5,000" splits into "B - Other Structures " and "5,000". "A -
        /// Dwelling\t$250,000\r\n" becomes "A - Dwelling*$250,000", whose second piece is
        /// "$250,000".
        /// </summary>
        private string GetCoverageAmount(string Text)
        {
            var parts = Text.Contains("\r\n") ? Text.Replace("\r\n", "").Replace("\t", "*").Split('*') : Text.Split('$');
            if (parts.Length >= 2) return CF.GetNumbersOnlyOrReturnEmpty(parts[1].Trim());
            return "";
        }

        /// <summary>
        /// Allows one recovery attempt, tracked by FourHundredErrorVisited. The first visit sets
        /// the flag, clears LoginVisited and, in Chrome, navigates back. A later visit records a
        /// zero quote with the server-error text and stops. Both paths return an empty string.
        /// </summary>
        private string FourHundredError()
        {
            infoBox.Update(browser.SafehWnd(), "400 Error Page", LogFileName);
            if (!FourHundredErrorVisited)
            {
                FourHundredErrorVisited = true;
                LoginVisited = false;
                // The back navigation needs the Chrome driver; with other wrappers this visit only
                // waits the two ticks.
                if (browser is AutomateChrome ac3)
                {
                    ac3._driver.Navigate().Back();
                }
                CF.WaitUsingTicks(2);
            }
            else
            {
                // After the mode-specific handling, the method waits one tick at a time while the
                // browser stays on the j_security_check address. It leaves early when
                // QRGlobals.CancelQuoting or QRGlobals.NextSite is set.
                infoBox.Update(browser.SafehWnd(), "Website Server Error: 400", LogFileName);
                CreateZeroQuote("Website Server Error: 400");
                // Hands-free mode marks the run invalid, sets result and closes the browser;
                // otherwise the user is asked to close the site.
                if (handsFree)
                {
                    valid = false;
                    result = "Website Error";
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Website Server Error: 400. Close Site to Continue with Next Quote.", LogFileName, true);
                }
                while (browser.GETURL() == "https://ai.iscs.com/j_security_check" && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Derives coverageC and the B and C percentages from ho. A "Custom" percentage is computed
        /// from coverageA and the entered amount; otherwise ho's percentage is used. Either value
        /// then goes through GetCoverageBPct or GetCoverageCPct. coverageA must already hold its
        /// final value, since both custom calculations read it.
        /// </summary>
        private void SetCoverages()
        {
            if (ho.CoverageBPercent == "Custom") covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else covBPct = ho.CoverageBPercent;
            coverageBPercent = GetCoverageBPct(covBPct);
            coverageC = ho.CoverageC;
            // The HO-4 minimum is applied first and the vacant cap second. An HO-4 vacant entry
            // below 10000, such as 3000, is raised to 10000 and then capped to 5000.
            if (ho.FormType.Contains("HO-4")) coverageC = GetMinimumCoverageC(coverageC);
            if (ho.UsageType == "Vacant")
            {
                coverageC = GetMaximumCoverageC(coverageC);
            }
            if (ho.CoverageCPercent == "Custom") covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else covCPct = ho.CoverageCPercent;
            coverageCPercent = GetCoverageCPct(covCPct);
        }

        /// <summary>
        /// Floor: a parsed value below 10000, for example 7500, becomes "10000"; otherwise the
        /// CF.GetNumbersOnly form is returned. The next line is the matching cap at 5000, so 8000
        /// becomes "5000".
        /// </summary>
        private string GetMinimumCoverageC(string CovC) => CF.ConvertStringToDouble(CF.GetNumbersOnly(CovC)) < 10000.0 ? "10000" : CF.GetNumbersOnly(CovC);
        private string GetMaximumCoverageC(string CovC) => CF.ConvertStringToDouble(CF.GetNumbersOnly(CovC)) > 5000.0 ? "5000" : CF.GetNumbersOnly(CovC);

        /// <summary>
        /// Returns the listed option at or above the entry among $500, $1,000, $2,500 and $5,000.
        /// $1,250 through $2,500 give $2,500, and $3,000 through $5,000 give $5,000. Any string not
        /// listed, such as a differently formatted "1000", falls back to $1,000.
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$1,250":
                case "$1,500":
                case "$2,000":
                case "$2,500":
                    return "$2,500";
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        private string SetTrueFalseToYesNo(bool Submitted)
        {
            if (Submitted == true) return "Yes";
            return "No";
        }

        /// <summary>
        /// "+2" and "3 or more" both give "2+". Any unlisted value gives "0", the same as an entry
        /// of "0".
        /// </summary>
        private string GetElevationDifference(string Submitted)
        {
            switch (Submitted)
            {
                case "Below 0":
                    return "Negative Elevation";
                case "0":
                    return "0";
                case "+1":
                    return "1";
                case "+2":
                case "3 or more":
                    return "2+";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Open foundations, every crawl-space option and piers map to "Elevated"; Slab and
        /// Basement pass through, and anything else becomes "Slab". GetFoundation below returns
        /// true for exactly the inputs mapped to "Elevated" here.
        /// </summary>
        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return Submitted;
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Piers (elevated)":
                    return "Elevated";
                case "Basement":
                    return Submitted;
                default:
                    return "Slab";
            }
        }

        private bool GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return false;
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Piers (elevated)":
                    return true;
                case "Basement":
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For apartments (compared upper-cased) or HO6, the count comes from ho.Stories rather
        /// than Submitted. It is raised to at least 1, raised to 3 when HO6 and 2 or fewer, then
        /// labelled "8 or more" for HO4 from 8 up, or "9 or more" from 9 up. Example: HO6 with 1
        /// story gives "3". Other dwellings round half stories and split levels up to "2" or "3",
        /// and map unknown values to "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            if (dwellingType?.ToUpper() == "APARTMENT" || HO6)
            {
                var s = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Stories));
                if (s < 1) s = 1;
                if (HO6 && s <= 2) s = 3;
                if (s >= 8 && HO4) return "8 or more";
                if (s >= 9) return "9 or more";
                return s.ToString();
            }
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return "1";
                    case "1.5":
                    case "2":
                    case "Bi-Level":
                        return "2";
                    case "2.5":
                    case "3":
                    case "Tri-Level":
                        return "3";
                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Returns empty unless HO4 or HO6. Checks run in order and later ones override: below 1
        /// becomes "1", HO6 below 2 becomes "2", HO4 at 4 or more becomes "4 or higher". Example:
        /// HO6 with 0 passes through "1" and ends at "2"; HO4 with 6 gives "4 or higher"; HO4 with
        /// 3 gives "3".
        /// </summary>
        private string GetFloors(string submitted)
        {
            if (!HO4 && !HO6) return "";
            var f = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
            var s = f.ToString();
            if (f < 1) s = "1";
            if (HO6 && f < 2) s = "2";
            if (HO4 && f >= 4) s = "4 or higher";
            return s;
        }

        /// <summary>
        /// Picks one of three mappings by form type, tested in order HO-6, then HO-3 or HO-4, then
        /// all others; unlisted values give "Individual" in each. Under HO-6, business types become
        /// "LLC" and Trust becomes "Joint". Under HO-3 and HO-4, every non-individual type becomes
        /// "Joint". Otherwise Corporation, Entity and INC become "Corporation", while Estate, LLC
        /// and Trust pass through.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            if (ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "Individual":
                        return Submitted;
                    case "Corporation":
                    case "Entity":
                    case "Estate":
                    case "INC":
                    case "LLC":
                        return "LLC";
                    case "Trust":
                        return "Joint";
                    default:
                        return "Individual";
                }
            }
            if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "Individual":
                        return Submitted;
                    case "Corporation":
                    case "Entity":
                    case "Estate":
                    case "INC":
                    case "LLC":
                    case "Trust":
                        return "Joint";
                    default:
                        return "Individual";
                }
            }
            switch (Submitted)
            {
                case "Individual":
                    return Submitted;
                case "Corporation":
                case "Entity":
                    return "Corporation";
                case "Estate":
                    return Submitted;
                case "INC":
                    return "Corporation";
                case "LLC":
                    return Submitted;
                case "Trust":
                    return Submitted;
                default:
                    return "Individual";
            }
        }

        /// <summary>
        /// Only "Park" and "Subdivision" give "Yes"; "None" and every other value reach the final
        /// "No".
        /// </summary>
        private string GetMobileHomePark(string Submitted)
        {
            switch (Submitted)
            {
                case "Park":
                case "Subdivision":
                    return "Yes";
                case "None":
                    break;
            }
            return "No";
        }

        /// <summary>
        /// When FL is set, DP forms always get "25%". Other forms keep 25% and 50% as entered,
        /// while 10% or an unlisted value follows the package field: Silver or Gold give 25%,
        /// Diamond 50%, anything else 10%. Example: FL, HO-3, package Diamond and "10%" give "50%".
        /// Without FL, 0%, 10% and 25% pass through and anything else gives 10%. package must
        /// already hold its final value.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            if (FL)
            {
                if (ho.FormType.Contains("DP"))
                {
                    return "25%";
                }
                else
                {
                    switch (Submitted)
                    {
                        case "10%":
                            if (package == "Silver" || package == "Gold") return "25%";
                            if (package == "Diamond") return "50%";
                            return "10%";
                        case "25%":
                            return "25%";
                        case "50%":
                            return "50%";
                        default:
                            if (package == "Silver" || package == "Gold") return "25%";
                            else if (package == "Diamond") return "50%";
                            else return "10%";
                    }
                }
            }
            switch (Submitted)
            {
                case "0%":
                    return "0%";
                case "10%":
                    return "10%";
                case "25%":
                    return "25%";
            }
            return "10%";
        }

        /// <summary>
        /// Rounds the entry to the page's options. With FL set, $0, $1,000 or an unlisted value
        /// give $1,000 for HO-3 and $2,000 otherwise; $3,000 to $5,000 give $5,000 and $10,000 to
        /// $25,000 give $10,000. Without FL, low and unlisted values give $1,000 and $2,000 to
        /// $5,000 give $5,000. Example: FL, HO-6 and "$15,000" give "$10,000".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (FL)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                        if (ho.FormType.Contains("HO-3")) return "$1,000";
                        return "$2,000";
                    case "$2,000":
                        return "$2,000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "$5,000";
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "$10,000";
                    default:
                        if (ho.FormType.Contains("HO-3")) return "$1,000";
                        return "$2,000";
                }
            }
            switch (Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// For DP forms, notes are appended to pqMessages and addDesc and evaluation continues
        /// below. For HO-3, the age is the current year minus ho.YearBuilt; from 6 to 75 inclusive,
        /// the result is Actual Cash Value with notes, whatever was submitted. Example: a home
        /// built 10 years before the current year gives roofAge 10 and Actual Cash Value. Otherwise
        /// Actual Cash Value passes through, with notes for HO-3, and anything else gives
        /// Replacement Cost.
        /// </summary>
        private string GetRoofSettlement(string Submitted)
        {
            if (ho.FormType.Contains("DP"))
            {
                pqMessages += "Per carrier, DP3 always quotes with Roof Loss Settlement at Actual Cash Value.\r\n\r\n";
                addDesc += " Per carrier, DP3 always quotes with Roof Loss Settlement at Actual Cash Value. ";
            }
            var roofAge = DateTime.Now.Year - CF.ConvertStringToInteger(ho.YearBuilt);
            if (ho.FormType.Contains("HO-3") && roofAge >= 6 && roofAge <= 75)
            {
                addDesc += " Per carrier, Roof Loss Settlement at Actual Cash Value. ";
                pqMessages += "Per carrier, HO3 always quotes homes that are between 6-75 years old with Roof Loss Settlement at Roof Value Schedule (Actual Cash Value).\r\n\r\n";
                return "Actual Cash Value";
            }
            switch (Submitted)
            {
                case "Actual Cash Value":
                    if (ho.FormType.Contains("HO-3"))
                    {
                        pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n\r\n";
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    }
                    return "Actual Cash Value";
                case "Replacement Cost":
                    return "Replacement Cost";
                default:
                    return "Replacement Cost";
            }
        }

        /// <summary>
        /// Empty or non-numeric input gives an empty string, and conversion errors are swallowed.
        /// Below 1 mile, the distance is converted to feet and banded in 500-foot steps up to 2500.
        /// From 1 mile up, bands are whole miles to 5, then 5-mile steps to 30. Every test is
        /// strict less-than, so a boundary goes to the higher band: 0.3 miles is 1584 feet and
        /// gives "1501 to 2000 feet", and exactly 2.0 gives "2 mi to less than 3 mi".
        /// </summary>
        private string GetDistanceToCoast(string Submitted)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    var miles = Convert.ToDouble(Submitted);
                    if (miles < 1.0)
                    {
                        double feet = miles * 5280;
                        if (feet < 500) return "0 to 500 feet";
                        if (feet < 1000) return "501 to 1000 feet";
                        if (feet < 1500) return "1001 to 1500 feet";
                        if (feet < 2000) return "1501 to 2000 feet";
                        if (feet < 2500) return "2001 feet to 2500 feet";
                        return "2501 ft to less than 1 mi";
                    }
                    if (miles < 2.0) return "1 mi to less than 2 mi";
                    if (miles < 3.0) return "2 mi to less than 3 mi";
                    if (miles < 4.0) return "3 mi to less than 4 mi";
                    if (miles < 5.0) return "4 mi to less than 5 mi";
                    if (miles < 10.0) return "5 mi to less than 10 mi";
                    if (miles < 15.0) return "10 mi to less than 15 mi";
                    if (miles < 20.0) return "15 mi to less than 20 mi";
                    if (miles < 25.0) return "20 mi to less than 25 mi";
                    if (miles < 30.0) return "25 mi to less than 30 mi";
                    return "30 mi and greater";
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Only HO-4 and DP forms get a mapping; other form types return empty. Both map townhouse
        /// and rowhouse variants to "Row/Town House" and unknown values to "Single Family". HO-4
        /// groups Triplex, Quadplex and Condo as "Multi Family", keeps Apartment and treats Mobile
        /// Home as Single Family. DP keeps Triplex and Quadplex, maps Condo and Apartment to Single
        /// Family, and maps Mobile Home to "Modular Home".
        /// </summary>
        private string GetDwellingType(string Submitted)
        {
            if (ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return Submitted;
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Row/Town House";
                    case "Duplex":
                        return Submitted;
                    case "Triplex":
                    case "Quadplex":
                    case "Condo":
                        return "Multi Family";
                    case "Apartment":
                        return Submitted;
                    case "Mobile Home":
                    default:
                        return "Single Family";
                }
            }
            if (ho.FormType.Contains("DP"))
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return Submitted;
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Row/Town House";
                    case "Duplex":
                        return Submitted;
                    case "Triplex":
                        return Submitted;
                    case "Quadplex":
                        return Submitted;
                    case "Condo":
                    case "Apartment":
                        return "Single Family";
                    case "Mobile Home":
                        return "Modular Home";
                    default:
                        return "Single Family";
                }
            }
            return "";
        }

        /// <summary>
        /// Raises the amount parsed from coverageA to a floor set by form type and county. If it is
        /// already at or above the floor, or no floor applies, the argument is returned unchanged.
        /// The county is compared upper-cased against fixed lists, and HO-3 is tested before DP-1
        /// and DP-3. A parse failure, or a null county reaching a comparison, is caught and also
        /// returns the argument.
        /// </summary>
        private string GetIncreasedCoverageA(string CoverageA)
        {
            var DP0And2Counties = new List<string> { "DUVAL", "HILLSBOROUGH", "LAKE", "MARION", "ORANGE", "OSCEOLA", "SEMINOLE", "SUMTER" };
            var DP1FirstCounty = new List<string> { "PALM BEACH" };
            var DP1SecondCounty = new List<string> { "PALM BEACH" };
            var DP3Counties = new List<string> { "BAY", "CALHOUN", "ESCAMBIA", "FRANKLIN", "GADSDEN", "GULF", "HOLMES", "JACKSON", "JEFFERSON", "LEON", "LIBERTY", "MADISON", "OKALOOSA", "SANTA ROSA", "TAYLOR", "WAKULLA", "WALTON", "WASHINGTON" };
            var HO3Invest1Counties = new List<string> { "HILLSBOROUGH", "LEE", "PASCO" };
            var HO3Invest2Counties = new List<string> { "PALM BEACH" };
            try
            {
                var d = Convert.ToDouble(CF.GetNumbersOnly(coverageA));
                if (ho.FormType.Contains("HO-3"))
                {
                    // Example: HO-3 in LEE with 300000 gives "350000". A county outside all three
                    // lists has a floor of 250000, so 260000 returns the argument.
                    if (HO3Invest1Counties.Contains(ho.County.ToUpper()))
                    {
                        if (d < 350000.0) return "350000";
                    }
                    else if (HO3Invest2Counties.Contains(ho.County.ToUpper()))
                    {
                        if (d < 500000.0) return "500000";
                    }
                    else if (DP3Counties.Contains(ho.County.ToUpper()))
                    {
                        if (d < 200000.0) return "200000";
                    }
                    else
                    {
                        if (d < 250000.0) return "250000";
                    }
                }
                else if (ho.FormType.Contains("DP-1"))
                {
                    // DP-1 floors are 150000 for the listed counties, 250000 for PALM BEACH and
                    // 100000 elsewhere.
                    if (DP0And2Counties.Contains(ho.County.ToUpper()))
                    {
                        if (d < 150000.0) return "150000";
                    }
                    else if (DP1FirstCounty.Contains(ho.County.ToUpper()))
                    {
                        if (d < 250000.0) return "250000";
                    }
                    else if (d < 100000.0)
                    {
                        return "100000";
                    }
                }
                else if (ho.FormType.Contains("DP-3"))
                {
                    // DP-3 floors are 350000 for PALM BEACH and 150000 elsewhere.
                    if (DP1SecondCounty.Contains(ho.County.ToUpper()))
                    {
                        if (d < 350000.0) return "350000";
                    }
                    else
                    {
                        if (d < 150000.0) return "150000";
                    }
                }
            }
            catch { }
            return CoverageA;
        }

        /// <summary>
        /// Only the exact "More than 1000 Feet" gives "&gt; 1,000 Feet"; every other value gives
        /// "&lt;= 1,000 Feet".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "<= 1,000 Feet";
                case "More than 1000 Feet":
                    return "> 1,000 Feet";
                default:
                    return "<= 1,000 Feet";
            }
        }

        /// <summary>
        /// Returns the id of the package radio button to click, or empty when none applies; only
        /// HO-3 and HO-6 forms have packages. Rental use and an excluded hurricane deductible both
        /// force Basic: a request for a higher tier adds a message and sets package to "Basic".
        /// Otherwise Silver, Gold and Diamond return _2 to _4 and append the tier sentence to
        /// addDesc. An unlisted value gives Basic in hands-free mode and empty otherwise.
        /// </summary>
        private string GetPackage(string Submitted)
        {
            if (!ho.FormType.Contains("HO-3") && !ho.FormType.Contains("HO-6"))
            {
                return "";
            }
            // Rental is tested before the hurricane rule and returns early, so a rental with an
            // excluded deductible gets only the rental message.
            if (ho.UsageType == "Rental")
            {
                if (Submitted != "None" && Submitted != "Basic")
                {
                    pqMessages += "Tenant Occupied dwellings must be quoted with the Basic package.\r\n";
                    package = "Basic";
                }
                return "Building.PackageCoverageInd_1";
            }
            if (ho.HurricaneDeductible == "Excluded")
            {
                if (Submitted != "None" && Submitted != "Basic")
                {
                    pqMessages += "When Hurricane Deductible is excluded, the risk must be quoted with the Basic package.\r\n";
                    package = "Basic";
                }
                return "Building.PackageCoverageInd_1";
            }
            switch (Submitted)
            {
                case "Basic":
                case "None":
                    return "Building.PackageCoverageInd_1";
                case "Silver":
                    addDesc += "Quote includes Silver Package ";
                    return "Building.PackageCoverageInd_2";
                case "Gold":
                    addDesc += "Quote includes Gold Package ";
                    return "Building.PackageCoverageInd_3";
                case "Diamond":
                    addDesc += "Quote includes Diamond Package ";
                    return "Building.PackageCoverageInd_4";
                default:
                    if (handsFree) return "Building.PackageCoverageInd_1";
                    return "";
            }
        }

        /// <summary>
        /// Uses the same rental rule and unlisted-value fallback as GetPackage, but with no
        /// form-type check and only two outcomes. Basic or None give _1, and "Integrity Select"
        /// gives _2. Unlike GetPackage, it appends nothing to addDesc.
        /// </summary>
        private string GetPackageDP3(string Submitted)
        {
            if (ho.UsageType == "Rental")
            {
                if (Submitted != "None" && Submitted != "Basic")
                {
                    pqMessages += "Tenant Occupied dwellings must be quoted with the Basic package.\r\n";
                    package = "Basic";
                }
                return "Building.PackageCoverageInd_1";
            }
            switch (Submitted)
            {
                case "Basic":
                case "None":
                    return "Building.PackageCoverageInd_1";
                case "Integrity Select":
                    return "Building.PackageCoverageInd_2";
                default:
                    if (handsFree) return "Building.PackageCoverageInd_1";
                    return "";
            }
        }
    }
}
