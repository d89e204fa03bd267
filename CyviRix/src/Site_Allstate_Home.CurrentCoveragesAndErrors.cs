/*
 * Reads the coverage values shown on the current quote page into PQ, and handles error messages
 * the site shows while a quote is in progress. GetCurrentCoverages chooses which page fields to
 * read by product, and for the default product by allianceSite and browser type. Values it does
 * not read from the page are copied from ho, and the three deductibles then pass through
 * DeductibleFormatter. CheckForError inspects the page according to formTypeLink and may apply a
 * known remedy, including the loss-assessment fix that TrySolveErrors attempts. Otherwise it
 * records a zero quote and, in hands-free mode, logs out and closes the browser; in manual mode it
 * prompts the user. Most error paths then poll until the message disappears or QRGlobals.NextSite
 * or QRGlobals.CancelQuoting is set, and both public-facing methods swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills PQ's coverage and deductible fields for one of four layouts: Condominium, Renters,
        /// Landlords, or any other product. Each branch sets only some fields. A field a branch
        /// leaves out keeps whatever PQ already held, and the deductible formatting at the end is
        /// applied to it anyway.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            Logging.writeLog("Method: GetCurrentCoverages Start", LogFileName);

            // A failed lookup anywhere in this block skips the remaining assignments and the
            // deductible formatting, because the empty catch swallows it. The End log line is
            // still written.
            try
            {
                // product is compared by exact, case-sensitive string equality. Any other value,
                // including null, falls through to the final else branch.
                if (product == "Condominium")
                {
                    // For Condominium, CoverageA and CoverageC are stored as the raw text box
                    // values, while D, E, F, all-other-perils and law/ordinance go through
                    // CF.GetNumbersOnly first.
                    PQ.CoverageA = browser.TextBoxByNameGetValue("coverageBean[3].selection", "NoRegEx");
                    // CoverageB, both deductibles and the replacement-cost flag are taken from ho
                    // for this product rather than read from the page.
                    PQ.CoverageB = ho.CoverageB;
                    PQ.CoverageC = browser.TextBoxByNameGetValue("dwelling.replacementCost.limitCoverageCd", "NoRegEx");
                    PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageBean[8].calculatedLimitAmount", "NoRegEx"));
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[1].selection", "NoRegEx"));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[2].selection", "NoRegEx"));
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[0].selection", "NoRegEx"));
                    PQ.HurricaneDeductible = ho.HurricaneDeductible;
                    PQ.WindHailDeductible = ho.WindHailDeductible;
                    PQ.AdditionalLawOrdinance =
                        CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[6].selection", "NoRegEx"));
                    PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

                }
                else if (product == "Renters")
                {
                    // Renters reads only CoverageC, E, F and all-other-perils from the page; A, B,
                    // D and the deductibles come from ho. AdditionalLawOrdinance is not touched.
                    PQ.CoverageA = ho.CoverageA;
                    PQ.CoverageB = ho.CoverageB;
                    PQ.CoverageC = browser.TextBoxByNameGetValue("dwelling.replacementCost.limitCoverageCd", "NoRegEx");
                    PQ.CoverageD = ho.CoverageD;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[1].selection", "NoRegEx"));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[2].selection", "NoRegEx"));
                    PQ.AllOtherPerils = CF.GetNumbersOnly(
                        browser.SelectListByNameGetSelection("coverageBean[0].selection", "NoRegEx"));
                    PQ.HurricaneDeductible = ho.WindHailDeductible;
                    PQ.WindHailDeductible = ho.WindHailDeductible;
                    PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

                }
                else if (product == "Landlords")
                {
                    // Landlords finds most inputs by the label text in the neighbouring table
                    // cell, so each label string must match the page exactly, colon included.
                    // CoverageD, both deductibles and AdditionalLawOrdinance are not set here.
                    PQ.CoverageA = browser.TextBoxByNameGetValue("dwelling.replacementCost.limitCoverageCd", "NoRegEx");
                    PQ.CoverageB =
                        browser.TextBoxByNameGetValue(
                            GetTextFieldNameByPreviousTableCell("Personal Property Protection:", false), "NoRegEx");
                    PQ.CoverageC =
                        browser.TextBoxByNameGetValue(
                            GetTextFieldNameByPreviousTableCell("Other Structures Protection:", false), "NoRegEx");
                    PQ.CoverageE =
                        CF.GetNumbersOnly(
                            browser.SelectListByNameGetSelection(
                                GetSelectListNameByPreviousTableCell("Liability Protection:"), "NoRegEx"));
                    PQ.CoverageF =
                        CF.GetNumbersOnly(
                            browser.SelectListByNameGetSelection(
                                GetSelectListNameByPreviousTableCell("Premises Medical Protection:"), "NoRegEx"));
                    PQ.AllOtherPerils =
                        CF.GetNumbersOnly(
                            browser.SelectListByNameGetSelection(
                                GetSelectListNameByPreviousTableCell(
                                    "Dwelling / Personal Property / Other Structures Deductible:"), "NoRegEx"));
                    // The replacement-cost option is set to true for every Landlords quote,
                    // whatever ho holds.
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                }
                else
                {
                    // On the alliance site, coverages B to D are found through
                    // GetTextFieldNameByPreviousPreviousTableCell, a different helper from the one
                    // used for select lists below. Here CoverageB comes from the Other Structures
                    // row and CoverageC from the Personal Property row, the reverse of the
                    // Landlords mapping.
                    if (allianceSite)
                    {
                        PQ.CoverageA = browser.TextBoxByNameGetValue("dwelling.replacementCost.limitCoverageCd");
                        PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByNameGetValue(
                            GetTextFieldNameByPreviousPreviousTableCell("Other Structures Protection:", false), "NoRegEx"));
                        PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByNameGetValue(
                            GetTextFieldNameByPreviousPreviousTableCell("Personal Property Protection:", false), "NoRegEx"));
                        PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByNameGetValue(
                            GetTextFieldNameByPreviousPreviousTableCell("Additional Living Expense:", false), "NoRegEx"));
                        // CoverageE and CoverageF are not read from this page; they are copied
                        // from ho.
                        PQ.CoverageE = ho.CoverageE;
                        PQ.CoverageF = ho.CoverageF;
                        PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("coverageBean[0].selection", "NoRegEx"));
                        // Hurricane is read from the Tropical Cyclone row, which is set with the
                        // hurricane deductible, and wind/hail from the Wind and Hail row.
                        PQ.HurricaneDeductible = CF.GetNumbersOnly(
                            browser.SelectListByNameGetSelection(
                                GetSelectListNameByPreviousTableCell("Tropical Cyclone Deductible:"), "NoRegEx"));
                        PQ.WindHailDeductible = CF.GetNumbersOnly(
                            browser.SelectListByNameGetSelection(
                                GetSelectListNameByPreviousTableCell("Wind and Hail Deductible:"), "NoRegEx"));
                        PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                    }
                    else
                    {
                        // The reads below look up select lists by the ids CoverageE, CoverageF,
                        // AOP, hurricane and ordinanceLaw, so SetSelectListIDs is called before
                        // any of them.
                        CF.WaitUsingTicks(2);
                        SetSelectListIDs();
                        // rca stays an empty string if the browser is neither AutomateChrome nor
                        // AutomateEdge, or if no matching div exists. CoverageA is then whatever
                        // CF.GetNumbersOnly returns for "".
                        var rca = "";
                        if (browser is AutomateChrome)
                        {
                            // Matches divs whose data-ng-if attribute is exactly the Coverage_001
                            // expression, and takes the text of the first match only.
                            var RCA_Element = ((AutomateChrome) browser).FindElementsByXPath("//div[@data-ng-if=\"coverageName.CovgCode=='Coverage_001'\"]");
                            if (RCA_Element.Count > 0) rca = RCA_Element[0].Text;
                        }
                        else if (browser is AutomateEdge)
                        {
                            var RCA_Element =
                                ((AutomateEdge) browser).FindElementsByXPath(
                                    "//div[@data-ng-if=\"coverageName.CovgCode=='Coverage_001'\"]");
                            if (RCA_Element.Count > 0) rca = RCA_Element[0].Text;
                        }

                        PQ.CoverageA = CF.GetNumbersOnly(rca);
                        PQ.CoverageB = GetCoverageAmount("CoverageB");
                        PQ.CoverageC = GetCoverageAmount("CoverageC");
                        PQ.CoverageD = GetCoverageAmount("CoverageD");
                        PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("CoverageE"));
                        PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("CoverageF"));
                        PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("AOP"));
                        // WindHailDeductible is not read in this branch, so the value formatted
                        // below is whatever PQ already held.
                        PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("hurricane"));
                        PQ.AdditionalLawOrdinance =
                            CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ordinanceLaw"));
                        PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                    }
                }
                // Each deductible is run through string.Format with DeductibleFormatter as the
                // format provider. This includes values copied from ho and values the chosen
                // branch never set. It runs only if nothing above threw.
                PQ.AllOtherPerils =
                    string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                PQ.HurricaneDeductible =
                    string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                PQ.WindHailDeductible =
                    string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            }
            catch
            {}

            Logging.writeLog("Method: GetCurrentCoverages End", LogFileName);
        }
        
        /// <summary>
        /// Checks for page errors in one of three ways, chosen by formTypeLink: "Auto &amp; Home",
        /// "Personal (Advisor Pro)", or anything else. The whole body sits in a try with an empty
        /// catch, so any failed lookup or cast ends the check silently.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                if (formTypeLink == "Auto & Home")
                {
                    // Only a global message that contains "Action Needed" is acted on here. Alerts
                    // in alertDescription are handled by the loop further down either way.
                    var globalMessage = browser.DivByIdGetText("gblMsgDivId");
                    if (globalMessage.Contains("Action Needed"))
                    {
                        // A missing total living area is sent to RunRCEDueToError only when the
                        // HO_Property_bldgArea text box is absent from the page. If the text box
                        // exists, the message is handled like any other error.
                        if (globalMessage.Contains("Total Living Area: This information is required") &&
                            !browser.TextBoxByIdExists("HO_Property_bldgArea"))
                        {
                            RunRCEDueToError();
                        }
                        else
                        {
                            if (handsFree)
                            {
                                // In hands-free mode, the wind/hail conflict is resolved by
                                // selecting "No" in the windHail list and updating the premium.
                                // The method then returns without waiting for the message to
                                // clear. A "NoPage" result from either call returns early.
                                if (globalMessage.Contains("Wind Hail Deductible: Invalid if Wind/Hail Exclusion is selected") && windHailExcluded == "No")
                                {
                                    if (browser.SelectListByIdSetBySelection("windHail", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return;
                                    if (browser.ButtonByIdClick("HO_Coverages_UpdatePremiumBtn", "NoRegEx", "Highlight") ==
                                        "NoPage") return;
                                    addDesc += "Wind Hail was excluded by Allstate.";
                                    return;
                                }
                                else if (globalMessage.Contains("Wind Hail Deductible: This information is required") && !CoveragesVisited)
                                {
                                    return;
                                }
                                else
                                {
                                    // Any other Action Needed message ends the hands-free quote:
                                    // the global message text is recorded as a zero quote, then
                                    // the code logs out, confirms and closes the browser.
                                    CreateZeroQuote(browser.DivByIdGetText("gblMsgDivId"));
                                    browser.LinkByTextClick("Logout");
                                    browser.ButtonByTextClick("OK");
                                    browser.ForceClose();
                                }
                                
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "There was an error in the page, solve errors or close page to continue quoting.",
                                    LogFileName,
                                    true);
                            }
                        }
                        // Reached after any branch above that did not return, including the RCE
                        // run and the browser close. It polls until the global message div
                        // disappears or the run is moved on or cancelled.
                        while (browser.DivByIdExists("gblMsgDivId") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(.1);
                    }

                    // stillMessages is only set to false just before a break, so the loop ends by
                    // a break or by one of the QRGlobals flags.
                    bool stillMessages = true;
                    bool phoneNumberError = false;
                    while (stillMessages && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        if (!browser.DivByIdExists("alertDescription"))
                        {
                            stillMessages = false;
                            break;
                        }
                        // x is reset to 0 on every pass, so only message_0 is ever inspected. The
                        // loop ends when alertDescription disappears, through the phone-number
                        // break, or when the run moves to the next site or is cancelled; a pass
                        // without message_0 waits a second before looking again.
                        var x = 0;
                        if (browser.ElementByIdExists($"message_{x}"))
                        {
                            if (handsFree)
                            {
                                // phoneNumberError is local, so the phone fix is tried once per
                                // call. It clears the phone box, clicks Continue and breaks out of
                                // the loop, ending the alert check for this call.
                                if (browser.ElementByIdGetText($"message_{x}").Contains("Phone number is invalid") && !phoneNumberError)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Removing Invalid Phone Number to Continue", LogFileName, false);
                                    browser.TextBoxByIdTypeUsingKeyboard("ConsumerData.People[0].Communications.PhoneNumber", "", .2);
                                    browser.ButtonByIdClick("PrimaryApplicant-Continue-button");
                                    phoneNumberError = true;
                                    break;
                                }

                                // Any other alert in hands-free mode is recorded as a zero quote
                                // with the alert's own text, then the code logs out and closes the
                                // browser.
                                CreateZeroQuote(
                                    browser.ElementByIdGetText($"message_{x}"));

                                browser.LinkByTextClick("Logout");
                                browser.ButtonByTextClick("OK");
                                browser.ForceClose();
                            }
                            else
                            {
                                // In manual mode the user is prompted, and the zero quote still
                                // records the alert text. The wait below then holds until the user
                                // clears message_0.
                                infoBox.Update(browser.SafehWnd(),
                                    "There was an error in the page, solve errors or close page to continue quoting.",
                                    LogFileName,
                                    true);
                                CreateZeroQuote(
                                    browser.ElementByIdGetText($"message_{x}"));
                            }

                            while (browser.ElementByIdExists($"message_{x}") && !QRGlobals.NextSite &&
                                   !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                            }

                            x++;
                        }
                        else
                            CF.WaitUsingTicks(1);
                    }

                    
                    // The AutomateChrome and AutomateEdge branches carry out the same steps, each
                    // through its own cast. A change to one usually needs the same change in the
                    // other.
                    if (browser is AutomateChrome)
                    {

                        // A span bound to expandErrors(this) signals an error summary. Only the
                        // first span's text is checked and recorded.
                        var output = ((AutomateChrome)browser).FindElementsByXPath("//span[@data-ng-click=\"expandErrors(this)\"]");

                        if (output.Count > 0 && output[0].Text != "")
                        {
                            if (handsFree)
                            {
                                CreateZeroQuote(output[0].Text);
                                browser.LinkByTextClick("Logout");
                                browser.ButtonByTextClick("OK");
                                browser.ForceClose();

                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "There was an error in the page, solve errors or close page to continue quoting.",
                                    LogFileName, true);
                                CreateZeroQuote(output[0].Text);
                            }

                            // output is queried again each tick, so the loop ends once no such
                            // span exists or the run is moved on or cancelled.
                            while (output.Count > 0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                                output =
                                    ((AutomateChrome)browser).FindElementsByXPath(
                                        "//span[@data-ng-click=\"expandErrors(this)\"]");
                            }
                        }
                        // Selenium's FindElement throws when an id is missing. In that case the
                        // empty catch skips the RCE check and moves on to the occupant check.
                        try
                        {
                            var RCT = ((AutomateChrome)browser)._driver.FindElement(By.Id("HO_Property_RCT"));
                            var RCTDown = ((AutomateChrome)browser)._driver.FindElement(By.Id("HO_Property_RCTDown"));
                            if (RCT != null && RCTDown != null)
                            {
                                // The RCE check runs only when there is no error summary span and
                                // the global message lacks "Action Needed".
                                if (output.Count <= 0 &&
                                    !browser.DivByIdGetText("gblMsgDivId").Contains("Action Needed"))
                                {
                                    var RCTAlert = RCT.FindElement(By.ClassName("aia__AlertIcon"));
                                    var RCTDownAlert = RCTDown.FindElement(By.ClassName("aia__AlertIcon"));
                                    if (RCTAlert != null && RCTDownAlert != null)
                                    {
                                        // RunRCEDueToError is called only when the text after the
                                        // RCT alert icon is "2", the text after the RCTDown icon
                                        // is "1", and RCTFilled is still false.
                                        if (((AutomateChrome)browser).NextSibling(RCTAlert).Text == "2" &&
                                            ((AutomateChrome)browser).NextSibling(RCTDownAlert).Text == "1" &&
                                            !RCTFilled)
                                        {
                                            RunRCEDueToError();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        if (handsFree)
                        {
                            // In hands-free mode, the Occupant 3 age message is cleared by closing
                            // the second dialog__close div (index 1). If fewer than two exist, the
                            // indexer throws and the outer catch ends the check.
                            if (browser.ListItemByTextExists("Date of Birth (Occupant 3): Must be at least 14 years of age"))
                            {
                                var OkayButton = ((AutomateChrome)browser).FindElementsByXPath("//div[@class=\"dialog__close\"]")[1];
                                OkayButton.Click();
                                infoBox.Update(browser.SafehWnd(), "Clicked Occupants", LogFileName, false);
                                // Each navigation click has its own empty catch, so a missing nav
                                // element does not stop the later steps. The Continue click still
                                // runs.
                                try
                                {
                                    ((AutomateChrome)browser).PreviousSibling(((AutomateChrome)browser)._driver.FindElement(By.Id("HO_Nav_OCCUPANTS"))).Click();
                                }
                                catch
                                {
                                }

                                CF.WaitUsingTicks(2);
                                try
                                {
                                    ((AutomateChrome)browser).PreviousSibling(((AutomateChrome)browser)._driver.FindElement(By.Id("HO_Nav_REPORTS"))).Click();
                                }
                                catch
                                {
                                }

                                CF.WaitUsingTicks(2);
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                                // A "NoPage" result returns here, but the method ends right after
                                // this point in either case.
                                if (browser.ButtonByIdClick("HO_ContinueBtn", "NoRegEx", "Highlight") == "NoPage") return;
                            }
                        }

                    }
                    else if (browser is AutomateEdge)
                    {
                        // Same steps as the AutomateChrome branch. The only difference is an extra
                        // try around the alert-icon lookups, which gives the same outcome as the
                        // outer catch.
                        var output = ((AutomateEdge)browser).FindElementsByXPath("//span[@data-ng-click=\"expandErrors(this)\"]");

                        if (output.Count > 0 && output[0].Text != "")
                        {
                            if (handsFree)
                            {
                                CreateZeroQuote(output[0].Text);
                                browser.LinkByTextClick("Logout");
                                browser.ButtonByTextClick("OK");
                                browser.ForceClose();

                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "There was an error in the page, solve errors or close page to continue quoting.",
                                    LogFileName, true);
                                CreateZeroQuote(output[0].Text);
                            }

                            while (output.Count > 0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                                output =
                                    ((AutomateEdge)browser).FindElementsByXPath(
                                        "//span[@data-ng-click=\"expandErrors(this)\"]");
                            }
                        }
                        try
                        {
                            var RCT = ((AutomateEdge)browser)._driver.FindElement(By.Id("HO_Property_RCT"));
                            var RCTDown = ((AutomateEdge)browser)._driver.FindElement(By.Id("HO_Property_RCTDown"));
                            if (RCT != null && RCTDown != null)
                            {
                                if (output.Count <= 0 &&
                                    !browser.DivByIdGetText("gblMsgDivId").Contains("Action Needed"))
                                {
                                    try
                                    {
                                        var RCTAlert = RCT.FindElement(By.ClassName("aia__AlertIcon"));
                                        var RCTDownAlert = RCTDown.FindElement(By.ClassName("aia__AlertIcon"));
                                        if (RCTAlert != null && RCTDownAlert != null)
                                        {
                                            if (((AutomateEdge)browser).NextSibling(RCTAlert).Text == "2" &&
                                                ((AutomateEdge)browser).NextSibling(RCTDownAlert).Text == "1" &&
                                                !RCTFilled)
                                            {
                                                RunRCEDueToError();
                                            }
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

                        if (handsFree)
                        {
                            if (browser.ListItemByTextExists("Date of Birth (Occupant 3): Must be at least 14 years of age"))
                            {
                                var OkayButton = ((AutomateEdge)browser).FindElementsByXPath("//div[@class=\"dialog__close\"]")[1];
                                OkayButton.Click();
                                infoBox.Update(browser.SafehWnd(), "Clicked Occupants", LogFileName, false);
                                try
                                {
                                    ((AutomateEdge)browser).PreviousSibling(((AutomateEdge)browser)._driver.FindElement(By.Id("HO_Nav_OCCUPANTS"))).Click();
                                }
                                catch
                                {
                                }

                                CF.WaitUsingTicks(2);
                                try
                                {
                                    ((AutomateEdge)browser).PreviousSibling(((AutomateEdge)browser)._driver.FindElement(By.Id("HO_Nav_REPORTS"))).Click();
                                }
                                catch
                                {
                                }

                                CF.WaitUsingTicks(2);
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                                if (browser.ButtonByIdClick("HO_ContinueBtn", "NoRegEx", "Highlight") == "NoPage") return;
                            }
                        }
                    }


                }
                else if (formTypeLink == "Personal (Advisor Pro)")
                {
                    // Only message_0 is read, and only while a c-alert__icon element is present.
                    if (browser.DivByClassExists("c-alert__icon"))
                    {
                        var message = browser.ElementByIdGetText("message_0");
                        if (!string.IsNullOrWhiteSpace(message))
                        {
                            // violationsSet is an instance field set before any action. If the
                            // violations message comes back later, it falls to the else branch and
                            // is treated as an unhandled error.
                            if (message.Contains("Any Violations") && !violationsSet)
                            {
                                violationsSet = true;
                                if (handsFree)
                                {
                                    // Opens the message link to reach the violation questions,
                                    // answers both radio groups "false", returns home, and presses
                                    // whichever Continue button label exists. The method returns
                                    // without waiting for the alert to clear.
                                    browser.LinkByIdClick("message_0");
                                    browser.WaitForComplete(10);
                                    CF.WaitUsingTicks(3);
                                    infoBox.Update(browser.SafehWnd(), "Setting Violations", LogFileName, false);
                                    ClickRadioButton("name", "Occupant[0].OccupantInfo.ViolationInd", "false");
                                    ClickRadioButton("name", "Occupant[0].OccupantInfo.AccidentViolationInd", "false");

                                    infoBox.Update(browser.SafehWnd(), "Clicked Back to Homeowners", LogFileName, false);
                                    browser.LinkByIdClick("back_To_Home", "Highlight", "NoRegEx");
                                    browser.WaitForComplete(10);
                                    CF.WaitUsingTicks(1);
                                    infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages", LogFileName, false);
                                    if (browser.ButtonByTextExists("Continue to Coverages"))
                                    {
                                        browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                                    }
                                    else
                                    {
                                        browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                                    }
                                    CF.WaitUsingTicks(3);
                                    return;
                                }
                                else
                                {
                                    // Manual mode only prompts. The wait at the end of this branch
                                    // then holds until the alert icon is gone.
                                    infoBox.Update(browser.SafehWnd(), "Please set violations to continue quote.", LogFileName, true);
                                }
                            }
                            else
                            {
                                // The credit message calls SetAdvisorProCredit only on the first
                                // occurrence, because creditSet stays true afterwards. Later
                                // occurrences only refresh credit and press Continue.
                                if (message.Contains("Property Credit Information is required"))
                                {
                                    if (!creditSet)
                                    {
                                        SetAdvisorProCredit();
                                        
                                    }
                                    creditSet = true;
                                    //Refresh Credit
                                    if (browser.ButtonByTextExists("Refresh Credit"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Refresh Credit", LogFileName, false);
                                        browser.ButtonByTextClick("Refresh Credit", "UseRegEx", "Highlight", "ForceChangeById");
                                    }
                                    CF.WaitUsingTicks(1);
                                    infoBox.Update(browser.SafehWnd(), "Clicking Continue to Coverages Again", LogFileName, false);
                                    // Continue is pressed twice, 3 ticks apart, with the same
                                    // choice of button label each time. The method then returns
                                    // without the wait loop.
                                    if (browser.ButtonByTextExists("Continue to Coverages"))
                                    {
                                        browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                                    }
                                    else
                                    {
                                        browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                                    }
                                    CF.WaitUsingTicks(3);
                                    infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages Again", LogFileName, false);
                                    if (browser.ButtonByTextExists("Continue to Coverages"))
                                    {
                                        browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                                    }
                                    else
                                    {
                                        browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                                    }
                                    CF.WaitUsingTicks(3);
                                    return;
                                }
                                // In hands-free mode this path closes the browser without the
                                // Logout and OK steps used by the other branches. The manual path
                                // records the generic prompt text rather than the message.
                                if (handsFree)
                                {
                                    CreateZeroQuote(message);
                                    browser.ForceClose();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "There was an error in the page, solve errors or close page to continue quoting.", LogFileName, true);
                                    CreateZeroQuote("There was an error in the page, solve errors or close page to continue quoting.");
                                }
                            }
                            // Polls until no c-alert__icon element remains or the run is moved on
                            // or cancelled.
                            while ((browser.DivByClassExists("c-alert__icon")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(.1);
                        }
                        
                    }
                }
                else
                {
                    // Any other form type first checks the error_text_pre_special_char span. Its
                    // text is recorded in hands-free mode, and the generic prompt text in manual
                    // mode.
                    if (!string.IsNullOrWhiteSpace(browser.SpanByClassGetText("error_text_pre_special_char")))
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote(browser.SpanByClassGetText("error_text_pre_special_char"));

                            browser.LinkByTextClick("Logout");
                            browser.ButtonByTextClick("OK");
                            browser.ForceClose();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(),
                                "There was an error in the page, solve errors or close page to continue quoting.",
                                LogFileName, true);
                            CreateZeroQuote("There was an error in the page, solve errors or close page to continue quoting.");
                        }
                        while (!string.IsNullOrWhiteSpace(browser.SpanByClassGetText("error_text_pre_special_char")) &&
                               !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);
                    }
                    else
                    {
                        // Each li under a ul in alertDescription becomes one entry in
                        // errorMessages.
                        if (!string.IsNullOrWhiteSpace(browser.DivByIdGetText("alertDescription")))
                        {
                            // unknownError becomes true only when TrySolveErrors returns false
                            // without throwing. If anything throws first, no zero quote is created
                            // on this path.
                            bool unknownError = false;
                            string stringError = "More than one error occurred, please check messages.";
                            
                            List<string> errorMessages = null;
                            try
                            {
                                ReadOnlyCollection<IWebElement> errorMessageCollection = null;

                                if (browser is AutomateChrome)
                                {
                                    errorMessageCollection =
                                        ((AutomateChrome) browser).FindElementsByXPath(
                                            "//div[@id = \"alertDescription\"]//ul//li");
                                }
                                else if (browser is AutomateEdge)
                                {
                                    errorMessageCollection =
                                        ((AutomateEdge) browser).FindElementsByXPath(
                                            "//div[@id = \"alertDescription\"]//ul//li");
                                }

                                errorMessages = errorMessageCollection.Select(x => x.Text).ToList();
                                // policyId is read before any fix is attempted, so the zero quote
                                // below carries it even though the page may change.
                                policyId = GetPolicyId();
                                // A true result means the errors were treated as handled, and the
                                // method returns without recording a zero quote or waiting.
                                if (TrySolveErrors(errorMessages)) return;

                                unknownError = true;
                            }
                            catch
                            {
                            }

                            if (errorMessages.Any())
                            {
                                // With exactly one message, stringError becomes that message,
                                // because Join on a single item adds no separator. With two or
                                // more, stringError keeps the generic sentence, and a copy
                                // prefixed "Errors:" is appended to pqMessages.
                                if (errorMessages.Count == 1) stringError = string.Join(". \r\n", errorMessages);
                                else
                                {
                                    pqMessages = pqMessages + "\r\n" +
                                                 stringError.Insert(0, "Errors:\r\n") + "\r\n";
                                }
                            }
                            if (unknownError)
                            {
                                if (handsFree)
                                {
                                    CreateZeroQuote(stringError, policyId, pqMessages);
                                    browser.LinkByTextClick("Logout");
                                    browser.ButtonByTextClick("OK");
                                    browser.ForceClose();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(),
                                        "There is an error in the page, solve errors or close page to continue quoting.",
                                        LogFileName, true);
                                    CreateZeroQuote(stringError, policyId, pqMessages);
                                }
                                // Polls until alertDescription has no text or the run is moved on
                                // or cancelled.
                                while (!string.IsNullOrWhiteSpace(browser.DivByIdGetText("alertDescription")) && !QRGlobals.NextSite &&
                                       !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the errors count as handled. A single error counts only if it is one
        /// of two known messages, and no page action is taken for it. With several errors, each
        /// loss-assessment limit message is fixed by writing the limit into Coverage[8]. An empty
        /// list takes the multi-error path, finds nothing, and returns false. A lone
        /// loss-assessment error also returns false, because the single-error path does not look
        /// for it.
        /// </summary>
        private bool TrySolveErrors(List<string> errors)
        {
            bool somethingFixed = false;
            bool errorFixed = false;
            infoBox.Update(browser.SafehWnd(), "Attempting to solve errors...", LogFileName, false);
            if (errors.Count == 1)
            {
                if (errors.FirstOrDefault()
                        .Contains("To continue, please first Convert to New Business.") ||
                    errors.FirstOrDefault().Contains("Property Credit Information is required."))
                    somethingFixed = true;
            }
            else
            {
                foreach (var error in errors)
                {
                    if (error.Contains("Loss Assessments Limit: Must be at least") || error.Contains("Loss Assessments Limit: Must be equal to or less than"))
                    {
                        // An empty result from CF.GetNumbersOnlyOrReturnEmpty skips the message.
                        // Otherwise the result is written as the new limit.
                        var LA_Limit = CF.GetNumbersOnlyOrReturnEmpty(error);
                        if (!string.IsNullOrEmpty(LA_Limit))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Assessments", LogFileName, false);
                            // A "NoPage" result returns false, so CheckForError goes on to treat
                            // the errors as unknown.
                            if (browser.TextBoxByIdSetValue("QuoteOrPolicy.HomeLineBusiness[0].DwellInfo[0].Coverage[8].Limit[0].FormatText", LA_Limit, "Highlight", "UseRegEx") == "NoPage") return false;
                            // The fix counts only if reading the box back gives exactly the value
                            // written. A mismatch leaves both flags unchanged.
                            if (browser.TextBoxByIdGetValue("QuoteOrPolicy.HomeLineBusiness[0].DwellInfo[0].Coverage[8].Limit[0].FormatText", "UseRegEx") == LA_Limit)
                            {
                                somethingFixed = true;
                                errorFixed = true;
                            }
                        }
                    }
                    
                }
                
            }

            // Recalculation needs both flags set, so the single-error path never clicks it, since
            // errorFixed stays false there.
            if (somethingFixed && errorFixed)
            {
                // The recalculate button is clicked only when the DWELL_COVERAGE button is not
                // disabled. The method then waits 3 ticks.
                if (!browser.ButtonByIdDisabled("DWELL_COVERAGE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName, false);
                    ClickElementByAttribute("data-uid", "RECALCULATE_BTN", "button");
                    CF.WaitUsingTicks(3);
                }
            }
            // The result follows somethingFixed even when no recalculation was clicked.
            return somethingFixed;
        }
    }
}
