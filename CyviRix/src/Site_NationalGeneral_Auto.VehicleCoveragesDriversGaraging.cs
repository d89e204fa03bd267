
/*
 * Fills the vehicle part of a carrier's auto quote site through the shared browser wrapper: each
 * vehicle's details and history, its coverage limits, the page that names a registered driver per
 * vehicle, and the garaging-address page. Every step maps a field of an Auto record through a Get*
 * helper to option text, posts a status line to infoBox, and sets a control whose id is built from
 * a vehicle index. The methods return "" on success and "NoPage" or "Closed Unexpectedly" when a
 * browser helper reports "NoPage". They share class fields: prefixId and the coverage strings in
 * SetVehicleCoverages, aqMessages for notes added to the quote, and two visited flags that make
 * each page handler fill its page once and afterwards only wait for the page to change. When a
 * value can't be matched on the page, CustomPromptBox asks the user, while handsFree runs take
 * defaults or give up with a zero quote.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using OpenQA.Selenium;


using CyviRix.Automation;

using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers;

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

using Formatting = Newtonsoft.Json.Formatting;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills one vehicle's detail form, whose controls all share the prefix
        /// "ctl00_MainContent_AutoControl{x}_". For x = 2 the primary-use list is
        /// "ctl00_MainContent_AutoControl2_ddlPrimaryUse". A "NoPage" from any setter ends the
        /// method at once, returning "NoPage" for select lists and "Closed Unexpectedly" for text
        /// boxes. If every setter succeeds, it saves, checks the page for errors and returns "".
        /// </summary>
        string FillRestOfCarInfo(int x, Auto auto)
        {
            // Short pause before the first control on the form is touched.
            CF.WaitUsingTicks(2);
            string basePrefixId = string.Format("ctl00_MainContent_AutoControl{0}_", x);

            string vehicleUse = GetVehicleUse(auto.UseType);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Usage", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlPrimaryUse", vehicleUse, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            string antitheft = GetAntiTheft(auto.AntiTheft);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Anti Theft", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlAntiTheft", antitheft, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Annual Miles", LogFileName);
            if (browser.TextBoxByIdSetValue(basePrefixId + "txtAnnualMiles", auto.AnnualMileage, "Highlight", "NoRegEx") == "NoPage")
                return "Closed Unexpectedly";

            string airBags = SetAirBags(auto.PassiveRestraints);
            infoBox.Update(browser.SafehWnd(), "Setting Airbags", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlAirbags", airBags, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            string abs = GetABS(auto.AntiLockBrakes);
            infoBox.Update(browser.SafehWnd(), "Setting Anti Lock Brakes", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlAntiLockBrakes", abs, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            // GetGarageAddress picks the garaging address from the client and ho records. When one
            // comes back, the method changes only fields the page doesn't already hold: the state
            // only when the current selection differs, the zip only when its box is blank, and the
            // county only while it still shows the placeholder "Select an item".
            var garageAddress = auto.GetGarageAddress(client, ho);
            if (garageAddress != null)
            {
                // Set State
                if (browser.SelectListByIdGetSelection(basePrefixId + "ddlState") != garageAddress.State)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlState", garageAddress.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";
                }

                // A blank box is the only case that writes the zip, so a zip already present on
                // the page is left as it is.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(basePrefixId + "txtZip")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue(basePrefixId + "txtZip", garageAddress.Zip, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Set County
                if (browser.SelectListByIdGetSelection(basePrefixId + "ddlCounty") == "Select an item")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlCounty", garageAddress.County, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";
                }
            }
            else
            {
                try
                {
                    // Set State
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlState", garageAddress.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";

                    // Set Zip
                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue(basePrefixId + "txtZip", garageAddress.Zip, "Highlight", "NoRegEx", "FireChange", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
                catch { }
            }

            // Ownership status is set after the garaging fields and before the optional
            // description and original-owner questions, following the form from top to bottom.
            string ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlOwnershipStatus", ownershipStatus, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            // The not-found description list is only present on some loads of the form. When it is
            // there, the user picks from its own options and the pick is applied with the
            // partial-match setter.
            if (browser.SelectListByIdExists(basePrefixId + "ddlNotFoundVehDescription"))
            {
                var selection2 = CustomPromptBox("Vehicle Description", "Please Select Vehicle Description:", browser.SelectListByIdGetAllSelections2(basePrefixId + "ddlNotFoundVehDescription"), "");
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Description", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch(basePrefixId + "ddlNotFoundVehDescription", selection2, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }

            // The user is asked every time whether they are the original owner, with "Yes"
            // preselected; the choice comes from yesNoList.
            string originalOwner = CustomPromptBox("Select if Original Owner", "Original Owner of the " + auto.Year + " " + auto.Make + "?", yesNoList, "Yes");
            infoBox.Update(browser.SafehWnd(), "Setting Original Owner", LogFileName);
            if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlOriginalOwner", originalOwner, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            // Original cost new is entered only when the page shows that box.
            if (browser.TextBoxByIdExists(basePrefixId + "txtOriginalCostsNew"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Original Cost New", LogFileName);
                if (browser.TextBoxByIdSetValue(basePrefixId + "txtOriginalCostsNew", auto.CostNewValue, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }

            ClickSaveButton();
            CheckForErrors();
            return "";
        }

        /// <summary>
        /// Handles two save-button layouts. With isCustom360 it looks for
        /// "MainContent_btnSaveDriver". Otherwise it looks up any link whose id matches "_btnSave"
        /// by regex, so the generated prefix in front of it need not be known. If no save control
        /// is found, nothing is clicked and "" comes back. "NoPage" is returned only when the click
        /// reports it, and each click is followed by a 2-tick wait for the page to respond.
        /// </summary>
        string ClickSaveButton(bool isCustom360 = false)
        {
            if (isCustom360)
            {
                if (browser.TextBoxByIdExists("MainContent_btnSaveDriver", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    if (browser.ElementByIdClick("MainContent_btnSaveDriver", "Highlight") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(2);
                }
            }
            else
            {
                if (browser.LinkByIdExists("_btnSave", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    if (browser.LinkByIdClick("_btnSave", "Highlight") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(2);
                }
            }
            return "";
        }

        /// <summary>
        /// Sets title length, branded title and minor accident for one vehicle. The ids use i
        /// exactly as passed: for i = 1 the title list is "ctl00_MainContent_ctl01_ddlTitleLength".
        /// In handsFree runs both branded title and accident are "No" without a prompt. Otherwise
        /// the user chooses branded title from the page's own list of options and accident from
        /// yesNoList, and "No" is the default for both.
        /// </summary>
        string SetVehicleHistory(int i, Auto auto1)
        {
            string yearsOwned = GetLengthOfOwnership(auto1.LengthOfOwnership);
            infoBox.Update(browser.SafehWnd(), "Setting Title Length", LogFileName);
            if (browser.SelectListByIdSetBySelection(string.Format("ctl00_MainContent_ctl0{0}_ddlTitleLength", i), yearsOwned, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                return "Closed Unexpectedly";

            string brandedTitle = handsFree ? "No" : CustomPromptBox("Select if the Vehicle (" + auto1.Year + " " + auto1.Model + ") has a Branded Title", "Please Select if Branded Title (salvage, reconstructed, flooded, etc.):", browser.SelectListByIdGetAllSelections2("ctl00_MainContent_ctl0" + i + "_ddlBrandedTitle"), "No");
            infoBox.Update(browser.SafehWnd(), "Setting Branded Title", LogFileName);
            if (browser.SelectListByIdSetBySelection(string.Format("ctl00_MainContent_ctl0{0}_ddlBrandedTitle", i), brandedTitle, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                return "Closed Unexpectedly";

            string accident = handsFree ? "No" : CustomPromptBox("Select if the Vehicle (" + auto1.Year + " " + auto1.Model + ") has been in an accident", "Please Select if it has been in a accident:", yesNoList, "No");
            infoBox.Update(browser.SafehWnd(), "Setting Accident", LogFileName);
            if (browser.SelectListByIdSetBySelection(string.Format("ctl00_MainContent_ctl0{0}_ddlMinorAccident", i), accident, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                return "Closed Unexpectedly";

            return "";
        }
        /// <summary>
        /// Sets comprehensive, collision, rental and towing limits for autosOrder[i]. The caller
        /// passes a zero-based index: x keeps it for the repeater row "ctl0{x}", and i becomes the
        /// one-based vehicle number in "Vehicle{i}_". For i = 0 the probe id is
        /// "_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_". The four
        /// coverage results are stored in class fields, and rental and towing read comprehensive
        /// and collision, so the order of the four blocks matters.
        /// </summary>
        string SetVehicleCoverages(int i, List<Auto> autosOrder)
        {
            // prefixId is a class field. Clearing it stops one vehicle's prefix from reaching the
            // next vehicle. While it stays empty, the ids below are only bare suffixes such as
            // "COMP_ddlLimits" or "ctl15_ddlCP".
            prefixId = "";
            int x = 0;
            var auto = autosOrder[i];
            x = i;
            i++;
            // Check for different HTML layout when deductables are lowered.
            if (browser.SelectListByIdExists(string.Format("_CoverageVehicleRepeater_ctl0{0}_ucSingleVehicle_ucSingleDDL_Vehicle{1}_", x, i), "UseRegEx"))
            {
                try
                {
                    // Only the Chrome wrapper's XPath lookup is used to find the real prefix, so
                    // other browsers leave prefixId empty. If the lookup throws part way through,
                    // prefixId keeps whatever value it was last given.
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = (AutomateChrome)browser;
                        prefixId = string.Format("_CoverageVehicleRepeater_ctl0{0}_ucSingleVehicle_ucSingleDDL_Vehicle{1}_", x, i);
                        IWebElement comp = chrome.FindElementByXPath(XPathBuilder.Create(prefixId, LogFileName, "select", "@id", 0));
                        // The real prefix is the matched select's id cut just before
                        // "Vehicle{i}_", with that marker added back. An id of the form A +
                        // "Vehicle1_" + B gives the prefix A + "Vehicle1_", which drops the part
                        // that names a single control.
                        var index = comp.GetAttribute("id").IndexOf(string.Format("Vehicle{0}_", i));
                        prefixId = string.Format("{0}Vehicle{1}_", comp.GetAttribute("id").Substring(0, index), i);
                    }
                }
                catch { }
            }

            comprehensive = GetComprehensive(auto.Comprehensive);
            // Vehicles more than 20 years old lose comprehensive unless the garage state is AL. A
            // difference of 21 forces "No Coverage", while exactly 20 keeps the mapped value. A
            // note goes into aqMessages only when the customer had asked for some coverage.
            if (CF.GetYearsDifferenceFromYear(auto.Year.ToString()) > 20 && autoPolicy.GarageState != "AL")
            {
                comprehensive = "No Coverage";
                if (auto.Comprehensive != "No Coverage")
                {
                    aqMessages += "Comprehensive coverage is not available when vehicle is over 20 years old. Comprehensive coverage is not included on quote.\r\n";
                }
            }
            // An empty mapped value leaves the control as the page has it. The same rule holds for
            // each coverage below.
            if (!string.IsNullOrWhiteSpace(comprehensive))
            {
                // If class exists then hard parsing isn't going to work
                if (browser.SelectListByIdExists(prefixId + "COMP_ddlLimits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "COMP_ddlLimits", comprehensive, "Highlight", "UseRegEx", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "ctl15_ddlCP", comprehensive, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // Collision
            collision = GetCollision(auto.Collision);
            // Collision follows the same rule for age and AL as comprehensive.
            if (CF.GetYearsDifferenceFromYear(auto.Year.ToString()) > 20 && autoPolicy.GarageState != "AL")
            {
                collision = "No Coverage";
                if (auto.Collision != "No Coverage")
                {
                    aqMessages += "Collision coverage is not available when vehicle is over 20 years old. Collision coverage is not included on quote.\r\n";
                }
            }
            if (!string.IsNullOrWhiteSpace(collision))
            {
                if (browser.SelectListByIdExists(prefixId + "COLL_ddlLimits", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "COLL_ddlLimits", collision, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "ctl15_ddlCL", collision, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // Uses the state field, not autoPolicy.GarageState, and depends on the comprehensive
            // and collision fields just set. For example, in TX with comprehensive at "No
            // Coverage" and collision at any limit, rental becomes "No Coverage" and a note is
            // added if the customer had asked for rental. Outside FL and TX, rental is always the
            // mapped value.
            if ((state == "FL" || state == "TX") && (comprehensive == "No Coverage" || collision == "No Coverage"))
            {
                rental = "No Coverage";
                if (auto.Rental != "No Coverage")
                {
                    aqMessages += "Rental Reimbursement is not available when Comprehensive or Collision coverage is not included.\r\n";
                }
            }
            else
            {
                rental = GetRental(auto.Rental);
            }

            if (!string.IsNullOrWhiteSpace(rental))
            {
                if (browser.SelectListByIdExists(prefixId + "RENT_ddlLimits", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "RENT_ddlLimits", rental, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);
                    // The fallback ids for rental and towing use the vehicle prefix, like
                    // comprehensive and collision, so each vehicle sets its own control.
                    if (browser.SelectListByIdSetBySelection(prefixId + "ctl15_ddlRR", rental, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // Towing in FL and TX depends only on comprehensive, not on collision.
            if ((state == "FL" || state == "TX") && comprehensive == "No Coverage")
            {
                towing = "No Coverage";
                if (auto.Towing != "No Coverage")
                {
                    aqMessages += "Towing is not available when Comprehensive coverage is not included.\r\n";
                }
            }
            else
            {
                towing = GetTowing(auto.Towing);
            }
            if (!string.IsNullOrWhiteSpace(towing))
            {
                // The first towing id comes from the one-based vehicle number alone, found by
                // regex: for i = 1 it is "Vehicle1_TOW_ddlLimits". Only the fallback id uses
                // prefixId.
                if (browser.SelectListByIdExists(string.Format("Vehicle{0}_TOW_ddlLimits", i), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName);
                    if (browser.SelectListByIdSetBySelection(string.Format("Vehicle{0}_TOW_ddlLimits", i), towing, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName);
                    if (browser.SelectListByIdSetBySelection(prefixId + "ctl15_ddlTW", towing, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            return "";
        }

        /// <summary>
        /// Names the driver on each vehicle's registration. The visited flag is set before filling,
        /// so the rows are filled at most once, even if filling throws. Every call, including later
        /// ones, then polls until the drivers list is gone from the page or the user moves to the
        /// next site or cancels.
        /// </summary>
        string VehiclePrimaryDriversPage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles' Drivers Page", LogFileName);
            if (!VehiclePrimaryDriversPageVisited)
            {
                VehiclePrimaryDriversPageVisited = true;

                try
                {
                    for (int i = 0; i < autosOrder.Count; i++)
                    {
                        // Row ids are one-based: i = 0 gives
                        // "ctl00_MainContent_Owners_rpOwners_ctl01_". A null entry in autosOrder
                        // is skipped, but the loop index still moves on, so later rows keep lining
                        // up with their vehicles.
                        string basePrefixId = string.Format("ctl00_MainContent_Owners_rpOwners_ctl0{0}_", i + 1);
                        if (autosOrder[i] != null)
                        {
                            // An exception here skips only this vehicle; the loop goes on to the
                            // next row.
                            try
                            {
                                var vehicleDescription = $"{autosOrder[i]?.Year} {autosOrder[i]?.Make} {autosOrder[i].Model}";
                                infoBox.Update(browser.SafehWnd(), $"Setting Name on Registration for the {vehicleDescription}", LogFileName);
                                // The primary driver's name is upper-cased and set as an exact
                                // match (NoRegEx).
                                if (browser.SelectListByIdSetBySelection($"{basePrefixId}ddlDrivers", autosOrder[i].PrimaryDriver.ToUpper(), "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                                    return "Closed Unexpectedly";

                                var selections = browser.SelectListByIdGetAllSelectionsReturnList($"{basePrefixId}ddlDrivers");
                                // The check compares the selection with the driver's name ignoring
                                // case, and prompts only when the list has options. The prompt
                                // offers all options from the page, with "No" as the default.
                                if (browser.SelectListByIdGetSelection(basePrefixId + "ddlDrivers").ToUpper() != autosOrder[i].PrimaryDriver.ToUpper() && selections.Count > 0)
                                {
                                    var selectionDriver = CustomPromptBox($"Select Driver's Name on Vehicle Registration {vehicleDescription}", "Please Select Driver's Name on Registration:", selections, "No");
                                    infoBox.Update(browser.SafehWnd(), $"Setting Name on Registration for the {vehicleDescription}", LogFileName);
                                    if (browser.SelectListByIdSetBySelection(basePrefixId + "ddlDrivers", selectionDriver, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                            }
                            catch { }
                        }
                    }
                }
                catch { }
                // Continue is clicked once after all rows are processed, whatever happened in the
                // rows.
                browser.LinkByIdClick("ctl00_MainContent_btnContinue");
            }

            // While the first row's drivers list is still on the page, the page has not moved on.
            // The loop checks for errors once per tick until the list goes away or NextSite or
            // CancelQuoting is raised.
            while (browser.SelectListByIdExists("ctl00_MainContent_Owners_rpOwners_ctl01_ddlDrivers", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// Handles the garaging-address page. On the first call it either gives up in handsFree
        /// mode or matches page rows to vehicles, adds any separate garaging address and selects it
        /// for that row, then clicks Continue. Every call ends in a wait loop that lasts until the
        /// page moves on.
        /// </summary>
        string VehicleGaragingAddresses()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles' Addresses Page", LogFileName);
            if (!VehicleAddressesPageVisited)
            {
                VehicleAddressesPageVisited = true;

                // In handsFree mode a zero quote is created, the session is logged out and the
                // browser closed. The failure is reported through valid and result; the method
                // itself still returns "".
                if (handsFree)
                {
                    CreateZeroQuote("Vehicle Garaging Address has not been implemented for HF.");

                    // Log out
                    infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                    browser.LinkByIdClick("lblLogOut");
                    CF.WaitUsingTicks(1);

                    valid = false;
                    result = "Error";
                    browser.Close();
                    return "";
                }

                // sortedAutos[i] holds the Auto shown in page row i + 1, or null when no Auto
                // matched that row.
                var sortedAutos = new List<Auto>();
                try
                {
                    // Sort addresses
                    for (int i = 0; i < totalVehicles; i++)
                    {
                        var addedAuto = false;
                        // Row labels are one-based: i = 0 reads
                        // "ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl01_lblVehicle".
                        var degarageText = browser.SpanByIdGetText("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl0" + (i + 1).ToString() + "_lblVehicle");

                        foreach (var auto in autosList)
                        {
                            // Once a row has a match, the remaining autos are skipped, so each row
                            // gets the first matching Auto in autosList order.
                            if (addedAuto)
                                continue;
                            try
                            {
                                // A match needs the year plus any one space-separated word of the
                                // model. With year 2019 and model "F-150 XLT", a label containing
                                // "2019" and "XLT" matches. Each model word is upper-cased before
                                // the case-sensitive Contains, so it matches only upper-case label
                                // text.
                                if (degarageText.Contains(auto.Year.ToString()))
                                {
                                    var modelSplit = auto.Model.Split(' ');
                                    foreach (var model in modelSplit)
                                    {
                                        if (degarageText.Contains(model.ToUpper()))
                                        {
                                            sortedAutos.Add(auto);
                                            addedAuto = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // In case there are no model numbers
                                if (degarageText.Contains(auto.Year.ToString()) && degarageText.Contains(auto.Model.ToUpper()))
                                {
                                    sortedAutos.Add(auto);
                                    addedAuto = true;
                                }
                            }
                        }
                        // Fill to keep spot in order
                        if (!addedAuto)
                        {
                            // The null keeps row positions aligned, so index i in the next loop
                            // still points at row i + 1.
                            sortedAutos.Add(null);
                        }
                    }

                    for (int i = 0; i < sortedAutos.Count; i++)
                    {
                        if (sortedAutos[i] != null)
                        {
                            try
                            {
                                var address = sortedAutos[i].GetGarageAddress(client, ho);
                                // No address is entered when the vehicle is garaged at the
                                // property address and that address equals the mailing address,
                                // ignoring case.
                                if (!string.IsNullOrWhiteSpace(sortedAutos[i].GarageLocation) && sortedAutos[i].GarageLocation.Contains("Same As The Property Address") && ho.Address.ToUpper() == client.Address.ToUpper())
                                    continue;
                                // Only a non-blank location other than "Same As The Mailing
                                // Address" adds a new address. A blank or mailing-address location
                                // leaves that row as the page has it.
                                if (!string.IsNullOrWhiteSpace(sortedAutos[i].GarageLocation) && !sortedAutos[i].GarageLocation.Contains("Same As The Mailing Address"))
                                {
                                    // Add New address
                                    infoBox.Update(browser.SafehWnd(), "Clicked Add New Address", LogFileName);
                                    if (browser.LinkByIdClick("ctl00_MainContent_ucGaragingAddress_btnAdd", "Highlight", "NoRegEx") == "NoPage")
                                        return "Closed Unexpectedly";
                                    // Gives the add-address form time to appear before its fields
                                    // are filled.
                                    CF.WaitUsingTicks(3);

                                    // Set Address
                                    infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName);
                                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucGaragingAddress_txtInsGaragingAdr", address.Line1, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                        return "Closed Unexpectedly";

                                    // Set Address 2
                                    if (!string.IsNullOrWhiteSpace(address.Line2))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Street Address 2", LogFileName);
                                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucGaragingAddress_txtInsGaragingAdr2", address.Line2, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                            return "Closed Unexpectedly";
                                    }

                                    // Set City
                                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucGaragingAddress_txtInsGaragingCity", address.City, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                        return "Closed Unexpectedly";

                                    // Set State
                                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucGaragingAddress_ddlInsGaragingState", address.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                                        return "NoPage";

                                    // Set Zip
                                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucGaragingAddress_txtInsGaragingZip", address.Zip, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                        return "Closed Unexpectedly";

                                    // Click save once
                                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                    // The click is passed "NoWait", so the 3-tick pause after it
                                    // is the only wait for the save.
                                    if (browser.LinkByIdClick("ctl00_MainContent_ucGaragingAddress_btnSaveGaragingLocation", "Highlight", "Change", "ForceChangeById", "NoWait") == "NoPage")
                                        return "NoPage";
                                    CF.WaitUsingTicks(3);
                                    // If the site offers a matched version of the address, a
                                    // second save accepts it.
                                    if (browser.LabelByTextExists("Use this system-matched address"))
                                    {
                                        // Click save again
                                        infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                        if (browser.LinkByIdClick("ctl00_MainContent_ucGaragingAddress_btnSaveGaragingLocation", "Highlight", "Change", "ForceChangeById", "NoWait") == "NoPage")
                                            return "NoPage";
                                        CF.WaitUsingTicks(1);
                                    }

                                    // Set address
                                    infoBox.Update(browser.SafehWnd(), $"Setting Garaging Address for the {sortedAutos[i]?.Year} {sortedAutos[i]?.Model}", LogFileName);
                                    // After saving, the row's list is set by partial match on
                                    // Line1. It is then checked by whether the selected text
                                    // contains Line1, ignoring case. If it doesn't, the user picks
                                    // from all of the row's options.
                                    if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl0" + (i + 1).ToString() + "_ddlGaragingAddress", address.Line1, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                                        return "Closed Unexpectedly";

                                    // If it didn't set properly, have user select address
                                    if (!browser.SelectListByIdGetSelection("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl0" + (i + 1).ToString() + "_ddlGaragingAddress").ToUpper().Contains(address.Line1.ToUpper()))
                                    {
                                        var selectionAddress = CustomPromptBox($"Select Garaging Address for the {sortedAutos[i]?.Year} {sortedAutos[i]?.Model}", "Please Select Vehicle's Garaging Address:", browser.SelectListByIdGetAllSelections2("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl0" + (i + 1).ToString() + "_ddlGaragingAddress"), "");
                                        infoBox.Update(browser.SafehWnd(), "Setting Garaging Address", LogFileName);
                                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl0" + (i + 1).ToString() + "_ddlGaragingAddress", selectionAddress, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                catch { }

                // Continue is clicked once after every row has been handled.
                browser.LinkByIdClick("ctl00_MainContent_btnContinue");
            }

            // Polls each tick while the first row's garaging list is still on the page, until
            // NextSite or CancelQuoting. When the error span shows exactly the message that the
            // garaging and mailing addresses match, a handsFree run gives up as above. Otherwise
            // the user is told to fix the page and click Continue, and the loop keeps waiting for
            // the page to change.
            while (browser.SelectListByIdExists("ctl00_MainContent_ucGaragingAddress_rptVehicles_ctl01_ddlGaragingAddress", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.SpanByIdGetText("ctl00_MainContent_ucGaragingAddress_lblError") == "Garaging address and mailing address match, no garaging address needs to be entered. \r\n Please select the address below from the garaging address dropdown.")
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Vehicle Garaging Address has not been implemented for HF.");

                        // Log out
                        infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                        browser.LinkByIdClick("lblLogOut");
                        CF.WaitUsingTicks(1);

                        valid = false;
                        result = "Error";
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "There was an error setting the garage, Fix the errors and Click Continue.", LogFileName, true);
                }
                CF.WaitUsingTicks(1);
            }

            return "";
        }
    }
}
