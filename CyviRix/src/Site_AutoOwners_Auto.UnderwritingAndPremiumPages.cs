/*
 * Drives a carrier's quoting website through its underwriting, summary and premium pages in a
 * Chrome-based browser wrapper. UnderwritingPage fills prior-carrier, liability-limit, lapse,
 * occupation, filing and yes/no questions once per run, either from quote data or from blocking
 * prompt dialogs when handsFree is false. It then clicks Continue and polls until the page
 * advances, calling CheckForErrors on each pass. CheckForErrors gathers site error messages into
 * aqMessages and, based on the first one, continues, reassigns a driver through
 * SetUnusedDriverName, or records a zero quote. PremiumPage reads the premium, paid-in-full
 * amount, company and proposal id (via GetPolicyId), saves a quote when the premium is new, then
 * waits while the premium table stays on screen. The fields wo, aqMessages, addDesc, handsFree and
 * unusedDriverFunctionVisitedCount carry state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using OpenQA.Selenium.Support.UI;
using WebDriverManager;
using System.Collections.ObjectModel;
using Object = System.Object;

namespace CyviRix
{
    public sealed partial class Site_AutoOwners_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "" when the page is handled, or a "Closed Unexpectedly" text as soon as any
        /// browser helper reports "NoPage". Fields are filled only on the first visit; later calls
        /// go straight to the Continue click and the wait loop at the end.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            if (!UnderwritingPageVisited)
            {
                // The flag is set before any field is filled, so a later call never refills the
                // page, even if this pass returns early on "NoPage".
                UnderwritingPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Prior Auto Carrier Information", LogFileName);

                // Clear Prev Auto Ins prefilled from household record
                try
                {
                    // The edit link is clicked only under Chrome automation, and any exception is
                    // swallowed, so a page without the link still goes on to the prior-carrier
                    // fields.
                    if (browser is AutomateChrome)
                    {
                        browser.DivByIdClick("editLink");
                        CF.WaitUsingTicks(1);
                    }
                }
                catch 
                {

                }

                if (browser.SelectListByIdExists("priorCarrierStatusEdit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("priorCarrierStatusEdit", priorCarrierStatus, "Highlight") == "NoPage")
                        return "Closed unexpectedly";

                }

                // The select2 carrier picker can only be handled through the Chrome wrapper. The
                // same variable c is reused later for the financial filing answer.
                AutomateChrome c = browser as AutomateChrome;
                if (c != null)
                {
                    // The mapped carrier name picks the branch below. Any value other than "Other"
                    // is pushed into the search box in one step. "Other" is typed and then picked
                    // from the result list.
                    currentCarrier = GetCurrentCarrier(autoPolicy.CurrentCarrier);
                    // Only part of the search input's id is matched, so the full generated id is
                    // read from the element and passed to the id-based helpers.
                    string searchField = "//div[contains(@class,\"select2-search\")]/input[contains(@id,\"2id_autogen\")]";
                    string priorCarrierIdField = c.FindElementByXPath(searchField).GetAttribute("id");

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    // Clicking the s2id_carrier div opens the dropdown, which makes the search
                    // input found above usable for entry.
                    browser.DivByIdClick("s2id_carrier");

                    if (currentCarrier != "Other")
                    {
                        if (browser.TextBoxByIdSetValue(priorCarrierIdField, currentCarrier, "Highlight", "UseRegEx", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Carrier Name", LogFileName);
                        // "Other" is typed key by key, with a 0.01 delay and no tab or blur, so
                        // the result list stays open for the click that follows.
                        if (browser.TextBoxByIdTypeUsingKeyboard(priorCarrierIdField, currentCarrier, 0.01, "NoTab", "NoBlur") == "NoPage")
                            return "Closed Unexpectedly";

                        // In reality, searching for "Other" yields not only the other option, but also others maybe containing that name
                        // So, a way to make sure the right corresponding dropdown document was opened is to add the proper xpath to the search
                        string resultDiv = "//li[contains(@class, \"select2-result-selectable\")]/div[contains(@class,\"select2-result-label\")]/span[contains(text(), \"Other\")]";
                        // Restricting the XPath to a span whose text contains "Other", inside a
                        // selectable result label, picks the matching entry from the filtered
                        // list.
                        c.GetElementByxPath(resultDiv).Click();

                        CF.WaitUsingTicks(1);
                        // The free-text carrier name gets the raw autoPolicy.CurrentCarrier, not
                        // the mapped currentCarrier, which is "Other" on this branch.
                        if (browser.TextBoxByIdSetValue("otherCarrierNameEdit", autoPolicy.CurrentCarrier, "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";                        
                    }
                }


				// The limits block runs only when at least one of the two radio buttons is present
				// on the page.
				if (browser.RadioButtonByIdExists("previousBodilyInjury") || browser.RadioButtonByIdExists("combined"))
                {
                    // When bodilyInjury contains neither "Split" nor "CSL", the per-person and
                    // per-occurrence limits are set. A value containing either word takes the
                    // combined single-limit branch instead.
                    if (!bodilyInjury.Contains("Split") && !bodilyInjury.Contains("CSL"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier Limit Amounts", LogFileName);
                        if (browser.RadioButtonByIdClick("previousBodilyInjury", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Limit per Person", LogFileName);
                        if (browser.SelectListByIdSetBySelection("perPersonLimitEdit", priorLiabilityPerPerson, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Limit per Occurrence", LogFileName);
                        if (browser.SelectListByIdSetBySelection("perOccurrenceLimitEdit", priorLiabilityPerAccident, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier Single Limit Amount", LogFileName);
                        if (browser.RadioButtonByIdClick("combined", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Single Limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("combinedSingleLimitAmountEdit", priorSingleLiability, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // A returnedPolicyCount that is already set is reused as is. The user is prompted,
                // or a default is picked, only when it is empty.
                if (browser.SelectListByIdExists("priorCarrierCountEdit"))
                {

                    if (string.IsNullOrEmpty(returnedPolicyCount))
                    {
                        // The dropdown's options become the prompt's choices, so the user can only
                        // pick a value the site offers.
                        List<string> List = browser.SelectListByIdGetAllSelectionsReturnList("priorCarrierCountEdit");

                        if (!handsFree)
                        {//Wait and manually enter
                            SetCoordinates();

                            infoBox.Update(browser.SafehWnd(), "Select Returned Policy Count", LogFileName, true);

                            // The dialog is placed at the coordinates set by SetCoordinates.
                            // ShowDialog blocks until the user closes it, and its combo text
                            // becomes the count.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please select the number of prior carriers that the Scored Driver has had within the last five years";
                            CB.cboComboBox.DataSource = List;
                            CB.lblEntry.Text = "Returned Policy Count:";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // Set the value here
                            returnedPolicyCount = CB.cboComboBox.Text;
                        }
                        else
                        {
                            // In hands-free mode the second option (index 1) is used. A note is
                            // added to aqMessages so the user sees which value was assumed.
                            returnedPolicyCount = List[1];
                            aqMessages += "To complete this quote, " + returnedPolicyCount + ""
                                    + " was used as the returned policy count. A default for this value can be set by running this quote in execute.\r\n";
                        }

                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Returned Policy Count", LogFileName);
                    if (browser.SelectListByIdSetBySelection("priorCarrierCountEdit", returnedPolicyCount, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }



                infoBox.Update(browser.SafehWnd(), "Clicked  Update", LogFileName);
                // Update is clicked after the prior-carrier fields and before the Step #1
                // questions.
                if (browser.ButtonByTextClick("Update", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                #region Step #1 Section

                if (browser.SelectListByIdExists("reasonForLapseInCoverageDropDown"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reason for Lapse in Coverage from Dropdown", LogFileName);
                    if (browser.SelectListByIdSetBySelection("reasonForLapseInCoverageDropDown", reasonForLapseInCoverage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // A tooltip does not seem to come up as in the site. The text displayed in the input is maximum of characters
                    // So I decided to set a string just like in normal cases manually by getting the value of the attribute set for it

                    if (browser.ElementByIdExists("reasonForLapseInCoverage"))
                    {
                        // data-maxlength is only shown in the prompt text. The entered text is not
                        // trimmed to that length.
                        string MaxLength = browser.ElementByIdGetAttributeValue("reasonForLapseInCoverage", "data-maxlength", "NoRegEx");

                        // A non-hands-free run requires manual entry through FormFixEntry. A
                        // hands-free run writes "Other" and notes it in aqMessages.
                        if (handsFree == false)
                        {//Wait and manually enter
                            SetCoordinates();

                            infoBox.Update(browser.SafehWnd(), "Enter Reason for Lapse in Coverage", LogFileName, true);

                            FormFixEntry FFE = new FormFixEntry("Required");
                            FFE.txtMessage.Text = "Please enter the reason for lapse in coverage (Up to " + MaxLength + " characters)";
                            FFE.lblEntry.Text = "Reason for Lapse in Coverage:";
                            FFE.txtEntry.Text = "";
                            FFE.TopMost = true;
                            FFE.ShowDialog();

                            reasonForLapseInCoverage = FFE.txtEntry.Text;
                        }
                        else
                        {
                            reasonForLapseInCoverage = "Other";
                            aqMessages += "To complete this quote, " + reasonForLapseInCoverage + ""
                                    + " was used as the reason for lapse in coverage. A default for this value can be set by running this quote in execute.\r\n";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting a Detailed Reason for Lapse in Coverage", LogFileName);
                        if (browser.TextBoxByIdSetValue("reasonForLapseInCoverage", reasonForLapseInCoverage, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                }

                // Occupation Entry - Here title comes before industry. After update, it is the industry that comes last

                string InsIndId = "";
                string OccupationId = "";
                string OtherOccupationId = "";
                // Only the first two drivers get occupation fields, capped with the ternary. For
                // example, 3 drivers give 2 passes and 1 driver gives 1 pass.
                int Length = driversList.Count > 2 ? 2 : driversList.Count;

                for (int i = 0; i < Length; i++)
                {
                    // Pass 0 uses the insured's element ids and pass 1 the second person's ids.
                    // The rest of the loop body is shared.
                    if (i == 0)
                    {
                        InsIndId = "insuredIndustry";
                        OccupationId = "occupationDropDown";
                        OtherOccupationId = "otherOccupation";
                    }
                    else
                    {
                        InsIndId = "otherInsuredIndustry";
                        OccupationId = "spouseOccupationDropDown";
                        OtherOccupationId = "otherInsuredOtherOccupation";
                    }

                    //Value1 - Business
                    string occupation = GetIndustry(driversList[i].Occupation);
                    // The industry is set only when GetIndustry returns a non-blank value and the
                    // industry list exists.
                    if (!String.IsNullOrWhiteSpace(occupation))
                    {
                        if (browser.SelectListByIdExists(InsIndId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Business / Industry", LogFileName);
                            if (browser.SelectListByIdSetBySelection(InsIndId, occupation, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                    //Value2 - Occupation 
                    string occupationTitle = GetOccupationTitle(driversList[i].OccupationTitle);
                    // First attempt: set the occupation by option value from GetOccupationTitle. A
                    // blank or "Other" result switches the list to "Other" and fills the free-text
                    // box.
                    if (browser.SelectListByIdExists(OccupationId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                        if (browser.SelectListByIdSetByValue(OccupationId, occupationTitle, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        string Selection = browser.SelectListByIdGetSelection(OccupationId);
                        if (string.IsNullOrWhiteSpace(Selection) || Selection == "Other")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                            if (browser.SelectListByIdSetBySelection(OccupationId, "Other", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";

                            string OtherOccupationTitle = "";
                            // For example, an OccupationTitle of "Welder" goes into the free-text
                            // box unchanged. A null, blank or "Other" title becomes "Unknown".
                            if (!string.IsNullOrWhiteSpace(driversList[i].OccupationTitle) && driversList[i].OccupationTitle != "Other")
                                OtherOccupationTitle = driversList[i].OccupationTitle;
                            else
                                OtherOccupationTitle = "Unknown";
                            infoBox.Update(browser.SafehWnd(), "Setting Other Occupation", LogFileName);
                            if (browser.TextBoxByIdSetValue(OtherOccupationId, OtherOccupationTitle, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }

                    }

                    // Second attempt, by visible text, using the raw OccupationTitle. It can
                    // override the value-based pick above and applies the same "Other" fallback.
                    if (browser.SelectListByIdExists(OccupationId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                        if (browser.SelectListByIdSetBySelection(OccupationId, driversList[i].OccupationTitle, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        string Selection = browser.SelectListByIdGetSelection(OccupationId);
                        if (string.IsNullOrWhiteSpace(Selection) || Selection == "Other")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                            if (browser.SelectListByIdSetBySelection(OccupationId, "Other", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";

                            string OtherOccupationTitle = "";
                            if (!string.IsNullOrWhiteSpace(driversList[i].OccupationTitle) && driversList[i].OccupationTitle != "Other")
                                OtherOccupationTitle = driversList[i].OccupationTitle;
                            else
                                OtherOccupationTitle = "Unknown";
                            infoBox.Update(browser.SafehWnd(), "Setting Other Occupation", LogFileName);
                            if (browser.TextBoxByIdSetValue(OtherOccupationId, OtherOccupationTitle, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                // Do SR22/FR44
                string SelectListId = "";
                // The id is found by label text because the generic question layout has no fixed
                // ids. It is used only when previousAOPolicyInd is absent.
                SelectListId = GetSelectlistIdByLabelDiv("financial responsibility filing");
                // A blank filing answer defaults to "No" before either layout is filled.
                if (string.IsNullOrWhiteSpace(SR22FR44))
                    SR22FR44 = "No";
                infoBox.Update(browser.SafehWnd(), "Setting Financial Responsiblity Filing", LogFileName);
                // The presence of previousAOPolicyInd marks the layout with fixed ids. Without it,
                // this and the later questions use ids found by their label text.
                if (browser.SelectListByIdExists("previousAOPolicyInd"))
                {
                    if (browser.SelectListByIdSetBySelection("financialResponsibilityFiling", SR22FR44, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection(SelectListId, SR22FR44, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // For a "Yes" filing, the matching answerArea is given the value "Other" directly.
                // Its name is built from the digits in SelectListId. A failure here is swallowed.
                if (SR22FR44 == "Yes")
                {
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            c = browser as AutomateChrome;
                            IWebElement element2 = c.FindElementByXPath("//*[@name=\"question[" + CF.GetNumbersOnly(SelectListId) + "].answerArea\"]");
                            c.SetAttribute(element2, "value", "Other");
                        }
                    }
                    catch
                    {

                    }
                }

                // Do Prior AO                
                string t = "No";

                // t starts as "No". In non-hands-free mode the user picks Yes or No in a dialog,
                // and "No" is preselected.
                if (!handsFree)
                {
                    SetCoordinates();

                    infoBox.Update(browser.SafehWnd(), "Select Has any Auto-Owners Insurance Group company provided coverage for this applicant in the past 5 years", LogFileName, true);

                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);

                    CB.txtMessage.Text = "Please Select Has any Auto-Owners Insurance Group company provided coverage for this applicant in the past 5 years";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Auto-Owners coverage";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();

                    // Set the value here
                    t = CB.cboComboBox.Text;
                    // CB is cleared after reading its text, because the field is reused for other
                    // prompts.
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting prior Auto-Owners Insurance Group coverage", LogFileName);
                // The fixed-id list is used when present. Otherwise the question is found by
                // label, and it is skipped if no matching label exists.
                if (browser.SelectListByIdExists("previousAOPolicyInd"))
                {
                    if (browser.SelectListByIdSetBySelection("previousAOPolicyInd", t, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                else
                {
                    SelectListId = GetSelectlistIdByLabelDiv("Has Auto-Owners, Home-Owners, Owners, Property-Owner");
                    if (!String.IsNullOrWhiteSpace(SelectListId))
                    {
                        if (browser.SelectListByIdSetBySelection(SelectListId, t, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Vehicle was ever canceled.
                infoBox.Update(browser.SafehWnd(), "Setting applicant's insurance cancelled or nonrenewed", LogFileName);
                // The cancelled/nonrenewed answer comes from the cancelled field and uses the same
                // fixed-id or label-based choice as the questions above.
                if (browser.SelectListByIdExists("previousAOPolicyInd"))
                {

                    if (browser.SelectListByIdSetBySelection("cancelledNonRenewed", cancelled, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    SelectListId = GetSelectlistIdByLabelDiv("insurance ever been canceled or nonrenewed");
                    if (!String.IsNullOrWhiteSpace(SelectListId))
                    {
                        if (browser.SelectListByIdSetBySelection(SelectListId, cancelled, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("anyDriverUninsured"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has any driver been uninsured in the last 6 months?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("anyDriverUninsured", uninsured, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // Only a "Yes" answer leads to a second list, found by the same label text,
                    // which is set from autoPolicy.CurrentlyInsured.
                    if (uninsured == "Yes")
                    {
                        SelectListId = GetSelectlistIdByLabelDiv("Has any driver been uninsured in the last 6 months");
                        if (!String.IsNullOrWhiteSpace(SelectListId))
                        {
                            if (browser.SelectListByIdSetBySelection(SelectListId, autoPolicy.CurrentlyInsured, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                // The non-standard-policy question is always answered "No", in whichever layout
                // the page shows.
                if (browser.SelectListByIdExists("nonStandardPolicy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Has applicant been insured on a non standard policy within the last 12 months?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("nonStandardPolicy", "No", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    SelectListId = GetSelectlistIdByLabelDiv("been insured on a nonstandard policy in the last 12 months");
                    if (!String.IsNullOrWhiteSpace(SelectListId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Has applicant been insured on a non standard policy within the last 12 months?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(SelectListId, "No", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("householdMembers"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Members in Household", LogFileName);
                    if (browser.TextBoxByIdSetValue("householdMembers", membersinHousehold, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }                

            }
            #endregion

            // This runs on every call, including revisits. Hands-free runs click Continue, while
            // manual runs ask the user to verify and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {

                infoBox.Update(browser.SafehWnd(), "Underwriting Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }


            // The loop polls once per tick while the filing label is still shown and neither
            // global flag is set. Each pass runs CheckForErrors. When the prior-declarations
            // notice appears, Continue is clicked again and addDesc gets the note added once per
            // pass.
            while (browser.LabelByTextExists("financial responsibility filing", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {

                CF.WaitUsingTicks(1);
                CheckForErrors();

                if (browser.ListItemByTextExists("A Declarations page from the prior carrier will be required.", "UseRegEx"))
                {
                    addDesc += " Prior Dec Page will be required";
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            return "";
        }

        /// <summary>
        /// CheckForErrors runs once on arrival. The method then waits one tick at a time while the
        /// "Recheck Errors" button exists, unless a global flag is set.
        /// </summary>
        private string SummaryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Summary Page", LogFileName);
            CheckForErrors();
            while (browser.ButtonByValueExists("Recheck Errors") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            #region Get Premium

            // "0" means the premium was not found. The save check below skips it.
            string wosp = "0";
            try
            {                
                AutomateChrome c = browser as AutomateChrome;
                if (c != null)
                {
                    ReadOnlyCollection<IWebElement> tds;
                    // Rows of the totalPolicyPremium table are scanned in order. The first row
                    // whose text contains "Total Policy Premium:" is reduced to digits and decimal
                    // point.
                    IWebElement table = c.FindElementById("table", "totalPolicyPremium");
                    if (table.Displayed)
                    {
                        tds = table.FindElements(By.XPath(".//tr"));
                        for (int i = 0; i < tds.Count; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(tds[i].Text) 
                                && tds[i].Text.Contains("Total Policy Premium:"))
                            {
                                wosp = CF.GetNumbersAndDecimalOnly(tds[i].Text);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing table or element is only logged, and wosp stays "0".
                Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName);
            }

            #endregion

            #region GetPaidInFullPremium

            try
            {
                // The amount is read from the cell that follows the paid-in-full label. It goes
                // into aqMessages only when it is non-blank and not "0".
                string pif = CF.GetNumbersAndDecimalOnly(
                    browser.TableCellByTextGetNextSiblingText("Total Premium if Paid in Full Discount Applies:")
                    );

                if (!string.IsNullOrWhiteSpace(pif) && pif != "0")
                {                    
                    aqMessages += "Paid In Full Premium: $" + pif + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error finding Paid In Full Premium. " + ex.Message, LogFileName);
            }

            #endregion;

            #region GetQuotedFrom
            try
            {                
                AutomateChrome c = browser as AutomateChrome;
                if (c != null)
                {
                    try
                    {
                        // The text of the cell next to "Company:" is appended to addDesc. Any
                        // lookup failure is silently skipped.
                        IWebElement labelDev = c.FindElementByText("td", "Company:");
                        IWebElement ddl = c.NextSibling(labelDev, 1, "");

                        addDesc += " Quoted with " + ddl.Text.Trim();
                    }
                    catch { }
                }
            }
            catch { }
            #endregion

            #region GetPolicyId 
            // The proposal id is read on every call, even when no quote is saved.
            string policyArray = GetPolicyId();
            #endregion

            // A quote is saved only for a found premium that differs from wo. wo holds the last
            // saved premium, so a revisit showing the same amount does not save twice. policyTerm
            // "Annual" maps to a term of "12", and any other value maps to "6".
            if (wosp != "0" && wosp != wo)
            {
                wo = wosp;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                AQ.PolicyId = policyArray;
                AQ.Term = policyTerm == "Annual" ? "12" : "6";
                AQ.PremiumText = wo;
             
                // Hands-free: save the quote, click exitAndSave without waiting, dismiss a webpage
                // dialog if one appears, then close the browser if it still exists.
                if (handsFree)
                {
                    CreateQuote();
                    browser.DivByIdClick("exitAndSave", "HighLight", "NoRegEx", "NoWait");
                    if (browser.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    // Manual mode lets the user edit the description before CreateQuote, then asks
                    // them to log out and close the site.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            // The loop waits while the premium table exists. Each tick it re-reads the premium and
            // stops waiting once a nonzero value different from wo appears.
            while (browser.TableByIdExists("totalPolicyPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {

                CF.WaitUsingTicks(1);

                string wospCheck = "0";
                try
                {                    
                    AutomateChrome c = browser as AutomateChrome;
                    if (c != null)
                    {
                        ReadOnlyCollection<IWebElement> tds;
                        IWebElement table = c.FindElementById("table", "totalPolicyPremium");
                        if (table.Displayed)
                        {
                            tds = table.FindElements(By.XPath(".//tr"));
                            for (int i = 0; i < tds.Count; i++)
                            {
                                if (!string.IsNullOrWhiteSpace(tds[i].Text)
                                    && tds[i].Text.Contains("Total Policy Premium:"))
                                {
                                    wospCheck = CF.GetNumbersAndDecimalOnly(tds[i].Text);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName);
                }

                // The value is passed through the same digit filter a second time before it is
                // compared with wo.
                wospCheck = CF.GetNumbersAndDecimalOnly(wospCheck);
                if (wospCheck != wo && wospCheck != "0")
                {                    
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// If rating is performed, get the new policy id
        /// </summary>
        /// <returns></returns>
        string GetPolicyId()
        {
            // The proposal id is read from the cell next to the td with id agency-info, with the
            // "Proposal ID:" prefix removed. For example, "Proposal ID: 12345" gives "12345". A
            // non-Chrome browser or any lookup failure returns "".
            try
            {
                AutomateChrome c = browser as AutomateChrome;
                if (c != null)
                {
                    try
                    {
                        IWebElement labelDev = c.FindElementById("td", "agency-info");
                        IWebElement ddl = c.NextSibling(labelDev, 1, "");

                        return  ddl.Text.Replace("Proposal ID:", "").Trim();
                    }
                    catch { }
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Returns "Closed Unexpectedly" only when a Continue click finds no page, and ""
        /// otherwise. Any message found also goes into aqMessages.
        /// </summary>
        private string CheckForErrors()
        {
            string criticalError = "";
            AutomateChrome c = browser as AutomateChrome;
            if (c != null)
            {
                // Both element references are declared outside the try blocks so the manual-mode
                // wait at the end can poll whether they are still displayed.
                IWebElement errorMessages = null;
                IWebElement errorMessages1 = null;
                try
                {
                    try
                    {
                        // First container: a span with class errorContainer. Every li text is
                        // appended to aqMessages, and the first becomes criticalError.
                        errorMessages = c.FindElementByXPath("//span[@class=\"errorContainer\"]");
                        ReadOnlyCollection<IWebElement> li = errorMessages.FindElements(By.XPath(".//li"));
                        if (li.Count > 0)
                        {
                            foreach (IWebElement element in li)
                            {
                                if (string.IsNullOrWhiteSpace(criticalError))                                
                                {
                                    criticalError = element.Text;
                                }

                                aqMessages += element.Text + Environment.NewLine;

                            }
                        }
                    }
                    catch { }
                }
                catch { }
                // Each later container is searched only while criticalError is still empty. The
                // first container that yields a message stops the search.
                if (string.IsNullOrWhiteSpace(criticalError))
                {
                    try
                    {
                        try
                        {
                            // In the div errorContainer, an item counts only when the class of the
                            // element two levels above it is exactly "G0tv4-message-box". Other
                            // items are ignored.
                            errorMessages1 = c.FindElementByXPath("//div[@class=\"errorContainer\"]");
                            ReadOnlyCollection<IWebElement> li = errorMessages1.FindElements(By.XPath(".//li"));
                            if (li.Count > 0)
                            {
                                foreach (IWebElement element in li)
                                {
                                    if (c.Parent(element, 2, "*").GetAttribute("class") == "G0tv4-message-box")
                                    {
                                        if (string.IsNullOrWhiteSpace(criticalError))
                                        {
                                            criticalError = element.Text;
                                        }

                                        aqMessages += element.Text + Environment.NewLine;
                                    }                                    
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }
                }
                if (string.IsNullOrWhiteSpace(criticalError))
                {
                    try
                    {
                        try
                        {
                            // The errorSection div uses the same two-levels-up class filter.
                            // errorMessages1 is overwritten by each later search, so it refers to
                            // the last container found.
                            errorMessages1 = c.FindElementByXPath("//div[@id=\"errorSection\"]");
                            ReadOnlyCollection<IWebElement> li = errorMessages1.FindElements(By.XPath(".//li"));
                            if (li.Count > 0)
                            {
                                foreach (IWebElement element in li)
                                {
                                    if (c.Parent(element, 2, "*").GetAttribute("class") == "G0tv4-message-box")
                                    {
                                        if (string.IsNullOrWhiteSpace(criticalError))
                                        {
                                            criticalError = element.Text;
                                        }

                                        aqMessages += element.Text + Environment.NewLine;
                                    }              
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }
                }
                if (string.IsNullOrWhiteSpace(criticalError))
                {
                    try
                    {
                        try
                        {
                            // The personalAutoErrors and errorBox containers take every li without
                            // filtering.
                            errorMessages1 = c.FindElementByXPath("//div[@id=\"personalAutoErrors\"]");
                            ReadOnlyCollection<IWebElement> li = errorMessages1.FindElements(By.XPath(".//li"));
                            if (li.Count > 0)
                            {
                                foreach (IWebElement element in li)
                                {                                    
                                    if (string.IsNullOrWhiteSpace(criticalError))
                                    {
                                        criticalError = element.Text;
                                    }

                                    aqMessages += element.Text + Environment.NewLine;
                                    
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }
                }
                if (string.IsNullOrWhiteSpace(criticalError))
                {
                    try
                    {
                        try
                        {
                            errorMessages1 = c.FindElementByXPath("//div[@class=\"errorBox\"]");
                            ReadOnlyCollection<IWebElement> li = errorMessages1.FindElements(By.XPath(".//li"));
                            if (li.Count > 0)
                            {
                                foreach (IWebElement element in li)
                                {
                                    if (string.IsNullOrWhiteSpace(criticalError))
                                    {
                                        criticalError = element.Text;
                                    }

                                    aqMessages += element.Text + Environment.NewLine;
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }
                }
                if (!String.IsNullOrWhiteSpace(criticalError))
                {
                    // The city-change notice counts as a warning. Continue is clicked, or the user
                    // is asked to verify, and no zero quote is recorded.
                    if (criticalError.Trim() == "The city entered was changed by the system. Please verify change.")
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify message and click continue.", LogFileName, true);
                        }
                        return "";
                    }
                    else if (criticalError.Contains("Original Equipment Manufacturer Parts Plus Coverage has been removed"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Item Coverages Page Complete.  Verify Entries and Click Continue", LogFileName, true);
                        }

                        return "";
                    }
                    else
                    {
                        // Set Policy Id here for error upload if any
                        string policyArray = GetPolicyId();
                        // Hands-free runs first try to fix a driver-assignment error. Any other
                        // error records a zero quote, sets result to "Error Quoting", clears valid
                        // and closes the browser.
                        if (handsFree)
                        {
                            // A reassignment is tried only while unusedDriverFunctionVisitedCount
                            // is below the number of drivers, which caps the attempts at one per
                            // driver.
                            if (unusedDriverFunctionVisitedCount < driversList.Count && criticalError.Contains("Please assign") && criticalError.Contains(" to a vehicle"))
                            {
                                // The name starts 7 characters after "assign", past "assign" and
                                // its space. For "Please assign Driver 2 to a vehicle", "assign"
                                // is at index 7, so nameStart is 14. " to a vehicle" is at 22, so
                                // the name is Substring(14, 8) = "Driver 2".
                                int nameStart = criticalError.IndexOf("assign") + 7;
                                int nameEnd = criticalError.IndexOf(" to a vehicle", nameStart);
                                // When " to a vehicle" is not found after nameStart, IndexOf
                                // returns -1. The end then falls back to the first "to" anywhere
                                // in the message.
                                if (nameEnd < nameStart)
                                    nameEnd = criticalError.IndexOf("to");
                                string name = criticalError.Substring(
                                    nameStart, nameEnd - nameStart)
                                    .Trim();
                                SetUnusedDriverName(name);
                                return "";
                            }
                            infoBox.Update(browser.SafehWnd(), criticalError, LogFileName);
                            CreateZeroQuote(criticalError, policyArray, aqMessages);
                            result = "Error Quoting";
                            valid = false;
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            // Manual mode records a zero quote but keeps the site open. It waits
                            // while either error container is still displayed, unless quoting is
                            // cancelled or skipped, and any exception from the check ends the
                            // wait.
                            CreateZeroQuote(criticalError, policyArray, aqMessages);

                            infoBox.Update(browser.SafehWnd(), criticalError + " Fix error or close site.", LogFileName, true);
                            

                            try
                            {
                                while ((errorMessages != null && errorMessages.Displayed
                                    || errorMessages1 != null && errorMessages1.Displayed) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                    CF.WaitUsingTicks(1);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Navigate to Driver Assignment page and set the unused primary driver name
        /// </summary>
        /// <param name="name"></param>
        void SetUnusedDriverName(string name)
        {
            // The counter rises before navigation, so an attempt that fails still counts toward
            // the cap checked in CheckForErrors.
            unusedDriverFunctionVisitedCount++;
            infoBox.Update(browser.SafehWnd(), "Clicked Driver Assignment", LogFileName);
            browser.LinkByTextClick("Driver Assignment");
            CF.WaitUsingTicks(1);
            // A timeout or error while waiting for the Driver Assignment page to load is ignored,
            // and the search for empty lists goes ahead.
            try { browser.WaitForComplete(10); }
            catch { }

            try
            {
                AutomateChrome c = browser as AutomateChrome;
                if (c != null)
                {
                    // Selects whose id matches "occasionalDriverNumber" as a regular expression
                    // are checked in page order. Only the first one with a blank selection gets
                    // the name.
                    ReadOnlyCollection<IWebElement> collection = c.FindElementsById("select", "occasionalDriverNumber",  "UseRegEx");                                        
                    foreach (IWebElement element in collection)
                    {
                        try
                        {
                            SelectElement se3 = new SelectElement(element);
                            if (string.IsNullOrWhiteSpace(se3.SelectedOption.Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Business State", LogFileName);
                                // Can't select by selection text, since the site would not recognize the choice
                                if (browser.SelectListByIdSetBySelectionPartialMatch(element.GetAttribute("id"), name,
                                    "NoRegEx", "Highlight", "DispatchChange", "Focus-Click-Fill-Blur") == "NoPage")
                                    return;
                                // The loop stops after one list is set, so each call assigns the
                                // name at most once.
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            // The method goes back to Summary, so the summary's error check runs again with the
            // new assignment.
            infoBox.Update(browser.SafehWnd(), "Clicked Summary", LogFileName);
            browser.LinkByTextClick("Summary");
            CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Converts a name suffix to the form the site accepts. "Sr." and "Jr." become "SR" and
        /// "JR", and "II" through "IV" pass through unchanged. "I", the listed professional titles
        /// and any other input, null included, give "".
        /// </summary>
        string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "";
                case "II":
                case "III":
                case "IV":
                    return Submitted;
                case "Sr.":
                    return "SR";
                case "Jr.":
                    return "JR";
                case "Esq.":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }
    }
}
