/*
 * Fills the carrier site's driver page, its violations and losses page, and its driver-assignment
 * page from the quote's drivers and autos lists. Each page method fills the page only on its first
 * call, which a per-page visited flag controls. It then clicks Continue in hands-free mode or asks
 * the user to verify, and polls until a marker element for that page is gone, calling
 * CheckForErrors on each tick. Helpers do the per-row work: FillDriverInfo fills one driver slot,
 * and FillVehicleUse and FillDriverAssignment fill one vehicle row. primaryDriversUsedList is
 * shared state: the assignment code appends each option text it selects so later passes can tell
 * which drivers are already placed.
 */
using CyviRix.Automation;
using OpenQA.Selenium.Interactions;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

namespace CyviRix
{
    public sealed partial class Site_AutoOwners_Auto : Automation.WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" when an add, next-drivers or Continue click reports
        /// "NoPage". Otherwise it returns an empty string once the page has gone or the cancel or
        /// next-site flag is set. A "NoPage" inside FillDriverInfo only ends that driver's fill and
        /// does not change this result.
        /// </summary>
        private string DriverPage()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName, false);
            // DriverPageVisited is set before filling starts, so a second call for the same page
            // skips straight to Continue and the wait loop instead of adding or retyping drivers.
            if (!DriverPageVisited)
            {
                DriverPageVisited = true;

                // Any exception in the loop is swallowed and ends the filling of the remaining
                // drivers, for example a date string too short for the fixed slicing in
                // FillDriverInfo. The method still goes on to Continue and the wait.
                try
                {
                    for (int x = 0; x < driversList.Count; x++)
                    {
                        // SR22FR44 becomes "Yes" if any driver's value contains "Require"; this
                        // loop never sets it to anything else.
                        if (!String.IsNullOrWhiteSpace(driversList[x].SR22FR44))
                            if (driversList[x].SR22FR44.Contains("Require"))
                                SR22FR44 = "Yes";

                        // For each driver after the first, an empty first-name box for index x
                        // means the slot is not on the page yet, so "add" is clicked. This check
                        // uses the raw index x, while FillDriverInfo addresses slots with x % 3.
                        if (x > 0 && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("driver" + x.ToString() + ".firstName")))
                        {
                            if (browser.ButtonByIdClick("add", new string[1] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                            // Drivers 3 and 6 start a new group of three slots, so the "Next
                            // Drivers >>" link is followed after adding them. For example, driver
                            // 4 is then filled into slot 1 of the second group.
                            if (x == 3 || x == 6)
                            {
                                if (browser.LinkByTextClick("Next Drivers >>", new string[1] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                CF.WaitUsingTicks(2); // initial testing found this was necessary
                            }
                        }
                        FillDriverInfo(x);
                        // The global cancel and next-site flags are checked after each driver, so
                        // a request from the user stops the fill between drivers rather than in
                        // the middle of one.
                        if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            // In hands-free mode Continue is clicked automatically; otherwise the status box asks
            // the user to check the entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByValueClick("Continue", new string[2] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Driver Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            // Polls once per tick until the driver0.licenseNumber box no longer exists, which
            // counts as the page having moved on. CheckForErrors runs on each tick, and either
            // global flag ends the wait early.
            while (browser.TextBoxByIdExists("driver0.licenseNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            return "";
        }

        /// <summary>
        /// Fills one driver's fields into slot y = x % 3 of the current page; for example, driver 5
        /// uses ids such as "driver2.firstName". Most fields are written only when the page value
        /// is empty or differs, so a second run leaves matching entries alone. The first setter
        /// that reports "NoPage" returns at once and leaves every later field unset.
        /// </summary>
        private void FillDriverInfo(int x)
        {
            int y = x % 3;

            string id = "driver" + y.ToString() + ".firstName";
            // Name parts are compared with the driver's values exactly, case included, and
            // rewritten on any mismatch.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.TextBoxByIdGetValue(id) != driversList[x].NameFirst)
            {
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, driversList[x].NameFirst, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            id = "driver" + y.ToString() + ".middleName";
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.TextBoxByIdGetValue(id) != driversList[x].NameMiddle)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, driversList[x].NameMiddle, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            id = "driver" + y.ToString() + ".lastName";
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.TextBoxByIdGetValue(id) != driversList[x].NameLast)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, driversList[x].NameLast, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            // The suffix step is skipped entirely when the driver has no suffix, so a value
            // already on the page is left as it is.
            if (!String.IsNullOrWhiteSpace(driversList[x].NameSuffix))
            {
                id = "driver" + y.ToString() + ".nameSuffix";
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.TextBoxByIdGetValue(id) != driversList[x].NameSuffix)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(id, driversList[x].NameSuffix, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
            }
            // DateOfBirth is sliced by fixed positions as MM/DD/YYYY, so "04/15/1980" gives "04",
            // "15" and "1980". Only the month is compared; the day and year are written along with
            // it. Nothing is written when the month box is disabled.
            id = "driver" + y.ToString() + ".dateOfBirthMonth";
            if (!browser.TextBoxByIdIsDisabled(id) && !String.IsNullOrWhiteSpace(driversList[x].DateOfBirth)
                && (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.TextBoxByIdGetValue(id) != driversList[x].DateOfBirth.Substring(0, 2)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, driversList[x].DateOfBirth.Substring(0, 2), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
                id = "driver" + y.ToString() + ".dateOfBirthDay";
                if (browser.TextBoxByIdSetValue(id, driversList[x].DateOfBirth.Substring(3, 2), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
                id = "driver" + y.ToString() + ".dateOfBirthYear";
                if (browser.TextBoxByIdSetValue(id, driversList[x].DateOfBirth.Substring(6, 4), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
            }

            // The social security number is written only when a stored value exists and the first
            // box is still empty. It is decrypted, reduced to digits and split 3-2-4 only if
            // exactly nine digits remain, so "123-45-6789" becomes "123", "45" and "6789". Any
            // other length leaves all three boxes untouched.
            id = "driver" + y.ToString() + ".ssn1";
            if (!string.IsNullOrWhiteSpace(driversList[x].SSN) && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)))
            {
                string numberOnly = CF.GetNumbersOnly(Encryption.DecryptIt(driversList[x].SSN));
                if (numberOnly.Length == 9)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(id, numberOnly.Substring(0, 3), new string[4] { "Highlight", "NoRegEx", "Blur", "Password" }) == "NoPage") return;
                    id = "driver" + y.ToString() + ".ssn2";
                    if (browser.TextBoxByIdSetValue(id, numberOnly.Substring(3, 2), new string[4] { "Highlight", "NoRegEx", "Blur", "Password" }) == "NoPage") return;
                    id = "driver" + y.ToString() + ".ssn3";
                    if (browser.TextBoxByIdSetValue(id, numberOnly.Substring(5, 4), new string[4] { "Highlight", "NoRegEx", "Blur", "Password" }) == "NoPage") return;
                }
            }

            // Gender and marital status are compared through the select's current selection and
            // set only when the driver has a value.
            id = "driver" + y.ToString() + ".gender";
            if (!string.IsNullOrWhiteSpace(driversList[x].Gender) && (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.SelectListByIdGetSelection(id) != driversList[x].Gender))
            {
                var gender = !string.IsNullOrWhiteSpace(driversList[x].Gender) ? driversList[x].Gender : "Male";
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, driversList[x].Gender, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }

            id = "driver" + y.ToString() + ".maritalStatus";
            if (!string.IsNullOrWhiteSpace(driversList[x].MaritalStatus) && (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)) || browser.SelectListByIdGetSelection(id) != driversList[x].MaritalStatus))
            {
                var marital = !string.IsNullOrWhiteSpace(driversList[x].MaritalStatus) ? driversList[x].MaritalStatus : "Single";
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, driversList[x].MaritalStatus, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            // The first driver is always entered as the named insured, and each other driver goes
            // through GetRelationship. The field is set only while it is still empty.
            String relationship = "";
            if (x == 0)
                relationship = "Self/Named Insured";
            else
                relationship = GetRelationship(driversList[x].Relationship);
            id = "driver" + y.ToString() + ".relationshipToInsured";
            if (!string.IsNullOrWhiteSpace(relationship) && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(id)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Relationship", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, relationship, new string[4] { "Highlight", "NoRegEx", "DispatchChange", "DispatchBlur" }) == "NoPage") return;
            }
            // wait for industry list to get populated
            CF.WaitUsingTicks(1);
            // When Occupation is empty, no industry is chosen and industry stays "". That is
            // neither "Retired" nor "Homemaker", so the occupation fields below are still filled.
            string industry = "";
            id = "driver" + y.ToString() + ".industry";
            if (!string.IsNullOrWhiteSpace(driversList[x].Occupation))
            {
                industry = GetIndustry(driversList[x].Occupation);
                infoBox.Update(browser.SafehWnd(), "Setting Industry", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, industry, new string[4] { "Highlight", "NoRegEx", "DispatchChange", "DispatchBlur" }) == "NoPage") return;
            }
            // wait for occupation list to get populated
            CF.WaitUsingTicks(1);
            // The occupation, other-occupation text and employer city are skipped only for the
            // "Retired" and "Homemaker" industries.
            if (industry != "Retired" && industry != "Homemaker")
            {
                id = "driver" + y.ToString() + ".occupation";
                string occupation = GetOccupation(driversList[x].OccupationTitle);
                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, occupation, new string[4] { "Highlight", "NoRegEx", "DispatchChange", "DispatchBlur" }) == "NoPage") return;
                // If the occupation from GetOccupation did not leave a selected value, "Other" is
                // selected instead.
                if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelectionValue(id)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, "Other", new string[4] { "Highlight", "NoRegEx", "DispatchChange", "DispatchBlur" }) == "NoPage") return;
                }
                // The other-occupation text falls back to "Other" when the driver has no title,
                // and the employer city always comes from the client's city.
                var otherOccupation = !string.IsNullOrWhiteSpace(driversList[x].OccupationTitle) ? driversList[x].OccupationTitle : "Other";
                id = "driver" + y.ToString() + ".otherOccupation";
                infoBox.Update(browser.SafehWnd(), "Setting Other Occupation", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, otherOccupation, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;

                id = "driver" + y.ToString() + ".cityOfEmployer";
                infoBox.Update(browser.SafehWnd(), "Setting City of Employer", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, client.City, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
            }

            // The license state is set only when that select is present on the page.
            id = "driver" + y.ToString() + ".licenseState";
            if (!string.IsNullOrWhiteSpace(driversList[x].LicenseState) && browser.SelectListByIdExists(id, new string[2] { LogFileName, "NoRegEx" }))
            {
                infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, driversList[x].LicenseState, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
            }
            // The license number is decrypted and stripped of dashes before entry, so
            // "A12-345-678" becomes "A12345678". A disabled box is left alone.
            id = "driver" + y.ToString() + ".licenseNumber";
            if (!browser.TextBoxByIdIsDisabled(id) && !string.IsNullOrWhiteSpace(driversList[x].LicenseNumber))
            {
                string license = Encryption.DecryptIt(driversList[x].LicenseNumber);
                license = license.Replace("-", "");
                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName, false);
                if (browser.TextBoxByIdSetValue(id, license, new string[4] { "Highlight", "NoRegEx", "Blur", "Password" }) == "NoPage") return;
            }

            // Good student is always checked: the boolean maps to "Yes" or "No", and the select
            // changes only when its selection differs.
            string goodStudent = driversList[x].GoodStudent ? "Yes" : "No";
            id = "driver" + y.ToString() + ".goodStudentDiscount";
            if (browser.SelectListByIdGetSelection(id) != goodStudent)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, goodStudent, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }

            // The course date uses the same fixed MM/DD/YYYY slicing as the birth date and is
            // entered whenever it is present, without comparing it to the page.
            if (!string.IsNullOrWhiteSpace(driversList[x].DefensiveDriverCourseDate))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Defensive Driver Course Date", LogFileName, false);
                id = "driver" + y.ToString() + ".defensiveDriverMonth";
                if (browser.TextBoxByIdSetValue(id, driversList[x].DefensiveDriverCourseDate.Substring(0, 2), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
                id = "driver" + y.ToString() + ".defensiveDriverDay";
                if (browser.TextBoxByIdSetValue(id, driversList[x].DefensiveDriverCourseDate.Substring(3, 2), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
                id = "driver" + y.ToString() + ".defensiveDriverYear";
                if (browser.TextBoxByIdSetValue(id, driversList[x].DefensiveDriverCourseDate.Substring(6, 4), new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return;
            }
        }

        /// <summary>
        /// Enters each driver's violations once and splits them between the loss section and the
        /// violation section by the code from GetDriverViolation. On "NoPage" it returns "Closed
        /// Unexpectedly" in most steps. It returns an empty string for the violation indicator,
        /// driver, code and Add / Update steps.
        /// </summary>
        private string ViolationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName, false);
            if (!ViolationsPageVisited)
            {
                ViolationsPageVisited = true;

                for (int x = 0; x < driversList.Count; x++)
                {
                    for (int y = 0; y < driversList[x].DriverViolationsList.Count; y++)
                    {
                        if (!string.IsNullOrWhiteSpace(driversList[x].DriverViolationsList[y].Violation))
                        {
                            // The driver name is matched partially against the driver dropdown in
                            // whichever section the entry goes to.
                            string driverName = CF.FirstLetterUpperCase(driversList[x].NameFirst) + " " + CF.FirstLetterUpperCase(driversList[x].NameLast);
                            // GetDriverViolation maps the free-text violation to a site code, and
                            // an empty result skips the violation.
                            var code = GetDriverViolation(driversList[x].DriverViolationsList[y].Violation);
                            if (!string.IsNullOrWhiteSpace(code))
                            {
                                // A "LOSS" code is entered only if GetYearsDifferenceFromDate
                                // gives at most 3 years for its date. Every other code uses the
                                // 5-year limit below.
                                if (code == "LOSS")
                                {
                                    if (CF.GetYearsDifferenceFromDate(driversList[x].DriverViolationsList[y].ViolationDate, false, false) <= 3)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Losses", LogFileName, false);
                                        // The indicator is set to "Yes" and a tick passes before
                                        // the driver select in that section is used.
                                        if (browser.SelectListByIdSetBySelection("priorLossesInd", "Yes", new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Setting Driver Name", LogFileName, false);
                                        if (browser.SelectListByIdSetBySelectionPartialMatch("lossDriver", driverName, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";

                                        // The date is split on '/' and entered only when it has
                                        // exactly three parts. So "4/5/2021" gives "4", "5" and
                                        // "2021", and a date without slashes leaves the date boxes
                                        // empty.
                                        string[] violationDate = driversList[x].DriverViolationsList[y].ViolationDate.Split('/');
                                        if (violationDate.Length == 3)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Date of Loss", LogFileName, false);
                                            if (browser.TextBoxByIdSetValue("lossMonth", violationDate[0], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                            if (browser.TextBoxByIdSetValue("lossDay", violationDate[1], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                            if (browser.TextBoxByIdSetValue("lossYear", violationDate[2], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                        }

                                        // The claim amount keeps only its digits, and a result of
                                        // "0" is entered as "1", so "$0" becomes "1".
                                        string lossAmount = CF.GetNumbersOnly(driversList[x].DriverViolationsList[y].ClaimAmount);
                                        if (lossAmount == "0")
                                            lossAmount = "1";
                                        infoBox.Update(browser.SafehWnd(), "Setting Loss Amount", LogFileName, false);
                                        if (browser.TextBoxByIdSetValue("compPaid", lossAmount, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                        // At fault is "Yes" only for the exact violation text
                                        // "Accident - At Fault". Any other loss, including text
                                        // with different casing, is entered as "No".
                                        string atFault = "";
                                        if (driversList[x].DriverViolationsList[y].Violation == "Accident - At Fault")
                                            atFault = "Yes";
                                        else
                                            atFault = "No";
                                        if (!string.IsNullOrWhiteSpace(atFault))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting At Fault", LogFileName, false);
                                            if (browser.SelectListByIdSetBySelection("atFault", atFault, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                        }

                                        infoBox.Update(browser.SafehWnd(), "Setting Loss Description", LogFileName, false);
                                        // The raw violation text serves as the loss description.
                                        if (browser.TextBoxByIdSetValue("lossDescription", driversList[x].DriverViolationsList[y].Violation, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";

                                        infoBox.Update(browser.SafehWnd(), "Clicked Add / Update", LogFileName, false);
                                        // Index 0 clicks the first "Add / Update" button, used for
                                        // losses; the violation section below uses index 1.
                                        if (browser.ButtonByValueAndByIndexClick("Add / Update", 0, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                                    }
                                }
                                else
                                    if (!string.IsNullOrWhiteSpace(code))
                                {
                                    if (CF.GetYearsDifferenceFromDate(driversList[x].DriverViolationsList[y].ViolationDate, false, false) <= 5)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Violations", LogFileName, false);
                                        // Each qualifying violation goes through its own pass of
                                        // indicator, driver, code and date fields, ending with the
                                        // second Add / Update button, so several violations are
                                        // added one after another.
                                        if (browser.SelectListByIdSetBySelection("violationsInd", "Yes", new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "";
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Setting Driver Name", LogFileName, false);
                                        if (browser.SelectListByIdSetBySelectionPartialMatch("violationName", driverName, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "";

                                        infoBox.Update(browser.SafehWnd(), "Setting Violation Descriptions", LogFileName, false);
                                        if (browser.SelectListByIdSetBySelection("violationCode", code, new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "";

                                        string[] violationDate = driversList[x].DriverViolationsList[y].ViolationDate.Split('/');
                                        if (violationDate.Length == 3)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Date of Violation", LogFileName, false);
                                            if (browser.TextBoxByIdSetValue("convictionMonth", violationDate[0], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                            if (browser.TextBoxByIdSetValue("convictionDay", violationDate[1], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                            if (browser.TextBoxByIdSetValue("convictionYear", violationDate[2], new string[3] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return "Closed Unexpectedly";
                                        }

                                        infoBox.Update(browser.SafehWnd(), "Clicked Add / Update", LogFileName, false);
                                        if (browser.ButtonByValueAndByIndexClick("Add / Update", 1, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return "";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByValueClick("Continue", new string[2] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Violations and Click Continue", LogFileName, true);
            // The wait ends when the priorLossesInd select is gone or either global flag is set.
            while (browser.SelectListByIdExists("priorLossesInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            return "";
        }

        /// <summary>
        /// On the first visit it runs three passes. First it sets vehicle use and the principal
        /// driver for each vehicle. Then it fills occasional-driver slots for drivers not yet used,
        /// and last it picks a driver for any principal select still empty. primaryDriversUsedList
        /// carries the chosen option texts from one pass to the next.
        /// </summary>
        private string DriverAssignmentPage()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Assignment Page", LogFileName, false);
            if (!DriverAssignmentPageVisited)
            {
                DriverAssignmentPageVisited = true;

                for (int x = 0; x < autosList.Count; x++)
                {
                    FillVehicleUse(x);
                }

                // A vehicle counts as assigned when its PrimaryDriver equals some driver's name in
                // upper case. That name is "First M Last" with a middle initial, or "First Last"
                // without one. Double spaces are replaced in one pass, so "John  Smith" becomes
                // "John Smith".
                for (int x = 0; x < autosList.Count; x++)
                {
                    bool driverAssignedToVehicle = false;

                    if (!string.IsNullOrWhiteSpace(autosList[x].PrimaryDriver))
                    {
                        foreach (Driver dvr in driversList)
                        {
                            string driverName = "";

                            if (!string.IsNullOrWhiteSpace(dvr.NameMiddle))
                            {
                                driverName = dvr.NameFirst + " " + dvr.NameMiddle.Substring(0, 1) + " " + dvr.NameLast;
                            }
                            else
                            {
                                driverName = dvr.NameFirst.Trim() + " " + dvr.NameLast.Trim();
                            }

                            if (driverName.ToUpper() == autosList[x].PrimaryDriver.ToUpper().Replace("  ", " ").Trim())
                            {
                                driverAssignedToVehicle = true;
                            }
                        }
                    }
                    FillDriverAssignment(x, driverAssignedToVehicle);
                }

                // The occasional slots are tried only while fewer option texts are recorded than
                // there are drivers.
                if (primaryDriversUsedList.Count < driversList.Count)
                {
                    foreach (Driver dv in driversList)
                    {
                        bool isUsedInAssignment = false;
                        // A driver counts as used when any recorded text contains both the first
                        // and last name as substrings, ignoring case.
                        foreach (string u in primaryDriversUsedList)
                        {
                            if (u.ToUpper().Contains(dv.NameFirst.ToUpper()) && u.ToUpper().Contains(dv.NameLast.ToUpper()))
                            {
                                isUsedInAssignment = true;
                            }
                        }

                        if (!isUsedInAssignment)
                        {
                            // An unused driver goes into the first vehicle whose occasional select
                            // is displayed and empty, and the break below stops after one
                            // placement. The id appends the vehicle index to
                            // "occasionalDriverNumber1", so vehicle 0 gives
                            // "occasionalDriverNumber10".
                            for (int x = 0; x < autosList.Count; x++)
                            {
                                var elementsID = "occasionalDriverNumber1" + x.ToString();
                                try
                                {
                                    // This pass needs element lookups from the Chrome automation
                                    // class. With any other browser type the cast yields null, and
                                    // no occasional driver is set. Exceptions at each level are
                                    // swallowed, so a missing element just skips that vehicle.
                                    var chromeBrowser = browser as Automation.AutomateChrome;
                                    if (chromeBrowser != null)
                                    {
                                        try
                                        {
                                            var spareElem = chromeBrowser.FindElementById("select", elementsID);
                                            if (spareElem.Displayed && String.IsNullOrWhiteSpace(chromeBrowser.SelectListByIdGetSelection(elementsID)))
                                            {
                                                try
                                                {
                                                    List<string> odl = browser.SelectListByIdGetAllSelectionsReturnList(elementsID);
                                                    string driverName = "";

                                                    if (!string.IsNullOrWhiteSpace(dv.NameMiddle))
                                                    {
                                                        driverName = dv.NameFirst + " " + dv.NameMiddle.Substring(0, 1) + " " + dv.NameLast;
                                                    }
                                                    else
                                                    {
                                                        driverName = dv.NameFirst.Trim() + " " + dv.NameLast.Trim();
                                                    }
                                                    // The age comes from GetYearsDifferenceFromDate on
                                                    // the birth date, as in the option texts built in
                                                    // FillDriverAssignment.
                                                    int age = CF.GetYearsDifferenceFromDate(dv.DateOfBirth, false, false);
                                                    // Option texts have the form " Name - Age N " with a
                                                    // space at each end. If the middle-initial form is
                                                    // not among the options, the first-and-last form is
                                                    // used, so " John Q Smith - Age 40 " falls back to "
                                                    // John Smith - Age 40 ".
                                                    string driverChosen = " " + driverName + " - Age " + age + " ";
                                                    if (!odl.Contains(driverChosen) && !string.IsNullOrWhiteSpace(dv.NameMiddle))
                                                        driverChosen = " " + dv.NameFirst.Trim() + " " + dv.NameLast.Trim() + " - Age " + age + " ";

                                                    // The text is recorded before the selection is made,
                                                    // so it counts as used even if setting it fails.
                                                    primaryDriversUsedList.Add(driverChosen);
                                                    if (browser.SelectListByNameSetBySelection(elementsID, driverChosen, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return "";
                                                    break;
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                        }
                        // The driver loop stops once as many texts are recorded as there are
                        // drivers.
                        if (primaryDriversUsedList.Count == driversList.Count)
                            break;
                    }
                }
                // Any principal driver select that is still empty gets its second option. With
                // fewer than two options, an empty string is passed to the setter.
                for (int x = 0; x < autosList.Count; x++)
                {
                    string elID = "principalDriverNumber" + x.ToString();
                    if (browser.SelectListByIdExists(elID) && String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(elID)))
                    {
                        try
                        {
                            string selectedDriverName = "";
                            List<string> opdl = browser.SelectListByIdGetAllSelectionsReturnList(elID);
                            if (opdl.Count > 1)
                            {
                                selectedDriverName = opdl[1];
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting missing primary drivers.", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection(elID, selectedDriverName, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return "";
                        }
                        catch { }
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByValueClick("Continue", new string[2] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Driver Assignment Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            // Waits while the vehicleUse0 select or the no-vehicles message is shown. In
            // hands-free mode, Continue is clicked again each time the "Please verify if driver
            // should be rated" message is seen.
            while ((browser.SelectListByNameExists("vehicleUse0") || browser.ElementByTextExists("No vehicles found needing driver assignment"))
                                                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                if (handsFree && browser.ElementByTextExists("Please verify if driver should be rated", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                    if (browser.ButtonByValueClick("Continue", new string[2] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            return "";
        }

        /// <summary>
        /// Selects the use that GetUseType derives from the vehicle's use type and one-way miles,
        /// addressing elements by name with the vehicle index, such as "vehicleUse0". For commute
        /// use, the mileage box gets MilesOneWay, or "12000" when that is empty.
        /// </summary>
        private void FillVehicleUse(int x)
        {
            string vehicleUse = "";
            vehicleUse = GetUseType(autosList[x].UseType, autosList[x].MilesOneWay);
            string id = "vehicleUse" + x.ToString();
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Use", LogFileName, false);
            if (browser.SelectListByNameSetBySelection(id, vehicleUse, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            if (vehicleUse.Contains("Commute to Work/School"))
            {
                string miles = !string.IsNullOrWhiteSpace(autosList[x].MilesOneWay) ? autosList[x].MilesOneWay : "12000";
                id = "milesDriven" + x.ToString();
                infoBox.Update(browser.SafehWnd(), "Setting Miles to Work/School", LogFileName, false);
                if (browser.TextBoxByNameSetValue(id, miles, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
        }

        /// <summary>
        /// Chooses the principal driver for vehicle x. When a driver matched, the option text is
        /// built from the vehicle's PrimaryDriver. Otherwise an empty select is filled
        /// automatically in hands-free mode or through a user dialog. Each choice is appended to
        /// primaryDriversUsedList before it is selected.
        /// </summary>
        private void FillDriverAssignment(int x, bool driverAssignedToVehicle)
        {
            string driverChosen = "";

            string elementID = "principalDriverNumber" + x.ToString();
            if (driverAssignedToVehicle)
            {
                foreach (Driver dvr in driversList)
                {
                    try
                    {
                        // The option list is read again for each driver, and any exception skips
                        // that driver.
                        List<string> odl = browser.SelectListByIdGetAllSelectionsReturnList(elementID);
                        string driverName = "";

                        if (!string.IsNullOrWhiteSpace(dvr.NameMiddle))
                        {
                            driverName = dvr.NameFirst + " " + dvr.NameMiddle.Substring(0, 1) + " " + dvr.NameLast;
                        }
                        else
                        {
                            driverName = dvr.NameFirst.Trim() + " " + dvr.NameLast.Trim();
                        }

                        if (driverName.ToUpper() == autosList[x].PrimaryDriver.ToUpper().Replace("  ", " ").Trim())
                        {
                            int age = CF.GetYearsDifferenceFromDate(dvr.DateOfBirth, false, false);
                            // The suffix is cut to at most four characters; an exception here is
                            // caught and the driver is skipped.
                            string suffix = !string.IsNullOrWhiteSpace(dvr.NameSuffix) ? " " + dvr.NameSuffix.Substring(0, Math.Min(4, dvr.NameSuffix.Length)) : "";
                            // The text follows the " Name - Age N " option format; for example,
                            // "John Q Smith" at age 40 with no suffix gives " " +
                            // FirstLetterUpperCase("John Q Smith") + " - Age 40 ". If that is not
                            // an option and the driver has a middle name, each " Q " is cut to a
                            // single space.
                            driverChosen = " " + CF.FirstLetterUpperCase(autosList[x].PrimaryDriver.Trim())+ suffix +" - Age " + age + " ";
                            if (!odl.Contains(driverChosen) && !string.IsNullOrWhiteSpace(dvr.NameMiddle))
                                driverChosen = driverChosen.Replace(" " + dvr.NameMiddle.Substring(0, 1) + " ", " ");
                            primaryDriversUsedList.Add(driverChosen);
                            if (browser.SelectListByNameSetBySelection(elementID, driverChosen, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
                            // The first matching driver ends the search.
                            break;
                        }
                    }
                    catch { }
                }
            }
            else
            {
                // Without a matched driver, the select is left alone if it already has a
                // selection.
                if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(elementID)))
                {
                    List<string> odl = browser.SelectListByIdGetAllSelectionsReturnList(elementID);
                    if (handsFree)
                    {
                        // In hands-free mode, the first option not yet recorded is taken. If it
                        // contains the name of any vehicle's PrimaryDriver, the method returns and
                        // leaves the select empty.
                        foreach (string od in odl)
                        {
                            if (!primaryDriversUsedList.Contains(od))
                            {
                                foreach (Auto a in autosList)
                                {
                                    if (!String.IsNullOrWhiteSpace(a.PrimaryDriver))
                                    {
                                        // A two-word PrimaryDriver is compared as both words, and
                                        // a three-word one as its first and third, so "John Q
                                        // Smith" becomes "JOHN SMITH". With any other word count
                                        // apf stays empty, and every string contains the empty
                                        // string, so the method returns.
                                        string[] ap = a.PrimaryDriver.Split(' ');
                                        string apf = "";
                                        if (ap.Length == 2)
                                        { apf = (ap[0] + " " + ap[1]).ToUpper(); }
                                        else
                                        if (ap.Length == 3)
                                        {
                                            apf = (ap[0] + " " + ap[2]).ToUpper();
                                        }

                                        if (od.ToUpper().Contains(apf))
                                        {
                                            return;
                                        }
                                    }
                                }

                                driverChosen = od;
                                break;
                            }

                            // When an option is already recorded, driverChosen becomes the first
                            // option if the used list is as long as the drivers list, and that
                            // option otherwise. The loop breaks early once driverChosen holds an
                            // unrecorded value, and whatever value remains after the loop is
                            // selected.
                            if (!String.IsNullOrWhiteSpace(driverChosen) && !primaryDriversUsedList.Contains(driverChosen))
                            {
                                break;
                            }

                            if (primaryDriversUsedList.Count() == driversList.Count())
                            {
                                driverChosen = odl[0];
                            }
                            else
                            {
                                driverChosen = od;
                            }
                        }
                    }
                    else
                    {
                        // Interactively, a topmost combo-box dialog placed at the coordinates from
                        // SetCoordinates lists the options and blocks until it closes. The box's
                        // text, trimmed, becomes the choice.
                        infoBox.Update(browser.SafehWnd(), "Select Primary Driver for " + autosList[x].Model, LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Primary Driver for Vehicle " + autosList[x].Model;
                        CB.cboComboBox.DataSource = odl;
                        CB.lblEntry.Text = "Primary Driver";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        driverChosen = CB.cboComboBox.Text.Trim();
                        CB = null;
                    }
                    // Whatever was chosen, including an empty string, is recorded and then
                    // selected by name.
                    primaryDriversUsedList.Add(driverChosen);
                    if (browser.SelectListByNameSetBySelection(elementID, driverChosen, new string[2] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
            }
        }
    }
}
