/*
 * Fills in the second policy rating page of a web quoting site in three variants: MH, MDP and MH
 * family. Each variant reads quote data from fields of this partial class and from `ho`, and
 * writes it to the page through `browser` helpers keyed by element id. Any helper that returns
 * "NoPage" makes the method return "Closed Unexpectedly" at once. After filling, each method
 * either clicks Next (hands-free) or prompts the user, then polls until the deductible list
 * `ctl00_phContent_44H` is gone, checking for page errors along the way. The MDP and MH family
 * methods share one visited flag, and the MH family method rewrites `coverageE`, `allOtherPerils`,
 * `hurricaneDeductible` and `aopHurricane`, which the other two methods read.
 */
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed partial class Site_AmericanTraditions_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" when a helper reports "NoPage". Otherwise it returns an
        /// empty string, both after the page is left and after a hands-free error closes the
        /// browser, so callers must look at `result` and `valid` to tell those two cases apart.
        /// </summary>
        private string PolicyRatingPage2MH()
        {
            // The final infoBox argument is false for progress messages, and true only on the
            // messages that ask the user to act.
            this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating Page 2 MH", this.LogFileName, false);

            // The flag is set before any field is written, so a later call skips the whole filling
            // block even if this one returned early with "Closed Unexpectedly". On a re-entry only
            // the Next/prompt and wait steps run, and the values already on the page stay as they
            // are.
            if (!this.RatingPage2MHVisited)
            {
                this.RatingPage2MHVisited = true;

                // The field is tested before the page is queried, and `&&` short-circuits, so a
                // blank `coverageB` skips the element lookup entirely.
                if (!string.IsNullOrWhiteSpace(this.coverageB) && this.browser.TextBoxByIdExists("ctl00_phContent_03"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Other Structures", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_03", this.coverageB, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // There are three outcomes. With a description and the box present, the
                // description is written. With no description, "Other" is written. With a
                // description but no box, nothing is written.
                if (!string.IsNullOrWhiteSpace(this.unattachedStructureDescription) && this.browser.TextBoxByIdExists("ctl00_phContent_OtherStructures"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unattached Structure Description", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", this.unattachedStructureDescription, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (string.IsNullOrWhiteSpace(this.unattachedStructureDescription))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unattached Structure Description", this.LogFileName, false);
                    // This branch does not check that the box exists, and it passes no "Highlight"
                    // option, unlike the branch above.
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", "Other") == "NoPage") return "Closed Unexpectedly";
                }

                string CoverC = this.ho.CoverageC;

                // The Coverage C block runs only for form types whose text contains "MH" (an
                // ordinal, case-sensitive match). Inside it, `ho.CoverageCPercent` picks one of
                // three cases: the exact text "0% - Excluded", the exact text "Custom", or any
                // other non-blank value, which is treated as a percent.
                if (this.ho.FormType.Contains("MH"))
                {
                    if (!string.IsNullOrWhiteSpace(this.ho.CoverageCPercent))
                    {
                        if (this.ho.CoverageCPercent == "0% - Excluded")
                        {
                            // In the excluded case, nothing is written unless checkbox 04X exists.
                            // When it does, the box is ticked and the text "0%" goes into 04A.
                            if (this.browser.CheckBoxByIdExists("ctl00_phContent_04X"))
                            {
                                if (this.ho.CoverageCPercent == "0% - Excluded" && this.browser.CheckBoxByIdExists("ctl00_phContent_04X"))
                                {
                                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Exclude Personal Property", this.LogFileName, false);
                                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_04X", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                }

                                this.infoBox.Update(this.browser.SafehWnd(), "Set Coverage C Amount to 0%", this.LogFileName, false);
                                if (this.browser.TextBoxByIdSetValue("ctl00_phContent_04A", "0%", "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                        else if (this.ho.CoverageCPercent == "Custom")
                        {
                            // `coverageA` is the field on this class, while `CoverageC` is read
                            // from `ho`. Both pass through the same converter before the division
                            // below.
                            var CovA = CF.ConvertStringToDouble(this.coverageA);
                            var CovC = CF.ConvertStringToDouble(this.ho.CoverageC);
                            // For "Custom", CoverageC is divided by CoverageA as a percent and
                            // rounded. For example, CoverageC 25000 and CoverageA 100000 give 25%.
                            // A CoverageA of 0 makes a double division give Infinity or NaN, not an exception.
                            var Pct = Math.Round(CovC / CovA * 100);

                            this.infoBox.Update(this.browser.SafehWnd(), "Set Coverage C Amount", this.LogFileName, false);
                            // The rounded percent gets a "%" suffix, e.g. 25 becomes "25%".
                            // Math.Round(double) rounds midpoints to even, so CoverageC 12500 with
                            // CoverageA 100000 gives 12.5, which becomes "12%".
                            if (this.browser.TextBoxByIdSetValue("ctl00_phContent_04A", Pct.ToString() + "%", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            // The digits of the percent are divided by 100 to make a multiplier.
                            // For example, "50%" gives 0.5, and then 0.5 × CoverageA 80000 =
                            // 40000.
                            var UsePct = CF.GetNumbersOnly(this.ho.CoverageCPercent);

                            var PCt = CF.ConvertStringToDouble(UsePct) / 100;
                            var CovA = CF.ConvertStringToDouble(this.coverageA);

                            // The product is written as a plain amount with no "%" sign, so 04A
                            // holds an amount in this branch but a percent in the other two.
                            var CalArray = PCt * CovA;

                            this.infoBox.Update(this.browser.SafehWnd(), "Set Coverage C Amount", this.LogFileName, false);
                            // double.ToString uses the current culture and no rounding, so a
                            // fractional product keeps its decimals and culture-specific
                            // separators in the text written to 04A.
                            if (this.browser.TextBoxByIdSetValue("ctl00_phContent_04A", CalArray.ToString(), "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Liability", this.LogFileName, false);
                // Liability is set from the `coverageE` field with no existence check, so the
                // select list 06B must be on the page.
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_06B", this.coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";

                if (this.browser.SelectListByIdExists("ctl00_phContent_08B"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    // The select list takes the `coverageF` field, but the checkbox test below
                    // compares `ho.CoverageF`. The two values can differ.
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_08B", this.coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Any `ho.CoverageF` other than the exact text "$0" ticks 08A when it exists; "0",
                // "$0.00" and null all count as not "$0".
                if (this.ho.CoverageF != "$0" && this.browser.CheckBoxByIdExists("ctl00_phContent_08A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_08A", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Only the exact text "Full" ticks checkbox 30, and here its existence is not
                // checked first.
                if (this.ho.Sprinklers == "Full")
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Sprinklers", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The fire alarm credit is checked when a smoke alarm is present.
                if (this.ho.FireAlarm == "Smoke Alarm")
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Fire Alarm Credit", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30A", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Every value other than the exact text "None", including null and empty, ticks
                // the secured-community box 30C.
                if (this.gatedCommunity != "None")
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Secured Community / Building", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30C", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // ID theft is only ever unchecked here. When `IdentityTheft` is true, 40I is left
                // in whatever state the page already has.
                if (this.ho.IdentityTheft == false)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Unchecking ID Theft", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdUnCheck("ctl00_phContent_40I", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Limited Fungi / Mold coverage", this.LogFileName, false);
                // Fungi/mold and the AOP/hurricane deductible are set without existence checks.
                // The option string passed to each helper is a comma-separated list of flags.
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_56", this.fungusMold, "Highlight") == "NoPage") return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting NHR / HUR Deductible", this.LogFileName, false);
                // 44H is the same list whose presence keeps the wait loop below running.
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_44H", this.aopHurricane, "Highlight,NoRegEx,Verify") == "NoPage") return "Closed Unexpectedly";
            }

            // In hands-free mode Next is clicked straight away. Otherwise the user is prompted and
            // must click Next themselves, while the wait loop keeps watching the page.
            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Clicked Next", this.LogFileName, false);
                if (this.browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                // The wording of the prompt depends only on whether the digits taken from
                // `ho.CoverageB` come out as exactly "0".
                if (CF.GetNumbersOnly(this.ho.CoverageB) != "0")
                    this.infoBox.Update(this.browser.SafehWnd(), "Enter Unattached Structure description, verify Entries and Click Next", this.LogFileName, true);
                else
                    this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", this.LogFileName, true);
            }

            // Once the first non-ignored error set has been reported, HasError suppresses further
            // reports and zero quotes for the rest of this call, even if the page shows new
            // errors.
            var HasError = false;

            // The loop ends when 44H disappears (the page has moved on) or when the global
            // NextSite or CancelQuoting flag is set. Any of these exits leads to the "Page
            // Loading..." message below.
            while (this.browser.SelectListByIdExists("ctl00_phContent_44H") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);

                // Everything in the poll sits inside the try, including CreateZeroQuote and
                // browser.Close. An exception from any of them, such as from an element that goes
                // stale during a reload, is swallowed and the loop polls again.
                try
                {
                    var ErrorFromPage = new List<string>();

                    // Errors are read only when the browser is AutomateChrome, through its
                    // Selenium driver. With any other browser type the loop just waits for the
                    // page to change.
                    if (this.browser is CyviRix.Automation.AutomateChrome)
                    {
                        var Driver = ((CyviRix.Automation.AutomateChrome)this.browser)._driver;

                        // The XPath matches a `ul` whose class attribute equals exactly
                        // "pageErrors", so a list carrying extra classes is not found. Only the
                        // first match is read, and every `li` beneath it is collected.
                        var Errors = Driver.FindElements(OpenQA.Selenium.By.XPath("//ul[@class=\"pageErrors\"]"));

                        if (Errors.Count > 0)
                        {
                            var Errs = Errors[0];

                            var ErrLI = Errs.FindElements(OpenQA.Selenium.By.XPath(".//li"));

                            foreach (var LI in ErrLI)
                            {
                                ErrorFromPage.Add(LI.Text);
                            }

                            // When the single error is the D/E-limits message, it is ignored and
                            // HasError stays false. The next poll therefore reads the list again,
                            // and if a second error appears the whole set is reported.
                            if (ErrorFromPage.Count > 0 && HasError == false)
                            {
                                // Special case: ignore "coverage D and E limits can't be combined" error
                                if (ErrorFromPage.Count == 1 &&
                                    ErrorFromPage[0].Contains("If Limits are stated in Coverage D and E, these limits cannot be combined. The total amount of coverage for D/E is the stated limit for coverage E."))
                                {
                                }
                                else
                                {
                                    // Up to three messages are joined, each followed by a space. A
                                    // fourth message replaces the whole text and stops the loop.
                                    // For example, errors "A" and "B" give "A B ", while four
                                    // errors give "Multiple errors on page. Verify information.".
                                    var ErrorThisPage = "";
                                    var Counter = 0;

                                    foreach (var Err in ErrorFromPage)
                                    {
                                        Counter++;

                                        if (Counter <= 3)
                                            ErrorThisPage += Err + " ";
                                        else
                                        {
                                            ErrorThisPage = "Multiple errors on page. Verify information.";
                                            break;
                                        }
                                    }

                                    HasError = true;

                                    this.infoBox.Update(this.browser.SafehWnd(), ErrorThisPage, this.LogFileName, false);

                                    // In hands-free mode the error is recorded as a zero quote,
                                    // `result` becomes "Error", `valid` becomes false, the browser
                                    // is closed, and the method returns an empty string.
                                    if (this.handsFree == true)
                                    {
                                        this.CreateZeroQuote(ErrorThisPage);
                                        this.result = "Error";
                                        this.valid = false;

                                        this.browser.Close();
                                        return "";
                                    }
                                    else
                                    {
                                        // In manual mode a zero quote is also recorded, but the
                                        // loop keeps running. It ends when the user fixes the page
                                        // and leaves it, or closes the site.
                                        this.CreateZeroQuote(ErrorThisPage);
                                        this.infoBox.Update(this.browser.SafehWnd(), "Fix errors or Close site to continue with next quote", this.LogFileName, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // ignore UI errors during wait
                }
            }

            // This message is shown however the loop ended, including on NextSite or
            // CancelQuoting.
            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", this.LogFileName, false);

            return "";
        }

        /// <summary>
        /// The MDP variant computes a contents amount instead of a percent. It also sets a
        /// different set of discounts and the e-policy email, and leaves error handling to
        /// CheckForErrors. Unlike the MH variant, it writes no "Other" default when the description
        /// is blank.
        /// </summary>
        private string PolicyRatingPage2MDP()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating Page 2 MDP", this.LogFileName, false);

            // This flag is the same one PolicyRatingPage2MHFamily sets. Once either method has run
            // on this object, both skip their filling blocks.
            if (!this.RatingPage2MDPVisited)
            {
                this.RatingPage2MDPVisited = true;

                if (!string.IsNullOrWhiteSpace(this.coverageB) && this.browser.TextBoxByIdExists("ctl00_phContent_03"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Other Structures", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_03", this.coverageB, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(this.unattachedStructureDescription) && this.browser.TextBoxByIdExists("ctl00_phContent_OtherStructures"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unattached Structure Description", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", this.unattachedStructureDescription, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Non-MH form types keep `ho.CoverageC` exactly as it is written.
                string CoverC = this.ho.CoverageC;

                if (this.ho.FormType.Contains("MH"))
                {
                    // For MH form types, contents are Coverage C minus half of Coverage A, rounded
                    // half-to-even, with a floor of "0". For example, 60000 − round(100000 × .5) =
                    // 10000 gives "10000", and CoverageC 40000 gives −10000, which becomes "0". A
                    // Coverage A of 75001 halves to 37500.5, which rounds to 37500.
                    var CalCoverC = CF.ConvertStringToDouble(this.ho.CoverageC) - Math.Round(CF.ConvertStringToDouble(this.coverageA) * .5, 0);
                    if (CalCoverC > 0)
                        CoverC = CalCoverC.ToString();
                    else
                        CoverC = "0";
                }

                // The text box 04A takes priority. The percent list 04 is used only when 04A is
                // absent, and with neither present Coverage C is not set.
                if (this.browser.TextBoxByIdExists("ctl00_phContent_04A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Contents", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_04A", CoverC, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (this.browser.SelectListByIdExists("ctl00_phContent_04"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Coverage C Percent", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_04", this.coverageCPct, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Liability", this.LogFileName, false);
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_06B", this.coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // The exclusion box is ticked independently of the contents value written above.
                if (this.ho.CoverageCPercent == "0% - Excluded" && this.browser.CheckBoxByIdExists("ctl00_phContent_04X"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Exclude Personal Property", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_04X", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.SelectListByIdExists("ctl00_phContent_08B"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_08B", this.coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.CoverageF != "$0" && this.browser.CheckBoxByIdExists("ctl00_phContent_08A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_08A", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // In this variant the deductible is set before the discounts that follow, not at
                // the end of the block.
                this.infoBox.Update(this.browser.SafehWnd(), "Setting AOP / Hurricane Deductible", this.LogFileName, false);
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_44H", this.aopHurricane, "Highlight,NoRegEx,Verify") == "NoPage") return "Closed Unexpectedly";

                // Here sprinklers go into a select list 30 from the `sprinklers` field, whereas
                // the MH variant ticks a checkbox 30 when `ho.Sprinklers` is "Full".
                if (this.browser.SelectListByIdExists("ctl00_phContent_30", "NoRegEx"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Sprinklers", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_30", this.sprinklers, "NoRegEx,Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.SelectListByIdExists("ctl00_phContent_53B"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Occupancy Type", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_53B", this.occupied, "NoRegEx,Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Any fire-alarm text containing "Central Station" qualifies for the discount, and
                // the match is case-sensitive.
                if (this.ho.FireAlarm.Contains("Central Station") && this.browser.CheckBoxByIdExists("ctl00_phContent_37C"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Fire Alarm - Central Station Discount", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_37C", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Only the exact text "Yes" ticks the lapse box.
                if (this.ho.AnyLapses == "Yes" && this.browser.CheckBoxByIdExists("ctl00_phContent_50"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Checking No Prior Insurance or Lapse in Coverage", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_50", "Highlight,NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.Smokers == true && this.browser.CheckBoxByIdExists("ctl00_phContent_30J"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Checking Resident Smokers", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30J", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.IdentityTheft == true && this.browser.CheckBoxByIdExists("ctl00_phContent_40I"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Checking ID Theft", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_40I", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // All three conditions must hold for the e-policy box to be ticked and the address
                // written to both email fields. If EPolicy is true but the email is invalid or the
                // box is missing, neither branch runs and the box is left as it was.
                if (this.ho.EPolicy == true && CF.IsValidEMail(this.client.EmailAddress) == true && this.browser.CheckBoxByIdExists("ctl00_phContent_37M"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Keeping Electronic Policy Delivery checked", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Email Address", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", this.client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Email Address", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", this.client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (this.ho.EPolicy == false)
                {
                    // Unchecking does not first test that 37M exists.
                    this.infoBox.Update(this.browser.SafehWnd(), "Unchecking Electronic Policy Delivery", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdUnCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Clicked Next", this.LogFileName, false);
                if (this.browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                // The prompt is chosen from `ho.CoverageB` in the same way as in the MH variant.
                if (CF.GetNumbersOnly(this.ho.CoverageB) != "0")
                    this.infoBox.Update(this.browser.SafehWnd(), "Enter Unattached Structure description, verify Entries and Click Next", this.LogFileName, true);
                else
                    this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", this.LogFileName, true);
            }

            // The exit conditions are the same as in the MH variant. Page errors are handled by
            // CheckForErrors, and any exception it throws is swallowed so polling continues.
            while (this.browser.SelectListByIdExists("ctl00_phContent_44H") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    this.CheckForErrors();
                }
                catch { }
            }

            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", this.LogFileName, false);

            return "";
        }

        /// <summary>
        /// Shows the "Policy Rating Page 2 MDP" label and uses the MDP visited flag, so it and
        /// PolicyRatingPage2MDP fill the page at most once between them. It also rewrites several
        /// class fields that the other methods read.
        /// </summary>
        private string PolicyRatingPage2MHFamily()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating Page 2 MDP", this.LogFileName, false);

            if (!this.RatingPage2MDPVisited)
            {
                this.RatingPage2MDPVisited = true;

                if (!string.IsNullOrWhiteSpace(this.coverageB) && this.browser.TextBoxByIdExists("ctl00_phContent_03"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Other Structures", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_03", this.coverageB, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(this.unattachedStructureDescription) && this.browser.TextBoxByIdExists("ctl00_phContent_OtherStructures"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unattached Structure Description", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", this.unattachedStructureDescription, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (string.IsNullOrWhiteSpace(this.unattachedStructureDescription))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unattached Structure Description", this.LogFileName, false);
                    // Here the "Other" default passes the "Highlight" option, unlike the MH
                    // variant.
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", "Other", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                string CoverC = this.ho.CoverageC;

                if (this.ho.FormType.Contains("MH"))
                {
                    // This uses the same formula as the MDP variant, e.g. CoverageC 30000 and
                    // coverageA 80000 give 30000 − 40000 < 0, which becomes "0".
                    var CalCoverC = CF.ConvertStringToDouble(this.ho.CoverageC) - Math.Round(CF.ConvertStringToDouble(this.coverageA) * .5, 0);
                    if (CalCoverC > 0)
                        CoverC = CalCoverC.ToString();
                    else
                        CoverC = "0";
                }

                if (this.browser.TextBoxByIdExists("ctl00_phContent_04A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Contents", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_04A", CoverC, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (this.browser.SelectListByIdExists("ctl00_phContent_04"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Coverage C Percent", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_04", this.coverageCPct, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                var GetSelections = this.browser.SelectListByIdGetAllSelectionsReturnList("ctl00_phContent_06B");

                // The `coverageE` field is overwritten here and keeps its new value after this
                // call, so any later liability step that reads it will see this value.
                this.coverageE = this.GetCoverageEMH(this.ho.CoverageE, true);

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Liability", this.LogFileName, false);
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_06B", this.coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";

                if (this.ho.CoverageCPercent == "0% - Excluded" && this.browser.CheckBoxByIdExists("ctl00_phContent_04X"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Exclude Personal Property", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_04X", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.SelectListByIdExists("ctl00_phContent_08B"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_08B", this.coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.CoverageF != "$0" && this.browser.CheckBoxByIdExists("ctl00_phContent_08A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Medical", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_08A", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.CheckBoxByIdExists("ctl00_phContent_17"))
                {
                    if (this.ho.IncreaseReplacementCostOnDwelling || this.browser.SpanByIdGetText("ctl00_phContent_lbl_HomeReplacementCost") == "Replacement Cost Dwelling")
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", this.LogFileName, false);
                        if (this.browser.CheckBoxByIdCheck("ctl00_phContent_17", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (this.browser.CheckBoxByIdExists("ctl00_phContent_17"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_17", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Personal-property replacement cost needs the option to be on and the `coverageC`
                // field to be anything but the exact text "0". Checkbox 09 is not checked for
                // existence.
                if (this.ho.OptionalPersonalPropertyReplacementCost)
                {
                    if (this.coverageC != "0")
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Replacement Cost on Personal Effect", this.LogFileName, false);
                        if (this.browser.CheckBoxByIdCheck("ctl00_phContent_09", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // The threshold is inclusive, so a difference of exactly 50 years qualifies for
                // the over-50 box.
                if (CF.GetYearsDifferenceFromYear(CF.GetYearFromDate(this.client.DateOfBirth).ToString()) >= 50 && this.browser.CheckBoxByIdExists("ctl00_phContent_30E"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Over 50 Discount", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30E", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.Sprinklers == "Full" && this.browser.CheckBoxByIdExists("ctl00_phContent_30"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Sprinklers", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The credit applies when either the underwriting fire extinguisher is set or
                // `fireAlarm` is non-blank and not "None". For example, "Smoke Alarm" qualifies on
                // its own, while "None" qualifies only together with an extinguisher.
                if ((this.ho.underwriting.FireExtinguisher || (!string.IsNullOrWhiteSpace(this.fireAlarm) && this.fireAlarm != "None")) && this.browser.CheckBoxByIdExists("ctl00_phContent_30A"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Fire Alarm Credit", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_30A", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.ho.EquipmentBreakdown && this.browser.CheckBoxByIdExists("ctl00_phContent_40B"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Equipment Breakdown", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_40B", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Only the exact usage text "Rental" ticks box 31.
                if (this.ho.UsageType == "Rental" && this.browser.CheckBoxByIdExists("ctl00_phContent_31"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Rental", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_31", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.SelectListByIdExists("ctl00_phContent_RoofingMaterial"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Roofing Material", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_RoofingMaterial", this.roofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    // If the selected value reads "0" after the first attempt, and the request was
                    // "Composition Shingle" for a mobile home, the selection is retried with the
                    // text "Composite Shingle". Any other material is left as the first attempt
                    // set it.
                    if (this.browser.SelectListByIdGetSelectionValue("ctl00_phContent_RoofingMaterial") == "0")
                    {
                        if (this.roofMaterial == "Composition Shingle" && this.mobileHome)
                        {
                            if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_RoofingMaterial", "Composite Shingle", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }

                // Electronic policy delivery handling
                if (this.ho.EPolicy == true && CF.IsValidEMail(this.client.EmailAddress) == true && this.browser.CheckBoxByIdExists("ctl00_phContent_37M"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Keeping Electronic Policy Delivery checked", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Email Address", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", this.client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Email Address", this.LogFileName, false);
                    if (this.browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", this.client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (this.ho.EPolicy == false)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Unchecking Electronic Policy Delivery", this.LogFileName, false);
                    if (this.browser.CheckBoxByIdUnCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (this.browser.SelectListByIdExists("ctl00_phContent_56"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Limited Fungi / Mold coverage", this.LogFileName, false);
                    if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_56", this.fungusMold, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Age of Roof", this.LogFileName, false);
                // The roof year is written unconditionally, so text box RenovRoofingDate must
                // exist.
                if (this.browser.TextBoxByIdSetValue("ctl00_phContent_RenovRoofingDate", this.ho.UpdateRoofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // Prepare Hurricane/AOP deductible text
                this.allOtherPerils = "$1000";

                // "5%" and "10%" map to their own labels, and any other value, including null or
                // empty, falls back to the 2% label.
                if (this.ho.HurricaneDeductible == "5%")
                    this.hurricaneDeductible = "5% Hurricane Deductible";
                else if (this.ho.HurricaneDeductible == "10%")
                    this.hurricaneDeductible = "10% Hurricane Deductible";
                else
                    this.hurricaneDeductible = "2% Hurricane Deductible";

                // For example, `ho.HurricaneDeductible` "10%" gives "$1000 / 10% Hurricane
                // Deductible". The AOP part is always "$1000" in this method, and `aopHurricane`
                // keeps this value on the object afterwards.
                this.aopHurricane = this.allOtherPerils + " / " + this.hurricaneDeductible;

                this.infoBox.Update(this.browser.SafehWnd(), "Setting AOP / Hurricane Deductible", this.LogFileName, false);
                if (this.browser.SelectListByIdSetBySelection("ctl00_phContent_44H", this.aopHurricane, "Highlight,NoRegEx,Verify") == "NoPage") return "Closed Unexpectedly";
            }

            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Clicked Next", this.LogFileName, false);
                if (this.browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                if (CF.GetNumbersOnly(this.ho.CoverageB) != "0")
                    this.infoBox.Update(this.browser.SafehWnd(), "Enter Unattached Structure description, verify Entries and Click Next", this.LogFileName, true);
                else
                    this.infoBox.Update(this.browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", this.LogFileName, true);
            }

            // Unlike the MDP variant, CheckForErrors is not wrapped in try here, so an exception
            // it throws leaves this method.
            while (this.browser.SelectListByIdExists("ctl00_phContent_44H") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                this.CheckForErrors();
            }

            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", this.LogFileName, false);

            // The method returns an empty string once the loop ends, whether the page moved on or
            // a global flag stopped it.
            return "";
        }
    }
}
