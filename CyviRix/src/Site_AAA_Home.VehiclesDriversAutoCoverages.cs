using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the vehicle page from autosList[x]. It also writes the class fields restraints,
        /// antiTheft, antiLockBrakes, primaryUse, daysPerWeek, garageLocation and ownership, so
        /// after several calls these fields hold the values of the last vehicle filled.
        /// </summary>
        private string FillAutoInfo(int x)
        {
            var autoInfo = autosList[x];
            CF.WaitUsingTicks(1);

            // The VIN is typed only when one is stored. Year, make and model are read back from
            // the page afterwards, so anything the page already shows for them takes precedence
            // over the stored data.
            if (!string.IsNullOrWhiteSpace(autoInfo.VIN))
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle.VehIdentificationNumber", autoInfo.VIN, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(3);
            }

            // This check runs even when no VIN was typed. If any table cell reads "Invalid VIN",
            // the VIN box is emptied so the remaining fields are entered without it.
            if (browser.TableCellByTextExists("Invalid VIN"))
            {
                infoBox.Update(browser.SafehWnd(), "Clearing VIN", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle.VehIdentificationNumber", "", new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }

            // When the year box is not found, the extra call on this line runs once. The value is
            // then read with no further check.
            if (!browser.TextBoxByIdExists("Vehicle.ModelYr")) CF.WaitUsingTicks(2);
            // The stored year is used only when the page's box is empty. For example, if the page
            // already shows a year, autoInfo.Year is ignored.
            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("Vehicle.ModelYr")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Model Year", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle.ModelYr", autoInfo.Year.ToString(), new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

                CF.WaitUsingTicks(1);
            }

            if(browser.SelectListByIdGetSelection("Vehicle.Manufacturer") == "Please Select...")
            {
                // The make is upper-cased to match the list's option text. The one rewrite turns
                // "Mercedes-Benz" into "MERCEDES-BENZ" and then into "MERCEDES BENZ"; other
                // hyphenated makes are passed unchanged.
                string make = autoInfo.Make.ToUpper();
                if (make == "MERCEDES-BENZ") make = "MERCEDES BENZ";
                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle.Manufacturer", make, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(2);
            }

            // The model box is read with the "NoRegEx" option. When it is blank, the page's
            // modelSearch() script runs and VehicleModelPrompt picks a model. Any exception from
            // either step is swallowed, so a failed search leaves the model blank and filling
            // continues.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Vehicle.Model", new string[] { "NoRegEx" })))
            {
                try
                {
                    browser.Eval("modelSearch();");
                    CF.WaitUsingTicks(3);
                    VehicleModelPrompt(autoInfo);
                }
                catch
                {
                }
                CF.WaitUsingTicks(1);
            }

            // Restraints, anti-theft and anti-lock brakes follow one rule: the stored value is
            // mapped to option text and written only while the list still shows its placeholder.
            if (browser.SelectListByIdGetSelection("Vehicle.RestraintCd") == "Please Select...")
            {
                restraints = GetRestraints(autoInfo.PassiveRestraints);
                infoBox.Update(browser.SafehWnd(), "Setting Restraints", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle.RestraintCd", restraints, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdGetSelection("Vehicle.AntiTheftCd") == "Please Select...")
            {
                antiTheft = GetAntiTheft(autoInfo.AntiTheft);
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft Device", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle.AntiTheftCd", antiTheft, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdGetSelection("Vehicle.AntiBrakingSystemCd") == "Please Select...")
            {
                antiLockBrakes = GetAntiLockBrakes(autoInfo.AntiLockBrakes);
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Braking System", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle.AntiBrakingSystemCd", antiLockBrakes, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            // Primary use has no placeholder check, so whatever the page shows is overwritten with
            // the mapped value.
            primaryUse = GetPrimaryUse(autoInfo.UseType);
            infoBox.Update(browser.SafehWnd(), "Setting Primary Use", LogFileName);
            if (browser.SelectListByIdSetBySelection("Vehicle.VehUseCd", primaryUse, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";


            // The comparison is against the exact option text returned by GetPrimaryUse. Any other
            // text, for example "Pleasure", falls to the else branch.
            if (primaryUse == "Work" || primaryUse == "School")
            {
                // An empty MilesOneWay becomes "5" on autoInfo before it is typed. A null value
                // does not equal "", so it is not replaced here.
                if (autoInfo.MilesOneWay == "") autoInfo.MilesOneWay = "5";
                infoBox.Update(browser.SafehWnd(), "Setting Miles to Work / School", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle.MilestoWorkSchool", autoInfo.MilesOneWay, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                // Examples of the label built here: null or "" gives "5 days per week", "1" gives
                // "1 day per week", and "3" gives "3 days per week". A whitespace-only value such
                // as " " passes the first two tests, fails the third and ends as "Not Driven to
                // and from work".
                if (string.IsNullOrEmpty(autoInfo.DaysPerWeek))
                    daysPerWeek = "5 days per week";
                else if (autoInfo.DaysPerWeek == "1")
                    daysPerWeek = autoInfo.DaysPerWeek + " day per week";
                else if (!string.IsNullOrWhiteSpace(autoInfo.DaysPerWeek))
                    daysPerWeek = autoInfo.DaysPerWeek + " days per week";
                else
                    daysPerWeek = "Not Driven to and from work";
            }
            else
            {
                // A vehicle not used for work or school gets the not-driven option, so the days
                // list is set on every call.
                daysPerWeek = "Not Driven to and from work";
            }


            infoBox.Update(browser.SafehWnd(), "Setting Days Per Week", LogFileName);
            if (browser.SelectListByIdSetBySelection("Vehicle.DaysPerWeek", daysPerWeek, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            // A blank annual mileage is sent as "10000".
            string distance = !string.IsNullOrWhiteSpace(autoInfo.AnnualMileage) ? autoInfo.AnnualMileage : "10000";
            infoBox.Update(browser.SafehWnd(), "Setting Estimated Annual Mileage", LogFileName);
            if (browser.TextBoxByIdSetValue("Vehicle.EstimatedAnnualDistance", distance, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            string autoInfoOdometerReading = autoInfo.OdometerReading;
            // The odometer box is left untouched when no reading is stored.
            if (!string.IsNullOrWhiteSpace(autoInfoOdometerReading))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Odometer Reading", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle.OdometerReading", autoInfoOdometerReading, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            // The garage address is entered only for a stored location that does not contain
            // either "Same As" phrase. Contains is case-sensitive, so "same as the mailing
            // address" in lower case would still be entered as an address.
            if (!string.IsNullOrWhiteSpace(autoInfo.GarageLocation) 
                && !autoInfo.GarageLocation.Contains("Same As The Mailing Address") 
                && !autoInfo.GarageLocation.Contains("Same As The Property Address"))
            {
                try
                {
                    garageLocation = new List<string>();
                    // GetGarageLocation returns the address parts. Five parts are read as two
                    // address lines, city, state and zip; any other count is read as one line,
                    // city, state and zip.
                    garageLocation = GetGarageLocation(autoInfo.GarageLocation);
                    string garageAddr1 = "";
                    string garageAddr2 = "";
                    string garageCity = "";
                    string garageState = "";
                    string garageZip = "";

                    try
                    {
                        if (garageLocation.Count == 5)
                        {
                            garageAddr1 = garageLocation[0];
                            garageAddr2 = garageLocation[1];
                            garageCity = garageLocation[2];
                            garageState = CF.GetStateFromAbrev(garageLocation[3]);
                            garageZip = garageLocation[4];
                        }
                        else
                        {
                            garageAddr1 = garageLocation[0];
                            garageCity = garageLocation[1];
                            garageState = CF.GetStateFromAbrev(garageLocation[2]);
                            garageZip = garageLocation[3];
                        }
                    }
                    catch
                    {
                    }

                    // All five fields are written even when empty, so a blank part overwrites
                    // whatever the page held. The text boxes use only "Highlight", while the state
                    // list also gets "Change".
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("VehicleGarageAddr.Addr1", garageAddr1, new string[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("VehicleGarageAddr.Addr2", garageAddr2, new string[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("VehicleGarageAddr.City", garageCity, new string[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleGarageAddr.StateProvCd", garageState, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("VehicleGarageAddr.PostalCode", garageZip, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    // The verify image is clicked and CheckAddressValidation follows. The
                    // surrounding catch means a failure anywhere in the address block does not
                    // stop the ownership step.
                    browser.ImageByIdClick("VehicleGarageAddr.addrVerifyImg");
                    CF.WaitUsingTicks(2);
                    CheckAddressValidation();
                }
                catch
                {
                }
            }

            // Ownership is written without a placeholder check. It is the last field, and reaching
            // it returns "".
            ownership = GetOwnership(autoInfo.OwnershipStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Ownership", LogFileName);
            if (browser.SelectListByIdSetBySelection("Vehicle.VehicleOwnership", ownership, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            return "";
        }

        /// <summary>
        /// Lets the model search window choose a model, then returns to the starting page. The page
        /// URL is saved first, and the reattach at the end runs on every path, including after a
        /// swallowed exception.
        /// </summary>
        private void VehicleModelPrompt(Auto auto)
        {
            string currentURL = browser.GETURL();
            try
            {
                // If the first title attach leaves browser.Exists false, the CF call runs and the
                // attach is tried once more.
                browser.AttachToPageByTitle("SurePower Innovation®", 5, false);
                if (!browser.Exists) 
                {
                    CF.WaitUsingTicks(3);
                    browser.AttachToPageByTitle("SurePower Innovation®", 5, false);
                }
                if (browser.Exists)
                {
                    // Element lookups need the AutomateChrome type. For any other browser type
                    // nothing is clicked and the method goes straight to the reattach.
                    var eWindow = browser as Automation.AutomateChrome;
                    if (eWindow != null)
                    {
                        IWebElement link= null;
                        if (!string.IsNullOrWhiteSpace(auto.VIN) && auto.VIN.Length >= 8)
                        {
                            // The first tried match is a cell whose whole text equals the first
                            // eight VIN characters. For example, "ABCDEFGH1234" is searched as
                            // "ABCDEFGH". From that cell's row the first anchor is taken; if the
                            // row has no anchor, indexing [0] throws and the outer catch jumps to
                            // the reattach.
                            ReadOnlyCollection<IWebElement> td = eWindow.FindElementsByXPath("//td[text()=\"" + auto.VIN.Substring(0, 8) + "\"]");
                            if (td.Count > 0)
                            {
                                IWebElement tr = eWindow.ContainingTableRow(td[0]);
                                link = tr.FindElements(By.XPath(".//a"))[0];
                            }
                        }

                        // This fallback runs when no VIN row matched or the found link is hidden.
                        // It looks for any anchor whose text contains the upper-cased model.
                        if (link ==null || !link.Displayed) 
                        {
                            try
                            {
                                // Selenium's FindElementByXPath throws when nothing matches, and
                                // the empty catch leaves link as it was.
                                link = eWindow.FindElementByXPath("//a[contains(text(), \"" + auto.Model.ToUpper() + "\")]");
                            }
                            catch { }
                        }

                        if (link == null || !link.Displayed)
                        {
                            try
                            {
                                // The last try uses the model's first word: "Camry LE" becomes
                                // "CAMRY". A model with no space makes IndexOf return -1 and
                                // Substring throw, and that exception is caught here.
                                link = eWindow.FindElementByXPath("//a[contains(text(), \"" + auto.Model.Substring(0, auto.Model.IndexOf(" ")).ToUpper() + "\")]");
                            }
                            catch { }
                        }

                        // A link is clicked only if it is still displayed; otherwise the attached
                        // window is closed.
                        if (link != null && link.Displayed)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Model - " + link.Text, LogFileName);
                            eWindow.ClickElement(link);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Model not found.", LogFileName);
                            browser.Close();
                        }
                    }
                }
            }
            catch
            {

            }
            // Reattaching by the saved URL puts the browser object back on the quoting page for
            // the next fields of FillAutoInfo.
            browser.AttachToPageByURL(currentURL);
        }
        /// <summary>
        /// The AddDriver link is clicked only on the first visit, tracked by AddDriverVisited. On
        /// every visit the method then loops until that link is gone or a global flag is set, and
        /// it returns "" in either case.
        /// </summary>
        private string AddDriver()
        {
            infoBox.Update(browser.SafehWnd(), "Add Driver Page", LogFileName);
            if (!AddDriverVisited)
            {
                AddDriverVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName);
                if (browser.LinkByIdClick("AddDriver", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            while (browser.LinkByIdExists("AddDriver") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// On the first visit, drivers are filled one by one with an agent prompt between them.
        /// Later visits only post the completion prompt. Every path ends by looping until the
        /// license status list leaves the page.
        /// </summary>
        private string DriverDetail()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Detail Page", LogFileName);

            if (!DriverDetailVisited)
            {
                DriverDetailVisited = true;
                // The test is on autosList, not driversList. With no vehicles stored, nothing is
                // filled and the agent is asked to enter the drivers.
                if (autosList.Count == 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Enter Driver(s) Information and Click Next Page", LogFileName, true);
                }
                else
                {
                    for (int x = 0; x < driversList.Count; x++)
                    {
                        infoBox.Update(browser.SafehWnd(), "Filling Driver # " + (x + 1).ToString(), LogFileName);
                        FillDriverInfo(x);
                        // Examples of the prompt chosen: with two drivers, x = 1 gets "Click Next
                        // Page". With one driver and a co-applicant, the co-applicant prompt is
                        // shown. With three drivers, x = 0 gets "Click New Driver".
                        if (x == driversList.Count - 1 && (!coAppEntered || driversList.Count != 1))
                            infoBox.Update(browser.SafehWnd(), "Driver entered. Verify Entries and Click Next Page", LogFileName, true);
                        else
                        {
                            if (coAppEntered && driversList.Count == 1)
                            {
                                infoBox.Update(browser.SafehWnd(), "Driver entered. Co Applicant must be added as one of the Drivers on the Policy, Click New Driver", LogFileName, true);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Driver entered. Verify Entries and Click New Driver", LogFileName, true);
                            }
                        }

                        // This loop holds while the form still shows driver number x + 1 with a
                        // surname filled in. It ends when the page moves to another driver's form
                        // or leaves the driver form, or when a global flag is set.
                        while (browser.SelectListByIdExists("DriverInfo.LicenseStatus")
                            && !string.IsNullOrEmpty(browser.TextBoxByIdGetValue("NameInfo.Surname", LogFileName))
                            && browser.TextBoxByIdGetValue("DriverInfo.DriverNumber") == (x + 1).ToString()
                            && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }

                        // The page names are compared with the co-applicant's names upper-cased,
                        // so a match needs upper-case text on the page. When the only listed
                        // driver is followed by the co-applicant's form, the agent completes it
                        // while this loop holds.
                        if (browser.TextBoxByIdGetValue("NameInfo.Surname") == client.CoApplicantNameLast.ToUpper()
                            && browser.TextBoxByIdGetValue("NameInfo.GivenName") == client.CoApplicantNameFirst.ToUpper()
                            && driversList.Count == 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify and Enter Co Applicant's Information and Click Next Page", LogFileName, true);
                            while (browser.SelectListByIdExists("DriverInfo.LicenseStatus") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }

                    // The Save click's result is not checked for "NoPage".
                    browser.LinkByIdClick("Save", new string[] { "Highlight" });
                    infoBox.Update(browser.SafehWnd(), "Driver Detail page complete. Verify Entries and Click Next Page", LogFileName, true);
                }
            }
            else infoBox.Update(browser.SafehWnd(), "Driver Detail page complete. Verify Entries and Click Next Page", LogFileName, true);


            while (browser.SelectListByIdExists("DriverInfo.LicenseStatus") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Enter any Incidents and Click Next Page", LogFileName, true);
            return "";
        }

        /// <summary>
        /// Fills the driver form from driversList[x]. Names, relationship, status, birth date,
        /// gender and marital status are written only when empty or still showing the placeholder.
        /// Age licensed, occupation, vehicle, license data and SR22/FR44 are always written.
        /// </summary>
        private string FillDriverInfo(int x)
        {
            var driverInfo = driversList[x];
            CF.WaitUsingTicks(1);

            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("NameInfo.GivenName")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("NameInfo.GivenName",
                    driverInfo.NameFirst,
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("NameInfo.Surname")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("NameInfo.Surname",
                    CF.RemoveSpecialCharacters(driverInfo.NameLast),
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
            }

            // The relationship and driver status lists are checked for existence before they are
            // read, so a form without them skips those steps. Gender and marital status are read
            // without that check.
            if (browser.SelectListByIdExists("DriverInfo.RelationshipToInsuredCd") &&
                browser.SelectListByIdGetSelection("DriverInfo.RelationshipToInsuredCd") == "Please Select...")
            {
                relationship = GetDriverRelationship(driverInfo.Relationship);
                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo.RelationshipToInsuredCd", relationship, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdExists("DriverInfo.DriverStatusCd")
                && browser.SelectListByIdGetSelection("DriverInfo.DriverStatusCd") == "Please Select...")
            {
                // Examples: with three drivers and two vehicles, driver 0 is Principal and drivers
                // 1 and 2 are Occasional. With two drivers and two vehicles, every driver is
                // Principal.
                string driverStatus = "Principal";
                if (x > 0 && driversList.Count > autosList.Count) driverStatus = "Occasional";
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo.DriverStatusCd", driverStatus, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("PersonInfo.BirthDt")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("PersonInfo.BirthDt", driverInfo.DateOfBirth, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdGetSelection("PersonInfo.GenderCd") == "Please Select...")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo.GenderCd", driverInfo.Gender, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdGetSelection("PersonInfo.MaritalStatusCd") == "Please Select...")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo.MaritalStatusCd", driverInfo.MaritalStatus, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            ageLicensed = driverInfo.AgeFirstLicensed;
            // A missing age first licensed is sent as "16".
            if (string.IsNullOrEmpty(ageLicensed)) ageLicensed = "16";
            infoBox.Update(browser.SafehWnd(), "Setting Age First Licensed", LogFileName);
            if (browser.TextBoxByIdSetValue("PersonInfo.AgeFirstLicensed", ageLicensed, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";


            occupation = GetOccupation(driverInfo.Occupation);
            infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
            if (browser.SelectListByIdSetBySelection("PersonInfo.OccupationClassCd", occupation, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            // The options come from the page's vehicle list. Matching starts at index 1, so the
            // first option is never chosen automatically.
            List<string> vehiclesDriven = browser.SelectListByIdGetAllSelectionsReturnList("DriverInfo.AttachedVehicleRef");
            primarilyDrives = "";
            if (autosList.Count > 0)
            {
                if (vehiclesDriven.Count > 1)
                {
                    for (int i = 1; i < vehiclesDriven.Count; i++)
                    {
                        for (int j = 0; j < autosList.Count; j++)
                        {
                            // A vehicle belongs to this driver when its PrimaryDriver text
                            // contains both the first and the last name. An option matches when
                            // its text contains that vehicle's year, make and model; every
                            // Contains test is case-sensitive, so a make of "HONDA" does not match
                            // an option reading "Honda".
                            if (!string.IsNullOrEmpty(autosList[j].PrimaryDriver) && 
                                autosList[j].PrimaryDriver.Contains(driverInfo.NameFirst) &&
                                autosList[j].PrimaryDriver.Contains(driverInfo.NameLast))
                            {
                                if (!string.IsNullOrEmpty(vehiclesDriven[i]) && 
                                    vehiclesDriven[i].Contains(autosList[j].Year.ToString()) && 
                                    vehiclesDriven[i].Contains(autosList[j].Make) && 
                                    vehiclesDriven[i].Contains(autosList[j].Model))
                                {
                                    primarilyDrives = vehiclesDriven[i];
                                    // This break leaves only the inner loop over vehicles. The
                                    // outer loop keeps scanning options, so the last matching
                                    // option wins.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // With no match the agent picks the vehicle in a modal dialog placed on the browser
            // window. The choice at index 1 is preset when the page lists two or more options.
            if (string.IsNullOrEmpty(primarilyDrives))
            {
                SetCoordinates();
                infoBox.Update(browser.SafehWnd(), "Select Vehicle Driver " + driverInfo.NameFirst + " " + driverInfo.NameLast + " Primarily Drives", LogFileName, true);
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                {
                    txtMessage =
                    {
                        Text = "Please Select Vehicle Driver Primarily Drives"
                    },
                    cboComboBox =
                    {
                        DataSource = browser.SelectListByIdGetAllSelectionsReturnList("DriverInfo.AttachedVehicleRef"),
                        SelectedItem = vehiclesDriven.Count > 1 ? vehiclesDriven[1] : null
                    },
                    lblEntry = 
                    {
                        Text = "Primary Vehicle for Driver"        
                    },
                    TopMost=true
                };
                CB.ShowDialog();
                // The combo box text is taken as it stands when the dialog closes. It can be the
                // preset choice or anything the agent leaves in the box.
                primarilyDrives = CB.cboComboBox.Text;
                CB = null;
            }

            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Driver Primarily Drives", LogFileName);
            if (browser.SelectListByIdSetBySelection("DriverInfo.AttachedVehicleRef", primarilyDrives, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            // If the occupation list still shows its placeholder at this point, "Other" is chosen.
            if (browser.SelectListByIdGetSelection("PersonInfo.OccupationClassCd") == "Please Select...")
            {
                if (browser.SelectListByIdSetBySelection("PersonInfo.OccupationClassCd", "Other", new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            licenseStatus = GetLicenseStatus(driverInfo.LicenseStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Status of License", LogFileName);
            if (browser.SelectListByIdSetBySelection("DriverInfo.LicenseStatus", licenseStatus, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
            // The license state is selected by option value rather than by visible text, and it
            // uses the result of CF.GetStateFromAbrev on the stored state.
            if (browser.SelectListByIdSetByValue("DriverInfo.LicensedStateProvCd", CF.GetStateFromAbrev(driverInfo.LicenseState), new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            if (!string.IsNullOrEmpty(driverInfo.LicenseNumber))
            {
                // The stored number is passed through Encryption.DecryptIt and typed with the
                // extra "Password" option. It is kept in the class field licenseNumber.
                licenseNumber = Encryption.DecryptIt(driverInfo.LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                if (browser.TextBoxByIdSetValue("DriverInfo.LicenseNumber", licenseNumber, new string[] { "Highlight", "Change", "Password" }) == "NoPage") return "NoPage";
            }

            // The age is read from the page. A non-numeric or out-of-range value makes
            // Convert.ToInt16 throw, and the exception is swallowed. driverAge, a class field,
            // then keeps the value it held before, which may be from an earlier driver.
            try
            {
                string age = browser.TextBoxByIdGetValue("PersonInfo.Age");
                if (!string.IsNullOrEmpty(age)) driverAge = Convert.ToInt16(age);
            }
            catch
            {
            }

            bool goodStudent = driverInfo.GoodStudent;
            // The age limit is inclusive: at 23 the good student option is set, at 24 it is not.
            if (goodStudent && driverAge <= 23)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo.ScholasticDiscountInd", "Yes", new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            // ?.Length > 0 is false both for a null date and for an empty date.
            bool defensiveDriver = driverInfo.DefensiveDriverCourseDate?.Length > 0;
            // The mature driver course applies from age 55 upward.
            if (defensiveDriver && driverAge >= 55)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Mature Driver with Defensive Driving course", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo.AccidentPreventionCourseInd", "Yes", new string[] { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(.5);
                infoBox.Update(browser.SafehWnd(), "Setting Date Defensive Driving Course Completed", LogFileName);
                if (browser.TextBoxByIdSetValue("DriverInfo.AccidentPreventionCourseCompletionDt", driverInfo.DefensiveDriverCourseDate, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            bool driverTraining = driverInfo.Training;
            // The training branch sets the same course fields as the mature branch, but only up to
            // age 23 and only when a course date exists. Drivers aged 24 to 54 get neither branch.
            if (driverTraining && driverInfo.DefensiveDriverCourseDate?.Length > 0 && driverAge <= 23)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Training", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo.AccidentPreventionCourseInd", "Yes", new string[] { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(.5);
                infoBox.Update(browser.SafehWnd(), "Setting Date Defensive Driving Course Completed", LogFileName);
                if (browser.TextBoxByIdSetValue("DriverInfo.AccidentPreventionCourseCompletionDt", driverInfo.DefensiveDriverCourseDate, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }

            // SR22/FR44 is mapped and written with no placeholder check.
            SR22FR44 = GetSR22FR44(driverInfo.SR22FR44);
            infoBox.Update(browser.SafehWnd(), "Setting  SR22 / FR44", LogFileName);
            if (browser.SelectListByIdSetBySelection("DriverInfo.SR22FR44Ind", SR22FR44, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";

            return "";
        }

        /// <summary>
        /// In handsFree mode the method clicks Next Page itself; otherwise it asks the agent to
        /// enter incidents. In both modes it loops while the "Driver Violation List" span is on the
        /// page and no global flag is set.
        /// </summary>
        private string DriverIncidents()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName);
                if (browser.LinkByIdClick("NextPage", new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver Incidents Page. Enter any Incidents and Click Next Page", LogFileName, true);
            }

            while (browser.SpanByTextExists("Driver Violation List") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// On the first visit, each line-level limit held in a class field is applied if it is
        /// non-empty, and then each vehicle's damage coverages are filled. Save is clicked on every
        /// visit, followed by a loop until the BI limit list leaves the page or a global flag is
        /// set.
        /// </summary>
        private string AutoCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Auto Coverages Page", LogFileName);
            if (!AutoCoveragesVisited)
            {
                AutoCoveragesVisited = true;

                if (!string.IsNullOrEmpty(bodilyInjury))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.BILimit", bodilyInjury, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(propertyDamage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.PDLimit", propertyDamage, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(medicalPayment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.MedPayLimit", medicalPayment, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(uninsuredMotorist))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist - Bodily Injury", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.UMBILimit", uninsuredMotorist, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(umType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.UMCoverageTypeCd", umType, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(pipDeductible))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.PIPDeductible", pipDeductible, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(wageLoss))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Work Loss", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.PIPWkLoss", wageLoss, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(appliesTo))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Applies To", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Line.PIPAppliesTo", appliesTo, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                }

                // The result of FillAutoDamages is not checked, so a "NoPage" from it does not
                // stop the loop.
                for (int x = 0; x < autosList.Count; x++)
                {
                    infoBox.Update(browser.SafehWnd(), "Filling Automobile Damage Coverages", LogFileName);
                    FillAutoDamages(x);
                }
            }

            browser.LinkByIdClick("Save", new string[] { "Highlight" });
            infoBox.Update(browser.SafehWnd(), "Auto Coverages page complete. Verify Entries and Click Next Page", LogFileName, true);
            while (browser.SelectListByIdExists("Line.BILimit") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Sets vehicle x's comprehensive deductible, and when that coverage is present, its
        /// collision deductible and the shared rental limit. Exceptions from the indexed setters
        /// are swallowed, so a missing row leaves that coverage as the page had it.
        /// </summary>
        private string FillAutoDamages(int x)
        {
            string comprehensive = GetComprehensive(autosList[x].Comprehensive);
            try
            {
                infoBox.Update(browser.SafehWnd(), "Setting Comprehensive (Other than Collision)", LogFileName);
                // The first call, made only for x = 0, sets the first list with this id, which is the
                // first vehicle's; the indexed call then sets vehicle x. For x = 0 both calls hit the same list.
                if (x == 0 && browser.SelectListByIdSetBySelection("_ComprehensiveDed", comprehensive, new string[] { "Highlight", "Change" }) == "NoPage") return "NoPage";
                browser.SelectListByIdAndByIndexSetBySelection("_ComprehensiveDed", comprehensive, x);
            }
            catch
            {
            }

            // Collision and rental are set only when comprehensive maps to non-blank text other
            // than "No Coverage".
            if (!string.IsNullOrWhiteSpace(comprehensive) && comprehensive != "No Coverage")
            {
                try
                {
                    // Collision comes from each vehicle's own data. rental is one class field, so
                    // the same rental limit is applied to every vehicle.
                    string collision = GetCollision(autosList[x].Collision);
                    infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
                    browser.SelectListByIdAndByIndexSetBySelection("_CollisionDed", collision, x);
                }
                catch
                {
                }

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);
                    browser.SelectListByIdAndByIndexSetBySelection("_RentalReimbursementLimit", rental, x);
                }
                catch
                {
                }
            }

            // The method returns "NoPage" only through the x = 0 call above; in every other case
            // it returns "".
            return "";
        }
    }
}
