/*
 * Brings the carrier's driver schedule in line with the applicant's driver list, fills each
 * driver's edit form, and then moves the quote toward the driver history step. DriversPage does
 * this in three stages: it fills a driver form that is already open, walks the schedule table row
 * by row editing rows whose name matches an applicant and deleting the rest, and then adds
 * applicants still absent when the row count differs. SetDriverInfo opens row x + 1 of the
 * schedule when needed, writes each field only when the page value differs, and saves.
 * DeleteDriver removes one row through the confirmation panel. All three share the browser,
 * driversList, infoBox and handsFree members, and the table is looked up again after each change
 * rather than reusing elements read before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "" when it finishes, "NoPage" when a click reports the page gone, and "Closed
        /// Immediately" when the Add link leads to no page; field errors are left to
        /// CheckForErrors.
        /// </summary>
        private string DriversPage()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);
            // The table work runs only on the first call after DriversPageVisited is cleared, so
            // later calls go straight to error checking and navigation.
            if(DriversPageVisited == false)
            {
                DriversPageVisited = true;
                // Row and table handling needs the Selenium driver behind AutomateChrome; any
                // other browser type skips the whole reconciliation.
                if (browser is Automation.AutomateChrome)
                {
                    Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;

                    List<string> driverNamesFound = new List<string>();
                    bool driverNameIsInList = false;
                    int firstRowIndex = -1;
                    IWebElement driverTable = null;

                    //Edit Existing Driver Automatically
                    int currentDriverListIndex = -1;
                    // A last name box means a driver form is already open, and it is filled as the
                    // first applicant; starting the scan at row 2 keeps row 1 from being matched
                    // and edited a second time.
                    if(browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtLastName") == true) 
                    { 
                        SetDriverInfo(0);
                        currentDriverListIndex = 2;
                    }

                    //Manage Driver List
                    bool DriverTableExists = chrome._driver.FindElements(By.Id("tabDriverSchedule")).Count > 0;
                    string driverSearchResults = "";
                    if (DriverTableExists)
                    {
                        // Row 0 is the header, so with no form open the scan starts at row 1.
                        if (currentDriverListIndex == -1)
                            currentDriverListIndex = 1;
                        int indexRows = currentDriverListIndex; //First row after header
                        // The loop has no fixed bound: indexRows advances only on kept or skipped
                        // rows, while a deleted row leaves it in place so the row that moves up
                        // into that slot is read next. It ends once indexRows reaches the current
                        // row count.
                        while (true)
                        {
                            // Table and rows are read fresh on each pass, because a deletion or an
                            // edit changes the rows behind any element held from before.
                            var bodyElements = chrome._driver.FindElements(By.Id("tabDriverSchedule"));
                            driverTable = bodyElements[0];
                            var rowElements = driverTable.FindElements(By.TagName("tr"));
                            if (!(indexRows < rowElements.Count && rowElements.Count != 0 && bodyElements.Count != 0))
                                break;
                            bool foundElement = false;
                            IWebElement currentDriverRow = null;
                            IReadOnlyCollection<IWebElement> driverDetails = null;
                            // Both the try and the catch set foundElement, so this loop ends after
                            // one pass; when row indexRows cannot be read, the catch uses the row
                            // just above it, and an error there leaves the method.
                            for(int i = 0; i < 3 && foundElement == false; i++)
                            {
                                try
                                {
                                    infoBox.Update(chrome.SafehWnd(), "Updating table");
                                    driverTable = chrome._driver.FindElement(By.Id("tabDriverSchedule"));
                                    rowElements = driverTable.FindElements(By.TagName("tr"));
                                    currentDriverRow = rowElements[indexRows];
                                    driverDetails = currentDriverRow.FindElements(By.TagName("td"));
                                    foundElement = true;
                                }
                                catch
                                {
                                    infoBox.Update(chrome.SafehWnd(), "Updating table again");
                                    driverTable = chrome._driver.FindElement(By.Id("tabDriverSchedule"));
                                    rowElements = driverTable.FindElements(By.TagName("tr"));
                                    currentDriverRow = rowElements[indexRows-1];
                                    driverDetails = currentDriverRow.FindElements(By.TagName("td"));
                                    foundElement = true;
                                }
                            }
                            // Rows with fewer than two cells have no name column and are stepped
                            // over.
                            if(driverDetails.Count < 2)
                            {
                                indexRows++;
                                continue;
                            }
                            // Column 1 holds the displayed driver name; it is uppercased so the
                            // comparison with applicant names ignores case.
                            string nameOnList = driverDetails.ElementAt(1).Text.ToUpper();
                            driverNameIsInList = false;

                            // Each pass overwrites driverNameIsInList, so after the loop it
                            // reflects either the break or the last applicant tried. Example:
                            // applicants [ANN LEE, BOB LEE (Single)] and row "BOB LEE": ANN fails,
                            // BOB matches but is cleared because he is not married, so the row is
                            // deleted.
                            for (int i = 0; i < driversList.Count; i++)
                            {
                                Driver currentDriver = driversList[i];
                                string nameFirst = currentDriver.NameFirst.ToUpper();
                                string nameLast = currentDriver.NameLast.ToUpper();
                                // Both names only need to appear somewhere in the displayed text,
                                // so a shown middle name or suffix still matches, and a short
                                // first name can also match inside a longer word.
                                if (nameOnList.Contains(nameFirst) && nameOnList.Contains(nameLast))
                                    driverNameIsInList = true;
                                else
                                    driverNameIsInList = false;

                                if (i != 0 && currentDriver.MaritalStatus != "Married") //Other drivers should not match unless married
                                { driverNameIsInList = false; }
                                else if (driverNameIsInList == true)
                                {
                                    // For i above 0, SetDriverInfo opens row i + 1 of the
                                    // schedule, which is not necessarily the row just read; for 0
                                    // it fills whatever form is open.
                                    SetDriverInfo(i);
                                    break; //next driver on list
                                }
                            }
                            // An unmatched row is removed and indexRows stays put, because the
                            // next row moves into its place. A failed delete is tried once more
                            // before any error leaves the method.
                            if (driverNameIsInList == false)
                            {
                                try{ DeleteDriver(currentDriverRow); }
                                catch{ DeleteDriver(currentDriverRow); }
                            }
                            else { indexRows++; }
                        }
                    }
                    //Add Missing Drivers: 
                    //Some drivers are not found in list if they have the same name, so verify total list is all in driver("adverserInfo") list
                    driverSearchResults = "";
                    // Selenium's FindElement throws when nothing matches, so the catch turns a
                    // missing table into null.
                    try { driverTable = chrome._driver.FindElement(By.Id("tabDriverSchedule")); }
                    catch { driverTable = null; }
                    // With no schedule on the page, the Cancel link is clicked, and after a
                    // two-tick wait the table is looked up once more; if it is still missing,
                    // adding drivers is skipped.
                    if (driverTable == null)
                    {
                        infoBox.Update(chrome.SafehWnd(), "Clicking Cancel");
                        IWebElement btnCancel = chrome.FindElementById("a", "btnCancel", "UseRegEx");
                        chrome.HighlightElement(btnCancel);
                        chrome.ClickElement(btnCancel);
                        CF.WaitUsingTicks(2);
                        try { driverTable = chrome._driver.FindElement(By.Id("tabDriverSchedule")); }
                        catch { }
                    }
                    if (driverTable != null)
                    {
                        int numberOfDrivers = driverTable.FindElements(By.TagName("tr")).Count;
                        // Adding runs only when the number of data rows (all rows minus the
                        // header) differs from the number of applicants. Example: 3 tr rows give 2
                        // drivers; with 3 applicants the check runs, while with 2 it is skipped
                        // even if the names differ.
                        if ((numberOfDrivers - 1) != driversList.Count)
                        {
                            // All displayed names are joined into one uppercase string, one a line,
                            // and each applicant driver is looked up by a line holding both names.
                            for (int y = 1; y < driverTable.FindElements(By.TagName("tr")).Count; y++)
                            {
                                IWebElement currentDriverRow = driverTable.FindElements(By.TagName("tr"))[y];
                                string currentDriverName = currentDriverRow.FindElements(By.TagName("td"))[1].Text.ToString().ToUpper();
                                driverSearchResults += currentDriverName + "\n";
                            }
                            //Add Missing Drivers
                            bool driverNotAdded = false;
                            int driverUnableToAdd = -1;
                            for (int x = 0; x < driversList.Count; x++)
                            {
                                driverTable = chrome._driver.FindElement(By.Id("tabDriverSchedule"));
                                // A driver is added only when no displayed name holds both FIRST and
                                // LAST, as in the table scan above, so a name shown with a middle
                                // name or initial is found. Two applicants with the same name count
                                // as present after the first one.
                                if (driverSearchResults.Split('\n').Any(name => name.Contains(driversList[x].NameFirst.ToUpper()) && name.Contains(driversList[x].NameLast.ToUpper())))
                                    driverNotAdded = false;
                                else
                                {
                                    driverNotAdded = true;
                                    driverUnableToAdd = x;
                                }
                                if (driverNotAdded)
                                {

                                    // Adding depends on an Add link on the page; without one, the
                                    // missing applicant is passed over. A "NoPage" from the click
                                    // ends the method with "Closed Immediately".
                                    if (browser.LinkByTextExists("Add"))
                                    {
                                        if (browser.LinkByTextClick("Add") == "NoPage")
                                            return "Closed Immediately";
                                        CF.WaitUsingTicks(2);
                                        // driverSearchResults is built once before this loop, so
                                        // an applicant added here is not seen by later checks.
                                        // SetDriverInfo fills and saves the form, and for x above
                                        // 0 it first clicks View/Edit on row x + 1 whenever the
                                        // schedule table is still on the page.
                                        SetDriverInfo(driverUnableToAdd);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // Runs on every call, visited or not, so page errors are handled before the page is
            // left.
            CheckForErrors();
            //Validate Complete
            if (handsFree)
            {
                // Any of these controls shows the drivers step is still on screen; in hands-free
                // mode the form is saved, Continue is clicked, and errors are checked again.
                if ((browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlRelationship", "UseRegEx") || browser.TableByIdExists("tabDriverSchedule")) 
                    || browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlDriverStatus"))
                {
                    ClickSaveButton();
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue");
                    if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
                    CheckForErrors();
                }
            }
            else { infoBox.Update(browser.SafehWnd(), "Driver's page complete. Verify Entries and Click Continue to proceed.", LogFileName, true); }

            //Click Driver History Tab
            if (browser is Automation.AutomateChrome)
            {
                Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;

                // Waits in one-tick steps while the schedule is shown, or while the URL is not the
                // violations page and Continue is present; QRGlobals.NextSite or CancelQuoting
                // ends the wait. Until one of these conditions changes, this loop keeps polling.
                while ((browser.ElementByIdExists("tabDriverSchedule") == true ||
                        (browser.GETURL().Contains("QuoteViolations") == false &&
                            browser.LinkByIdExists("ctl00_MainContent_btnContinue") == true)) &&
                            QRGlobals.NextSite == false &&
                            QRGlobals.CancelQuoting == false)
                {
                    CheckForErrors();
                    CF.WaitUsingTicks(1);
                    // When the VIN box or the garaging address link is present, the Driver History
                    // tab is clicked on each pass until DriverHistoryPageVisited becomes true or
                    // the loop condition fails.
                    if (DriverHistoryPageVisited == false &&
                        (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN") == true ||
                        browser.LinkByIdExists("ctl00_MainContent_btnEditGaragingAddress") == true))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Driver History Tab");
                        if (browser.LinkByTextClick("Driver History", "Highlight", "UseRegEx") == "NoPage") return "NoPage";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Clicks the row's Delete link and, when the confirmation panel offers Yes, confirms and
        /// waits two ticks. FindElement throws when the row has no Delete link, and the caller
        /// retries the call once. Without a Chrome browser the confirmation step is skipped.
        /// </summary>
        private void DeleteDriver(IWebElement elementRow)
        {
            elementRow.FindElement(By.LinkText("Delete")).Click();

            if (browser is Automation.AutomateChrome)
            {
                Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;
                if (browser.DivByIdExists("pnlConfirmDelete"))
                {
                    IWebElement confirmDelete = chrome._driver.FindElement(By.Id("pnlConfirmDelete"));
                    if (confirmDelete.FindElements(By.LinkText("Yes")).Count > 0)
                    {
                        IWebElement yesConfirm = confirmDelete.FindElement(By.LinkText("Yes"));
                        chrome.HighlightElement(yesConfirm);
                        yesConfirm.Click();
                        CF.WaitUsingTicks(2);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the edit form for driversList[x] and saves it. Each field is written only when the
        /// page differs, so a form that is already correct is just saved again; "NoPage" or "Closed
        /// Unexpectedly" marks a page lost midway, and "" is returned otherwise.
        /// </summary>
        private string SetDriverInfo(int x)
        {
            Driver currentDriver = driversList[x];
            // Row 0 of the schedule is the header, so applicant x sits at row x + 1 by position.
            // Example: x = 2 opens row 3, which needs at least 4 rows; for x = 0 no row is opened
            // and the form already on screen is used.
            int rowCount = x + 1;
            if (rowCount > 1 && browser.TableByIdExists("tabDriverSchedule"))
            {
                if (browser is Automation.AutomateChrome)
                {
                    Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;
                    IWebElement tableDrivers = chrome._driver.FindElements(By.Id("tabDriverSchedule"))[0];
                    if (tableDrivers.FindElements(By.TagName("tr")).Count > rowCount)
                    {
                        IWebElement driverRow = tableDrivers.FindElements(By.TagName("tr"))[rowCount];
                        if (driverRow.FindElements(By.LinkText("View/Edit")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Selecting Driver: " + driversList[x].NameFirst + " " + driversList[x].NameLast + " to edit their details");
                            chrome.HighlightElement(driverRow.FindElements(By.LinkText("View/Edit"))[0]);
                            driverRow.FindElements(By.LinkText("View/Edit"))[0].Click();
                            CF.WaitUsingTicks(2);
                        }
                    }
                }
            }
            // Names are compared uppercased, so a page value differing only in case is left as
            // shown.
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtFirstName") == true 
                && browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtFirstName").ToUpper() != currentDriver.NameFirst.ToUpper())
            {
                string verifyingDLNum = Encryption.DecryptIt(driversList[0].LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Setting Driver First Name");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtFirstName", currentDriver.NameFirst, "Highlight", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            if (string.IsNullOrWhiteSpace(currentDriver.NameMiddle) == false && browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtMiddleName") == true
                    && browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtMiddleName").ToUpper() != currentDriver.NameMiddle.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Middle Name");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtMiddleName", currentDriver.NameMiddle, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtLastName") == true 
                    && browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtLastName").ToUpper() != currentDriver.NameLast.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Last Name");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtLastName", currentDriver.NameLast, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            if (string.IsNullOrWhiteSpace(currentDriver.DateOfBirth) == false && browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtDateOfBirth") == true 
                    && browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtDateOfBirth").ToUpper() != currentDriver.DateOfBirth)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtDateOfBirth", currentDriver.DateOfBirth, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            // The current selection is read before the existence check, and the write happens only
            // when the list is present.
            if (string.IsNullOrWhiteSpace(currentDriver.Gender) == false
                    && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlGender") != currentDriver.Gender)
            {
                if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlGender"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gender");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlGender", currentDriver.Gender, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            // GetMaritalStatus maps the stored value, and it is the mapped text that is compared
            // with the selection and written.
            string maritalStatus = GetMaritalStatus(currentDriver.MaritalStatus);
            if (string.IsNullOrWhiteSpace(currentDriver.MaritalStatus) == false && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlMaritalStatus")
                    && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlMaritalStatus") != maritalStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status");
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlMaritalStatus", maritalStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            string relationship = GetRelationship(currentDriver.Relationship);
            if (string.IsNullOrWhiteSpace(currentDriver.Relationship) == false && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlRelationship")
                && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlRelationship") != relationship)
            {
                // A disabled list is left as shown rather than forced.
                if (browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredDriver_ddlRelationship") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Relationship To Insured");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlRelationship", relationship, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            string licenseStatus = GetLicenseStatus(currentDriver.LicenseStatus, currentDriver.LicenseState);
            string driverStatus = GetRatedDriver(currentDriver.RatedDriver);
            // With no stored rated-driver value, status follows the license. Valid gives Rated
            // Driver; Permit gives Rated Driver unless the mapping already says Excluded; any
            // other status, such as International License, gives Excluded.
            if (string.IsNullOrWhiteSpace(currentDriver.RatedDriver))
            {
                if (licenseStatus == "Valid" || (licenseStatus == "Permit" && driverStatus != "Excluded")) driverStatus = "Rated Driver";
                else driverStatus = "Excluded";
            }
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlDriverStatus") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlDriverStatus") != driverStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status");
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlDriverStatus", driverStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            // Experience is filled when the box is empty or the license is international, as the
            // years CF.GetYearsDifferenceFromDate counts from the date of birth minus 16. A driver
            // at 40 gets 24, and an international license gets 0.
            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtYearsExperience")) || licenseStatus == "International License")
            {
                string yearsExp = ((CF.GetYearsDifferenceFromDate(currentDriver.DateOfBirth, false, false)) - 16).ToString();
                if (licenseStatus == "International License") yearsExp = "0";
                infoBox.Update(browser.SafehWnd(), "Setting Years Experience");
                browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtYearsExperience", yearsExp, "Highlight");
            }
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlLicenseStatus") &&
                browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlLicenseStatus") != licenseStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status");
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlLicenseStatus", licenseStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            // A permit always writes 0 years once the license status is chosen, even when the box
            // was just filled above.
            if (licenseStatus == "Permit")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Years Experience");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtYearsExperience", "0", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            string sr22 = GetSR22(currentDriver.SR22FR44);
            // State filing is set only when GetSR22 yields text; a blank mapping leaves the page's
            // choice alone.
            if (string.IsNullOrWhiteSpace(sr22) == false && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlStateFiling")
                    && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlStateFiling") != sr22)
            {
                infoBox.Update(browser.SafehWnd(), "Setting State Filing");
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlStateFiling", sr22, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            string smartDrive = GetSmartDrive(currentDriver);
            // Unlike most fields, Smart Drive has no blank check, so the mapped value is applied
            // whenever it differs from the page.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlDynamicDrive") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlDynamicDrive") != smartDrive)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Smart Drive");
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlDynamicDrive", smartDrive, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            if (string.IsNullOrWhiteSpace(currentDriver.LicenseState) == false
                    && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlLicenseState") 
                    && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredDriver_ddlLicenseState") != currentDriver.LicenseState)
            {
                if (browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredDriver_ddlLicenseState") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting License State");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlLicenseState", currentDriver.LicenseState, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            // The license number is written after decryption whenever one is stored, with no
            // comparison against the page; the setter is given the "Password" option.
            if (string.IsNullOrWhiteSpace(currentDriver.LicenseNumber) == false)
            {
                string driversLicenseNumber = Encryption.DecryptIt(currentDriver.LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Number");
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredDriver_txtDLNumber", driversLicenseNumber, "Highlight", "Password") == "NoPage") return "Closed Unexpectedly";
            }
            // In hands-free mode the answer is always "No". Otherwise a topmost dialog at the
            // position from SetCoordinates asks the user, and its text, which may be empty, is
            // selected on the page.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlWorkFromHome"))
            {
                string workFromHome = "No";
                if (handsFree)
                {
                    if (string.IsNullOrWhiteSpace(workFromHome))
                    {
                        workFromHome = "No";
                    }
                }
                else if (handsFree == false)
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Do you work from home?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Do you work from home?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Work From Home:";
                    CB.cboComboBox.SelectedItem = "";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    workFromHome = CB.cboComboBox.Text;
                    CB = null;
                }
                if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlWorkFromHome"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work From Home");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlWorkFromHome", workFromHome, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            // Good Student and Away At College are only ever set to Yes; a false flag leaves the
            // page value as it is.
            if (currentDriver.GoodStudent && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlGoodStudent"))
            { 
                if (browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredDriver_ddlGoodStudent") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Good Student");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlGoodStudent", "Yes", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            if (currentDriver.StudentOver100MilesAway && browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlAwayAtCollege"))
            {
                if (browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredDriver_ddlAwayAtCollege") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Student Away At College");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlAwayAtCollege", "Yes", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            
            // Yes or No follows only whether the driver's violation list has any entries; a null
            // list counts as none.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredDriver_ddlAddViolations"))
            {
                if (currentDriver.DriverViolationsList != null && currentDriver.DriverViolationsList?.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Violations/Accidents to {currentDriver.DriverViolationsList.Count}");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlAddViolations", "Yes", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Violations/Accidents to No");
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlAddViolations", "No", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
            }
            //Save Driver
            ClickSaveButton();
            // Errors are checked only when the schedule table is not back on the page after the
            // save.
            if(!browser.TableByIdExists("tabDriverSchedule")) {
            CheckForErrors();
            }
            CF.WaitUsingTicks(2);
            return "";
        }
    }
}
