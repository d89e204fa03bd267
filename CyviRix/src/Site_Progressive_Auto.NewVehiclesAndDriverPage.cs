/*
 * Fills the vehicle and driver sections of a web quote form by driving a browser through element
 * ids built from each vehicle or driver index. NewFillAutoInfo fills one vehicle from autosList.
 * It uses the VIN when there is one and falls back to NewFillVehicleYearMakeModel when there is no
 * VIN or the page rejects it. AddMissingVehicleInfo walks all vehicles again and corrects usage
 * and mileage answers that differ from the derived values. NewDriverPage removes extra drivers on
 * its first visit, fills each driver, and then waits while the driver form stays on screen.
 * Browser writes that return "NoPage" stop the current method, and the string-returning methods
 * report this as "Closed Unexpectedly".
 */
using Microsoft.Win32;
using OpenQA.Selenium;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : CyviRix.Automation.WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Runs over every index in autosList and handles five questions. Each question is written
        /// only when its control exists, is enabled, and its current value differs from the value
        /// derived from the vehicle data, so answers that are already correct are not touched.
        /// Returns "Closed Unexpectedly" at the first write that reports "NoPage", otherwise "".
        /// </summary>
        private string AddMissingVehicleInfo()
        {
            for (int i = 0; i < autosList.Count; i++)
            {
                // Ids embed the list index i, so position i in autosList must match vehicle row i
                // on the page.
                var key1 = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_VehicleUse";
                if (browser.SelectListByIdExists(key1) && !browser.SelectListByIdIsDisabled(key1))
                {
                    var primaryUse = GetPrimaryUse(autosList[i].UseType);
                    if (browser.SelectListByIdGetSelection(key1) != primaryUse)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Vehicle Use", LogFileName, false);
                        // After vehicle use changes, the method waits one tick, then for the
                        // loader, then two more ticks before it probes the next control, so the
                        // following existence and enabled checks see the page after it settles.
                        if (browser.SelectListByIdSetBySelectionUsingJS(key1, primaryUse, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        WaitForLoader();
                        CF.WaitUsingTicks(2);

                    }
                }

                key1 = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AntitheftQualifyingDevice";
                if (browser.SelectListByIdExists(key1) && !browser.SelectListByIdIsDisabled(key1))
                {
                    var antiTheft = GetAntiTheft(autosList[i].AntiTheft);
                    // The qualifying question only takes Yes or No. It is "Yes" when the mapped
                    // device text contains "Passive", and "No" for any other mapped value,
                    // including an empty one.
                    var AntiTheftYesNo = antiTheft.Contains("Passive") ? "Yes" : "No";

                    if (browser.SelectListByIdGetSelection(key1) != AntiTheftYesNo)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionUsingJS(key1, AntiTheftYesNo, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                key1 = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_CommuteDaysPerWk";
                if (browser.SelectListByIdExists(key1) && !browser.SelectListByIdIsDisabled(key1))
                {
                    // Worked values: an empty DaysPerWeek gives "5", a value that reduces to "10"
                    // is capped at "7", and anything whose number is not above 0 becomes "1".
                    var daysPerWeek = string.IsNullOrWhiteSpace(autosList[i].DaysPerWeek) ? "5" : CF.GetNumbersOnly(autosList[i].DaysPerWeek);
                    if (!(CF.ConvertStringToInteger(daysPerWeek) > 0)) daysPerWeek = "1";
                    else if (CF.ConvertStringToInteger(daysPerWeek) > 7) daysPerWeek = "7";

                    if (browser.SelectListByIdGetSelection(key1) != daysPerWeek)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Commute Days Per Week", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionUsingJS(key1, daysPerWeek, "Highlight", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }

                key1 = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_OneWayCommuteMiles";
                if (browser.TextBoxByIdExists(key1) && !browser.TextBoxByIdIsDisabled(key1))
                {
                    // Only an exact "0" is replaced by "5". Any other digit string, including an
                    // empty one, is compared and written as it is.
                    var milesOneway = CF.GetNumbersOnly(autosList[i].MilesOneWay);
                    if (milesOneway == "0") milesOneway = "5";
                    if (browser.TextBoxByIdGetValue(key1) != milesOneway)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting One Way Commute Miles", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(key1, milesOneway, "Highlight", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                    }
                }
                key1 = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AnnualMileageForRate";
                if (browser.SelectListByIdExists(key1) && !browser.SelectListByIdIsDisabled(key1))
                {
                    // GetAnnualMileage turns the vehicle's mileage, or its use type when the
                    // mileage is unusable, into one of the page's band labels.
                    var milesYear = GetAnnualMileage(autosList[i].AnnualMileage, autosList[i].UseType);

                    if (browser.SelectListByIdGetSelection(key1) != milesYear)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionUsingJS(key1, milesYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        // The selection is made with the JS setter, and an input event is then
                        // dispatched on the same element.
                        browser.ElementByIdDispatchInput(key1);
                    }
                }
            }

            // An empty string signals that every vehicle was processed without the page closing.
            return "";
        }

        /// <summary>
        /// Fills vehicle i in a fixed order: type for old vehicles, VIN or year/make/model, market
        /// value, garaging zip, ownership length, use, rideshare, delivery, safety questions,
        /// commute and annual mileage. A "NoPage" result at any step returns silently, so the
        /// caller gets no status from this method.
        /// </summary>
        private void NewFillAutoInfo(int i)
        {
            string key, verify;
            Auto auto = autosList[i];
            // A vehicle year of 1980 or earlier selects the pre-1981 type option before any VIN or
            // year is entered.
            if (auto.Year < 1981) //pre1981
            {
                key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_TypeCode";
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, "Pre 1981 - Autos, Pickups, Vans, and Utility Vehicles", "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return;
                CF.WaitUsingTicks(1);
            }
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Vin";
            if (!string.IsNullOrWhiteSpace(auto.VIN))
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN Number", LogFileName, false);
                if (browser.TextBoxByIdSetValueUsingJS(key, auto.VIN, "Highlight") == "NoPage") return;
                CF.WaitUsingTicks(2);

                // Only when the browser is the Chrome automation, the method finds the VIN input
                // by id and clicks the element right after it. Any exception here is swallowed, so
                // a missing sibling or driver error does not stop the fill.
                infoBox.Update(browser.SafehWnd(), "Verify VIN Clicked ", LogFileName, false);
                try
                {
                    if (browser is CyviRix.Automation.AutomateChrome CD)
                    {
                        var element = CD._driver.FindElement(By.XPath("//input[@id=\"" + key + "\"]"));
                        CD.ClickElement(CD.NextSibling(element));
                        CF.WaitUsingTicks(3);

                    }
                }
                catch { }

                infoBox.Update(browser.SafehWnd(), "Waiting for Vehicle to Populate", LogFileName, false);
                // key now points at the Year list, which is read below to decide whether manual
                // entry is needed.
                key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Year";

                // Both spellings of the warning are checked because the match is literal text and
                // they differ only in spacing. On a rejected VIN, the VIN box is cleared, and
                // manual year/make/model entry runs only if Year is still empty.
                if (browser.DivByTextExists("The last seven digits of VIN cannot be verified.  Please verify VIN.", "NoRegEx") || browser.DivByTextExists("The last seven digits of VIN cannot be verified. Please verify VIN.", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Removing VIN Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValueUsingJS($"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Vin", "", "Highlight") == "NoPage") return;
                    CF.WaitUsingTicks(2);
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
                    {
                        NewFillVehicleYearMakeModel(i);
                    }
                }
                CF.WaitUsingTicks(1);
                // Dismisses a browser dialog titled "Message from webpage" if one appeared after
                // VIN entry.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                };
            }
            else
            {
                NewFillVehicleYearMakeModel(i);
            }

            CF.WaitUsingTicks(2);
            // Market value is written only when its box exists. CF.GetAutoDepreciatingValue
            // derives it from the cost-new value and the model year.
            if (browser.TextBoxByIdExists($"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_MarketPrice"))
            {
                key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_MarketPrice";
                infoBox.Update(browser.SafehWnd(), "Setting current market value", LogFileName, false);
                var adjValue = CF.GetAutoDepreciatingValue(autosList[i].CostNewValue, autosList[i].Year);
                if (browser.TextBoxByIdSetValue($"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_MarketPrice", adjValue, "Highlight") == "NoPage") return;
            }
            CF.WaitUsingTicks(2);

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_GaragingZip";
            infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName, false);
            try
            {
                // The zip comes from AutoExtension.GetGarageAddress using the vehicle, client and
                // ho. Any exception, including one from looking up the address, skips the zip and
                // lets the fill continue.
                string garageZip = AutoExtension.GetGarageAddress(auto, client, ho).Zip;
                if (garageZip != browser.TextBoxByIdGetValue(key))
                {
                    if (browser.TextBoxByIdSetValue(key, garageZip, "Highlight", "DispatchBlur", "Change", "NoRegEx", "DispatchInput", "DispatchChange") == "NoPage") return;
                }
            }
            catch { }

            // verify1 to verify4 hold the answers chosen for use, rideshare, anti-lock brakes and
            // anti-theft.
            string verify1 = "", verify2 = null, verify3 = null, verify4 = null;
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_LengthOfOwnership";
            verify = GetLengthOfOwnership(autosList[i].LengthOfOwnership);
            if (!string.IsNullOrWhiteSpace(verify))
            {
                infoBox.Update(browser.SafehWnd(), "Setting How long has the customer had this vehicle?", LogFileName, false);
                // Up to three attempts are made: a JS selection, then a normal selection if the
                // list is still empty, then the last option in the list if it is still empty.
                if (browser.SelectListByIdSetBySelectionUsingJS(key, verify, "Highlight") == "NoPage") return;
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting How long has the customer had this vehicle?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(key, verify, "Highlight") == "NoPage") return;
                }
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
                {
                    var values = browser.SelectListByIdGetAllSelections2(key);
                    if (browser.SelectListByIdSetBySelectionUsingJS(key, values[values.Count - 1], "Highlight") == "NoPage") return;
                }
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_VehicleUse";
            // Waits one tick at a time while the vehicle-use list exists but is disabled. The wait
            // ends when the list becomes enabled or disappears, when quoting is cancelled, or on
            // any exception.
            try
            {
                while (browser.SelectListByIdExists(key) && browser.SelectListByIdIsDisabled(key) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            catch { }

            // Unlike AddMissingVehicleInfo, this path writes vehicle use without comparing it to
            // the current selection.
            verify1 = GetPrimaryUse(autosList[i].UseType);
            if (!string.IsNullOrWhiteSpace(verify1))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Primary Vehicle Use", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(key, verify1, "Highlight") == "NoPage") return;
                CF.WaitUsingTicks(1);
                WaitForLoader();
                CF.WaitUsingTicks(2);
            }

            WaitForLoader();
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_VehicleTransportNetworkCompanyIndicator";
            // The rideshare flag maps to "Yes" or "No" and is written without first checking that
            // the list exists.
            verify2 = autosList[i].RideShare ? "Yes" : "No";
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Used for Rideshare", LogFileName, false);
            if (browser.SelectListByIdSetBySelectionUsingJS(key, verify2, "Highlight") == "NoPage") return;
            CF.WaitUsingTicks(1);
            WaitForLoader();
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_VehicleUseDelivery";
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Used for Delivery", LogFileName, false);
            // isVehicleUsedDelivery is a class-level value, so the same delivery answer is used
            // for every vehicle.
            if (browser.SelectListByIdSetBySelectionUsingJS(key, isVehicleUsedDelivery, "Highlight") == "NoPage") return;
            CF.WaitUsingTicks(1);
            WaitForLoader();
            
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AntilockBrakes";
            verify3 = GetAntiLockBrakes(autosList[i].AntiLockBrakes);
            // Because an empty mapping becomes "No", the whitespace test below always passes, and
            // only the existence and enabled checks can skip this question.
            if (string.IsNullOrWhiteSpace(verify3)) verify3 = "No";

            if (!string.IsNullOrWhiteSpace(verify3) && browser.SelectListByIdExists(key) && !browser.SelectListByIdIsDisabled(key))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-lock Brakes", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, verify3, "Highlight") == "NoPage") return;
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AntitheftDevice";
            verify4 = GetAntiTheft(autosList[i].AntiTheft);

            // Anti-theft is written when the mapped text is non-empty and the list exists. Its
            // enabled state is not checked here.
            if (!string.IsNullOrWhiteSpace(verify4) && browser.SelectListByIdExists(key))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, verify4, "Highlight") == "NoPage") return;
            }
            
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AutomaticEmergencyBraking";
            // Emergency braking and blind spot warning are always answered "No" when their lists
            // exist and are enabled.
            if (browser.SelectListByIdExists(key) && !browser.SelectListByIdIsDisabled(key))
            {
                infoBox.Update(browser.SafehWnd(), "Setting ABS", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, "No", "Highlight") == "NoPage") return;
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_BlindSpotWarning";
            if (browser.SelectListByIdExists(key) && !browser.SelectListByIdIsDisabled(key))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Blind Spot Warning", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, "No", "Highlight") == "NoPage") return;
            }
            CF.WaitUsingTicks(1);

            // This uses the same 1 to 7 clamping as in AddMissingVehicleInfo, but the value is
            // written without comparing it to the current selection.
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_CommuteDaysPerWk";
            if (browser.SelectListByIdExists(key) && !browser.SelectListByIdIsDisabled(key))
            {
                var daysPerWeek = string.IsNullOrWhiteSpace(autosList[i].DaysPerWeek) ? "5" : CF.GetNumbersOnly(autosList[i].DaysPerWeek);
                if (!(CF.ConvertStringToInteger(daysPerWeek) > 0)) daysPerWeek = "1";
                else if (CF.ConvertStringToInteger(daysPerWeek) > 7) daysPerWeek = "7";
                infoBox.Update(browser.SafehWnd(), "Setting Commute Days Per Week", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(key, daysPerWeek, "Highlight", "DispatchChange", "DispatchInput") == "NoPage") return;
                CF.WaitUsingTicks(1);
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_OneWayCommuteMiles";
            if (browser.TextBoxByIdExists(key) && !browser.TextBoxByIdIsDisabled(key))
            {
                var milesOneway = CF.GetNumbersOnly(autosList[i].MilesOneWay);
                if (milesOneway == "0") milesOneway = "5";
                infoBox.Update(browser.SafehWnd(), "Setting One Way Commute Miles", LogFileName, false);
                if (browser.TextBoxByIdSetValue(key, milesOneway, "Highlight", "DispatchChange", "DispatchInput") == "NoPage") return;
                CF.WaitUsingTicks(2);
            }

            // Annual mileage is the only question in this method that is compared with the current
            // selection before it is written.
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_AnnualMileageForRate";
            if (browser.SelectListByIdExists(key) && !browser.SelectListByIdIsDisabled(key))
            {
                var milesYear = GetAnnualMileage(autosList[i].AnnualMileage, autosList[i].UseType);

                if (browser.SelectListByIdGetSelection(key) != milesYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionUsingJS(key, milesYear, "Highlight") == "NoPage") return;
                    browser.ElementByIdDispatchInput(key);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            CF.WaitUsingTicks(2);
            // Waits up to the given limit for the page to finish loading before returning to the
            // caller.
            browser.WaitForComplete(10);
        }
          /// <summary>
          /// Maps a mileage string to a band label. Band edges are upper-exclusive: 3999 gives "0 -
          /// 3,999", 4000 gives "4,000 - 5,999", 12500 gives "12,000 - 13,999", and 30000 or more
          /// gives "30,000+". A value that is not above 0, or any exception, falls through to the
          /// use-based default.
          /// </summary>
          private string GetAnnualMileage(string annualMileage, string usage)
          {
              try
              {
                  var miles = CF.ConvertStringToInteger(CF.GetNumbersOnly(annualMileage));
                  if (miles > 0)
                  {
                      if (miles < 4000) return "0 - 3,999";
                      if (miles < 6000) return "4,000 - 5,999";
                      if (miles < 8000) return "6,000 - 7,999";
                      if (miles < 10000) return "8,000 - 9,999";
                      if (miles < 12000) return "10,000 - 11,999";
                      if (miles < 14000) return "12,000 - 13,999";
                      if (miles < 16000) return "14,000 - 15,999";
                      if (miles < 18000) return "16,000 - 17,999";
                      if (miles < 20000) return "18,000 - 19,999";
                      if (miles < 22000) return "20,000 - 21,999";
                      if (miles < 24000) return "22,000 - 23,999";
                      if (miles < 27000) return "24,000 - 26,999";
                      if (miles < 30000) return "27,000 - 29,999";
                      return "30,000+";
                  }
              }
              catch { }
              // Only "Pleasure" gets the lower default. The listed use types, any other value and
              // null all return "12,000 - 13,999".
              switch (usage)
              {
                  case "Pleasure":
                      return "6,000 - 7,999";
                  case "Farming":
                  case "To Work":
                  case "To School":
                  case "Business":
                  default:
                      return "12,000 - 13,999";
              }
          }
        /// <summary>
        /// Clears the VIN and selects the year, then fills make, model and body style. Each of
        /// those three is filled only when its list has no selection, and model and body style also
        /// only when enabled. Matching is a case-insensitive substring test of the vehicle's text
        /// against the page's option list.
        /// </summary>
        private void NewFillVehicleYearMakeModel(int i)
        {
            Auto auto = autosList[i];
            string key, verify;
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Vin";
            infoBox.Update(browser.SafehWnd(), "Removing VIN Number", LogFileName, false);
            if (browser.TextBoxByIdSetValueUsingJS(key, "", "Highlight") == "NoPage") return;

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Year";
            infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName, false);
            if (browser.SelectListByIdSetBySelection(key, auto.Year.ToString(), "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(2);

            bool match = false;
            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Make";
            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
            {
                verify = auto.Make;
                // The make loop has no break, so when several options contain the make text, the
                // last one in list order is used. The model loop below stops at the first match.
                var values = browser.SelectListByIdGetAllSelectionsReturnList(key, "NoRegEx");
                if (!string.IsNullOrWhiteSpace(verify))
                {
                    foreach (string value in values)
                    {
                        if (value.ToUpper().Contains(verify.ToUpper()))
                        {
                            verify = value;
                            match = true;
                        }
                    }
                }
                if (!match)
                {
                    // In hands-free mode, a failed match ends quoting on this site. It records a
                    // zero quote with the reason, sets valid to false, clicks Log Out, closes the
                    // browser and returns.
                    if (handsFree)
                    {
                        CreateZeroQuote(auto.ToString() + " - Vehicle Make not validated . No matches on site.");
                        valid = false;
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                        return;
                    }
                    else
                    {
                        // Otherwise a topmost modal FormFixComboBox, placed at the coordinates set
                        // by SetCoordinates, lists the site's options. Whatever text the user
                        // leaves in the box becomes the make, and CB is cleared once the dialog
                        // closes.
                        infoBox.Update(browser.SafehWnd(), "Make " + verify + " not found. Select Make from carriers avaiable list", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = $"Please Select Make of Vehicle that best matches Make entered in QuoteRush.\r\n{verify}";
                        CB.cboComboBox.DataSource = values;
                        CB.cboComboBox.SelectedItem = "";
                        CB.lblEntry.Text = "Make";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        verify = CB.cboComboBox.Text;
                        CB = null;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(key, verify, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return;
                CF.WaitUsingTicks(4);
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_Model";
            if (!browser.SelectListByIdIsDisabled(key) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
            {
                verify = auto.Model;
                var values = browser.SelectListByIdGetAllSelectionsReturnList(key, "NoRegEx");
                match = false;
                if (!string.IsNullOrWhiteSpace(verify))
                {
                    foreach (string value in values)
                    {
                        if (value.ToUpper().Contains(verify.ToUpper()))
                        {
                            verify = value;
                            match = true;
                            break;
                        }
                    }
                }

                // Model fallbacks run in order on the same verify string. First "Mazda" is
                // removed, so "Mazda3" becomes "3" and matches the first option containing "3".
                // Then "F-" becomes "F", so "F-150" becomes "F150". The second fallback works on
                // the already stripped text.
                if (!match && !string.IsNullOrWhiteSpace(verify) && verify.Contains("Mazda"))
                {
                    verify = verify.Replace("Mazda", "").Trim();
                    foreach (string value in values)
                    {
                        if (value.ToUpper().Contains(verify.ToUpper()))
                        {
                            verify = value;
                            match = true;
                            break;
                        }
                    }
                }

                if (!match && !string.IsNullOrWhiteSpace(verify) && verify.Contains("F-"))
                {
                    verify = verify.Replace("F-", "F");
                    foreach (string value in values)
                    {
                        if (value.ToUpper().Contains(verify.ToUpper()))
                        {
                            verify = value;
                            match = true;
                            break;
                        }
                    }
                }

                if (!match)
                {
                    if (handsFree)
                    {
                        CreateZeroQuote(auto.ToString() + " - Vehicle Model not validated. No matches on site.");
                        valid = false;
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                        return;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Model " + verify + " not found. Select Model from carriers avaiable list", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = $"Please Select Model of Vehicle that best matches Model entered in QuoteRush.\r\n{verify}";
                        CB.cboComboBox.DataSource = values;
                        CB.cboComboBox.SelectedItem = "";
                        CB.lblEntry.Text = "Model";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        verify = CB.cboComboBox.Text;
                        CB = null;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
                // The chosen text, whether the site option, the user's pick or the altered model,
                // is upper-cased and trimmed before it is selected.
                if (browser.SelectListByIdSetBySelection(key, verify.ToUpper().Trim(), "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return;
                CF.WaitUsingTicks(2);
            }

            key = $"ProductsAA_Vehicles_List_{i}_Embedded_Questions_List_BodyStyle";

            if (!browser.SelectListByIdIsDisabled(key) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(key)))
            {
                // Body style is read null-safely. The last option containing it wins, and when
                // nothing matches, the first option in the list is selected.
                verify = auto.BodyStyle?.ToUpper().Trim();
                var values = browser.SelectListByIdGetAllSelectionsReturnList(key, "NoRegEx");

                match = false;
                if (!string.IsNullOrWhiteSpace(verify))
                {
                    foreach (string value in values)
                    {
                        if (value.ToUpper().Contains(verify.ToUpper()))
                        {
                            verify = value;
                            match = true;
                        }
                    }
                }
                if (!match) verify = values[0];

                infoBox.Update(browser.SafehWnd(), "Setting Body Style", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(key, verify.ToUpper().Trim(), "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return;
            }
        }

        /// <summary>
        /// Handles the driver page. It dismisses a changed-information notice, then on the first
        /// visit only trims the page to one driver and fills each driver. In hands-free mode it
        /// moves on automatically, then either records an uninsurable-risk zero quote or waits
        /// until the driver form leaves the screen.
        /// </summary>
        private string NewDriverPage()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName, false);

            // When the notice about changed customer information is shown together with a CONTINUE
            // span, that span is clicked and the page and loader are awaited.
            if(browser.ElementByTextExists("Information listed in your customer's package may have changed.") && browser.SpanByTextExists("CONTINUE"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.SpanByTextClick("CONTINUE", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
                WaitForLoader();
                CF.WaitUsingTicks(1);
            }

            if (!DriverPageVisited)
            {
                // Setting the flag before removing and filling drivers means a later return to
                // this page skips both steps.
                DriverPageVisited = true;

                // The loop repeats while a second driver exists and quoting is not cancelled or
                // skipped. Each pass clicks the Remove link at index 1, so the list shrinks until only driver 0 remains.
                while (browser.TextBoxByIdExists("People_Drivers_List_1_Embedded_Questions_List_FirstName") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Remove", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Remove", 1, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete();
                    WaitForLoader();
                }

                // Drivers are filled in list order, and the loop stops early once quoting is
                // cancelled or moved to the next site.
                for (int i = 0; i < driversList.Count; i++)
                {
                    NewFillDriverInfo(i);
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Additional Details", LogFileName, false);
                // Hands-free mode clicks ADDITIONAL DETAILS itself. Otherwise the user is asked to
                // check the entries and click it.
                if (browser.SpanByTextClick("ADDITIONAL DETAILS", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            // The claims message is matched in regex mode. A match records a zero quote, sets
            // result to "Error", closes the browser, marks valid false and returns "", the same
            // value as success, so callers tell the cases apart by valid and result.
            if (browser.SpanByTextExists("your customer or an insured person had three or more claims and/or roadside occurrences within 36 months on a previous Progressive policy", "UseRegEx"))
            {
                CreateZeroQuote("Uninsurable Risk: customer or an insured person had three or more claims and/or roadside occurrences within 36 months on a previous Progressive policy");
                result = "Error";
                browser.Close();
                valid = false;
                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver page complete. Verify Entries and Click Additional Details", LogFileName, true);
                // Loops while driver 0's first-name box is still present, calling CheckForError on
                // each tick. It ends when the page moves on or quoting is cancelled. NextSite is
                // not checked here.
                while (browser.TextBoxByIdExists("People_Drivers_List_0_Embedded_Questions_List_FirstName") && !QRGlobals.CancelQuoting)
                {
                    CheckForError();
                    CF.WaitUsingTicks(1);
                }
                return "";
            }
        }

    }
}
