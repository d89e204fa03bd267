/*
 * Fills in the coverages page of a carrier site through the browser wrapper, then reads the
 * premium and records the quote. CoveragesPage sets each coverage field once per session, which
 * CoveragesVisited guards. It then clicks Calculate or waits for the user to do so, polls until
 * the calculate button goes away, and calls PremiumPage. PremiumPage and PremiumPageMH read the
 * premium; when it is nonzero and differs from wo, they store it in wo, call GetCurrentCoverages
 * to copy the on-screen values into PQ, and call CreateQuote. In hands-free mode they also log out
 * and close the browser; after that they poll until the page's button disappears or a different
 * premium appears. GetCurrentCoverages chooses field ids by formType and passes the deductibles
 * through DeductibleFormatter.
 */
using AngleSharp.Html.Dom;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Premium step for the page whose amount sits beside a "Rated Premium" div and whose edit
        /// button reads "Update Quote". The flow matches PremiumPage; only how the premium, the
        /// quote id and the logout link are found differs. Nothing is returned, and failures in the
        /// reads are absorbed by the catch blocks.
        /// </summary>
        private void PremiumPageMH()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // prem starts empty and is set only on the AutomateChrome path.
            string prem = "";
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
                if (browser is AutomateChrome)
                {
                    // The amount is found by structure: the div whose text is "Rated Premium", its
                    // parent one level up, then that parent's next sibling, whose trimmed text
                    // holds the premium. If the layout differs, a step in this chain throws and
                    // the catch leaves prem as it was.
                    var rated = (browser as AutomateChrome).FindElementByText("div", "Rated Premium");
                    prem = (browser as AutomateChrome).NextSibling((browser as AutomateChrome).Parent(rated, 1), 1).Text.Trim();
                    prem = CF.GetNumbersAndDecimalOnly(prem);
                }
            }
            catch { }

            // Only a premium that is not "0" and differs from wo is recorded. Because wo takes the
            // new value on the next line, a later call that sees the same premium skips saving it
            // again.
            if (prem != "0" && prem != wo)
            {       // premium has changed
                #region Premium Change
                wo = prem;
                // Runs after wo is set and before CreateQuote, so PQ holds the coverage values
                // shown on screen when the quote is created.
                GetCurrentCoverages();     // get current settings from screen

                // save results to DB
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The quote id is the text of the table cell next to the one reading "Quote ID",
                // passed through CF.GetNumbersOnly.
                PQ.PolicyId = CF.GetNumbersOnly(browser.TableCellByTextGetNextSiblingText("Quote ID"));
                PQ.PremiumText = wo;

                // Hands-free runs create the quote, try to log out and close the browser. Only the
                // logout steps are inside the try, so an exception from CreateQuote is not
                // absorbed here.
                if (handsFree)
                {
                    // Enter quote and logout of this site
                    CreateQuote();
                    try
                    {
                        browser.SpanByClassAndByIndexClick("");
                        browser.LinkByTextClick("Log-out", "Highlight", "NoRegEx", "NoWait");
                        // A dialog titled "Message from webpage" can appear on logout; it is
                        // dismissed before the one-tick wait and the close.
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                    }
                    catch { }
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    // Interactive runs tell the user to adjust the description, call CreateQuote,
                    // and then leave logging out and closing the site to the user.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    // Enter quote and logout of this site
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
                #endregion
            }

            // Polls once per tick while the "Update Quote" button is present and neither
            // QRGlobals.NextSite nor QRGlobals.CancelQuoting is set. A nonzero premium that
            // differs from wo breaks out, and the method returns without recording it; recording
            // only happens in the block above.
            while (browser.ButtonByValueExists("Update Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    if (browser is AutomateChrome)
                    {
                        var rated = (browser as AutomateChrome).FindElementByText("div", "Rated Premium");
                        prem = (browser as AutomateChrome).NextSibling((browser as AutomateChrome).Parent(rated, 1), 1).Text.Trim();
                        prem = CF.GetNumbersAndDecimalOnly(prem);
                        if (prem != wo && prem != "0")
                            break;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Enters the coverage values, triggers calculation, waits for a price and hands off to
        /// PremiumPage. Returns "Closed Unexpectedly" as soon as any typing or click reports
        /// "NoPage", otherwise "".
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            // CoveragesVisited makes field entry a one-time step. On later calls only the
            // calculate and wait steps run, so values changed on screen after the first pass are
            // not typed over.
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;
                #region  Coverages Page
                // A price of "0" before any entry calls CheckForError(false).
                if (CF.GetNumbersOnly(browser.SpanByClassGetText("gw-price ng-binding")) == "0") CheckForError(false);    // in case we get an exception of some kind

                // Any formType that does not contain "Dwelling" takes this branch. Dwelling forms
                // take the else branch, where liability and personal property are optional and
                // must be clicked on first.
                if (!formType.Contains("Dwelling"))
                {
                    // Each select follows the same order: SetCoveragePageFieldIDUsingOptionsText
                    // is given one of its option texts and the id used next,
                    // SetCoverageSelectionByIdWithArrows sets the value by that id, and
                    // WaitForLoadingDiv runs before the next field.
                    SetCoveragePageFieldIDUsingOptionsText("500,000", "coverageE");
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);
                    SetCoverageSelectionByIdWithArrows("coverageE", coverageE);
                    WaitForLoadingDiv();

                    SetCoveragePageFieldIDUsingOptionsText("1,000/25,000", "coverageF");
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                    SetCoverageSelectionByIdWithArrows("coverageF", coverageF);
                    WaitForLoadingDiv();

                    // Loss Assessment is set only when the page shows it and lossAssessment is not
                    // empty or whitespace; otherwise the page value stays.
                    if (browser.SpanByTextExists("Loss Assessment") && !string.IsNullOrWhiteSpace(lossAssessment))
                    {
                        SetCoveragePageFieldIDUsingOptionsText("20,000", "lossAssessment");
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                        SetCoverageSelectionByIdWithArrows("lossAssessment", lossAssessment);
                        WaitForLoadingDiv();
                    }

                    SetCoveragePageTextFieldIDUsingLabel("Loss of Use", "coverageD");
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                    // Text fields are typed through the keyboard with Tab pressed afterward. A
                    // "NoPage" result means the browser is gone, and the method stops with "Closed
                    // Unexpectedly".
                    if (browser.TextBoxByIdTypeUsingKeyboard("coverageD", coverageD, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();

                    SetCoveragePageTextFieldIDUsingLabel("Personal Property", "coverageC");
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard("coverageC", coverageC, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();

                    // The replacement-cost select is looked up through the "Personal Property"
                    // label, like coverageC. It is set only when
                    // ho.OptionalPersonalPropertyReplacementCost is true.
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        SetCoveragePageTextFieldIDUsingLabel("Personal Property", "coverageCReplacement");
                        infoBox.Update(browser.SafehWnd(), "Setting Settlement Option", LogFileName);
                        SetCoverageSelectionByIdWithArrows("coverageCReplacement", replacementCost);
                        WaitForLoadingDiv();
                    }

                    if (browser.SpanByTextExists("Other Structures"))
                    {
                        SetCoveragePageTextFieldIDUsingLabel("Other Structures", "coverageB");
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard("coverageB", coverageB, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();
                    }

                    SetCoveragePageFieldIDUsingOptionsText("2,500", "AOP");
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    SetCoverageSelectionByIdWithArrows("AOP", AOP);
                    WaitForLoadingDiv();

                    // windHail is prepared on every pass but set only when the select is present.
                    SetCoveragePageFieldIDUsingOptionsText("1%, $1,000 Minimum, or All Other Peril Deductible, whichever is greater", "windHail");
                    if (browser.SelectListByIdExists("windHail"))
                    {       // not on HO-4 or HO-6
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Hail", LogFileName);
                        SetCoverageSelectionByIdWithArrows("windHail", windHail);
                        WaitForLoadingDiv();
                    }

                    // Ordinance or Law differs by form. For "Homeowners" it is a single span
                    // click, made when ho.AdditionalLawOrdinance has any value. The other forms in
                    // this branch type ordinanceLawAmount into the ordinance field when the span
                    // exists.
                    if (formType.Trim() == "Homeowners")
                    {
                        if (!string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Ordinance or Law", LogFileName);
                            if (browser.SpanByTextClick("Ordinance or Law", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                            WaitForLoadingDiv();
                        }
                    }
                    else
                    {
                        if (browser.SpanByTextExists("Ordinance or Law") && !string.IsNullOrWhiteSpace(ordinanceLawAmount))
                        {
                            SetCoveragePageTextFieldIDUsingLabel("Ordinance or Law", "ordinance");
                            infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                            if (browser.TextBoxByIdTypeUsingKeyboard("ordinance", ordinanceLawAmount, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                            WaitForLoadingDiv();
                        }
                    }

                    // Enhanced coverage choice. An empty useEnhancedCoverage asks the user in
                    // interactive runs and becomes "No" in hands-free runs. An empty value or "No"
                    // clicks the Enhanced span, which the status text calls unchecking; any other
                    // answer leaves the page as it is.
                    if (formType.Trim() == "Homeowners")
                    {
                        if (string.IsNullOrWhiteSpace(useEnhancedCoverage))
                        {
                            if (!handsFree)
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Please Select Enhanced Coverage", LogFileName, true);
                                // The dialog opens at the coordinates from SetCoordinates with
                                // "No" preselected, and the chosen text becomes
                                // useEnhancedCoverage.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Would you like to add Enhanced Coverage?";
                                CB.cboComboBox.DataSource = yesNoList;
                                CB.lblEntry.Text = "Optional Enhanced Coverage Endorsement";
                                CB.cboComboBox.SelectedItem = "No";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                useEnhancedCoverage = CB.cboComboBox.Text;

                                // With the always-use box ticked, the choice is saved as a carrier
                                // default for this user and carrier. Id reuses the matching entry
                                // in CarrierDefaults, or is 0 when none exists.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    var qr = new List<CarrierDefault>();
                                    qr.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "AmericanModernEnhancedCoverage",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernEnhancedCoverage")?.Id ?? 0
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(qr);
                                }
                            }
                            else
                            {
                                useEnhancedCoverage = "No";
                            }
                        }
                        if (string.IsNullOrWhiteSpace(useEnhancedCoverage) || useEnhancedCoverage == "No")
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Enhanced Coverage", LogFileName);
                            if (browser.SpanByTextClick("Enhanced", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    // Without foundation water damage, "Homeowners" clicks the Water Damage span.
                    // Other forms in this branch prepare waterDamage with its "75%" option and
                    // then set it to "25%". Forms other than "Homeowners" that do request it are
                    // handled after both branches.
                    if (!ho.WaterDamageFoundation)
                    {
                        if (formType.Trim() == "Homeowners")
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Water Damage", LogFileName);
                            if (browser.SpanByTextClick("Water Damage", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            SetCoveragePageFieldIDUsingOptionsText("75%", "waterDamage");
                            infoBox.Update(browser.SafehWnd(), "Setting Water Damage", LogFileName);
                            SetCoverageSelectionByIdWithArrows("waterDamage", "25%");
                            WaitForLoadingDiv();
                        }
                        WaitForLoadingDiv();
                    }
                }
                else
                {       // Flood, Dwelling
                    // Dwelling forms: unless ho.CoverageE is "$0", the liability span is clicked
                    // first so its selects can be set. It reads "Personal Liability" on some forms
                    // and "Premises Liability" on others, and the E and F selects are set
                    // afterward.
                    if (ho.CoverageE != "$0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Personal Liability", LogFileName);
                        if (browser.SpanByTextExists("Personal Liability"))
                        {
                            if (browser.SpanByTextClick("Personal Liability", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.SpanByTextClick("Premises Liability", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                        WaitForLoadingDiv();

                        SetCoveragePageFieldIDUsingOptionsText("500,000", "coverageE");
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);
                        SetCoverageSelectionByIdWithArrows("coverageE", coverageE);
                        WaitForLoadingDiv();

                        SetCoveragePageFieldIDUsingOptionsText("1,000/25,000", "coverageF");
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                        SetCoverageSelectionByIdWithArrows("coverageF", coverageF);
                        WaitForLoadingDiv();
                    }

                    // Other Structures is typed only when its span is on the page.
                    if (browser.SpanByTextExists("Other Structures"))
                    {
                        SetCoveragePageTextFieldIDUsingLabel("Other Structures", "coverageB");
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard("coverageB", coverageB, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();
                    }

                    SetCoveragePageFieldIDUsingOptionsText("2,500", "AOP");
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    SetCoverageSelectionByIdWithArrows("AOP", AOP);
                    WaitForLoadingDiv();

                    SetCoveragePageFieldIDUsingOptionsText("1%, $1,000 Minimum, or All Other Peril Deductible, whichever is greater", "windHail");
                    // As in the other branch, windHail is set only when its select exists.
                    if (browser.SelectListByIdExists("windHail"))
                    {       // not on HO-4 or HO-6
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Hail", LogFileName);
                        SetCoverageSelectionByIdWithArrows("windHail", windHail);
                        WaitForLoadingDiv();
                    }

                    // Personal Property is turned on by clicking its span and its amount is then
                    // typed, unless ho.CoverageCPercent is "0% - Excluded".
                    if (ho.CoverageCPercent != "0% - Excluded")
                    {       // not on all forms
                        infoBox.Update(browser.SafehWnd(), "Checking Personal Property", LogFileName);
                        if (browser.SpanByTextClick("Personal Property", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();

                        SetCoveragePageTextFieldIDUsingLabel("Personal Property", "coverageC");
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard("coverageC", coverageC, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();
                    }

                    // Here the loss-of-use amount goes into coverageD through the "Additional
                    // Living Expense/Fair Rental Value" label instead of "Loss of Use".
                    if (browser.SpanByTextExists("Additional Living Expense/Fair Rental Value"))
                    {       // not on all forms
                        SetCoveragePageTextFieldIDUsingLabel("Additional Living Expense/Fair Rental Value", "coverageD");
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense/Fair Rental Value", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard("coverageD", coverageD, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();
                    }

                    // Landlord Personal Injury is clicked only when ho.PersonalInjuryCoverage is
                    // true and the span is shown.
                    if (ho.PersonalInjuryCoverage && browser.SpanByTextExists("Landlord Personal Injury"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Landlord Personal Injury", LogFileName);
                        if (browser.SpanByTextClick("Landlord Personal Injury", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        WaitForLoadingDiv();
                    }

                    if (browser.SpanByTextExists("Ordinance or Law") && !string.IsNullOrWhiteSpace(ordinanceLawAmount))
                    {
                        SetCoveragePageTextFieldIDUsingLabel("Ordinance or Law", "ordinance");
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                        // Some forms show ordinance as a text box and others only as a span. On
                        // the span path, ordinanceLawAmount is passed as the second argument of
                        // SpanByTextClick.
                        if (browser.TextBoxByIdExists("ordinance"))
                        {
                            if (browser.TextBoxByIdTypeUsingKeyboard("ordinance", ordinanceLawAmount, 0.1, "NoRegEx", "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.SpanByTextClick("Ordinance or Law", ordinanceLawAmount, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        WaitForLoadingDiv();
                    }
                }

                // The endorsements below apply to every form, and each runs only when its span is
                // on the page. Identity Recovery is clicked when it is not wanted; the others are
                // clicked when they are wanted.
                if (!ho.IdentityTheft && browser.SpanByTextExists("Identity Recovery"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Identity Recovery", LogFileName);
                    if (browser.SpanByTextClick("Identity Recovery", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                if (ho.ServiceLine && browser.SpanByTextExists("Service Line"))
                {       // not on all forms
                    infoBox.Update(browser.SafehWnd(), "Checking Service Line", LogFileName);
                    if (browser.SpanByTextClick("Service Line", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                if (ho.EquipmentBreakdown && browser.SpanByTextExists("Equipment Breakdown"))
                {       // not on all forms
                    infoBox.Update(browser.SafehWnd(), "Checking Equipment Breakdown", LogFileName);
                    if (browser.SpanByTextClick("Equipment Breakdown", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                // Earthquake is skipped when the deductible is empty, whitespace or "No Coverage".
                if (!string.IsNullOrWhiteSpace(ho.EarthquakeDeductible) && ho.EarthquakeDeductible != "No Coverage" && browser.SpanByTextExists("Earthquake"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Earthquake", LogFileName);
                    if (browser.SpanByTextClick("Earthquake", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                // Complements the water-damage step in the first branch: when foundation water
                // damage is requested on a form other than "Homeowners", the span is clicked here.
                if (ho.WaterDamageFoundation && formType.Trim() != "Homeowners" && browser.SpanByTextExists("Water Damage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Water Damage", LogFileName);
                    if (browser.SpanByTextClick("Water Damage", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                // Water Backup and Sump Overflow is clicked only when ho.WaterBackup is true and
                // the span exists.
                if (ho.WaterBackup && browser.SpanByTextExists("Water Backup and Sump Overflow"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Water Backup and Sump Overflow", LogFileName);
                    if (browser.SpanByTextClick("Water Backup and Sump Overflow", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    WaitForLoadingDiv();
                }

                #endregion
            }
            #region Calculate
            // Hands-free runs click Calculate themselves. Interactive runs only show the prompt.
            // In both cases the loop below does the waiting.
            if (handsFree)
            {       // click the calculate button
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate button", LogFileName);
                if (browser.ButtonByClassClick("gw-calculate-btn gw-custom-calculate", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                WaitForLoadingDiv();
            }
            else // no handsfree
            {   // just wait for them
                infoBox.Update(browser.SafehWnd(), "Coverages Page complete. Verify Entries and Click the Calculate button", LogFileName, true);
            }
            #endregion

            // Waits while the Calculate button remains, checking once per tick. When either of two
            // known warning messages is shown, Calculate is clicked again. Each pass with a "0"
            // price calls CheckForError(false). Setting QRGlobals.NextSite or
            // QRGlobals.CancelQuoting also ends the wait.
            while (browser.ButtonByClassExists("gw-calculate-btn gw-custom-calculate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {   // wait for premium to be calculated 
                if (browser.DivByTextExists("Limited liability coverage is included for Property Managers. If applicable, please enter your Property Manager as an additional interest.", "UseRegEx") ||
                    browser.DivByTextExists("The Number of Stories does not match the information initially returned from MSB. Please review the selection at MSB for accuracy", "UseRegEx"))
                {// additional warning -ignore this
                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate button", LogFileName);
                    if (browser.ButtonByClassClick("gw-calculate-btn gw-custom-calculate", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (CF.GetNumbersOnly(browser.SpanByClassGetText("gw-price ng-binding")) == "0") CheckForError(false); // no results
                CF.WaitUsingTicks(1);
            }

            // After the wait, a "0" price gets one more CheckForError(false) before PremiumPage
            // reads the premium.
            if (CF.GetNumbersOnly(browser.SpanByClassGetText("gw-price ng-binding")) == "0") CheckForError(false); // no results

            // The result of PremiumPage is not used, so this method returns "" after the premium
            // step.
            PremiumPage();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Works like PremiumPageMH, but reads the premium from the "gw-price ng-binding" span and
        /// the quote id from the "gw-quote-saved-info" div, and logs out through "Log out". It
        /// returns "" on every path.
        /// </summary>
        private string PremiumPage()
        {       // generic premium page for both DFD and HO 
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string prem = "";
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
                prem = browser.SpanByClassGetText("gw-price ng-binding");
                prem = CF.GetNumbersAndDecimalOnly(prem);
            }
            catch { }

            // Same duplicate guard as in PremiumPageMH: wo is updated before the save, so an
            // unchanged premium is not recorded twice.
            if (prem != "0" && prem != wo)
            {       // premium has changed
                #region Premium Change
                wo = prem;
                GetCurrentCoverages();     // get current settings from screen

                // save results to DB
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = CF.GetNumbersOnly(browser.DivByClassGetText("gw-quote-saved-info"));
                PQ.PremiumText = wo;

                if (handsFree)
                {
                    // Enter quote and logout of this site
                    CreateQuote();
                    try
                    {
                        browser.SpanByClassAndByIndexClick("");
                        browser.LinkByTextClick("Log out", "Highlight", "NoRegEx", "NoWait");
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                    }
                    catch { }
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    // Enter quote and logout of this site
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
                #endregion
            }

            // Waits while "Proceed to Issue" exists, reading the price each tick. A changed
            // nonzero premium ends the wait without being recorded here.
            while (browser.ButtonByTextExists("Proceed to Issue") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    prem = browser.SpanByClassGetText("gw-price ng-binding");
                    prem = CF.GetNumbersAndDecimalOnly(prem);
                    if (prem != wo && prem != "0")
                        break;
                }
                catch { }
            }
            return "";
        }

        /// <summary>
        /// Copies the coverage values shown on screen into PQ. The "Manufactured Home " form reads
        /// fixed ids; the others resolve ids through the same helpers CoveragesPage uses. Any
        /// exception ends the read: fields already set keep their values and the deductible
        /// formatting is skipped.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                if (formType == "Manufactured Home ")
                {
                    PQ.CoverageA = browser.TextBoxByIdGetValue("HURR", "NoRegEx");
                    PQ.CoverageB = browser.TextBoxByIdGetValue("OS");
                    PQ.CoverageC = browser.TextBoxByIdGetValue("PP");
                    PQ.CoverageD = ho.CoverageD;      // not on page but left same as sent originally
                    // For "Rental" usage, liability comes from the LIAB select and medical
                    // payments is fixed at "500"; otherwise the PL and MEDPM selects are read.
                    PQ.CoverageE = ho.UsageType == "Rental" ? browser.SelectListByIdGetSelection("LIAB", "NoRegEx") :
                        browser.SelectListByIdGetSelection("PL", "NoRegEx");
                    PQ.CoverageF = ho.UsageType == "Rental" ? "500" : browser.SelectListByIdGetSelection("MEDPM", "NoRegEx");
                    PQ.AllOtherPerils = ho.AllOtherPerilsDeductible;      // not set on this page, so left as requested
                    PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("HURB", "NoRegEx"));
                    // Replacement cost is true only when the PPREP selection is exactly "Yes".
                    PQ.OptionalPersonalPropertyReplacementCost = browser.SelectListByIdGetSelection("PPREP", "NoRegEx") == "Yes";
                }
                else
                {
                    // Ids are resolved again before reading. Both loss-of-use labels map to
                    // coverageD because CoveragesPage finds it through "Loss of Use" on
                    // non-Dwelling forms and through "Additional Living Expense/Fair Rental Value"
                    // on Dwelling forms.
                    SetCoveragePageFieldIDUsingOptionsText("500,000", "coverageE");
                    SetCoveragePageFieldIDUsingOptionsText("1,000/25,000", "coverageF");
                    SetCoveragePageTextFieldIDUsingLabel("Loss of Use", "coverageD");
                    SetCoveragePageTextFieldIDUsingLabel("Additional Living Expense/Fair Rental Value", "coverageD");
                    SetCoveragePageTextFieldIDUsingLabel("Personal Property", "coverageC");
                    SetCoveragePageTextFieldIDUsingLabel("Other Structures", "coverageB");
                    SetCoveragePageTextFieldIDUsingLabel("Dwelling", "coverageA");
                    SetCoveragePageFieldIDUsingOptionsText("2,500", "AOP");
                    SetCoveragePageFieldIDUsingOptionsText("1%, $1,000 Minimum, or All Other Peril Deductible, whichever is greater", "windHail");

                    if (formType.Contains("Dwelling"))
                    {       // Dwelling forms look different - and change depending on ocuupied by owner or tenant
                        // A coverageD text box marks the owner-occupied layout. The tenant layout
                        // has none, so PQ.CoverageD keeps its previous value there.
                        if (browser.TextBoxByIdExists("coverageD"))
                        {   // owner occupied
                            PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageA"));
                            PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageC"));
                            PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageD"));
                            PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageE", "NoRegEx"));
                            // Medical payments keeps only the part before the slash:
                            // "1,000/25,000" gives "1,000" before CF.GetNumbersOnly. A selection
                            // without a slash makes IndexOf return -1, Substring throws, and the
                            // catch ends the read.
                            PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageF", "NoRegEx").Substring(0,
                                browser.SelectListByIdGetSelection("coverageF", "NoRegEx").IndexOf("/")));
                            PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("AOP", "NoRegEx"));
                            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                        }
                        else
                        {   // tenant occupied
                            PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageA"));
                            PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageC"));
                            PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageE", "NoRegEx"));
                            PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageF", "NoRegEx").Substring(0,
                                browser.SelectListByIdGetSelection("coverageF", "NoRegEx").IndexOf("/")));
                            PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("AOP", "NoRegEx"));
                            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                        }
                    }
                    else
                    {   // not a Dwelling form
                        PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageA"));
                        PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageC"));
                        PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageD"));
                        PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageE", "NoRegEx"));
                        PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("coverageF", "NoRegEx").Substring(0,
                            browser.SelectListByIdGetSelection("coverageF", "NoRegEx").IndexOf("/")));
                        PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("AOP", "NoRegEx"));
                        PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                    }
                    // "Dwelling - Basic" always records replacement cost as false, whatever was
                    // copied from ho above.
                    if (formType.Trim() == "Dwelling - Basic") PQ.OptionalPersonalPropertyReplacementCost = false;
                    // && binds tighter than ||, so this reads as "Homeowners", or any Dwelling
                    // form whose residenceType is not "Condominium".
                    if (formType.Trim() == "Homeowners" || formType.Contains("Dwelling") && residenceType != "Condominium")
                    {
                        PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("coverageB"));
                        if (browser.SelectListByIdExists("windHail"))
                        {   // not on Basic DFD or on condominiums
                            // Only the first three characters are kept; the option "1%, $1,000
                            // Minimum, ..." yields "1%,".
                            PQ.WindHailDeductible = browser.SelectListByIdGetSelection("windHail", "NoRegEx").Substring(0, 3);
                        }
                    }
                }
                #region Format Deductibles
                // All three deductibles go through DeductibleFormatter, including
                // HurricaneDeductible, which only the manufactured-home branch sets.
                PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
                #endregion
            }
            catch (Exception ex)
            {
                string exi = ex.Message;
            }
        }
    }
}
