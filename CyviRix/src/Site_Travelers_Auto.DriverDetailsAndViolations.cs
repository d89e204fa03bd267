/*
 * Fills in the driver details and the violations page of a web quote form through browser
 * automation helpers. UpdateDriver handles one driver per call: it finds each control by label
 * text and the driver's position, sets the value, and returns at once whenever a helper reports
 * "NoPage". Calls share state through fields: controlId is overwritten at every step, military can
 * only be switched on, and primaryVehiclesUsedList makes sure a vehicle is given as "driven most
 * often" to only one driver across calls. ViolationsPage enters every driver's violations only on
 * its first visit. It then either clicks Continue or waits for the user, and polls until the
 * active tab is no longer a violations tab.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Linq;
using System.Windows.Forms;
using static CyviRix.QRGlobals;
using System.Collections.ObjectModel;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// x is the driver's zero-based position. Select and text lookups use x to pick the x-th
        /// control sharing a label. Radio lookups use x * 2, which matches the two buttons each
        /// driver has per radio question (see Gender). A "NoPage" result ends the method early, and
        /// the fields after it keep whatever the page already holds.
        /// </summary>
        private void UpdateDriver(Driver driver, int x)
        {
            //Driver Type uses a table row layout where we have to find the containing row and then find the select control
            #region Driver

            controlId = GetControlIdForSelectList("*Driver Type", x); //See if it exists by name
            // Fallback for when the label lookup finds nothing. It finds label cells with class
            // t-label-container and takes the first one whose text contains "Driver Type". The id
            // then comes from the x-th select in that cell's table row.
            if (string.IsNullOrWhiteSpace(controlId))
            {
                // The cast gives null for any browser that is not AutomateChrome, and then the
                // fallback is skipped.
                var b = browser as AutomateChrome;
                if (b != null)
                {
                    try
                    {
                        var idTheTable = b.FindElementsByXPath("//td[@class=\"t-label-container\"]");
                        // First throws when no label cell matches. That exception, and an index
                        // past the end of the select list, are swallowed by the empty catch, so
                        // controlId keeps its blank value.
                        var thirdTable = idTheTable.Where(t => t.Text.Contains("Driver Type")).First();
                        // Index x counts selects within the row, so the second driver (x = 1)
                        // takes the row's second select.
                        controlId = controlId = b.ContainingTableRow(thirdTable).FindElements(By.XPath(".//select"))[x].GetAttribute("id");
                    }
                    catch
                    {
                        //Do Nothing
                    }
                }
            }

            // Permit is checked before Excluded, so a driver who has a permit and is also rated
            // Excluded gets "Permit". Marital status, occupation, licence fields and vehicles are
            // filled only when the result stays "Licensed Driver".
            var driverType = "Licensed Driver";

            if (driver.LicenseStatus == "Permit")
            {
                driverType = "Permit";
            }
            else if (driver.RatedDriver == "Excluded")
            {
                driverType = "Excluded";
            }

            infoBox.Update(browser.SafehWnd(), "Setting Driver Type", LogFileName, false);
            // "NoPage" is how every browser helper here reports a lost page. Each step checks for
            // it and returns.
            if (browser.SelectListByIdSetBySelection(controlId, driverType, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                return;

            //Middle Initial
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
            {
                // Tries the label with the asterisk first, then the plain label.
                controlId = GetControlIdForTextBox("*Middle Initial", x); //See if it exists by name
                if (string.IsNullOrEmpty(controlId))
                    controlId = GetControlIdForTextBox("Middle Initial", x); //See if it exists by name

                // Writes only into an empty box, so a middle initial already on the page is kept.
                // Only the first character of NameMiddle is typed.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(controlId)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Driver Middle Initial", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, driver.NameMiddle.Substring(0, 1), new[] { "Highlight", "FireJQChg" }) == "NoPage")
                        return;
                }
            }

            // The returned id is expected to end in "_" plus one letter. The gender's first letter
            // replaces that letter. Example: id "g1_M" with Gender "Female" gives g = "F" and
            // genderId "g1_F". Split keeps only the text before the first underscore.
            controlId = GetControlIdForRadioButton("*Gender", x * 2, 0);
            var genderId = string.Empty;
            if (!string.IsNullOrWhiteSpace(driver.Gender))
            {
                var g = driver.Gender.Substring(0, 1);
                //Gender uses two radio buttons with the same name so we only apply our desired gender, which will
                //uncheck the other, rather than checking them all and then unchecking
                if (!controlId.EndsWith("_" + g))
                {
                    genderId = controlId.Split('_')[0] + "_" + g;
                }
                else
                    genderId = controlId;
            }

            // Clicking just the wanted button lets the page uncheck the other one in the same
            // group.
            infoBox.Update(browser.SafehWnd(), "Setting Driver Gender", LogFileName, false);
            if (browser.RadioButtonByIdClick(genderId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                return;

            // Marital status is set only for licensed drivers, using the text returned by
            // GetMaritalStatus.
            if (driverType == "Licensed Driver")
            {
                //Marital status
                controlId = GetControlIdForSelectList("*Marital Status", x); //See if it exists by name
                var maritalStatus = GetMaritalStatus(driver.MaritalStatus);

                infoBox.Update(browser.SafehWnd(), "Setting Driver Marital Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, maritalStatus, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                    return;
            }


            //Relationship to Named Insured

            var relationship = x == 0 ? "Applicant" : GetRelationship(driver.Relationship);
            // The first driver (x = 0) is always sent as "Applicant", and later drivers go through
            // GetRelationship. The select is changed only when it exists, is enabled and is
            // visible; otherwise the step is skipped.
            controlId = GetControlIdForSelectList("*Relationship to Named Insured", x); //See if it exists by name
            if (browser.SelectListByIdExists(controlId) && !browser.SelectListByIdIsDisabled(controlId) & browser.SelectListByIdIsVisible(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship to Insured", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, relationship, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                    return;
            }

            if (driverType == "Licensed Driver")
            {
                //Occupation
                var occupation = GetOccupation(driver.Occupation);
                // military is set to true by the "Military (Armed Forces)" occupation or by either
                // client discount flag, and nothing here sets it back to false. Once any driver
                // sets it, it stays true for later calls.
                if (occupation == "Military (Armed Forces)" || client.MilitaryDiscount)
                    military = true;
                if (client.CoApplicantMilitaryDiscount)
                    military = true;

                // Occupation is written only when both the mapped text and the control id are
                // non-blank.
                controlId = GetControlIdForSelectList("*Occupation", x); //See if it exists by name
                if (!string.IsNullOrWhiteSpace(occupation) && !string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Driver Occupation", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, occupation, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                        return;
                }

                //License Number

                if (!string.IsNullOrWhiteSpace(driver.LicenseNumber))
                {
                    // The stored licence number is decrypted and its hyphens removed. When AL, SC
                    // or TX is set, it is also passed through CF.GetNumbersOnly.
                    var licenseNumber = Encryption.DecryptIt(driver.LicenseNumber);
                    licenseNumber = licenseNumber.Replace("-", "");
                    if (AL || SC || TX)
                    {
                        licenseNumber = CF.GetNumbersOnly(licenseNumber);
                    }

                    // The number is used only when its length fits the flag that is set: AL 7, FL
                    // 13, NJ 15, SC 9, TX 8. The checks run in that order, and if none match, the
                    // field is left alone. Example with FL: "A123-456-78-901-0" becomes
                    // "A123456789010", which is 13 characters, so it is accepted.
                    var correctLength = false;

                    if (AL && licenseNumber.Length == 7)
                        correctLength = true;
                    else if (FL && licenseNumber.Length == 13)
                        correctLength = true;
                    else if (NJ && licenseNumber.Length == 15)
                        correctLength = true;
                    else if (SC && licenseNumber.Length == 9)
                        correctLength = true;
                    else if (TX && licenseNumber.Length == 8)
                        correctLength = true;

                    if (correctLength)
                    {
                        controlId = GetControlIdForTextBox("*License Number", x); //See if it exists by name
                        // The licence box is rewritten only when the page already shows a value.
                        // existing holds at most the first 8 characters of that value, and the
                        // number is typed when it differs from them. Example: TX number "12345678"
                        // against a page value "12345678" is skipped. A 13-character FL number can
                        // never equal an 8-character prefix, so it is always retyped.
                        if (!string.IsNullOrEmpty(browser.TextBoxByIdGetValue(controlId)))
                        {
                            var existingValue = browser.TextBoxByIdGetValue(controlId);
                            var existing = existingValue.Substring(0, Math.Min(8, existingValue.Length));
                            var newlicense = licenseNumber.Substring(0, Math.Min(8, licenseNumber.Length));

                            if (licenseNumber != existing || (licenseNumber.Length != existing.Length && licenseNumber.Length > existing.Length))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName, false);
                                // Typed key by key with the "Keyup" option rather than set in one
                                // go. The error_driver check further down re-enters licence boxes
                                // when the page complains about partial edits.
                                if (browser.TextBoxByIdTypeUsingKeyboard(controlId, licenseNumber, 1, "Keyup") == "NoPage")
                                    return;
                            }
                        }
                    }
                }

                //License State - This was outside the permit/license check before
                if (driverType == "Licensed Driver")
                {
                    // Uses the driver's LicenseState, or the `state` field when that is blank. The
                    // select is set by value, so the text must match an option value.
                    controlId = GetControlIdForSelectList("*License State", x); //See if it exists by name
                    var licenseState = !string.IsNullOrWhiteSpace(driver.LicenseState) ? driver.LicenseState : state;

                    infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName, false);
                    if (browser.SelectListByIdSetByValue(controlId, licenseState, "Highlight", "FireJQChg") == "NoPage")
                        return;
                }


                //Age 1st Licensed

                var ageFirstLicensed = CF.GetNumbersOnly(driver.AgeFirstLicensed);
                // Whatever CF.ConvertStringToInteger returns below 16 is replaced by "16" (for
                // example 15 becomes 16). The adjusted text is also what the Date Licensed
                // calculation below receives.
                if (CF.ConvertStringToInteger(ageFirstLicensed) < 16)
                    ageFirstLicensed = "16";

                controlId = GetControlIdForTextBox("*Age 1st Licensed US/Canada", x); //See if it exists by name
                infoBox.Update(browser.SafehWnd(), "Setting Driver Age 1st Licensed", LogFileName, false);
                if (browser.TextBoxByIdSetValue(controlId, ageFirstLicensed, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                    return;


                //Date Licensed

                var dateFirstlicensed = CF.GetDriverDateFirstLicensed(driver.DateOfBirth, ageFirstLicensed);
                // The date comes from the date of birth and the adjusted age. When the helper
                // returns blank, the Date Licensed box is not touched.
                if (!string.IsNullOrWhiteSpace(dateFirstlicensed))
                {
                    controlId = GetControlIdForTextBox("*Date Licensed", x); //See if it exists by name
                    infoBox.Update(browser.SafehWnd(), "Setting Driver Date 1st Licensed", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, dateFirstlicensed, "Highlight", "FireJQChg") == "NoPage")
                        return;
                }

                //Defensive Driver Course Date

                if (!string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate))
                {
                    controlId = GetControlIdForTextBox("*Defensive Driver Course Date", x); //See if it exists by name
                    infoBox.Update(browser.SafehWnd(), "Setting Defensive Driver Course Date", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, driver.DefensiveDriverCourseDate, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                        return;
                }

                //Set Financial Responsibility Filing

                if (driver.SR22FR44 == "SR-22 Required" || driver.SR22FR44 == "FR-44 Required")
                {
                    // Hands-free runs show no prompts. Instead they add a note to aqMessages so
                    // the filing can be entered by hand.
                    if (handsFree)
                    {
                        aqMessages += "Financial Responsibility Filing not included. Must be added manually.";
                    }
                    else
                    {
                        // The "_Y" button of the filing group is clicked before the Date and
                        // Filing Number boxes are filled.
                        controlId = GetControlNameForRadioButton("*Financial Responsibility Filing", x * 2); //See if it exists by name
                        infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Filing", LogFileName, false);
                        if (browser.RadioButtonByIdClick(controlId + "_Y", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                            return;

                        var financialfilingDate = "";
                        // ShowDialog blocks until the user closes the form. TopMost and
                        // CenterParent keep the form in front of other windows. A non-blank entry
                        // goes through CF.GetNumbersOnly and then CF.FormatDate. A blank entry
                        // leaves the date empty, and the empty value is still written to the page.
                        using (var form = new FormFixEntry())
                        {
                            form.txtMessage.Text = "'" + driver.SR22FR44 + "' was entered in QR for " + driver.NameFirst + " " + driver.NameLast + ", Date is required.";
                            form.txtEntry.Text = "";
                            form.lblEntry.Text = "Financial Responsibility Filing Date (MM/dd/YYYY):";
                            form.TopMost = true;
                            form.StartPosition = FormStartPosition.CenterParent;
                            form.ShowDialog();
                            if (!string.IsNullOrWhiteSpace(form.txtEntry.Text))
                                financialfilingDate = CF.FormatDate(CF.GetNumbersOnly(form.txtEntry.Text));
                        }

                        controlId = GetControlIdForTextBox("*Date", x); //See if it exists by name
                        infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Filing Date", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(controlId, financialfilingDate, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                            return;

                        // Second prompt, for the filing number. Its entry is carried in the same
                        // variable and written to the Filing Number box below.
                        using (var form = new FormFixEntry())
                        {
                            form.txtMessage.Text = "'" + driver.SR22FR44 + "' was entered in QR for " + driver.NameFirst + " " + driver.NameLast + ", Filing Number is required.";
                            form.txtEntry.Text = "";
                            form.lblEntry.Text = "Financial Responsibility Filing Filing Number:";
                            form.TopMost = true;
                            form.StartPosition = FormStartPosition.CenterParent;
                            form.ShowDialog();
                            if (!string.IsNullOrWhiteSpace(form.txtEntry.Text))
                                financialfilingDate = form.txtEntry.Text;
                        }

                        controlId = GetControlIdForTextBox("*Filing Number", x); //See if it exists by name
                        infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Filing Number", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(controlId, financialfilingDate, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                            return;
                    }
                }

                //Good Student

                if (driver.GoodStudent)
                {
                    // Appending "_Y" selects the yes button of the A/B Average group for this
                    // driver.
                    controlId = GetControlNameForRadioButton("*A/B Average", x * 2); //See if it exists by name
                    controlId += "_Y";

                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName, false);
                        if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                            return;
                    }
                }

                //Away at School (>100Mi/No Car)
                if (driver.StudentOver100MilesAway)
                {
                    // The Away at School group's chosen button is the one whose id ends in "_1".
                    controlId = GetControlNameForRadioButton("*Away at School (>100Mi/No Car)", x * 2); //See if it exists by name
                    controlId += "_1";

                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Away At School", LogFileName, false);
                        if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                            return;
                    }
                }

                // Gives the page time to settle after the radio clicks above, before the
                // IntelliDrive group is searched by regular expression.
                CF.WaitUsingTicks(2);

                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
                controlId = GetControlNameForRadioButtonUseRegEx("IntelliDrive", x * 2); //See if it exists by name
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting IntelliDrive", LogFileName, false);
                    // The group id plus intellidriveProgramEnrollment names the enrollment button
                    // that gets clicked.
                    if (browser.RadioButtonByIdClick(controlId + intellidriveProgramEnrollment, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return;
                }

                #region Vehicle driven most often

                // vehicle becomes "Year MAKE MODEL" of the first auto whose PrimaryDriver contains
                // both the driver's first and last name. Example: Year 2018, Make "Honda", Model
                // "Civic" gives "2018 HONDA CIVIC". Contains matches substrings, so "Ann" also
                // matches "Anna".
                var vehicle = "";

                //First look for this driver name in the Primary driver column, they are the primary driver, otherwise, look for another option to use below

                for (var x1 = 0; x1 < autosList.Count; x1++)
                {
                    if (autosList[x1].PrimaryDriver.Contains(driver.NameFirst) && autosList[x1].PrimaryDriver.Contains(driver.NameLast))
                    {
                        vehicle = autosList[x1].Year + " " + autosList[x1].Make.ToUpper() + " " + autosList[x1].Model.ToUpper();
                        break;
                    }
                }

                // Chrome-only recovery for the page's partial-edit error on licence numbers. In
                // every cell after the label cell of the "License Number" row, the last character
                // is deleted and typed again, with short pauses, so the page sees an edit.
                var b = browser as AutomateChrome;
                if (b != null)
                {
                    //Check for error:A problem occurred. License Number can not be modified to prevent partial edit. Please re-enter the License Number to fix the discrepancy.}
                    if (b._driver.FindElements(By.Id("error_driver")).Count > 0)
                    {
                        var errorMessage = b._driver.FindElement(By.Id("error_driver"));
                        if (errorMessage.Text.Contains("Please re-enter the License Number, partial editing is not allowed."))
                        {
                            //find the driver license fields and reprint the data into it
                            infoBox.Update(browser.SafehWnd(), "Re-Entering License Numbers to fix partial editing error", LogFileName, false);
                            var DriverSelector = b._driver.FindElement(By.Id("driverdriversContainer"));
                            var tablediv = DriverSelector.FindElement(By.TagName("table"));
                            ReadOnlyCollection<IWebElement> Trs = tablediv.FindElements(By.TagName("tr"));
                            for (var i2 = 0; i2 < Trs.Count; i2++)
                            {
                                //if driver license tr then change the vals
                                ReadOnlyCollection<IWebElement> Tds = Trs[i2].FindElements(By.TagName("td"));
                                // Rows of the drivers table are told apart by the text of their
                                // first cell. The following cells hold one input per driver
                                // column.
                                if (Tds[0].Text.Contains("License Number"))
                                {
                                    for (var i3 = 1; i3 < Tds.Count; i3++)
                                    {
                                        //Selenium can not detect the change in the textbox without the carriage, remove this char then re-enter it to fix.
                                        var inputBox = Tds[i3].FindElement(By.TagName("input"));
                                        // The value is trimmed before its last character is taken.
                                        // Backspace is sent even when the trimmed value is empty,
                                        // but then nothing is typed back.
                                        if (inputBox.GetAttribute("value") != null)
                                        {
                                            var licNumberOrigVal = inputBox.GetAttribute("value").ToString().Trim();
                                            //remove 1 char
                                            inputBox.SendKeys(OpenQA.Selenium.Keys.Backspace);
                                            CF.WaitUsingTicks(0.5);
                                            //re-add it
                                            if (licNumberOrigVal.Length > 0)
                                                inputBox.SendKeys(licNumberOrigVal.Substring(licNumberOrigVal.Length - 1));
                                            CF.WaitUsingTicks(0.5);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //We only want each vehicle entered once, so if this vehicle already exists as a vehicle driven most often, don't set it again
                if (primaryVehiclesUsedList.Contains(vehicle))
                    vehicle = "";

                //If this driver was not the primary driver and there is more than one driver, check the vehicles
                if (driversList.Count > 1)
                {
                    // When there is more than one driver, the first call checks for a First Name
                    // box at index 1. If there is none, it clicks add-driver so the next driver's
                    // controls exist before UpdateDriver runs for x = 1.
                    if (x == 0)
                    {
                        controlId = GetControlIdForTextBox("*First Name", 1);
                        if (string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName, false);
                            browser.ButtonByIdClick("add-driver_drivers");
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // The primary-driver group is looked up only to confirm it exists, and then
                    // the vehicle options are read. A driver with no vehicle found by name takes
                    // the first option not already in primaryVehiclesUsedList.
                    controlId = GetControlNameForRadioButton("*Primary driver on any vehicle", x * 2); //See if it exists by name
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        controlId = GetControlIdForSelectList("*Vehicle driven most often", x); //See if it exists by name
                        var vehicles = browser.SelectListByIdGetAllSelectionsReturnList(controlId);

                        if (string.IsNullOrWhiteSpace(vehicle))
                        {
                            foreach (var v in vehicles)
                            {
                                if (!primaryVehiclesUsedList.Contains(v))
                                {
                                    vehicle = v;
                                    break;
                                }
                            }
                        }

                        controlId = GetControlNameForRadioButton("*Primary driver on any vehicle", x * 2); //See if it exists by name
                        // No unused vehicle is left, so the driver is marked occasional and the
                        // first option, vehicles[0], is picked by partial match whether or not it
                        // is taken already. Each control is changed only when it is visible and
                        // enabled.
                        if (string.IsNullOrWhiteSpace(vehicle))
                        {
                            controlId += "_OCCASIONAL";
                            if (browser.RadioButtonByIdIsVisible(controlId) && !browser.RadioButtonByIdIsDisabled(controlId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Primary Driver", LogFileName, false);
                                if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                                    return;
                            }

                            controlId = GetControlIdForSelectList("*Vehicle driven most often", x); //See if it exists by name
                            if (!string.IsNullOrEmpty(controlId) && browser.SelectListByIdIsVisible(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Driven most often", LogFileName, false);
                                if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, vehicles[0], new[] { "Highlight", "FireJQChg" }) == "NoPage")
                                    return;
                            }
                        }
                        else
                        {
                            // The driver is marked primary, and the vehicle is picked by partial
                            // match. It is then added to primaryVehiclesUsedList so later drivers
                            // skip it, and this happens even when the controls were hidden or
                            // disabled.
                            controlId += "_PRIMARY";
                            if (browser.RadioButtonByIdIsVisible(controlId) && !browser.RadioButtonByIdIsDisabled(controlId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Primary Driver", LogFileName, false);
                                if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                                    return;
                            }

                            controlId = GetControlIdForSelectList("*Vehicle driven most often", x); //See if it exists by name
                            if (!string.IsNullOrEmpty(controlId) && browser.SelectListByIdIsVisible(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Driven most often", LogFileName, false);
                                if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, vehicle, new[] { "Highlight", "FireJQChg" }) == "NoPage")
                                    return;
                            }

                            primaryVehiclesUsedList.Add(vehicle);
                        }
                    }
                }

                #endregion
            }
            else
            {
                //License State - This was outside the permit/license check before
                controlId = GetControlIdForSelectList("*License State", x); //See if it exists by name
                // Drivers who are not licensed get only the licence state, and only when its
                // select is found, using the same `state` fallback.
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    var licenseState = !string.IsNullOrWhiteSpace(driver.LicenseState) ? driver.LicenseState : state;
                    infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName, false);
                    if (browser.SelectListByIdSetByValue(controlId, licenseState, "Highlight", "FireJQChg") == "NoPage")
                        return;
                }
            }

            #endregion
        }
        /// <summary>
        /// Returns "" when a field helper reports "NoPage" and "NoPage" when the Continue click
        /// does. Otherwise it returns null after the active tab changes. yyy counts entered rows
        /// across all drivers and is the row index for every field lookup.
        /// </summary>
        private string ViolationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Violations Page", LogFileName, false);
            if (!ViolationsPageVisited)
            {
                // The flag is set before filling, so a later call skips straight to the Continue
                // or wait part and does not add rows again.
                ViolationsPageVisited = true;
                var yyy = 0;

                for (var x = 0; x < driversList.Count; x++)
                {
                    for (var x1 = 0; x1 < driversList[x].DriverViolationsList.Count; x1++)
                    {
                        if (!string.IsNullOrWhiteSpace(driversList[x].DriverViolationsList[x1].Violation))
                        {
                            var violation = "";
                            // A driver with exactly one violation and an SR-22 or FR-44
                            // requirement always gets this fixed entry, whatever the recorded
                            // violation is.
                            if (driversList[x].DriverViolationsList.Count == 1 && (driversList[x].SR22FR44 == "SR-22 Required" || driversList[x].SR22FR44 == "FR-44 Required"))
                                violation = "Major Violation*Point Accumulation or Conv Requiring FR Filing";
                            else
                                violation = GetDriverViolation(driversList[x].DriverViolationsList[x1].Violation);

                            if (!string.IsNullOrWhiteSpace(violation))
                            {
                                var incidentType = "";
                                var whichIncident = "";
                                // Mapped text has the form "type*incident". Example: "Major
                                // Violation*Point Accumulation or Conv Requiring FR Filing" gives
                                // incidentType "Major Violation" and whichIncident the rest. Any
                                // text without exactly one '*' leaves both blank.
                                var arrViolations = violation.Split('*');
                                if (arrViolations.Length == 2)
                                {
                                    incidentType = arrViolations[0];
                                    whichIncident = arrViolations[1];
                                }

                                // The first row already exists on the page, and each later row is
                                // created with the add button first.
                                if (yyy != 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName, false);
                                    if (browser.ButtonByClassClick("sm-add-entity", "Highlight", "UseRegEx") == "NoPage")
                                        return "";
                                }

                                // Every field is found by its data label and row yyy, and is
                                // skipped when it is not found or is disabled. Both incident and
                                // conviction date receive ViolationDate.
                                controlId = GetTextFieldIDByDataLabel("Incident Date", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.TextBoxByIdIsDisabled(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Incident Date", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(controlId, driversList[x].DriverViolationsList[x1].ViolationDate, "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                controlId = GetTextFieldIDByDataLabel("Conviction Date", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.TextBoxByIdIsDisabled(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Conviction Date", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(controlId, driversList[x].DriverViolationsList[x1].ViolationDate, "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                controlId = GetSelectListIDByDataLabel("Incident Type", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Incident Type", LogFileName, false);
                                    if (browser.SelectListByIdSetBySelection(controlId, incidentType, "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                controlId = GetSelectListIDByDataLabel("Incident", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Incident", LogFileName, false);
                                    if (browser.SelectListByIdSetBySelection(controlId, whichIncident, "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                controlId = GetTextFieldIDByDataLabel("Amount", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.TextBoxByIdIsDisabled(controlId))
                                {
                                    // Falls back from ClaimAmount to ClaimAmountPD and then to
                                    // ClaimAmountBI, taking the first non-blank one. The value
                                    // goes through CF.GetNumbersOnly before it is written.
                                    var amount = driversList[x].DriverViolationsList[x1].ClaimAmount;
                                    if (string.IsNullOrWhiteSpace(amount))
                                    {
                                        amount = driversList[x].DriverViolationsList[x1].ClaimAmountPD;
                                        if (string.IsNullOrWhiteSpace(amount))
                                            amount = driversList[x].DriverViolationsList[x1].ClaimAmountBI;
                                    }

                                    if (string.IsNullOrEmpty(controlId))
                                        controlId = GetControlIdForTextBoxByClass("col8", yyy); //See if it exists by class name
                                    infoBox.Update(browser.SafehWnd(), "Setting Claim Amount", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(controlId, CF.GetNumbersOnly(amount), "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                // The Driver option is matched by the upper-cased "FIRST LAST"
                                // name of the driver who owns the violation.
                                controlId = GetSelectListIDByDataLabel("Driver", yyy);
                                if (!string.IsNullOrEmpty(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Driver", LogFileName, false);
                                    if (browser.SelectListByIdSetBySelection(controlId, driversList[x].NameFirst.ToUpper() + " " + driversList[x].NameLast.ToUpper(), "Highlight", "FireJQChg") == "NoPage")
                                        return "";
                                }

                                // Incremented only for violations that mapped to text, so skipped
                                // entries do not add rows.
                                yyy++;
                            }
                        }
                    }
                }
            }

            // Hands-free runs click Continue themselves. Otherwise the status asks the user to
            // check the page and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Losses page complete. Clicked Continue Button", LogFileName, false);
                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Violations page complete. Verify Violations and Click Continue", LogFileName, true);
            }

            pageNavText = GetActiveTabText();
            // Checks once per wait while the active tab still reads a violations title, the URL
            // contains "travelers", and neither CancelQuoting nor NextSite is set. CheckForError
            // runs on every pass, and the method returns null whichever condition ends the loop.
            while ((pageNavText == "VIOLATIONS & LOSSES" || pageNavText == "VIOLATIONS") && browser.GETURL().Contains("travelers") && !CancelQuoting && !NextSite)
            {
                CF.WaitUsingTicks(1);
                CheckForError();
                pageNavText = GetActiveTabText();
            }

            return null;
        }
    }
}
