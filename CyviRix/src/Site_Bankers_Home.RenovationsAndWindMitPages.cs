/*
 * Drives the browser through the renovations and wind mitigation pages of a multi-step quote form,
 * using the homeowner record ho and date and option fields shared across the partial class. Each
 * method fills its fields and logs each step through infoBox. It then either clicks continue
 * itself when handsFree is set, or asks the user to verify and continue. Finally it polls until a
 * field unique to that page disappears or the global NextSite or CancelQuoting flag is raised.
 * Both methods return either "NoPage" or "", so callers can tell a vanished page from a normal
 * finish.
 */
using System;
using System.Runtime;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" when a date or radio write during the first-visit fill reports no page,
        /// and "" in every other case, including when the continue or retry click reports no page.
        /// </summary>
        private string RenovationsPage()
        {
            // Logged on every call, so a revisit still shows the page name even though the fields
            // are not refilled.
            infoBox.Update(browser.SafehWnd(), "Renovations Page", LogFileName);

            // The flag is set before any field is written, so an early "NoPage" return still
            // counts as a visit, and the next call goes straight to the continue and wait steps.
            if (!renovationsVisited)
            {
                renovationsVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Renovations", LogFileName);
                // Three paths: with renovations, answer Yes and fill roof, plumbing, heating and
                // electric; in TX without renovations, fill the roof only; elsewhere, dismiss a
                // modal or fill a roof date when no continue button is showing.
                if (renovations)
                {
                    //click yes renovations

                    browser.LinkByTextClick("Yes", "NoRegEx");

                    // Pauses one tick after clicking Yes, before the roof date box is written.
                    CF.WaitUsingTicks(1);
                    if (!String.IsNullOrWhiteSpace(updateRoofDate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", updateRoofDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";

                        // Reads the box back after a tick; if the page kept a different value and
                        // the input is longer than 4 characters, only the part after "MM/DD/" is
                        // written, so "03/15/2018" becomes "2018".
                        CF.WaitUsingTicks(1);
                        // Check if the Date was entered or changed to year only.
                        if (browser.TextBoxByIdGetValue("roofRenovationDate") != updateRoofDate && updateRoofDate.Length > 4)
                        {
                            //set the year
                            returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", updateRoofDate.Substring(6), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                            if (returnValue == "NoPage") return "NoPage";

                        }
                        // A Full roof type ticks roofReplacement here, before the state-dependent
                        // contractor box below is chosen.
                        if (ho.UpdateRoofType == "Full")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Was the Entire Roof Replaced", LogFileName);
                            browser.CheckBoxByIdCheck("roofReplacement");
                        }
                        // In FL the licensed contractor box is ticked only when the page has one;
                        // otherwise roofReplacement is ticked in its place.
                        if (ho.State == "FL" && browser.CheckBoxByIdExists("roofReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("roofReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("roofReplacement");
                        browser.CheckBoxByIdCheck("roofReplacementMeetBuildingCodes");
                    }
                    else
                    {
                        // With no roof date given, the date defaults to January 1 of the build
                        // year: YearBuilt "1995" gives "01/01/1995".
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", "01/01/" +
                            ho.YearBuilt, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        browser.CheckBoxByIdCheck("roofReplacementLicensedContractor");
                        browser.CheckBoxByIdCheck("roofReplacementMeetBuildingCodes");
                    }

                    // isYearOnly and replacementDate are reused for plumbing, heating and
                    // electric, with isYearOnly reset before each detection.
                    bool isYearOnly = false;
                    string replacementDate = "";
                    try // Plumbing
                    {
                        // Year-only detection runs only for the Chrome driver. Here any label for
                        // plumbingRenovationDate counts as year-only, and an exception leaves the
                        // flag false.
                        if (browser is AutomateChrome)
                        {
                            var tmpElem = (browser as AutomateChrome)._driver.FindElements(By.XPath("//label[@for = 'plumbingRenovationDate']"));
                            if (tmpElem.Count > 0) isYearOnly = true;
                        }
                    }
                    catch { }
                    if (!String.IsNullOrWhiteSpace(updatePlumbingDate))
                    {
                        // A year-only field gets the text after the first six characters when the
                        // input is longer than 6: "07/04/2010" gives "2010". Otherwise the date
                        // goes in unchanged.
                        replacementDate = isYearOnly && updatePlumbingDate.Length > 6 ? updatePlumbingDate.Substring(6) : updatePlumbingDate;
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("plumbingRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        // Prefers the licensed contractor box when the page has it, and falls back
                        // to the is-replaced box. The building codes box is ticked in both cases.
                        if (browser.CheckBoxByIdExists("plumbingReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("plumbingReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("plumbingRenovationIsReplaced");
                        browser.CheckBoxByIdCheck("plumbingReplacementMeetBuildingCodes");

                    }
                    else
                    {
                        // With no plumbing date, the build year is used as a bare year on a
                        // year-only field, or as "01/01/" plus the year otherwise.
                        replacementDate = isYearOnly ? ho.YearBuilt :  "01/01/" + ho.YearBuilt;
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("plumbingRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("plumbingReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("plumbingReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("plumbingRenovationIsReplaced");
                        browser.CheckBoxByIdCheck("plumbingReplacementMeetBuildingCodes");
                    }

                    // Reset so heating detection does not inherit the plumbing result.
                    isYearOnly = false;
                    try // Heating
                    {
                        if (browser is AutomateChrome)
                        {
                            var tmpElem = (browser as AutomateChrome)._driver.FindElements(By.XPath("//label[@for = 'heatingRenovationDate']"));
                            if (tmpElem.Count > 0) isYearOnly = true;
                        }
                    }
                    catch { }
                    // Same steps as plumbing, using the heating ids and updateHeatingDate.
                    if (!String.IsNullOrWhiteSpace(updateHeatingDate))
                    {
                        replacementDate = isYearOnly && updateHeatingDate.Length > 6 ? updateHeatingDate.Substring(6) : updateHeatingDate;
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("heatingRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("heatingReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("heatingReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("heatingRenovationIsReplaced");
                        browser.CheckBoxByIdCheck("heatingReplacementMeetBuildingCodes");
                    }
                    else
                    {
                        replacementDate = isYearOnly ? ho.YearBuilt : "01/01/" + ho.YearBuilt;
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("heatingRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("heatingReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("heatingReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("heatingRenovationIsReplaced");
                        browser.CheckBoxByIdCheck("heatingReplacementMeetBuildingCodes");
                    }

                    isYearOnly = false;
                    try  // Electric
                    {
                        if (browser is AutomateChrome)
                        {
                            // Unlike the checks above, FindElement throws when the label is
                            // missing, and the catch then leaves isYearOnly false. The label text
                            // must also equal "Renovation Year" exactly.
                            var tmpElem = (browser as AutomateChrome)._driver.FindElement(By.XPath("//label[@for='electricRenovationDate']"));
                            if (tmpElem.Text == "Renovation Year") isYearOnly = true;
                        }
                    }
                    catch { }
                    if (!String.IsNullOrWhiteSpace(updateElectricalDate))
                    {
                        replacementDate = isYearOnly && updateElectricalDate.Length > 6 ? updateElectricalDate.Substring(6) : updateElectricalDate;
                        infoBox.Update(browser.SafehWnd(), "Setting Electric Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("electricRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("electricReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("electricReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("electricReplacement");
                        browser.CheckBoxByIdCheck("electricReplacementMeetBuildingCodes");
                    }
                    else
                    {
                        replacementDate = isYearOnly ? ho.YearBuilt : "01/01/" + ho.YearBuilt;
                        infoBox.Update(browser.SafehWnd(), "Setting Electric Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("electricRenovationDate", replacementDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("electricReplacementLicensedContractor"))
                            browser.CheckBoxByIdCheck("electricReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("electricReplacement");
                        browser.CheckBoxByIdCheck("electricReplacementMeetBuildingCodes");
                    }
                }
                else if (ho.State == "TX")
                {
                    // TX without renovations still fills the roof date, using the same readback,
                    // year trim and checkbox steps as the renovations path.
                    if (!String.IsNullOrWhiteSpace(updateRoofDate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", updateRoofDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";

                        // Same one-tick pause and readback as the renovations path: if the page
                        // changed the value, the year after "MM/DD/" is written.
                        CF.WaitUsingTicks(1);
                        // Check if the Date was entered or changed to year only.
                        if (browser.TextBoxByIdGetValue("roofRenovationDate") != updateRoofDate && updateRoofDate.Length > 4)
                        {
                            //set the year
                            returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", updateRoofDate.Substring(6), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                            if (returnValue == "NoPage") return "NoPage";

                        }
                        if (ho.UpdateRoofType == "Full")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Was the Entire Roof Replaced", LogFileName);
                            browser.CheckBoxByIdCheck("roofReplacement");
                        }
                        if (ho.State == "FL") browser.CheckBoxByIdCheck("roofReplacementLicensedContractor");
                        else browser.CheckBoxByIdCheck("roofReplacement");

                        browser.CheckBoxByIdCheck("roofReplacementMeetBuildingCodes");
                    }
                    else
                    {
                        // The build-year default again: "01/01/" plus ho.YearBuilt, followed by
                        // the contractor and building codes boxes.
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Date", LogFileName);
                        string returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", "01/01/" +
                            ho.YearBuilt, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                        if (returnValue == "NoPage") return "NoPage";
                        browser.CheckBoxByIdCheck("roofReplacementLicensedContractor");
                        browser.CheckBoxByIdCheck("roofReplacementMeetBuildingCodes");
                    }
                }
                else
                {
                    // When a modal is open, the "No" link at index 1 is clicked and five ticks
                    // pass, and no date is written. Roof filling happens only when there is no
                    // modal and no continue button.
                    if (browser.DivByClassExists("modal-content"))
                    {
                        browser.LinkByTextAndIndexClick("No", 1, "Highlight");
                        CF.WaitUsingTicks(5);
                    }
                    else if (!browser.ButtonByIdExists("continue"))
                    {
                        if (browser is AutomateChrome)
                        {
                            // On Chrome this overwrites the class field updateRoofDate, so later
                            // code sees the new value. A "Renovation Year" label reduces it to a
                            // year, or uses YearBuilt when blank. Any other label replaces it with
                            // "01/01/" plus the build year, even if a date was supplied.
                            var tmpElem = (browser as AutomateChrome)._driver.FindElements(By.XPath("//label[@for='roofRenovationDate']"));
                            if (tmpElem.Count > 0 && tmpElem[0].Text == "Renovation Year")
                            {
                                if (!String.IsNullOrWhiteSpace(updateRoofDate)) updateRoofDate = CF.GetYearFromDate(updateRoofDate).ToString();
                                else updateRoofDate = ho.YearBuilt;
                            }
                            else
                            {
                                updateRoofDate = "01/01/" + ho.YearBuilt;
                            }
                        }
                        // On non-Chrome browsers updateRoofDate is left as given, so nothing is
                        // written when it is blank.
                        if (!String.IsNullOrWhiteSpace(updateRoofDate))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Date", LogFileName);
                            string returnValue = browser.TextBoxByIdSetValue("roofRenovationDate", updateRoofDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur");
                            if (returnValue == "NoPage") return "NoPage";
                            browser.CheckBoxByIdCheck("roofReplacementMeetBuildingCodes");
                        }
                     }
                }
            }

            // In hands-free mode, continue is clicked if present, then after two ticks a retry
            // button is clicked if one appears. A "NoPage" click returns "" and skips the wait
            // loop.
            if (handsFree)
            {
                if (browser.ButtonByIdExists("continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                    if (browser.ButtonByIdExists("retry"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("retry") == "NoPage") return "";
                    }
                }
            }
            else
            {
                // Otherwise the user is prompted to check the entries and click continue.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }
            // Waits for navigation by polling until the roof date box is gone, calling
            // CheckForError each tick. If the box never appeared, for example on the modal path,
            // the loop exits at once.
            while (browser.TextBoxByIdExists("roofRenovationDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills fields only when ho.HaveWindMitForm is true; otherwise it goes straight to the
        /// continue and wait steps. The selections come from class fields such as roofFBCStandards
        /// and roofDeckAttachment.
        /// </summary>
        private string WindMitPage()
        {
            if (ho.HaveWindMitForm)
            {

                infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page", LogFileName);

                infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName);
                if (browser.SelectListByIdSetBySelection("buildingCode", roofFBCStandards, "Highlight", "DispatchChange") == "No Page") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment/Sheathing", LogFileName);
                if (browser.SelectListByIdSetBySelection("roofDeckAttachment", roofDeckAttachment, "Highlight", "DispatchChange") == "No Page") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                if (browser.SelectListByIdSetBySelection("roofToWallConnection", roofWallConnection, "Highlight", "DispatchChange") == "No Page") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                // The radio id is built by appending the field value, so a value S targets
                // "radio_secondaryWaterResistanceS".
                if (browser.RadioButtonByIdClick("radio_secondaryWaterResistance" + secondaryWaterResistance, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Windows and Garage Door Protection", LogFileName);
                // Unlike the radio above, openingProtection already holds the complete radio id.
                if (browser.RadioButtonByIdClick(openingProtection, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                // Wind speed is set only when the page shows that list.
                if (browser.SelectListByIdExists("windSpeedOfDesign"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Speed of Design (MPH)", LogFileName);

                    if (browser.SelectListByIdSetBySelection("windSpeedOfDesign", windSpeed, "Highlight", "DispatchChange") == "No Page") return "";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Door Strength", LogFileName);
                // Door strength is fixed to the " Other " option, surrounding spaces included,
                // whatever the inputs.
                if (browser.SelectListByIdSetBySelection("doorStrength", " Other ", "Highlight", "DispatchChange") == "No Page") return "";
            }

            //button find Continue
            if (handsFree)
            {
                // Only continue is clicked here; this page has no retry step.
                if (browser.ButtonByIdExists("continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                }

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Wind Mit Page. . . Verify Entries and Click Continue", LogFileName, true);
            }
            // Polls until the buildingCode list disappears or a global flag is raised. When the
            // form was skipped and the list is absent, the loop ends immediately.
            while (browser.SelectListByIdExists("buildingCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
