/*
 * Fills in three pages of a carrier's web quoting form through the shared browser wrapper: driver
 * violations, underwriting questions and coverages. Each page method enters data only on its first
 * call, guarded by its visited flag. It then clicks Continue itself when handsFree, or otherwise
 * tells the user through infoBox to check the page and continue, and polls once a second until a
 * field found only on that page is gone or quoting is cancelled. Most browser calls that report
 * "NoPage" make the method return "Closed Unexpectedly"; the normal result is "". CoveragesPage
 * fills each vehicle through FillCoverageInfo and then hands off to DisplayError and PremiumPage.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Enters each driver's qualifying violations into that driver's violation rows and then
        /// waits for the page to move on. A violation qualifies when its date is missing or not a
        /// date, or when it is under 60 months old and is either "Accident - At Fault" or under 36
        /// months old.
        /// </summary>
        private string ViolationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Violations Page", LogFileName);

            #region ViolationsPageVisited
            // The flag is set before any entry, so a later call on the same object skips data
            // entry and only repeats the continue-and-wait step; entering again would click Add
            // again for rows already filled.
            if (!ViolationsPageVisited)
            {
                ViolationsPageVisited = true;

                string spanName = "";
                int cnt;

                // d is both the index into driversList and the driver number in the page's field
                // ids ("DRV.{d}..."), so the list order has to match the driver order on the page.
                for (int d = 0; d < driversList.Count; d++)
                {
                    if (driversList[d].DriverViolationsList != null)
                    {
                        // cnt is the index of the next violation row for this driver on the page,
                        // restarted at 0 for each driver; drivers with a null list are skipped
                        // entirely.
                        cnt = 0;

                        for (int v = 0; v < driversList[d].DriverViolationsList.Count; v++)
                        {
                            if (!string.IsNullOrWhiteSpace(driversList[d].DriverViolationsList[v].Violation))
                            {
                                bool badDate = false;

                                // A missing or unparseable date does not drop the violation; it is
                                // still entered, only without a date.
                                if (string.IsNullOrWhiteSpace(driversList[d].DriverViolationsList[v].ViolationDate) || !driversList[d].DriverViolationsList[v].ViolationDate.IsDate())
                                    badDate = true;

                                bool incident = false;
                                // Example: a "Speeding" entry 40 months old passes the 60-month
                                // test but fails both inner tests (not an at-fault accident, 40 ≥
                                // 36), so it is skipped. An "Accident - At Fault" 40 months old is
                                // entered, any violation 20 months old is entered, and anything 60
                                // or more months old is skipped.
                                if (!badDate && driversList[d].DriverViolationsList[v].ViolationDate.GetMonthsDifferenceFromDate() < 60)
                                {
                                    if (driversList[d].DriverViolationsList[v].Violation == "Accident - At Fault" || driversList[d].DriverViolationsList[v].ViolationDate.GetMonthsDifferenceFromDate() < 36)
                                        incident = true;
                                }

                                if (badDate || incident)
                                {
                                    // The page is expected to show row 0 already, so Add is
                                    // clicked only for the second and later entries. The
                                    // half-second pause gives the new row time to appear before
                                    // its ids are used.
                                    if (cnt != 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                                        spanName = "DRV." + d.ToString() + ".VIOadd";
                                        if (browser.ImageByIdClick(spanName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                        0.5.WaitUsingTicks();
                                    }

                                    // GetDriverViolation turns the stored violation text into the
                                    // option text the page's violation list uses.
                                    string DriverViolation = GetDriverViolation(driversList[d].DriverViolationsList[v].Violation);
                                    spanName = "DRV." + d.ToString() + ".VIO." + cnt.ToString() + ".drvr_viol_cd";
                                    infoBox.Update(browser.SafehWnd(), "Setting Driver Violation", LogFileName);
                                    if (browser.SelectListByIdSetBySelection(spanName, DriverViolation, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";

                                    // The date box is filled only for valid dates, so a bad-date
                                    // row is left with whatever date the page shows.
                                    if (!badDate)
                                    {
                                        spanName = "DRV." + d.ToString() + ".VIO." + cnt.ToString() + ".drvr_viol_dt_dsply";
                                        infoBox.Update(browser.SafehWnd(), "Setting incident Date", LogFileName);
                                        if (browser.TextBoxByIdSetValue(spanName, driversList[d].DriverViolationsList[v].ViolationDate, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    // cnt advances only for entries actually written, so skipped
                                    // violations leave no gaps in the row indices.
                                    cnt += 1;
                                }
                            }
                        }
                    }
                }
            }
            #endregion ViolationsPageVisited

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                // In the manual case nothing is clicked; the wait loop below does the waiting
                // while the user checks the rows and continues.
                infoBox.Update(browser.SafehWnd(), "Verify Incidents and Click Continue", LogFileName, true);
            }

            // Polls each second while the first driver's first violation list still exists,
            // meaning the page has not moved on. If the page never had that row, the loop ends at
            // once.
            while (browser.SelectListByIdExists("DRV.0.VIO.0.drvr_viol_cd") && !QRGlobals.CancelQuoting)
                1.0.WaitUsingTicks();
            return "";
        }

        /// <summary>
        /// Answers the prior-insurance and household questions once, continues, and then watches
        /// the page until it is left. During that wait it clicks through a details dialog and
        /// reacts to the error panel; in hands-free mode errors end the quote.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);

            #region UnderwritingPageVisited
            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;

                if (!string.IsNullOrWhiteSpace(priorLiabilityLimits))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limits?", LogFileName);
                    // Prior liability limits are set only when configured. The prior expiration
                    // date below is always set, using the new policy's effective date.
                    if (browser.SelectListByIdSetBySelection("prir_bi_lim", priorLiabilityLimits, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName);
                if (browser.TextBoxByIdSetValue("prev_ins_expr_dt", policyEffectiveDate, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(noOfYearsWithCurrentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years with Current Carrier ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("pop_len_most_recent_carr_insd", noOfYearsWithCurrentCarrier, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                #region spinoff_code
                // The reason-for-new-policy list is answered only when the page has it enabled.
                // Hands-free uses a fixed answer; otherwise the user picks from the page's own
                // options in a modal combo box, whose text is then written back.
                if (!browser.SelectListByIdIsDisabled("spinoff_code"))
                {
                    infoBox.Update(browser.SafehWnd(), "Select Reason for New Progressive Policy", LogFileName, true);
                    string resp;
                    if (handsFree)
                    {
                        resp = "Rewrite/cancel with less than 2 years prior coverage";
                    }
                    else
                    {
                        SetCoordinates();
                        // SetCoordinates supplies xCoordinate and yCoordinate for the dialog's
                        // position; ShowDialog blocks until the user closes it, and CB is cleared
                        // once the answer is set.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select Reason for New Progressive Policy";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("spinoff_code");
                        CB.lblEntry.Text = "Reason for New Progressive Policy";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        resp = CB.cboComboBox.Text;
                    }
                    if (browser.SelectListByIdSetBySelection("spinoff_code", resp, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    CB = null;
                }
                #endregion spinoff_code

                #region Homeownerspage
                // These three household questions get fixed answers ("0", "No", "0"), but only
                // when the page shows their lists.
                if (browser.SelectListByIdExists("non_pay_cncl_cnt_at_sale"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Total number of Non-Pay Cancels", LogFileName);
                    if (browser.SelectListByIdSetBySelection("non_pay_cncl_cnt_at_sale", "0", "NoRegEd", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("pni_or_sps_has_been_cncl_by_prir_insr_cd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Auto Policy Cancelled", LogFileName);
                    if (browser.SelectListByIdSetBySelection("pni_or_sps_has_been_cncl_by_prir_insr_cd", "No", "NoRegEd", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("tot_insd_pip_clm_cnt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Claims", LogFileName);
                    if (browser.SelectListByIdSetBySelection("tot_insd_pip_clm_cnt", "0", "NoRegEd", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(applyPaperLessDiscount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("prls_ind", applyPaperLessDiscount, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(insuredPurchasingBIonthispolicy) && browser.SelectListByIdExists("insd_purch_bi"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BI on this policy? ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("insd_purch_bi", insuredPurchasingBIonthispolicy, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // The PIP-claims question is answered "No" only while it is still blank, so an
                // answer the page already holds is kept.
                if (browser.SelectListByIdExists("pip_claims") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("pip_claims")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting has Insured had 2 accidents with PIP Claims", LogFileName);
                    if (browser.SelectListByIdSetBySelection("pip_claims", "No", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("excess_res_nbr") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("excess_res_nbr")))
                {
                    string resp;
                    if (handsFree)
                    {
                        // Hands-free uses the number of drivers as the number of residents, e.g. 3
                        // drivers gives "3"; that text has to match one of the list's options.
                        resp = driversList.Count().ToString();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Number of Residents living in home", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select Total Number of Residents living in the home";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("excess_res_nbr");
                        CB.lblEntry.Text = "Number of Residents";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        resp = CB.cboComboBox.Text;
                    }

                    if (browser.SelectListByIdSetBySelection("excess_res_nbr", resp, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    CB = null;
                }

                #region residenceType
                // Any configured residence type is tried first. After a one-second wait, if the
                // list is still blank (nothing configured, or the value did not take), "None" is
                // set instead.
                if (browser.SelectListByIdExists("hm_own_ind"))
                {
                    if (!string.IsNullOrWhiteSpace(residenceType))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Type ", LogFileName);
                        if (browser.SelectListByIdSetBySelection("hm_own_ind", residenceType, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    1.0.WaitUsingTicks();
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("hm_own_ind")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Type ", LogFileName);
                        if (browser.SelectListByIdSetBySelection("hm_own_ind", "None", "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                #endregion residenceType

                // Only interactive runs that are not fromASI ask about a homeowners quote. All
                // other runs answer "No" directly in the else branch.
                if (!fromASI && !handsFree)
                {
                    if (browser.SelectListByIdExists("HomeownerPortal.0.hp_insd_int_qt_ind") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("HomeownerPortal.0.hp_insd_int_qt_ind")))
                    {
                        // A stored homePolicy is reused; the prompt appears only when none is
                        // known yet.
                        if (string.IsNullOrWhiteSpace(homePolicy))
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter whether insured is interested in a Homeowners quote", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select whether insured is interested in a Homeowners quote";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("HomeownerPortal.0.hp_insd_int_qt_ind");
                            CB.lblEntry.Text = "Homeowners quote";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // With "always use" checked, the answer is saved as this user's
                            // carrier default "ProgressiveHomeQuote". The Id of an existing
                            // default of that name is reused so it is updated; with no such
                            // default, the Id is the type's default value.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> lst = new List<CarrierDefault>();
                                lst.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "ProgressiveHomeQuote", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ProgressiveHomeQuote")?.Id ?? default });
                                QRFrontDoorClient.SaveCarrierDefaults(lst);
                            }
                            // Kept in the field, so later calls within this object set the answer
                            // without prompting.
                            homePolicy = CB.cboComboBox.Text;
                            CB = null;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Quote Homeowners", LogFileName);
                        if (browser.SelectListByIdSetBySelection("HomeownerPortal.0.hp_insd_int_qt_ind", homePolicy, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Quote Homeowners", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HomeownerPortal.0.hp_insd_int_qt_ind", "No", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                }

                // The other-policy question is handled only while it is still blank. Hands-free
                // answers "No"; otherwise the user picks from the page's options.
                if (browser.SelectListByIdExists("multi_pol_ind") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("multi_pol_ind")))
                {
                    infoBox.Update(browser.SafehWnd(), "Enter whether insured has another Progressive Policy", LogFileName, true);
                    string resp;
                    if (handsFree)
                    {
                        resp = "No";
                    }
                    else
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select if Insured/Spouse has (or will have) another Progressive policy?";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("multi_pol_ind");
                        CB.lblEntry.Text = "Progressive Policy";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        resp = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting another Progressive Policy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("multi_pol_ind", resp, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                }
                #endregion Homeownerspage
            }
            #endregion UnderwritingPageVisited

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Continue", LogFileName, true);
            }

            // Loops while the prior-limits list exists, that is, while the underwriting page is
            // still showing, and stops on cancel.
            while (browser.SelectListByIdExists("prir_bi_lim") && !QRGlobals.CancelQuoting)
            {
                try
                {
                    // Only under the Chrome automation does it look, through Selenium, for the
                    // details dialog's continue image. If that image is displayed, it is clicked
                    // so the page can move on. Lookup errors are swallowed so the loop keeps
                    // polling.
                    if (browser is AutomateChrome back)
                    {
                        var elms = back._driver.FindElements(OpenQA.Selenium.By.XPath("//img[@id=\"ctl00_ContentPlaceHolder1_PopDetailsDialog_PopDetails_btnDialogContinue\"]"));
                        if (elms.Count > 0 && elms[0].Displayed)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ImageByIdClick("ctl00_ContentPlaceHolder1_PopDetailsDialog_PopDetails_btnDialogContinue", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }
                catch { }


                // The error panel appears when continuing failed.
                if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors")) // errors while trying to continue
                {

                    // In hands-free mode the run cannot fix the fields. Every error span's text is
                    // appended to aqMessages, and the first non-blank one becomes the zero-quote
                    // reason, or the generic text if none could be read. The quote is marked
                    // invalid, saved through the save link and the browser closed. The method
                    // still returns "", so callers see the failure only through valid.
                    if (handsFree)
                    {
                        // need to exit hands free
                        string sError = "";
                        try
                        {
                            if (browser is AutomateChrome chrome)
                            {
                                var table = chrome._driver.FindElement(OpenQA.Selenium.By.XPath("//table[@id=\"ctl00_ContentPlaceHolder1__errorTable\"]"));
                                foreach (var sp in table.FindElements(OpenQA.Selenium.By.XPath(".//span")))
                                {
                                    if (string.IsNullOrWhiteSpace(sError))
                                        sError = sp.Text;
                                    aqMessages += sp.Text + Environment.NewLine;
                                }

                            }
                        }
                        catch { }

                        if (string.IsNullOrWhiteSpace(sError))
                            sError = "Errors setting fields";

                        CreateZeroQuote(sError);
                        valid = false;
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        browser.LinkByTextClick("SaveLink");
                        browser.Close();
                        return "";
                    }

                    // In manual mode the user is asked to fix the errors, and the loop keeps
                    // waiting for the page to change.
                    infoBox.Update(browser.SafehWnd(), "Resolve the Errors below to continue with quote.", LogFileName, true);
                }

                1.0.WaitUsingTicks();
            }


            return "";
        }

        /// <summary>
        /// Sets the policy-level coverages once, then each vehicle's coverages, the term and a
        /// recalculation, and finally shows errors and moves to the premium page. Any exception
        /// inside the outer try is only logged, and the handoff still runs. A "NoPage" return
        /// inside the try skips the handoff.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            try
            {
                #region Start Website
                // A results dialog may cover the page; its OK button is clicked if present, and
                // any failure there is ignored so coverage entry still runs.
                try
                {
                    if (browser.ButtonByIdExists("ctl00_ContentPlaceHolder1_AutomaticPosResultsDialog_AutomaticPosResults_btnOK"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting OK", LogFileName);
                        if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_AutomaticPosResultsDialog_AutomaticPosResults_btnOK", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                catch
                {
                }
                #endregion Start Website

                #region CoveragesPageVisited
                if (!CoveragesPageVisited)
                {
                    CoveragesPageVisited = true;

                    string q = "";
                    // The bodily-injury list id depends on state: TX and SC use VEH.0.BIPD and
                    // every other state uses VEH.0.RBIPD. The loop below waits while that list
                    // exists but is still disabled.
                    if (state == "TX" || state == "SC")
                        q = "VEH.0.BIPD"; // bodily injury, property damage
                    else
                        q = "VEH.0.RBIPD"; // bodily injury, property damage

                    while (browser.SelectListByIdExists(q) && browser.SelectListByIdIsDisabled(q) && !QRGlobals.CancelQuoting) 1.0.WaitUsingTicks();

                    if (!string.IsNullOrWhiteSpace(bodilyInjury))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                        // The partial-match setter is used, so the configured limit only needs to
                        // match part of an option's text.
                        if (browser.SelectListByIdSetBySelectionPartialMatch(q, bodilyInjury, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    try
                    {
                        // Waits for the uninsured-motorist list to become enabled; errors in the
                        // check are ignored.
                        if (browser.SelectListByIdExists("VEH.0.UMUIM"))
                        {
                            while (browser.SelectListByIdIsDisabled("VEH.0.UMUIM") && !QRGlobals.CancelQuoting)
                                1.0.WaitUsingTicks();
                        }
                    }
                    catch
                    {
                    }

                    1.0.WaitUsingTicks();
                    if (!string.IsNullOrWhiteSpace(uninsuredMotorist))
                    {
                        // not the same for all states
                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists Bodily Injury", LogFileName);
                        // Uninsured-motorist fields differ by state. TX uses the combined
                        // VEH.0.UMUIM list, matched partially.
                        if (state == "TX")
                        {
                            if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.UMUIM", uninsuredMotorist, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            1.0.WaitUsingTicks();

                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists Property Damage", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.UMUIM", uninsuredMotorist, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly"; // is same as bodily injury
                            1.0.WaitUsingTicks();
                        }
                        else if (state == "SC")
                        {
                            // SC has separate uninsured and underinsured lists; the underinsured
                            // one is always set to "None".
                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorists", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.UM", uninsuredMotorist, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            1.0.WaitUsingTicks();

                            if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.UIM", "None", "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            1.0.WaitUsingTicks();
                        }
                        else
                        {
                            // Other states take the first option containing the configured value.
                            // With no match, a value containing "Non" picks the middle option and
                            // anything else picks the last, e.g. with 5 options, index 2 or index
                            // 4. An empty option list throws on either index; the catch swallows
                            // it and the field is left unset.
                            try
                            {
                                string Selection = "";
                                List<string> selections = browser.SelectListByIdGetAllSelectionsReturnList("VEH.0.UMUIM");
                                foreach (string s in selections)
                                {
                                    if (!string.IsNullOrWhiteSpace(s) && s.Contains(uninsuredMotorist))
                                    {
                                        Selection = s;
                                        break;
                                    }
                                }
                                if (string.IsNullOrWhiteSpace(Selection))
                                {
                                    if (uninsuredMotorist.Contains("Non"))
                                        Selection = selections[selections.Count / 2];
                                    else
                                        Selection = selections[selections.Count - 1];
                                }
                                if (browser.SelectListByIdSetBySelection("VEH.0.UMUIM", Selection, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return "Closed Unexpectedly"; // this set
                            }
                            catch
                            {
                            }
                        }
                        1.0.WaitUsingTicks();
                    }

                    if (!string.IsNullOrWhiteSpace(medicalPayments))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                        // Medical payments is set without checking that the list exists. PIP below
                        // is set only when its list is present.
                        if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.MEDPAY", medicalPayments, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                        1.0.WaitUsingTicks();
                    }

                    if (!string.IsNullOrWhiteSpace(pip) && browser.SelectListByIdExists("VEH.0.PIP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting PIP ", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("VEH.0.PIP", pip, "Highlight", "Blur", "Change") == "NoPage") return "Closed Unexpectedly";
                        1.0.WaitUsingTicks();
                    }

                    #region Snapshot
                    // Turns the yes/no snapshot setting into the page's wording and overwrites
                    // snapshot with "Enroll" or "Do Not Enroll". snapshotParticipate then decides
                    // whether the per-vehicle enrollment step runs.
                    if (browser.SelectListByIdExists("pol_ubi_exprnc"))
                    {
                        if (snapshot == "Yes")
                        {
                            snapshotParticipate = "Snapshot Plug-In Device";
                            snapshot = "Enroll";
                        }
                        else
                        {
                            snapshotParticipate = "Do Not Participate";
                            snapshot = "Do Not Enroll";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Snapshot Participation.", LogFileName);
                        if (browser.SelectListByIdSetBySelection("pol_ubi_exprnc", snapshotParticipate, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    }

                    // v indexes autosList and also names the page's "VEH.{v}" fields, so the
                    // vehicle order has to match the page. The loop stops early when quoting is
                    // cancelled or the run moves to the next site.
                    for (int v = 0; v < autosList.Count; v++)
                    {
                        if (snapshotParticipate == "Snapshot Plug-In Device")
                        {
                            q = "VEH." + v.ToString() + ".veh_use_ubi";
                            // Enrollment is set only for vehicles whose list exists and does not
                            // already read "Not Eligible".
                            if (browser.SelectListByIdExists(q) && browser.SelectListByIdGetSelection(q) != "Not Eligible")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Enroll in Snapshot?", LogFileName);
                                if (browser.SelectListByIdSetBySelection(q, snapshotEnrollment, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                            }
                        }

                        FillCoverageInfo(v);
                        if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                        {
                            break;
                        }

                    }
                    #endregion Snapshot

                    1.0.WaitUsingTicks();

                    if (browser.SelectListByIdExists("pol_term_cnt"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName);
                        // The term option text is CurrentPolicyTerm with "s" appended, so the term
                        // value has to read as the singular of an option's text.
                        if (browser.SelectListByIdSetBySelection("pol_term_cnt", autoPolicy.CurrentPolicyTerm + "s", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    }

                    // After clicking Recalculate, it waits until the disabled recalculation image
                    // appears. The wait also ends if the browser leaves the foragentsonly.com site
                    // or quoting is cancelled.
                    if (browser.ImageByIdExists("ctl00_ContentPlaceHolder1_RecalcEnabledButton"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Recalculate Button", LogFileName);
                        browser.ImageByIdClick("ctl00_ContentPlaceHolder1_RecalcEnabledButton");
                        while (!browser.ImageByIdExists("ctl00_ContentPlaceHolder1_RecalcDisabledImage") && browser.GETURL().Contains("foragentsonly.com") && !QRGlobals.CancelQuoting) 1.0.WaitUsingTicks();
                    }
                }
                #endregion CoveragesPageVisited
            }
            catch (Exception err)
            {
                // Only the message is logged; the wait, DisplayError and PremiumPage still follow.
                Logging.writeLog(err.Message, LogFileName);
            }

            1.0.WaitUsingTicks();
            DisplayError();
            // PremiumPage's result is not passed on; this method returns "" here whatever happened
            // on the premium page.
            PremiumPage();
            return "";
        }

        /// <summary>
        /// Sets one vehicle's comprehensive, collision, rental and roadside coverages using the
        /// "VEH.{x}" fields. A "NoPage" result stops the remaining fields for this vehicle, but
        /// nothing is reported back, so CoveragesPage goes on to the next vehicle.
        /// </summary>
        private void FillCoverageInfo(int x)
        {
            #region Comprehensive
            string sfield = "VEH." + x.ToString() + ".COMP";

            string resp = GetComprehensiveDeductible(autosList[x].Comprehensive);
            // Comprehensive is set only when a deductible was mapped and the list's exact current
            // text differs from it; the setter itself matches partially.
            if (!string.IsNullOrWhiteSpace(resp) && browser.SelectListByIdGetSelection(sfield) != resp)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch(sfield, resp, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            #endregion Comprehensive

            #region Collision
            sfield = "VEH." + x.ToString() + ".COLL";
            // Collision is set whenever a deductible was mapped, with no check against the current
            // selection.
            resp = GetCollisionDeductible(autosList[x].Collision);

            if (!string.IsNullOrWhiteSpace(resp))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch(sfield, resp, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            #endregion Collision

            #region Rental
            sfield = "VEH." + x.ToString() + ".RENT";
            resp = GetRental(autosList[x].Rental);
            if (!string.IsNullOrWhiteSpace(resp))
            {
                // Rental uses the first option that contains the mapped text. When none does, the
                // mapped text itself is used for the exact-match setter.
                string amt = resp;
                List<string> lst = browser.SelectListByIdGetAllSelectionsReturnList(sfield);
                foreach (string s in lst)
                {
                    if (!string.IsNullOrWhiteSpace(s) && s.Contains(resp))
                    {
                        amt = s;
                        break;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Rental ", LogFileName);
                if (browser.SelectListByIdSetBySelection(sfield, amt, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            #endregion Rental

            #region Roadside
            sfield = "VEH." + x.ToString() + ".ROADSD";
            // Roadside is "Selected" when the vehicle has any towing value other than "No
            // Coverage", and "None" otherwise. resp is therefore never blank, and the option
            // lookup below always runs.
            resp = "None"; // no direct mapping, if it wasn't none it's 'whole hog'?
            if (!string.IsNullOrWhiteSpace(autosList[x].Towing) && autosList[x].Towing != "No Coverage") resp = "Selected";

            if (!string.IsNullOrWhiteSpace(resp))
            {
                string amt = resp;
                List<string> lst = browser.SelectListByIdGetAllSelectionsReturnList(sfield);
                foreach (string s in lst)
                {
                    // As with rental, the first option containing the text wins; with no match,
                    // the bare text is tried as the selection.
                    if (!string.IsNullOrWhiteSpace(s) && s.Contains(resp))
                    {
                        amt = s;
                        break;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roaside ", LogFileName);
                if (browser.SelectListByIdSetBySelection(sfield, amt, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            #endregion Roadside
        }
    }
}
