/*
 * Fills three sections of a multi-step web quoting form (wind mitigation, discounts and coverages)
 * through a browser automation wrapper, then moves the page on to the next section. Each method
 * guards its field entry with a visited flag, so fields are filled only on the first call, while
 * the navigation and waiting code runs on every call. In hands-free mode the code clicks the next
 * section header itself; otherwise it asks the user to verify and click. It then polls until a
 * label from the current section is gone or the global NextSite or CancelQuoting flag is set. The
 * methods share customID, pqMessages, addDesc and theQuote with the rest of the class.
 * CoveragesSection ends by calling Premium.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Data.OleDb;
using CyviRix.Automation;
using Microsoft.Win32;
using RestSharp;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Chrome;
using System.Linq.Expressions;
using System.Text.Json.Nodes;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        #region Wind Mit Info Section
        /// <summary>
        /// Sets the roof and wind-mitigation fields, with extra branches for FL (only when a wind
        /// mit form exists) and for SC. It then leaves the section and blocks until the "Roof Year"
        /// label disappears from the page.
        /// </summary>
        private void WindMitInfoSection()
        {
            infoBox.Update(browser.SafehWnd(), "Wind Mit Info Section", LogFileName);
            // The flag is set before any field is filled. An early "NoPage" return therefore still
            // counts as a visit, and the next call goes straight to the navigation code below.
            if (!WindMitigationInfoVisited)
            {
                WindMitigationInfoVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                // Every setter here returns "NoPage" when the page is gone, and the method returns
                // at once so no later field is attempted. Each control id is looked up by its
                // visible label through GetIdBySpan.
                if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Roof Year"), ho.UpdateRoofYear, "UseRegEx", "Highlight") == "NoPage")
                    return;
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Type"), roofType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return;
                CF.WaitUsingTicks(2);

                // The free-text description only exists for the "Other" roof type. It is filled
                // from ho.RoofMaterial, not from roofType.
                if(roofType == "Other")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Roof Type Description", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Describe Other"), ho.RoofMaterial, "NoRegEx", "Highlight") == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Shape"), roofShape, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return;
                CF.WaitUsingTicks(2);
                // A second attempt is made only when the list still shows its "Select" placeholder
                // after the first. There is no third attempt, so a value that fails twice leaves
                // the placeholder in place.
                if (browser.SelectListByIdGetSelection(GetIdBySpan("Roof Shape")) == "Select")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Shape"), roofShape, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                }
                // Terrain is set here only when the list is still at "Select", so a value the page
                // already holds is kept.
                if (browser.SelectListByIdGetSelection(GetIdBySpan("Terrain")) == "Select")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Terrain"), terrain, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;
                    CF.WaitUsingTicks(1);
                }
                //Florida Special Sections
                if (ho.State == "FL" && (ho.HaveWindMitForm == true))
                {
                    // In the Florida branch, Terrain is sent again whenever ho.Terrain has text,
                    // even if the page already shows a value. A non-blank ho.Terrain therefore
                    // always ends up applied here.
                    if (browser.SelectListByIdGetSelection(GetIdBySpan("Terrain")) == "Select" || !string.IsNullOrWhiteSpace(ho.Terrain))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Terrain"), terrain, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                        CF.WaitUsingTicks(2);
                    }
                    // The year decides which roof fields appear. A YearBuilt of 2002 or later gets
                    // the Roof Deck list and possibly FBC Wind Speed. 2001 or earlier gets the
                    // cover, wall connection and deck attachment lists, each only when its value
                    // is non-blank.
                    if (CF.ConvertStringToInteger(ho.YearBuilt) > 2001)
                    {
                        string idRoofDeck = "";
                        // The page may label this list either "Roof Cover/Roof Deck" or "Roof
                        // Deck". The combined label is tried first, and the short one is used only
                        // when no id comes back. The value sent is roofCovering in both cases.
                        idRoofDeck = GetIdBySpan("Roof Cover/Roof Deck");
                        if (string.IsNullOrWhiteSpace(idRoofDeck))
                            idRoofDeck = GetIdBySpan("Roof Deck");
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck", LogFileName);
                        if (browser.SelectListByIdSetBySelection(idRoofDeck, roofCovering, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                        CF.WaitUsingTicks(2);
                        // Wind speed is chosen only when the list is still at "Select" and
                        // ho.WindSpeedDesign has text. The value actually sent is windSpeed.
                        if ((browser.SelectListByIdGetSelection(GetIdBySpan("FBC Wind Speed")) == "Select" && (!string.IsNullOrWhiteSpace(ho.WindSpeedDesign))))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetIdBySpan("FBC Wind Speed"), windSpeed, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;
                            CF.WaitUsingTicks(2);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(roofCovering))
                        {
                            string idRoofCover = "";
                            idRoofCover = GetIdBySpan("Roof Cover/Roof Deck");
                            if (string.IsNullOrWhiteSpace(idRoofCover))
                                idRoofCover = GetIdBySpan("Roof Cover");
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                            if (browser.SelectListByIdSetBySelection(idRoofCover, roofCovering, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;
                            CF.WaitUsingTicks(1);
                        }
                        if (!string.IsNullOrWhiteSpace(roofWallConnection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Wall Connection"), roofWallConnection, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;
                            CF.WaitUsingTicks(1);
                        }
                        if (!string.IsNullOrWhiteSpace(roofDeckAttachment))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Deck Attachment"), roofDeckAttachment, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // swrIndex selects which option of the "Secondary Water Resistance" radio
                    // group is clicked. A blank id means the group was not found, and the step is
                    // skipped without error.
                    customID = GetRadioButtonIdByLabel("Secondary Water Resistance", swrIndex);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                }
                else if (ho.State == "SC")
                {
                    //Roof Cover Section
                    if (browser.SpanByTextExists("Is the Roof Cover Construction Building Code Compliant?") && (CF.ConvertStringToInteger(ho.UpdateRoofYear) >= 2006 || ho.BuildingCodeDiscount == "Yes"))
                    {
                        // For SC, the three building-code radios are clicked only when the
                        // compliance question is on the page and either the roof update year is
                        // 2006 or later or BuildingCodeDiscount is "Yes". For example, 2005 with
                        // "No" skips all three. No option index is passed for these calls.
                        customID = GetRadioButtonIdByLabel("Is the Roof Cover Construction Building Code Compliant?");
                        if (!string.IsNullOrWhiteSpace(customID))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover Construction Building Code Compliant", LogFileName);
                            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                                return;
                        }
                        customID = GetRadioButtonIdByLabel("Is the roof wall connection building code compliant?");
                        if (!string.IsNullOrWhiteSpace(customID))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is the roof wall connection building code compliant", LogFileName);
                            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                                return;
                        }
                        customID = GetRadioButtonIdByLabel("Is the roof deck attachment building code compliant?");
                        if (!string.IsNullOrWhiteSpace(customID))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is the roof deck attachment building code compliant", LogFileName);
                            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                                return;
                        }
                    }
                    // Secondary Water Resistance is set for SC whether or not the building-code
                    // block above ran.
                    customID = GetRadioButtonIdByLabel("Secondary Water Resistance", swrIndex);
                    if (!String.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                }

                // Opening protection is set from openingProtection only when that value is
                // non-blank.
                if (!string.IsNullOrWhiteSpace(openingProtection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Opening Protection"), openingProtection, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                }
                // If the list still shows "Select", either because no value was given or because
                // it did not take, "Hurricane" is forced. A note is added to pqMessages so the
                // substitution is reported.
                if (browser.SelectListByIdGetSelection(GetIdBySpan("Opening Protection")) == "Select")
                {
                    pqMessages += "Opening Protection set to Hurricane so the quote can complete.\r\n\r\n";
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Opening Protection"), "Hurricane", "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                }


            }

            // Navigation runs on every call, including calls after the first visit. The header can
            // carry either of two titles, so the longer one is tried first. Any exception is
            // swallowed, leaving the wait loop below to detect whether the page moved on.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Dwelling Protection, Discounts and Surcharges Information", LogFileName);
                try
                {
                    // The XPath search and click are done only when the wrapper is an
                    // AutomateChrome. For any other wrapper the code only waits for the spinner.
                    if (browser is AutomateChrome chrome)
                    {
                        var discountSurcharges = chrome.FindElementsByXPath("//h3[contains(text(), \"Dwelling Protection, Discounts and Surcharges\")]");
                        if (discountSurcharges.Count > 0)
                        {
                            chrome.ClickElement(discountSurcharges[0]);
                        }
                        else
                        {
                            discountSurcharges = chrome.FindElementsByXPath("//h3[contains(text(), \"Dwelling Protection & Discounts\")]");
                            if (discountSurcharges.Count > 0)
                            {
                                chrome.ClickElement(discountSurcharges[0]);
                            }
                        }
                    }
                    WaitForSpinner(2, 3);
                }
                catch { }
                
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Dwelling Protection, Discounts, and Surcharges", LogFileName, true);
            // Polls until the "Roof Year" label is gone or a global flag ends quoting, calling
            // CheckForErrors each pass. There is no timeout, so in manual mode it waits for as
            // long as the user stays on the section.
            while (browser.SpanByTextExists("Roof Year", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
           
            WaitForSpinner(1, 3);
        }
        #endregion
        #region Discounts Section
        /// <summary>
        /// Sets the discount radios and their dependent alarm and sprinkler lists on the first
        /// visit, then moves to Coverages. It waits until the alarm and sprinkler labels have left
        /// the page.
        /// </summary>
        private void DiscountsSection()
        {
            // Counts whether the burglar alarm type list was filled. It becomes the occurrence
            // index for the fire alarm's "Alarm Type" lookup, so the second list with that label
            // is used. With both alarms at index 0, burglar uses the first "Alarm Type" list and
            // fire uses GetIdBySpan("Alarm Type", 1).
            int addAlarmType = 0;
            infoBox.Update(browser.SafehWnd(), "Discount Section", LogFileName);
            if (!DiscountsVisited)
            {
                DiscountsVisited = true;
                // The Senior Citizen, Retiree and Military questions are answered only outside FL.
                if (ho.State != "FL")
                {
                    customID = GetRadioButtonIdByLabel("Senior Citizen", seniorCitizenIndex);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Senior Citizen", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                    customID = GetRadioButtonIdByLabel("Retiree", retireeIndex);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Retiree", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                    customID = GetRadioButtonIdByLabel("Military", militaryIndex);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Military", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                }
                // Each index field picks the radio option to click. Only index 0 leads on to
                // filling the dependent type list, and the spinner wait comes before that list is
                // read.
                customID = GetRadioButtonIdByLabel("Burglar Alarm", burglarAlarmIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                    WaitForSpinner(1, 1);
                    if (burglarAlarmIndex == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm Type", LogFileName);
                        // The alarm type is always "Central Station"; it is not taken from any
                        // input value.
                        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Alarm Type"), "Central Station", "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                        addAlarmType++;
                    }
                }


                customID = GetRadioButtonIdByLabel("Guarded Community", guardedCommunityIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Guarded Community", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                }

                customID = GetRadioButtonIdByLabel("Gated Community", gatedCommunityIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                }

                customID = GetRadioButtonIdByLabel("Fire Alarm", fireAlarmIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                    WaitForSpinner(1, 1);
                    // When burglar alarm was not set to index 0, addAlarmType stays 0, and the
                    // fire alarm uses the first "Alarm Type" list.
                    if (fireAlarmIndex == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Alarm Type", addAlarmType), "Central Station", "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                    }
                }

                customID = GetRadioButtonIdByLabel("Smoke Alarm", smokeAlarmIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                }

                customID = GetRadioButtonIdByLabel("Fire Sprinklers", fireSprinklerIndex);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinklers", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                    WaitForSpinner(1, 1);
                    // Sprinkler type is filled from ho.Sprinklers, and only when option 0 was
                    // chosen.
                    if (fireSprinklerIndex == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Sprinkler System Type"), ho.Sprinklers, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                    }
                }
                // The fire extinguisher radio is clicked only when
                // ho.underwriting.FireExtinguisher is true. No option index is passed.
                if (ho.underwriting.FireExtinguisher)
                {
                    customID = GetRadioButtonIdByLabel("One or more fire extinguishers in the home?");
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting fire extinguishers", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;
                    }
                }
            }
            // Clicks the Coverages header in hands-free Chrome mode. A missing header throws
            // inside FindElementByXPath, and that exception is swallowed.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName);
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        chrome.ClickElement(chrome.FindElementByXPath("//h3[contains(text(), \"Coverages\")]"));
                    }
                    catch { }
                }
                WaitForSpinner(2, 3);
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Coverages", LogFileName, true);
            // Waits while either the "Burglar Alarm" or the "Fire Sprinklers" label is present.
            // Both must be gone, or a global flag must be set, before the method continues.
            while ((browser.SpanByTextExists("Burglar Alarm", "UseRegEx") || browser.SpanByTextExists("Fire Sprinklers", "UseRegEx")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            WaitForSpinner(1, 3);
        }
        #endregion
        #region Coverages Section
        /// <summary>
        /// On the first visit, opens the customizable coverage view and applies the coverages. It
        /// then calculates the quote, handles known popups, waits for a quote number and reattaches
        /// to the page. Every call ends by checking the AOP deductible notice and running Premium.
        /// </summary>
        private void CoveragesSection()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Section", LogFileName);
            if (!CoverageSVisited)
            {
                CoverageSVisited = true;
                //Calls new SetCoverages subroutine for easier coverage modifications.
                if (!browser.DivByIdExists("Custom 1"))
                {
                    // The Customize button is clicked only when the "Custom 1" div is not already
                    // present.
                    infoBox.Update(browser.SafehWnd(), "Clicked Customize", LogFileName);
                    if (browser.ButtonByTextClick("Customize", "Highlight", "FireJQChg") == "NoPage")
                        return;
                    WaitForSpinner(1, 3);
                }
                CheckForErrors();
                // A consent popup may appear after customizing. It is dismissed with OK, and the
                // result of that click is not checked.
                if (browser.ElementByTagAndTextExists("h3", "Consent to Rate Premium has been added to the following Quote(s).", "NoRegEx"))
                    browser.ButtonByTextClick("OK");
                // SetCoverageIds runs before SetCoverages, and both run once per first visit.
                SetCoverageIds();
                SetCoverages();

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate Quote", LogFileName);
                    if (browser is AutomateChrome chrome)
                    {
                        try
                        {
                            // Several "Calculate quote" buttons can match, and the last one found
                            // is clicked. With no match, Last() throws and the catch lets the flow
                            // continue to the spinner wait.
                            var getbutton = chrome.FindElementsByText("button", "Calculate quote", "UseRegEx");
                            chrome.ClickElement(getbutton.Last(), "Highlight");
                        }
                        catch { }
                    }
                }
                else
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate Quote at the Top of the page.", LogFileName, true);
                // This longer spinner wait runs in both hands-free and manual modes after the
                // calculate step.
                WaitForSpinner(3, 6);

                if (browser.ElementByTextExists("Only Premises Liability is available when the unit is tenant occupied.", "UseRegEx"))
                {
                    // The message is appended only if pqMessages does not already contain the
                    // popup text. The popup is then closed with OK.
                    if (!pqMessages.Contains("Only Premises Liability is available when the unit is tenant occupied."))
                        pqMessages += "Only Premises Liability is available when the unit is tenant occupied" + Environment.NewLine;
                    if (browser.ButtonByTextClick("OK") == "NoPage")
                        return;
                }
                if (browser.ElementByTextExists("Optional Sinkhole Loss Coverage", "UseRegEx"))
                {
                    // This check lowercases pqMessages before searching for a lowercase phrase, so
                    // the sinkhole notice is added only once regardless of case.
                    if (!pqMessages.ToLower().Contains("optional sinkhole loss coverage will require an inspection"))
                        pqMessages += "Optional Sinkhole Loss Coverage will require an inspection and must be reviewed by UW prior to binding." + Environment.NewLine;
                    if (browser.ButtonByTextClick("OK") == "NoPage")
                        return;
                }
                //Stores the quote number/id.
                theQuote = GetQuoteBoxInfo();
                // Start time for the quote polling loop below.
                DateTime start = DateTime.Now;
                // Keeps reading the quote box while it returns "0", quoting is not cancelled, and
                // "Property Endorsements" is still shown. In manual mode errors are checked every
                // pass. In hands-free mode they are checked only once CF.ElapsedTime(start)
                // exceeds 30.
                while (theQuote == "0" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && browser.SpanByTextExists("Property Endorsements"))
                {
                    CF.WaitUsingTicks(1);
                    theQuote = GetQuoteBoxInfo();
                    if (!handsFree || CF.ElapsedTime(start) > 30)
                        CheckForErrors();
                }
                CheckForErrors();

                string quoteAdressURL = browser.GETURL();
                // Reattaches the wrapper to the site's page by URL. If the wrapper no longer
                // exists afterwards, the method returns before Premium.
                browser.AttachToPageByURL("frontlineinsurance.com", AttachToPageTimeoutLength, true);
                if (!browser.Exists)
                    return;
                WaitForCoverageSpinner(0, 1);

            }

            // This check sits outside the visited block, so it runs on every call. Each call that
            // finds the notice appends to both addDesc and pqMessages again.
            if (browser.DivByTextExists("$500 AOP deductible is not available for this risk. You will not be able to bind the policy with this deductible option without prior underwriting approval.", "NoRegEx"))
            {
                addDesc += "$500 AOP ded not available for this risk. UW approval required.";
                pqMessages += "$500 AOP deductible is not available for this risk. You will not be able to bind the policy with this deductible option without prior underwriting approval." + Environment.NewLine;
            }
            // Premium runs on every path that did not return early, including calls after the
            // first visit.
            Premium();
        }
        #endregion
    }
}
