/*
 * Drives the underwriting step of a homeowners quote by filling the page's controls through the
 * browser helper from client and policy fields held on the class, then waiting for the page to
 * move on. The first call does all the filling and sets UnderwritingVisited, so later calls only
 * handle the Continue step and the wait. Filling covers the insurance-score overlay, optional
 * safety devices, the prior-insurance answers and a run of yes/no eligibility radios, each done
 * only if its control exists. A field helper returning "NoPage" stops the method with an empty
 * result; a failed Continue click returns "NoPage" instead.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Spreadsheet;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns an empty string on success, or when a field helper reports "NoPage". Returns
        /// "NoPage" only when one of the Continue clicks reports it. In hands-free mode it clicks
        /// Continue itself; otherwise it shows prompts and waits for the user to act on the page.
        /// </summary>
        string SCUnderwriting()
        {

            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            // The flag makes the filling run once per quote, so a re-entry after a postback does
            // not click radios or overwrite user edits a second time.
            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;
                // The score overlay is handled only while it is both present and visible; if it is
                // absent, filling goes straight to the safety-device fields.
                if (browser.DivByIdExists("scoreOverlay") && browser.DivByIdIsVisible("scoreOverlay"))
                {
                    // A real report is ordered when the client gave credit permission or when the
                    // page has no quoteWithout option to fall back on. Otherwise the else branch
                    // quotes with an assumed score.
                    if (client.CreditPermission == "Yes" || !browser.RadioButtonByNameExists("quoteWithout"))
                    {
                        // Previous-address fields are set only when fillPA is set. The Yes answer
                        // is clicked first and followed by a short wait, because the address
                        // inputs depend on that answer.
                        if (fillPA)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("previousAddress", "Y", "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("PreviousAddressStreetNo", previousStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street", LogFileName);
                            if (browser.TextBoxByIdSetValue("PreviousAddressStreet", previousStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";

                            // The apartment field is skipped when Address2 is blank, which leaves
                            // whatever the page already holds.
                            if (!String.IsNullOrWhiteSpace(pa.Address2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Apt Number", LogFileName);
                                if (browser.TextBoxByIdSetValue("PreviousAddressApt", pa.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                            if (browser.TextBoxByIdSetValue("PreviousAddressCity", pa.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                            if (browser.SelectListByIdSetByValue("PreviousAddressStateName", pa.State, "Highlight", "Change", "FireJQChg") == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                            if (browser.TextBoxByIdSetValue("PreviousAddressZipCode", pa.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        }
                        // Hands-free mode confirms the review radio and clicks Order Report
                        // itself. The manual branch polls until the overlay is hidden or the user
                        // chooses next site or cancel.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Reviewed Credit Permission", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("Reviewed", "Y", "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(2);

                            infoBox.Update(browser.SafehWnd(), "Insurance Score complete. Clicked Order Report", LogFileName);
                            if (browser.ButtonByIdClick("insuranceScoreOrderBtn", "Highlight", "KeyPress") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            // The trailing true is passed only on prompts that ask the user to
                            // act, such as this one and the final manual prompts.
                            infoBox.Update(browser.SafehWnd(), "Verify information, Confirm Credit Report reviewed with Client, and Click Order Report", LogFileName, true);
                            while (browser.DivByIdExists("scoreOverlay") && browser.DivByIdIsVisible("scoreOverlay") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        // Assumed-score path: selecting quoteWithout_Y comes first, followed by a
                        // wait, before the score list is set.
                        infoBox.Update(browser.SafehWnd(), "Setting Quote with Assumed Score", LogFileName);
                        if (browser.RadioButtonByIdClick("quoteWithout_Y", "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Assumed Score", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Insurancescore_ECALPER", assumedScore, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        // if Assumed Score is blank select the first one
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Insurancescore_ECALPER"))) {
                            infoBox.Update(browser.SafehWnd(), "Setting Assumed Score", LogFileName);
                            if (browser.SelectListByIdSetBySelection("Insurancescore_ECALPER", browser.SelectListByIdGetAllSelectionsReturnList("Insurancescore_ECALPER")[0], "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        }

                        infoBox.Update(browser.SafehWnd(), "Insurance Score complete. Clicked Complete", LogFileName);
                        if (browser.ButtonByIdClick("insuranceScoreOrderBtn", "Highlight", "KeyPress") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }
                }

                // Each safety-device answer below is applied only when the client data calls for
                // it and the control is on the page. Controls that are absent are skipped without
                // error.
                if (ho.underwriting.Deadbolts && browser.RadioButtonByNameExists("DeadboltCredit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolt Credit", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("DeadboltCredit", "Y", "Highlight") == "NoPage") return "";
                }
                // Smoke Detector is answered Y either when FireAlarm is "Smoke Alarm" or when any
                // fire-alarm code was given.
                if ((ho.FireAlarm == "Smoke Alarm" || !string.IsNullOrEmpty(fireAlarm)) && browser.RadioButtonByNameExists("SmokeDetector"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SmokeDetector", "Y", "Highlight") == "NoPage") return "";
                }
                if (ho.underwriting.FireExtinguisher && browser.RadioButtonByNameExists("FireExtinguisher"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("FireExtinguisher", "Y", "Highlight") == "NoPage") return "";
                }
                if (!String.IsNullOrWhiteSpace(gatedCommunity) && browser.SelectListByIdExists("Two4HourSecurityGuard_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 24 Hour Security Guard", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Two4HourSecurityGuard_0", gatedCommunity, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                }
                if (!String.IsNullOrEmpty(burglarAlarm) && browser.SelectListByIdExists("BurglarAlarmCode_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BurglarAlarmCode_0", burglarAlarm, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                }
                if (!String.IsNullOrEmpty(fireAlarm) && browser.SelectListByIdExists("FireAlarmCode_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FireAlarmCode_0", fireAlarm, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                }
                if (!String.IsNullOrEmpty(sprinklers) && browser.SelectListByIdExists("SprinklerCode_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SprinklerCode_0", sprinklers, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                }
                // insuranceStatus is applied whenever the list exists. The carrier entry that
                // follows runs only for "Currently Insured".
                if (browser.SelectListByIdExists("InsuranceStatus_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("InsuranceStatus_0", insuranceStatus, "Highlight", "FireJQChg") == "NoPage") return "";
                    if (insuranceStatus == "Currently Insured")
                    {
                        CF.WaitUsingTicks(1);
                        // CheckForCurrentCarrierField runs before the carrier text is typed.
                        CheckForCurrentCarrierField();
                        infoBox.Update(browser.SafehWnd(), "Setting Insurance Carrier", LogFileName);
                        if (browser.TextBoxByIdSetValue("CurrentPropertyInsuranceCarrier_0", currentCarrier, "Highlight", "DontVerify") == "NoPage") return "";
                        // The text is set without verification, and keydown and input events are
                        // then dispatched so the type-ahead shows its suggestions. The first
                        // suggestion element with class "tt-suggestion tt-selectable" is clicked
                        // to commit the choice.
                        browser.ElementByIdDispatchKeydown("CurrentPropertyInsuranceCarrier_0");
                        browser.ElementByIdDispatchInput("CurrentPropertyInsuranceCarrier_0");
                        CF.WaitUsingTicks(.5);
                        browser.DivByClassClick("tt-suggestion tt-selectable");
                        // An empty box after the click means no suggestion was accepted. The same
                        // sequence is then repeated with "All Other".
                        if (browser.TextBoxByIdGetValue("CurrentPropertyInsuranceCarrier_0") == "") {
                            if (browser.TextBoxByIdSetValue("CurrentPropertyInsuranceCarrier_0", "All Other", "Highlight", "DontVerify") == "NoPage") return "";
                            browser.ElementByIdDispatchKeydown("CurrentPropertyInsuranceCarrier_0");
                            browser.ElementByIdDispatchInput("CurrentPropertyInsuranceCarrier_0");
                            CF.WaitUsingTicks(.5);
                            browser.DivByClassClick("tt-suggestion tt-selectable");
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Length of time with Current Company", LogFileName);
                        // Length of time with the current company is always set to "Less than 3
                        // years"; no client field is read here.
                        if (browser.SelectListByIdSetBySelection("LengthOfTimeWithCurrentCompany_0", "Less than 3 years", "Highlight", "FireJQChg") == "NoPage") return "";
                    }
                }
                if (browser.RadioButtonByNameExists("HasYourHomeownersInsuranceBeenCancelledDeclinedNonrenewedInPast3Years"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Cancelled", LogFileName);
                    // Many answers below pass only the first character of a client string as the
                    // radio value, for example "Yes" gives "Y". Each such string must hold at
                    // least one character.
                    if (browser.RadioButtonByNameAndValueClick("HasYourHomeownersInsuranceBeenCancelledDeclinedNonrenewedInPast3Years", insuranceCanceled.Substring(0, 1), "Highlight") == "NoPage") return "";
                }
                
                if (browser.RadioButtonByNameExists("IsTheHomeVacantUnoccupiedOrForSale"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home vacant or unoccupied?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("IsTheHomeVacantUnoccupiedOrForSale", homeVacantForSale.Substring(0, 1), "Highlight") == "NoPage") return "";
                    // Only an exact "YES" reveals the follow-up question. Its radio group name is
                    // looked up from the label text, and the group is answered "YES".
                    if (homeVacantForSale == "YES")
                    {
                        CF.WaitUsingTicks(1);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Will it be occupied in the next 30 days?", false), "YES", "Highlight") == "NoPage") return "";
                    }
                }
                if (browser.RadioButtonByNameExists("WasThisPropertyPurchasedAsAForeclosureOrShortSaleInThePast12Months"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foreclosure", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("WasThisPropertyPurchasedAsAForeclosureOrShortSaleInThePast12Months", foreclosure.Substring(0, 1), "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("DoYouConductBusinessOnPremises"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you conduct any type of business on the premises?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("DoYouConductBusinessOnPremises", businessOnPremises.Substring(0, 1), "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("IsTheDwellingSubjectToFlood"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling subject to flood?", LogFileName);
                    // The flood question is always answered N, whatever the client data says.
                    if (browser.RadioButtonByNameAndValueClick("IsTheDwellingSubjectToFlood", "N", "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("DoYouOrAnyHouseholdMemberOwnAnAnimalThatIsViciousOrHasPreviouslyBittenOrInjured"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you or any household member have any pets or animals that have bitten or injured anyone?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("DoYouOrAnyHouseholdMemberOwnAnAnimalThatIsViciousOrHasPreviouslyBittenOrInjured", viciousDog.Substring(0, 1), "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("RentedWeeklyOrMoreThan3MonthsAYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rented weekly or more than 3 months a year?", LogFileName);
                    // Unlike the neighboring radios, rentedWeekly is passed whole as the radio
                    // value, so it must already match the page's value.
                    if (browser.RadioButtonByNameAndValueClick("RentedWeeklyOrMoreThan3MonthsAYear", rentedWeekly, "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("DoYouOrAnyHouseholdMemberOwnOneOrMoreOfTheFollowingBreedsOrAMixOfOneOfTheseBreedsOfDog"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you or any household member own one or more of the following breeds or a mix of one of these breeds of dogs?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("DoYouOrAnyHouseholdMemberOwnOneOrMoreOfTheFollowingBreedsOrAMixOfOneOfTheseBreedsOfDog", viciousDogBreed.Substring(0, 1), "Highlight") == "NoPage") return "";
                }

            }

            // debug is true when the status is "Currently Insured", the form type lacks "HO-4",
            // and the carrier box is still empty after the filling above. This check runs on every
            // call, including repeat visits.
            bool debug = false;
            // must do Current Carrier
            if (insuranceStatus == "Currently Insured" && !ho.FormType.Contains("HO-4") && string.IsNullOrEmpty(browser.TextBoxByIdGetValue("CurrentPropertyInsuranceCarrier_0"))) debug = true;

            // In hands-free mode a missing carrier is filled with "All Other" before Continue is
            // clicked. In manual mode the prompt tells the user to enter the carrier themselves.
            if (handsFree)
            {
                if (debug)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Carrier", LogFileName);
                    if (browser.TextBoxByIdSetValue("CurrentPropertyInsuranceCarrier_0", "All Other", "Highlight", "FireJQChg", "ClickTab") == "NoPage") return "";
                }
                
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Clicked Continue Button", LogFileName);
                // A "NoPage" result from Continue is passed back to the caller, unlike the field
                // steps, which return an empty string.
                if (browser.ButtonByIdClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            else
            {
                if (debug) infoBox.Update(browser.SafehWnd(), "Enter Current Carrier and Click Continue.  (Use All Other if unknown)", LogFileName, true);
                else infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Continue", LogFileName, true);
            }


            // TriedToClick limits the fallback Continue click to a single try per call, and t
            // marks when the wait began.
            bool TriedToClick = false;
            DateTime t = DateTime.Now;
            // The method blocks while the eligibilityQuestions div is visible, which means the
            // page has not moved on yet. Each pass calls CheckForError, and the loop also ends
            // when the user asks for the next site or cancels.
            while (browser.DivByIdIsVisible("eligibilityQuestions") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);

                // the continue may have not been visible.  it is wrapped in KO
                if (handsFree && CF.ElapsedTime(t) > 15 && !TriedToClick)
                {
                    TriedToClick = true;
                    infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
            }
            // Reached once the eligibility div is hidden or the user stopped quoting. The status
            // line then shows that the next page is loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            
            // An empty string tells the caller the step finished normally. The hidden-div exit and
            // the user-stop exit both return it.
            return "";
        }
        }
        
    }
