/*
 * Automates a web quoting page for homeowners-type products in three steps. StartQuoteAlliance
 * picks a new transaction, the product and the rating state, then waits while the "agentNumber"
 * list is shown. AllianceCoverages fills the coverage page once, guarded by CoveragesVisited, and
 * then calls PremiumPage, which reads the control number and total premium, records them with
 * CreateQuote and, in hands-free mode, logs out and closes the browser. Shared fields link the
 * steps: allianceSite picks which page layout PremiumPage reads, and wo keeps the last recorded
 * premium so an unchanged total is not saved twice. Wait loops end early when QRGlobals.NextSite
 * or QRGlobals.CancelQuoting is set.
 */
namespace CyviRix
{
    using System;
    using System.Linq;
    using CyviRix.Automation;
    using OpenQA.Selenium;

    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the coverage page on the first call only, then on every call checks for errors,
        /// reads and records the premium through PremiumPage, and waits while enrollment-removal
        /// buttons stay on screen. Returns "" when done, or "Closed Unexpectedly" as soon as a set
        /// or click reports "NoPage", leaving the later fields unset.
        /// </summary>
        private string AllianceCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            Logging.writeLog("Method: AllianceCoverages Start", LogFileName);


            // CoveragesVisited is set before any field is touched, so a later call (for example
            // after the page reloads) skips re-entering values and goes straight to CheckForError
            // and PremiumPage.
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;

