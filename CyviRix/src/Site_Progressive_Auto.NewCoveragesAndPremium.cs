/*
 * Automates an insurance carrier's coverages page in a browser session. NewCoveragesPage sets
 * policy-level coverage select lists on its first call, picking element ids and match modes by
 * `state`. It then calls NewFillCoverageInfo once per vehicle in `autosList`, clicks Recalculate
 * and hands off to NewPremiumPage, which records the premium in `AQ`. Each field is set with the
 * same event options and followed by WaitForLoader, so the page settles before the next field
 * changes. A "NoPage" result from a browser helper ends the current method early. ErrorsPage fills
 * known fields on an error page, then waits in DisplayError until the page's error container is
 * gone.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" when the page is handled and "Closed Unexpectedly" when a browser helper
        /// reports "NoPage". The coverage-setting block runs only while CoveragesPageVisited is
        /// false, so later calls go straight to the error check and the premium step.
        /// </summary>
        private string NewCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);

            if (!CoveragesPageVisited)
            {
                // The flag is set before any field is touched, so a later call does not fill the
                // page again, even if this pass returned early.
                CoveragesPageVisited = true;

                string selectbox = "";
                // The bodily injury select id depends on state: FL uses RBIPD, NJ uses BI, TX, SC
                // and GA use BIPD, and any other state uses "VEH.0.RBIPD". The same id is polled
                // below until it is enabled and is then used to set bodily injury.
                if (state == "FL") selectbox = "CoveragesAA_Vehicles_List_0_Embedded_Questions_List_RBIPD";
                else if (state == "NJ") selectbox = "CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BI";
                else if (state == "TX" || state == "SC" || state == "GA") selectbox = "CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BIPD";
                else selectbox = "VEH.0.RBIPD";
                // Polls once per tick while the select is disabled, stopping early on cancel. Any
                // exception from the lookup is swallowed, so a missing element does not stop the
                // method and the fields are still set.
                try
                {
                    while (browser.SelectListByIdIsDisabled(selectbox) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
                catch { }

                if (!string.IsNullOrWhiteSpace(bodilyInjury))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName, false);
                    // GA sets bodily injury by exact selection. Every other state uses partial
                    // matching, so a shorter value can still pick a longer option text.
                    if (state == "GA")
                    {
                        if (browser.SelectListByIdSetBySelection(selectbox, bodilyInjury, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelectionPartialMatch(selectbox, bodilyInjury, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    WaitForLoader();
                }

                // Property damage is set only when its select is present, and `propertyDamage` is
                // passed without a blank check.
                if (browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_PD"))
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_PD", propertyDamage, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoader();
                }
                // A one-tick pause lets the page settle after the property damage update before
                // the uninsured motorist fields change.
                CF.WaitUsingTicks(1);
                if (!string.IsNullOrWhiteSpace(uninsuredMotorist))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists Bodily Injury", LogFileName, false);
                    // Uninsured motorist handling branches by state. FL, NJ, TX, GA and SC each
                    // set their own selects, and any other state sets nothing inside this block.
                    if (state == "FL" || state == "NJ" || state == "TX")
                    {
                        CF.WaitUsingTicks(1);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIM", uninsuredMotorist, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoader();
                        if (state == "TX")
                        {
                            // For TX, the UM property damage select is read back after UMUIM is
                            // set, because its options are only known once the page has updated.
                            List<string> options = browser.SelectListByIdGetAllSelectionsReturnList("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIMPD");
                            // Only a list with more than one option is used, and the last option
                            // is chosen. For example, options ["", "A", "B"] give "B", while a
                            // single-entry list leaves the field unchanged.
                            if (options.Count > 1)
                            {
                                string UMUIM86UMPD = options[options.Count - 1];
                                infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists Property Damage", LogFileName, false);
                                if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIMPD", UMUIM86UMPD, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                WaitForLoader();
                            }
                        }
                    }
                    else if (state == "GA")
                    {
                        if (browser.SelectListByIdSetBySelection("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMBI", uninsuredMotorist, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoader();
                        // GA sets UM property damage only when `uninsuredMotorist` is not the
                        // exact string "None".
                        if (uninsuredMotorist != "None")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists Property Damage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMPD", umpd, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            WaitForLoader();
                        }
                    }
                    else if (state == "SC")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Underinsured Motorist", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UIM", uninsuredMotorist, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoader();
                    }
                    else { }
                    CF.WaitUsingTicks(1);
                }
                // This runs after the state-specific block. Wherever the UMUIMPD select exists,
                // `umpd` is the value left selected, including for TX after the last-option choice
                // above.
                if (browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIMPD"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting UM Property Damage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIMPD", umpd, "Highlight", "Blur", "DispatchChange", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoader();
                }
                // Waits up to 10 for the document to complete, then two more ticks, before the
                // medical and PIP fields are set.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
                if (!string.IsNullOrWhiteSpace(medicalPayments))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_MEDPAY", medicalPayments, "Highlight", "Blur", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoader();
                }
                if (!string.IsNullOrWhiteSpace(pip))
                {
                    if (browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_PIP"))
                    {
                        // For FL the `pip` field is overwritten with the value from
                        // GetPipDeductible on the policy's PIP deductible. The new value persists
                        // in the field for any later use.
                        if (state == "FL") pip = GetPipDeductible(autoPolicy.PIPDeductible, true);

                        infoBox.Update(browser.SafehWnd(), "Setting PIP ", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_PIP", pip, "Highlight", "Blur", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoader();
                    }
                }
                // The PIP medical expense select is filled from `pipCoverageDeductible` only when
                // that value is non-blank and the MEDEXP select exists.
                if (!string.IsNullOrWhiteSpace(pipCoverageDeductible))
                {
                    if (browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_MEDEXP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting PIP Medical Expense", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_MEDEXP", pipCoverageDeductible, "Highlight", "Blur", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoader();
                    }
                }

                // Fills coverages for each vehicle index in order, so vehicle x maps to element
                // ids containing "_List_x_". NewFillCoverageInfo returns nothing, so a "NoPage"
                // inside it only ends that vehicle, and the loop stops only on cancel or
                // next-site.
                for (int ct = 0; ct < autosList.Count; ct++)
                {
                    NewFillCoverageInfo(ct);
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) { break; }
                }

                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("Recalculate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Recalculate Button", LogFileName, false);
                    browser.SpanByTextClick("Recalculate", "NoRegEx");
                    // After the click, waits while the Recalculate span is still shown and the URL
                    // still has the carrier's domain. Navigating away or cancelling also ends the
                    // wait.
                    while (browser.SpanByTextExists("Recalculate") && browser.GETURL().Contains("foragentsonly.com") && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
                    WaitForLoader();
                }
            }
            CF.WaitUsingTicks(2);
            // If a visible error message appears, CheckForError runs first. The method then waits
            // until the error is hidden and no Recalculate span remains, or quoting is cancelled.
            if (browser.DivByClassExists("error-message") && browser.DivByClassIsVisible("error-message")) { CheckForError(); while ((browser.DivByClassExists("error-message") && (browser.DivByClassIsVisible("error-message", LogFileName)) || browser.SpanByTextExists("Recalculate")) && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); } }

            infoBox.Update(browser.SafehWnd(), "Getting Premium ", LogFileName, false); CF.WaitUsingTicks(2);
            browser.WaitForComplete(10); CF.WaitUsingTicks(1);
            // NewPremiumPage's return value is not used here.
            NewPremiumPage();
            // Blocks while any of the listed coverage selects still exists, so the method returns
            // only after the coverages page is left or closed, or quoting is cancelled.
            while ((browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_RBIPD") || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BI", LogFileName) || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BIPD", LogFileName) || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIM")) && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }

            return "";
        }
        /// <summary>
        /// `x` indexes `autosList` and is also formatted into each element id. Each coverage is set
        /// in turn: settle the page, compute the wanted value, then set it. Any "NoPage" result
        /// returns at once and skips the remaining fields for that vehicle.
        /// </summary>
        void NewFillCoverageInfo(int x)
        {
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(5);
            WaitForLoader();

            string inputID = string.Format("CoveragesAA_Vehicles_List_{0}_Embedded_Questions_List_COMP", x);
            string comprehensiveDeductible = GetComprehensiveDeductible(autosList[x].Comprehensive);
            // Skips comprehensive when there is no wanted value or the current selection already
            // equals it exactly. Because setting uses partial matching, the selection is read back
            // and the set is retried once if it still differs.
            if (!string.IsNullOrWhiteSpace(comprehensiveDeductible) && browser.SelectListByIdGetSelection(inputID) != comprehensiveDeductible)
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Comprehensive for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, false);
                if (browser.SelectListByIdSetBySelectionPartialMatch(inputID, comprehensiveDeductible, "Highlight", "Blur", "DispatchChange") == "NoPage") return;
                WaitForLoader();
                if (browser.SelectListByIdGetSelection(inputID) != comprehensiveDeductible)
                {
                    infoBox.Update(browser.SafehWnd(), string.Format("Setting Comprehensive Again for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(inputID, comprehensiveDeductible, "Highlight", "Blur", "DispatchChange") == "NoPage") return;
                    WaitForLoader();
                }
            }
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(5);
            WaitForLoader();

            inputID = string.Format("CoveragesAA_Vehicles_List_{0}_Embedded_Questions_List_COLL", x);
            string collisionDeductible = GetCollisionDeductible(autosList[x].Collision, true);
            // Collision and rental are skipped when the comprehensive value is the string "None".
            if (!string.IsNullOrWhiteSpace(collisionDeductible) && comprehensiveDeductible != "None")
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Collision for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, false);
                if (browser.SelectListByIdSetBySelectionPartialMatch(inputID, collisionDeductible, "Highlight", "Blur", "DispatchChange") == "NoPage") return;
                WaitForLoader();
            }
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(5);
            WaitForLoader();

            inputID = string.Format("CoveragesAA_Vehicles_List_{0}_Embedded_Questions_List_RENT", x);
            string rentalDeductible = GetRental(autosList[x].Rental, true);
            if (!string.IsNullOrWhiteSpace(rentalDeductible) && comprehensiveDeductible != "None")
            {
                string rentalSelected = rentalDeductible;
                // Looks for the first non-blank option containing the wanted text and selects it
                // exactly. With wanted "ab" and options "", "xaby", "zab", "xaby" is chosen. If no
                // option matches, the raw wanted text is passed.
                List<string> rentalOPtions = browser.SelectListByIdGetAllSelectionsReturnList(inputID).ToList();
                foreach (string s in rentalOPtions)
                {
                    if (!string.IsNullOrWhiteSpace(s) && s.Contains(rentalDeductible)) { rentalSelected = s; break; }
                }
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Rental for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, false);
                if (browser.SelectListByIdSetBySelection(inputID, rentalSelected, "Highlight", "Blur", "DispatchChange") == "NoPage") return;
                WaitForLoader();
            }

            CF.WaitUsingTicks(1);
            browser.WaitForComplete(5);
            inputID = string.Format("CoveragesAA_Vehicles_List_{0}_Embedded_Questions_List_ROADSD", x);
            // Roadside is "Selected" when Towing is non-blank and not "No Coverage", and "None"
            // otherwise. Since both values are non-empty, the roadside select is set on every
            // call.
            string roadSideDeductible = "None";
            if (!string.IsNullOrWhiteSpace(autosList[x].Towing) && autosList[x].Towing != "No Coverage") roadSideDeductible = "Selected";
            if (!string.IsNullOrWhiteSpace(roadSideDeductible))
            {
                string roadSideSelect = roadSideDeductible;
                // Uses the same first-substring-match rule as rental, falling back to the plain
                // "None" or "Selected" text.
                List<string> roadSideOptions = browser.SelectListByIdGetAllSelectionsReturnList(inputID).ToList();
                foreach (string s in roadSideOptions)
                {
                    if (!string.IsNullOrWhiteSpace(s) && s.Contains(roadSideDeductible)) { roadSideSelect = s; break; }
                }
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Roadside for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, false);
                if (browser.SelectListByIdSetBySelection(inputID, roadSideSelect, "Highlight", "Blur", "DispatchChange") == "NoPage") return;
                WaitForLoader();
            }

            inputID = string.Format("CoveragesAA_Vehicles_List_{0}_Embedded_Questions_List_SnapshotEnrollmentType", x);
            bool drivingDataAlreadySet = false;
            // The enrollment select is looked up with the "UseRegEx" option. The returned
            // dictionary maps option text to option value, and the value is what gets written.
            if (browser.SelectListByIdExists(inputID, "UseRegEx"))
            {
                var selections = browser.SelectListByIdGetAllSelectionsReturnDict(inputID, "UseRegEx");
                // When `snapshot` is "Yes", choices are tried in order: "Mobile App", then
                // "Plugin", then "Driving Data". Any other case uses "Do Not Participate", and
                // indexing that key throws KeyNotFoundException if the page lacks it.
                if (snapshot == "Yes" && selections.ContainsKey("Mobile App")) { snapshotParticipate = selections["Mobile App"]; }
                else if (snapshot == "Yes" && selections.ContainsKey("Plugin")) { snapshotParticipate = selections["Plugin"]; }
                else if (snapshot == "Yes" && selections.ContainsKey("Driving Data"))
                {
                    // Only the "Driving Data" case needs the user: without hands-free mode a
                    // dialog asks which enrollment type to use, and in hands-free mode "Do Not
                    // Participate" is used and logged instead.
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Enter Snapshot Enrollment for {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                        {
                            txtMessage = { Text = "Please Select Snapshot Enrollment" },
                            cboComboBox = { DataSource = selections.Keys.ToList() },
                            lblEntry = { Text = "Snapshot Enrollment:" },
                            TopMost = true
                        };
                        CB.ShowDialog();
                        // The dialog's chosen text is the dictionary key, and its value is written
                        // with SetByValue. `drivingDataAlreadySet` then stops the generic set
                        // further down from overwriting it.
                        snapshotEnrollment = selections[CB.cboComboBox.Text];
                        infoBox.Update(browser.SafehWnd(), "Setting Snapshot Participation.", LogFileName, false);
                        if (browser.SelectListByIdSetByValue(inputID, snapshotEnrollment, "Highlight") == "NoPage") return;
                        drivingDataAlreadySet = true;
                        if (snapshotEnrollment == selections["Driving Data"])
                        {
                            // The confirmation question is asked only when the consent checkbox is
                            // not already checked. Otherwise
                            // `drivingDataSnapshotEnrollmentConfirmation` keeps whatever value it
                            // already held.
                            if (!browser.CheckBoxByIdChecked("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotConsentAcknowledgement"))
                            {
                                List<string> trueFalseList = new List<string>() { "Yes", "No" };
                                string description = string.Format("Driving Data Enrollment Confirmation for {0} {1} {2}." +
                                "\r\nHave you explained to the customer how Snapshot driving data works? (See more details in the carrier site)",
                                    autosList[x].Year, autosList[x].Make, autosList[x].Model);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                                {
                                    txtMessage = { Text = description },
                                    cboComboBox = { DataSource = trueFalseList },
                                    lblEntry = { Text = "Driving Data Enrollment Confirmation:" },
                                    TopMost = true
                                };
                                CB.ShowDialog();
                                // The Yes or No answer is turned into a bool with
                                // CF.GetBoolFromString, passing "Yes", the first list entry, as
                                // the second argument.
                                drivingDataSnapshotEnrollmentConfirmation = CF.GetBoolFromString(CB.cboComboBox.Text, trueFalseList[0]);
                            }
                            // If not confirmed, the method waits until the user either checks the
                            // consent box or moves the select off "Driving Data". The flag then
                            // takes the checkbox's actual state.
                            if (!drivingDataSnapshotEnrollmentConfirmation)
                            {
                                infoBox.Update(browser.SafehWnd(), "Please click the Driving Data Confirmation checkbox or change the selected Snapshot Enrollment Type to continue", LogFileName, true);
                                while (browser.SelectListByIdGetSelectionValue(inputID) == selections["Driving Data"]
                                    && !browser.CheckBoxByIdChecked("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotConsentAcknowledgement")) { CF.WaitUsingTicks(1); }
                                drivingDataSnapshotEnrollmentConfirmation = browser.CheckBoxByIdChecked("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotConsentAcknowledgement", "Highlight");
                            }
                            // When confirmed but the box is still unchecked, the code checks it
                            // itself and waits three ticks for the page to react.
                            if (drivingDataSnapshotEnrollmentConfirmation)
                            {
                                if (!browser.CheckBoxByIdChecked("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotConsentAcknowledgement"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Confirming Driving Data Snapshot Enrollment.", LogFileName, false);
                                    if (browser.CheckBoxByIdCheck("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotConsentAcknowledgement", "Highlight") == "NoPage") return;
                                    CF.WaitUsingTicks(3);
                                }
                            }
                        }
                        var apply_driving_data_button_txt = "APPLY DRIVING DATA";
                        // The apply button is clicked only when it exists and has no "disabled"
                        // attribute, which shows as a null attribute value.
                        if (browser.ButtonByTextExists(apply_driving_data_button_txt, "UseRegEx") && browser.ButtonByTextGetAttribute(apply_driving_data_button_txt, "disabled") == null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Applying Driving Data Clicked.", LogFileName, false);
                            if (browser.ButtonByTextClick(apply_driving_data_button_txt, "Highlight") == "NoPage") return;
                        }
                    }
                    else
                    {
                        snapshotParticipate = selections["Do Not Participate"];
                        // The log names the option text whose value equals the one chosen, found
                        // by a reverse lookup in the dictionary.
                        Logging.writeLog(string.Format("In order to complete the quote, Snapshot Enrollment for {0} {1} {2} was set to {3}",
                            autosList[x].Year, autosList[x].Make, autosList[x].Model, selections.FirstOrDefault(g => g.Value == snapshotParticipate).Key), LogFileName);
                    }
                }
                else { snapshotParticipate = selections["Do Not Participate"]; }
                // Writes the participation value chosen above, unless the Driving Data path
                // already set the select.
                if (!drivingDataAlreadySet)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Snapshot Participation.", LogFileName, false);
                    if (browser.SelectListByIdSetByValue(inputID, snapshotParticipate, "Highlight") == "NoPage") return;
                }
            }
            // Radio-button variant: "M" when `snapshot` is "Yes", else "N", and the clicked id is
            // "SnapshotEnrollmentExperience_" plus that letter.
            if (browser.RadioButtonByIdExists("CoveragesAA_PolicyCoverage_Embedded_Questions_List_SnapshotEnrollmentExperience_M", "UseRegEx"))
            {
                if (snapshot == "Yes") snapshotParticipate = "M";
                else snapshotParticipate = "N";
                infoBox.Update(browser.SafehWnd(), "Setting Snapshot Participation.", LogFileName, false);
                if (browser.RadioButtonByIdClick("SnapshotEnrollmentExperience_" + snapshotParticipate, "Highlight", "Change", "Blur") == "NoPage") return;
            }
            // A second radio variant uses "D" instead of "M". If both variants are present, this
            // one runs last and its letter is the value left in `snapshotParticipate`.
            if (browser.RadioButtonByNameExists("viewModel_PolicyCoverage_Embedded_Questions_List_1"))
            {
                if (snapshot == "Yes") snapshotParticipate = "D";
                else snapshotParticipate = "N";

                infoBox.Update(browser.SafehWnd(), "Setting Snapshot Participation.", LogFileName, false);
                if (browser.RadioButtonByIdClick("SnapshotEnrollmentExperience_" + snapshotParticipate, "Highlight", "Change", "Blur") == "NoPage") return;
            }
        }
        /// <summary>
        /// Each call appends notes to `addDesc`, so repeated calls add the text again. `wo` holds
        /// the last saved premium: a quote is saved only when the premium is non-zero and differs
        /// from it, so an unchanged premium is not saved twice.
        /// </summary>
        string NewPremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            if (bundleQuoteRunning) addDesc += " Includes package savings.";
            addDesc += " Premium may change once reports are run.";
            string premiumPIF = "";
            try { premiumPIF = browser.DivByClassGetText("premium"); } catch (System.Exception ex) { Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName); }
            // The premium text is reduced to digits and decimal point before it is compared with
            // "0" and with `wo`.
            premiumPIF = CF.GetNumbersAndDecimalOnly(premiumPIF);
            // The term stored on the quote is always "6".
            string payment_plan = "6";

            if (premiumPIF != "0" && premiumPIF != wo)
            {
                wo = premiumPIF;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                // The quote number is read from the page and reduced to digits before it is stored
                // as the policy id.
                AQ.PolicyId = CF.GetNumbersOnly(browser.SpanByClassGetText("quote-number"));
                AQ.Term = payment_plan;
                AQ.PremiumText = wo;

                // In hands-free mode the quote is created with no prompt. A bundle run then clicks
                // PORTFOLIO and returns, and any other run saves and closes the site.
                if (handsFree)
                {
                    CreateQuote();
                    if (bundleQuoteRunning)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Portfolio Button", LogFileName, false);
                        browser.SpanByTextClick("PORTFOLIO");
                        return "";
                    }
                    
                    try 
                    {
						// For the Chrome automation, the pointer is moved over the grandparent of
						// the "Options" span before "Save & Exit" is clicked. Failures are
						// ignored, so the click is still attempted.
						if (browser is AutomateChrome ChromeBrowser)
						{
                            IWebElement element = ChromeBrowser._driver.FindElement(By.XPath("//span[text()=\"Options\"]"));
                            ChromeBrowser.actions.MoveToElement(ChromeBrowser.Parent(element, 2, "*")).Perform();
                            CF.WaitUsingTicks(.5);
                        }
                    }
                    catch {}

                    browser.SpanByTextClick("Save & Exit");

                    // If a coverages select is still present after Save & Exit, the browser is
                    // closed directly. After one tick it is closed again if it still exists.
                    if ((browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_RBIPD") || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BIPD", LogFileName)) || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIM")) browser.Close();
                    CF.WaitUsingTicks(1); if (browser.Exists) browser.Close();
                }
                else
                {
                    // Without hands-free mode the user edits the description and adds the entry,
                    // then is told to save and exit themselves.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Click Save and Exit to Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
			// Polls while the coverages page is shown, running CheckForError each pass. It stops
			// on next-site or cancel, when the pay-in-full total is missing or blank, or when that
			// total becomes a non-zero value different from `wo`.
			while ((browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_RBIPD") || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BIPD", LogFileName) || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_UMUIM")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError(); CF.WaitUsingTicks(1);
				string pifPremium = "";
				try
				{
					if (browser.DivByClassExists("pif-total-wrapper"))
					{
						pifPremium = browser.DivByClassGetText("pif-total-wrapper");
					}
				}
				catch (System.Exception ex) { Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName); }
				
				if (String.IsNullOrWhiteSpace(pifPremium))
				{
					break;
				}
				pifPremium = CF.GetNumbersAndDecimalOnly(pifPremium);
				if (pifPremium != wo && pifPremium != "0")
				{
					break;
				}
			}
            return "";
        }
        
        /// <summary>
        /// Marks the error page in the info box, fills the fields the code knows how to fill, then
        /// hands control to the user through DisplayError.
        /// </summary>
        string ErrorsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Errors page found", LogFileName, true);
            if (browser.TextBoxByIdExists("prev_ins_expr_dt"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("prev_ins_expr_dt", priorExpirationDate, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
            }
            // The PIP claim count is set to "0" only when every driver has no violation dated
            // within five years. For example, one violation two years old blocks it, and an empty
            // driver list allows it.
            if (browser.SelectListByIdExists("tot_insd_pip_clm_cnt") &&
                driversList.All(x => x.DriverViolationsList.Count(y => CF.GetYearsDifferenceFromDate(y.ViolationDate, true, false) <= 5) == 0))
            {
                infoBox.Update(browser.SafehWnd(), "Setting PIP Claims", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("tot_insd_pip_clm_cnt", "0", "NoRegEd", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            DisplayError();

			return "";
        }
		/// <summary>
		/// Blocks, one tick per check, until the error container div is no longer found, which
		/// means the user fixed the errors or closed the site.
		/// </summary>
		void DisplayError()
		{
			if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors", "UseRegEx"))
			{
				infoBox.Update(browser.SafehWnd(), "Please resolve the errors on the page, or close Progressive to continue with next quote.", LogFileName, true);
				while (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors", "UseRegEx")) { CF.WaitUsingTicks(1); };
			}
		}
    }
}
