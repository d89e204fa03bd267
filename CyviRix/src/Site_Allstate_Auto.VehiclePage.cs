/*
 * Fills in the vehicle page of an Allstate auto quote in the browser, one vehicle row per entry in
 * autosList, and then pushes the page on to coverage. VehiclePage runs the filling part only on
 * its first call, which VehiclePageVisited tracks. It then clicks continue (hands-free) or prompts
 * the user (manual), and loops over address-verification choices, territory dialogs and page
 * errors until the page is gone or quoting is stopped. Nearly every browser call is checked for
 * "NoPage", which ends the method at once with "Closed Unexpectedly". Reaching the end returns an
 * empty string.
 */
using System;
using System.Collections.Generic;
using AngleSharp;


namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any checked browser call reports "NoPage", and
        /// an empty string once the page is left behind or QRGlobals.NextSite or
        /// QRGlobals.CancelQuoting is set. A return inside any of the try blocks still leaves the
        /// method, because the empty catches only swallow exceptions. When handsFree is false, the
        /// ABS, ESC and original-owner questions may open modal dialogs, so the call can block
        /// until the user answers.
        /// </summary>
        private string VehiclePage()
        {
            // Scratch value reused by the original-owner, lease, mileage, usage and
            // commute-distance steps. Each step assigns it before use, so nothing carries over
            // between vehicles.
            string vehicleStatus = "";
            // Don't Want to Re-Do Page After an Error of Quote Not Found
            if (!VehiclePageVisited)
            {
                // Any exception that escapes the filling steps is swallowed here, and control
                // falls through to the continue and wait logic below. A partly filled page still
                // gets submitted or handed to the user.
                try
                {
                    // The flag is set before any field is touched. A later call skips all filling,
                    // even when this pass stops early on an exception.
                    VehiclePageVisited = true;
                    //#1
                    //Click Continue When Appears after Getting to Page
                    if (browser.ButtonByIdExists("continue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        // The continue button is clicked only when present. Its absence is not
                        // treated as an error.
                        if (browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    CF.WaitUsingTicks(2);

                    //#2
                    //Ride For Hire
                    if (browser.SelectListByNameExists("vehicle.rideForHireProgramInd") && !browser.SelectListByNameIsDisabled("vehicle.rideForHireProgramInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ride for Hire program", LogFileName);
                        // The ride-for-hire answer is always "No", and only when the list exists
                        // and is enabled.
                        if (browser.SelectListByNameSetBySelection("vehicle.rideForHireProgramInd", "No", "NoRegEx", "Highlight", "Blur") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    // This try wraps the whole vehicle loop. An exception not caught by an inner
                    // try skips every remaining vehicle, not just the current one.
                    try
                    {
                        // Every field name is indexed as vehicleInfo[policyIndex], so the order of
                        // autosList must match the row order on the page. From the second vehicle
                        // on, the add-vehicle button is clicked first to create the row that the
                        // following names refer to.
                        for (int policyIndex = 0; policyIndex < autosList.Count; policyIndex++)
                        {
                            if (policyIndex > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Add Another Vehicle", LogFileName);
                                if (browser.ButtonByIdClick("btn:addVehicle", "NoRegEx", "Highlight", "Blur") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            CF.WaitUsingTicks(1);
                            Auto auto = autosList[policyIndex];

                            infoBox.Update(browser.SafehWnd(), "Setting Garaging address same as current:", LogFileName);
                            // The garage address is treated as different only when GarageLocation
                            // is non-blank, lacks "Same As The Mailing Address", and is not a
                            // "Same As The Property Address" text that also contains
                            // client.Address. For example, a blank location selects "Yes". "Same
                            // As The Property Address" without the client's address text selects
                            // "No" and types the address.
                            if (!string.IsNullOrWhiteSpace(auto.GarageLocation) && !auto.GarageLocation.Contains("Same As The Mailing Address") && !(auto.GarageLocation.Contains("Same As The Property Address") && auto.GarageLocation.Contains(client.Address)))
                            {
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].garagingAddrSameAsCurrentAddr", "No", "NoRegEx", "Highlight", "Blur") == "NoPage") { return "Closed Unexpectedly"; }

                                Address garage = AutoExtension.GetGarageAddress(auto, client, ho);
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging Address", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].garagingAddress1", garage.Line1, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging City", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].city", garage.City, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging Zip", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].postalCode", garage.Zip, "Highlight", "NoRegEx", "PressTab") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                catch { }
                            }
                            else
                            {
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].garagingAddrSameAsCurrentAddr", "Yes", "NoRegEx", "Highlight", "Blur") == "NoPage") { return "Closed Unexpectedly"; }
                            }


                            // Set Territory
                            //Line Placement for: This customer indicates a 26 territory, but you are selecting territory 25

                            if (browser.SelectListByNameGetSelection($"vehicleInfo[{policyIndex}].territorySelected", "NoRegEx") == "Select One")
                            {
                                try
                                {
                                    List<string> lstTeritories3 = browser.SelectListByNameGetAllSelectionsReturnList($"vehicleInfo[{policyIndex}].territorySelected");
                                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                                    if (browser.SelectListByNameSetBySelection($"vehicleInfo[{policyIndex}].territorySelected", lstTeritories3[1], "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                catch { }
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Year", LogFileName);
                            // The year is entered before VIN and make, and the "Change" option is
                            // passed with it.
                            if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].modelYear", auto.Year.ToString(), "Highlight", "NoRegEx", "Change") == "NoPage") { return "Closed Unexpectedly"; }

                            //Set Make/Model
                            if (!string.IsNullOrWhiteSpace(autosList[policyIndex].VIN))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle VIN", LogFileName);
                                if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].vehIdentificationNumber", auto.VIN, "NoRegEx", "Highlight", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                                CF.WaitUsingTicks(2);
                            }
                            // The make is set only if the manufacturer list still shows "Select
                            // One" after the VIN step. A VIN that already filled the make skips
                            // this whole block.
                            if (browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].manufacturer", "NoRegEx") == "Select One")
                            {
                                string autoMake = auto.Make.ToUpper();
                                // Any make containing MERCEDES, after upper-casing, is replaced by
                                // the exact option text "MERCEDES-BNZ" used by the list.
                                if (autoMake.Contains("MERCEDES")) { autoMake = "MERCEDES-BNZ"; }


                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make", LogFileName);
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].manufacturer", autoMake, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                // If the list still shows "Select One", the upper-cased make
                                // matched no option. The fallback sets VIN to "Other", picks the
                                // not-found options for make, model and submodel, and types the
                                // free-text make and model.
                                if (browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].manufacturer", "NoRegEx") == "Select One")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle VIN to 'Other'", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].vehIdentificationNumber", "Other", "NoRegEx", "Highlight", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make to not found", LogFileName);
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].manufacturer", "MAKE NOT FOUND", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model to not found", LogFileName);
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].model", "MODEL NOT FOUND", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                    if (browser.SelectListByNameSetBySelection($"vehicleInfo[{policyIndex}].ppvClassCd_selector", "SUBMODEL NOT FOUND", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                    // Joins make and model with one space. For example, make "Foo"
                                    // and model "Bar" give "Foo Bar". The original casing is used
                                    // here, not the upper-cased make.
                                    string makeModel = auto.Make + " " + auto.Model;
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make Model", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].userSuppliedMakeOrModel", makeModel, "NoRegEx", "Highlight", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }


                            CF.WaitUsingTicks(1);
                            // Waits up to 10 for the page to finish loading after the make change,
                            // so the model list is filled before it is read. A timeout or failure
                            // here is ignored.
                            try { browser.WaitForComplete(10); } catch { }
                            // The model is set only when the list still shows "Select One", which
                            // covers the case where the VIN or make fallback already chose one.
                            if (browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].model", "NoRegEx") == "Select One")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model", LogFileName);
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].model", auto.Model.ToUpper(), "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                // If the upper-cased model is still not selected and the make is
                                // CHEVROLET, the make is switched to "CHEVY TRUCKS" and the model
                                // is tried again under that list. Other makes are left with no
                                // model chosen.
                                if (browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].model", "NoRegEx") == "Select One")
                                {
                                    if (auto.Make.ToUpper() == "CHEVROLET")
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make to CHEVY TRUCK", LogFileName);
                                        if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].manufacturer", "CHEVY TRUCKS", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model", LogFileName);
                                        if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].model", auto.Model.ToUpper(), "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                    }
                                }
                            }
                            CF.WaitUsingTicks(1);
                            try { browser.WaitForComplete(10); } catch { }
                            // The sub model is checked through the "_control" text box, but chosen
                            // through the "_selector" list.
                            if (browser.TextBoxByNameGetValue("vehicleInfo[" + policyIndex + "].ppvClassCd_control", "NoRegEx") == "Select One")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Sub Model", LogFileName);
                                try
                                {
                                    // Takes the option at index 1, the one after the first entry.
                                    // A short list throws, and the surrounding catch ignores it,
                                    // leaving the sub model unset.
                                    List<string> lstSubModels = browser.SelectListByNameGetAllSelectionsReturnList($"vehicleInfo[{policyIndex}].ppvClassCd_selector");
                                    if (browser.SelectListByNameSetBySelection($"vehicleInfo[{policyIndex}].ppvClassCd_selector", lstSubModels[1], "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                catch { }
                                CF.WaitUsingTicks(1);
                            }
                            CF.WaitUsingTicks(1);
                            try { browser.WaitForComplete(10); } catch { }

                            // Cost new is entered only when the box exists and is still empty, so
                            // a value the page filled in from the VIN is kept.
                            if (browser.TextBoxByNameExists("vehicleInfo[" + policyIndex + "].costNewAmountForPPV", "NoRegEx") && string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("vehicleInfo[" + policyIndex + "].costNewAmountForPPV", "NoRegEx")))
                            {
                                string value = CF.GetNumbersOnly(auto.CostNewValue);
                                // Only the exact result "0" is replaced by "21000". An empty digit
                                // string is sent as it is.
                                if (value == "0") { value = "21000"; }
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Original Cost New", LogFileName);
                                if (browser.TextBoxByNameSetValue($"vehicleInfo[{policyIndex}].costNewAmountForPPV", value, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                                CF.WaitUsingTicks(1);
                            }

                            // Air bags are set only when the list is enabled and still unset. When
                            // GetAirBags returns blank, the list is left at "Select One".
                            if (browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].airBagTypeCd", "NoRegEx") == "Select One" && !browser.SelectListByNameIsDisabled("vehicleInfo[" + policyIndex + "].airBagTypeCd"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Air Bag Equipment", LogFileName);
                                string airBags = GetAirBags(auto.PassiveRestraints);
                                if (!string.IsNullOrWhiteSpace(airBags))
                                {
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].airBagTypeCd", airBags, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }

                            // ABS is handled when the list exists and its selection is either
                            // blank or "Select One". The first read passes LogFileName as an extra
                            // argument, and the second does not.
                            if (browser.SelectListByNameExists("vehicleInfo[" + policyIndex + "].antiLockBrakeCd", "NoRegEx") && (string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].antiLockBrakeCd", LogFileName, "NoRegEx")) || browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].antiLockBrakeCd", "NoRegEx") == "Select One"))
                            {
                                string ABS = "";
                                try
                                {
                                    List<string> lstABS = browser.SelectListByNameGetAllSelectionsReturnList("vehicleInfo[" + policyIndex + "].antiLockBrakeCd");
                                    // In hands-free mode, "No" is chosen when offered. Otherwise
                                    // the option at index 1 is taken. In manual mode, the user
                                    // picks from the page's own options in a combo box. An
                                    // exception anywhere in this block, including an index 1 that
                                    // does not exist, is swallowed.
                                    if (handsFree)
                                    {
                                        if (lstABS.Contains("No")) { ABS = "No"; }
                                        else { ABS = lstABS[1]; }
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Select Anti-Lock Brakes", LogFileName, true);
                                        FormFixComboBox frm = new FormFixComboBox(xCoordinate, yCoordinate, false)
                                        {
                                            txtMessage = { Text = "Please Select if Vehicle has Anti-Lock Brakes" },
                                            cboComboBox = { DataSource = lstABS },
                                            lblEntry = { Text = "Anti-Lock Brakes" },
                                            TopMost = true
                                        };
                                        frm.ShowDialog();
                                        ABS = frm.cboComboBox.Text;
                                        // Whatever text the combo box holds when the dialog closes
                                        // is used, even if it is not one of the offered options.
                                        frm = null;
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Brakes", LogFileName);
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].antiLockBrakeCd", ABS, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                catch { }
                            }
                            // Unlike ABS, the "Select One" test here is ORed outside the existence
                            // check. The block is also not wrapped in its own try, so an exception
                            // here ends the vehicle loop through the outer catch.
                            if ((browser.SelectListByNameExists("vehicleInfo[" + policyIndex + "].userSelectedESCInd") && string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].userSelectedESCInd", LogFileName, "NoRegEx"))) || browser.SelectListByNameGetSelection("vehicleInfo[" + policyIndex + "].userSelectedESCInd", "NoRegEx") == "Select One")
                            {
                                string ESC = "";
                                List<string> lstESC = browser.SelectListByNameGetAllSelectionsReturnList("vehicleInfo[" + policyIndex + "].userSelectedESCInd");
                                // Hands-free always answers "Yes". In manual mode the dialog
                                // offers the list's own options, fetched above.
                                if (handsFree)
                                {
                                    ESC = "Yes";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select Electronic Stability Control", LogFileName, true);
                                    FormFixComboBox frm = new FormFixComboBox(xCoordinate, yCoordinate, false)
                                    {
                                        txtMessage = { Text = "Please Select if Vehicle has Electronic Stability Control" },
                                        cboComboBox = { DataSource = lstESC },
                                        lblEntry = { Text = "Electronic Stability Control" },
                                        TopMost = true
                                    };
                                    frm.ShowDialog();
                                    ESC = frm.cboComboBox.Text;
                                    frm = null;
                                }

                                infoBox.Update(browser.SafehWnd(), "Setting Electronic Stability Control", LogFileName);
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].userSelectedESCInd", ESC, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName);
                            // An anti-theft value other than blank or "None" sets the device
                            // indicator to "Yes", if that list is enabled. Otherwise the indicator
                            // is set to "No", again only if enabled.
                            if (!string.IsNullOrWhiteSpace(auto.AntiTheft) && auto.AntiTheft != "None")
                            {
                                // GetAntiTheftId receives the vehicle index as a string. Its
                                // result is used below as a field name, first as a checkbox and
                                // then as a select list.
                                string antiFeature = GetAntiTheftId(auto.AntiTheft, policyIndex.ToString(), false);
                                if (!browser.SelectListByNameIsDisabled("vehicleInfo[" + policyIndex + "].antiTheftDeviceCd"))
                                {
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].antiTheftDeviceCd", "Yes", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                // "Both Active and Passive" checks the two named checkboxes
                                // directly and ignores antiFeature. Each box is checked only if it
                                // exists.
                                if (auto.AntiTheft == "Both Active and Passive")
                                {
                                    if (browser.CheckBoxByNameExists("vehicleInfo[" + policyIndex + "].alarmOnlyInd", "NoRegEx")) { browser.CheckBoxByNameCheck("vehicleInfo[" + policyIndex + "].alarmOnlyInd", "NoRegEx"); }
                                    if (browser.CheckBoxByNameExists("vehicleInfo[" + policyIndex + "].passiveCollarShield", "NoRegEx")) { browser.CheckBoxByNameCheck("vehicleInfo[" + policyIndex + "].passiveCollarShield", "NoRegEx"); }
                                }
                                else if (!string.IsNullOrWhiteSpace(antiFeature))
                                {
                                    // A checkbox with that name is preferred. A select list with
                                    // the same name is set to "Yes" only when no such checkbox
                                    // exists, and if neither exists nothing happens.
                                    if (browser.CheckBoxByNameExists(antiFeature, "NoRegEx"))
                                    {
                                        browser.CheckBoxByNameCheck(antiFeature, "NoRegEx");
                                    }
                                    else if (browser.SelectListByNameExists(antiFeature, "NoRegEx"))
                                    {
                                        if (browser.SelectListByNameSetBySelection(antiFeature, "Yes", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                    }
                                }
                            }
                            else
                            {
                                if (!browser.SelectListByNameIsDisabled("vehicleInfo[" + policyIndex + "].antiTheftDeviceCd"))
                                {
                                    if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].antiTheftDeviceCd", "No", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }

                            //Purchase Date
                            if (browser.DivByIdIsVisible("purchasedate" + policyIndex.ToString()) && browser.TextBoxByNameExists("vehicleInfo[" + policyIndex + "].purchaseDtMM") && !browser.TextBoxByNameIsDisabled("vehicleInfo[" + policyIndex + "].purchaseDtMM"))
                            {
                                try
                                {
                                    // Expects a month/day/year string. For example, "03/15/2019"
                                    // splits into "03", "15" and "2019" for the three boxes. Any
                                    // result without exactly three parts falls back to 01/01 of
                                    // the vehicle year.
                                    string[] dateParts = GetPurchaseDate(auto.LengthOfOwnership, auto.Year).Split('/');
                                    if (dateParts.Length != 3)
                                    {
                                        dateParts = String.Format("01/01/{0}", auto.Year).Split('/');
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                                    if (browser.TextBoxByNameSetValue(String.Format("vehicleInfo[{0}].purchaseDtMM", policyIndex), dateParts[0], "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                                    if (browser.TextBoxByNameSetValue(String.Format("vehicleInfo[{0}].purchaseDtDD", policyIndex), dateParts[1], "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                                    if (browser.TextBoxByNameSetValue(String.Format("vehicleInfo[{0}].purchaseDtYYYY", policyIndex), dateParts[2], "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                                catch (Exception ex) { Logging.writeLog("Error setting vehicle purchase date - " + ex.Message, LogFileName); }
                            }

                            #region Original Owner
                            // The field name is spelled "orginialOwnerInd" as the page uses it.
                            // The question is asked only when the list exists and is enabled.
                            if (browser.SelectListByNameExists("vehicleInfo[" + policyIndex + "].orginialOwnerInd") && !browser.SelectListByNameIsDisabled("vehicleInfo[" + policyIndex + "].orginialOwnerInd"))
                            {
                                if (handsFree)
                                {
                                    // Hands-free always answers "Yes". The manual dialog offers a
                                    // blank, "Yes" or "No" with "Yes" preselected, and whatever
                                    // text the box holds is sent as is.
                                    vehicleStatus = "Yes";
                                }
                                else
                                {
                                    FormFixComboBox frm = new FormFixComboBox(xCoordinate, yCoordinate, false)
                                    {
                                        txtMessage = { Text = "Please Select if Original Owner of the " + auto.Year + " " + auto.Make + " " + auto.Model },
                                        cboComboBox = { DataSource = new List<string> { "", "Yes", "No" }, SelectedItem = "Yes" },
                                        lblEntry = { Text = "Original Owner" },
                                        TopMost = true
                                    };
                                    frm.ShowDialog();
                                    vehicleStatus = frm.cboComboBox.Text;
                                    frm = null;
                                }

                                infoBox.Update(browser.SafehWnd(), "Setting Original Owner:", LogFileName);
                                if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].orginialOwnerInd", vehicleStatus, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            #endregion

                            #region Is Leased
                            // Lease is set unconditionally. There is no existence or disabled
                            // check, and GetLease maps the ownership status to the option text.
                            vehicleStatus = GetLease(auto.OwnershipStatus);
                            infoBox.Update(browser.SafehWnd(), "Setting Is Vehicle Leased", LogFileName);
                            if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].lease", vehicleStatus, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                            #endregion

                            #region Annual Mileage
                            //Estimated Annual Distance
                            vehicleStatus = GetAnnualMiles(auto.AnnualMileage);
                            // Annual miles come from GetAnnualMiles. This same field name for
                            // vehicle 0 is what the loop below uses to tell that the page is still
                            // open.
                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Annual Miles Driven", LogFileName);
                            if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].estimatedAnnualDistance", vehicleStatus, "Highlight", "NoRegEx", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                            #endregion

                            #region Usage
                            vehicleStatus = GetUsage(auto.UseType);
                            infoBox.Update(browser.SafehWnd(), "Setting Usage Class", LogFileName);
                            if (browser.SelectListByNameSetBySelection("vehicleInfo[" + policyIndex + "].vehUseCd", vehicleStatus, "Highlight", "NoRegEx", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                            // Only the option text "Work/School" triggers the one-way distance.
                            // The distance is entered only if its box exists, with "10" used when
                            // MilesOneWay is blank.
                            if (vehicleStatus == "Work/School")
                            {
                                if (browser.TextBoxByNameExists("vehicleInfo[" + policyIndex + "].distanceOneWay"))
                                {
                                    vehicleStatus = auto.MilesOneWay;
                                    if (string.IsNullOrWhiteSpace(vehicleStatus)) { vehicleStatus = auto.MilesOneWay; }
                                    if (string.IsNullOrWhiteSpace(vehicleStatus)) { vehicleStatus = "10"; }
                                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Work/School", LogFileName);
                                    if (browser.TextBoxByNameSetValue("vehicleInfo[" + policyIndex + "].distanceOneWay", vehicleStatus, "Highlight", "NoRegEx", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }
                            #endregion

                            #region Primary Driver
                            // Any exception from the primary driver entry is swallowed, so the
                            // loop goes on to the next vehicle.
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Primary Driver", LogFileName);
                                if (browser.TextBoxByNameSetValue("", "100", "Highlight", "NoRegEx", "Change") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            catch { }
                            #endregion

                        }
                    }
                    catch { }
                }
                catch { }
            }

            #region View Quotes
            // Hands-free clicks "Continue to Coverage >>" without waiting, then waits on its own.
            // Manual mode only shows a prompt, and the loop below keeps polling while the user
            // checks the page and clicks.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight", "NoWait") == "NoPage") { return "Closed Unexpectedly"; }
                CF.WaitUsingTicks(2);
                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle Page Complete. Verify Entries and Click Continue to Coverage", LogFileName, true);
            }
            #endregion

            #region Handle Garage Address
            // Repeats while the vehicle page, an address-choice radio group or a "Message from
            // webpage" dialog is present. The loop ends early when QRGlobals.NextSite or
            // QRGlobals.CancelQuoting is set. In manual mode this is what holds the method until
            // the user moves on.
            while ((browser.TextBoxByNameExists("vehicleInfo[0].estimatedAnnualDistance") || browser.RadioButtonByNameExists("garagingAddressListIndex", "UseRegEx") || browser.DialogBoxExist("Message from webpage")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The site offers verified garage addresses as radio groups matched by regular
                // expression.
                if (browser.RadioButtonByNameExists("garagingAddressListIndex", "UseRegEx"))
                {
                    if (handsFree)
                    {
                        // For each vehicle that has its own group, the option with value "0" is
                        // chosen. Then the OK button at index 1 is clicked.
                        for (int i = 0; i < autosList.Count; i++)
                        {
                            if (browser.RadioButtonByNameExists($"vehicleInfo[{i}].garagingAddressListIndex"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Verified Address", LogFileName);
                                if (browser.RadioButtonByNameAndValueClick($"vehicleInfo[{i}].garagingAddressListIndex", "0", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.ButtonByValueAndByIndexClick("OK", 1, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Preferred Address and click OK", LogFileName, true);
                    }
                    // Both modes poll here until the address radios are gone, or until quoting is
                    // moved on or cancelled.
                    while (browser.RadioButtonByNameExists("garagingAddressListIndex", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
                #endregion

                #region Territory Error
                // Only dialogs containing one of the three territory phrases are handled. Any
                // other dialog is left open, and the outer loop keeps polling.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    string territoryMessage = browser.GetDialogText(browser.Title);
                    if (!string.IsNullOrWhiteSpace(territoryMessage) && (territoryMessage.Contains("The garaging zip territory that you selected for \n vehicle") || territoryMessage.Contains("Please select different \n options from the Territory Selection field") || territoryMessage.Contains("Line Placement for this customer")))
                    {
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                        // Takes all digits in the message as one number and subtracts 1 to get a
                        // zero-based row. For example, a message whose only digit is "2" gives 1,
                        // which selects vehicleInfo[1].
                        int vehicleNumber = CF.ConvertStringToInteger(CF.GetNumbersOnly(territoryMessage)) - 1;
                        // More than one character, such as 225 from extra digits like "226"
                        // elsewhere in the text, or -1, means the number is not a single row. The
                        // digits are then read again from the text starting at "vehicle". If
                        // "vehicle" is absent, Substring(-1) throws, and the catch keeps the
                        // earlier value.
                        if (vehicleNumber.ToString().Length > 1)
                        {
                            try { vehicleNumber = CF.ConvertStringToInteger(CF.GetNumbersOnly(territoryMessage.Substring(territoryMessage.IndexOf("vehicle")))) - 1; }
                            catch { }
                        }
                        // The territory is reselected only for a single-digit row, 0 to 9. It
                        // picks the option at index 2, one past the index 1 chosen in the vehicle
                        // loop. A short list throws, and the catch ignores it.
                        if (vehicleNumber.ToString().Length == 1)
                        {
                            try
                            {
                                List<string> lstTeritories = browser.SelectListByNameGetAllSelectionsReturnList($"vehicleInfo[{vehicleNumber}].territorySelected");
                                infoBox.Update(browser.SafehWnd(), "Setting Territory Again", LogFileName);
                                if (browser.SelectListByNameSetBySelection($"vehicleInfo[{vehicleNumber}].territorySelected", lstTeritories[2], "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            catch { }
                        }

                        // Continue is clicked again after every matched territory dialog, whether
                        // or not a new territory was chosen.
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
                #endregion

                #region Handle Error Messages
                // While the first vehicle's mileage box is still on the page, CheckForError runs
                // and one tick passes before the loop tests its conditions again.
                if (browser.TextBoxByNameExists("vehicleInfo[0].estimatedAnnualDistance"))
                {
                    CheckForError();
                    CF.WaitUsingTicks(1);
                }
                #endregion
            }
            // An empty string means the page was left or quoting was moved on or cancelled. It
            // does not mean the page was accepted.
            return "";
        }
    }
}
