/*
 * Fills in the household and driver page of an online auto quote from the client's stored data,
 * driving a browser wrapper through named form fields and logging each step to infoBox.
 * HouseHoldDriverPage works in one pass. It may first match drivers already listed on the page,
 * clicks continue and sets the effective date. It then adds and fills each entry of driversList,
 * fills the residence, contact and prior insurance fields, and ends with the credit report
 * selects. It reads shared class state such as driversList, effectiveDateSplit,
 * expirationDateSplit, handsFree and the prior insurance values, and sets
 * HouseHoldDriverPageVisited so that a repeat call skips the filling.
 */
using CyviRix.Automation;
using System;
using System.Windows.Forms;
using System.IO;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any browser call answers "NoPage", and
        /// otherwise returns an empty string once the page has moved on or quoting has been
        /// stopped. A repeat call on an already visited page goes straight to the final continue
        /// and wait steps.
        /// </summary>
        private string HouseHoldDriverPage()
        {
            infoBox.Update(browser.SafehWnd(), "Starting Household Driver Page...", LogFileName);
            // The flag is set at the start of the try rather than at the end. A call that fails
            // partway is therefore still counted as visited, and the fields are not filled a
            // second time.
            if (!HouseHoldDriverPageVisited)
            {
                try
                {
                    HouseHoldDriverPageVisited = true;
                    // The three arrays have one slot per pre-listed driver row, for up to four
                    // rows. driverName and driverDOB hold the displayed name and birth year per
                    // row. driverInfo holds the driversList index matched to each row.
                    string[] driverName = new string[4];
                    string[] driverDOB = new string[4];
                    // Entries never assigned stay 0 and later count as a match for driversList[0].
                    // With every entry left at 0, only the driver at index 0 is treated as already
                    // present, and every other driver is added through the add-driver button.
                    int[] driverInfo = new int[4];

                    // A relationship select on row 1 is taken as the sign that the page already
                    // lists drivers that must be confirmed before the main form becomes usable.
                    if (browser.SelectListByNameExists("aeqDriverInfo[1].relationshipToPrimary"))
                    {
                        DateTime startTime;
                        for (int i = 0; i < 4; i++)
                        {
                            // Rows with no name are skipped. A row counts as matched when its
                            // stored year equals the birth year of a list entry and its first word
                            // equals that entry's upper-cased first name.
                            if (!string.IsNullOrWhiteSpace(driverName[i]))
                            {
                                try
                                {
                                    for (int x = 0; x < driversList.Count; x++)
                                    {
                                        string nYear = CF.GetYearFromDate(driversList[x].DateOfBirth).ToString();
                                        string[] driverNames = driverName[i].Split(' ');
                                        if (driverDOB[i] == nYear && driverNames[0] == driversList[x].NameFirst.ToUpper())
                                        {
                                            // Recording x in driverInfo[i] marks driversList[x] as
                                            // already on the page, so the add-driver loop below
                                            // does not add it again.
                                            driverInfo[i] = x;
                                            // Index 0 is matched and recorded but left unchanged
                                            // on the page. Only other matched drivers get their
                                            // checkbox ticked and their relationship set from the
                                            // stored value.
                                            if (x != 0)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Driver Match Found - Checked Box", LogFileName);
                                                if (browser.CheckBoxByNameCheck("aeqDriverInfo[" + i.ToString() + "].selectedAeqDriver", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                                    return "Closed Unexpectedly";
                                                infoBox.Update(browser.SafehWnd(), "Setting Relationship", LogFileName);
                                                string relationship = GetRelationship(driversList[x].Relationship);
                                                if (browser.SelectListByNameSetBySelection("aeqDriverInfo[" + i.ToString() + "].relationshipToPrimary", relationship, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                                                    return "Closed Unexpectedly";
                                                CF.WaitUsingTicks(1);
                                            }
                                            // Stops at the first list entry that matches, so one
                                            // row is tied to at most one driver.
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    // An exception in a row, such as a list entry with no first
                                    // name, abandons that row only and moves on to the next one.
                                    continue;
                                }
                            }
                        }
                        CF.WaitUsingTicks(2);
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                        startTime = DateTime.Now;
                        // Polls until the effective month box exists and is enabled, or until
                        // CF.ElapsedTime reports 20, then carries on regardless.
                        while ((!browser.TextBoxByIdExists("effDateMM", new string[] { "NoRegEx" }) || browser.TextBoxByIdIsDisabled("effDateMM")) && CF.ElapsedTime(startTime) < 20)
                            CF.WaitUsingTicks(1);
                    }
                    // Runs whether or not the pre-listed block above ran. A continue button still
                    // showing at this point is clicked so that the main form can be reached.
                    if (browser.ButtonByIdExists("continue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // effectiveDateSplit is read as month, day and year in that order. For
                    // example, 06/01/2025 split on its slashes fills effDateMM with 06, effDateDD
                    // with 01 and effDateYYYY with 2025. The fields are typed key by key so that
                    // the page's own input handling runs.
                    if (effectiveDateSplit.Length >= 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                        try
                        {
                            if (browser.TextBoxByIdTypeUsingKeyboard("effDateMM", effectiveDateSplit[0], 0.1, new string[] { "Highlight", "Blur" }) == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdTypeUsingKeyboard("effDateDD", effectiveDateSplit[1], 0.1, new string[] { "Highlight", "Blur" }) == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdTypeUsingKeyboard("effDateYYYY", effectiveDateSplit[2], 0.1, new string[] { "Highlight", "Blur" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        catch { }
                    }
                    // Add Additional Drivers
                    for (int i = 0; i < driversList.Count; i++)
                    {
                        bool additionalDriver = true;
                        // A driver is added only when no driverInfo slot holds its index. Index 0
                        // always finds a slot while any slot is still 0.
                        for (int x = 0; x < driverInfo.Length; x++)
                        {
                            if (driverInfo[x] == i)
                            {
                                additionalDriver = false;
                                break;
                            }
                        }
                        if (additionalDriver)
                        {
                            // NoWait returns right after the click. The loop that follows polls
                            // until a first name box indexed by this driver's list position
                            // appears, or until the elapsed time reaches 20.
                            if (browser.ButtonByIdClick("btn:addDriver", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage")
                                return "Closed Unexpectedly";
                            DateTime startTime = DateTime.Now;
                            while (!browser.TextBoxByNameExists("driverInfo[" + i.ToString() + "].firstName", new string[] { "NoRegEx" }) && CF.ElapsedTime(startTime) < 20)
                                CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                            if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].firstName", driversList[i].NameFirst, new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";

                            // The whitespace check guarantees at least one character, so
                            // Substring(0, 1) can always take the middle initial.
                            if (!string.IsNullOrWhiteSpace(driversList[i].NameMiddle))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].middleInitial", driversList[i].NameMiddle.Substring(0, 1), new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                            if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].lastName", driversList[i].NameLast, new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Setting Relationship", LogFileName);
                            string relationship = GetRelationship(driversList[i].Relationship);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].relationshipToPrimary", relationship, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                        // Gender, marital status, date of birth and the fields after them are set
                        // for every driver, including ones matched earlier. Only the name and
                        // relationship fields are limited to added drivers.
                        if (!string.IsNullOrWhiteSpace(driversList[i].Gender))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].gender", driversList[i].Gender, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                        string maritalStatus = GetMaritalStatus(driversList[i].MaritalStatus);
                        if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].maritalStatus", maritalStatus, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (!string.IsNullOrWhiteSpace(driversList[i].DateOfBirth))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Primary Drivers Date Of Birth", LogFileName);
                            // The date of birth is expected as month/day/year. For example,
                            // 04/15/1985 fills dobMM with 04, dobDD with 15 and dobYYYY with 1985,
                            // and a value with fewer than three parts leaves all three boxes
                            // untouched.
                            string[] dobSplit = driversList[i].DateOfBirth.Split('/');
                            if (dobSplit.Length >= 3)
                            {
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].dobMM", dobSplit[0], new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].dobDD", dobSplit[1], new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].dobYYYY", dobSplit[2], new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                        // A blank age first licensed falls back to 16 so the required field is
                        // never left empty.
                        string ageFirstLicensed = driversList[i].AgeFirstLicensed;
                        if (string.IsNullOrWhiteSpace(ageFirstLicensed))
                            ageFirstLicensed = "16";
                        infoBox.Update(browser.SafehWnd(), "Setting Age First Licensed", LogFileName);
                        if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].ageFirstLicensed", ageFirstLicensed, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                            return "Closed Unexpectedly";
                        // The date first licensed boxes are filled only when they exist and their
                        // container is visible. Only the month (part 0) and year (part 2) are
                        // used, and the day is ignored.
                        if (browser.TextBoxByNameExists($"driverInfo[{i}].dateLicensedMM") && browser.ElementByIdIsVisible($"datefirstlicensed{i}"))
                        {
                            string dateFirstLicensed = CF.GetDriverDateFirstLicensed(driversList[i]);
                            if (!string.IsNullOrWhiteSpace(dateFirstLicensed))
                            {
                                // If the date has fewer than three slash parts, indexing part 2
                                // throws and the catch skips the year. For example, 03/2001 sets
                                // the month to 03 and leaves the year empty.
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Date First Licensed", LogFileName);
                                    if (browser.TextBoxByNameSetValue($"driverInfo[{i}].dateLicensedMM", dateFirstLicensed.Split('/')[0], new string[] { "Change", "Blur", "Highlight", "NoRegEx" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                    if (browser.TextBoxByNameSetValue($"driverInfo[{i}].dateLicensedYYYY", dateFirstLicensed.Split('/')[2], new string[] { "Change", "Blur", "Highlight", "NoRegEx" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                catch { }
                            }
                        }

                        // The SSN is only entered for drivers added in this pass. It is decrypted
                        // and must split on dashes into at least three groups, which go into the
                        // three masked boxes in order, and the boxes are skipped if the first one
                        // is disabled.
                        if (!string.IsNullOrWhiteSpace(driversList[i].SSN) && additionalDriver)
                        {
                            string SSN = Encryption.DecryptIt(driversList[i].SSN);
                            string[] ssnSplit = SSN.Split('-');
                            if (ssnSplit.Length >= 3 && !browser.TextBoxByIdIsDisabled("driverInfo[" + i.ToString() + "].ssn1Masked"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Primary Drivers SSN", LogFileName);
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].ssn1Masked", ssnSplit[0], new string[] { "Focus", "Highlight", "Password" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].ssn2Masked", ssnSplit[1], new string[] { "Focus", "Highlight", "Password" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].ssn3Masked", ssnSplit[2], new string[] { "Focus", "Highlight", "Password" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }

                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].occupationStatus"))
                        {
                            string occupationStatus = GetDriverOccupationStatus(driversList[i].Occupation);
                            infoBox.Update(browser.SafehWnd(), "Setting Occupation Status", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].occupationStatus", occupationStatus, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].jobDescriptionSelect"))
                        {
                            string occupation = GetDriverOccupation(driversList[i].OccupationTitle);
                            infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].jobDescriptionSelect", occupation, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        // numCompClaims appears to be a single household-wide select, so it is set
                        // to 0 once, on the first pass through the driver loop.
                        if (browser.SelectListByNameExists("numCompClaims"))
                        {
                            if (i == 0)
                            {
                                if (browser.SelectListByNameSetBySelection("numCompClaims", "0", new string[] { "Highlight" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }

                        }
                        CF.WaitUsingTicks(1);
                        // Each discount select is answered only while the page keeps it enabled.
                        // The Yes or No answer comes straight from the driver's boolean flag.
                        if (!browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].goodStudentInd"))
                        {
                            string goodStudent = driversList[i].GoodStudent ? "Yes" : "No";
                            infoBox.Update(browser.SafehWnd(), "Setting Driver a Good Student", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].goodStudentInd", goodStudent, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (!browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].residentStudentInd"))
                        {
                            string residentStudent = driversList[i].StudentOver100MilesAway ? "Yes" : "No";
                            infoBox.Update(browser.SafehWnd(), "Setting Driver a Resident Student", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].residentStudentInd", residentStudent, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (!browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].teenSmartInd"))
                        {
                            string training = driversList[i].Training ? "Yes" : "No";
                            infoBox.Update(browser.SafehWnd(), "Setting Driver passed TeenSmart Course", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].teenSmartInd", training, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].defensiveDriverInd") && !browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].defensiveDriverInd"))
                        {
                            // A valid defensive-course date gives "Yes" here and a missing or
                            // invalid one gives "No". Keep this mapping in step with the site's
                            // wording if it changes.
                            string defensiveDriverCourse = CF.IsDate(driversList[i].DefensiveDriverCourseDate) ? "Yes" : "No";
                            infoBox.Update(browser.SafehWnd(), "Setting Driver passed Defensive Driver Course", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].defensiveDriverInd", defensiveDriverCourse, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].driverRetiredInd") && !browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].driverRetiredInd"))
                        {
                            // The retired answer is Yes only when Occupation equals exactly
                            // "Retired". Any other spelling or case gives No.
                            string driverRetiredInd = driversList[i].Occupation == "Retired" ? "Yes" : "No";
                            infoBox.Update(browser.SafehWnd(), "Setting Driver Retired", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].driverRetiredInd", driverRetiredInd, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].certFinancialInd") && !browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].certFinancialInd"))
                        {
                            string cFR = GetFinancialResponsibility(driversList[i].SR22FR44);
                            infoBox.Update(browser.SafehWnd(), "Setting Driver requires Certificate of Financial Responsibility", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].certFinancialInd", cFR, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";

                            // A Yes certificate answer reveals two further selects, the
                            // certificate type and the conviction reason. Hands-free runs use
                            // fixed default choices. Otherwise a modal combo box lists the page's
                            // own options with the default preselected, and the user's pick is
                            // read back from its text.
                            if (cFR == "Yes")
                            {
                                CF.WaitUsingTicks(1);
                                string cfrType = "";
                                if (handsFree)
                                {
                                    cfrType = "Certain Other Certificate";
                                }
                                else
                                {
                                    SetCoordinates();
                                    // ShowDialog blocks until the user closes the box. Whatever
                                    // text the combo then shows, even an edited one, is what gets
                                    // set on the page.
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                    CB.txtMessage.Text = $"Type of CFR to File for {driversList[i].NameFirst} {driversList[i].NameLast}:";
                                    CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("driverInfo[" + i.ToString() + "].cfrType");
                                    CB.lblEntry.Text = "Type of CFR to File";
                                    CB.cboComboBox.SelectedItem = "Certain Other Certificate";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    cfrType = CB.cboComboBox.Text;
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Type of CFR to File:", LogFileName);
                                if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].cfrType", cfrType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";

                                // cfrType is reused here to hold the conviction reason,
                                // overwriting the certificate type that has already been
                                // submitted.
                                if (handsFree)
                                {
                                    cfrType = "Any Other Reason";
                                }
                                else
                                {
                                    SetCoordinates();
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                    CB.txtMessage.Text = $"Conviction Reason for Surcharge for {driversList[i].NameFirst} {driversList[i].NameLast}:";
                                    CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("driverInfo[" + i.ToString() + "].convictionReason");
                                    CB.lblEntry.Text = "Conviction Reason for Surcharge:";
                                    CB.cboComboBox.SelectedItem = "Any Other Reason";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    cfrType = CB.cboComboBox.Text;
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Conviction Reason for Surcharge:", LogFileName);
                                if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].convictionReason", cfrType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }

                        // The accidents and violations question is forced to No only while it
                        // still reads "Select One". An answer already set on the page is not
                        // overwritten.
                        if (!browser.SelectListByNameIsDisabled("driverInfo[" + i.ToString() + "].accidentsAndViolationInd") && browser.SelectListByNameGetSelection("driverInfo[" + i.ToString() + "].accidentsAndViolationInd", new string[] { "NoRegEx" }) == "Select One")
                        {
                            string driverViolations = "No";
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].accidentsAndViolationInd", driverViolations, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists("driverInfo[" + i.ToString() + "].stateLicensed") && !string.IsNullOrWhiteSpace(driversList[i].LicenseState))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
                            if (browser.SelectListByNameSetBySelection("driverInfo[" + i.ToString() + "].stateLicensed", driversList[i].LicenseState, new string[] { "NoRegEx", "Focus", "Highlight", "Password" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        CF.WaitUsingTicks(1);
                        // The license number is decrypted and entered only when it has more than
                        // four characters. PressTab moves focus out of the box so the page reacts
                        // to the entry.
                        if (browser.TextBoxByNameExists("driverInfo[" + i.ToString() + "].licenseNumberMasked") && !string.IsNullOrWhiteSpace(driversList[i].LicenseNumber))
                        {
                            string licenseNumber = Encryption.DecryptIt(driversList[i].LicenseNumber);
                            if (licenseNumber.Length > 4)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                                if (browser.TextBoxByNameSetValue("driverInfo[" + i.ToString() + "].licenseNumberMasked", licenseNumber, new string[] { "NoRegEx", "Focus", "Highlight", "Password", "PressTab" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                        CF.WaitUsingTicks(1);
                    }
                    // Household fields follow once every driver has been processed. A previous
                    // address is entered only when the years at current address equal exactly
                    // "Less than 2 Years" and a previous address is held.
                    if (!string.IsNullOrWhiteSpace(yearsAtCurrentAddress))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName);
                        if (browser.SelectListByNameSetBySelection("household.yearsAtCurrentResidence", yearsAtCurrentAddress, new string[] { "Highlight", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (yearsAtCurrentAddress == "Less than 2 Years")
                        {
                            if (previousAddress != null)
                            {
                                // A failure inside the previous address block, for example a null
                                // part of the address, skips the rest of it but not the phone and
                                // email steps.
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                                    if (browser.TextBoxByNameSetValue("household.previousAddress.addrLine1", previousAddress.Address, new string[] { "Highlight" }) == "NoPage")
                                        return "Closed Unexpectedly";

                                    if (!string.IsNullOrWhiteSpace(previousAddress.Address2))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 2", LogFileName);
                                        if (browser.TextBoxByNameSetValue("household.previousAddress.apt", previousAddress.Address2, new string[] { "Highlight" }) == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                                    if (browser.TextBoxByNameSetValue("household.previousAddress.city", previousAddress.City, new string[] { "Highlight" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                                    if (browser.SelectListByNameSetBySelection("household.previousAddress.state", previousAddress.State, new string[] { "Highlight", "Change" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                                    if (browser.TextBoxByNameSetValue("household.previousAddress.zipCode", previousAddress.Zip, new string[] { "Highlight" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                catch { }
                            }
                        }
                    }
                    // homePhone only gates this block. The area code and the rest of the number
                    // come from phoneFirst3 and phoneNext7, which are set outside this method.
                    if (!string.IsNullOrWhiteSpace(homePhone))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                        if (browser.SelectListByNameSetBySelection("phoneInfo[0].phoneTypeCd", "Home", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                        if (browser.TextBoxByNameSetValue("phoneInfo[0].areaCode", phoneFirst3, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByNameSetValue("phoneInfo[0].phoneNumber", phoneNext7, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                        if (browser.TextBoxByNameSetValue("household.emailAddr", client.EmailAddress, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // The residence and ownership selects are written only when their current
                    // choice differs from the target. This avoids an extra change event, and each
                    // write is followed by a one-tick wait.
                    if (browser.SelectListByNameGetSelection("household.residenceTypeCd") != residenceType)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Residence", LogFileName);
                        if (browser.SelectListByNameSetBySelection("household.residenceTypeCd", residenceType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (browser.SelectListByNameGetSelection("household.ownOrRentCd") != residenceOwn)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ownership Type", LogFileName);
                        if (browser.SelectListByNameSetBySelection("household.ownOrRentCd", residenceOwn, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    // The prior insurance block runs only when the continuous coverage select is
                    // present and enabled. When yearsCoverage is "None", the prior limits,
                    // expiration date and insurer are all left alone.
                    if (browser.SelectListByNameExists("household.currentInsurance.lengthWithCurrentInsurance") && !browser.SelectListByNameIsDisabled("household.currentInsurance.lengthWithCurrentInsurance"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName);
                        if (browser.SelectListByNameSetBySelection("household.currentInsurance.lengthWithCurrentInsurance", yearsCoverage, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        if (yearsCoverage != "None")
                        {
                            if (browser.SelectListByNameExists("household.currentInsurance.priorBILimitAmt"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Current Bodily Injury", LogFileName);
                                if (browser.SelectListByNameSetBySelection("household.currentInsurance.priorBILimitAmt", priorBodilyInjury, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                CF.WaitUsingTicks(1);
                            }
                            // expirationDateSplit is read as month, day and year in that order,
                            // like the effective date, and needs at least three parts.
                            if (expirationDateSplit.Length >= 3 && browser.TextBoxByIdExists("exp_mm_date", new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);
                                if (browser.TextBoxByIdSetValue("exp_mm_date", expirationDateSplit[0], new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByIdSetValue("exp_dd_date", expirationDateSplit[1], new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.TextBoxByIdSetValue("exp_yy_date", expirationDateSplit[2], new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Searching for company", LogFileName);
                                // The insurer name is typed into a search box that fills
                                // companydropdownid with results. The list is read after a
                                // three-tick wait.
                                if (browser.TextBoxByNameSetValue("household.currentInsurance.insurerNameSearch", currentInsuranceCompany, new string[] { "Highlight", "NoRegEx", "DispatchChange", "PressTab" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                CF.WaitUsingTicks(3);
                                var searchresultlist = browser.SelectListByIdGetAllSelectionsReturnList("companydropdownid");
                                // When the dropdown still shows nothing or "Select One", the
                                // second entry of the result list is chosen. With fewer than two
                                // entries the indexing throws and the inner catch leaves the
                                // selection as it is.
                                if (browser.SelectListByIdExists("companydropdownid")
                                    && (browser.SelectListByIdGetSelection("companydropdownid", new string[] { LogFileName }) == ""
                                    || browser.SelectListByIdGetSelection("companydropdownid") == "Select One"))
                                {
                                    try
                                    {
                                        if (browser.SelectListByIdSetBySelection("companydropdownid", searchresultlist[1], new string[] { "Highlight" }) == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                    catch { }
                                }
                                // A second, identical check repeats the pick if the first attempt
                                // did not take.
                                if (browser.SelectListByIdExists("companydropdownid")
                                && (browser.SelectListByIdGetSelection("companydropdownid", new string[] { LogFileName }) == ""
                                    || browser.SelectListByIdGetSelection("companydropdownid") == "Select One"))
                                {
                                    try
                                    {
                                        if (browser.SelectListByIdSetBySelection("companydropdownid", searchresultlist[1], new string[] { "Highlight" }) == "NoPage")
                                            return "Closed Unexpectedly";
                                    }
                                    catch { }
                                }
                            }
                            catch { }

                            // The same yearsCoverage value is also written to the standard
                            // continuous insurer select whenever that select appears.
                            if (browser.SelectListByNameExists("household.currentInsurance.yearsOfStdContinuousInsurer"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName);
                                if (browser.SelectListByNameSetBySelection("household.currentInsurance.yearsOfStdContinuousInsurer", yearsCoverage, new string[] { "Highlight" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                CF.WaitUsingTicks(1);
                            }
                        }                        
                    }
                }
                catch { }

                // The preferred company select takes 12 when that option is offered and 3
                // otherwise. The other two selects are set to 12 without checking.
                if (browser.SelectListByNameExists("dataOrdering.crReport.preferredCompanyIfs"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Report Information", LogFileName);
                    if (browser.SelectListByNameGetAllSelectionsReturnList("dataOrdering.crReport.preferredCompanyIfs").Contains("12"))
                    {
                        if (browser.SelectListByNameSetBySelection("dataOrdering.crReport.preferredCompanyIfs", "12", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByNameSetBySelection("dataOrdering.crReport.preferredCompanyIfs", "3", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    CF.WaitUsingTicks(1);
                }
                if (browser.SelectListByNameExists("dataOrdering.crReport.nonPreferredCompanyIfs"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Report Information", LogFileName);
                    if (browser.SelectListByNameSetBySelection("dataOrdering.crReport.nonPreferredCompanyIfs", "12", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                if (browser.SelectListByNameExists("dataOrdering.crReport.allstatePCIfs"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Report Information", LogFileName);
                    if (browser.SelectListByNameSetBySelection("dataOrdering.crReport.allstatePCIfs", "12", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

            }
            // In hands-free mode the page is submitted automatically. Otherwise the user is asked
            // to check the page and submit it by hand.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue to Vehicle >>", new string[] { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver Page Complete... Verify All Information, then Click Continue to Vehicle", LogFileName, true);
            }
            // Wait until the page changes to the next page
            while (browser.TextBoxByNameExists("household.emailAddr") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            // The empty string is returned on every path that gets this far, including when the
            // wait ended because quoting was cancelled.
            return "";
        }
    }
}
