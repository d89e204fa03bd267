/*
 * Drives three pages of an insurance quoting site through a browser automation wrapper: the
 * system-unavailable page, the error page and the endorsements page. It also derives coverage B, C
 * and D amounts from coverage A. Each page handler reports progress through infoBox. In handsFree
 * mode it records a zero quote and closes the browser; otherwise it hands control to the user and
 * polls one tick at a time until the page disappears or QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set. Endorsements sets endorsement options only on its first call,
 * guarded by EndorsementsVisited, then clicks a rate or continue button and loops, calling
 * CheckForError and Premium, until the endorsement page is gone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Both branches return an empty string, so the caller cannot tell from the return value
        /// whether the quote was abandoned or the user was asked to intervene.
        /// </summary>
        string SystemUnavailablePage()
        {
            infoBox.Update(browser.SafehWnd(), "System Unavailable Page", LogFileName, false);
            if (handsFree)
            {
                // The zero quote carries the site's own unavailability text, so the reason no
                // premium was produced is kept with the quote record.
                CreateZeroQuote("The system is currently unavailable. Please try again later or contact the Travelers Agency Administration at 866.889.0356 for assistance.");
                // valid and result are set before the browser closes, so the failure is already
                // recorded in this object's state when Close runs.
                valid = false;
                result = "Error";
                browser.Close();
            }
            else
            {
                // The loop condition below treats the presence of a "newPassword" text box as the
                // sign that this page is still showing, and it ends as soon as the user presses
                // Next Site or cancels quoting.
                infoBox.Update(browser.SafehWnd(), "Error on site, please resolve or close site to continue with next quote.", LogFileName, true);
                while (browser.TextBoxByIdExists("newPassword", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); //wait for Next Site pressed or window closed
            }
            return "";
        }

        /// <summary>
        /// ErrorPage works only when the browser is an AutomateChrome instance; for any other
        /// browser it just updates the info box and returns an empty string. The whole body is
        /// wrapped in a catch-all, so any Selenium exception also ends the method with an empty
        /// string.
        /// </summary>
        string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Errors Page", LogFileName, false);
            try
            {
                // The pattern match gives direct access to Selenium XPath queries, which the
                // generic browser wrapper calls elsewhere in this file do not use.
                if (browser is AutomateChrome acb)
                {
                    // Collects only critical rows; informational rows are added straight to
                    // pqMessages further down, and only in one case.
                    List<string> errors = new List<string>();
                    //list of errors
                    ReadOnlyCollection<IWebElement> problemlogTable = acb.FindElementsByXPath("//table[@id=\"problemlogTable\"]");
                    // FindElementsByXPath returns an empty collection when the table is absent
                    // rather than throwing, so the count check guards the indexing on the next
                    // line.
                    if (problemlogTable.Count > 0)
                    {
                        // Only the first matching table is read, even if the id occurs more than
                        // once.
                        IWebElement table = problemlogTable[0];
                        IReadOnlyCollection<IWebElement> messages = table.FindElements(By.XPath(".//tr"));
                        foreach (IWebElement msg in messages) //find all error messages in table
                        {
                            // FindElement throws when a row has no critical icon, and the empty
                            // catch turns that exception into "skip this row". Header or
                            // informational rows therefore drop out without an explicit test.
                            try //check for critical icon
                            {
                                // The image variable is unused; the call exists only so that it
                                // throws for non-critical rows.
                                IWebElement image = msg.FindElement(By.XPath(".//div[@class=\"criticalIcon\"]"));
                                // Each description gets its own trailing newline, so the later
                                // join can use an empty separator.
                                errors.Add(msg.FindElement(By.XPath(".//div[@class=\"problemLogErrorDesc\"]")).Text + "\n");}
                            catch { }
                        }
                    }

                    // A non-empty list is only possible when the table was found, so
                    // problemlogTable[0] is valid inside this branch.
                    if (errors.Count > 0) //display messages
                    {
                        IWebElement table = problemlogTable[0];
                        // pqMessages accumulates and may already hold text from earlier pages. For
                        // example, errors ["A\n", "B\n"] append "A\nB\n".
                        pqMessages = pqMessages + string.Join(string.Empty, errors);
                        // When the first critical row is the referral notice pointing at the
                        // messages below, the informational rows are appended after a blank line
                        // so that the notice is followed by its details.
                        if (errors[0].Contains("critical error referral has occurred, see messages below")) //avoid duplicate messages in "above" section
                        {
                            pqMessages = pqMessages + "\n";
                            // The same table rows are scanned a second time, now for the
                            // information icon instead of the critical icon.
                            IReadOnlyCollection<IWebElement> messages = table.FindElements(By.XPath(".//tr"));
                            foreach (IWebElement msg in messages) //find all warning messages in table
                            {
                                try //check for info icon
                                {
                                    // As in the first pass, a row without the icon throws here and
                                    // the empty catch skips it.
                                    IWebElement image = msg.FindElement(By.XPath(".//div[@class=\"informationIcon\"]"));
                                    pqMessages = pqMessages + msg.FindElement(By.XPath(".//div[@class=\"problemLogErrorDesc\"]")).Text + "\n";
                                }
                                catch { }
                            }
                        }

                        // The collected messages go in as the third argument so the zero quote
                        // shows the site's actual reasons.
                        CreateZeroQuote("Error getting quote, check messages for details.", "", pqMessages.ToString());

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing Travelers. . . ", LogFileName, false);
                            // The save-and-close link is clicked only if present and gets one tick
                            // to act before the window is closed.
                            if (browser.LinkByIdExists("utilitySaveAndClose")) { browser.LinkByIdClick("utilitySaveAndClose"); CF.WaitUsingTicks(1); } //save and close if present
                            browser.Close();
                        }
                        else
                        {
                            // The final true argument marks this info box message apart from the
                            // plain progress updates that pass false. The wait loop after this
                            // branch keeps running while the problem log table is displayed.
                            infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);
                        }

                        while (problemlogTable[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // This is the path when the table exists but has no critical rows, or when
                        // no table was found. The zero quote is created without site messages.
                        CreateZeroQuote("Error getting quote.");

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing Travelers. . . ", LogFileName, false);
                            if (browser.LinkByIdExists("utilitySaveAndClose")) { browser.LinkByIdClick("utilitySaveAndClose"); CF.WaitUsingTicks(1); } //save and close if present
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);
                        }

                        while (problemlogTable[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }
            // Every path ends here with an empty string, including the swallowed-exception path.
            return "";
        }

        /// <summary>
        /// Fills coverageB, coverageC and coverageD from coverageA and the percentages or amounts
        /// in ho, then raises each through its minimum helper. coverageC is computed first because,
        /// for non-HO-3 forms, the B and D minimums are based on coverageC.
        /// </summary>
        void SetCoverages()
        {
            // A percentage for C is used only when it is given, is not "Custom", and coverageA is
            // not "0". In every other case the raw ho.CoverageC amount is taken as is.
            if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && (coverageA != "0")) coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
            else coverageC = ho.CoverageC;

            if (ho.CoverageBPercent == "Custom")
            {
                // For a custom B, the entered amount is first turned into a percent of coverageA,
                // then passed through the same percent-to-amount helper used for the non-custom
                // case below.
                string CoverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                coverageB = CF.GetCoverageBFromPercent(coverageA, CoverageBPercent);
            }
            else
            {
                coverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent);
            }

            if (ho.CoverageDPercent == "Custom")
            {
                string CoverageDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                // The custom D percent is floored at 1. For example, an entered D amount that
                // yields "0%" becomes "1", so D is computed as 1 percent of coverageA.
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(CoverageDPercent)) < 1) CoverageDPercent = "1";
                coverageD = CF.GetCoverageDFromPercent(coverageA, CoverageDPercent);
            }
            else
            {
                // The same 1 percent floor applies to a non-custom D percent, passed here as "1%".
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageDPercent)) < 1) coverageD = CF.GetCoverageDFromPercent(coverageA, "1%");
                else coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
            }

            // HO-3 forms base all three minimums on coverageA. Other forms base the B and D
            // minimums on coverageC and leave coverageC as computed above.
            if (ho.FormType.Contains("HO-3"))
            {
                coverageB = GetMinimumCoverageB(coverageB, coverageA);
                coverageC = GetMinimumCoverageC(coverageC, coverageA);
                coverageD = GetMinimumCoverageD(coverageD, coverageA);
            }
            else
            {
                coverageB = GetMinimumCoverageB(coverageB, coverageC);
                coverageD = GetMinimumCoverageD(coverageD, coverageC);
            }
        }

        /// <summary>
        /// Returns "NoPage" only when the final rate or continue click finds no page. An
        /// endorsement step that finds no page returns an empty string instead, abandoning the
        /// remaining endorsements.
        /// </summary>
        string Endorsements()
        {
            infoBox.Update(browser.SafehWnd(), "Endorsements Page", LogFileName, false);

            // timeout makes the fallback button click in the wait loop happen at most once per
            // call.
            bool timeout;
            DateTime TimerDateTime;

            // The endorsement block runs once per quote, because the flag is set on entry. A later
            // call to this method skips straight to the rate button and the wait loop.
            if (!EndorsementsVisited)
            {
                EndorsementsVisited = true;
                string checkBoxId = "";

                //Additional Replacement Cost Protection
                checkBoxId = GetCheckBoxIDByText("Additional Replacement Cost Protection");
                // An empty id from GetCheckBoxIDByText means the endorsement is not listed, so it
                // is skipped. The CheckBoxByIdChecked test keeps an already-checked box from being
                // clicked again. This option is also excluded when the enhanced home package is
                // chosen and applies only when formType is "HOME".
                if (ho.IncreaseReplacementCostOnDwelling && !enhancedHomePackage && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId) && formType == "HOME")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Additional Replacement Cost Protection", LogFileName, false);
                    // A "NoPage" result means the page went away mid-step, so the method stops
                    // with an empty string.
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting Addl Replacement Cost Percent", LogFileName, false);
                    // The additional replacement cost percent is always set to "25 Percent".
                    if (browser.SelectListByIdSetBySelection("AddlReplacementCostPercent_1", "25 Percent", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    CF.WaitUsingTicks(1);
                }

                // Replacement Cost Contents
                checkBoxId = GetCheckBoxIDByText("Replacement Cost Contents");
                // Replacement cost contents is skipped when the enhanced home package is chosen or
                // the package is "Gold".
                if (ho.OptionalPersonalPropertyReplacementCost && !enhancedHomePackage && package != "Gold" && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost Contents", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                // Enhanced Home Package
                checkBoxId = GetCheckBoxIDByText("Enhanced Home Package");
                // Checking this box exposes water backup and sump pump fields, which are filled
                // before btnContinue is pressed.
                if (enhancedHomePackage && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Enhanced Home Package", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    CF.WaitUsingTicks(1);
                    //Water Backup Amount
                    if (string.IsNullOrWhiteSpace(waterBackupAmount)) waterBackupAmount = "5000";
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup Limit", LogFileName, false);
                    // The limit is matched partially against the numeric part of waterBackupAmount
                    // rather than against a full option text.
                    if (browser.SelectListByIdSetBySelectionPartialMatch("WaterBackupLimit_1", CF.GetNumbersOnly(waterBackupAmount), "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                    {
                        return "";
                    }
                    // Sump Pump
                    if (browser.RadioButtonByNameExists("DoYouHaveASumpPump"))
                    {
                        // The prompt's answer is used directly as the radio button value. Only "Y"
                        // leads to the sump pump backup question.
                        string dikBox = PromptForSumpPump();
                        infoBox.Update(browser.SafehWnd(), "Setting Sump Pump", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("DoYouHaveASumpPump", dikBox, "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                        {
                            return "";
                        }

                        // Sump Pump Backup
                        if (dikBox == "Y")
                        {
                            string dikBoxValue = PromptForSumpPumpBackup();
                            infoBox.Update(browser.SafehWnd(), "Setting Sump Pump Backup", LogFileName, false);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("SumpPumpBackup_1", dikBoxValue, "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                            {
                                return "";
                            }
                        }
                    }

                    // btnContinue confirms the package and its sub-fields once they are set.
                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                // Identity Fraud Coverage
                checkBoxId = GetCheckBoxIDByText("Identity Fraud Expense");
                // Identity fraud is checked whenever ho.IdentityTheft is set, regardless of
                // package.
                if (ho.IdentityTheft && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Identity Fraud Expense", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Personal Injury
                checkBoxId = GetCheckBoxIDByText("Personal Injury");
                // Personal injury is skipped when the enhanced home package is chosen.
                if (ho.PersonalInjuryCoverage && !enhancedHomePackage && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Personal Injury", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Loss Assessment Coverage
                checkBoxId = GetCheckBoxIDByText("Loss Assessment Coverage");
                // Unlike most steps, this one has no already-checked test and is driven by whether
                // lossAssessment holds a value. That value is then used as a partial match for the
                // limit.
                if (!string.IsNullOrWhiteSpace(checkBoxId) && !string.IsNullOrWhiteSpace(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Loss Assessment Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("Limit_1", lossAssessment, "Highlight", "FireJQChg") == "NoPage") { return ""; }

                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Unit-Owners Rental To Others
                checkBoxId = GetCheckBoxIDByText("Unit-Owners Rental To Others");
                // Rental-to-others is checked only for a "Rental" usage type, with no
                // already-checked test.
                if (!string.IsNullOrWhiteSpace(checkBoxId) && ho.UsageType == "Rental")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Unit-Owners Rental To Others", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    CF.WaitUsingTicks(1);
                }

                //Additional Building Ordinance or Law
                checkBoxId = GetCheckBoxIDByText("Building Ordinance Or Law Coverage - Increased Limits");
                // additionalLawOrdinance must match a percentage option exactly, because
                // SelectListByIdSetBySelection is used here rather than the partial-match variant.
                if (!string.IsNullOrWhiteSpace(checkBoxId) && !string.IsNullOrWhiteSpace(additionalLawOrdinance))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Building Ordinance or Law Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Total Coverage Precentage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("AdditionalCoveragePercentage_1", additionalLawOrdinance, "Highlight", "FireJQChg") == "NoPage") { return ""; }

                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Dwelling Under Construction Coverage
                checkBoxId = GetCheckBoxIDByText("Dwelling Under Construction Coverage");
                if (ho.UnderConstruction && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Dwelling Under Construction Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Earthquake
                checkBoxId = GetCheckBoxIDByText("Earthquake");
                // Earthquake applies when the digits of the deductible are anything other than
                // "0".
                if (CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0" && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Earthquake", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }


                    // The deductible option text is built from the digits. For example, "10%" with
                    // Masonry Veneer gives "10 Percent Eq - Include Mv".
                    string dikBoxEarthquake = CF.GetNumbersOnly(ho.EarthquakeDeductible) + " Percent Eq - ";
                    // The veneer types are read from ho.Construction, while reinforced concrete is
                    // compared against the construction field.
                    string dikBoxValueToUse = (ho.Construction == "Masonry Veneer" || ho.Construction == "Stone Veneer" || construction == "Reinforced Concrete") ? "Include Mv" : "Exclude Mv";

                    dikBoxEarthquake = dikBoxEarthquake + dikBoxValueToUse;

                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Deductible_1", dikBoxEarthquake, "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                    {
                        return "";
                    }


                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Incidental Farming Personal Liability
                checkBoxId = GetCheckBoxIDByText("Incidental Farming Personal Liability");
                // With farm animals flagged in underwriting, the farming description is always set
                // to "Farm Animals".
                if (ho.underwriting.FarmAnimals && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Incidental Farming Personal Liability", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting Description Of Farming", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("DescriptionOfFarming_1", "Farm Animals", "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                    {
                        return "";
                    }

                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Loss Assessment Earthquake
                if (!string.IsNullOrWhiteSpace(lossAssessment) && CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0")
                {
                    // This id is looked up only when both a loss assessment value and a non-zero
                    // earthquake deductible exist, and the box is checked without an
                    // already-checked test.
                    checkBoxId = GetCheckBoxIDByText("Loss Assessment Earthquake");
                    if (!string.IsNullOrWhiteSpace(checkBoxId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Loss Assessment Earthquake", LogFileName, false);
                        if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                    }
                }

                //Equipment Breakdown
                checkBoxId = GetCheckBoxIDByText("Equipment Breakdown Coverage");
                // Equipment breakdown needs no extra fields, so no continue click follows it.
                if (ho.EquipmentBreakdown && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Equipment Breakdown Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Water Backup
                checkBoxId = GetCheckBoxIDByText("Water Backup Of Sewers Or Drains");
                // Standalone water backup is skipped with the enhanced home package, which already
                // sets its own water backup limit.
                if (ho.WaterBackup && !enhancedHomePackage && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Water Backup of Sewers or Drains", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }

                    //Setting the Water Backup Amount
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup Limit", LogFileName, false);
                    // Same partial numeric match as in the package block; here waterBackupAmount
                    // was not given the 5000 default.
                    if (browser.SelectListByIdSetBySelectionPartialMatch("Limit_1", CF.GetNumbersOnly(waterBackupAmount), "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                    {
                        return "";
                    }

                    // Sump Pump

                    if (browser.RadioButtonByNameExists("DoYouHaveASumpPump"))
                    {
                        string dikBox = PromptForSumpPump();
                        infoBox.Update(browser.SafehWnd(), "Setting Sump Pump", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("DoYouHaveASumpPump", dikBox, "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                        {
                            return "";
                        }

                        // As in the package block, only a "Y" sump pump answer leads to the backup
                        // prompt.
                        if (dikBox == "Y")
                        {
                            string dikBoxValue = PromptForSumpPumpBackup();
                            // Sump Pump Backup
                            infoBox.Update(browser.SafehWnd(), "Setting Sump Pump Backup", LogFileName, false);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("SumpPumpBackup_1", dikBoxValue, "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple") == "NoPage")
                            {
                                return "";
                            }
                        }

                    }


                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }

                //Wind and Hail Exclusion
                checkBoxId = GetCheckBoxIDByText("Wind Or Hail Exclusion");
                // The exclusion is checked only when ho.WindHailDeductible is exactly "Excluded".
                if (ho.WindHailDeductible == "Excluded" && !string.IsNullOrWhiteSpace(checkBoxId) && !browser.CheckBoxByIdChecked(checkBoxId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Wind or Hail Exclusion", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(checkBoxId, "Highlight", "FireJQChg") == "NoPage") { return ""; }
                }
            }

            // In handsFree mode, the dynamic continue button is preferred when present, otherwise
            // Rate is clicked. A missing page is passed back to the caller as "NoPage".
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Endorsements page complete. Clicked Rate Button", LogFileName, false);

                if (browser.ButtonByIdExists("dynamicContinueButton"))
                {
                    if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.ButtonByIdClick("Rate", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }

                CF.WaitUsingTicks(1);
            }
            else
            {
                // In manual mode, nothing is clicked; the loop below waits for the user to rate.
                infoBox.Update(browser.SafehWnd(), "Endorsements page complete. Verify Entries and Click Rate", LogFileName, true);
            }

            timeout = false;
            // Marks the start of the window after which handsFree mode clicks the rate button
            // again once.
            TimerDateTime = DateTime.Now;

            // The "Personal Injury" or "Valuable Items" div text is taken as the sign that the
            // endorsement page is still showing.
            while ((browser.DivByTextExists("Personal Injury") || browser.DivByTextExists("Valuable Items")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                // After CF.ElapsedTime passes 15 without the page leaving, the same button choice
                // as above is clicked a single time.
                if (handsFree && CF.ElapsedTime(TimerDateTime) > 15 && !timeout)
                {
                    timeout = true;
                    infoBox.Update(browser.SafehWnd(), "Endorsements page complete. Clicked Continue Button", LogFileName, false);

                    if (browser.ButtonByIdExists("dynamicContinueButton"))
                    {
                        if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("Rate", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                    }
                }

                CF.WaitUsingTicks(1);
                // Checking for errors each tick lets an error page that appears during rating be
                // handled inside this wait.
                CheckForError();

                // Premium runs once a non-zero premium amount shows on the page, and
                // PremiumVisited keeps it from running again once it is set.
                if (CF.GetNumbersOnly(browser.DivByClassGetText("displayPremiumAmt")) != "0" && !PremiumVisited) Premium();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // Returning an empty string here means the page was left normally or the user moved on
            // or cancelled.
            return "";
        }
    }
}
