/*
 * Automates a carrier quoting site's driver-history and vehicle pages: it enters each driver's
 * violations, reconciles the site's vehicle list against autosList, and fills each vehicle's
 * details. All input goes through the shared browser wrapper, and the Selenium Chrome driver is
 * used directly to read tables. DriverHistoryCustom360Page adds violations through the drivers
 * grid and then waits on the page until it is left. VehiclesCustom360Page fills vehicles through
 * SetVehicleInfoCustom360, runs CoveragesPageCustom360 and waits on the coverages page.
 * SetVehicleAdditionalInfoCustom360 fills model, purchase, garaging, ownership, cost and mileage,
 * saves, and sets coverages when they are shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static CyviRix.CommonFunctions;
using static CyviRix.QRGlobals;
using static CyviRix.AutoExtension;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        #region Non-Function Code

        #region DriverHistoryCustom360Page
        /// <summary>
        /// Returns "" when the page is finished or left, and returns "Closed Unexpectedly" or
        /// "NoPage" as soon as a wrapper call reports "NoPage". Entry work runs only on the first
        /// visit; later calls go straight to Continue and the wait loop.
        /// </summary>
        private string DriverHistoryCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Driver History Page", LogFileName);
            // The flag is set before any entry, so a revisit never adds the same violations a
            // second time, even if the first pass returned early.
            if (!DriverHistoryPageVisited)
            {
                DriverHistoryPageVisited = true;
                for (int i = 0; i < driversList.Count; i++)
                {
                    var d = driversList[i];
                    // The grid's row 0 is skipped, so driver i is read from row i+1; the second
                    // driver (i = 1) uses trs[2]. j also builds the driver's cancel-link id. This
                    // assumes the grid lists drivers in driversList order.
                    int j = i + 1;

                    // With a null list the comparison is false, so that driver is skipped rather
                    // than failing.
                    if (d.DriverViolationsList?.Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Filling out " + d.NameFirst + "'s violations.", LogFileName);
                        // Violations are entered only through the Chrome wrapper; with any other
                        // browser type no violations are added.
                        if (browser is AutomateChrome chrome)
                        {
                            var driversTable = chrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                            var trs = driversTable.FindElements(By.TagName("tr"));
                            // The violations link is taken from the fourth cell (index 3) of the
                            // driver's row.
                            var driversViolationsLink = trs[j].FindElements(By.TagName("td"))[3].FindElement(By.TagName("a"));
                            driversViolationsLink.Click();
                            // A one-tick pause gives the violations view time to load before Add
                            // is clicked.
                            WaitUsingTicks(1);

                            // Each violation opens a fresh add form with the Add button, and each
                            // pass ends with Save or Cancel.
                            for (int ix = 0; ix < d.DriverViolationsList?.Count; ix++)
                            {

                                browser.ElementByIdClick("MainContent_btnAddNewViolation");
                                infoBox.Update(browser.SafehWnd(), "Setting Violation Date", LogFileName);
                                // A blank violation date falls back to one year before today,
                                // formatted with the current culture's short date pattern.
                                if (!string.IsNullOrWhiteSpace(d.DriverViolationsList[ix].ViolationDate))
                                {
                                    if (browser.TextBoxByIdSetValue("MainContent_txtDate", d.DriverViolationsList[ix].ViolationDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                }
                                else
                                {
                                    if (browser.TextBoxByIdSetValue("MainContent_txtDate", DateTime.Today.AddYears(-1).ToShortDateString(), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                }

                                // An empty description means the violation has no site incident
                                // type, so the form is cancelled and nothing is saved for it.
                                string violationDesc = GetDriverViolationDescriptionCustom360(d.DriverViolationsList[ix].Violation);
                                if (string.IsNullOrWhiteSpace(violationDesc))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName);
                                    browser.ElementByIdClick("MainContent_btnCancelViolationEdit");
                                    continue;
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Violation Description", LogFileName);
                                // A failure here returns "NoPage", while the date fields return
                                // "Closed Unexpectedly" on the same condition.
                                if (browser.SelectListByIdSetByValue("MainContent_ddlIncidentType", violationDesc, "Highlight", "Change", "ForceChangeById", "UseRegEx") == "NoPage") return "NoPage";

                                // The loss amount box is filled only when the chosen incident type
                                // shows it; a blank claim amount is entered as "0.00".
                                if (browser.TextBoxByIdIsVisible("MainContent_txtLossAmt"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Total Loss Amount", LogFileName);
                                    if (!string.IsNullOrWhiteSpace(d.DriverViolationsList[ix].ClaimAmount))
                                    {
                                        if (browser.TextBoxByIdSetValue("MainContent_txtLossAmt", d.DriverViolationsList[ix].ClaimAmount, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    else
                                    {
                                        if (browser.TextBoxByIdSetValue("MainContent_txtLossAmt", "0.00", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                    }
                                }
                                // The conviction date is set only while the field is enabled,
                                // using the same date-or-one-year-ago rule as the violation date.
                                if (!browser.TextBoxByIdIsDisabled("MainContent_txtConvictionDate"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Conviction Date", LogFileName);
                                    if (!string.IsNullOrWhiteSpace(d.DriverViolationsList[ix].ViolationDate))
                                    {
                                        if (browser.TextBoxByIdSetValue("MainContent_txtConvictionDate", d.DriverViolationsList[ix].ViolationDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    else
                                    {
                                        if (browser.TextBoxByIdSetValue("MainContent_txtConvictionDate", DateTime.Today.AddYears(-1).ToShortDateString(), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                    }
                                }

                                // Any non-blank ClaimAmountBI, including "0", answers Yes; a blank
                                // one answers No.
                                if (!string.IsNullOrWhiteSpace(d.DriverViolationsList[ix].ClaimAmountBI))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Result in Bodily Injury or Death", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("MainContent_ddlBIOrDeath", "Yes", "Highlight", "Change", "ForceChangeById", "UseRegEx") == "NoPage") return "NoPage";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Result in Bodily Injury or Death", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("MainContent_ddlBIOrDeath", "No", "Highlight", "Change", "ForceChangeById", "UseRegEx") == "NoPage") return "NoPage";
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Incident Dispute", LogFileName);
                                // Dispute is always answered No.
                                if (browser.SelectListByIdSetBySelection("MainContent_ddlDispute", "No", "Highlight", "Change", "ForceChangeById", "UseRegEx") == "NoPage") return "NoPage";

                                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                if (browser.ElementByIdClick("MainContent_btnSaveViolation") == "NoPage") return "NoPage";
                                // After Save, the driver's cancel link is clicked only when the
                                // error span shows one of the two chargeability messages. Any
                                // other error text is left on the page and the loop goes on to the
                                // next violation.
                                if (browser.SpanByIdExists("ctl00_MainContent_LblError"))
                                {
                                    if (browser.SpanByIdGetText("ctl00_MainContent_LblError") == "The Accident has not been saved because the date is over the chargeability timeframe" || browser.SpanByIdGetText("ctl00_MainContent_LblError") == "The violation has not been saved because the date is over the chargeability timeframe")
                                        browser.LinkByIdClick($"ctl00_MainContent_Driver{j}_btnCancel");
                                }
                            }
                            // Done is clicked once per driver, after all of that driver's
                            // violations, to return to the drivers grid before the next row is
                            // read.
                            infoBox.Update(browser.SafehWnd(), "Clicked Done", LogFileName);
                            if (browser.ElementByIdClick("MainContent_btnCancelViolationsView") == "NoPage") return "NoPage";
                        }
                    }
                }
            }
            // In hands-free mode Continue is clicked automatically. Otherwise a message asks the
            // user to verify the entries and click Continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
            }
            else infoBox.Update(browser.SafehWnd(), "Driver History page complete. Verify Entries and Click Continue.", LogFileName, true);

            // The loop polls every tick while the page heading is still shown, so in manual mode
            // it waits for the user's click. It ends when the page changes or NextSite or
            // CancelQuoting is set, and runs CheckForErrors on each pass.
            while (browser.SpanByTextExists("Driver Violations Summary") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                WaitUsingTicks(1);
            }
            return "";
        }
        #endregion

        #region VehiclesCustom360Page
        /// <summary>
        /// Returns "" when the coverages page is left, or "Closed Unexpectedly" or "NoPage" on a
        /// wrapper failure. Vehicle reconciliation runs once per page visit, but coverages and the
        /// wait loop run on every call.
        /// </summary>
        private string VehiclesCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);
            if (!VehiclesPageVisited)
            {
                VehiclesPageVisited = true;
                // The sum reduces to vehiclesAdded + autosList.Count. For example, 1 added, 2
                // found and 3 autos give 1 + 2 + (3 - 2) = 4.
                totalVehicles = vehiclesAdded + vehiclesFoundInSite + (autosList.Count - vehiclesFoundInSite);
                // Any exception in reconciliation is swallowed, so the coverages step below still
                // runs.
                try
                {
                    // Holds the VIN, or a "year*make" key, for each matched vehicle; in this code
                    // the list is only added to.
                    List<string> foundVINs = new List<string>();

                    // If a vehicle edit form is already open on arrival, its VIN, year and make
                    // are read so it can be matched before the schedule table is scanned.
                    if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtVin"))
                    {
                        string VIN = browser.TextBoxByIdGetValue("MainContent_ucVehicleInfo_txtVin");
                        string year = browser.TextBoxByIdGetValue("MainContent_ucVehicleInfo_txtYear");
                        string make = browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_txtMake").ToUpper();
                        for (int i = 0; i < autosList.Count; i++)
                        {
                            // An edit form whose VIN, year and make are all blank holds no vehicle
                            // yet. In that case the first auto is entered into this form.
                            if (string.IsNullOrEmpty(VIN) && string.IsNullOrEmpty(year) && string.IsNullOrEmpty(make))
                            {
                                autosOrder.Add(autosList[i]);
                                SetVehicleInfoCustom360(i, autosList[i]);
                                break;
                            }
                            else
                            {
                                string autoVIN = autosList[i].VIN;
                                string autoYear = autosList[i].Year.ToString();
                                string autoMake = autosList[i].Make.ToString().ToUpper();
                                Auto matchedAuto = null;

                                // An exact VIN match wins. Otherwise the first auto with the same
                                // year and uppercased make is taken, even if its model differs.
                                if (VIN == autoVIN)
                                {
                                    foundVINs.Add(autoVIN);
                                    matchedAuto = autosList[i];
                                }
                                else if (year == autoYear && make == autoMake)
                                {
                                    foundVINs.Add(autoYear + "*" + autoMake);
                                    matchedAuto = autosList[i];
                                }

                                // The matched auto is recorded in autosOrder before its form is
                                // filled, and the loop stops at the first match.
                                if (matchedAuto != null)
                                {
                                    autosOrder.Add(matchedAuto);
                                    SetVehicleInfoCustom360(i, matchedAuto);
                                    break;
                                }
                            }
                        }
                    }

                    // Reading the schedule table needs the Chrome driver; other browser types skip
                    // table reconciliation and the add-missing step.
                    if (browser is AutomateChrome chrome)
                    {
                        try
                        {
                            // The second element with class basicTable is used as the vehicle
                            // schedule; with fewer than two such tables nothing is scanned.
                            ReadOnlyCollection<IWebElement> tables = chrome._driver.FindElements(By.ClassName("basicTable"));
                            if (tables.Count > 1)
                            {
                                IWebElement table = null;

                                table = tables[1];
                                // Rows are scanned only when the table has more than two rows.
                                if (table.FindElements(By.TagName("tr")).Count > 2)
                                {
                                    int matchedIndex = 0;
                                    bool matchedAuto = false;
                                    var trs = table.FindElements(By.TagName("tr"));
                                    // Row 0 is always skipped. When the open form already matched
                                    // a vehicle, scanning starts at row 2 instead of row 1.
                                    var start = autosOrder.Any() ? 2 : 1;
                                    for (int i = start; i < trs.Count; i++)
                                    {
                                        // The table and rows are fetched again on every pass,
                                        // because View/Edit and Delete reload the page and make
                                        // earlier elements stale.
                                        tables = chrome._driver.FindElements(By.ClassName("basicTable"));
                                        if (tables.Count > 1)
                                        {
                                            table = tables[1];
                                            trs = table.FindElements(By.TagName("tr"));
                                            // Rows with fewer than three cells are skipped; cell 1
                                            // is read as the VIN and cell 2 as the year/make/model
                                            // text.
                                            if (i < trs.Count && trs[i].FindElements(By.TagName("td")).Count > 2)
                                            {
                                                string vin = trs[i].FindElements(By.TagName("td"))[1].Text;
                                                string YMM = trs[i].FindElements(By.TagName("td"))[2].Text.ToUpper();
                                                // Each row is tested against every auto, and the
                                                // first hit wins. autosOrder is not checked here, so
                                                // an auto already entered can be matched again by a
                                                // later row.
                                                for (int j = 0; j < autosList.Count; j++)
                                                {
                                                    matchedAuto = false;
                                                    // Contains is used, so the VIN cell may hold extra
                                                    // text around the VIN. An empty VIN is excluded,
                                                    // because every string contains "".
                                                    if (!string.IsNullOrEmpty(autosList[j].VIN) && vin.Contains(autosList[j].VIN))
                                                    {
                                                        foundVINs.Add(autosList[j].VIN);
                                                        matchedAuto = true;
                                                        matchedIndex = j + 1;
                                                    }
                                                    else if (YMM.Contains(autosList[j].Year.ToString()) &&
                                                             YMM.Contains(autosList[j].Make.ToUpper()) &&
                                                             YMM.Contains(autosList[j].Model.ToUpper()))
                                                    {
                                                        foundVINs.Add(autosList[j].Year + "*" + autosList[j].Make.ToUpper());
                                                        matchedAuto = true;
                                                        matchedIndex = j + 1;
                                                    }
                                                    if (matchedAuto)
                                                    {
                                                        // View/Edit opens the row's edit form, which
                                                        // SetVehicleInfoCustom360 then fills; matchedIndex
                                                        // is one-based and used only in the message.
                                                        var link = trs[i].FindElement(By.LinkText("View/Edit"));
                                                        chrome.HighlightElement(link);
                                                        link.Click();
                                                        autosOrder.Add(autosList[j]);
                                                        infoBox.Update(browser.SafehWnd(), "Filling out vehicle " + matchedIndex + " info.", LogFileName);
                                                        Auto a = autosList[j];
                                                        SetVehicleInfoCustom360(j, a);
                                                        break;
                                                    }
                                                }
                                                // An unmatched row is deleted from the site. i is
                                                // stepped back so the row that moves into this index
                                                // is examined next, after a three-tick wait for the
                                                // reload.
                                                if (!matchedAuto)
                                                {
                                                    table = chrome._driver.FindElements(By.ClassName("basicTable"))[1];
                                                    trs = table.FindElements(By.TagName("tr"));
                                                    trs[i].FindElement(By.LinkText("Delete")).Click();
                                                    i--;
                                                    WaitUsingTicks(3);
                                                }
                                            }
                                        }
                                    }
                                }
                                    // Autos whose VIN does not appear in autosOrder are added
                                    // through the Add link. Because the filter is evaluated
                                    // lazily, each added auto is already in autosOrder before the
                                    // next one is tested.
                                    if (autosOrder.Count() < autosList.Count())
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Verifying that all vehicles were added", LogFileName);
                                        var remaining = autosList.Where(a => !autosOrder.Select(ao => ao.VIN).ToList().Contains(a.VIN));
                                        foreach (var a in remaining)
                                        {
                                            autosOrder.Add(a);
                                            infoBox.Update(browser.SafehWnd(), "Clicking Add", LogFileName);
                                            if (browser.LinkByIdClick("ctl00_MainContent_ucInsuredAutoSchedule_btnAddVehicle", "NoRegEx") == "NoPage")
                                                return "Closed Unexpectedly";
                                            // Index 0 is passed for every added vehicle, whatever
                                            // its position in autosList.
                                            SetVehicleInfoCustom360(0, a);
                                        }
                                    }
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }

            // Coverages run on every call, including revisits, and their result is not checked.
            CoveragesPageCustom360();

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ElementByIdClick("MainContent_btnContinue") == "NoPage") return "Closed Unexpectedly";
            }
            else infoBox.Update(browser.SafehWnd(), "Coverages page complete. Verify entries and click Next", LogFileName, true);

            // Limits the coverage-level fallback to a single attempt per call.
            bool setCovLevel = false;
            while (browser.SpanByTextExists("Auto Coverages", "UseRegEx") && !NextSite && !CancelQuoting)
            {
                // When the error list is visible, the coverage level is set to Custom360 Elite and
                // the page is submitted again, or the user is prompted to do so, once.
                if (browser.ElementByIdIsVisible("lstErrors") && !setCovLevel)
                {
                    infoBox.Update(browser.SafehWnd(), "Attempting to fix errors by setting Coverage Level to Custom360 Elite", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_ddlAutoCoverageLevel", "Custom360 Elite", "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                        if (browser.ElementByIdClick("MainContent_btnContinue") == "NoPage") return "Closed Unexpectedly";
                    }
                    else infoBox.Update(browser.SafehWnd(), "Coverages page complete. Verify entries and click Next", LogFileName, true);
                    setCovLevel = true;
                }
                CheckForErrors();
                WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region SetVehicleAdditionalInfoCustom360
        /// <summary>
        /// x is used only to pass on to SetVehicleCoveragesCustom360. Returns "" on completion, or
        /// "NoPage" or "Closed Unexpectedly" on a wrapper failure.
        /// </summary>
        private string SetVehicleAdditionalInfoCustom360(int x, Auto auto)
        {
            // The model is set only when the dropdown exists and still shows its placeholder, so a
            // model already chosen is kept.
            if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_ddlModel") && browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_ddlModel") == "Select an item")
            {
                string model = auto.Model.ToUpper();
                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                // A partial match on the uppercased model is tried first; if the placeholder is
                // still selected afterwards, the fallback below runs.
                if (browser.SelectListByIdSetBySelectionPartialMatch("MainContent_ucVehicleInfo_ddlModel", model, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                if (browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_ddlModel") == "Select an item")
                {
                    // Hands-free mode clicks Vehicle Not Found and types the model. Manual mode
                    // also types the model, then asks the user to pick one from the dropdown's
                    // options and selects that choice.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Not Found", LogFileName);
                        browser.LinkByIdClick("btnNotFound", "RealClick");
                        WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtModel", auto.Model, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";
                    if (!handsFree)
                    {
                        model = CustomPromptBox("Select Vehicle Model (" + auto.Model + " set in QuoteRush.)", "Please Select Vehicle Model:", browser.SelectListByIdGetAllSelections2("MainContent_ucVehicleInfo_ddlModel"), "");
                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlModel", model, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            // The purchase date is derived from the auto's length of ownership and model year.
            string purchaseDate = GetPurchaseDate(auto.LengthOfOwnership, auto.Year);
            infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
            if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtPurchaseDate", purchaseDate, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Is vehicle ever rented/leased to others for a fee?", LogFileName);
            // The auto's RideShare flag answers the rented or leased to others question; the
            // weight and camper questions are always answered No.
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlAutoRentedToOthers", auto.RideShare ? "Yes" : "No", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Is the vehicle weight between 14k -16k and used to service a farm/residence premises?", LogFileName);
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlVehicleWeightBetween14kAnd16k", "No", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Is a Camper Unit included with this vehicle?", LogFileName);
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlCamperIncluded", "No", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            // The garaging address comes from the auto together with client and ho. The state
            // abbreviation is converted to the name form compared against the dropdown.
            Address garageAddress = auto.GetGarageAddress(client, ho);
            string garageState = GetStateFromAbrev(garageAddress.State);
            // The state is set only when it differs. The identical check after it makes one more
            // attempt if the first selection did not take.
            if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_txtGaragingState") && browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_txtGaragingState") != garageState)
            {
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_txtGaragingState", garageState, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_txtGaragingState") && browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_txtGaragingState") != garageState)
            {
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_txtGaragingState", garageState, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            // The zip is typed only when the field exists and holds a different value.
            if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtGarageZip") && browser.TextBoxByIdGetValue("MainContent_ucVehicleInfo_txtGarageZip") != garageAddress.Zip)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtGarageZip", garageAddress.Zip, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            try
            {
                // When both fields exist, the state and zip are set again unconditionally, the zip
                // first with a change event and then without. Exceptions in this block are
                // swallowed.
                if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_txtGaragingState") && browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtGarageZip"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_txtGaragingState", garageState, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtGarageZip", garageAddress.Zip, "Highlight", "FireChange", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtGarageZip", garageAddress.Zip, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
            }
            catch { }

            string ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName);
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlOwnershipStatus", ownershipStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtBasePrice"))
            {
                // The cost new value is reduced to digits; a result of "0" is replaced with 25000.
                string basePrice = GetNumbersOnly(auto.CostNewValue);
                if (basePrice == "0") basePrice = "25000";
                infoBox.Update(browser.SafehWnd(), "Setting Original Cost New", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtBasePrice", basePrice, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtAnnualMileage"))
            {
                // A blank annual mileage is entered as 12000, followed by a one-tick pause.
                string annualMileage = !string.IsNullOrWhiteSpace(auto.AnnualMileage) ? auto.AnnualMileage : "12000";
                infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtAnnualMileage", annualMileage, "Highlight") == "NoPage") return "Closed Unexpectedly";
                WaitUsingTicks(1);
            }

            // Save is clicked only if the button is present, followed by a two-tick wait for the
            // page to update.
            if (browser.ElementByIdExists("MainContent_btnSaveVehicle"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                if (browser.ElementByIdClick("MainContent_btnSaveVehicle", "Highlight") == "NoPage") return "NoPage";
                WaitUsingTicks(2);
            }

            // Coverages are filled only when the first collision dropdown is present after saving,
            // and the result of that call is not checked.
            if (browser.SelectListByIdExists("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCOLL_0"))
            {
                SetVehicleCoveragesCustom360(x, auto);
            }

            return "";
        }
        #endregion

        #endregion
    }
}
