/*
 * Automates a homeowners quote on the carrier's web site through a browser wrapper. Coverages2
 * fills the coverages page once per quote: it optionally runs the RCE, takes Coverage A from the
 * site or the RCE, sets deductibles and optional coverages, rerates, and then reads the quote id
 * and annual premium. FinalRate moves past the final rate page and polls CheckForMessages. The
 * page checkers look for dialogs, alerts and modals, record a zero quote when the risk is refused,
 * and set result. In hands-free mode they then log out and close the site; otherwise they wait for
 * the user. The shared fields coverageA, coverageC, pqMessages, result and handsFree carry values
 * between these methods.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" on every path. Any browser action that reports "NoPage" ends the method at
        /// once. Real outcomes go out through PQ, result, pqMessages and the shared coverage
        /// fields.
        /// </summary>
        private string Coverages2()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            string siteCoverageA, strSelectListId, qrWaterBackup;
            // The three index values stay 0 when neither the RCE branch nor the HO3 branch
            // computes them. They are still passed to the select-list setters below.
            int qrOtherStructures = 0, qrPersonalProperty = 0, qrLossOfUse = 0;

            if (CoveragesVisited is false)
            {
                // The flag is set before any page work. A later call therefore skips all filling
                // and goes straight to reading the premium.
                CoveragesVisited = true;

                // The site can demand the RCE on its own. When this notice is shown, the RCE runs
                // even if ho.RCE is false.
                var rceRequired = browser.DivByTextExists("Due to the size of your home, we require that you open the Customize Replacement Cost link and verify the attributes of the property are properly represented. Thank You");
                if (ho.RCE | rceRequired)
                {
                    try
                    {
                        if (browser.LabelByTextExists("Customize Replacement Cost"))
                        {
                            // A non-blank stored amount is rounded and used as Coverage A
                            // directly. The estimator is only driven in the browser when this
                            // comes back blank.
                            var rceAmounts = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                            if (String.IsNullOrWhiteSpace(rceAmounts))
                            {
                                // Clears any value left from an earlier quote, so the check after
                                // the estimator sees only what this run sets.
                                QRGlobals.RCEValue = "";
                                infoBox.Update(browser.SafehWnd(), "Clicked Replacement Cost Estimator", LogFileName);
                                CF.WaitUsingTicks(1);
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                CF.WaitUsingTicks(2);
                                // The estimator object is disposed by the using block. Its errors
                                // are logged to both logs and not rethrown, so filling continues
                                // with whatever coverageA already held.
                                using (var rce = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                                {
                                    try
                                    {
                                        rce.StartRCE();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                                    }
                                }
                                // Coverage A changes only if the estimator produced a value.
                                // Otherwise the earlier coverageA stands.
                                if (!String.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                                    coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                            }
                            else
                            {
                                // Rounds the stored RCE amount up to a multiple of 1000.
                                coverageA = CF.RoundUp(rceAmounts, 1000);
                            }
                            // Removes currency formatting, so "$235,000" becomes "235000" before
                            // it is typed into the Dwelling box.
                            if (!String.IsNullOrWhiteSpace(coverageA))
                                coverageA = coverageA.Replace("$", "").Replace(",", "");

                            // After the estimator, the site offers one of two buttons to get back
                            // to coverages. Whichever is present is clicked, followed by a
                            // five-tick wait.
                            if (browser.ButtonByIdExists("rateMSB"))
                            {
                                if (browser.ButtonByIdClick("rateMSB", "NoRegEx", "Highlight") == "NoPage") return "";
                                CF.WaitUsingTicks(5);
                            }
                            else if (browser.ButtonByValueExists("MSB Done - Return to Coverages"))
                            {
                                if (browser.ButtonByValueClick("MSB Done - Return to Coverages", "NoRegEx", "Highlight") == "NoPage") return "";
                                CF.WaitUsingTicks(5);
                            }

                            // The Dwelling value now shown on the site, not coverageA, is the
                            // basis for the Other Structures, Personal Property and Loss of Use
                            // indexes.
                            siteCoverageA = GetSiteCalculateCoverageA();
                            qrOtherStructures = GetCoverageBByIndex(siteCoverageA);
                            qrPersonalProperty = GetCoverageCByIndex(siteCoverageA);
                            qrLossOfUse = GetCoverageDByIndex(siteCoverageA);

                            // Adds the site's notice to the messages only when the RCE was forced
                            // by the site rather than requested in ho.
                            if (!ho.RCE & rceRequired)
                                pqMessages += "RCE was required to be run in order to get a quote:" + Environment.NewLine + @"""Due to the size of your home, we require that you open the Customize Replacement Cost link and verify the attributes of the property are properly represented. Thank You""" + Environment.NewLine;
                        }
                        else
                        {
                            pqMessages += "Link to run the RCE not available." + Environment.NewLine;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure in the RCE path is logged and swallowed. Filling then
                        // continues with whatever coverage values were reached.
                        Logging.writeLog("Error trying to run the RCE - " + e.Message, LogFileName);
                    }
                }
                else
                {
                    // For HO3 without the RCE, the site's own Coverage A is adopted. A reader
                    // result of "0" means it found nothing, and then coverageA and the indexes
                    // stay unchanged.
                    if (HO3)
                    {
                        siteCoverageA = GetSiteCalculateCoverageA();
                        if (siteCoverageA != "0")
                        {
                            coverageA = siteCoverageA;
                            // Adds a note to addDesc that the site changed Coverage A.
                            addDesc += "Coverage A modified by site, verify when opening quote.";
                            CompareAOPtoWind(siteCoverageA);


                            qrOtherStructures = GetCoverageBByIndex(coverageA);
                            qrPersonalProperty = GetCoverageCByIndex(coverageA);
                            qrLossOfUse = GetCoverageDByIndex(coverageA);
                        }
                    }
                }
                /*
                    Site Calculated Coverage C
                 */
                if (HO6 && ho.State.Contains("FL"))
                {
                    // Reuses siteCoverageA to hold the site's Personal Property value. coverageC
                    // is only ever raised: with coverageC 40000 and a site value of 50000 it
                    // becomes 50000, but a site value of 30000 leaves 40000.
                    siteCoverageA = GetSiteCalculateCoverageC();
                    if (siteCoverageA != "0" && CF.ConvertStringToDouble(coverageC) < CF.ConvertStringToDouble(siteCoverageA))
                        coverageC = siteCoverageA;
                }

                CF.WaitUsingTicks(3);
                // Each field from here on is found by its label. A blank id means the field is
                // absent and the step is skipped, so every field is optional.
                strSelectListId = GetSelectListNameByLabel("Deductible");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, aopDeductible, "NoRegEx", "Change", "Highlight", "DispatchChange") == "NoPage") return "";
                }
                strSelectListId = GetTextBoxIdByLabel("Dwelling");
                // HO3 quotes never type the Dwelling amount, because their Coverage A was taken
                // from the site above.
                if (!string.IsNullOrWhiteSpace(strSelectListId) && !HO3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling", LogFileName);
                    if (browser.TextBoxByIdSetValue(strSelectListId, coverageA, "NoRegEx", "Change", "Highlight", "DispatchChange") == "NoPage") return "";
                }
                strSelectListId = GetSelectListIdByLabel("Other Structures");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    // Other Structures, Personal Property and Loss of Use are chosen by index
                    // rather than by text. Their setter results are not checked for "NoPage".
                    SelectListByLabelSetByIndex("Other Structures", qrOtherStructures);
                }

                strSelectListId = GetSelectListNameByLabel("Personal Property");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    SelectListByLabelSetByIndex("Personal Property", qrPersonalProperty);
                }
                else if (!string.IsNullOrWhiteSpace(strSelectListId = GetTextBoxIdByLabel("Personal Property")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByIdSetValue(strSelectListId, coverageC, "NoRegEx", "Change", "Highlight", "DispatchChange") == "NoPage") return "";
                }

                strSelectListId = GetSelectListIdByLabel("Loss of Use");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                    SelectListByLabelSetByIndex("Loss of Use", qrLossOfUse);
                }

                strSelectListId = GetSelectListNameByLabel("Liability");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov E - Personal Liability", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, coverageE, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Medical Payments");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov F - Medical Payments", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, coverageF, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Actual Cash Value or Replacement");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, replacementCost, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Wind/Hail Deductible");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                    // The wind/hail option is picked by partial text match, unlike the exact
                    // matches used for the other deductibles.
                    if (browser.SelectListByNameSetBySelectionPartialMatch(strSelectListId, windHailDeductible, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Hurricane Deductible");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, hurricaneDeductible, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                // Whenever this select list exists, the dwelling perils choice is fixed to
                // "Special Covg", regardless of ho.
                strSelectListId = GetSelectListNameByLabel("Coverage A ");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling) Perils", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, "Special Covg", "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }

                CF.WaitUsingTicks(2);
                // The optional-coverage section is clicked before the optional fields are looked
                // up by label.
                if (browser.SpanByTextClick("Additional Optional Coverages", "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                strSelectListId = GetSelectListNameByLabel("Identity Theft");
                if (ho.IdentityTheft && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                    // Identity theft is always set to the 25000 option when ho asks for it.
                    if (browser.SelectListByNameSetBySelection(strSelectListId, "25000", "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                // Earthquake is attempted only when earthquakeCheckBoxLabel has been filled in
                // elsewhere in the class.
                if (!string.IsNullOrWhiteSpace(earthquakeCheckBoxLabel))
                {
                    strSelectListId = GetCheckboxIdByLabel(earthquakeCheckBoxLabel);
                    if (!string.IsNullOrWhiteSpace(strSelectListId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName);
                        if (browser.CheckBoxByIdCheck(strSelectListId, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                    }
                }
                strSelectListId = GetSelectListNameByLabel("Loss Assessment");
                if ((!string.IsNullOrWhiteSpace(lossAssessment)) && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, lossAssessment, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Water and Sewer Backup");
                if (ho.WaterBackup && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    // GetWaterBackup turns ho.WaterBackupAmount into the option text that is
                    // selected.
                    qrWaterBackup = GetWaterBackup(ho.WaterBackupAmount);
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, qrWaterBackup, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Building Ordinance & Law");
                if ((!string.IsNullOrWhiteSpace(lawOrdinance)) && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Ordinance & Law", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, lawOrdinance, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                // The same label is tried as a checkbox after the select list above. It is checked
                // when the digits of ho.AdditionalLawOrdinance are anything other than "0".
                strSelectListId = GetCheckboxIdByLabel("Building Ordinance & Law");
                if (CF.GetNumbersOnly(ho.AdditionalLawOrdinance) != "0" && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Ordinance & Law", LogFileName);
                    if (browser.CheckBoxByIdCheck(strSelectListId, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                strSelectListId = GetSelectListNameByLabel("Dwelling - Extended Replacement");
                if ((!string.IsNullOrWhiteSpace(increasedReplacementCost)) && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling - Extended Replacement", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, increasedReplacementCost, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }

                strSelectListId = GetSelectListNameByLabel("Additional Water Damage Coverage");
                if (ho.WaterDamageFoundation && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Coverage", LogFileName);
                    // The Foundation Coverage checkbox is looked up inline by its own label, but
                    // only when the water damage select list was found.
                    if (browser.CheckBoxByIdCheck(GetCheckboxIdByLabel("Foundation Coverage"), "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Water Damage Coverage", LogFileName);
                    if (browser.SelectListByNameSetBySelection(strSelectListId, "COVERAGE", "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }

                // Prefers the "Dog Liability" checkbox and falls back to "Animal Liability".
                if (string.IsNullOrWhiteSpace(strSelectListId = GetCheckboxIdByLabel("Dog Liability"))) strSelectListId = GetCheckboxIdByLabel("Animal Liability");
                if (!string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                    // Brings the checkbox in line with ho.DogLiability both ways. It is checked if
                    // wanted and clear, unchecked if unwanted and set, and left alone when it
                    // already matches.
                    if (ho.DogLiability && !browser.CheckBoxByIdChecked(strSelectListId))
                    {
                        if (browser.CheckBoxByIdCheck(strSelectListId, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                    }
                    else if (!ho.DogLiability && browser.CheckBoxByIdChecked(strSelectListId))
                    {
                        if (browser.CheckBoxByIdUnCheck(strSelectListId, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                    }
                }

                strSelectListId = GetCheckboxIdByLabel("Personal Injury");
                if (ho.PersonalInjuryCoverage && !string.IsNullOrWhiteSpace(strSelectListId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                    if (browser.CheckBoxByIdCheck(strSelectListId, "NoRegEx", "Change", "Highlight") == "NoPage") return "";
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Rerate the Quote", LogFileName);
                // Rerates the quote and then calls GetCurrentCoverages. The loop below waits until
                // the loading modal is gone or the user skips or cancels.
                if (browser.ButtonByIdClick("recalcBtn", "Highlight", "NoRegEx", "RealClick") == "NoPage") return "";
                CF.WaitUsingTicks(2);
                GetCurrentCoverages();

                //have to wait for page load to complete
                while (browser.DivByIdExists("pageLoadingModal") && browser.DivByIdIsVisible("pageLoadingModal") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
            string premium = "", discount = "", quoteId = "";
            // Only the side effects of CheckForError matter here. Its return value is not used,
            // and premium reading proceeds either way.
            CheckForError();
            try
            {
                // The quote id and premium are read only through the Chrome wrapper. With any
                // other browser the premium stays blank and no quote is created.
                if (browser is AutomateChrome acBrowser)
                {
                    try
                    {
                        var quoteDiv = acBrowser.FindElementByText("div", "Quote Number", "UseRegEx");
                        // Keeps everything after the first 14 characters of the div text as the
                        // quote id. A shorter text throws, and the error is only logged.
                        quoteId = quoteDiv.Text.Substring(14);
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error finding Quote id. " + e.Message, LogFileName);
                    }
                    try
                    {
                        // The descendant search returns nested divs. The first div containing
                        // "/year" is passed over, and the premium comes from the second.
                        bool parenth = false;
                        var selectedCovgDiv = acBrowser.FindElementById("div", "selectedCovg");
                        var targetElements = selectedCovgDiv.FindElements(By.XPath(".//div"));
                        foreach (var targetElement in targetElements)
                        {
                            try
                            {
                                if (targetElement.Text.Contains("/year"))
                                {
                                    if (parenth)
                                    {
                                        // Takes the 10 characters before "/year" plus "/year"
                                        // itself, then keeps only digits and the dot. For "Total
                                        // $1,234.56/year" the window is " $1,234.56/year", which
                                        // gives "1234.56". If "/year" sits in the first 10
                                        // characters, Substring throws and that div is skipped.
                                        premium = CF.GetNumbersAndDecimalOnly(targetElement.Text.Substring(targetElement.Text.IndexOf("/year") - 10, 15));
                                        break;
                                    }
                                    else
                                        parenth = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // With no premium read, nothing is recorded, and the method only waits and
                // returns.
                if (!string.IsNullOrWhiteSpace(premium))
                {
                    PQ.PolicyId = quoteId;
                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(premium);
                    if (premium.Contains("?") && !string.IsNullOrWhiteSpace(discount))
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote(discount);
                            result = "Risk Ineligible";
                            LogoutAndCloseSite();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Fix errors or Close Stillwater site to continue with next quote", LogFileName, true);
                            CreateZeroQuote(discount);
                        }
                    }
                    else
                    {
                        // Hands-free mode records the quote, stores the premium as result and
                        // closes the site. Interactive mode records the quote after prompting and
                        // leaves the site open for the user.
                        if (handsFree)
                        {
                            CreateQuote();
                            result = premium;
                            LogoutAndCloseSite();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                            CreateQuote();
                            infoBox.Update(browser.SafehWnd(), "Close Stillwater site to continue with next quote", LogFileName, true);
                        }
                    }
                }
                //wait for the page to load from adding the entry
                while ((browser.SelectListByNameExists("HomeLineBusiness.Coverages[0].Rate") || browser.SelectListByNameExists("HomeLineBusiness.PrimaryCoverages[0].Rate")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    // Polls once per tick while either rate select list is still on the page,
                    // meaning the entry has not finished loading, unless the user skips or
                    // cancels.
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Getting Premium - " + e.Message, LogFileName);
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Returns "" on every path. It ends early when CheckForMessages reports a refused risk.
        /// </summary>
        private string FinalRate()
        {
            infoBox.Update(browser.SafehWnd(), "Final Rate Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Final Rate Page Complete.  Clicked Next", LogFileName);
                // In hands-free mode Next is clicked without waiting. The loop below then watches
                // for the page to change.
                if (browser.ButtonByNameClick("next_but", "Highlight", "NoWait") == "NoPage") return "";

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Final Rate Page Completed.  Verify Rate and Click Next", LogFileName, true);
            }
            try
            {
                //wait for the page to finish loading
                while (browser.ImageByNameExists("view_but0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // The result is kept in the shared valid field. When it is false, a zero quote
                    // has already been recorded, so the method stops waiting.
                    valid = CheckForMessages();
                    if (valid == false)
                    {
                        return "";
                    }
                }
            }
            catch
            {
                //ignore
            }
            // Reached after the view_but0 image disappears, after the user skips or cancels, or
            // after an exception in the loop that was ignored.
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName);
            return "";
        }

        /// <summary>
        /// Returns "" when the user answers No. On Yes, it shows a modal entry form near the
        /// coordinates from SetCoordinates and keeps only digits, so "123-45-6789" becomes
        /// "123456789".
        /// </summary>
        private string PromptForSSN()
        {
            infoBox.Update(browser.SafehWnd(), "Please select if you want to enter SSN", LogFileName, true);
            if (MessageBox.Show("Client's Social Security Number may be required to quote, would you like to enter it?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                infoBox.Update(browser.SafehWnd(), "Social Security Number", LogFileName, true);
                SetCoordinates();
                // The form is kept in the TB field, and its entry box is read after ShowDialog
                // returns.
                TB = new FormTextBox(xCoordinate, yCoordinate);
                TB.txtMessage.Text = "Social Security Number is required to quote:" + Environment.NewLine + "Enter only digits or '123-45-6789' format.";
                TB.TopMost = true;
                TB.ShowDialog();
                return CF.GetNumbersOnly(TB.txtEntry.Text);
            }
            else return "";
        }
        /// <summary>
        /// Gets the site calculate Coverage A
        /// </summary>
        /// <returns></returns>
        private string GetSiteCalculateCoverageA()
        {
            // Goes three ancestor levels up from the Dwelling label and reads the first input
            // below that point. Any failure, including no input or a non-Chrome browser, ends in a
            // log entry and "0", which callers treat as not found.
            try
            {
                if (browser is AutomateChrome acBrowser)
                {
                    try
                    {
                        var label = acBrowser.FindElementByText("label", "Dwelling");
                        var parent = acBrowser.Parent(label, 3);
                        var targetElements = parent.FindElements(By.XPath(".//input"));
                        return CF.GetNumbersOnly(targetElements[0].GetAttribute("value"));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting the site's calculated Coverage A - " + e.Message, LogFileName);
                return "0";
            }
            Logging.writeLog("Error getting the site's calculated Coverage A", LogFileName);
            return "0";
        }

        /// <summary>
        /// Gets the site calculate Coverage B
        /// </summary>
        /// <returns></returns>
        private string GetSiteCoverageB()
        {
            // Same pattern as the Coverage A reader, but it climbs only two levels from the Other
            // Structures label. Failures return "0".
            try
            {
                if (browser is AutomateChrome acBrowser)
                {
                    try
                    {
                        var label = acBrowser.FindElementByText("label", "Other Structures");
                        var parent = acBrowser.Parent(label, 2);
                        var targetElements = parent.FindElements(By.XPath(".//input"));
                        return CF.GetNumbersOnly(targetElements[0].GetAttribute("value"));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting the site's calculated Coverage B - " + e.Message, LogFileName);
                return "0";
            }
            Logging.writeLog("Error getting the site's calculated Coverage B", LogFileName);
            return "0";
        }

        /// <summary>
        /// Gets the site calculate Coverage D
        /// </summary>
        /// <returns></returns>
        private string GetSiteCoverageD()
        {
            // Climbs two levels from the Loss of Use label and returns the digits of the first
            // input, or "0" after logging a failure.
            try
            {
                if (browser is AutomateChrome acBrowser)
                {
                    try
                    {
                        var label = acBrowser.FindElementByText("label", "Loss of Use");
                        var parent = acBrowser.Parent(label, 2);
                        var targetElements = parent.FindElements(By.XPath(".//input"));
                        return CF.GetNumbersOnly(targetElements[0].GetAttribute("value"));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting the site's calculated Coverage D - " + e.Message, LogFileName);
                return "0";
            }
            Logging.writeLog("Error getting the site's calculated Coverage D", LogFileName);
            return "0";
        }

        /// <summary>
        /// Gets the site calculate Coverage C
        /// </summary>
        /// <returns></returns>
        private string GetSiteCalculateCoverageC()
        {
            // Climbs two levels from the Personal Property label. The HO6 Florida step treats a
            // "0" result as no site value.
            try
            {
                if (browser is AutomateChrome acBrowser)
                {
                    try
                    {
                        var label = acBrowser.FindElementByText("label", "Personal Property");
                        var parent = acBrowser.Parent(label, 2);
                        var targetElements = parent.FindElements(By.XPath(".//input"));
                        return CF.GetNumbersOnly(targetElements[0].GetAttribute("value"));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting the site's calculated Coverage C - " + e.Message, LogFileName);
                return "0";
            }
            Logging.writeLog("Error getting the site's calculated Coverage C", LogFileName);
            return "0";
        }

        /// <summary>
        /// Returns the site's Square Footage when it is larger than the given one, otherwise the given one
        /// </summary>
        /// <returns></returns>
        private string CheckSitesSquareFeet(string qrSqFt)
        {
            // Compares the two values as integers and returns the larger string unchanged. With
            // "1800" given and "2100" on the site, it returns "2100".
            var siteSqFt = browser.TextBoxByNameGetValue("squareFootage");
            return CF.ConvertStringToInteger(siteSqFt) > CF.ConvertStringToInteger(qrSqFt) ? siteSqFt : qrSqFt;
        }

        /// <summary>
        /// Returns true when there is no dialog, its text is empty, or it is an underwriting or
        /// credit review notice. Returns false after any other dialog has been recorded as an
        /// ineligible quote.
        /// </summary>
        private bool CheckForMessages()
        {
            if (browser.DialogBoxExist("Message from webpage"))
            {
                // The dialog text is read using the current page title. A dialog with blank text
                // falls through to the final return true and is not closed.
                var text = browser.GetDialogText(browser.Title);
                if (!string.IsNullOrWhiteSpace(text))
                {
                    const string submitUnderwriting = "must be submitted to underwriting";
                    const string submittedUnderwriting = "documentation has been submitted to underwriting";
                    if (text.Contains(submitUnderwriting) || text.Contains(submittedUnderwriting))
                    {
                        infoBox.Update(browser.SafehWnd(), "Underwiting approval / documentation needed", LogFileName);
                        // An underwriting notice is added only once. If pqMessages already
                        // contains the same text, it is not appended again.
                        if (string.IsNullOrWhiteSpace(pqMessages))
                        {
                            pqMessages = text + "\r\n";
                        }
                        else if (!pqMessages.Contains(text))
                        {
                            pqMessages += text + "\r\n";
                        }
                        infoBox.Update(browser.SafehWnd(), "Closing Dialog Box", LogFileName);
                        CF.WaitUsingTicks(1);
                        browser.CloseDialogNoTitle();
                        return true;
                    }
                    // This notice does not stop the quote. Once it has been handled, the method
                    // returns true.
                    if (text.Contains("we shall review your credit report"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing Dialog Box", LogFileName);
                            browser.CloseDialogNoTitle();
                        }
                        else { 
                            // In interactive mode the credit notice stays open for the user to
                            // answer. The method still returns true, so waiting continues.
                            infoBox.Update(browser.SafehWnd(), "Click OK if you have Insured's credit permission or Cancel", LogFileName, true);

                        }
                        return true;


                    }
                    // Any other dialog text is treated as a refusal, and that text becomes the
                    // zero-quote reason.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Risk Ineligible - Closing Dialog Box", LogFileName);
                        browser.CloseDialogNoTitle();
                        CreateZeroQuote(text);
                        result = "Risk Ineligible";
                        LogoutAndCloseSite();
                        return false;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Risk Ineligible.  Close Stillwater to continue with next quote", LogFileName, true);
                        CreateZeroQuote(text);
                        // Waits while the browser is still on the carrier's site and the user has
                        // neither skipped nor cancelled.
                        while (browser.GETURL().Contains("stillwaterinsurance.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This is meant to detect new pop-up messages that tell us there is a problem on the current page
        /// </summary>
        /// <returns></returns>
        private bool CheckForError()
        {
            // Falls back to the coverage error span when no alert box text is found.
            string error = browser.DivByClassGetText("alert-box alert");
            if (string.IsNullOrWhiteSpace(error))
                error = browser.SpanByIdAndByIndexGetText("HomeLineBusiness.Coverages1.SelectedCoverage.errors", 0);
            // The two exempted notices do not stop the quote. The else branch appends them to
            // pqMessages and returns true.
            if (!string.IsNullOrWhiteSpace(error) && !(error.Contains("Additional discounts may be available") || error.Contains("After issuance of the policy")))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Error Getting Premium", LogFileName);
                    browser.CloseDialogNoTitle();
                    CreateZeroQuote(error);
                    result = "Risk Ineligible";
                    LogoutAndCloseSite();
                    return false;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Error Getting Premium. Close Stillwater to continue with next quote", LogFileName, true);
                    CreateZeroQuote(error);
                    // Waits until the alert clears or turns into the discount notice, or until the
                    // user leaves the site, skips or cancels. Every exit from this branch returns
                    // false.
                    while (browser.GETURL().Contains("stillwaterinsurance.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        error = browser.DivByClassGetText("alert-box alert");
                        if (string.IsNullOrWhiteSpace(error) || error.Contains("Additional discounts may be available"))
                            return false;
                    }
                    return false;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(error))
                {
                    pqMessages += error + "\r\n";
                }
                return true;
            }
        }

        private void CheckForInvalidAddress()
        {
            // Acts only while the invalid-address modal is visible. Every exception inside is
            // swallowed, so the caller continues as if nothing was found.
            if (browser.DivByIdExists("invalidAddressModal") && browser.DivByIdIsVisible("invalidAddressModal"))
            {
                try
                {
                    if (browser is AutomateChrome acBrowser)
                    {
                        try
                        {
                            var targetElement = acBrowser.FindElementById("div", "invalidAddressModal");
                            // If the invalid-address div itself is not displayed, the quick-quote
                            // modal is checked for the same message.
                            if (!targetElement.Displayed) targetElement = acBrowser.FindElementById("div", "quickQuoteModal");
                            if (targetElement.Displayed && targetElement.Text.Contains("Address not located"))
                            {
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk Ineligible", LogFileName);
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote("Address not located");
                                    result = "Risk Ineligible";
                                    LogoutAndCloseSite();
                                    return;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Address not located. Resolve issue or Close Stillwater to continue with next quote", LogFileName, true);
                                    CreateZeroQuote("Address not located");
                                    // Waits until the personal details section becomes visible
                                    // again, the URL is blank, or the user skips or cancels.
                                    while (!string.IsNullOrWhiteSpace(browser.GETURL()) && !browser.DivByIdIsVisible("personalDetailsContent") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true only when the zone-closure or does-not-qualify message was found and a zero
        /// quote was recorded. It returns false otherwise, including after any exception.
        /// </summary>
        private bool CheckForZipClosure()
        {
            if (browser.DivByIdExists("policyTypeMsgModalAgent") && browser.DivByIdIsVisible("policyTypeMsgModalAgent"))
            {
                try
                {
                    if (browser is AutomateChrome acBrowser)
                    {
                        try
                        {
                            var targetElement = acBrowser.FindElementById("div", "policyTypeMsgModalAgent");
                            if (targetElement.Text.Contains("We are not currently accepting business in this area.") || targetElement.Text.Contains("does not qualify"))
                            {
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk Ineligible", LogFileName);
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote(targetElement.Text);
                                    result = "Risk Ineligible";
                                    LogoutAndCloseSite();
                                    return true;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk Ineligible.  Close Stillwater to continue with next quote", LogFileName, true);
                                    CreateZeroQuote(targetElement.Text);
                                    // Interactive mode keeps polling until the user leaves the
                                    // carrier's site, skips or cancels.
                                    while (browser.GETURL().Contains("stillwaterinsurance.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                    return true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
            return false;
        }
    }
}
