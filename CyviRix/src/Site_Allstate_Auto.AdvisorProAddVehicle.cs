/*
 * Drives a browser through adding one vehicle to a quote and filling in that vehicle's rating
 * fields, and also handles the territory prompt page. AdvisorProAddVehicle opens or reuses the
 * vehicle form and enters year, VIN, make, model and sub-model through form ids fixed at index 0.
 * It then submits the form and fills the per-vehicle fields, whose ids are keyed by the vehicle
 * index i. A make or model that doesn't match is picked by the user in a modal combo box, or in
 * handsFree mode matched automatically; a failed match records a zero quote and closes the
 * browser. Both methods return "" on success and "Closed Unexpectedly" as soon as any browser
 * helper reports "NoPage".
 */
namespace CyviRix
{
    using CyviRix.Automation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using System.Threading;
    using AngleSharp.Dom;
    using OpenQA.Selenium.Support.Extensions;


    /// <summary>
    /// Class for carrier website quoting engine
    /// </summary>
    /// <seealso cref="WebSiteAutoCarrier" />
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        #region Auto Methods

        /// <summary>
        /// Adds the vehicle at index i of siteAutosList. It returns "" when done, "Closed
        /// Unexpectedly" when a helper returns "NoPage", and "Closed" when handsFree matching of
        /// make or model fails. In that failing case it has already created a zero quote, forced
        /// the browser closed and set valid to false. The add-vehicle form always uses Vehicle[0]
        /// ids, while the fields after submit use PersVeh[i] or QuoteVehicles[i], so i must match
        /// the vehicle's position on the page.
        /// </summary>
        private string AdvisorProAddVehicle(int i)
        {
            Auto site_Auto = this.siteAutosList[i];

            // Make is set when the first vehicle was started from the empty-page card or when no
            // VIN is given; otherwise a later vehicle relies on the VIN lookup to fill the make.
            bool AddButtonClicked = false;
            // Stays true unless the Chrome branch below finds a vehicle with the same VIN and
            // opens it; in that case the year and add-form steps are skipped.
            bool VIN_ButtonClicked = true;

            // Determine if browser is Chrome or Edge then call the appropriate version
            if (this.browser is AutomateChrome) {

                var autoChrome = this.browser as AutomateChrome;

                // This block of code uses the Chrome API to find and click buttons
                try
                {
                    // Only the first vehicle starts from the empty-page card. Later vehicles (i >
                    // 0) go through the duplicate-VIN check here or through "Add additional
                    // vehicle" further down.
                    if (i == 0)
                    {
                        // Blue "Add vehicle" card when the page is empty
                        IWebElement addVehicle = autoChrome.FindElementByXPath("//div[@data-uid=\"VEHICLE_0\"]");

                        // Set before the click, so if the click or the later lookup throws into
                        // the empty catch, the make step still treats this as a fresh add.
                        AddButtonClicked = true;
                        autoChrome.ClickElement(addVehicle.FindElement(By.XPath(".//button")));
                        // The page must settle after the card click before the vehicle-information
                        // trigger button can be found.
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(3);

                        // Transition to the full vehicle form
                        IWebElement CommercialVehicleVehicleInformationButton = autoChrome.FindElementByXPath("//button[contains(@data-uid, \"vehicleComponentTrigger\")]");
                        autoChrome.ClickElement(CommercialVehicleVehicleInformationButton);
                    }
                    else if (i > 0)
                    {

                        // Check to see if the vehicle that has the same VIN has already been added
                        if (browser.ElementByTextExists(site_Auto.VIN))
                        {
                            // Need to verify that the element is a span.
                            // The reason is that the attribute we need is the superclass of the span.
                            if (browser.SpanByTextExists(site_Auto.VIN))
                            {
                                // Any failure here leaves VIN_ButtonClicked true, so the code
                                // falls back to adding the vehicle as new.
                                try
                                {
                                    // Obtain the value of the data-uid.
                                    // Example
                                    // data-uid="2099751923_COMPONENT_VEHINFOVEHICLECOMPONENT"
                                    string dataUID = browser.ElementGetAttributeByText("data-uid", site_Auto.VIN);

                                    //Split the value up based on _
                                    // First position is the numbers we need.
                                    string[] dataParts = dataUID.Split('_');

                                    // Find the a element that has value with the first position of dataPart and click on it.
                                    IWebElement element = autoChrome._driver.FindElement(By.CssSelector("a[data-uid='" + dataParts[0] + "']"));
                                    // Splitting on '_' and taking the first part leaves only the
                                    // leading number, so the selector becomes
                                    // a[data-uid='2099751923']. This is the link that opens the
                                    // existing vehicle's entry.
                                    autoChrome.HighlightElement(element);
                                    element.Click();

                                    // Set the VIN_ButtonClicked to false since we have found and clicked on the existing vehicle
                                    VIN_ButtonClicked = false;
                                }
                                catch { }//Ignore the failure
                            }
                        }
                    }
                }
                catch { }   // Ignore the failure
            }
            else if (this.browser is AutomateEdge autoEdge) {

                // This block of code uses the Edge API to find and click buttons
                try
                {
                    // Same first-vehicle steps as the Chrome branch. The Edge branch has no
                    // duplicate-VIN lookup, so on Edge a later vehicle always goes through the
                    // new-vehicle path.
                    if (i == 0)
                    {
                        // Blue "Add vehicle" card when the page is empty
                        IWebElement addVehicle = autoEdge.FindElementByXPath("//div[@data-uid=\"VEHICLE_0\"]");

                        AddButtonClicked = true;
                        autoEdge.ClickElement(addVehicle.FindElement(By.XPath(".//button")));
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(3);

                        // Transition to the full vehicle form
                        IWebElement CommercialVehicleVehicleInformationButton = autoEdge.FindElementByXPath("//button[contains(@data-uid, \"vehicleComponentTrigger\")]");
                        autoEdge.ClickElement(CommercialVehicleVehicleInformationButton);
                    }
                }
                catch { }   // Ignore the failure
            }


            // No existing vehicle was opened
            if (VIN_ButtonClicked) {

                // The ModelYear box exists only once the vehicle form is open. When it is missing,
                // "Add additional vehicle" opens a fresh form first.
                if (!(browser.TextBoxByIdExists("CommonComponent.Vehicle[0].ModelYear")))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add additional vehicle", LogFileName);
                    if (browser.ElementByTextClick("Add additional vehicle", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
                // The year goes in before the VIN, because the make, model and sub-model lists are
                // read afterwards and depend on what the page has loaded.
                if (browser.TextBoxByIdSetValue("CommonComponent.Vehicle[0].ModelYear", site_Auto.Year.ToString(), "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }


            // Check if the VIN value exists. If so then enter it.
            if (!string.IsNullOrWhiteSpace(site_Auto.VIN))
            {
                // Check and see if the VIN button exists. If so clear it and then enter it.
                try
                {
                    // Check if browser is a Chrome window. 
                    // This API will not work with Edge
                    if (browser is AutomateChrome)
                    {
                        var autoChrome = this.browser as AutomateChrome;

                        // The vinLookup_0 button toggles between lookup and "Clear VIN". If a
                        // previous lookup left it as "Clear VIN", clicking it first clears the old
                        // result, so the click after entering the new VIN performs a real lookup.
                        // This check only runs on Chrome.
                        IWebElement VINButton = autoChrome.FindElementById("button", "vinLookup_0");
                        string VINButtonText = VINButton.Text;

                        if (VINButtonText == "Clear VIN")
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Clear VIN", LogFileName);
                            if (browser.ButtonByIdClick("vinLookup_0", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";

                            browser.WaitForComplete(10);
                            CF.WaitUsingTicks(1);
                        }

                    }

                }
                catch { } // Ignore the failure

                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                if (browser.TextBoxByIdSetValue("CommonComponent.Vehicle[0].VehIdentificationNumber", site_Auto.VIN, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Clicked VIN Lookup", LogFileName);
                // The lookup fills make, model and sub-model when the VIN is recognised. The
                // checks below for "Select One" then skip whatever it already set.
                if (browser.ButtonByIdClick("vinLookup_0", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // We only want to wait for the page to refresh.
                // In rare instances the VIN lookup will take longer.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
            }
            // Solution to navigate to the VIN Lookup results page by clearing the Vin and year 
            // of the vehicle before coming back to the VIN Lookup page.
            else
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                // With no VIN, the field is emptied so that no value left from an earlier vehicle
                // on the shared Vehicle[0] form stays in place.
                if (browser.TextBoxByIdSetValue("CommonComponent.Vehicle[0].VehIdentificationNumber", "", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }


            // Auto Make
            if (!browser.SelectListByIdIsDisabled("CommonComponent.Vehicle[0].Manufacturer"))
            {
                // Make is only entered when the list is enabled, still shows "Select One", and
                // either the first-vehicle card was used or there is no VIN. Otherwise the VIN
                // lookup is relied on to fill it.
                if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].Manufacturer", "NoRegEx") == "Select One")
                {
                    if (AddButtonClicked || string.IsNullOrWhiteSpace(site_Auto.VIN))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                        // The make is first tried uppercased and as given. The selection is then
                        // read back, because an entry with no exact match leaves the list at
                        // "Select One".
                        if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].Manufacturer", site_Auto.Make.ToUpper(), "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";

                        // Make sure that Make correctly populates
                        // Check the value after entering the year, vin and model
                        if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].Manufacturer") == "Select One")
                        {

                            string pickTheMake = "";

                            if (handsFree)
                            {

                                try
                                {

                                    List<string> makesAvailable = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].Manufacturer");
                                    // CF.GetVehicleModelMatch picks the closest entry from the
                                    // page's list. An exception or an empty result leaves
                                    // pickTheMake empty, which ends the quote below.
                                    pickTheMake = CF.GetVehicleModelMatch(makesAvailable, site_Auto.Make);

                                }
                                catch { }

                                // Vehicle Make not valid
                                if (string.IsNullOrWhiteSpace(pickTheMake))
                                {
                                    // Without a valid make the vehicle can't be rated. The quote
                                    // is recorded as zero, the browser is closed, and "Closed"
                                    // tells the caller to stop.
                                    CreateZeroQuote("Vehicle Make not validated for " + site_Auto.ToString() + ".");
                                    infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                                    browser.ForceClose();
                                    valid = false;
                                    return "Closed";
                                }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Please select Vehicle Make", LogFileName, true);
                                SetCoordinates();
                                // The dialog is placed at the coordinates from SetCoordinates and
                                // kept TopMost. ShowDialog blocks until the user closes it, and
                                // the combo box text at that moment becomes the make.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Select the Vehicles Make";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].Manufacturer");
                                CB.lblEntry.Text = "Vehicles Make";
                                CB.cboComboBox.SelectedItem = "1";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                pickTheMake = CB.cboComboBox.Text;
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                            if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].Manufacturer", pickTheMake, "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";

                        }
                    }
                }
            }

            // Changing the make reloads the model list, so the code waits before reading it.
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            //  Model
            if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].Model") == "Select One")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                // Same flow as the make: exact uppercase selection, read-back check, then
                // automatic matching or a user dialog.
                if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].Model", site_Auto.Model.ToUpper(), "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";


                // Double check that the model is set and validated by the system
                // They don't do Model Validation after the vehicle is already added.
                if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].Model") == "Select One")
                {

                    string pickTheModel = "";

                    if (handsFree)
                    {

                        try
                        {

                            List<string> modelsAvailable = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].Model");
                            pickTheModel = CF.GetVehicleModelMatch(modelsAvailable, site_Auto.Model);

                            // If a Chevrolet model isn't in the list, the make is switched to
                            // "CHEVY TRUCKS" and matching runs again against the reloaded model
                            // list. A "NoPage" return inside this try still exits the method,
                            // because only exceptions are swallowed.
                            if (string.IsNullOrWhiteSpace(pickTheModel) && site_Auto.Make.ToUpper() == "CHEVROLET")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                                if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].Manufacturer", "CHEVY TRUCKS", "Highlight", "NoRegEx") == "NoPage")
                                    return "Closed Unexpectedly";

                                CF.WaitUsingTicks(1);
                                browser.WaitForComplete(10);

                                modelsAvailable = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].Model");
                                pickTheModel = CF.GetVehicleModelMatch(modelsAvailable, site_Auto.Model);

                            }
                        }
                        catch { }

                        // Vehicle Model not valid
                        if (string.IsNullOrWhiteSpace(pickTheModel))
                        {
                            // An empty model match, whether from no match, the fallback or an
                            // exception, ends the quote the same way a failed make does.
                            CreateZeroQuote("Vehicle Model not validated for " + site_Auto.ToString() + ".");
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                            browser.ForceClose();
                            valid = false;
                            return "Closed";
                        }
                    }
                    else
                    {

                        infoBox.Update(browser.SafehWnd(), "Please select Vehicle Model", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Select the Vehicles Model";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].Model");
                        CB.lblEntry.Text = "Vehicles Model";
                        CB.cboComboBox.SelectedItem = "1";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        pickTheModel = CB.cboComboBox.Text;
                    }


                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].Model", pickTheModel, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // Setting the model reloads the sub-model list, so the code waits before reading it.
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            // Sub Model
            if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].SubModel") == "Select One")
            {

                List<string> subModelsAvailable = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].SubModel");

                if (browser.SelectListByIdGetSelection("CommonComponent.Vehicle[0].SubModel") == "Select One")
                {
                    string pickTheSubModel = "";

                    if (handsFree)
                    {
                        // Takes the second entry and never the first. A list with fewer than two
                        // entries throws an index exception here, and nothing in this method
                        // catches it.
                        pickTheSubModel = subModelsAvailable[1];
                    }
                    else
                    {

                        infoBox.Update(browser.SafehWnd(), "Please select Vehicle SubModel", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Select the Vehicles SubModel";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("CommonComponent.Vehicle[0].SubModel");
                        CB.lblEntry.Text = "Vehicles SubModel";
                        CB.cboComboBox.SelectedItem = "1";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        pickTheSubModel = CB.cboComboBox.Text;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting SubModel", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CommonComponent.Vehicle[0].SubModel", pickTheSubModel, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
            // Submits the vehicle form. After this the page shows fields indexed by i for this
            // vehicle.
            if (browser.ButtonByIdClick("submitButtonVehicleComponent_0", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            // Check if this start new rating greyed out
            if (browser.ListItemByTextExists("VIN - This Vehicle already exists in the workspace"))
            {

                try
                {

                    if (browser is AutomateChrome)
                    {
                        // On Chrome, the code goes from the span holding the VIN up two ancestors
                        // and clicks the first link inside that container. Edge does nothing here
                        // and only waits.
                        var autoChrome = this.browser as AutomateChrome;

                        // Find the element with the VIN 
                        IWebElement VIN = autoChrome.FindElementByText("span", site_Auto.VIN);

                        // Navigate to it's parent (next content root)
                        IWebElement parentElement = autoChrome.Parent(VIN, 2, "*");

                        // Get the a tag in that context root
                        IWebElement listOfVINElement = parentElement.FindElement(By.XPath(".//a"));

                        // Click on the a tag
                        autoChrome.ClickElement(listOfVINElement);
                    }
                }
                catch { }

                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);

            }




            DateTime StartTime;
            // Polls once per tick for this vehicle's annual-distance box, as a sign that the
            // rating section has loaded. It stops when the box appears, when CF.ElapsedTime from
            // StartTime reaches 20, or when the user moves to the next site or cancels quoting. If
            // it times out, the code still carries on.
            StartTime = System.DateTime.Now;
            while (!browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].EstimatedAnnualDistance.NumUnits", i))
                && CF.ElapsedTime(StartTime) < 20 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }


            // Anti theft can appear differently; therefore, code was updated to support that.

            browser.WaitForComplete(10);
            CF.WaitUsingTicks(2);

            string antiLockBrakes = null;
            // SelectListByIdGetAllSelections returns all option texts joined with '*', so
            // splitting on '*' recovers each option.
            string listVariable = browser.SelectListByIdGetAllSelections(
                string.Format("QuoteOrPolicy.PersVeh[{0}].AntiLockBrakeCd.SrcCd", i));
            List<string> listToEval = listVariable.Split('*').ToList();

            // "No" picks the first option containing "None". When there is no such option, or the
            // value is neither "No" nor "Yes", the anti-lock brakes field is left untouched.
            if (site_Auto.AntiLockBrakes == "No")
            {
                for (int index = 0; index < listToEval.Count(); index++)
                {
                    string loopVariable = listToEval[index].ToString();

                    if (loopVariable.Contains("None"))
                    {
                        antiLockBrakes = "None";
                        break;
                    }
                }
            }
            else if (site_Auto.AntiLockBrakes == "Yes")
            {
                for (int index = 0; index < listToEval.Count(); index++)
                {
                    string loopVariable = listToEval[index].ToString();

                    // "Not Factory Installed" also contains "Factory Installed", so it is excluded
                    // explicitly. For options "Select One*Not Factory Installed*Factory
                    // Installed", "Yes" picks the third option.
                    if (loopVariable.Contains("Factory Installed") && !loopVariable.Contains("Not Factory Installed"))
                    {
                        antiLockBrakes = listToEval[index].ToString();
                        break;
                    }
                }

                if (string.IsNullOrEmpty(antiLockBrakes))
                {
                    // For "Yes" with no factory-installed option, the last option in the list is
                    // used.
                    antiLockBrakes = listToEval[listToEval.Count - 1];
                }
            }


            if (!string.IsNullOrEmpty(antiLockBrakes))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Brakes", LogFileName);
                if (browser.SelectListByIdSetBySelection(
                    string.Format("QuoteOrPolicy.PersVeh[{0}].AntiLockBrakeCd.SrcCd", i), antiLockBrakes, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }




            // Solution for when the anti theft options are all on one page
            // Get the domId that corresponds to the Anit Theft response in Zero
            string domIdATHistory = GetAntiTheftId(site_Auto.AntiTheft, i.ToString(), true);


            // Check if the above action yielded a result
            if (!string.IsNullOrWhiteSpace(domIdATHistory))
            {

                // If so check if the radio button "Select a device for this vehicle." is available
                if (!browser.RadioButtonByIdIsDisabled(string.Format("QuoteOrPolicy.PersVeh[{0}].AntiTheftDeviceInfo.DeviceSelectionInd", i)))
                {

                    // Solution to click the second radio button
                    // Select a device for this vehicle that reveals Anti-Theft Device Type ddl

                    infoBox.Update(browser.SafehWnd(), "Setting Anti Theft", LogFileName);
                    // Choosing the "true" radio reveals the device checkboxes. This is only done
                    // when the radio is enabled, because a disabled radio can't be clicked.
                    if (browser.RadioButtonByNameAndValueClick(string.Format("QuoteOrPolicy.PersVeh[{0}].AntiTheftDeviceInfo.DeviceSelectionInd", i), "true", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Anti Theft", LogFileName);
                // Checks the device checkbox whose id GetAntiTheftId returned.
                if (browser.CheckBoxByIdCheck(domIdATHistory, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

            }
            else
            {
                // If domIdATHistory is empty then apply default behavior

                // Ensure that the radio button "Select a device for this vehicle." is hidden
                if (browser.RadioButtonByIdIsDisabled(string.Format("QuoteOrPolicy.PersVeh[{0}].AntiTheftDeviceInfo.DeviceSelectionInd", i)))
                {

                    // Chain an if statement to perform the anti theft default behavior
                    if (browser.RadioButtonByNameAndValueChecked(string.Format("QuoteOrPolicy.PersVeh[{0}].AntiTheftDeviceInfo.DeviceSelectionInd", i), "true"))
                    {
                        // Set automation to default behavior option A
                        infoBox.Update(browser.SafehWnd(), "Setting Anti Theft to default", LogFileName);
                        // When the radio is disabled but already set to "true", the page expects a
                        // device, so the second anti-theft label checkbox is checked as the
                        // default.
                        if (browser.CheckBoxByIdCheck(string.Format("UserSelection.QuoteVehicles[{0}].AntiTheftLabels[1].checked-auto", i), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {

                    // Set automation to default behavior option B
                    infoBox.Update(browser.SafehWnd(), "Setting Anti Theft", LogFileName);
                    // When no device was matched and the radio is enabled, "false" records that
                    // the vehicle has no anti-theft device.
                    if (browser.RadioButtonByNameAndValueClick(string.Format("QuoteOrPolicy.PersVeh[{0}].AntiTheftDeviceInfo.DeviceSelectionInd", i), "false", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                }

            }


            infoBox.Update(browser.SafehWnd(), "Setting Garaging address same as current:", LogFileName);
            // A separate garage address is entered only when the location is not blank and not
            // "Same As The Mailing Address". A value containing "Same As The Property Address" is
            // also skipped when it contains client.Address. For example, "Same As The Property
            // Address" with a different street still goes through here.
            if (!string.IsNullOrWhiteSpace(site_Auto.GarageLocation) &&
                (!site_Auto.GarageLocation.Contains("Same As The Mailing Address") &&
                (!site_Auto.GarageLocation.Contains("Same As The Property Address") || !site_Auto.GarageLocation.Contains(client.Address))))
            {

                // Uncheck garaging is same as current address
                if (browser.CheckBoxByIdUnCheck(string.Format("QuoteOrPolicy.PersAutoLineBusiness[0].PersAutoVeh[{0}].GaragingAddrSameAsCurrentAddrInd-auto#109", i), "No", "NoRegEx", "Highlight", "Blur") == "NoPage")
                    return "Closed Unexpectedly";


                // GetGarageAddress works out the address from the vehicle, the client and the ho
                // object. Line1 is compared uppercased against the page's address list below.
                Address garageAddr = site_Auto.GetGarageAddress(client, this.ho);

                bool IsNewGarageLocationAdded = false;

                // Select garage address does not show on policies assigned to CSRs
                if (browser.ElementByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].garagingAddress", i)))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Garaging Address", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(string.Format("UserSelection.QuoteVehicles[{0}].garagingAddress", i), garageAddr.Line1.ToUpper()) == "NoPage")
                        return "Closed Unexpectedly";

                    string selectGarageAddresFinal = browser.SelectListByIdGetSelection(string.Format("UserSelection.QuoteVehicles[{0}].garagingAddress", i));
                    // A selection that is empty or doesn't contain Line1 means the address isn't
                    // on file yet. When the dropdown is missing altogether, the flag stays false
                    // and no address is added.
                    if (string.IsNullOrEmpty(selectGarageAddresFinal) || !selectGarageAddresFinal.Contains(garageAddr.Line1.ToUpper()))
                        IsNewGarageLocationAdded = true;
                }


                // Garage address was not found, so add a new garaging address
                if (IsNewGarageLocationAdded)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add address", LogFileName);
                    // Opens the shared Address[0] form. Exceptions while filling it are ignored,
                    // but a "NoPage" result still ends the method.
                    if (browser.ElementByTextClick("Add address", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";

                    try
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging Address", LogFileName);
                        if (browser.TextBoxByIdSetValue("CommonComponent.Address[0].Addr1", garageAddr.Line1, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging City", LogFileName);
                        if (browser.TextBoxByIdSetValue("CommonComponent.Address[0].City", garageAddr.City, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Garaging Zip", LogFileName);
                        // PressTab moves focus out of the zip box after typing, so the page
                        // handles the entered zip before the submit click.
                        if (browser.TextBoxByIdSetValue("CommonComponent.Address[0].PostalCode", garageAddr.Zip, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                            return "Closed Unexpectedly";


                    }
                    catch { }   // Ignore why it may fail.


                    infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                    if (browser.ButtonByIdClick("submitButtonAddressComponent_0", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                    
                    CF.WaitUsingTicks(2);
                }

                // If the address form is still open after submit, or was never submitted, Cancel
                // closes it so the later fields can be reached.
                if (browser.ButtonByIdExists("cancelButtonAddressComponent_0")) 
                    browser.ButtonByIdClick("cancelButtonAddressComponent_0", "Highlight");
            }


            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);


            // Territory Section 
            // This is an advisorpro/commerical auto area
            if (browser.SelectListByIdGetSelection(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i), "NoRegEx") == "Select One")
            {
                // The first entry is skipped and the second option is chosen. A list that is too
                // short, or any other exception, leaves the territory unset.
                try
                {
                    List<string> list = browser.SelectListByIdGetAllSelectionsReturnList(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i));

                    // Set to first available option regardless
                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                    if (browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i), list[1], "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                catch { }   // Ignore territory failures (policie assigned to CSR)
            }


            // Ownership Status
            string selection = "";
            if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].OwnershipStatus", i)))
            {
                // GetOwnershipStatus converts the stored ownership value into the option text the
                // page shows.
                selection = GetOwnershipStatus(site_Auto.OwnershipStatus);
                infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].OwnershipStatus", i), selection, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            // Purchase Date
            if (browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].PurchaseDt", i)))
            {
                try
                {
                    // GetPurchaseDate builds the date from the length of ownership and the model
                    // year. Any exception is logged and the vehicle carries on without a purchase
                    // date.
                    string purchaseDate = GetPurchaseDate(site_Auto.LengthOfOwnership, site_Auto.Year);
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersVeh[{0}].PurchaseDt", i), purchaseDate, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                catch (Exception ex) { Logging.writeLog("Error setting vehicle purchase date - " + ex.Message, LogFileName); }
            }

            if (browser.ButtonByValueExists("Order Annual Mileage"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Order Annual Mileage Button", LogFileName);
                // Ordering mileage may fill the annual-distance box; the next step only writes a
                // value when that box is still empty.
                browser.ButtonByValueClick("Order Annual Mileage", "Highlight");
                CF.WaitUsingTicks(3);
            }


            if (browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].EstimatedAnnualDistance.NumUnits", i)))
            {
                if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue(string.Format("QuoteOrPolicy.PersVeh[{0}].EstimatedAnnualDistance.NumUnits", i))))
                {
                    selection = site_Auto.AnnualMileage;
                    // A mileage value that CF.GetNumbersOnly reduces to "0" is replaced with
                    // 15000.
                    if (CF.GetNumbersOnly(selection) == "0")
                        selection = "15000";

                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Annual Miles Driven", LogFileName);
                    if (browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersVeh[{0}].EstimatedAnnualDistance.NumUnits", i), selection, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // Usage
            if (browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].VehUseCd.SrcCd", i)))
            {
                // Selection is reused across steps. If the usage list is missing, it still holds
                // an earlier value, and the Work/School check below compares against that value
                // instead.
                selection = GetUsage(site_Auto.UseType);
                infoBox.Update(browser.SafehWnd(), "Setting Usage Class", LogFileName);
                if (browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersVeh[{0}].VehUseCd.SrcCd", i), selection, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";
            }


            // Miles to Work and School
            if (selection == "Work/School")
            {
                CF.WaitUsingTicks(2);
                if (browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].DistanceOneWay.NumUnits", i)))
                {

                    selection = site_Auto.MilesOneWay;

                    if (string.IsNullOrWhiteSpace(selection))
                        selection = site_Auto.MilesOneWay;

                    // A blank one-way distance defaults to 10.
                    if (string.IsNullOrWhiteSpace(selection))
                        selection = "10";

                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Work/School", LogFileName);
                    if (browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersVeh[{0}].DistanceOneWay.NumUnits", i), selection, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }


            // Original Owner
            if (browser.RadioButtonByNameExists(string.Format("PersAutoLineBusiness[0].PersAutoVeh[{0}].PersVehRatingFactors.OriginalOwnerInd", i), "UseRegEx"))
            {
                // In handsFree mode the vehicle is always marked as original owner. Otherwise,
                // when the stored flag is false, the user is asked.
                if (handsFree || (site_Auto.OriginalOwner))
                {
                    selection = "true";
                }
                else
                {
                    // This local CB hides the class-level CB. The dialog reuses the current
                    // xCoordinate and yCoordinate without calling SetCoordinates.
                    FormFixComboBox CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = string.Format("Please Select if Original Owner of the {0} {1} {2}",
                        site_Auto.Year, site_Auto.Make, site_Auto.Model);
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Original Owner";
                    CB.cboComboBox.SelectedItem = "Yes";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    selection = CB.cboComboBox.Text;
                    CB = null;

                    // Only "No" gives "false". "Yes", a blank choice or a closed dialog all give
                    // "true", which is the radio value clicked next.
                    if (selection == "No")
                        selection = "false";
                    else
                        selection = "true";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Original Owner:", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(string.Format("PersAutoLineBusiness[0].PersAutoVeh[{0}].PersVehRatingFactors.OriginalOwnerInd", i), selection, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            return "";
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Pages the Auto territory prompt.
        /// </summary>
        /// <returns></returns>
        private string AdvisorProTerritoryPromptPage()
        {
            infoBox.Update(browser.SafehWnd(), "Territory Page", LogFileName);

            // The flag makes the territory lists get filled only on the first call. Later calls on
            // this page only continue or wait.
            if (!AdvisorProTerritoryPromptVisited)
            {

                AdvisorProTerritoryPromptVisited = true;

                for (int i = 0; i < siteAutosList.Count; i++)
                {
                    if (browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i)))
                    {
                        List<string> list = browser.SelectListByIdGetAllSelectionsReturnList(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i));

                        // Set to first available option regardless
                        infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                        // Each vehicle with a territory list gets its second option. Unlike the
                        // add-vehicle step, this code has no try, so a list with fewer than two
                        // entries throws to the caller.
                        if (browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i), list[1], "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

            }

            // In handsFree mode Continue is clicked automatically. Otherwise the user checks the
            // page and clicks it, and the loop below waits for that.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue to Coverages", LogFileName);
                if (browser.ButtonByIdClick("rp-auto-TerritoryAdjustment-Button", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue to Coverages", LogFileName, true);
            }

            // Waits, with no time limit, until vehicle 0's territory list disappears, which shows
            // the page has moved on. Choosing the next site or cancelling quoting also ends the
            // wait.
            while (browser.SelectListByIdExists("QuoteOrPolicy.PersVeh[0].VehLocation.Addr.TerritoryCd.SrcCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            // Gives the next page time to load before CheckForError looks at it.
            CF.WaitUsingTicks(4);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // Check for errors
            CheckForError();


            return "";

        }

        #endregion
    }
}
