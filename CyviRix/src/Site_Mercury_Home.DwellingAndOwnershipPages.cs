/*
 * Fills three pages of a Mercury homeowners quote in a Selenium-driven browser: dwelling
 * information, dwelling construction and ownership. Each page method first logs its name to
 * infoBox. When the page's visited flag is false, it fills each field it finds on the page from ho
 * and from this class's fields, returning "NoPage" as soon as any browser helper reports that
 * result. It then either clicks Next itself (handsFree) or asks the user to verify and click.
 * Finally it polls until a marker element for that page disappears or QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set, and returns an empty string. The construction page can also run
 * a Site_MSB_RCE session once, and writes coverageA from its result.
 */
using System;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.Mail;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" when a fill step's helper reports it; otherwise returns "" once the
        /// wait loop at the end exits. Every field is guarded by an existence check, so fields
        /// missing from the page are skipped silently rather than failing.
        /// </summary>
        private string DwellingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Info Page", LogFileName);
            if (!DwellingVisited)
            {
                // The flag is set before any field is filled, so a later call skips all the
                // filling even if this pass returned "NoPage" partway through. Later fields are
                // then not retried.
                DwellingVisited = true;
                // +++++ County +++++
                if (browser.SelectListByNameExists("CountyInputSet-county", "UseRegEx"))
                {
                    //Set County
                    string currentCounty = browser.SelectListByNameGetSelection("CountyInputSet-county", "UseRegEx");
                    if (string.IsNullOrWhiteSpace(currentCounty) || currentCounty == "<none selected>")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        if (browser.SelectListByNameSetBySelection("CountyInputSet-county", ho.County, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        // The selection is read back after trying ho.County. If it is still blank
                        // or the placeholder, the selection of ho.County did not take, and "Other"
                        // is chosen as the fallback.
                        currentCounty = browser.SelectListByNameGetSelection("CountyInputSet-county", "UseRegEx");
                        if (string.IsNullOrWhiteSpace(currentCounty) || currentCounty == "<none selected>")
                        {
                            if (browser.SelectListByNameSetBySelection("CountyInputSet-county", "Other", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        }
                    }
                }
                // Pauses and waits for the browser to report complete after the county change
                // event is dispatched, before any later field is looked up.
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                if (browser.TextBoxByNameExists("DwellingYear", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Purchase Date", LogFileName);
                    if (browser.TextBoxByNameSetValue("DwellingYear", ho.PurchaseDate, "Highlight") == "NoPage") return "NoPage";
                }
                // +++++ Fire Hydrant Usage +++++
                if (browser.RadioButtonByIdExists("fireHydrant_" + hydrantDistance, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Fire Hydrant", LogFileName);
                    if (RadioButtonByIdClick("fireHydrant_" + hydrantDistance, "Highlight", "Change") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(3);
                }
                // +++++ Distance To Fire Station +++++
                if (browser.SelectListByNameExists("DistToFireStation", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station (mi)", LogFileName);
                    if (browser.SelectListByNameSetBySelection("DistToFireStation", distanceToFireStation, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // Waits for the loading screen, with a tick on each side, between the fire-station
                // distance and the policy questions.
                CF.WaitUsingTicks(1);
                WaitForLoadingScreen();
                CF.WaitUsingTicks(1);
                // +++++ Auto Policy w/ Mercury +++++
                if (browser.RadioButtonByIdExists("AutoPolicy_" + BoolToString(autoPolicyWithMercury), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Does the insured have an auto policy with Mercury?", LogFileName);
                    if (RadioButtonByIdClick("AutoPolicy_" + BoolToString(autoPolicyWithMercury), "Highlight") == "NoPage") return "NoPage";
                }
                // +++++ Umbrella Policy w/ Mercury +++++
                if (browser.RadioButtonByIdExists("UmbrellaPolicy_" + BoolToString(umbrellaPolicyWithMercury), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Does the insured have an umbrella policy with Mercury?", LogFileName);
                    // Unlike the existence check, the click targets the ID with "-inputEl"
                    // appended and passes "NoRegEx", so it must match that exact element ID.
                    if (RadioButtonByIdClick("UmbrellaPolicy_" + BoolToString(umbrellaPolicyWithMercury) + "-inputEl", "Highlight", "Change", "NoRegEx") == "NoPage") return "NoPage";
                }
                // +++++ Fire Alarms +++++
                if (browser.SelectListByNameExists("fireAlarmMIGId", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarms", LogFileName);
                    if (browser.SelectListByNameSetBySelection("fireAlarmMIGId", fireAlarm, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Sprinklers +++++
                if (browser.SelectListByNameExists("SprinklerSystemType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinkler System", LogFileName);
                    if (browser.SelectListByNameSetBySelection("SprinklerSystemType", sprinklers, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Extiguishers +++++
                if (browser.RadioButtonByIdExists("FireExtinguisher_" + BoolToString(ho.underwriting.FireExtinguisher), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguishers", LogFileName);
                    // "NoRegEx" here also makes the click use the exact built ID rather than a
                    // pattern.
                    if (RadioButtonByIdClick("FireExtinguisher_" + BoolToString(ho.underwriting.FireExtinguisher), "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // +++++ Smoke Alarms +++++
                if (browser.RadioButtonByIdExists("SmokeAlarm_" + smokeAlarms, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarms", LogFileName);
                    if (RadioButtonByIdClick("SmokeAlarm_" + smokeAlarms, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // +++++ Gated Community +++++
                if (browser.SelectListByNameExists("securityGuardId", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Gated Community", LogFileName);
                    if (browser.SelectListByNameSetBySelection("securityGuardId", securityGuard, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Burglar Alarm +++++
                if (browser.SelectListByNameExists("BurglarAlarmType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarms", LogFileName);
                    if (browser.SelectListByNameSetBySelection("BurglarAlarmType", burglarAlarm, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Deadbolts +++++
                if (browser.RadioButtonByIdExists("Deadbolt_" + BoolToString(ho.underwriting.Deadbolts), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                    if (RadioButtonByIdClick("Deadbolt_" + BoolToString(ho.underwriting.Deadbolts), "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // +++++ Pool/Spa/Jacuzzi +++++
                if (browser.RadioButtonByIdExists("swimmingPoolQuestion_" + poolOrHotTub, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Any swimming pools, jacuzzis, hot tubs or spas on the premises?", LogFileName);
                    // The fence question sits inside the pool block, so it is only reached when
                    // the pool radio was found and clicked.
                    if (RadioButtonByIdClick("swimmingPoolQuestion_" + poolOrHotTub, "Highlight", "Change") == "NoPage") return "NoPage";
                    // +++++ Fence +++++
                    if (poolOrHotTub == "0")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Is the property fenced?", LogFileName);
                        if (RadioButtonByIdClick("fenceQuestion_" + poolFenced, "Highlight", "Change") == "NoPage") return "NoPage";
                    }
                }
                // +++++ Wood Stoves +++++
                if (browser.RadioButtonByIdExists("FireWoodStove", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Contains a wood or pellet stove?", LogFileName);
                    if (RadioButtonByIdClick("FireWoodStove_" + woodStove, "Highlight") == "NoPage") return "NoPage";
                }
                // +++++ Previously Insured +++++
                if (browser.RadioButtonByIdExists("propertyPreviouslyInsured_", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Has this property been previously insured with Mercury?", LogFileName);
                    if (RadioButtonByIdClick("propertyPreviouslyInsured_" + previouslyInsuredWithMercury, "Highlight") == "NoPage") return "NoPage";
                }
                // +++++ Foreclosed Last Three Years +++++
                if (browser.RadioButtonByIdExists("ForeclosedLastThreeYrs", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Has the property been foreclosed in the last 3 years?", LogFileName);
                    if (RadioButtonByIdClick("ForeclosedLastThreeYrs_" + foreclosed, "Highlight") == "NoPage") return "NoPage";
                }
            }
            // In handsFree mode Next is clicked automatically. Otherwise the message is shown with
            // the extra true argument and the user is expected to click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext();
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            // Polls once per tick while the "propertyPreviouslyInsured_1" radio is still found,
            // which means this page is still shown. CheckForError runs on each pass. The loop has
            // no timeout: it ends only when the marker disappears or a global flag is set.
            while (browser.RadioButtonByIdExists("propertyPreviouslyInsured_1", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // The empty string is returned whether the loop ended by the page changing or by
            // NextSite or CancelQuoting being set. Callers must check those globals themselves.
            return "";
        }

        /// <summary>
        /// Fills construction details, an optional replacement cost estimate and system update
        /// years, then advances like the other pages. Returns "NoPage" on helper failure, otherwise
        /// "".
        /// </summary>
        private string DwellingConstructionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Construction Page", LogFileName);
            if (!DwellingConstructionVisited)
            {
                // +++++ Year Built +++++
                if (browser.TextBoxByNameExists("YearBuilt", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    // Year built is set with "Click" and "DispatchChange". The browser is then
                    // allowed to finish before the construction type list is looked up.
                    if (browser.TextBoxByNameSetValue("YearBuilt", ho.YearBuilt, "Highlight", "Click", "DispatchChange") == "NoPage") return "NoPage";
                }
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                // +++++ Construction Type +++++
                if (browser.SelectListByNameExists("ConstructionType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ConstructionType", construction, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Rep Cost Eval +++++
                if (browser.SelectListByNameExists("ReplacementCostEval", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost Evaluation Method", LogFileName);
                    // The evaluation method is always set to the fixed option "Standard", not to a
                    // value from ho.
                    if (browser.SelectListByNameSetBySelection("ReplacementCostEval", "Standard", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Number of Stories +++++
                if (browser.SelectListByNameExists("NumStories", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Number of stories", LogFileName);
                    if (browser.SelectListByNameSetBySelection("NumStories", stories, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Square Footage +++++
                if (browser.TextBoxByNameExists("ApproxSqFoot", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByNameSetValue("ApproxSqFoot", ho.SquareFeet, "Highlight") == "NoPage") return "NoPage";
                }
                // Waits for both the loading screen and the loading bar after square footage,
                // before the lot size box is looked up.
                WaitForLoadingScreen();
                WaitForLoadingBar();
                // +++++ Lot Size +++++
                if (browser.TextBoxByNameExists("lotsize", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lot Size", LogFileName);
                    // Lot size is always entered as "1", and the units list below is set to
                    // "Acres", so the page gets one acre whatever ho holds. The waits after it let
                    // the page settle before the units list is looked up.
                    if (browser.TextBoxByNameSetValue("lotsize", "1", "Highlight", "Click", "DispatchChange") == "NoPage") return "NoPage";
                    WaitForLoadingBar();
                    WaitForLoadingScreen();
                    CF.WaitUsingTicks(1);
                }
                // +++++ Lot Size Units +++++
                if (browser.SelectListByNameExists("lotSizeUnit", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lot Size Units", LogFileName);
                    if (browser.SelectListByNameSetBySelection("lotSizeUnit", "Acres", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Garage +++++
                if (browser.SelectListByNameExists("Garage", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Garage", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Garage", garage, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Foundation +++++
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                if (browser.SelectListByNameExists("FoundationType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("FoundationType", foundation, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
                // +++++ Roof +++++
                if (browser.SelectListByNameExists("RoofType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("RoofType", roofMaterial, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // +++++ Full Baths +++++
                if (browser.TextBoxByNameExists(fullBathsFieldID, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName);
                    if (browser.TextBoxByNameSetValue(fullBathsFieldID, fullBathCount, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // +++++ Half Baths +++++
                if (browser.TextBoxByNameExists(halfBathsFieldID, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName);
                    if (browser.TextBoxByNameSetValue(halfBathsFieldID, halfBathCount, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // +++++ Kitchen +++++
                if (browser.TextBoxByNameExists(kitchenFieldID, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchens", LogFileName);
                    if (browser.TextBoxByNameSetValue(kitchenFieldID, kitchenCount, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // +++++ Hail resistant Roof Material +++++
                if (browser.SelectListByNameExists("HailResistantRoofType_MIG", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName);
                    if (browser.SelectListByNameSetBySelection("HailResistantRoofType_MIG", hailResistantRoof, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                CF.WaitUsingTicks(1);
                // Replacement cost is only requested when formType contains "HO3" and the "Get
                // Replacement Cost" div is present. A "Message from webpage" dialog, if one
                // appears after the click, is closed so the page can be used.
                if (formType.Contains("HO3") && browser.DivByTextExists("Get Replacement Cost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Get Replacement Cost", LogFileName);
                    if (browser.DivByTextClick("Get Replacement Cost", "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                    var startTime = DateTime.Now;
                    // Polls until "View/Edit RCT" text appears or CF.ElapsedTime reports 60 or
                    // more since startTime. Reaching the limit does not abort; the method goes on
                    // either way.
                    while (!browser.DivByTextExists("View/Edit RCT") && CF.ElapsedTime(startTime) < 60)
                        CF.WaitUsingTicks(1);
                    // The estimate runs only when ho.RCE is set and RCEAlreadyRan is still false,
                    // so repeat calls on this instance skip it.
                    if (ho.RCE && !RCEAlreadyRan)
                    {
                        bool replaceRCE = false;
                        // +++++ Click RCT Link +++++
                        if (browser.DivByIdExists("MSBLinkID", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked View/Edit RCT", LogFileName);
                            if (browser.DivByIdClick("MSBLinkID", "Highlight") == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(2);
                            if (browser.DialogBoxExist("Message from webpage"))
                            {
                                browser.CloseDialogNoTitle();
                            }
                            CF.WaitUsingTicks(5);
                            // The RCE site shares this browser and client. The using block
                            // disposes it after StartRCE returns or throws. Any exception is
                            // logged to the QuoteRush log and to the RCE site's own log, and is
                            // not rethrown, so the page carries on.
                            using (Site_MSB_RCE siteRCE = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                            {
                                try
                                {
                                    siteRCE.StartRCE();
                                }
                                catch (Exception e1)
                                {
                                    Logging.writeLog("Error occurred in " + siteRCE.CarrierName + " and recorded to the " + siteRCE.LogFileName + " Log File", "QuoteRush");
                                    Logging.writeLog("ERROR - " + e1.Message + Environment.NewLine + e1.StackTrace, siteRCE.LogFileName);
                                }
                            }
                            // RCEAlreadyRan is set even when StartRCE threw, so a failed estimate
                            // is not retried on a later call.
                            RCEAlreadyRan = true;
                            if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                            {
                                // When QRGlobals.RCEValue is non-blank, coverageA is taken from
                                // CF.RoundUp of that value with 1000. replaceRCE then stops the
                                // on-page figure from overwriting it.
                                coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                                replaceRCE = true;
                            }
                        }
                        if (!replaceRCE)
                        {
                            if (browser.DivByIdExists("replacementCostID", "UseRegEx"))
                            {
                                // The fallback reads the replacementCostID div's text when the RCT
                                // link was absent or gave no value. If that div is also missing,
                                // coverageA keeps its earlier value.
                                coverageA = CF.RoundUp(browser.DivByIdGetText("replacementCostID", "UseRegEx"), 1000);
                            }
                        }
                        // SetRCECoverages runs after either source has been tried, including the
                        // case where neither changed coverageA.
                        SetRCECoverages();
                    }
                }
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                // +++++ Roof Updated +++++
                if (browser.RadioButtonByIdExists("RoofingUpgrade_" + roofUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roofing Updated", LogFileName);
                    if (RadioButtonByIdClick("RoofingUpgrade_" + roofUpdated, "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // If so, how old is the roof? 
                if (browser.TextBoxByNameExists("RoofingUpgradeDate", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                    if (browser.TextBoxByNameSetValue("RoofingUpgradeDate", ho.UpdateRoofYear, "Highlight") == "NoPage") return "NoPage";
                }
                // +++++ Heating Updated +++++
                if (browser.RadioButtonByIdExists("HeatingUpgrade_" + heatingUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Updated", LogFileName);
                    if (RadioButtonByIdClick("HeatingUpgrade_" + heatingUpdated, "Highlight") == "NoPage") return "NoPage";
                    // After each update radio is clicked, a two-tick pause comes before the
                    // dependent year box is looked for.
                    CF.WaitUsingTicks(2);
                    if (heatingUpdated == "0") // Yes
                    {
                        // +++ Date Last Updated (Heating) +++
                        if (browser.TextBoxByNameExists("HeatingUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Heating Updated", LogFileName);
                            if (browser.TextBoxByNameSetValue("HeatingUpgradeDate", ho.UpdateHeatingYear, "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }
                // +++++ Plumbing Updated +++++
                if (browser.RadioButtonByIdExists("PlumbingUpgrade_" + plumbingUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Updated", LogFileName);
                    if (RadioButtonByIdClick("PlumbingUpgrade_" + plumbingUpdated, "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    if (plumbingUpdated == "0") // Yes
                    {
                        // +++ Date Last Updated (Plumbing) +++
                        if (browser.TextBoxByNameExists("PlumbingUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Plumbing Updated", LogFileName);
                            if (browser.TextBoxByNameSetValue("PlumbingUpgradeDate", ho.UpdatePlumbingYear, "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }
                // +++++ Electrical Updated +++++
                if (browser.RadioButtonByIdExists("ElectricalSystemUpgrade_" + wiringUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring Updated", LogFileName);
                    if (RadioButtonByIdClick("ElectricalSystemUpgrade_" + wiringUpdated, "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    if (wiringUpdated == "0") // Yes
                    {
                        // +++ Date Last Updated (Electrical) +++
                        if (browser.TextBoxByNameExists("ElectricalUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Wiring Replaced", LogFileName);
                            if (browser.TextBoxByNameSetValue("ElectricalUpgradeDate", ho.UpdateElectricalYear, "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext();
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            // Keeps polling, with CheckForError each tick, while the residence type list is still
            // found. The loop ends when that list is gone or NextSite or CancelQuoting is set, and
            // has no timeout.
            while (browser.SelectListByNameExists("DwellingConstructionDetailsPanelSet-ResidenceType", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Answers only the mortgagee question on first visit, then advances and waits like the
        /// other pages. Returns "NoPage" if the click helper reports it, otherwise "".
        /// </summary>
        private string OwnershipPage()
        {
            infoBox.Update(browser.SafehWnd(), "Ownership Page", LogFileName);
            if (!OwnershipPageVisited)
            {
                OwnershipPageVisited = true;
                if (browser.RadioButtonByIdExists("isMortgagee_" + mortgage, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mortgage", LogFileName);
                    if (RadioButtonByIdClick("isMortgagee_" + mortgage, "Highlight") == "NoPage") return "NoPage";
                    // A three-tick pause follows only when the mortgage suffix is "1"; other
                    // answers go straight on.
                    if (mortgage == "1") CF.WaitUsingTicks(3);
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext();
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            // The marker here is the full radio ID rather than a short prefix. It is still matched
            // with "UseRegEx", and the loop has no timeout beyond the two global flags.
            while (browser.RadioButtonByIdExists("OwnershipScreen-OwnershipPanelSet-MortgageeDV-isMortgagee_1", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
    }
}
