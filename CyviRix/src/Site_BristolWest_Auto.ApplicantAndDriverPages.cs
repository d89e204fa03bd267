/*
 * Fills two versions of an applicant page and one driver page of an online auto-insurance quote
 * form through the browser wrapper, then waits until the page has moved on. Values come from
 * shared quote state: driversList, client, the split street parts, previous-address parts,
 * homePhone, emailAddress and the movedInLast6Months flag. A visited flag stops each page from
 * typing its data more than once, so a later call only re-runs the Continue and wait steps. After
 * most browser calls, a "NoPage" result ends the method with "Closed Unexpectedly", and an empty
 * string means the wait loop finished. In hands-free mode the code clicks Continue and handles
 * error labels and address pick lists itself; otherwise it shows prompts and polls until the user
 * moves on or QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows;
using CyviRix.Automation;
using OpenQA.Selenium;

namespace CyviRix {
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier {

        #region Applicant Page
        /// <summary>
        /// Fills the applicant form whose controls sit under ctl00_MainContent, then stays in a
        /// polling loop while the term select list is on screen. Returns "Closed Unexpectedly" as
        /// soon as a checked browser call reports "NoPage". Otherwise it returns "", both when the
        /// page has advanced and when a global flag ended the wait.
        /// </summary>
        private string ApplicantPage() {
            string rv;
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);

            // The flag is set before any field is typed, so it stays true even if an early
            // "NoPage" return cuts the fill short. On a later call, for example after the page
            // reloads with errors, no field is retyped; only consent, Continue and the wait loop
            // run again.
            if (!ApplicantPageVisited) {
                ApplicantPageVisited = true;
                // Only the first entry of driversList is used as the insured, so the list must
                // hold at least one driver before this page runs.
                Driver driver = driversList[0];

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is passed through CF.GetNumbersOnly and typed key by key with
                // a tab press at the end. CF.WaitUsingTicks(1) follows before the name fields are
                // set.
                rv = browser.TextBoxByIdTypeUsingKeyboard("ctl00_MainContent_ClientControl_txtEffDate_dateInput", CF.GetNumbersOnly(effectiveDate), 0.001, "Highlight", "NoRegEx", "PressTab");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_InsuredControl_txtFirstName", driver.NameFirst, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                
                if (!string.IsNullOrWhiteSpace(driver.NameMiddle)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    // Only the first character of the middle name is sent, so a five-letter middle
                    // name yields a single letter. The whitespace check above keeps Substring from
                    // running on a null or blank value.
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_InsuredControl_txtMiddleInitial", driver.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_InsuredControl_txtLastName", driver.NameLast, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                // GetSuffix converts driver.NameSuffix. The suffix list is only touched when that
                // result is non-blank, so otherwise it keeps the form's default choice.
                string suffix = GetSuffix(driver.NameSuffix);
                if (!string.IsNullOrWhiteSpace(suffix)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ClientControl_InsuredControl_ddlSuffix", suffix, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(driver.SSN)) {
                    // The SSN is stored encrypted and is decrypted only here, right before it is
                    // entered. It is passed with the "Password" option instead of "Change".
                    string ssn = Encryption.DecryptIt(driver.SSN);
                    infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_InsuredControl_txtSSN", ssn, "Highlight", "NoRegEx", "Password");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                // DateOfBirth and Gender are set without a blank check, unlike the optional fields
                // around them, so these two values are expected on every driver.
                rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_InsuredControl_txtBirthdate", driver.DateOfBirth, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ClientControl_InsuredControl_ddlGender", driver.Gender, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                // The phone number is typed key by key with a tab, like the effective date, while
                // the other contact fields are set by value. ApplicantPageAL sets the same number
                // by value instead.
                if (!string.IsNullOrWhiteSpace(homePhone)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    rv = browser.TextBoxByIdTypeUsingKeyboard("ctl00_MainContent_ClientControl_MailingAddressControl_txtHomePhone", homePhone, 0.001, "Highlight", "NoRegEx", "PressTab");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(emailAddress)) {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtEmail", emailAddress, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                // Street number and street name are set with no empty check here, whereas
                // ApplicantPageAL skips them when they are empty.
                rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtStreetNo", streetNumber, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtStreet", streetName, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(client.Address2)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                    // The apartment line is set without the "Change" option that most other text
                    // fields pass.
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtAptNo", client.Address2, "Highlight", "NoRegEx");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrEmpty(client.City)) {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    // Periods are removed from the city before entry, so "A.B. Town" is sent as
                    // "AB Town".
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtCity", client.City.Replace(".", ""), "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }
                if (!string.IsNullOrEmpty(client.State)) {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // The state is upper-cased before the list selection, so "ca" in client data
                    // selects "CA".
                    rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ClientControl_MailingAddressControl_ddlState", client.State.ToUpper(), "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }
                if (!string.IsNullOrEmpty(client.Zip)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_MailingAddressControl_txtZip", client.Zip, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                // When the insured moved within six months, the previous-address box is checked
                // and CF.WaitUsingTicks(0.5) runs before any previous-address field is set.
                if (movedInLast6Months) {
                    infoBox.Update(browser.SafehWnd(), "Checking if insured has moved within 6 months.", LogFileName);
                    rv = browser.CheckBoxByIdCheck("ctl00_MainContent_ClientControl_chkPrevMailingAddress", "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    CF.WaitUsingTicks(0.5);

                    // The previous street number depends on both pa being non-null and
                    // previousStreetNumber being non-empty. The other previous-address fields
                    // below check only their own value.
                    if (pa != null) {
                        if (!string.IsNullOrEmpty(previousStreetNumber)) {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                            rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtStreetNo", previousStreetNumber, "Highlight", "NoRegEx", "Change");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }
                    }

                    if (!string.IsNullOrEmpty(previousStreetName)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Name", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtStreet", previousStreetName, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrWhiteSpace(previousAddress2)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Name", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtAptNo", previousAddress2, "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrEmpty(previousCity)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtCity", previousCity, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    if (!string.IsNullOrEmpty(previousState)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                        rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ClientControl_PreviousAddressControl_ddlState", previousState, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    // previousZip decides the branch. When it is present, it is entered. When it
                    // is empty, the else branch fills the previous-address fields from the current
                    // mailing address (street number, street, apartment, city, state and zip),
                    // replacing any previous-address parts typed above.
                    if (!string.IsNullOrEmpty(previousZip)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtZip", previousZip, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    } else {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtStreetNo", streetNumber, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Name", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtStreet", streetName, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }

                        if (!string.IsNullOrWhiteSpace(client.Address2)) {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street Name", LogFileName);
                            rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtAptNo", client.Address2, "Highlight", "NoRegEx");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtCity", client.City.Replace(".", ""), "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }

                        // In this fallback the previous state list is left alone when the current
                        // state is FL. For any other state it receives client.State as stored,
                        // without the upper-casing used for the mailing state.
                        if (client.State.ToUpper() != "FL") {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                            rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ClientControl_PreviousAddressControl_ddlState", client.State, "Highlight", "NoRegEx", "Change");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_MainContent_ClientControl_PreviousAddressControl_txtZip", client.Zip, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
            }

            // Consent is set to "Yes" on every call, outside the visited guard, so it is applied
            // again after a reload.
            infoBox.Update(browser.SafehWnd(), "Setting Customer Consent", LogFileName);
            rv = browser.SelectListByIdSetBySelection("ctl00_MainContent_ADPFConsentControl_ddlConsent", "Yes", "Highlight", "NoRegEx", "Change");
            if (rv == "NoPage") { return "Closed Unexpectedly"; }

            // Hands-free mode clicks the footer Continue button. Manual mode only shows a prompt
            // and leaves the click to the user.
            if (handsFree) {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue", LogFileName);
                rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
            } else {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            // before times the periodic re-click of Continue further down. zeroCompleted limits
            // the zero-premium handling to once per call, even while the same error stays on
            // screen across passes.
            DateTime before = DateTime.Now;
            bool zeroCompleted = false;
            // The term select list marks this page, so the loop ends once it is gone or a global
            // flag is set. Each pass waits one tick, checks for errors, then handles pick lists
            // and re-clicks.
            while (browser.SelectListByIdExists("ctl00_MainContent_ClientControl_ddlTerm") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                CF.WaitUsingTicks(1);
                try {
                    // WaitForComplete(10) and the error read sit inside the try. An exception
                    // during page load or span lookup is swallowed, and the pick-list and re-click
                    // steps below still run in that pass.
                    browser.WaitForComplete(10);
                    //Check for Errors on the page
                    string error = browser.SpanByIdGetText("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage");
                    if (!string.IsNullOrWhiteSpace(error) && error != "Failed" && error != "NoPage") {
                        // A message containing "re-enter effective date" is fixed by typing the
                        // date again. Any other message is treated as a hard error that ends this
                        // quote with a zero premium.
                        if (error.Contains("re-enter effective date")) {
                            infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName);
                            // This time the date comes from autoPolicy.EffectiveDate as stored and
                            // does not pass through CF.GetNumbersOnly, unlike the first entry.
                            rv = browser.TextBoxByIdTypeUsingKeyboard("ctl00_MainContent_ClientControl_txtEffDate_dateInput", autoPolicy.EffectiveDate, 0.001, "Highlight", "NoRegEx", "PressTab");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                            CF.WaitUsingTicks(1);

                            // Only hands-free mode presses Continue after the retyped date. In
                            // manual mode the loop keeps polling until the user presses it.
                            if (handsFree) {
                                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue again after entering effective date", LogFileName);
                                rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                            }
                        } else {
                            // AQ.PremiumText is set to "0" once, and zeroCompleted stops the same
                            // error from repeating this block on later passes.
                            if (!zeroCompleted) {
                                AQ.PremiumText = "0";
                                zeroCompleted = true;
                                if (handsFree) {
                                    // In hands-free mode CreateZeroQuote receives the error text.
                                    // Save and Exit is clicked with "NoWait", a title-less dialog
                                    // is closed, and the browser window is closed.
                                    CreateZeroQuote(error);
                                    infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName);
                                    rv = browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait");
                                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                                    CF.WaitUsingTicks(1);
                                    browser.CloseDialogNoTitle();
                                    browser.Close();
                                } else {
                                    // In manual mode nothing is saved. The loop keeps polling
                                    // until the user fixes the entries and the page advances, or
                                    // quoting is stopped.
                                    infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continune with next quote", LogFileName, true);
                                }
                            }
                        }
                    }
                } catch { }

                if (handsFree) {
                    //Check for address message and click select
                    if (browser.FrameAttachByName("rwSelectAddresses")) {
                        infoBox.Update(browser.SafehWnd(), "Clicked Select", LogFileName);
                        rv = browser.LinkByTextAndIndexClick("Select", 1, "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        infoBox.Update(browser.SafehWnd(), "Mailing Address Selected.  Clicked Continue", LogFileName);
                        rv = browser.ButtonByIdClick("btnOk", "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }

                        CF.WaitUsingTicks(1);

                        // Continue is clicked only if re-attaching to the "main" frame succeeds.
                        // If it fails, the timed re-click below gets another chance on a later
                        // pass.
                        if (browser.FrameAttachByName("main")) {
                            infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue after selecting Mailing Address", LogFileName);
                            rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }
                    }

                    // Once CF.ElapsedTime(before) reaches 10, before is reset to now and Continue
                    // is pressed again. The button is therefore re-pressed at that interval, not
                    // on every one-tick pass.
                    if (CF.ElapsedTime(before) >= 10) {
                        before = DateTime.Now;
                        infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue Again", LogFileName);
                        rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                } else {
                    // In manual mode the prompt is shown again on every pass until the term list
                    // disappears.
                    infoBox.Update(browser.SafehWnd(), "Click Continue at the bottom right side of this page to proceed", LogFileName, true);
                }

                // Pauses one tick while the mailing street-number box is still shown, then the
                // outer checks run again unless quoting is stopped.
                if (browser.TextBoxByIdExists("ctl00_MainContent_ClientControl_MailingAddressControl_txtStreetNo") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            }

            // The status reads "Page Loading..." whether the loop ended because the page changed
            // or because a global flag was set.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the applicant form whose controls use ctl00_cphBWIQuote ids inside a frame named
        /// "main". The flow follows ApplicantPage, with these differences: the window is raised
        /// first, the effective date is set by script, more fields are optional, state entry is
        /// skipped for AL, and the loop watches the first-name box.
        /// </summary>
        private string ApplicantPageAL() {
            string rv;
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);

            if (!ApplicantPageVisited) {
                ApplicantPageVisited = true;
                // Failures to maximize or raise the window are ignored, so data entry goes ahead
                // anyway.
                try {
                    browser.Maximize(); browser.BringToFront();
                } catch { }
                // All controls below are looked up inside the "main" frame. The result of the
                // attach is not checked before typing starts.
                browser.FrameAttachByName("main");

                //Set Values
                Driver driver = driversList[0];
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The date is written straight into the input's value through JavaScript, with no
                // key presses. Assigning value this way fires no DOM input or change events. The
                // value is placed between double quotes without escaping.
                string scriptEffDate = "document.getElementById('ctl00_cphBWIQuote_txtEffDate').value = \"" + autoPolicy.EffectiveDate + "\";";
                rv = browser.RunScript(scriptEffDate);
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNIFirstName", driver.NameFirst, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(driver.NameMiddle)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNIMiddleInitial", driver.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNILastName", driver.NameLast, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                // The same GetSuffix conversion as ApplicantPage is used, and the suffix list is
                // skipped when the result is blank.
                string suffix = GetSuffix(driver.NameSuffix);
                if (!string.IsNullOrWhiteSpace(suffix)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    rv = browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbSuffix", suffix, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(driver.SSN)) {
                    // The SSN is decrypted only when it is present and is entered with the
                    // "Password" option.
                    string ssn = Encryption.DecryptIt(driver.SSN);
                    infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNISSN", ssn, "Highlight", "NoRegEx", "Password");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNIBirthDate", driver.DateOfBirth, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                rv = browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbNIGender", driver.Gender, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(homePhone)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtNIHomePhone", homePhone, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(emailAddress)) {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtEmail", emailAddress, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                // Street number and street name are set only when non-empty here, while
                // ApplicantPage always sends them.
                if (!string.IsNullOrEmpty(streetNumber)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtStreetNumber", streetNumber, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }
                if (!string.IsNullOrEmpty(streetName)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtStreetAddress", streetName, "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }
                if (!string.IsNullOrWhiteSpace(client.Address2)) {
                    infoBox.Update(browser.SafehWnd(), "Setting Apt", LogFileName);
                    rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtApt", client.Address2, "Highlight", "NoRegEx");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // City and zip are set with no empty check in this form, and the city has its
                // periods removed as in ApplicantPage.
                rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtCity", client.City.Replace(".", ""), "Highlight", "NoRegEx", "Change");  //remove . for St. Petersburg Beach and St. Petersburg
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                // The state list is left alone when the insured lives in AL, so it keeps the
                // form's own value. Any other state is upper-cased and selected.
                if (client.State.ToUpper() != "AL") {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    rv = browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbState", client.State.ToUpper(), "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtZip", client.Zip, "Highlight", "NoRegEx", "Change");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }

                if (movedInLast6Months) {
                    infoBox.Update(browser.SafehWnd(), "Checking if insured has moved within 6 months.", LogFileName);
                    rv = browser.CheckBoxByIdCheck("ctl00_cphBWIQuote_chkPriorAddress", "Highlight", "NoRegEx", "Change");
                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    // This form waits CF.WaitUsingTicks(2) after checking the prior-address box,
                    // against 0.5 in ApplicantPage, before it sets the prior fields.
                    CF.WaitUsingTicks(2);

                    // Each prior-address field is set only when its own value is non-empty. This
                    // form has no fallback to the current address when the prior zip is missing.
                    if (!string.IsNullOrEmpty(previousStreetNumber)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtPriorStreetNumber", previousStreetNumber, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrEmpty(previousStreetName)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Name", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtPriorStreetAddress", previousStreetName, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrWhiteSpace(previousAddress2)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Apt", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtPriorApt", previousAddress2, "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrEmpty(previousCity)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtPriorCity", previousCity, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrEmpty(previousState)) {
                        // The prior state is skipped whenever the current state is AL, even when
                        // previousState holds a value.
                        if (client.State.ToUpper() != "AL") {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                            rv = browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbPriorState", previousState, "Highlight", "NoRegEx", "Change");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }
                    }
                    if (!string.IsNullOrEmpty(previousZip)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                        rv = browser.TextBoxByIdSetValue("ctl00_cphBWIQuote_txtPriorZip", previousZip, "Highlight", "NoRegEx", "Change");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
            }

            // The first Continue uses the footer button id. The re-clicks inside the loop below
            // use ctl00_cphBWIQuote_btnContinue.
            if (handsFree) {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue", LogFileName);
                rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
            } else {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            // before and zeroCompleted play the same roles as in ApplicantPage: a 10-unit re-click
            // timer, and one zero-premium handling per call.
            DateTime before = DateTime.Now;
            bool zeroCompleted = false;
            // The first-name box marks this page, so the loop runs until it disappears or a global
            // flag is set. Unlike ApplicantPage, there is no WaitForComplete and no manual-mode
            // prompt on each pass.
            while (browser.TextBoxByIdExists("ctl00_cphBWIQuote_txtNIFirstName", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                CF.WaitUsingTicks(1);
                try {
                    //Check for Errors on the page
                    string error = browser.SpanByIdGetText("ctl00_cphBWIQuote_lblErrors");
                    // Any non-blank text in the error label counts as an error, apart from the
                    // "Failed" and "NoPage" status strings of the lookup.
                    if (!string.IsNullOrWhiteSpace(error) && error != "Failed" && error != "NoPage") {
                        if (error.Contains("re-enter effective date")) {
                            infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName);
                            // The date is retyped key by key with a tab from
                            // autoPolicy.EffectiveDate, whereas the first entry set it by script.
                            rv = browser.TextBoxByIdTypeUsingKeyboard("ctl00_cphBWIQuote_txtEffDate", autoPolicy.EffectiveDate, 0.001, "Highlight", "NoRegEx", "PressTab");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                            CF.WaitUsingTicks(1);

                            if (handsFree) {
                                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue again after entering effective date", LogFileName);
                                rv = browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", "Highlight", "NoRegEx");
                                if (rv == "NoPage") { return "Closed Unexpectedly"; }
                            }
                        } else {
                            if (!zeroCompleted) {
                                AQ.PremiumText = "0";
                                zeroCompleted = true;
                                if (handsFree) {
                                    // After Save and Exit and closing the title-less dialog, this
                                    // form does not close the browser. The loop keeps polling
                                    // until the first-name box is gone or a flag is set.
                                    CreateZeroQuote(error);
                                    infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName);
                                    rv = browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait");
                                    if (rv == "NoPage") { return "Closed Unexpectedly"; }
                                    CF.WaitUsingTicks(1);
                                    browser.CloseDialogNoTitle();
                                } else {
                                    infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                                }
                            }
                        }
                    }
                } catch { }

                if (handsFree) {
                    try {
                        // The whole pick-list sequence is inside a try. An exception at any step
                        // skips the rest of it, and the re-attach below still runs.
                        if (browser.FrameAttachByName("rwSelectAddresses")) {
                            infoBox.Update(browser.SafehWnd(), "Clicked Select", LogFileName);
                            rv = browser.LinkByTextAndIndexClick("Select", 1, "Highlight", "NoRegEx");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                            infoBox.Update(browser.SafehWnd(), "Mailing Address Selected.  Clicked Continue", LogFileName);
                            rv = browser.ButtonByIdClick("btnOk", "Highlight", "NoRegEx");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }

                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue after selecting Mailing Address", LogFileName);
                            // After the pick list this form returns to the "main" frame and
                            // clicks Continue.
                            AttachToPage(); browser.FrameAttachByName("main");
                            rv = browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", "Highlight", "NoRegEx");
                            if (rv == "NoPage") { return "Closed Unexpectedly"; }
                        }
                    } catch { }

                    // Every hands-free pass re-attaches to the page and the "main" frame. That way
                    // the next error read and the loop check look in the form frame, even if the
                    // pick-list frame was attached earlier in this pass.
                    AttachToPage(); browser.FrameAttachByName("main");

                    // As in ApplicantPage, Continue is pressed again once CF.ElapsedTime(before)
                    // reaches 10, and the timer restarts at each re-click.
                    if (CF.ElapsedTime(before) >= 10) {
                        before = DateTime.Now;
                        infoBox.Update(browser.SafehWnd(), "Applicant Page Completed.  Clicked Continue Again", LogFileName);
                        rv = browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", "Highlight", "NoRegEx");
                        if (rv == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion Applicant Page

        #region Driver Page
        /// <summary>
        /// On the first visit, FillDriver fills the drivers by index, then Continue is pressed or
        /// the user is prompted. The method then polls, calling CheckForError each pass, while a
        /// select list matching "MaritalStatus" exists.
        /// </summary>
        string DriverPage() {
            infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName);

            // The visited flag is set before the loop, so a later call skips every driver and only
            // repeats the Continue and wait steps.
            if (!DriverPageVisited) {
                DriverPageVisited = true;
                for (int iDriver = 0; iDriver < driversList.Count; iDriver++) {
                    // The break at index 6 limits entry to indices 0 through 5. With eight drivers
                    // in the list, only the first six are sent to FillDriver.
                    if (iDriver == 6) { break; }
                    FillDriver(iDriver);
                    // The flags are checked after each driver, so cancelling stops the rest of the
                    // list. Continue is still attempted below, and the wait loop then exits at
                    // once.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) { break; }
                }
            }
            if (handsFree) {
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed.  Clicked Continue", LogFileName);
                string rv = browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx");
                if (rv == "NoPage") { return "Closed Unexpectedly"; }
            } else {
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            // The id is matched with "UseRegEx", unlike the exact ids elsewhere, so the loop runs
            // while any select list matching "MaritalStatus" is present. Each pass calls
            // CheckForError before waiting one tick.
            while (browser.SelectListByIdExists("MaritalStatus", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CheckForError(); CF.WaitUsingTicks(1); }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // The same "" is returned whether the page advanced or a global flag ended the wait.
            // The QRGlobals flags are what tell these two cases apart.
            return "";
        }
        #endregion Driver Page
    }
}
