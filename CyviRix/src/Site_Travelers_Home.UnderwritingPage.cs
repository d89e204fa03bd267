/*
 * Drives the underwriting page of a home-insurance quote in an automated browser. On the first
 * visit it answers each underwriting question it can find, using answer values held by the class
 * and fixed answers for some follow-ups. It then either clicks Continue itself in hands-free mode
 * or posts a message asking the user to finish. Afterwards it polls until the underwriting
 * container is hidden or a global next-site or cancel flag is raised, and meanwhile handles a
 * report overlay by answering the previous-address question. Questions are located by their
 * visible label text, so most steps first look up the generated control name or id and skip the
 * question when that lookup comes back blank.
 */
using RestSharp;
using System;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using CyviRix.Automation;


namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "NoPage" only when a Continue click reports NoPage; an empty string both on
        /// normal completion and when any question-setting call reports NoPage, so callers cannot
        /// tell those two cases apart by the result.
        /// </summary>
        private string Underwriting()
        {
            // Status messages pass false as the last argument, while the messages that ask the
            // user to act pass true.
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);

            // The flag makes the question-filling block run only once, so a later call goes
            // straight to the continue-and-wait logic without overwriting answers the user may
            // have changed.
            if (UnderwritingVisited == false)
            {
                UnderwritingVisited = true;
                // Pauses before the first lookup, presumably so the page controls are rendered
                // before they are searched by label.
                CF.WaitUsingTicks(3);
                // Holds the control name or id found for the current question; it is reused for
                // every question below.
                string thisDataLabel = "";

                // A blank result is treated as the question not being shown, and the step is
                // skipped rather than failing.
                thisDataLabel = GetRadioNamebySpanDataLabel($"Has your homeowners insurance been cancelled/declined/nonrenewed in the last 3 years?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Cancelled", LogFileName, false);
                    // Every click helper returns "NoPage" when the page is gone, and that result
                    // ends the method at once; the "Highlight" option is passed on each call.
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, insuranceCanceled, new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Is the home vacant or unoccupied?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home vacant or unoccupied?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, homeVacantForSale, new string[] { "Highlight" }) == "NoPage") return "";

                    // The follow-up question only appears after a YES answer, so the short wait
                    // gives it time to show, and it is then always answered YES.
                    if (homeVacantForSale == "YES")
                    {
                        CF.WaitUsingTicks(1);
                        // Unlike the other questions, this label lookup is not checked for blank
                        // before the click.
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel($"Will it be occupied in the next 30 days?"), "YES", new string[] { "Highlight" }) == "NoPage") return "";
                    }
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Was this property purchased as a foreclosure or short sale in the last 6 months?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Was this property purchased as a foreclosure or short sale in the last 6 months?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, foreclosure, new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Do you conduct any type of business on the premises?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you conduct any type of business on the premises?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, businessOnPremises, new string[] { "Highlight" }) == "NoPage") return "";

                    // When business on premises is YES, the three follow-up questions are all
                    // answered NO with fixed values, ignoring any input data.
                    if (businessOnPremises == "YES")
                    {
                        // These lookups pass true as a second argument, and their results are used
                        // without a blank check.
                        thisDataLabel = GetRadioNamebySpanDataLabel($"Does the Business provide professional advice and/or opinions", true);
                        infoBox.Update(browser.SafehWnd(), "Setting Does the Business provide professional advice and/or opinions", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "NO", new string[] { "Highlight" }) == "NoPage") return "";

                        thisDataLabel = GetRadioNamebySpanDataLabel($"Are there any employees other than residence relatives", true);
                        infoBox.Update(browser.SafehWnd(), "Setting Are there any employees other than residence relatives", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "NO", new string[] { "Highlight" }) == "NoPage") return "";

                        thisDataLabel = GetRadioNamebySpanDataLabel($"Do you have more than four client visits per week at your residence", true);
                        infoBox.Update(browser.SafehWnd(), "Setting Do you have more than four client visits per week at your residence", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "NO", new string[] { "Highlight" }) == "NoPage") return "";

                        // pqMessages collects notes for the user; this one warns that the business
                        // answers were filled in rather than taken from data.
                        pqMessages += Environment.NewLine + "Questions regarding business were set to 'NO', please verify before binding." + Environment.NewLine;
                    }
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Is your entire home or any part of it available for rent, including short-term vacation rental or home sharing/swapping?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is your entire home or any part of it available for rent (i.e. short-term vacation rental or home sharing/swapping)?", LogFileName, false);
                    // Rental availability is always answered NO with a fixed value.
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "NO", new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Is the home located in a designated high risk flood zone?");
                // The flood-zone answer is only clicked when a radio with that exact value exists,
                // so a value the page does not offer is silently skipped.
                if (!string.IsNullOrWhiteSpace(thisDataLabel) && browser.RadioButtonByNameAndValueExists(thisDataLabel, highRiskFloodZone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home located in a designated high risk flood zone (i.e. flood zone starting with A or V)?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, highRiskFloodZone, new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Do you have a flood policy?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you have a flood policy?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, activeFloodPolicy, new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Do you or any household member have any pets or animals that have bitten or injured anyone?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you or any household member have any pets or animals that have bitten or injured anyone?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, viciousDog, new string[] { "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Do you or any household member own one or more of the following breeds or a mix of one of these breeds of dogs?");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you or any household member own one or more of the following breeds or a mix of one of these breeds of dogs?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, viciousDogBreed, new string[] { "Highlight" }) == "NoPage") return "";
                }

                // Insurance Status is a select list found by its label, so a select-list lookup is
                // used instead of a radio lookup.
                thisDataLabel = GetSelectListIDByDataLabel("Insurance Status");
                if (!string.IsNullOrWhiteSpace(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Status", LogFileName, false);
                    // Besides highlighting, the options ask the helper to fire a jQuery change and
                    // dispatch a change event, so the page reacts to the new status.
                    if (browser.SelectListByIdSetBySelection(thisDataLabel, insuranceStatus, new string[] { "Highlight", "FireJQChg", "DispatchChange" }) == "NoPage") return "";

                    // Only the "Currently Insured" status reveals the current-carrier search box,
                    // which is filled below.
                    if (insuranceStatus == "Currently Insured")
                    {
                        // The carrier input has no usable name, so the input inside the element
                        // after the "Current Property Insurance Carrier" label is renamed
                        // CurrentCarrier; any exception here is swallowed, leaving the name
                        // unchanged.
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome chrome = (AutomateChrome)browser;
                                OpenQA.Selenium.IWebElement label = chrome.FindElementByXPath("//label[text()=\"Current Property Insurance Carrier\"]");
                                OpenQA.Selenium.IWebElement surroundingDIV = chrome.NextSibling(label, 1,"");
                                // Takes the first input inside that element; an empty list throws
                                // and is caught by the empty catch.
                                chrome.SetAttribute(surroundingDIV.FindElements(OpenQA.Selenium.By.XPath(".//input"))[0], "name", "CurrentCarrier");
                            }
                        }
                        catch { }
                        infoBox.Update(browser.SafehWnd(), "Setting Insurance Carrier", LogFileName, false);
                        // The carrier is typed through the Selenium driver directly, so this only
                        // runs for the Chrome automation.
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome chrome = (AutomateChrome)browser;
                            // Matching with contains finds the input renamed above; when none
                            // exists the carrier step is skipped.
                            System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> elementList = chrome._driver.FindElements(OpenQA.Selenium.By.XPath("//input[contains(@name,\"CurrentCarrier\")]"));
                            if (elementList.Count > 0)
                            {
                                OpenQA.Selenium.IWebElement ele = elementList[0];
                                // Typing the carrier opens a search list, and clicking the item
                                // with id insurance-carrier-search-item-0 picks its first
                                // suggestion.
                                ele.SendKeys(currentCarrier);
                                browser.LinkByIdClick("insurance-carrier-search-item-0");
                                chrome.HighlightElement(ele);
                                // After the pick, script sets the input's value to an empty
                                // string.
                                chrome.js.ExecuteScript("arguments[0].value = arguments[1]",ele, "");
                            }
                        }
                    }
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Burglar Alarm");
                // This step and the other alarm steps check only for null or empty, not
                // whitespace, before clicking.
                if (!string.IsNullOrEmpty(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, burglarAlarm, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                }

                thisDataLabel = GetSelectListIDByDataLabel("24 Hour Security Guard");
                // The security-guard list is only set when gatedCommunity has a value, so a blank
                // input leaves the page default.
                if (!string.IsNullOrWhiteSpace(thisDataLabel) && !string.IsNullOrWhiteSpace(gatedCommunity))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 24 Hour Security Guard", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(thisDataLabel, gatedCommunity, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Smoke Detector");
                // The Smoke Detector radio is set to "1" when the home data names a smoke alarm or
                // any fire-alarm value is present.
                if (ho.FireAlarm == "Smoke Alarm" || !string.IsNullOrEmpty(fireAlarm))
                {
                    // Existence is checked by name here instead of a blank check, so a missing
                    // radio is skipped.
                    if (browser.RadioButtonByNameExists(thisDataLabel))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "1", new string[] { "NoRegEx", "Highlight"}) == "NoPage") return "";
                    }
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Is the Device Smart?");
                if (browser.RadioButtonByNameExists(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is The Device Smart", LogFileName, false);
                    // Smart-device is always answered with the fixed value "0".
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, "0", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Fire Alarm");
                if (!string.IsNullOrEmpty(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, fireAlarm, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                thisDataLabel = GetRadioNamebySpanDataLabel($"Sprinkler System");
                if (!string.IsNullOrEmpty(thisDataLabel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(thisDataLabel, sprinklers, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "";
                }
            }

            // True when the status is "Currently Insured" but the CurrentCarrier box reads empty,
            // which means the carrier still needs to be entered; it is computed on every call, not
            // just the first visit.
            bool CarrierVerified = false;
            if (insuranceStatus == "Currently Insured" && string.IsNullOrEmpty(browser.TextBoxByNameGetValue($"CurrentCarrier")))
            {
                CarrierVerified = true;
            }
            // In hands-free mode an empty carrier is filled with "All Other" before Continue is
            // clicked; otherwise the user is asked to finish the page.
            if (handsFree == true)
            {
                if (CarrierVerified)
                {
                    // Makes sure an input named CurrentCarrier exists before the name-based
                    // helpers below try to fill it.
                    CheckForCurrentCarrierField();

                infoBox.Update(browser.SafehWnd(), "Setting Insurance Carrier", LogFileName, false);
                // The options click, tab and avoid blurring the box, so the typed value stays
                // active for the search list.
                if (browser.TextBoxByNameSetValue($"CurrentCarrier", "All Other", new string[] { "Highlight" , "ClickTab" , "DontBlur" }) == "NoPage") return "";
                // Keydown, input, a click on the first search result, then change are dispatched
                // in this order to mimic typing and choosing from the list.
                browser.ElementByNameDispatchKeydown("CurrentCarrier");
                browser.ElementByNameDispatchInput("CurrentCarrier");
                browser.LinkByIdClick("insurance-carrier-search-item-0");
                browser.ElementByNameDispatchChange("CurrentCarrier");
                }

                infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Clicked Continue Button", LogFileName, false);
                // Unlike the question steps, a NoPage here is passed back to the caller as
                // "NoPage".
                if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            else
            {
                if (CarrierVerified)
                {
                    // The prompt tells the user to pick a carrier and to use "All Other" when it
                    // is unknown.
                    infoBox.Update(browser.SafehWnd(), "Enter Current Carrier and Click Continue.  (Use All Other if unknown)", LogFileName, true);
                }
                else
            infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            // Records that the fallback Continue click has been sent, so it fires at most once per
            // call.
            bool ContinueSent2 = false;
            DateTime dt2 = DateTime.Now;
            // Waits while the underwriting container is still visible; leaving the page, or either
            // global flag being set, ends the loop.
            while (browser.DivByIdIsVisible("homeUnderwritingContainer") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Checks for a page error on every pass of the loop.
                CheckForError();
                CF.WaitUsingTicks(1);
                // In hands-free mode, if the page is still shown once CF.ElapsedTime since the
                // loop started exceeds 15, Continue is clicked once more.
                if (handsFree == true && CF.ElapsedTime(dt2) > 15 && !ContinueSent2)
                {
                    ContinueSent2 = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName, false);
                    if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                // The overlay button appears when the insurance-score report returns a "No Hit",
                // as the messages below state.
                if (browser.ButtonByIdExists("overlayButton-reports-dynamicContinue"))
                {
                    bool NoHit1 = false;
                    NoHit1 = browser.ButtonByIdExists($"overlayButton-reports-dynamicContinue");
                    if (NoHit1)
                    {
                        // With fillPA set, the move question is answered "1" and the previous
                        // address is entered; otherwise it is answered "0".
                        if (fillPA)
                        {
                            string marq1 = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                            // The page can word this question two ways, so the second label is
                            // tried when the first is not found.
                            if (string.IsNullOrWhiteSpace(marq1)) marq1 = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                            infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName, false);
                            if (browser.RadioButtonByNameAndValueClick(marq1, "1", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street #", 2), previousStreetNumber, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street", 2), previousStreet, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                            // The previous apartment number is only entered when pa.Address2 is
                            // not blank.
                            if (!string.IsNullOrWhiteSpace(pa.Address2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Apt Number", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Apt #", 2), pa.Address2, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City", 3), pa.City, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                            // State is set on a select list by value, with a change among the
                            // options, unlike the text boxes around it.
                            if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("State", 3), pa.State, new string[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code", 3), pa.Zip, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage") return "";
                        }
                        else
                        {
                            string marq2 = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                            // Without previous-address data the question is only answered when one
                            // of the two labels is found.
                            if (string.IsNullOrWhiteSpace(marq2)) marq2 = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                            if (!string.IsNullOrEmpty(marq2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName, false);
                                if (browser.RadioButtonByNameAndValueClick(marq2, "0", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                            }
                        }
                        if (handsFree == true)
                        {
                            infoBox.Update(browser.SafehWnd(), "A 'No Hit' was returned on the Insurance Score report. . . Clicked Continue", LogFileName, false);
                            // In hands-free mode the overlay's own Continue is clicked; otherwise
                            // the user is asked to click it.
                            if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "A 'No Hit' was returned on the Insurance Score report. . . Click Continue to continue with the quote.", LogFileName, true);
                        }
                        while (browser.ButtonByIdExists("overlayButton-reports-dynamicContinue") && browser.DivByIdIsVisible("homeUnderwritingContainer") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
            }
            // Reached when the page is left or quoting is moved on or cancelled; the status shows
            // the next page is loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }
        /// <summary>
        /// Gives the first input inside the div with id underwritingInsuranceHistory the name
        /// CurrentCarrier when no box of that name exists, so name-based helpers can reach the
        /// carrier box; it works only with the Chrome automation and ignores any exception.
        /// </summary>
        void CheckForCurrentCarrierField()
        {
            try
            {
                if(browser is AutomateChrome)
                {
                    AutomateChrome chrome = (AutomateChrome)browser;
                    // The rename is skipped when a CurrentCarrier box already exists, so an input
                    // renamed earlier is left alone.
                    if (!browser.TextBoxByNameExists("CurrentCarrier"))
                    {
                        OpenQA.Selenium.IWebElement itag = chrome.FindElementById("div", "underwritingInsuranceHistory");
                        OpenQA.Selenium.IWebElement input = itag.FindElement(OpenQA.Selenium.By.XPath(".//input"));
                        chrome.SetAttribute(input, "name", "CurrentCarrier");
                    }
                }
            }
            catch { }
        }

    }
}
