/*
 * Fills a carrier quoting site's driver-detail, driver-history and vehicle pages in a browser,
 * using the in-memory driver and auto lists. Each page method posts progress to infoBox. It
 * returns "NoPage" or "Closed Unexpectedly" when a browser call reports the page is gone, and an
 * empty string otherwise. DriverHistoryPage and VehiclesPage fill the page only on their first
 * call, guarded by visited flags. They then click Continue in handsFree mode or prompt the user,
 * and poll CheckForErrors until the page's marker controls disappear or a global skip or cancel
 * flag is set. VehiclesPage records each auto it fills in autosOrder, which later decides which
 * autos still have to be added by hand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using WebDriverManager;
using WebDriverManager.DriverConfigs;
using WebDriverManager.DriverConfigs.Impl;
using System.Security.Cryptography.X509Certificates;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills the driver form for driversList[x] and saves it. For drivers after the first, it
        /// first opens that driver's row in the driver grid. Most fields are written only when the
        /// control exists and its current value differs from the mapped value, so a prefilled form
        /// is left alone. A text-box failure returns "Closed Unexpectedly", a select-list failure
        /// returns "NoPage", and an empty string means the form was saved.
        /// </summary>
        private string SetDriverInfoCustom360(int x)
        {
            Driver driver = driversList[x];
            // The site's rows and ids are one-based, so index 0 maps to driver 1.
            Int32 iDriver = x + 1;

            //Look at the current drivers and click the link for the ones needing updates if they exist.
            if (iDriver > 1 && browser.TableByIdExists("MainContent_gvDrivers"))
            {
                // Row lookup goes through the raw Chrome WebDriver, so on other browser types the
                // grid is not clicked and the form already on screen is filled.
                if (browser is AutomateChrome)
                {
                    var chrome = browser as AutomateChrome;
                    IWebElement driverTable = chrome._driver.FindElements(By.Id("MainContent_gvDrivers"))[0];
                    // Row 0 of the grid is its header, so row iDriver is the row for
                    // driversList[x]. The count check keeps the index in range; with 3 rows,
                    // driver 3 (iDriver 3) is skipped.
                    if (driverTable.FindElements(By.TagName("tr")).Count > iDriver)
                    {
                        IWebElement driverRow = driverTable.FindElements(By.TagName("tr"))[iDriver];
                        if (driverRow.FindElements(By.LinkText("View/Edit")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Selecting Driver: " + driversList[x].NameFirst + " " + driversList[x].NameLast + " to edit their details", LogFileName);
                            chrome.HighlightElement(driverRow.FindElements(By.LinkText("View/Edit"))[0]);
                            driverRow.FindElements(By.LinkText("View/Edit"))[0].Click();
                            // Gives the edit form time to load before its fields are read.
                            CF.WaitUsingTicks(2);
                        }
                    }
                }
            }

            // The comparison ignores case, so "JOHN" on the page and "John" in the data count as
            // equal and nothing is typed.
            if(browser.TextBoxByIdExists("MainContent_txtFirstName") && browser.TextBoxByIdGetValue("MainContent_txtFirstName").ToUpper() != driver.NameFirst.ToUpper())
            {
                string LicenseNumber = Encryption.DecryptIt(driversList[0].LicenseNumber);

                infoBox.Update(browser.SafehWnd(), "Setting Driver First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_txtFirstName", driver.NameFirst, new QueryArgStringArray { "Highlight", "UseRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle) && browser.TextBoxByIdExists("MainContent_txtMiddleName") && browser.TextBoxByIdGetValue("MainContent_txtMiddleName").ToUpper() != driver.NameMiddle.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Middle Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_txtMiddleName", driver.NameMiddle, new QueryArgStringArray { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (browser.TextBoxByIdExists("MainContent_txtLastName") && browser.TextBoxByIdGetValue("MainContent_txtLastName").ToUpper() != driver.NameLast.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_txtLastName", driver.NameLast, new QueryArgStringArray { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            // The page value is upper-cased but the stored date is not, so the match is exact for
            // digit-only dates.
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth) && browser.TextBoxByIdExists("MainContent_txtDateOfBirth") && browser.TextBoxByIdGetValue("MainContent_txtDateOfBirth").ToUpper() != driver.DateOfBirth)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_txtDateOfBirth", driver.DateOfBirth, new QueryArgStringArray { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
            }
            // The current selection is read before the existence check on the next line; the
            // existence check only decides whether to set the value.
            if (!string.IsNullOrWhiteSpace(driver.Gender) && browser.SelectListByIdGetSelection("MainContent_ddlGender") != driver.Gender)
            {
                if (browser.SelectListByIdExists("MainContent_ddlGender"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlGender", driver.Gender, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
            }

            // The stored marital status is mapped to the site's option text before comparing, so
            // the page and the data are compared in the same vocabulary.
            string maritalStatus = GetMaritalStatus(driver.MaritalStatus);

            if (!string.IsNullOrWhiteSpace(driver.MaritalStatus) && browser.SelectListByIdExists("MainContent_ddlMaritalStatus") && browser.SelectListByIdGetSelection("MainContent_ddlMaritalStatus") != maritalStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlMaritalStatus", maritalStatus, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            string relationshipStatus = GetRelationship(driver.Relationship);

            if (!string.IsNullOrWhiteSpace(driver.Relationship) && browser.SelectListByIdExists("MainContent_ddlRelationshipStatus") && browser.SelectListByIdGetSelection("MainContent_ddlRelationshipStatus") != relationshipStatus)
            {
                // A disabled relationship list is left as the site set it, which avoids trying to
                // change a value the page locks.
                if (!browser.SelectListByIdIsDisabled("MainContent_ddlRelationshipStatus"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Relationship To Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRelationshipStatus", relationshipStatus, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
            }

            string occupation = GetOccupation(driver.Occupation);

            // Unlike the fields above, there is no check for a blank occupation; whatever
            // GetOccupation returns for the stored value is compared and selected.
            if (browser.SelectListByIdExists("MainContent_ddlOccupation") && browser.SelectListByIdGetSelection("MainContent_ddlOccupation") != occupation)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlOccupation", occupation, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
            }

            // Good-student is set every time the list exists, with no comparison first: "Yes" when
            // the flag is true, otherwise "No".
            if (browser.SelectListByIdExists("MainContent_ddlGoodStudent"))
            {
                string GSDiscount = driver.GoodStudent ? "Yes" : "No";
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlGoodStudent", GSDiscount, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            if (browser.SelectListByIdExists("MainContent_ddlAwayOrMilitary"))
            {
                // A student more than 100 miles away maps to the away-at-school option; every
                // other driver gets "No".
                string GSDiscount = driver.StudentOver100MilesAway ? "Away at School with a Vehicle" : "No";
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlAwayOrMilitary", GSDiscount, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";

            }

            // Every driver is marked as a household member whenever the list is present.
            if (browser.SelectListByIdExists("MainContent_ddlDriverHouseholdMember") && browser.SelectListByIdGetSelection("MainContent_ddlDriverHouseholdMember") != "Yes")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Household Member", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlDriverHouseholdMember", "Yes", new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }
            string licenseStatus = GetLicenseStatus(driver.LicenseStatus, driver.LicenseState);

            // Years of experience are written only into an empty box, or always for an
            // international licence, so a value the site already holds is kept otherwise.
            if (String.IsNullOrEmpty(browser.TextBoxByIdGetValue("MainContent_txtYearsExperience")) || licenseStatus == "International License")
            {
                // Assumes driving began at 16: a driver whose date of birth gives 40 years yields
                // "24". An international licence overrides this with "0".
                string yearsDriving = (CF.GetYearsDifferenceFromDate(driver.DateOfBirth) - 16).ToString();
                if (licenseStatus == "International License")
                    yearsDriving = "0";
                infoBox.Update(browser.SafehWnd(), "Setting Years Experience", LogFileName);
                browser.TextBoxByIdSetValue("MainContent_txtYearsExperience", yearsDriving, new QueryArgStringArray { "Highlight" });
            }
            if (browser.SelectListByIdExists("MainContent_ddlDriversLicenseStatus") && browser.SelectListByIdGetSelection("MainContent_ddlDriversLicenseStatus") != licenseStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlDriversLicenseStatus", licenseStatus, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            string connecteddriver = GetSmartDrive(driver);
            if (browser.SelectListByIdExists("MainContent_ddlConnectedDriverOptIn") && browser.SelectListByIdGetSelection("MainContent_ddlConnectedDriverOptIn") != connecteddriver)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Smart Drive", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlConnectedDriverOptIn", connecteddriver, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }
            // The stored two-letter state is turned into the option text the list shows. The list
            // is skipped when the site has disabled it.
            string licenseState = CF.GetStateFromAbrev(driver.LicenseState);
            if (!string.IsNullOrWhiteSpace(driver.LicenseState) && browser.SelectListByIdExists("MainContent_ddlLicenseState") && browser.SelectListByIdGetSelection("MainContent_ddlLicenseState") != licenseState && !browser.SelectListByIdIsDisabled("MainContent_ddlLicenseState"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ddlLicenseState", licenseState, new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            if (!string.IsNullOrWhiteSpace(driver.LicenseNumber))
            {
                // The licence number is stored encrypted and is decrypted only to type it. The
                // "Password" argument is passed to the set call, and the value is written whenever
                // one is stored.
                string LicenseNumber = Encryption.DecryptIt(driver.LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Number", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_txtDriversLicenseNumber", LicenseNumber, new QueryArgStringArray { "Highlight", "Password" }) == "NoPage")
                    return "Closed Unexpectedly";
            }

            if (browser.SelectListByIdExists("MainContent_ddlLossesIn5Years"))
            {
                // The type test is false for a null list, so a driver with no list or an empty
                // list gets "No".
                if (driver.DriverViolationsList is List<DriverViolation> && driver.DriverViolationsList?.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Violations/Accidents to Yes", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlLossesIn5Years", "Yes", new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Violations/Accidents to No", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlLossesIn5Years", "No", new QueryArgStringArray { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
            }
            // After saving, a missing driver schedule table is treated as a sign the save did not
            // go through, so the page's errors are checked.
            ClickSaveButton(true);
            if (!browser.TableByIdExists("tabDriverSchedule"))
            {
                CheckForErrors();
            }
			CF.WaitUsingTicks(2);
            return "";
        }
        /// <summary>
        /// Adds each driver's violations on the history page the first time it is reached. It then
        /// either continues automatically or waits for the user. Finally it polls until the
        /// add-incident link is gone, which means the site has moved past this page.
        /// </summary>
        private string DriverHistoryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Driver History Page", LogFileName);

            // The flag is set before filling, so returning to this page later does not add the
            // same incidents a second time.
            if (!DriverHistoryPageVisited)
            {
                DriverHistoryPageVisited = true;
                for (int x = 0; x < driversList.Count; x++) //NationalGeneral sets the Driver number one higher than the index in their site.
                {
                    Driver driver = driversList[x];
                    Int32 iDriver = x + 1;

                    //Add Driver Violations
                    if (driver.DriverViolationsList?.Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Filling out " + driver.NameFirst + "'s violations.", LogFileName);
                        for (int y = 0; y < driver.DriverViolationsList?.Count; y++)
                        {
                            // Each violation opens its own incident form through the
                            // driver-numbered Add link. Every control id below carries the same
                            // driver number.
                            browser.LinkByIdClick("ctl00_MainContent_Driver" + iDriver + "_btnAddIncident");

                            string ViolationCategory = GetDriverViolation(driver.DriverViolationsList[y].Violation);
                            infoBox.Update(browser.SafehWnd(), "Setting Violation Category", LogFileName);
                            // The category is set before the description, because the description
                            // is chosen from the list that follows the category choice.
                            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_Driver" + iDriver + "_ddlCategory", ViolationCategory, new QueryArgStringArray { "Highlight", "Change", "ForceChangeById", "UseRegEx" }) == "NoPage")
                                return "NoPage";

                            string ViolationDescription = GetDriverViolationDescription(driver.DriverViolationsList[y].Violation);
                            // When no description maps for the violation, the form is closed with
                            // Cancel and nothing is saved for it.
                            if (string.IsNullOrWhiteSpace(ViolationDescription))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName);
                                browser.LinkByIdClick("ctl00_MainContent_Driver" + iDriver + "_btnCancel"); //Some violations do not have an option for description. Close the box without saving.
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Violation Description", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_Driver" + iDriver + "_ddlDescription", ViolationDescription, new QueryArgStringArray { "Highlight", "Change", "ForceChangeById", "UseRegEx" }) == "NoPage")
                                    return "NoPage";

                                infoBox.Update(browser.SafehWnd(), "Setting Violation Date", LogFileName);
                                // The occurrence date falls back to one year before today,
                                // formatted with the current culture's short date pattern.
                                if (!string.IsNullOrWhiteSpace(driver.DriverViolationsList[y].ViolationDate))
                                {
                                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_Driver" + iDriver + "_txtOccurrenceDate", driver.DriverViolationsList[y].ViolationDate, new QueryArgStringArray { "Highlight", "NoRegEx" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                else //The date of the violation is critical to be on the page. If we don't have it, give a value of one year ago.
                                {
                                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_Driver" + iDriver + "_txtOccurrenceDate", DateTime.Today.AddYears(-1).ToShortDateString(), new QueryArgStringArray { "Highlight", "NoRegEx" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                // The conviction date box appears only on some forms. It takes the
                                // same date as the occurrence, or the same one-year-back fallback.
                                if(browser.TextBoxByIdExists("ctl00_MainContent_Driver" + iDriver + "_txtConvictionDate"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Conviction Date", LogFileName);
                                    if (!string.IsNullOrWhiteSpace(driver.DriverViolationsList[y].ViolationDate))
                                    {
                                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_Driver" + iDriver + "_txtConvictionDate", driver.DriverViolationsList[y].ViolationDate, new QueryArgStringArray { "Highlight", "NoRegEx" }) == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                    else //If a Conviction date exists, give a value of one year ago.
                                    {
                                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_Driver" + iDriver + "_txtConvictionDate", DateTime.Today.AddYears(-1).ToShortDateString(), new QueryArgStringArray { "Highlight", "NoRegEx" }) == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                }

                                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                browser.LinkByIdClick("ctl00_MainContent_Driver" + iDriver + "_btnSave");
                                // After Save, the error label is checked for the two chargeability
                                // messages. In either case the form is dismissed with Cancel, and
                                // the loop goes on to the next violation.
                                if (browser.SpanByIdExists("ctl00_MainContent_LblError"))
                                {
                                    if (browser.SpanByIdGetText("ctl00_MainContent_LblError") == "The Accident has not been saved because the date is over the chargeability timeframe" || browser.SpanByIdGetText("ctl00_MainContent_LblError") == "The violation has not been saved because the date is over the chargeability timeframe") //If the chargeability date is violated, we have to close the violation by clicking the cancel.
                                        if (browser.LinkByIdClick("ctl00_MainContent_Driver" + iDriver + "_btnCancel") == "NoPage")
                                            continue;
                                }
                            }

                        }
                    }
                }
            }
            // In handsFree mode Continue is clicked here. Otherwise the infoBox message asks the
            // user to check the entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", new QueryArgStringArray { "Highlight" }) == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver History page complete. Verify Entries and Click Continue.", LogFileName, true);
            }

            // Blocks until the add-incident link, matched by regular expression, no longer exists,
            // checking for page errors once per tick. NextSite or CancelQuoting end the wait
            // early.
            while ((browser.LinkByIdExists("btnAddIncident", new QueryArgStringArray { "UseRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Matches the site's vehicle list against autosList the first time the page is reached. It
        /// fills the vehicles that match, deletes rows that match nothing, and adds any autos still
        /// unmatched. It then continues automatically or waits for the user, and polls until the
        /// vehicle controls are gone.
        /// </summary>
        private string VehiclesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);

            if(!VehiclesPageVisited)
            {
                VehiclesPageVisited = true;
                // This works out to vehiclesAdded plus autosList.Count, because
                // vehiclesFoundInSite is added and then subtracted. For example, 0 added, 2 found
                // and 3 in the list gives 0 + 2 + 1 = 3.
                totalVehicles = (vehiclesAdded + vehiclesFoundInSite) + (autosList.Count - vehiclesFoundInSite);
                try
                {
                    //National General does not allow us to create a quote without a Vehicle. Let's set any information we have as Named Non-Owner if there are no vehicles on record.
                    if (totalVehicles == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Type to Named Non-Owner", LogFileName);
                        // With no autos, the single vehicle entry is set to the non-owner type so
                        // the quote can go forward without a vehicle.
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlVehicleType", "Named Non-Owner", new QueryArgStringArray { "Highlight", "ForceChangeById" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlVehicleType", "Named Non-Owner", new QueryArgStringArray { "Highlight", "ForceChangeById" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        List<string> vinsUsed = new List<string>();

                        // An open single-vehicle form is matched first. If its VIN, year and make
                        // are all blank, the first auto in autosList fills it. Otherwise the first
                        // auto whose VIN matches, or failing that whose year and make match, fills
                        // it.
                        if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN"))
                        {
                            string VIN = browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtVIN");
                            string modelYear = browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtModelYear");
                            string make = browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlMake").ToUpper();
                            for (int i = 0; i < autosList.Count; i++)
                            {
                                if (string.IsNullOrEmpty(VIN) && string.IsNullOrEmpty(modelYear) && string.IsNullOrEmpty(make))
                                {
                                    autosOrder.Add(autosList[i]);
                                    SetVehicleInfo(i, autosList[i]);
                                    break;
                                }
                                else
                                {
                                    string VINautosList = autosList[i].VIN;
                                    string yearautosList = autosList[i].Year.ToString();
                                    string makeautosList = autosList[i].Make.ToString().ToUpper();
                                    Auto autoToEdit = null;

                                    if (VIN == VINautosList)
                                    {
                                        vinsUsed.Add(VINautosList);
                                        autoToEdit = autosList[i];
                                    }
                                    else if (modelYear == yearautosList && make == makeautosList)
                                    {
                                        // A year-and-make match is recorded as "year*make", for
                                        // example "2018*HONDA", since there is no VIN to record.
                                        vinsUsed.Add(yearautosList + "*" + makeautosList);
                                        autoToEdit = autosList[i];
                                    }

                                    if (autoToEdit != null)
                                    {
                                        autosOrder.Add(autoToEdit);
                                        SetVehicleInfo(i, autoToEdit);
                                        break;
                                    }
                                }
                            }
                        }
                        bool matchfound = false;
                        //Keep clicking on the vehicles Edit link, and set the vehicle details on the page when found, until we have done this to all the Vehicles.
                        if (browser.ElementByIdExists("tabVehicleSchedule"))
                        {
                            IWebElement vehicleTable = null;
                            if (browser is AutomateChrome)
                            {
                                var ac = browser as AutomateChrome;
                                vehicleTable = ac._driver.FindElement(By.Id("tabVehicleSchedule"));
                                // More than two rows means the schedule holds at least one vehicle
                                // row beyond the leading rows.
                                if (vehicleTable.FindElements(By.TagName("tr")).Count > 2)
                                {
                                    int matchingautosListIndex = 0;
                                    ReadOnlyCollection<IWebElement> rows = vehicleTable.FindElements(By.TagName("tr"));
                                    int y = autosOrder.Any() ? 2 : 1; //If we already found a vehicle and entered its details, we want to skip tr[0] and tr[1] because they are the headers of the vehicle table and the row of the previously entered vehicle.
                                    for (int x = y; x < rows.Count; x++)
                                    {
                                        // The table and rows are looked up again on every pass,
                                        // because clicking Edit or Delete reloads the page and
                                        // would leave the earlier element references stale.
                                        if (ac._driver.FindElements(By.Id("tabVehicleSchedule")).Count > 0)
                                        {
                                            vehicleTable = ac._driver.FindElement(By.Id("tabVehicleSchedule"));
                                            rows = vehicleTable.FindElements(By.TagName("tr"));
                                            if (x >= rows.Count)
                                                break;
                                            // Column 1 holds the VIN and column 2 the vehicle
                                            // description, so rows with too few cells are skipped.
                                            if (rows[x].FindElements(By.TagName("td")).Count > 2) //some tr are empty, don't want to check these.
                                            {
                                                string currentVIN = rows[x].FindElements(By.TagName("td"))[1].Text;
                                                string currentVehicle = rows[x].FindElements(By.TagName("td"))[2].Text.ToUpper();
                                                for (int i = 0; i < autosList.Count; i++)
                                                {
                                                    matchfound = false;
                                                    // The VIN is tested by substring containment in the
                                                    // cell text. The fallback needs both the year and
                                                    // the upper-cased make to appear in the description.
                                                    if (!string.IsNullOrEmpty(autosList[i].VIN) && currentVIN.Contains(autosList[i].VIN))
                                                    {
                                                        vinsUsed.Add(autosList[i].VIN);
                                                        matchfound = true;
                                                        // The stored index is one-based only for the
                                                        // progress message; autosList[i] itself is what gets
                                                        // filled.
                                                        matchingautosListIndex = i + 1;
                                                    }
                                                    else if (currentVehicle.Contains(autosList[i].Year.ToString()) && currentVehicle.Contains(autosList[i].Make.ToUpper()))
                                                    {
                                                        vinsUsed.Add(autosList[i].Year.ToString() + "*" + autosList[i].Make.ToUpper());
                                                        matchfound = true;
                                                        matchingautosListIndex = i + 1;
                                                    }
                                                    if (matchfound)
                                                    {
                                                        // The matching row's Edit link is clicked before
                                                        // SetVehicleInfo runs, so the fields are written
                                                        // into that vehicle's form.
                                                        IWebElement vehicleeditlink = rows[x].FindElement(By.LinkText("View/Edit"));
                                                        ac.HighlightElement(vehicleeditlink);
                                                        vehicleeditlink.Click();
                                                        autosOrder.Add(autosList[i]);
                                                        infoBox.Update(browser.SafehWnd(), "Filling out vehicle " + matchingautosListIndex.ToString() + " info.", LogFileName);

                                                        Auto vehicle = autosList[i];
                                                        SetVehicleInfo(i, vehicle);

                                                        //Reset the check to see if any more vehicles are listed.
                                                        break;
                                                    }
                                                }
                                                // A row that matches no auto in autosList is deleted
                                                // through the confirmation panel's Yes link.
                                                if (!matchfound) //If we didn't find the vehicle shown in the list to be a match, delete it. We found a matching Vehicle then deleted the rows that didn't match the matchingautosListIndex.
                                                {
                                                    rows[x].FindElement(By.LinkText("Delete")).Click();
                                                    if (browser.DivByIdExists("pnlConfirmDelete"))
                                                    {
                                                        IWebElement vehicledeletebox = ac._driver.FindElement(By.Id("pnlConfirmDelete"));
                                                        if (vehicledeletebox.FindElements(By.LinkText("Yes")).Count > 0)
                                                        {
                                                            IWebElement vehicledeleteyesbtn = vehicledeletebox.FindElement(By.LinkText("Yes"));
                                                            ac.HighlightElement(vehicledeleteyesbtn);
                                                            vehicledeleteyesbtn.Click();
                                                            // After a confirmed delete, the rows below shift up
                                                            // by one. Stepping x back makes the next pass
                                                            // re-examine the same position.
                                                            x--;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                    // Autos not yet in autosOrder are added one at a time with the
                                    // Add Vehicle button. This step runs only on the Chrome path
                                    // when the vehicle schedule is present.
                                    if (autosOrder.Count() < autosList.Count())//When vehicles are still missing, we click the button to Add them manually.
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Verifying that all vehicles were added", LogFileName);
                                        // The filter compares VINs and is evaluated lazily. Each
                                        // auto added inside the loop is already in autosOrder when
                                        // the next auto is tested, and any auto whose VIN equals
                                        // one already in autosOrder is treated as present.
                                        IEnumerable<Auto> vinsMissed = autosList.Where(a => !autosOrder.Select(ao => ao.VIN).ToList().Contains(a.VIN));
                                        foreach (Auto autonotfound in vinsMissed)
                                        {
                                            autosOrder.Add(autonotfound);
                                            infoBox.Update(browser.SafehWnd(), "Clicking Add", LogFileName);
                                            if (browser.LinkByIdClick("ctl00_MainContent_ucInsuredAutoSchedule_btnAddVehicle", new QueryArgStringArray { "NoRegEx" }) == "NoPage")
                                                return "Closed Unexpectedly";
                                            SetVehicleInfo(0, autonotfound);
                                        }
                                    }

                            }
                        }
                    }
                }
                catch
                {

                }

                // When a user is present, the registered-owners page is opened if its link exists.
                // The garaging-address page is opened only when autosList has more than one garage
                // location.
                if(!handsFree)
                {
                    if (browser.LinkByIdExists("ctl00_MainContent_btnRegisteredOwners"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Registered Owners.", LogFileName);
                        browser.LinkByIdClick("ctl00_MainContent_btnRegisteredOwners");
                        CF.WaitUsingTicks(2);
                        VehiclePrimaryDriversPage();
                    }
                    if (AutoPolicy.IsThereMultipleGarageLocations(autosList))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Edit Garaging Addresses.", LogFileName);
                        browser.LinkByIdClick("ctl00_MainContent_btnEditGaragingAddress");
                        CF.WaitUsingTicks(2);
                        VehicleGaragingAddresses();
                    }
                }
            }
            // In handsFree mode Continue is clicked and the page gets two ticks to respond.
            // Otherwise the user is told to check the entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.LinkByIdClick("btnContinue", new QueryArgStringArray { "Highlight" }) == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(2);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicles page complete. Verify Entries and Click Continue", LogFileName, true);
            }

            // Waits while the single-vehicle VIN box or the Add Vehicle link remains on screen,
            // checking for page errors once per tick. NextSite or CancelQuoting end the wait
            // early.
            while (((browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN"))||(browser.LinkByIdExists("ctl00_MainContent_ucInsuredAutoSchedule_btnAddVehicle", new QueryArgStringArray { "UseRegEx" }))) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }
    }
}
