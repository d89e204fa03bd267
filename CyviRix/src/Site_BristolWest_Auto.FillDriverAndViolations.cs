/*
 * Fills in a multi-driver quote form in a browser session: a driver page with one block of fields
 * per driver, and a violations page with a grid per driver. DriverPageAL walks driversList and
 * calls FillDriverAL for each index. FillDriver handles a layout whose element ids start with
 * "ctl00_MainContent_rptrDrivers". ViolationsPage adds each driver's violations to that driver's
 * grid. Both page methods set a visited flag so a page is filled only on its first visit, then
 * either click Continue themselves (handsFree) or wait for the user, and poll until the page's
 * marker element disappears before returning "".
 */
using System;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "" once the driver page has been left, or "Closed Unexpectedly" if the Continue
        /// click reports "NoPage". Filling happens only on the first call, because
        /// DriverPageVisited stays true afterwards.
        /// </summary>
        private string DriverPageAL()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName);

            // Setting the flag before the loop means a later return to this page, even after a
            // cancelled or partial fill, skips filling and does not add drivers a second time.
            if (!DriverPageVisited)
            {
                DriverPageVisited = true;
                // Drivers are filled in list order because FillDriverAL expects driver index i to
                // land in the page's (i + 1)th driver block, adding a new block for every index
                // above 0.
                for (int i = 0; i < driversList.Count; i++)
                {
                    FillDriverAL(i);

                    // The cancel and next-site flags are checked only between drivers, so a driver
                    // that has already started is finished first.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                        break;
                }
            }

            // In handsFree mode the method clicks Continue itself; otherwise the message is shown
            // with the extra true flag and the user verifies the entries and clicks Continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed.  Clicked Continue", LogFileName);
                // The button click returns the string "NoPage" when the page is gone, which is
                // reported to the caller as "Closed Unexpectedly".
                if (browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }
            while (browser.SelectListByIdExists("ctl00_cphBWIQuote_QSDrv1_cmbMaritalStatus") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            // This is reached after the first driver's marital-status list (QSDrv1) is no longer
            // on the page, or after the user cancels or skips to the next site, so the loop above
            // is what blocks until the driver page unloads.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills one driver's block for the layout whose ids start with
        /// "ctl00_MainContent_rptrDrivers". Each element id is the repeater prefix plus "ctl0", a
        /// block number and a container segment. Any setter that returns "NoPage" ends the method
        /// at once, and the remaining fields are left as they are.
        /// </summary>
        private void FillDriver(int d)
        {
            const string NoPage = "NoPage";
            string responseState = "";
            Driver driver = driversList[d];
            // By default block numbers are 1-based, so driver index 1 maps to block "ctl02".
            int driverElementNumber = d + 1;
            string driverContainer = "";

            // The existence of the nested first-name box for block ctl00 selects the nested
            // layout. There blocks are 0-based and the container segment is longer. For d = 1 the
            // first-name id becomes
            // "ctl00_MainContent_rptrDrivers_ctl01_DriverContainer_pBarDriver_i0_i0_DriverControl_txtFirstName",
            // while the flat layout gives
            // "ctl00_MainContent_rptrDrivers_ctl02_DriverControl_txtFirstName".
            if (browser.TextBoxByIdExists("ctl00_MainContent_rptrDrivers_ctl00_DriverContainer_pBarDriver_i0_i0_DriverControl_txtFirstName", new string[] { "NoRegEx" }))
            {
                driverContainer = "_DriverContainer_pBarDriver_i0_i0_DriverControl_";
                driverElementNumber = d;
            }
            else
            {
                driverContainer = "_DriverControl_";
            }

            // Only drivers after the first get their name, gender, birth date and relation typed
            // in. The first driver's block takes only marital status in the else branch below.
            if (d > 0 && driversList.Count > 1)
            {
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtFirstName";

                // If the second driver's first-name box already exists, its block is already on
                // the page and no Add Driver click is made. This check is done only for d == 1;
                // every later driver always clicks Add Driver.
                if (d == 1 && browser.TextBoxByIdExists(responseState))
                {

                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add New Driver", LogFileName);
                    // The Add Driver control can be a link or a button with the same id, so each
                    // form is tried in turn. If neither exists, nothing is clicked and the wait
                    // below runs until its limit.
                    if (browser.LinkByIdExists("ctl00_MainContent_btnAddDriver"))
                    {
                        if (browser.LinkByIdClick("ctl00_MainContent_btnAddDriver", new string[] { "Highlight", "NoRegEx" }) == NoPage) return;
                    }
                    else if (browser.ButtonByIdExists("ctl00_MainContent_btnAddDriver"))
                    {
                        if (browser.ButtonByIdClick("ctl00_MainContent_btnAddDriver", new string[] { "Highlight", "NoRegEx" }) == NoPage) return;
                    }
                    CF.WaitUsingTicks(2);
                }

                // Polls for the new block's first-name box. The loop stops when the box appears,
                // when the elapsed value measured from startWait reaches 10, or when quoting is
                // cancelled or moved on. The setter below runs in every case.
                DateTime startWait = DateTime.Now;
                while (!browser.TextBoxByIdExists(responseState, new string[] { "NoRegEx" }) && CF.ElapsedTime(startWait) < 10
                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);


                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.NameFirst, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                if (!String.IsNullOrWhiteSpace(driver.NameMiddle))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtMiddleInitial";
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    // Only the first character of the middle name is entered, for example "Anne"
                    // becomes "A". The IsNullOrWhiteSpace check above keeps Substring from failing
                    // on an empty value.
                    if (browser.TextBoxByIdSetValue(responseState, driver.NameMiddle.Substring(0, 1), new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }

                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtLastName";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.NameLast, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                // The suffix list is set only when GetSuffix returns a non-blank value, so drivers
                // without a suffix leave the page default.
                var suffix = GetSuffix(driver.NameSuffix);
                if (!String.IsNullOrWhiteSpace(suffix))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlSuffix";
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, suffix, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }

                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlGender";
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, driver.Gender, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtBirthdate";
                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.DateOfBirth, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlMaritalStatus";
                // maritalStatus and relationship are class fields, so after the loop they hold the
                // values of the last driver filled.
                maritalStatus = GetMaritalStatus(driver.MaritalStatus);
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, maritalStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlRelation";
                // GetRelationship receives the 0-based list index d here.
                relationship = GetRelationship(driver.Relationship, d);
                infoBox.Update(browser.SafehWnd(), "Setting Relation to Insured", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, relationship, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }
            else
            {
                //Set the marital status
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlMaritalStatus";
                // If the usual id is not found, the nested path is tried. With the flat container
                // and block 1 this gives
                // "ctl00_MainContent_rptrDrivers_ctl01_DriverContainer_pBarDriver_i0_i0_DriverControl_ddlMaritalStatus".
                if (!browser.SelectListByIdExists(responseState))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlMaritalStatus";
                }
                maritalStatus = GetMaritalStatus(driver.MaritalStatus);
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, maritalStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }

            string driverAgeText;

            // The page is allowed to settle before the age box is read, since the age value is
            // read back from the page rather than computed.
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtAge";
            // The age text is kept for the mature-driver test at the end. That test runs after
            // other fields have been set and the frame has been re-attached, so it is read now.
            driverAgeText = browser.TextBoxByIdGetValue(responseState);

            responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlLicenseType";
            if (!browser.SelectListByIdExists(responseState))
            {
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlLicenseType";
            }
            // License type is set only if either id variant exists. Otherwise the step is skipped
            // silently.
            if (browser.SelectListByIdExists(responseState))
            {
                string licenseStatus = GetLicenseStatus(driver.LicenseStatus);
                infoBox.Update(browser.SafehWnd(), "Setting License Type", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, licenseStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                // The selection is read back and set once more if it did not stick. There is no
                // further retry after that.
                if (browser.SelectListByIdGetSelection(responseState) != licenseStatus)
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting License Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, licenseStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }
            }

            responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlRated";
            if (!browser.SelectListByIdExists(responseState))
            {
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlRated";
            }
            // Rated driver is set only when the list exists and the driver has a non-blank
            // RatedDriver value.
            if (browser.SelectListByIdExists(responseState) && !String.IsNullOrWhiteSpace(driver.RatedDriver))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Rated Driver", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, driver.RatedDriver, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }

            // For a garage state of "SC" the filing list is answered "Yes"/"No" rather than with a
            // filing type, and the nested id fallback is applied.
            if (autoPolicy.GarageState == "SC")
            {
                // Only the exact text "SR-22 Required" triggers the SC filing answer; any other
                // value leaves the list untouched.
                if (!String.IsNullOrWhiteSpace(driver.SR22FR44) && driver.SR22FR44 == "SR-22 Required")
                {
                    // SC state has filing required in their own section instead of at the driver level
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlSR22";
                    if (!browser.SelectListByIdExists(responseState))
                    {
                        responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlSR22";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Filing Required", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, "Yes", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }
            }
            else
            {
                // Outside SC, any SR22FR44 value containing "Required" selects a filing type. The
                // user must then type the case number.
                if (!String.IsNullOrWhiteSpace(driver.SR22FR44) && driver.SR22FR44.Contains("Required"))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlSR22";
                    // The filing type is derived by stripping " Required" and then hyphens: "SR-22
                    // Required" becomes "SR22", and an input of "FR-44 Required" would become
                    // "FR44".
                    string requirement = driver.SR22FR44.Replace(" Required", "").Replace("-","");
                    infoBox.Update(browser.SafehWnd(), "Setting Filing Required", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, requirement, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txCaseNbr";
                    // The message is shown with the extra true flag, and the loop that follows
                    // blocks while the case-number box exists and is still blank. Filling resumes
                    // only after the user enters a number or the box goes away.
                    infoBox.Update(browser.SafehWnd(), "Enter SR22/FR44 Case Number", LogFileName, true);
                    while (browser.TextBoxByIdExists(responseState) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(responseState))) CF.WaitUsingTicks(1);
                }
            }

            // Before answering, the distant-student list is checked for a "Yes" option, since the
            // option is not always offered.
            if (driver.StudentOver100MilesAway)
            {
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlDistantStudent";
                if (!browser.SelectListByIdExists(responseState))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlDistantStudent";
                }
                var options = browser.SelectListByIdGetAllSelectionsReturnList(responseState);

                // A null options list or one without "Yes" skips the discount and records a note
                // in aqMessages instead.
                if (options != null && options.Contains("Yes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distant Student", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, "Yes", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                    CF.WaitUsingTicks(1);
                    try
                    {
                        // Choosing "Yes" opens a popup frame named "rwDistStudent". The school and
                        // city are filled with "Other" inside it, and any exception there is
                        // swallowed so the relation step still runs.
                        browser.FrameAttachByName("rwDistStudent");
                        infoBox.Update(browser.SafehWnd(), "Setting Student School to 'Other'", LogFileName);
                        if (browser.TextBoxByIdSetValue("DistantStudentControl_txtSchool", "Other", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                        infoBox.Update(browser.SafehWnd(), "Setting Student School City to 'Other'", LogFileName);
                        if (browser.TextBoxByIdSetValue("DistantStudentControl_txtCity", "Other", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                        infoBox.Update(browser.SafehWnd(), "Setting School State", LogFileName);
                        // The school state comes from the class field state, not from the driver
                        // record.
                        if (browser.SelectListByIdSetBySelection("DistantStudentControl_ddlState", state, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                        infoBox.Update(browser.SafehWnd(), "Clicked Done", LogFileName);
                        // The result of the Done click is not checked, unlike the field setters.
                        browser.ButtonByIdClick("btnDone", new string[] { "NoRegEx" });
                        CF.WaitUsingTicks(1);
                    }
                    catch
                    {
                    }
                    // Need to set relationship to Child when set Distant student to Yes
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlRelation";
                    infoBox.Update(browser.SafehWnd(), "Setting Relationship to 'Child' for Distant Student discount.", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, "Child", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                }
                else
                {
                    // The note names the driver and ends with a CR/LF so that notes for several
                    // drivers stay on separate lines.
                    aqMessages = aqMessages + "Distant student discount not available for driver " + driver.NameFirst + " " + driver.NameLast + "\r\n";
                }
            }

            // The popup step may leave the browser attached to another frame. Re-attaching to the
            // page and then to the "main" frame gives the remaining lookups a known context, and
            // this runs for every driver.
            AttachToPage();
            browser.FrameAttachByName("main");

            // The mature-driver fields are set only when all three conditions hold: the age read
            // from the page is at least 55, the driver has Training, and the year difference
            // returned for DefensiveDriverCourseDate is 3 or less. For example, an age of "60"
            // with a course two years back qualifies, while "54" does not.
            if (CF.ConvertStringToInteger(driverAgeText) >= 55 && driver.Training
                && CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate) <= 3)
            {
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "ddlMatureDriver";
                if (!browser.SelectListByIdExists(responseState))
                {
                    responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + "_DriverContainer_pBarDriver_i0_i0" + driverContainer + "ddlMatureDriver";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Mature Driver", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, "Yes", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                responseState = "ctl00_MainContent_rptrDrivers_ctl0" + driverElementNumber.ToString() + driverContainer + "txtMatureDate";
                infoBox.Update(browser.SafehWnd(), "Setting Course Date", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.DefensiveDriverCourseDate, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }
        }
        /// <summary>
        /// Fills one driver's block on the "ctl00_cphBWIQuote_QSDrv" layout used by DriverPageAL.
        /// Ids carry the 1-based driver number directly, with no layout detection or id fallbacks,
        /// and a "NoPage" result from any setter ends the method early.
        /// </summary>
        private void FillDriverAL(int d)
        {
            const string NoPage = "NoPage";
            string responseState;
            Driver driver = driversList[d];
            // d becomes 1-based, so index 0 targets "ctl00_cphBWIQuote_QSDrv1_txtFirstName" and
            // index 1 targets QSDrv2.
            d++;


            // The first driver's block is already present, so only its marital status is set in
            // the else branch. Every later driver clicks Add Driver first, with no check for an
            // existing block.
            if (d > 1)
            {
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtFirstName";

                infoBox.Update(browser.SafehWnd(), "Clicked Add New Driver", LogFileName);
                if (browser.ButtonByIdClick("ctl00_cphBWIQuote_btnAddDriver", new string[] { "Highlight", "NoRegEx" }) == NoPage) return;
                CF.WaitUsingTicks(1);

                // The same bounded poll as in FillDriver: it stops once the new block's first-name
                // box exists, the elapsed value reaches 10, or quoting is cancelled or skipped.
                DateTime startWait = DateTime.Now;
                while (!browser.TextBoxByIdExists(responseState, new string[] { "NoRegEx" }) && CF.ElapsedTime(startWait) < 10
                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.NameFirst, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                if (!String.IsNullOrWhiteSpace(driver.NameMiddle))
                {
                    responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtMiddleInitial";
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(responseState, driver.NameMiddle.Substring(0, 1), new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }

                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtLastName";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.NameLast, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                var suffix = GetSuffix(driver.NameSuffix);
                if (!String.IsNullOrWhiteSpace(suffix))
                {
                    responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbSuffix";
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection(responseState, suffix, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                }

                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbGender";
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, driver.Gender, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtBirthDate";
                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.DateOfBirth, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbMaritalStatus";
                maritalStatus = GetMaritalStatus(driver.MaritalStatus);
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, maritalStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbRelation";
                // GetRelationship receives the already incremented 1-based number here.
                relationship = GetRelationship(driver.Relationship, d);
                infoBox.Update(browser.SafehWnd(), "Setting Relation to Insured", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, relationship, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

            }
            else
            {
                //Set the marital status
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbMaritalStatus";
                // The first driver only gets marital status because its other details are not
                // entered in this block by this method.
                maritalStatus = GetMaritalStatus(driver.MaritalStatus);
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, maritalStatus, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }

            // The age is worked out from the driver's date of birth.
            var driverAgeText = CF.GetYearsDifferenceFromDate(driver.DateOfBirth).ToString();

            // Rated driver is set unconditionally here, even when RatedDriver is blank, and this
            // is the only setter that always runs after the branch above.
            responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbRated";
            infoBox.Update(browser.SafehWnd(), "Setting Rated Driver", LogFileName);
            if (browser.SelectListByIdSetBySelection(responseState, driver.RatedDriver, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;

            if (!String.IsNullOrWhiteSpace(driver.AgeFirstLicensed))
            {
                // Years licensed is derived from the date returned by GetDriverDateFirstLicensed,
                // and only when AgeFirstLicensed is non-blank. The difference is typed as text.
                string yearsLicensed = CF.GetYearsDifferenceFromDate(CF.GetDriverDateFirstLicensed(driver)).ToString();
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtYearsLicense";
                infoBox.Update(browser.SafehWnd(), "Setting Years Licensed", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, yearsLicensed, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }

            if (!String.IsNullOrWhiteSpace(driver.SR22FR44) && driver.SR22FR44.Contains("Required"))
            {
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbSR22";
                // The same derivation as in FillDriver: "SR-22 Required" becomes "SR22". This
                // layout has no state-specific branch and no wait for a case number.
                string requirement = driver.SR22FR44.Replace(" Required", "").Replace("-", "");
                infoBox.Update(browser.SafehWnd(), "Setting Filing Required", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, requirement, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }


            if (driver.StudentOver100MilesAway)
            {
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbDistantStudent";
                infoBox.Update(browser.SafehWnd(), "Setting Distant Student", LogFileName);
                // "Yes" is selected directly, without checking that the option exists and without
                // any popup or relation change.
                if (browser.SelectListByIdSetBySelection(responseState, "Yes", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }

            // The same mature-driver rule as in FillDriver, but the age comes from the birth date
            // computed above rather than from the page.
            if (CF.ConvertStringToInteger(driverAgeText) >= 55 && driver.Training
                && CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate) <= 3)
            {
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_cmbMatureDriver";
                infoBox.Update(browser.SafehWnd(), "Setting Mature Driver", LogFileName);
                if (browser.SelectListByIdSetBySelection(responseState, "Yes", new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
                responseState = "ctl00_cphBWIQuote_QSDrv" + d.ToString() + "_txtMatureDate";
                infoBox.Update(browser.SafehWnd(), "Setting Course Date", LogFileName);
                if (browser.TextBoxByIdSetValue(responseState, driver.DefensiveDriverCourseDate, new string[] { "Highlight", "NoRegEx", "Change" }) == NoPage) return;
            }
        }
        /// <summary>
        /// Adds each driver's violations to that driver's grid, then leaves the page and returns ""
        /// once the grid's Add New link for the first driver is gone. It returns "Closed
        /// Unexpectedly" if the date setter or the Continue click reports "NoPage". Filling happens
        /// only on the first visit.
        /// </summary>
        private string ViolationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Violations Page", LogFileName);
            // Setting the flag up front means that returning to this page never inserts the same
            // violations a second time.
            if (!ViolationsPageVisited)
            {
                ViolationsPageVisited = true;

                string responseState = "";
                // The grid number is the 0-based driver index, so driver 0 uses
                // "rptrViolations_ctl00" and driver 1 uses "rptrViolations_ctl01".
                for (int d = 0; d < driversList.Count; d++)
                {
                    for (int v = 0; v < driversList[d].DriverViolationsList.Count; v++)
                    {
                        // The grid is expanded once, on a driver's first violation entry, and this
                        // happens even if that entry turns out to be blank. Drivers with an empty
                        // violations list are never expanded.
                        if (v == 0)
                        {
                            // Expand Violations
                            responseState = "ctl00_MainContent_rptrViolations_ctl0" + d.ToString() + "_ViolationControl_pBarViolations_i0_lblExpandText";
                            infoBox.Update(browser.SafehWnd(), "Clicked Expand", LogFileName);
                            browser.SpanByIdClick(responseState, new string[] { "NoRegEx" });
                            CF.WaitUsingTicks(1);
                        }

                        // Entries with a blank Violation are skipped, with no row added and no
                        // date entered.
                        if (!String.IsNullOrWhiteSpace(driversList[d].DriverViolationsList[v].Violation))
                        {
                            //Click Add New
                            responseState = "ctl00_MainContent_rptrViolations_ctl0" + d.ToString() + "_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_InitInsertButton";
                            infoBox.Update(browser.SafehWnd(), "Clicked Add New Violation", LogFileName);
                            // The Add New click opens an insert row whose controls share the
                            // "grdViolation_ctl00_ctl03_ctl01" path used by the steps below. The
                            // click result is not checked.
                            browser.LinkByIdClick(responseState, new string[] { "NoRegEx" });
                            CF.WaitUsingTicks(1);


                            // Set Violation
                            var violationResult = GetDriverViolation(driversList[d].DriverViolationsList[v].Violation);

                            responseState = "ctl00_MainContent_rptrViolations_ctl0" + d.ToString() + "_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_ddlViolation_Input";

                            infoBox.Update(browser.SafehWnd(), "Setting Driver Violation", LogFileName);
                            string violationIndex = null;
                            // Only the first character of the mapped text is kept, and it serves
                            // just as a non-blank test that decides whether the drop-down is
                            // opened.
                            if (!string.IsNullOrWhiteSpace(violationResult))
                                violationIndex = violationResult.Substring(0, 1);

                            if (!String.IsNullOrWhiteSpace(violationIndex))
                            {
                                // The violation drop-down is worked only through the
                                // AutomateChrome type: the input is clicked to open its list, then
                                // the list item whose text equals the full mapped value is
                                // clicked. With any other browser type, or when that throws, the
                                // row is added without a violation chosen.
                                if (browser is Automation.AutomateChrome chrome)
                                {
                                    try
                                    {
                                        var radWindow = chrome.FindElementById("input", responseState);
                                        chrome.ClickElement(radWindow);
                                        CF.WaitUsingTicks(1);
                                        browser.ListItemByTextClick(violationResult);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }


                            //Set Date
                            responseState = "ctl00_MainContent_rptrViolations_ctl0" + d.ToString() + "_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_txtDate";
                            infoBox.Update(browser.SafehWnd(), "Setting Violation Date", LogFileName);
                            // "Blur" is passed along with "Change" for the date box, which is one
                            // of only two steps in this method that abort the page on "NoPage".
                            if (browser.TextBoxByIdSetValue(responseState, driversList[d].DriverViolationsList[v].ViolationDate, new string[] { "Highlight", "NoRegEx", "Blur", "Change" }) == "NoPage") return "Closed Unexpectedly";

                            //Click Add
                            responseState = "ctl00_MainContent_rptrViolations_ctl0" + d.ToString() + "_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_btnInsert";
                            infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                            // The Insert click result is not checked, so a failed insert is not
                            // noticed until the page is verified.
                            browser.ButtonByIdClick(responseState, new string[] { "NoRegEx" });
                            CF.WaitUsingTicks(1);

                        }
                    }
                }
            }

            // As on the driver page, handsFree clicks Next itself, and otherwise the user is asked
            // to verify the entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Violations Page Completed.  Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Violations and Click Continue", LogFileName, true);
            }
            // The first driver's Add New link marks the violations page. The loop runs until it
            // disappears or quoting is cancelled or moved on.
            while (browser.LinkByIdExists("ctl00_MainContent_rptrViolations_ctl00_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_InitInsertButton")
                && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // CheckForError is called on every pass so that an error shown while the page is
                // waiting to advance is handled here.
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string means the page was left normally, as opposed to "Closed
            // Unexpectedly".
            return "";
        }

    }
}