                // Setting allianceSite makes PremiumPage read the premium and control number from
                // span ids rather than from the "Grand Total:" and "Control Number :" XPath
                // lookups.
                allianceSite = true;
                // Each field is found by the label text in the table cell before it; the
                // whitespace check skips this list when no label matched. Policy type is always
                // set to the "Special" option.
                fieldId = GetSelectListNameByPreviousTableCell("Policy Type:");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, "Special", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                fieldId = GetSelectListNameByPreviousTableCell("Building Codes Coverage:");
                // Building codes coverage is set here only when ordinanceLaw has text; the same
                // label is looked up again further down, where forms containing "DP" take a
                // different value.
                if (browser.SelectListByNameExists(fieldId) && !string.IsNullOrWhiteSpace(ordinanceLaw))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Codes Coverage", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, ordinanceLaw, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                // Florida quotes set the hurricane deductible; every other state sets the wind and
                // hail deductible instead.
                if (ho.State == "FL")
                {
                    fieldId = GetSelectListNameByPreviousTableCell("Hurricane Deductible:");
                    if (browser.SelectListByNameExists(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection(fieldId, hurricaneDeductible, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else
                {
                    fieldId = GetSelectListNameByPreviousTableCell("Wind and Hail Deductible:");
                    if (browser.SelectListByNameExists(fieldId))
                    {
                        // When the wind and hail list is disabled and already reads "None",
                        // nothing can be set, so " X-Wind" is appended to addDesc so that the
                        // saved quote description shows it.
                        if(browser.SelectListByNameIsDisabled(fieldId) && browser.SelectListByNameGetSelection(fieldId, "NoRegEx") == "None")
                        {
                            addDesc += " X-Wind";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind and Hail Deductible:", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection(fieldId, windHail, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }

                // Each of the next lists is set only if its label is found on the page; labels
                // absent for the current state or form are skipped silently.
                fieldId = GetSelectListNameByPreviousTableCell("Wind/Hail Exclusion:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail Exclusion:", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, windHailExcluded, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                fieldId = GetSelectListNameByPreviousTableCell("Tropical Cyclone Deductible:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Tropical Cyclone Deductible:", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, hurricaneDeductible, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                fieldId = GetSelectListNameByPreviousTableCell("Sinkhole Activity Coverage:");
                // The sinkhole list is never set here; when ho.SinkholeCoverage is true and the
                // list exists, only a message is appended to pqMessages.
                if (browser.SelectListByNameExists(fieldId) && ho.SinkholeCoverage)
                {
                    pqMessages += "Sinkhole Coverage Must Be Processed via WSR - Sinkhole Coverage.";
                }
                fieldId = GetSelectListNameByPreviousTableCell("Personal Property Protection Replacement Cost Method:");
                // A disabled replacement-cost list is left at whatever the page chose.
                if (browser.SelectListByNameExists(fieldId) && !browser.SelectListByNameIsDisabled(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Reimbursement Provision:", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, replacementCost, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                fieldId = GetSelectListNameByPreviousTableCell("Building Codes Coverage:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Codes Coverage", LogFileName, false);
                    // For forms whose FormType contains "DP", the list is set to "Yes" only when
                    // ho.AdditionalLawOrdinance has text and is otherwise left alone; all other
                    // forms get ordinanceLaw.
                    if (ho.FormType.Contains("DP"))
                    {
                        if (!string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance))
                        {
                            if (browser.SelectListByNameSetBySelection(fieldId, "Yes", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        if (browser.SelectListByNameSetBySelection(fieldId, ordinanceLaw, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                CF.WaitUsingTicks(1);
                // The deductible label differs between page layouts, so the second label is tried
                // only when the first yields no name. A partial match is used, so AOP need only
                // appear within the option text.
                fieldId = GetSelectListNameByPreviousTableCell("Dwelling / Personal Property / Other Structures Deductible:");
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetSelectListNameByPreviousTableCell("Building Property / Personal Property Deductible:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Property / Personal Property Deductible: ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, AOP, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // Same fallback pattern as the deductible: the "Family" label first, then the
                // shorter label when no name was found.
                fieldId = GetSelectListNameByPreviousTableCell("Family Liability Protection:");
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetSelectListNameByPreviousTableCell("Liability Protection:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Protection", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, coverageE, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // Tries the guest label first and the premises label second; coverageF is matched
                // partially against the option text.
                fieldId = GetSelectListNameByPreviousTableCell("Guest Medical Protection:");
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetSelectListNameByPreviousTableCell("Premises Medical Protection:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Protection", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, coverageF, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // Coverage amounts are tried both as select lists and as text boxes, so whichever
                // control the page renders for a label receives coverageA, coverageC or coverageB.
                fieldId = GetTextFieldNameByPreviousTableCell("Building Property Protection", true);
                if (browser.TextBoxByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Property Protection", LogFileName, false);
                    if (browser.TextBoxByNameSetValue(fieldId, coverageA, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                fieldId = GetSelectListNameByPreviousTableCell("Personal Property Protection:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Protection", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, coverageC, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                fieldId = GetTextFieldNameByPreviousTableCell("Personal Property Protection:", false);
                if (browser.TextBoxByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Protection", LogFileName, false);
                    if (browser.TextBoxByNameSetValue(fieldId, coverageC, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                fieldId = GetSelectListNameByPreviousTableCell("Other Structures Protection:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures Protection", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, coverageB, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                fieldId = GetTextFieldNameByPreviousTableCell("Other Structures Protection:", false);
                if (browser.TextBoxByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures Protection", LogFileName, false);
                    if (browser.TextBoxByNameSetValue(fieldId, coverageB, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                // Loss assessment is entered as CF.GetNumbersOnly(lossAssessment) rather than the
                // raw text.
                fieldId = GetTextFieldNameByPreviousTableCell("Loss Assessments:", true);
                if (browser.TextBoxByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessments:", LogFileName, false);
                    if (browser.TextBoxByNameSetValue(fieldId, CF.GetNumbersOnly(lossAssessment), "Highlight", "NoRegEx", "ForceChangeById", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                fieldId = GetSelectListNameByPreviousTableCell("Additional Living Expense:");
                if (browser.SelectListByNameExists(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch(fieldId, coverageD, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);
                // This list is addressed by its fixed name rather than by label, and scheduled
                // personal property is always answered "No".
                if (browser.SelectListByNameExists("coverages.hasSppCoverages"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Scheduled Personal Property ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch("coverages.hasSppCoverages", "No", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Clicking Update Premium", LogFileName, false);
                // The first Update Premium click happens before the additional-coverage section is
                // decided, so the base coverages above are submitted first.
                if (browser.ButtonByIdClick("updatePremiumButtonFocus", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                bool SideMenuMessageBox = false;
                // Decides whether the additional-coverages section is opened: always for
                // Homeowners; for Condominium only when water backup or personal injury is
                // requested and the state is not TX; for Landlords only when the loss assessment
                // digits are not "0". Example: a Condominium in TX with WaterBackup true gives
                // false, so no additional coverages are set.
                if (product == "Homeowners") SideMenuMessageBox = true;
                else if (product == "Condominium" && (ho.WaterBackup || ho.PersonalInjuryCoverage) && ho.State != "TX") SideMenuMessageBox = true;
                else if (product == "Landlords" && CF.GetNumbersOnly(ho.LossAssessment) != "0") SideMenuMessageBox = true;

                if (SideMenuMessageBox)
                {
                    // Answering "Yes" opens the additional coverages; each block below then sets
                    // one option only when it was requested and its list exists on the page.
                    if (browser.SelectListByNameSetBySelection("coverages.hasAdditionalCoverages", "Yes", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // Florida and Landlords quotes use the Yes/No loss assessment option when that
                    // list exists; otherwise a limit list, if present, is set to "10000". Example:
                    // Homeowners in TX with a loss assessment of 5000 sets the limit list to
                    // "10000", not 5000.
                    if (CF.GetNumbersOnly(ho.LossAssessment) != "0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                        if ((ho.State == "FL" || product == "Landlords") && browser.SelectListByNameExists("coverages.adc.lossAssessment.optionCd"))
                        {
                            if (browser.SelectListByNameSetBySelection("coverages.adc.lossAssessment.optionCd", "Yes", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                        else if (browser.SelectListByNameExists("coverages.adc.lossAssessment.limitList[0].amt"))
                        {
                            if (browser.SelectListByNameSetBySelection("coverages.adc.lossAssessment.limitList[0].amt", "10000", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    if (ho.IdentityTheft && browser.SelectListByNameExists("coverages.adc.identityTheft.optionCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft Expenses", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("coverages.adc.identityTheft.optionCd", "Yes", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                    // A "Daycare" business on premises sets the home day care question to "No".
                    if (ho.BusinessOnPremises == "Daycare" && browser.SelectListByNameExists("coverages.adc.anyHomeDayCare"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Home Day Care", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("coverages.adc.anyHomeDayCare", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (ho.WaterBackup && browser.SelectListByNameExists("coverages.adc.waterSewer.optionValue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("coverages.adc.waterSewer.optionValue", waterBackup, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                    // Personal injury is set to the fixed "300000/600000" limit whenever
                    // requested, regardless of other inputs.
                    if (ho.PersonalInjuryCoverage && browser.SelectListByNameExists("coverages.adc.personalInjury.limitList[0].amt"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("coverages.adc.personalInjury.limitList[0].amt", "300000/600000", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }

                    // The lower Update Premium button is clicked only if present; after waiting
                    // for the page it clicks the "OK" button at index 1.
                    if(browser.ButtonByIdExists("updatePremiumBottomFocus"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Update Premium", LogFileName, false);
                        if (browser.ButtonByIdClick("updatePremiumBottomFocus", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicking OK", LogFileName, false);
                        if (browser.ButtonByValueAndByIndexClick("OK", 1, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }
            // Runs on every call, including those that skipped the field entry because
            // CoveragesVisited was already true.
            CheckForError();
            PremiumPage();
            // Holds while an easy-pay or eBill removal button is shown, checking for errors each
            // tick, until the buttons disappear or the user moves to the next site or cancels.
            while ((browser.ButtonByIdExists("btn:removeEasyPayFull") || browser.ButtonByValueExists("Remove eBill Enrollment")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            Logging.writeLog("Method: AllianceCoverages End", LogFileName);
            return "";
            
        }
        /// <summary>
        /// Reads the control number and total premium for the current layout and, when the total is
        /// nonzero and differs from wo, stores them on PQ and creates one or more quotes. It then
        /// polls while an Update Premium button exists until a new total appears. Returns "" or,
        /// when the enhanced-package recalculation reports "NoPage", "Closed Unexpectedly".
        /// </summary>
        private string PremiumPage()
        {
            Logging.writeLog("Method: PremiumPage Start", LogFileName);
            // Errors from waiting are ignored so a slow page still gets read.
            try
            {
                browser.WaitForComplete(10);
            }
            catch
            {
            }
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            // Both values start empty so a failed read does not carry over an earlier premium or
            // policy number.
            theQuote = "";
            string Policynum = "";
            try
            {
                if (allianceSite)
                {
                    Policynum = browser.SpanByIdGetText("cntrlNum");
                    theQuote = browser.SpanByIdGetText("premium_tot");
                }
                else
                {
                    // Layouts other than the alliance one take the total from the element after
                    // the "Grand Total:" span and the control number from the label text after ":
                    // ". Example: "Control Number : 12345 " gives "12345". Only the AutomateChrome
                    // and AutomateEdge wrappers are handled; other browser types leave both values
                    // empty.
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome c = (AutomateChrome)browser;
                        IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                        theQuote = c.NextSibling(e, 1, "").Text;
                        IWebElement CnumElement = c.FindElementByXPath(@"//label[contains(text(), ""Control Number :"")]");
                        Policynum = CnumElement.Text.Substring(CnumElement.Text.IndexOf(": ") + 2).TrimEnd();
                    }
                    else if(browser is AutomateEdge)
                    {
                        AutomateEdge c = (AutomateEdge)browser;
                        IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                        theQuote = c.NextSibling(e, 1, "").Text;
                        IWebElement CnumElement = c.FindElementByXPath(@"//label[contains(text(), ""Control Number :"")]");
                        Policynum = CnumElement.Text.Substring(CnumElement.Text.IndexOf(": ") + 2).TrimEnd();
                    }
                    
                }
            }
            catch
            {
            }
            // Any failure in the reads above is swallowed, leaving whatever was read so far; the
            // total then goes through CF.GetNumbersAndDecimalOnly before the comparison.
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            // Only a nonzero total that differs from wo is recorded, and wo takes the new value,
            // so a repeat visit reading the same amount saves nothing. Example: wo "1234.56" and a
            // read of "1234.56" skip the whole block.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = Policynum;
                PQ.PremiumText = wo;
                // Hands-free mode creates the quote, adds an enhanced-package quote for Homeowners
                // when the page offers one, then leaves the site and closes the browser; otherwise
                // the user is prompted and CreateQuote runs with them in control.
                if (handsFree)
                {
                    CreateQuote();
                    if (product == @"Homeowners")
                    {
                        // The alliance layout selects the "EP" package radio button and re-reads
                        // premium_tot; the other layout clicks the package div and re-reads the
                        // "Grand Total:" sibling. Each leads to a second CreateQuote with the
                        // package note added to addDesc; if the re-read fails, PremiumText keeps
                        // the base premium.
                        if (allianceSite && browser.RadioButtonByNameExists("policyInfoBean.selectedProductPackage"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Enhanced Package", LogFileName, false);
                            addDesc += @" Quote Includes Allstate Enhanced Package.";
                            ClickRadioButton("name", "policyInfoBean.selectedProductPackage", "EP");
                            CF.WaitUsingTicks(1);
                            if (browser.ButtonByIdClick("updatePremiumButtonFocus", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            try
                            {
                                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("premium_tot"));
                            }
                            catch
                            {
                            }
                            CreateQuote();
                        }
                        else if (browser.DivByIdExists("HO_Coverages_Package_0"))
                        {
                            addDesc += @"Quote Includes Allstate Enhanced Package.";
                            browser.DivByIdClick("HO_Coverages_Package_0");
                            WaitForSpinner();
                            CF.WaitUsingTicks(1);
                            try
                            {
                                if (browser is AutomateChrome)
                                {
                                    AutomateChrome c = (AutomateChrome)browser;
                                    IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(c.NextSibling(e, 1, "").Text);
                                }
                                else if (browser is AutomateEdge)
                                {
                                    AutomateEdge c = (AutomateEdge)browser;
                                    IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(c.NextSibling(e, 1, "").Text);
                                }
                            }
                            catch
                            {
                            }
                            CreateQuote();
                        }
                    }
                    
                    // Non-alliance Homeowners quotes end by logging out and confirming any webpage
                    // message; every other case clicks continue, answers "Yes" and then the "OK"
                    // button at index 1 if one exists.
                    if (product == @"Homeowners" && !allianceSite)
                    {
                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");
                        if (CF.DialogBoxExist("Message from webpage"))  DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    }
                    else
                    {
                        browser.ButtonByIdClick("continue22222");
                        browser.ButtonByValueClick("Yes");
                        CF.WaitUsingTicks(1);
                        if (browser.ButtonByValueExists("OK")) browser.ButtonByValueAndByIndexClick("OK", 1);
                    }
                    CF.WaitUsingTicks(1);
                    // The browser is force-closed only if it still exists after the exit steps.
                    if (browser.Exists) browser.ForceClose();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and close " + CarrierName + " to continue with next quote", LogFileName, true);
                }
            }
            // Polls once per tick while an Update Premium button is on the page and stops when a
            // nonzero total that differs from wo appears, or when the user moves on or cancels.
            // Example: wo "1200" and a poll reading "1350" break out.
            while ((browser.ButtonByIdExists("HO_Coverages_UpdatePremiumBtn") || browser.ButtonByIdExists("updatePremiumButtonFocus")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string tempWo = "";
                try
                {
                    if (allianceSite)
                    {
                        tempWo = browser.SpanByIdGetText("premium_tot");
                    }
                    else
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome c = (AutomateChrome)browser;
                            IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                            tempWo = CF.GetNumbersAndDecimalOnly(c.NextSibling(e, 1, "").Text);
                        }
                        else if (browser is AutomateEdge)
                        {
                            AutomateEdge c = (AutomateEdge)browser;
                            IWebElement e = c.FindElementByXPath(@"//span[text()=""Grand Total:""]");
                            tempWo = CF.GetNumbersAndDecimalOnly(c.NextSibling(e, 1, "").Text);
                        }
                    }
                    // The alliance reading is normalized here together with the others, so every
                    // branch is compared in the same digits-and-decimal form.
                    tempWo = CF.GetNumbersAndDecimalOnly(tempWo);
                }
                catch { }
                if (tempWo != wo && tempWo != "0")
                {
                    break;
                }
            }
            Logging.writeLog("Method: PremiumPage End", LogFileName);
            return "";
        }

        /// <summary>
        /// Only the first call does setup: it maximizes the window once, chooses a new-quote
        /// transaction and the Homeowners product, and handles the rating state. Every call then
        /// waits while the "agentNumber" list is shown. Returns "" normally, or "Closed
        /// Unexpectedly" when the state selection or Select click reports "NoPage".
        /// </summary>
        private string StartQuoteAlliance()
        {
            infoBox.Update(browser.SafehWnd(), "Starting New Quote. . .", LogFileName, false);
            Logging.writeLog("Method: StartQuoteAlliance Start", LogFileName);
            if (firstVisitStartQuote)
            {
                // Both flags are cleared right away so later calls skip the setup block.
                firstRun = false;
                firstVisitStartQuote = false;

                // AlliancePageMaxed is separate from firstVisitStartQuote, and errors from
                // maximizing or focusing the window are ignored so setup continues.
                if (!AlliancePageMaxed)
                {
                    AlliancePageMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    browser.WaitForComplete(60);
                }
                catch
                {
                }
                infoBox.Update(browser.SafehWnd(), "Selecting New Quote....", LogFileName, false);
                // Selects the "NQ" transaction option before the product type list is set.
                ClickRadioButton("name", "transactionType", "NQ");
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Selecting Product Type....", LogFileName, false);
                if (browser.SelectListByNameSetByValue("createNewTransactionBean.productType", "Homeowners", "Highlight", "Change") == "NoPage") return "";
                CF.WaitUsingTicks(1);

                // When the state already matches, only the Select button is clicked; when it
                // differs, the state is set and Select is not clicked in this method.
                if (browser.SelectListByNameGetSelection("ratingState") != ho.State)
                {
                    // A disabled list or one without ho.State records a zero quote with the
                    // reason. Example: ho.State "FL" with options "TX" and "CA" takes this path;
                    // hands-free mode then sets valid to false and closes the browser, while
                    // manual mode asks the user to verify and click Select.
                    if (browser.SelectListByNameIsDisabled("ratingState") || !browser.SelectListByNameGetAllSelectionsReturnList("ratingState").Contains(ho.State))
                    {
                        CreateZeroQuote("Rating state not available");
                        if (handsFree)
                        {
                            valid = false;
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            browser.ForceClose();
                            return "";
                        }
                        else infoBox.Update(browser.SafehWnd(), "Rating State not available, verify and click Select to continue.", LogFileName, true);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Selecting Rating State", LogFileName, false);
                        if (browser.SelectListByNameSetByValue("ratingState", ho.State, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    }

                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Select...Loading Next Page", LogFileName, false);
                    if (browser.ButtonByValueClick("Select", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                try
                {
                    browser.WaitForComplete(30);
                }
                catch
                {
                }
            }
            // Runs on every call, not just the first, and waits while the "agentNumber" list
            // remains, unless the user moves to the next site or cancels.
            while (browser.SelectListByNameExists("agentNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            Logging.writeLog("Method: StartQuoteAlliance End", LogFileName);
            return "";
        }
    }
}
