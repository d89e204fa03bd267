/*
 * Fills one driver's section of a multi-driver quote form in a browser, filters the driver's
 * violation history, and waits on a household-members page until it goes away. NewAddingDriver
 * works through the fields for driver index d. It reads each field, writes the driver's value when
 * the field is empty or differs, and logs each step through infoBox. A write that reports "NoPage"
 * ends it early. CheckDriverViolations supplies the violation list that NewAddingDriver's final
 * loss-history loop enters, and AdditionalHouseholdMembersPage runs separately. The methods share
 * instance state such as handsFree, telematics, pipClaims, aqMessages, addDesc and
 * violationCounter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static CyviRix.Automation.StringAction;
using DocumentFormat.OpenXml;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// d is placed in front of every field name, so driver 2's first name is looked up as
        /// "2-FirstName", and d == 0 is treated as the primary insured. The method returns "" when
        /// the driver is finished and also on most early "NoPage" exits; the suffix, good-student,
        /// enrollment and violation steps return "NoPage" instead. Exceptions in the SSN,
        /// occupation and violation blocks are swallowed, and the method moves on to the next
        /// field.
        /// </summary>
        private string NewAddingDriver(Driver driver, int d)
        {
            GetElementCount();
            string reloadAlert = null;
            string namesmiddle = null;
            // The first name is written only when the field reads empty. A prefilled name is kept
            // even if it differs from NameFirst, and an empty NameFirst next to an empty field
            // causes no write.
            namesmiddle = browser.TextBoxByNameGetValue(d + "-FirstName", UseRegEx);
            if ((string.IsNullOrEmpty(namesmiddle)) && namesmiddle != driver.NameFirst)
            {
                infoBox.Update(browser.SafehWnd(), "Entering Drivers First Name", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-FirstName", driver.NameFirst, Highlight).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            // A prefilled middle field is never replaced with the driver's value. It is only cut
            // down to its first character, so "Ann" becomes "A".
            if (!string.IsNullOrEmpty(browser.TextBoxByNameGetValue(d + "-middleInitial", UseRegEx)))
            {
                namesmiddle = browser.TextBoxByNameGetValue(d + "-middleInitial", UseRegEx);
                // Only values longer than one character are rewritten, and a single prefilled
                // letter is left as it is.
                if (namesmiddle.Length > 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Detected an Error: Prefill Data Middle Name has too many Characters...trimming it down to one letter", LogFileName);
                    namesmiddle = namesmiddle.Substring(0, 1);
                    if (browser.TextBoxByNameSetValue(d + "-middleInitial", namesmiddle, Highlight) == "NoPage")
                    {
                        return "";
                    }
                }
            }
            else if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue(d + "-middleInitial", UseRegEx)) && !string.IsNullOrEmpty(driver.NameMiddle))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Drivers Middle Initial", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-middleInitial", driver.NameMiddle.Substring(0, 1), Highlight) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            else if (!string.IsNullOrWhiteSpace(driver.NameMiddle) && browser.TextBoxByNameGetValue(d + "-middleInitial", UseRegEx).Substring(0, 1) != driver.NameMiddle.Substring(0, 1))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Drivers Middle Initial", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-middleInitial", driver.NameMiddle.Substring(0, 1), Highlight) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            // The last name follows the same rule as the first name: it is written only into an
            // empty field.
            if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue(d + "-LastName", UseRegEx)) && browser.TextBoxByNameGetValue(d + "-LastName", UseRegEx) != driver.NameLast)
            {
                infoBox.Update(browser.SafehWnd(), "Entering Drivers Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-LastName", driver.NameLast, Highlight) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            // Any suffix on the driver is always written, even over a prefilled value. Periods are
            // removed and the text is trimmed before CF.RemoveSpecialCharacters, so " Jr. "
            // reaches that call as "Jr".
            if (!string.IsNullOrWhiteSpace(driver.NameSuffix))
            {
                string valSuffixTest = CF.RemoveSpecialCharacters(driver.NameSuffix.Replace(".", "").Trim());
                infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-suffix", valSuffixTest, Highlight) == "NoPage")
                {
                    return "NoPage";
                }
                CF.WaitUsingTicks(0.3);
            }
            else if (!string.IsNullOrEmpty(browser.TextBoxByNameGetValue(d + "-suffix")))
            {
                infoBox.Update(browser.SafehWnd(), "Checking the Suffix Field Value", LogFileName);
                string mercuryGetsuffixValue = browser.TextBoxByNameGetValue(d + "-suffix");
                if (string.IsNullOrEmpty(CF.GetLettersOnly(mercuryGetsuffixValue)))
                {
                    // Because the outer test rejected null and whitespace suffixes, this is true
                    // only for a whitespace-only NameSuffix, which is then written as is. A null
                    // or empty suffix falls to the clearing branch.
                    if (!string.IsNullOrEmpty(driver.NameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Suffix Field", LogFileName);
                        if (browser.TextBoxByNameSetValue(d + "-suffix", driver.NameSuffix, Highlight) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                    else {
                        infoBox.Update(browser.SafehWnd(), "Clearing Suffix Field... Numeric Value was detected", LogFileName);
                        if (browser.TextBoxByNameSetValue(d + "-suffix", "", Highlight) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                }
            }
            // The date is rewritten only when the field text lacks the string form of
            // CF.GetYearFromDate's result. A field whose text already contains it is left alone,
            // even if the rest of the date differs.
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth) && !browser.TextBoxByNameGetValue(d + "-DateOfBirth", UseRegEx).Contains(CF.GetYearFromDate(driver.DateOfBirth).ToString()))
            {
                // The field's dropMenu and dropMenu-enterNewValue divs are clicked before the text
                // write, and in that order.
                browser.DivByIdClick(d + "-DateOfBirthMasked-dropMenu", UseRegEx);
                browser.DivByIdClick(d + "-DateOfBirthMasked-dropMenu-enterNewValue", UseRegEx);
                infoBox.Update(browser.SafehWnd(), "Entering Drivers Date Of Birth", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-DateOfBirth", driver.DateOfBirth, Highlight) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            infoBox.Update(browser.SafehWnd(), "Comparing Drivers Gender", LogFileName);
            string gendercompare = driver.Gender == "Female" ? "0" : "1";
            string selectedGender = browser.SelectListByNameGetSelection(String.Format("DriverPanelSet-{0}-genderID", d), UseRegEx);
            // The reported selection is compared with the raw driver.Gender text. On a mismatch,
            // the option with that same text is chosen.
            if (selectedGender != driver.Gender)
            {
                infoBox.Update(browser.SafehWnd(), "Updating Drivers Gender", LogFileName);
                if (browser.SelectListByNameSetBySelection(String.Format("{0}-genderID", d), driver.Gender, Highlight).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            infoBox.Update(browser.SafehWnd(), "Comparing Drivers Marital Status", LogFileName);
            string driverMaritalStatus = GetMaritalStatus(driver.MaritalStatus);
            string selectedMaritalStatus = browser.SelectListByNameGetSelection(String.Format("{0}-MaritalStatus", d), UseRegEx);
            if (!string.IsNullOrWhiteSpace(driverMaritalStatus) && selectedMaritalStatus == "<none selected>")
            {
                infoBox.Update(browser.SafehWnd(), "Updating Drivers Marital Status", LogFileName);
                if (browser.SelectListByNameSetBySelection(String.Format("{0}-MaritalStatus", d), driverMaritalStatus, Highlight, DispatchChange).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            infoBox.Update(browser.SafehWnd(), "Comparing Answers For Drivers Relation to The Primary Insurance Holder", LogFileName);
            // Driver 0 is always "Insured", and every other driver goes through GetRelationship.
            string relationshipPH = d > 0 ? GetRelationship(driver.Relationship, driver.Gender) : "Insured";
            if (browser.SelectListByNameExists(d + "-Relationship", UseRegEx))
            {
                if (!string.IsNullOrWhiteSpace(relationshipPH))
                {
                    // A later driver whose mapped relationship comes back as "Insured" is changed
                    // to "Other", so only d == 0 can hold that value. For example, d = 2 mapped to
                    // "Insured" is sent as "Other".
                    if (d > 0 && relationshipPH == "Insured")
                        relationshipPH = "Other";
                    infoBox.Update(browser.SafehWnd(), "Setting Drivers Relation to The Primary Insurance Holder", LogFileName);
                    if (browser.SelectListByNameSetBySelection(String.Format("{0}-Relationship", d), relationshipPH, Highlight, DispatchChange).ToString() == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(0.3);
                }
            }
            string driverLicense = GetLicense(driver.LicenseStatus);
            string selectedLicense = browser.SelectListByNameGetSelection(String.Format("{0}-LicenseType1", d), UseRegEx);
            // The license type is rewritten whenever the mapped text differs from the current
            // selection, so a prefilled choice can be overwritten here.
            if (driverLicense != selectedLicense)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Drivers License Type", LogFileName);
                if (browser.SelectListByNameSetBySelection(String.Format("{0}-LicenseType1", d), driverLicense, Highlight, DispatchChange).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            if (!string.IsNullOrWhiteSpace(driver.LicenseState))
            {
                // The abbreviation is converted with CF.GetStateFromAbrev before it is compared
                // with the select's text, and the state is rewritten on any mismatch.
                string driverLicenseState = CF.GetStateFromAbrev(driver.LicenseState);
                string selectedLicenseState = browser.SelectListByNameGetSelection(String.Format("{0}-LicenseState", d), UseRegEx);
                if (driverLicenseState != selectedLicenseState)
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Drivers License State", LogFileName);
                    if (browser.SelectListByNameSetBySelection(String.Format("{0}-LicenseState", d), driverLicenseState, Highlight, DispatchChange).ToString() == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(0.3);
                }
            }
            // When both the driver value and the field have text, they are compared only if both
            // are longer than eight characters. The comparison covers the first eight characters,
            // ignoring case, so "d1234567xy" against "D1234567AB" counts as equal and nothing is
            // typed. With eight or fewer characters on either side, the field is left untouched.
            if (!string.IsNullOrWhiteSpace(driver.LicenseNumber) && !string.IsNullOrEmpty(browser.TextBoxByNameGetValue(d + "-LicenseNumber1", UseRegEx)))
            {
                string currentfield = browser.TextBoxByNameGetValue(d + "-LicenseNumber1", UseRegEx);
                string driverstuff = Encryption.DecryptIt(driver.LicenseNumber);
                if (driverstuff.Length > 8 && currentfield.Length > 8)
                {
                    if (driverstuff.Substring(0, 8).ToUpper() != currentfield.Substring(0, 8).ToUpper())
                    {
                        // Before the new number is typed, the drop menu is opened and its "Enter
                        // new value" entry is chosen. The Password flag goes with the write.
                        browser.DivByIdClick(d + "-LicenseNumber1-dropMenu", UseRegEx, Highlight);
                        CF.WaitUsingTicks(0.3);
                        browser.DivByTextClick("Enter new value");
                        infoBox.Update(browser.SafehWnd(), "Entering Drivers License Number", LogFileName);
                        browser.TextBoxByNameSetValue(d + "-LicenseNumber1", driverstuff, Highlight, Password);
                    }
                }
            }
            else
            {
                // This path runs when the driver has no license number or the field is empty. It
                // writes the value returned by Encryption.DecryptIt without first comparing it
                // with the field.
                if (browser.DivByIdExists(d + "-LicenseNumber1-dropMenu"))
                {
                    browser.DivByIdClick(d + "-LicenseNumber1-dropMenu", UseRegEx, Highlight);
                    CF.WaitUsingTicks(0.3);
                    browser.DivByTextClick("Enter new value");
                }
                string driverstuff = Encryption.DecryptIt(driver.LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Entering Drivers License Number", LogFileName);
                browser.TextBoxByNameSetValue(d + "-LicenseNumber1", driverstuff, Highlight, Password);
            }

            // Any exception while the SSN is decrypted or written is swallowed, so the driver's
            // remaining fields are still processed.
            try
            {
                if (!string.IsNullOrWhiteSpace(driver.SSN))
                {
                    string driverssn = Encryption.DecryptIt(driver.SSN);
                    infoBox.Update(browser.SafehWnd(), "Setting SSN after Decrypting It", LogFileName);
                    browser.TextBoxByNameSetValue(d + "-SSN", driverssn, Highlight, Password);
                }
            }
            catch { }
            // Financial Responsibility
            if (!string.IsNullOrWhiteSpace(driver.SR22FR44))
            {
                // The filing type is set only when the driver has a filing value and the page has
                // the select.
                if (browser.SelectListByNameExists(d + "-FilingType", UseRegEx))
                {
                    string swFilingType = GetSR22(driver.SR22FR44);
                    // In hands-free mode, any filing other than "No Filing" is replaced by "No
                    // Filing". A line naming the driver is added to aqMessages so the filing can
                    // be entered by hand later.
                    if (swFilingType != "No Filing" && handsFree == true)
                    {
                        swFilingType = "No Filing";
                        aqMessages = aqMessages + "Financial Responsibility not entered for " + driver.NameFirst + " " + driver.NameLast + ", it must be entered manually."  + Environment.NewLine  ;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Filing Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection(String.Format("{0}-FilingType", d), swFilingType, Highlight, DispatchChange).ToString() == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(0.3);
                }
            }
            // Closest Structure to PIP on the Mercury Website
            infoBox.Update(browser.SafehWnd(), "Setting How many PIP claims", LogFileName);
            // The PIP claim count comes from the shared pipClaims field. It is written for every
            // driver, with no check that the select exists.
            if (browser.SelectListByNameSetBySelection(String.Format("{0}-NoOfPipClaims", d), pipClaims, Highlight, DispatchChange).ToString() == "NoPage")
            {
                return "";
            }

            // The first option of the less-than-50-percent radio group is clicked only for drivers
            // whose RatedDriver is exactly "Excluded".
            if (driver.RatedDriver == "Excluded" && browser.RadioButtonByIdExists("LessThan50Percent_0", UseRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Does this Driver operate all vehicles less than 50% of the time?", LogFileName);
                if (RadioButtonByIdClick(d + "-LessThan50Percent_0", Highlight).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            // Education is set only when the driver has a value. The mapped text is written to the
            // select for this driver index.
            if (browser.SelectListByNameExists("EducationLevel", UseRegEx) && !string.IsNullOrWhiteSpace(driver.EducationLevel))
            {
                string driverEducationLevel = GetEducationLevel(driver.EducationLevel);
                infoBox.Update(browser.SafehWnd(), "Entering Drivers Education Level", LogFileName);
                if (browser.SelectListByNameSetBySelection(d + "-EducationLevel", driverEducationLevel, Highlight, DispatchChange).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(0.3);
            }
            // The industry is mapped once and written before the occupation type. A
            // WaitForComplete(5) after that write comes before the type select is checked.
            string driverOccupation = GetIndustry(driver.Occupation);
            if (browser.SelectListByNameExists(d + "-OccupationIndustry", UseRegEx))
            {
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Drivers Occupation Industry", LogFileName);
                    if (browser.SelectListByNameSetBySelection(d + "-OccupationIndustry", driverOccupation, Highlight, DispatchChange).ToString() == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(0.3);
                    browser.WaitForComplete(5);

                }
                catch { }
                try
                {
                    if (browser.SelectListByNameExists(d + "-OccupationType", UseRegEx))
                    {
                        // The type is chosen in this order: the driver's OccupationTitle, else
                        // "Other". An "Unemployed" industry forces "Unemployed", and a "Retired 55
                        // and Older" industry with no title turns "Other" into "Retired".
                        string suppliedOccupation = !string.IsNullOrWhiteSpace(driver.OccupationTitle) ? driver.OccupationTitle : "Other";

                        if (driverOccupation == "Unemployed")
                        {
                            suppliedOccupation = "Unemployed";
                        }
                        if (suppliedOccupation == "Other" && driverOccupation == "Retired 55 and Older")
                        {
                            suppliedOccupation = "Retired";
                        }
                        infoBox.Update(browser.SafehWnd(), "Entering Drivers Occupation Type", LogFileName);
                        if (browser.SelectListByNameSetBySelection(d + "-OccupationType", suppliedOccupation, Highlight, DispatchChange).ToString() == "NoPage")
                        {
                            return "";
                        }
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete(5);
                        // If the select still shows nothing after the first write, the same value
                        // is tried once more. After that, "Other" is written.
                        if (browser.SelectListByNameGetSelection(d + "-OccupationType", UseRegEx) == "<none selected>")
                        {
                            if (browser.SelectListByNameSetBySelection(d + "-OccupationType", suppliedOccupation, Highlight, DispatchChange).ToString() == "NoPage")
                            {
                                return "";
                            }
                        }
                        if (browser.SelectListByNameGetSelection(d + "-OccupationType", UseRegEx) == "<none selected>")
                        {
                            infoBox.Update(browser.SafehWnd(), "Entering Drivers Occupation Type to Other", LogFileName);
                            if (browser.SelectListByNameSetBySelection(d + "-OccupationType", "Other", Highlight, DispatchChange).ToString() == "NoPage")
                            {
                                return "";
                            }
                        }
                    }
                    // As a last step, the option list is searched, ignoring case, for the driver's
                    // OccupationTitle. With no match, hands-free mode uses "Other" and interactive
                    // mode asks the user to pick from the list through CustomPromptBox2.
                    if (browser.SelectListByNameExists(d + "-OccupationType", UseRegEx) && browser.SelectListByNameGetSelection(d + "-OccupationType", UseRegEx) == "<none selected>")
                    {
                        try
                        {
                            List<string> OT = browser.SelectListByNameGetAllSelectionsReturnList(d + "-OccupationType", UseRegEx);
                            CF.WaitUsingTicks(0.3);
                            string str = OT != null ? OT.FirstOrDefault(x => x.ToLower() == driver.OccupationTitle.ToLower()) : null;

                            string useOT = "";
                            if (str != null)
                            {
                                useOT = str;
                            }
                            else
                            {
                                useOT = handsFree ? "Other"
                                    : CustomPromptBox2("Please Select Occupation for Primary Driver", "Occupation", OT);
                            }
                            infoBox.Update(browser.SafehWnd(), "Entering Drivers Occupation Type", LogFileName);
                            if (browser.SelectListByNameSetBySelection(d + "-OccupationType", useOT, Highlight, DispatchChange).ToString() == "NoPage")
                            {
                                return "";
                            }
                            CB = null;
                        }
                        catch { }
                    }
                }
                catch { }
            }
            CF.WaitUsingTicks(1);
            // The employer name and city are filled with fixed placeholder text whenever those
            // fields exist, whatever the driver's data.
            if (browser.TextBoxByNameExists(d + "-EmployerName", UseRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Name of Employer", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-EmployerName", "TBD", Highlight).ToString() == "NoPage")
                {
                    return "";
                }
            }
            if (browser.TextBoxByNameExists(d + "-EmployerCity", UseRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Employer City", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-EmployerCity", "Unkown", Highlight).ToString() == "NoPage")
                {
                    return "";
                }
            }
            // The mature-driver date field is filled from DefensiveDriverCourseDate, and only when
            // both the field and the date exist.
            if (browser.TextBoxByNameExists(d + "-MatureDriverTrainingDate", UseRegEx) && !string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Mature Driver Training Completion Date", LogFileName);
                if (browser.TextBoxByNameSetValue(d + "-MatureDriverTrainingDate", driver.DefensiveDriverCourseDate, Highlight).ToString() == "NoPage")
                {
                    return "";
                }
            }
            // The away-at-school select is filled only if it exists and is enabled.
            // StudentOver100MilesAway chooses between the "Yes - 100 miles or more with a vehicle"
            // and "No" options.
            if (browser.SelectListByNameExists("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-" + d + "-AwayAtSchool", UseRegEx))
            {
                if (!browser.SelectListByNameIsDisabled("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-" + d + "-AwayAtSchool"))
                {
                    string schoolawayStudent;
                    if (driver.StudentOver100MilesAway)
                        schoolawayStudent = "Yes - 100 miles or more with a vehicle";
                    else
                        schoolawayStudent = "No";
                    infoBox.Update(browser.SafehWnd(), "Entering Away at School", LogFileName);
                    if (browser.SelectListByNameSetBySelection("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-" + d + "-AwayAtSchool", schoolawayStudent, Highlight, DispatchChange).ToString() == "NoPage")
                    {
                        return "";
                    }
                }
            }

            string goodStudent = driver.GoodStudent ? "0" : "1";

            if (browser.SelectListByNameExists("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-DriverLabelColumnDV-GoodStudent", "UseRegex"))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Driver Good Student", LogFileName);

                if (RadioButtonByIdClick("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-" + d + "-GoodStudent", Highlight).ToString() == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(1);
            }
            // In this group, option _0 means yes and _1 means no. The page is given
            // WaitForComplete(10) before GoodStudent decides which option is clicked.
            if (browser.RadioButtonByIdExists(d + "-GoodStudent_0", UseRegEx))
            {
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
                if (driver.GoodStudent == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting GoodStudent to Yes", LogFileName);
                    if (RadioButtonByIdClick(d + "-GoodStudent_0", Highlight).ToString() == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting GoodStudent to No", LogFileName);
                    if (RadioButtonByIdClick(d + "-GoodStudent_1", Highlight).ToString() == "NoPage")
                    {
                        return "NoPage";
                    }
                }
            }
            // The enrollment group uses the same pattern: _0 is clicked when telematics is set,
            // and _1 otherwise.
            if (browser.RadioButtonByIdExists(d + "-MercuryGoEnrollField_0", UseRegEx))
            {
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
                if (telematics)
                {
                    // The discount note is added to addDesc only if it is not already there. With
                    // telematics on, the first driver adds it and later drivers find it and skip
                    // it.
                    if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("MercuryGO discount added."))
                    {
                        addDesc += " MercuryGO discount added.";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Enroll in MercuryGO to Yes", LogFileName);
                    if (RadioButtonByIdClick(d + "-MercuryGoEnrollField_0", Highlight).ToString() == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Enroll in MercuryGO to No", LogFileName);
                    if (RadioButtonByIdClick(d + "-MercuryGoEnrollField_1", Highlight).ToString() == "NoPage")
                    {
                        return "NoPage";
                    }
                }
            }
            // With no qualifying violations, the "violations_1" radio is clicked and no loss rows
            // are added. Otherwise "violations_0" is clicked and one loss row is added for each
            // violation.
            List<DriverViolation> dViolations = CheckDriverViolations(driver);
            if (dViolations.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Has this driver had any accidents", LogFileName);
                if (browser.RadioButtonByIdClick("violations_1", Highlight).ToString() == "NoPage")
                {
                    return "NoPage";
                }

            }
            else
            {

                infoBox.Update(browser.SafehWnd(), "Setting Has this driver had any accidents", LogFileName);
                if (RadioButtonByIdClick("violations_0", Highlight).ToString() == "NoPage")
                {
                    return "NoPage";
                }
                CF.WaitUsingTicks(2);
                // For each violation, the add-loss div and the driver's loss-history div are
                // clicked before the date and description are written.
                try
                {
                    foreach (DriverViolation violation in dViolations)
                    {
                        browser.DivByIdClick("PPAAppQuestionsPanelSet-addLoss", UseRegEx);
                        CF.WaitUsingTicks(1);
                        browser.DivByIdClick(d + "-LossHistory", UseRegEx);
                        CF.WaitUsingTicks(1);

                        // An exception in one violation is caught here, so the loop moves on to
                        // the next one. violationCounter goes up only for violations whose date
                        // and description writes both finish.
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Violation Date", LogFileName);
                            // The date write sends change, input and blur events plus a Tab. That
                            // is more than the other writes in this method send.
                            if (browser.TextBoxByNameSetValue(d + "-LossDate", violation.ViolationDate, Highlight, DispatchChange, DispatchInput, DispatchBlur, SendTab).ToString() == "NoPage")
                            {
                                return "NoPage";
                            }
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName);
                            string driverViolation = GetDriverViolation(violation.Violation);
                            if (browser.SelectListByNameSetBySelection(d + "-LossDescriptionId1", driverViolation, Highlight, DispatchChange).ToString() == "NoPage")
                            {
                                return "";
                            }
                            violationCounter++;
                        }
                        catch { }
                    }
                }
                catch { }

                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Driver " + driver.NameFirst + " " + driver.NameLast + " Completed", LogFileName);
            return "";
        }
        /// <summary>
        /// Returns the violations dated within 60 months when their text contains "Accident", and
        /// within 36 months otherwise, with both limits inclusive. For example, a 48-month-old
        /// accident is kept and a 48-month-old non-accident is dropped. Entries whose date fails
        /// CF.IsDate are skipped. Any exception, such as a null DriverViolationsList, ends the scan
        /// and returns what was collected so far, which may be an empty list.
        /// </summary>
        List<DriverViolation> CheckDriverViolations(Driver driver)
        {
            List<DriverViolation> dvList = new List<DriverViolation>();
            try
            {
                foreach (var dv in driver.DriverViolationsList)
                {
                    if (CF.IsDate(dv.ViolationDate))
                    {
                        if (CF.GetMonthsDifferenceFromDate(dv.ViolationDate) <= 60)
                        {
                            if (dv.Violation.Contains("Accident"))
                                dvList.Add(dv);
                            else if (CF.GetMonthsDifferenceFromDate(dv.ViolationDate) <= 36)
                                dvList.Add(dv);
                        }
                    }
                }
            }
            catch
            {
            }
            return dvList;
        }
        /// <summary>
        /// In hands-free mode, "Next &gt;" is clicked at once. Otherwise the user is shown an
        /// instruction and is expected to add members and click Next. The method then waits while
        /// the isAHHM radio exists and neither QRGlobals.NextSite nor QRGlobals.CancelQuoting is
        /// set. It returns "Closed Unexpectedly" when a Next click reports "NoPage", and "" once
        /// the loop ends.
        /// </summary>
        private string AdditionalHouseholdMembersPage()
        {
            {
                GetElementCount();
                infoBox.Update(browser.SafehWnd(), "Additional Household Members Page", LogFileName);
                if (handsFree == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.DivByTextClick("Next >", Highlight).ToString() == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Add any Additional Household Members if needed and Click Next to move on to the vehicles.. ", LogFileName, true);
                }
                // nowTime is captured once and never reset. In hands-free mode, once
                // CF.ElapsedTime passes 15, every later loop pass clicks "Next >" again until the
                // radio disappears or a flag is set.
                DateTime nowTime = DateTime.Now;
                //there is no back arrow option, so if we are in the next page, it has to be in this loop when it sees Next<
                while (browser.RadioButtonByIdExists("isAHHM", UseRegEx) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                {
                    // CheckForError runs on every loop pass, before the hands-free retry check.
                    CheckForError();
                    CF.WaitUsingTicks(1);
                    if (handsFree == true)
                    {
                        if (CF.ElapsedTime(nowTime) > 15)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                            if (browser.DivByTextClick("Next >", NoRegEx, Highlight).ToString() == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }
                // The status text is set to empty before the method returns.
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                return "";
            }
        }
    }
}
