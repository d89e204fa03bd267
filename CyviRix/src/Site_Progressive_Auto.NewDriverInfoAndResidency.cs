/*
 * Fills in one driver's section of a multi-driver web quote form and advances past the
 * length-of-residency page. NewFillDriverInfo builds element ids from a zero-based driver index
 * and reads that driver from driversList. It converts each field through a Get* mapping helper,
 * sets it with a JavaScript-based browser setter, and spaces the steps with short tick waits so
 * that dependent questions can appear. Any setter that returns "NoPage" ends the method at once,
 * leaving later fields unfilled. Several questions can sit under two id layouts, so the code
 * probes one id and falls back to the other. LengthOfResidencyPage uses the
 * LengthOfResidencyPageVisited flag to record a vendor note, then clicks CONTINUE and returns a
 * status string.
 */
using OpenQA.Selenium;
using RestSharp;
using System;
using System.Data.SqlClient;
using System.Linq;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : CyviRix.Automation.WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// x indexes driversList and the Drivers_List element ids, so index 0 is the first driver.
        /// Every "NoPage" result makes the method return with no signal to the caller, because it
        /// is void.
        /// </summary>
        private void NewFillDriverInfo(int x) // 1 is second driver
        {
            // The first-name box doubles as the test for whether this driver's block is already on
            // the page.
            string id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_FirstName", x.ToString());

            string driverInclude;
            string driverState;
            string driverYearsLicensed;
            string Employment;

            // When the block is missing, the code clicks ADD MORE PEOPLE and polls until the box
            // appears, 10 elapsed units pass, or quoting is cancelled. It carries on even if the
            // box never shows, and the first-name setter then decides whether to stop.
            if (!browser.TextBoxByIdExists(id))
            {
                browser.SpanByTextClick("ADD MORE PEOPLE", new string[] { "Highlight" });
                var tickStart = DateTime.Now;
                while (!browser.TextBoxByIdExists(id) && CF.ElapsedTime(tickStart) < 10 && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
                // One extra tick after the box appears, before the first value is typed into it.
                CF.WaitUsingTicks(1);
            }

            //== FNAME
            infoBox.Update(browser.SafehWnd(), "Setting First Name ", LogFileName, false);
            // The first setter to report "NoPage" ends the whole fill, so this also catches a page
            // that closed during the add-driver wait.
            if (browser.TextBoxByIdSetValueUsingJS(id, driversList[x].NameFirst, new string[] { "Highlight" }) == "NoPage")
            { return; }

            //== MNAME
            if (!string.IsNullOrWhiteSpace(driversList[x].NameMiddle))
            {
                // The field takes only an initial, so just the first character of NameMiddle is
                // sent: "Maria" becomes "M". The blank check above guarantees Substring has a
                // character to take.
                id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_MiddleInitial", x.ToString());
                infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                if (browser.TextBoxByIdSetValueUsingJS(id, driversList[x].NameMiddle.Substring(0, 1), new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            //== LNAME
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_LastName", x.ToString());
            infoBox.Update(browser.SafehWnd(), "Setting Last Name ", LogFileName, false);
            if (browser.TextBoxByIdSetValueUsingJS(id, driversList[x].NameLast, new string[] { "Highlight" }) == "NoPage")
            { return; }

            //== Suffix
            if (!string.IsNullOrWhiteSpace(driversList[x].NameSuffix))
            {
                id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_Suffix", x.ToString());
                infoBox.Update(browser.SafehWnd(), "Setting Suffix ", LogFileName, false);
                // The suffix is only touched when the driver has one, and GetSuffix turns it into
                // the list's option text.
                if (browser.SelectListByIdSetBySelectionUsingJS(id, GetSuffix(driversList[x].NameSuffix), new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            //== Marital Status
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_MaritalStatus", x.ToString());
            infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
            if (browser.SelectListByIdSetBySelectionUsingJS(id, GetMaritalStatus(driversList[x].MaritalStatus), new string[] { "Highlight" }) == "NoPage")
            { return; }

            //== Relationship
            if (x > 0)
            {
                // The relationship question applies only to added drivers (x > 0), so the first
                // driver skips it.
                CF.WaitUsingTicks(1);
                id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_Relationship", x.ToString());
                infoBox.Update(browser.SafehWnd(), "Setting Relationship", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, GetRelationship(driversList[x].Relationship, x), new string[] { "Highlight" }) == "NoPage")
                { return; }
                // If the mapped relationship text matched no option, the selection stays empty and
                // "Other" is chosen instead, so the question is never left unanswered.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(id)))
                {
                    if (browser.SelectListByIdSetBySelectionUsingJS(id, "Other", new string[] { "Highlight" }) == "NoPage")
                    { return; }
                }
                CF.WaitUsingTicks(2);
            }

            //== BIRTH DATE
            if (x != 0)
            {
                // The date of birth is typed only for added drivers. For index 0 this field is not
                // filled by this method.
                id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_DateOfBirth", x.ToString());
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValueUsingJS(id, driversList[x].DateOfBirth, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            CF.WaitUsingTicks(1);
            // Pauses and waits for the page to finish loading before the SSN, since earlier
            // selections can trigger page updates.
            browser.WaitForComplete();

            //== SSN
            if (!string.IsNullOrWhiteSpace(driversList[x].SSN))
            {
                // The SSN is stored encrypted and is decrypted only here, right before typing. The
                // "Password" flag is passed along with "Highlight" for this field.
                string SSN = Encryption.DecryptIt(driversList[x].SSN);
                id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_SocialSecurityNumber", x.ToString());
                infoBox.Update(browser.SafehWnd(), "Setting Social Security # ", LogFileName, false);
                if (browser.TextBoxByIdSetValueUsingJS(id, SSN, new string[] { "Highlight", "Password" }) == "NoPage")
                { return; }
            }
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();

            CF.WaitUsingTicks(1);

            //========================================Gender
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_Gender", x.ToString());
            // GetGender converts the stored value to the gender list's option text.
            string Gender = GetGender(driversList[x].Gender);
            infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
            if (browser.SelectListByIdSetBySelectionUsingJS(id, Gender, new string[] { "Highlight" }) == "NoPage")
            { return; }

            CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(1);

            //======== Education Level
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_HighestLevelOfEducation", x.ToString());
            // Education has two possible ids. If the embedded one is absent, the
            // ProductSpecificInformation_List_0 variant is tried.
            if (!browser.SelectListByIdExists(id)) //When Prod become Paperless, the ID change, we code the change for next production and when mode simple to full adds the new question
            {
                id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_HighestLevelOfEducation", x.ToString()); //New id in paperless
            }
            // Education is set only when a list exists under either id and is enabled, and only
            // when GetEducationLevelDiscount returns non-blank text.
            if (browser.SelectListByIdExists(id) && !browser.SelectListByIdIsDisabled(id))
            {
                string EducationLevel = GetEducationLevelDiscount(driversList[x].EducationLevel, true);
                if (!string.IsNullOrWhiteSpace(EducationLevel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Education ", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionUsingJS(id, EducationLevel, new string[] { "Highlight" }) == "NoPage")
                    { return; }
                }
            }

            //======== DriverType
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_DriverIncluded", x.ToString());
            // GetDriverStatus combines RatedDriver and LicenseStatus. A blank result skips both
            // the driver-included question and the license-type question below.
            driverInclude = GetDriverStatus(driversList[x].RatedDriver, driversList[x].LicenseStatus);
            if (!string.IsNullOrWhiteSpace(driverInclude))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status ", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, driverInclude, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            CF.WaitUsingTicks(1);

            //======== License Type
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_LicenseType", x.ToString());
            if (!string.IsNullOrWhiteSpace(driverInclude))
            {
                string permiso;
                // Any LicenseStatus containing "Permit" selects "Permit", so "Learner Permit"
                // gives "Permit". Every other status gives "Personal Auto".
                if (driversList[x].LicenseStatus.Contains("Permit"))
                    permiso = "Permit";
                else
                    permiso = "Personal Auto";

                infoBox.Update(browser.SafehWnd(), "Setting Driver License Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, permiso, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            CF.WaitUsingTicks(1);

            //======== DriverLicenseStatus
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_LicenseStatus", x.ToString());
            // GetDriverLicenseStatus maps the stored status to option text. A blank result skips
            // the main selection.
            driverState = GetDriverLicenseStatus(driversList[x].LicenseStatus);
            if (!string.IsNullOrWhiteSpace(driverState))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, driverState, new string[] { "Highlight" }) == "NoPage")
                { return; }

                //Valid/Restricted is the default choice in DSW
                if (string.IsNullOrEmpty(browser.SelectListByIdGetSelection(id)) && driverState == "Valid")
                {
                    // When "Valid" matched no option and the list is still empty, the combined
                    // "Valid/Restricted" option is tried.
                    if (browser.SelectListByIdSetBySelectionUsingJS(id, "Valid/Restricted", new string[] { "Highlight" }) == "NoPage")
                    { return; }
                }
            }
            // This check sits outside the block above on purpose. If the list is still empty and
            // the mapped status is "Not Licensed", "Expired" is selected as the closest available
            // answer.
            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(id)) && driverState == "Not Licensed")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, "Expired", new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            CF.WaitUsingTicks(1);

            //======== STATE
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_LicenseState", x.ToString());
            if (!string.IsNullOrWhiteSpace(driversList[x].LicenseState))
            {
                // The stored state is an abbreviation and is converted by CF.GetStateFromAbrev
                // before it is selected.
                string LicenseState = CF.GetStateFromAbrev(driversList[x].LicenseState);
                infoBox.Update(browser.SafehWnd(), "Setting Driver License State", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, LicenseState, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            CF.WaitUsingTicks(1);

            //// LICENCE NUMBER
            id = String.Format("People_Drivers_List_{0}_Embedded_Questions_List_LicenseNumber", x.ToString());
            // The license number box is filled only if present. The stored value is decrypted and
            // then stripped by CF.RemoveSpecialCharacters before typing.
            if (browser.TextBoxByIdExists(id))
            {
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName, false);
                if (browser.TextBoxByIdSetValueUsingJS(id, CF.RemoveSpecialCharacters(Encryption.DecryptIt(driversList[x].LicenseNumber)), new string[] { "Highlight", "Password" }) == "NoPage")
                { return; }
            }

            //======== STATE Filing
            id = String.Format("viewModel_Drivers_List_{0}_Embedded_Questions_List_12", x.ToString());
            // The state-filing question is a radio group found by name with a viewModel_ prefix,
            // not by element id.
            if (browser.RadioButtonByNameExists(id))
            {
                var SR22 = GetStateFiling(driversList[x].SR22FR44);
                // Only a "Yes" answer is clicked, using the value "Y" (the first character). Any
                // other result leaves the radio group as the page set it.
                if (SR22 == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State Filing ", LogFileName, false);
                    browser.RadioButtonByNameAndValueClick(id, SR22.Substring(0, 1));
                    CF.WaitUsingTicks(2);
                }
            }

            CF.WaitUsingTicks(1);

            // Without an AgeFirstLicensed value, the years-licensed answer defaults to "Less than
            // 1 year". Otherwise it is derived from that age and DateOfBirth.
            driverYearsLicensed = "Less than 1 year";
            if (!string.IsNullOrWhiteSpace(driversList[x].AgeFirstLicensed))
                driverYearsLicensed = GetYearsLicensedFromAge(driversList[x].AgeFirstLicensed, driversList[x].DateOfBirth);

            //======== Drivers Years Licensed
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_DriverYearsLicensed", x.ToString());
            if (!string.IsNullOrWhiteSpace(driverYearsLicensed))
            {
                // Years licensed may sit under product list 0 or list 1. The list 1 id is tried
                // when list 0 is absent, and nothing is set if neither exists.
                if (!browser.SelectListByIdExists(id))
                {
                    id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_DriverYearsLicensed", x.ToString()); // HC product had changed id's
                }
                if (browser.SelectListByIdExists(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years Licensed ", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionUsingJS(id, driverYearsLicensed, new string[] { "Highlight" }) == "NoPage")
                    { return; }
                }
            }

            CF.WaitUsingTicks(1);

            string driversLicenseMonth = "";
            //======== Drivers Months Licensed
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_MonthsLicensed", x.ToString());
            // Months licensed needs both AgeFirstLicensed and DateOfBirth. If either is missing,
            // driversLicenseMonth stays empty and the question is skipped.
            if (!string.IsNullOrWhiteSpace(driversList[x].AgeFirstLicensed) && !string.IsNullOrWhiteSpace(driversList[x].DateOfBirth))
                driversLicenseMonth = GetMonthsLicensedFromAge(driversList[x].AgeFirstLicensed, driversList[x].DateOfBirth);
            if (!browser.SelectListByIdExists(id)) // HC product had changed id's
            {
                id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_MonthsLicensed", x.ToString());
            }
            if (browser.SelectListByIdExists(id) && !string.IsNullOrWhiteSpace(driversLicenseMonth))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Months Licensed ", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionUsingJS(id, driversLicenseMonth, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            //====== Employment Status
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_EmploymentStatus", x.ToString());
            if (!browser.SelectListByIdExists(id))
            {
                id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_EmploymentStatus", x.ToString()); // HC product had changed id's
            }

            // Employment is answered only when its list exists under one of the two ids and is
            // enabled.
            if (browser.SelectListByIdExists(id) && !browser.SelectListByIdIsDisabled(id))
            {
                // Without hands-free mode, a blank or "Other" occupation has no usable mapping, so
                // the user is asked. A topmost modal combo box lists every option read from the
                // page's dropdown, and the chosen text becomes Employment.
                if (!handsFree && (string.IsNullOrWhiteSpace(driversList[x].Occupation) || (driversList[x].Occupation == "Other")))
                {
                    infoBox.Update(browser.SafehWnd(), "Employment Selection is required, select Employment for " + driversList[x].NameFirst + " " + driversList[x].NameLast, LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Select Employment for " + driversList[x].NameFirst + " " + driversList[x].NameLast;
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(id);
                    CB.lblEntry.Text = "Employment";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    Employment = CB.cboComboBox.Text;
                    // The shared CB field is cleared once the dialog has returned its text.
                    CB = null;
                }
                else
                {
                    // In hands-free mode, or when an occupation is known, GetEmployment maps it
                    // with no prompt.
                    Employment = GetEmployment(driversList[x].Occupation);
                }
                if (!string.IsNullOrWhiteSpace(Employment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Employment", LogFileName, false);
                    // Employment is set by option value, not by visible text as most other lists
                    // are.
                    if (browser.SelectListByIdSetByValue(id, Employment) == "NoPage")
                    { return; }
                    CF.WaitUsingTicks(3); // Life insurance question pops up after this, and affects the next occupation pickup
                }

                // Occupation is attempted only when employment has a selection, at least one of
                // the two occupation list ids is enabled, and the employment is not a "Retired"
                // choice.
                if (!string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(id)) && (!browser.SelectListByIdIsDisabled(String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_Occupation", x.ToString())) || !browser.SelectListByIdIsDisabled(String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_Occupation", x.ToString()))) && !Employment.Contains("Retired"))
                {

                    // Try new location
                    id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_Occupation", x.ToString());
                    if (!browser.SelectListByIdExists(id))
                    {
                        id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_Occupation", x.ToString()); // HC product had changed id's
                    }

                    // Allow 6 seconds for the drop-down to become visible, especially for the insurance agent version
                    DateTime tickStart = DateTime.Now;
                    // The wait loop runs only while the list exists, is disabled, and the URL
                    // contains "foragentsonly". On other URLs it exits at once.
                    while (browser.SelectListByIdExists(id) && browser.SelectListByIdIsDisabled(id) && browser.GETURL().Contains("foragentsonly") && CF.ElapsedTime(tickStart) < 6) { CF.WaitUsingTicks(1); }

                    string sOccupationTitle;
                    if (!string.IsNullOrWhiteSpace(driversList[x].OccupationTitle))
                    {
                        sOccupationTitle = driversList[x].OccupationTitle;

                        // Some questions need to have a space on either side of the "-"
                        // Revisit this logic every time occupations are updated
                        if (sOccupationTitle.Contains("-"))
                        {
                            sOccupationTitle = sOccupationTitle.Replace("-", " - ");
                        }
                        else if (sOccupationTitle == "Nurse Practitioner")
                        {
                            // This one title is rewritten to the exact text the partial match
                            // searches for.
                            sOccupationTitle = "Nurse Practioner";
                        }
                    }
                    else
                    {
                        // Without an occupation title, "Other" is the search text.
                        sOccupationTitle = "Other";
                    }

                    if (!string.IsNullOrWhiteSpace(sOccupationTitle) && !browser.SelectListByIdIsDisabled(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName, false);
                        // A partial match picks the first option containing the text. The Blur and
                        // DispatchChange flags are passed along with Highlight for this list.
                        if (browser.SelectListByIdSetBySelectionPartialMatch(id, sOccupationTitle, new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage")
                        { return; }
                    }

                    // If nothing was selected, either because no option matched or because the
                    // list stayed disabled, "Other" is tried as a fallback.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(id)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupation to 'Other'", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch(id, "Other", new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage")
                        { return; }
                    }
                }


            }

            //====== Student 100 Miles From Home
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_StudentLocation", x.ToString());
            if (!browser.SelectListByIdExists(id))
            {
                id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_StudentLocation", x.ToString());
            }

            // The distant-student question appears only for some drivers. When present and
            // enabled, it gets "Yes" or "No" from StudentOver100MilesAway.
            if (browser.SelectListByIdExists(id) && !browser.SelectListByIdIsDisabled(id))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Distant Student", LogFileName, false);
                string s100 = string.Empty;

                if (driversList[x].StudentOver100MilesAway)
                    s100 = "Yes";
                else
                    s100 = "No";

                if (browser.SelectListByIdSetBySelectionUsingJS(id, s100, new string[] { "Highlight" }) == "NoPage")
                { return; }

            }

            //====== Good Student Discount
            id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_0_Embedded_Questions_List_GoodStudent", x.ToString());
            if (!browser.SelectListByIdExists(id))
            {
                id = String.Format("People_Drivers_List_{0}_ProductSpecificInformation_List_1_Embedded_Questions_List_GoodStudent", x.ToString());
            }
            // Good student follows the same pattern: the list 0 id first, then list 1, answered
            // from the GoodStudent flag.
            if (browser.SelectListByIdExists(id) && !browser.SelectListByIdIsDisabled(id))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName, false);
                string gs = string.Empty;
                if (driversList[x].GoodStudent)
                    gs = "Yes";
                else
                    gs = "No";

                if (browser.SelectListByIdSetBySelectionUsingJS(id, gs, new string[] { "Highlight" }) == "NoPage")
                { return; }
            }

            //========== Violations

            if (driversList[x].DriverViolationsList == null)
            {
                // Violations are loaded on first use from the agency database by driver Id and
                // stored on the driver object, so later calls reuse the list.
                driversList[x].DriverViolationsList = CyviRix.EllaNia.QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, driversList[x].Id);
            }

            if (driversList[x].DriverViolationsList.Count > 0)
            {
                int incidentCount = 0;
                foreach (DriverViolation dgv in driversList[x].DriverViolationsList)
                {
                    // Only violations with a valid date less than 83 months old are considered.
                    // One dated 24 months back is entered, while one 90 months back is ignored.
                    if (CF.IsDate(dgv.ViolationDate) && CF.GetMonthsDifferenceFromDate(dgv.ViolationDate) < 83)
                    {
                        // GetDriverViolation maps the stored violation to the incident code value.
                        // A blank result means the violation has no mapping.
                        string doa = GetDriverViolation(dgv.Violation, true);
                        // The first mapped incident uses the row already on the page. Each later
                        // one first clicks "Add Another Incident" to create a new row.
                        if (incidentCount > 0 && !string.IsNullOrWhiteSpace(doa)) // Had previous incident(found something)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Another Incident", LogFileName, false);
                            if (browser.SpanByTextClick("Add Another Incident", new string[] { "Highlight", "Blur", "Change" }) == "NoPage")
                            { return; }
                            CF.WaitUsingTicks(1);
                        }
                        string dob = dgv.ViolationDate;
                        // Unmapped violation codes are skipped without advancing incidentCount,
                        // and no row is added for them.
                        if (!string.IsNullOrWhiteSpace(doa) && CF.IsDate(dob))
                        {
                            // incidentCount selects the violation row. With three recent
                            // violations where the middle one is unmapped, the first goes to row 0
                            // and the third to row 1.
                            id = String.Format("People_Drivers_List_{0}_Violations_List_{1}_Embedded_Questions_List_Code", x.ToString(), incidentCount);
                            infoBox.Update(browser.SafehWnd(), "Setting Incident Code", LogFileName, false);
                            if (browser.SelectListByIdSetByValue(id, doa, new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage")
                            { return; }

                            id = String.Format("People_Drivers_List_{0}_Violations_List_{1}_Embedded_Questions_List_Date", x.ToString(), incidentCount);
                            infoBox.Update(browser.SafehWnd(), "Setting Incident Date", LogFileName, false);
                            if (browser.TextBoxByIdSetValueUsingJS(id, dob, new string[] { "Highlight" }) == "NoPage")
                            { return; }

                            incidentCount += 1;
                        }
                    }
                }
            }
        }

        private string LengthOfResidencyPage()
        {
            // The progress box is updated on every call, whether or not this is the first visit.
            infoBox.Update(browser.SafehWnd(), "Length of Residency Page", LogFileName, false);
            // The flag is set before the check, so the vendor-update banner is looked for only on
            // the first call, even when it is absent then.
            if (!LengthOfResidencyPageVisited)
            {
                LengthOfResidencyPageVisited = true;
                if (browser.DivByTextExists("The originally entered Length of Residency has been updated due to a longer Length of Residency found by the vendor.", new string[] { "UseRegEx" }))
                {
                    // The banner text is appended to aqMessages with a newline so it is reported
                    // along with the other quote messages.
                    aqMessages += " The originally entered Length of Residency has been updated due to a longer Length of Residency found by the vendor.\n";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE Button", LogFileName, false);
            // "Closed Unexpectedly" is returned when the CONTINUE click finds no page, and an
            // empty string means the page was advanced.
            if (browser.SpanByTextClick("CONTINUE", new string[] { "Highlight" }) == "NoPage")
            { return "Closed Unexpectedly"; }
            else { infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false); }
            return "";
        }
    }
}
