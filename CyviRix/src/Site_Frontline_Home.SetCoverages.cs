/*
 * Fills the coverage part of a web quote form and reads the quote number and premium back out of
 * the quote preview. SetCoverages works through the page in a fixed order. It sets dwelling
 * limits, deductibles and endorsement checkboxes from values already held on the instance, such as
 * the ho record, the coverage strings and the boolean flags. After each change it waits for the
 * coverage spinner before touching the next control. Some controls have no usable id, so when the
 * browser is an AutomateChrome the code first stamps an id onto them by walking the element tree,
 * then addresses them by id like every other control. GetQuoteBoxInfo is independent: it parses
 * the preview text into pid and a premium string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using OpenQA.Selenium;
using static CyviRix.Helper.mod_String;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" as soon as any browser setter reports it, and "" when every step has
        /// run. Every early exit jumps to EndingPoint. Between steps, xReturnValue mostly holds an
        /// endorsement checkbox id found by label, not a result, which is why it is reset at the
        /// end. Besides the page, it writes several fields that later steps or callers read:
        /// hurricane, windHail, hasStepdownDeductible, package, inflation, addDesc and runPackage.
        /// </summary>
        private string SetCoverages()
        {
            string xReturnValue;

            // A warning table with a Close button can sit over the form, so it is dismissed first.
            // Then, after a short tick wait, any OK prompt is accepted, so neither one is left
            // over the inputs that follow.
            if (browser.TableCellByTextExists("Warning") && browser.ButtonByTextExists("Close"))
                browser.ButtonByTextClick("Close");
            CF.WaitUsingTicks(2);
            if (browser.ButtonByTextExists("OK"))
                browser.ButtonByTextClick("OK");
            // The form type decides which dwelling coverages are touched. A type containing "HO-4"
            // skips A, B and the C exclusion. A type containing "HO-6" sets A but skips B and the
            // C exclusion. For example, "HO-3" runs all three and "HO-6" runs only A.
            if (!ho.FormType.Contains("HO-4"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                // Typed amounts go through the AngularJS text setter with FireJQBlur, so the
                // page's blur handling runs after the value is entered. A "NoPage" result from
                // this or any later setter stops the method immediately.
                if (browser.TextBoxByIdSetByValueWithAngularJS(qrCovA, coverageA, args("Highlight", "NoRegEx", "FireJQBlur")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                // This wait follows nearly every change in the method, so each control is changed
                // only after the page has finished reacting to the previous one.
                WaitForCoverageSpinner();
                if (!ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                    if (browser.SelectListByIdSetBySelection(qrCovBPercent, coverageBPct, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                    WaitForCoverageSpinner();
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C Exclusion", LogFileName);
                    if (browser.SelectListByIdSetBySelection(qrCovCExclude, coverageCExcluded, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                    WaitForCoverageSpinner();
                }
            }
            // The Coverage C limit is typed whenever the exclusion value is anything other than
            // exactly "Yes". This test runs for every form type, including HO-4 and HO-6 where the
            // exclusion select itself was never set, so coverageCExcluded alone decides.
            if (coverageCExcluded != "Yes")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C Limit", LogFileName);
                if (browser.TextBoxByIdSetByValueWithAngularJS(qrCovCLimit, coverageC, args("Highlight", "NoRegEx", "FireJQBlur")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // Replacement cost is optional on the page: the select is set only when it exists, and
            // its absence is not treated as an error.
            if (browser.SelectListByIdExists(qrReplacementCost))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrReplacementCost, replacementCost, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // Coverage D follows the same HO-6 rule as B: any form type containing "HO-6" skips
            // it.
            if (!ho.FormType.Contains("HO-6"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrCovDPercent, coverageDPct, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // The wind exclusion select, like replacement cost, is set only when the page shows
            // it.
            if (browser.SelectListByIdExists(qrWindExcluded))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Wind Exclusion", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrWindExcluded, windExcluded, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }

            // Helper method to set IDs with nested div structure
            void SetNestedIdBy2Siblings(string titleValue, string id)
            {
                // Gives a page select a known id so the id-based browser helpers can reach it. It
                // takes the first div whose title attribute equals titleValue and the first select
                // anywhere inside that div. This only happens for an AutomateChrome browser. With
                // another browser, or with no match, the page is left unchanged, and any exception
                // is swallowed. In those cases a later lookup by that id simply may not find the
                // control.
                try
                {
                    if (browser is CyviRix.Automation.AutomateChrome chrome)
                    {
                        // The XPath compares the title attribute exactly, so "Hurricane" does not
                        // match a div titled "Hurricane Deductible".
                        var references = chrome.FindElementsByXPath($"//div[@title=\"{titleValue}\"]");
                        if (references.Count > 0)
                        {
                            var hurricaneSelect = references[0].FindElements(By.XPath(".//select"));
                            if (hurricaneSelect.Count > 0)
                            {
                                // The select's existing id is overwritten. The ids passed in must
                                // therefore be the same qr ids that the setters below use.
                                chrome.SetAttribute(hurricaneSelect[0], "id", id);
                            }
                        }
                    }
                }
                catch { }
            }

            // Hurricane Deductible - Title: "Hurricane"

            SetNestedIdBy2Siblings("Hurricane", qrHurricane);

            // All Other Perils - Title: "All Other Perils"
            SetNestedIdBy2Siblings("All Other Perils", qrAOP);
            // The All Other Perils select is addressed by the id that was just stamped onto it.
            // The allOtherPerils value is also one of the inputs to the hurricane deductible
            // worked out next.
            infoBox.Update(browser.SafehWnd(), "Setting All Other Perils Deductible", LogFileName);
            if (browser.SelectListByIdSetBySelection(qrAOP, allOtherPerils, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
            {
                xReturnValue = "NoPage";
                goto EndingPoint;
            }
            WaitForCoverageSpinner();

            // The order matters here: both ids were stamped above, so whether qrHurricane exists
            // now depends on that stamp having found a "Hurricane" div. If it did not, the
            // wind/hail select is tried instead. If neither exists, hurricane keeps its previous
            // value, and that value is still passed to GetStepdownDeductible further down.
            infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
            
            if (browser.SelectListByIdExists(qrHurricane))
            {
                // In state "SC" the deductible comes from WindHailDeductible; in any other state
                // it comes from HurricaneDeductible. The base amount is coverageA when the form
                // type contains "3" and coverageC otherwise. For example, "HO-3" uses A, while
                // "HO-4" or "HO-6" use C.
                if (ho.State == "SC")
                    hurricane = GetHurricaneDeductible(ho.WindHailDeductible, ho.FormType, allOtherPerils, ho.FormType.Contains("3") ? coverageA : coverageC);
                else
                    hurricane = GetHurricaneDeductible(ho.HurricaneDeductible, ho.FormType, allOtherPerils, ho.FormType.Contains("3") ? coverageA : coverageC);
                if (browser.SelectListByIdSetBySelection(qrHurricane, hurricane, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            else if (browser.SelectListByIdExists(qrWindHail))
            {
                // The wind/hail path always uses WindHailDeductible, whatever the state, with the
                // same coverage A or C choice as above.
                windHail = GetHurricaneDeductible(ho.WindHailDeductible, ho.FormType, allOtherPerils, ho.FormType.Contains("3") ? coverageA : coverageC);
                if (browser.SelectListByIdSetBySelection(qrWindHail, windHail, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // The water damage exclusion and the water deductible are mutually exclusive through
            // isWaterDamageExcluded, so at most one of the two blocks runs.
            if (browser.SelectListByIdExists(qrWaterDamageExclusion) && isWaterDamageExcluded)
            {
                infoBox.Update(browser.SafehWnd(), "Excluding Water Damage", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrWaterDamageExclusion, "Yes", args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
                // Choosing the exclusion can leave a dialog open. A Close button matched by regex
                // is clicked if one is present.
                if (browser.ButtonByTextExists("Close", args("UseRegEx")))
                    browser.ButtonByTextClick("Close", args("UseRegEx"));
            }
            if (browser.SelectListByIdExists(qrWaterDed) && !isWaterDamageExcluded)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Water Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrWaterDed, waterDeductible, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
            // A coverageE of exactly "0" means no liability limit is selected. Instead, the
            // Premises Liability endorsement is found by label and unchecked; a blank id means the
            // endorsement is absent and nothing happens. Any other value is chosen in the Coverage
            // E select. No spinner wait follows the uncheck path.
            if (coverageE == "0")
            {
                xReturnValue = GetEndorsementCheckBoxIdByLabel("Premises Liability");
                if (!string.IsNullOrWhiteSpace(xReturnValue))
                {
                    if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                }
            }
            else
            {
                if (browser.SelectListByIdSetBySelection(qrCovE, coverageE, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // Coverage F runs for every form type except HO-6, and for HO-6 too when the state is
            // "SC". For example, HO-6 in SC is set, while HO-6 elsewhere is skipped.
            if (!ho.FormType.Contains("HO-6") || ho.State == "SC")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrCovF, coverageF, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                {
                    xReturnValue = "NoPage";
                    goto EndingPoint;
                }
                WaitForCoverageSpinner();
            }
            // This block tests whether the checkbox exists rather than whether the id is blank. A
            // blank id from the label lookup is passed straight to CheckBoxByIdExists.
            xReturnValue = GetEndorsementCheckBoxIdByLabel("Stepdown Deductible");
            if (browser.CheckBoxByIdExists(xReturnValue))
            {
                // This step depends on the hurricane value from the deductible step above, so it
                // must stay after that step.
                hasStepdownDeductible = GetStepdownDeductible(stepdownDeductible, ho.State, hurricane);
                infoBox.Update(browser.SafehWnd(), "Setting Stepdown Deductible Coverage", LogFileName);
                
                // When the result is false the box is unchecked. When it is true, the box is
                // checked only if it is currently unchecked, so an already-checked box is not
                // toggled. Neither path waits for the spinner.
                if (!hasStepdownDeductible)
                {
                    if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                }
                // Logic determines hasStepdownDeductible is true under certain conditions
                else if (hasStepdownDeductible && !browser.CheckBoxByIdChecked(xReturnValue))
                {
                    // If the stepdown deductible is supposed to be selected and it is not selected, select it.
                    if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                }
            }
            // When the "Guardian Endorsement" label is not found, runPackage is cleared instead
            // and the whole block is skipped.
            xReturnValue = GetEndorsementCheckBoxIdByLabel("Guardian Endorsement");
            if (!string.IsNullOrWhiteSpace(xReturnValue))
            {
                // The prompt appears only when no package has been chosen and the run is not
                // handsFree. In handsFree mode with an empty package, package stays empty, and the
                // box is unchecked below if it is checked.
                if (string.IsNullOrEmpty(package) && !handsFree)
                {
                    // SetCoordinates is called first because the dialog is built from xCoordinate
                    // and yCoordinate. The dialog is modal and TopMost, and the choice is read
                    // from the combo text after it closes.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Guardian Coverage", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Please Select Package - Selecting a Package applies a preset bundle of coverages and limits.";
                    CB.cboComboBox.DataSource = guardList;
                    CB.lblEntry.Text = "Package";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    package = CB.cboComboBox.Text;
                    // When "always use" is ticked, the choice is saved as a carrier default for
                    // the current agency user. The record's Id is taken from the existing
                    // CarrierDefaults entry with the same DefaultName, or is 0 when there is none.
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        List<CarrierDefault> carrierDefaults = [];
                        carrierDefaults.Add(new CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "FrontlinePackage",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlinePackage")?.Id ?? 0
                        });
                        QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                    }
                }
                // Only the exact value "Guardian" checks the endorsement and appends a note to
                // addDesc. Any other value, including empty, unchecks the box if it is checked.
                if (package == "Guardian")
                {
                    addDesc += " Quote Includes Guardian Endorsement";
                    infoBox.Update(browser.SafehWnd(), "Setting Guardian Endorsement", LogFileName);
                    if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                    {
                        xReturnValue = "NoPage";
                        goto EndingPoint;
                    }
                }
                else
                {
                    if (browser.CheckBoxByIdChecked(xReturnValue))
                    {
                        if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                        {
                            xReturnValue = "NoPage";
                            goto EndingPoint;
                        }
                    }
                }
                WaitForCoverageSpinner();
            }
            else if (runPackage)
                runPackage = false;
            infoBox.Update(browser.SafehWnd(), "Setting Fungi and Mold", LogFileName);
            // Fungi/mold and loss assessment are set without first checking that their selects
            // exist. If either returns "NoPage", the nested else blocks are skipped and control
            // falls through to EndingPoint with "NoPage", without a goto. Every remaining step in
            // the method lives inside these else blocks.
            if (browser.SelectListByIdSetBySelection(qrFungiMold, fungiMold, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                xReturnValue = "NoPage";
            else
            {
                WaitForCoverageSpinner();
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                if (browser.SelectListByIdSetBySelection(qrLossAssessment, lossAssessment, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                    xReturnValue = "NoPage";
                else
                {
                    WaitForCoverageSpinner();
                    // Ordinance or law appears either as a select or as an endorsement checkbox.
                    // The select is used when present, and the checkbox only when it is not.
                    if (browser.SelectListByIdExists(qrOrdAndLaw))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Law and Ordinance", LogFileName);
                        if (browser.SelectListByIdSetBySelection(qrOrdAndLaw, ordAndLaw, args("NoREegEx", "Highlight", "DispatchChange")) == "NoPage")
                        {
                            xReturnValue = "NoPage";
                            goto EndingPoint;
                        }
                        WaitForCoverageSpinner();
                    }
                    else
                    {
                        xReturnValue = GetEndorsementCheckBoxIdByLabel("Ordinance Or Law");
                        if (!string.IsNullOrWhiteSpace(xReturnValue))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law", LogFileName);
                            // The checkbox is checked only when ordAndLaw is non-blank and the box
                            // is unchecked. It is never unchecked here, so a box the page already
                            // ticked stays ticked. Beyond this blank test, the value of ordAndLaw
                            // is not used on this path.
                            if (!string.IsNullOrWhiteSpace(ordAndLaw) && !browser.CheckBoxByIdChecked(xReturnValue))
                            {
                                if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                            }
                            WaitForCoverageSpinner();
                        }
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Earthquake Coverage");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                        if (earthquakeCoverage)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                            WaitForCoverageSpinner();
                            // The outer try swallows any exception while stamping or setting the
                            // two earthquake selects, and the flow goes on to the loss assessment
                            // step. A "NoPage" result still leaves through the goto.
                            try
                            {
                                // Find the label "Earthquake Coverage" and navigate to parallel div holding the options

                                if (browser is CyviRix.Automation.AutomateChrome xChrome)
                                {
                                    try
                                    {
                                        // The navigation goes from the label, up two ancestor
                                        // levels, to the next sibling, then to every select inside
                                        // it. The first select gets qrEarthquakeDeductible and the
                                        // second gets qrExcludeMasonry. If fewer than two selects
                                        // are found, the indexing throws and the inner catch
                                        // swallows it after any id already set.
                                        var eqHolder = xChrome.NextSibling(
                                            xChrome.Parent(
                                                xChrome.FindElementByXPath("//label[contains(text(), \"Earthquake Coverage\")]"), 2), 1);

                                        
                                        // Find selects within that cell
                                        var eqSelects = eqHolder.FindElements(By.XPath(".//select"));
                                        
                                        // Set IDs
                                        xChrome.SetAttribute(eqSelects[0], "id", "qrEarthquakeDeductible");
                                        xChrome.SetAttribute(eqSelects[1], "id", "qrExcludeMasonry");
                                    }
                                    catch { }
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName);
                                if (browser.SelectListByIdSetBySelection("qrEarthquakeDeductible", earthquakeDeductible, args("Highlight", "NoRegEx", "DispatchChange")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                                WaitForCoverageSpinner();
                                // A one-tick wait follows the spinner wait before the masonry
                                // veneer select is set.
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Setting Exclude Masonry Veneer", LogFileName);
                                if (browser.SelectListByIdSetBySelection("qrExcludeMasonry", earthquakeExcludeMasonryVeneer, args("Highlight", "NoRegEx", "DispatchChange")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                            }
                            catch { }
                            // The loss assessment endorsement is handled only when
                            // hasEarthquakeLossAssessment is set. The tick wait and both spinner
                            // waits run before its label is looked up.
                            if (hasEarthquakeLossAssessment)
                            {
                                CF.WaitUsingTicks(1);
                                WaitForSpinner();
                                WaitForCoverageSpinner();
                                xReturnValue = GetEndorsementCheckBoxIdByLabel("Earthquake Loss Assessment");
                                if (!string.IsNullOrWhiteSpace(xReturnValue))
                                {
                                    if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                                    {
                                        xReturnValue = "NoPage";
                                        goto EndingPoint;
                                    }
                                    WaitForCoverageSpinner();
                                    try
                                    {
                                        // Query based on Link Matching the label, parent at level 2, next sibling at level 1, and find the select/option with Id. Run JS to set attributes. 

                                        if (browser is CyviRix.Automation.AutomateChrome xChrome)
                                        {
                                            try
                                            {
                                                // This is the same label-to-sibling navigation as
                                                // for earthquake, but only the first select is given
                                                // an id: qrEarthquakeLossAssessment.
                                                var lossHolder = xChrome.NextSibling(
                                                    xChrome.Parent(
                                                    xChrome.FindElementByXPath("//label[contains(text(), \"Earthquake Loss Assessment\")]"), 2), 1);

                                                // Find selects within that cell
                                                var lossSelects = lossHolder.FindElements(By.XPath(".//select"));
                                                
                                                // Set IDs
                                                xChrome.SetAttribute(lossSelects[0], "id", "qrEarthquakeLossAssessment");
                                            }
                                            catch { }
                                        }
                                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake Loss Assessment", LogFileName);
                                        if (browser.SelectListByIdSetBySelection("qrEarthquakeLossAssessment", earthquakeLossAssessmentLimit, args("Highlight", "NoRegEx", "DispatchChange")) == "NoPage")
                                        {
                                            xReturnValue = "NoPage";
                                            goto EndingPoint;
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        else
                        {
                            // When earthquakeCoverage is false, the endorsement is unchecked. The
                            // spinner wait after this if/else runs on both branches.
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Screen Enclosure Hurricane Coverage");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName);
                        if (!string.IsNullOrWhiteSpace(screenCoverage))
                        {
                            // Unlike the other checkbox steps, this check passes UseJavaScript to
                            // the browser helper.
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "UseJavaScript", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                            WaitForCoverageSpinner();
                            try
                            {
                                //Get the Id of the checkbox, then using the tag structure see where the text box is. There is a parent with no rtags between the Checkbox and the Text Box we need to account for.

                                if (this.browser is CyviRix.Automation.AutomateChrome xChrome)
                                {
                                    // The path runs from the checkbox, up to its parent and then
                                    // that element's parent, to the next sibling, and takes the
                                    // first input there. The id is set by running setAttribute
                                    // through the driver's JavaScript executor. For a non-Chrome
                                    // browser no id is stamped, and the text setter below relies
                                    // on qrScreenedCoverage already existing.
                                    var cbo = xChrome._driver.FindElement(By.Id(xReturnValue));
                                    var cli = xChrome.Parent(cbo, 1);
                                    var cov = xChrome.Parent(cli, 1);
                                    var csl = xChrome.NextSibling(cov, 1);
                                    var csr = csl.FindElements(By.TagName("input"));
                                    
                                    // To execute JavaScript, we need to cast the driver to IJavaScriptExecutor
                                    var js = (IJavaScriptExecutor)xChrome._driver;

                                    // Execute the snippet: arguments[0] is your webElement
                                    js.ExecuteScript("arguments[0].setAttribute('id', 'qrScreenedCoverage')", csr[0]);
                                    
                                }

                                infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Coverage Amount", LogFileName);
                                // The amount is typed with the AngularJS setter and a blur. An
                                // exception anywhere in the navigation, such as finding no input,
                                // is swallowed by the catch below. The amount is then skipped
                                // while the checkbox stays checked.
                                if (browser.TextBoxByIdSetByValueWithAngularJS("qrScreenedCoverage", screenCoverage, args("Highlight", "NoRegEx", "FireJQBlur")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // A blank screenCoverage means the screen enclosure endorsement is
                            // unchecked.
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    if (ho.FormType.Contains("HO-6"))
                    {
                        // For any form type containing "HO-6", the special coverage endorsement is
                        // always checked.
                        xReturnValue = GetEndorsementCheckBoxIdByLabel("Unit Owners Coverage A - Special Coverage");
                        infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Special Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                        {
                            xReturnValue = "NoPage";
                            goto EndingPoint;
                        }
                        WaitForCoverageSpinner();
                        xReturnValue = GetEndorsementCheckBoxIdByLabel("Unit Owners Rented to Others");
                        if (!string.IsNullOrWhiteSpace(xReturnValue))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Rented to Others", LogFileName);
                            // Only a UsageType of exactly "Rental" checks "Rented to Others"; any
                            // other value unchecks it.
                            if (ho.UsageType == "Rental")
                            {
                                if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                            }
                            else
                            {
                                if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                                {
                                    xReturnValue = "NoPage";
                                    goto EndingPoint;
                                }
                            }
                            WaitForCoverageSpinner();
                        }
                    }
                    
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Water Back Up");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                        // When WaterBackup is set, the endorsement is checked first, and after the
                        // spinner the amount is chosen in the qrWaterBackup select. When it is not
                        // set, the endorsement is only unchecked.
                        if (ho.WaterBackup)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                            WaitForCoverageSpinner();
                            if (browser.SelectListByIdSetBySelection(qrWaterBackup, waterBackup, args("NoRegEx", "Highlight", "DispatchChange")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                            WaitForCoverageSpinner();
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                            WaitForCoverageSpinner();
                        }
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Inflation Guard");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        // An empty inflation value is filled before use. Outside handsFree, the
                        // user is asked, and the answer can be saved as a carrier default in the
                        // same way as the package choice. In handsFree mode it defaults to "Yes".
                        if (string.IsNullOrEmpty(inflation))
                        {
                            if (!handsFree)
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Include Inflation Guard?", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please select to include Inflation Guard";
                                CB.cboComboBox.DataSource = yesNoList;
                                CB.lblEntry.Text = "Inflation Guard";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                inflation = CB.cboComboBox.Text;
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    List<CarrierDefault> carrierDefaults = [];
                                    carrierDefaults.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "FrontlineInflation",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineInflation")?.Id ?? 0
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                }
                            }
                            else
                            {
                                inflation = "Yes";
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Inflation Guard", LogFileName);
                        // Only an exact "Yes" checks Inflation Guard. Any other answer, such as
                        // "No" or a blank dialog result, unchecks it.
                        if (inflation == "Yes")
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Sinkhole Loss Coverage");
                    // The endorsement may appear under either of two labels. "Sinkhole Loss
                    // Coverage" is tried first and "Sinkhole Coverage" only if that returns blank.
                    if (string.IsNullOrWhiteSpace(xReturnValue)) xReturnValue = GetEndorsementCheckBoxIdByLabel("Sinkhole Coverage");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
                        if (ho.SinkholeCoverage)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    // Animal Liability follows the same pattern as the steps around it: a missing
                    // label skips the step, DogLiability chooses check or uncheck, and the spinner
                    // wait runs either way.
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Animal Liability");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                        if (ho.DogLiability)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Personal Injury");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                        // PersonalInjuryCoverage alone decides the checkbox state. When the label
                        // is absent, nothing is changed.
                        if (ho.PersonalInjuryCoverage)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    xReturnValue = GetEndorsementCheckBoxIdByLabel("Identity Theft");
                    if (!string.IsNullOrWhiteSpace(xReturnValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                        // IdentityTheft drives the Identity Theft checkbox in the same
                        // check/uncheck way.
                        if (ho.IdentityTheft)
                        {
                            if (browser.CheckBoxByIdCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        else
                        {
                            if (browser.CheckBoxByIdUnCheck(xReturnValue, args("NoRegEx", "Highlight")) == "NoPage")
                            {
                                xReturnValue = "NoPage";
                                goto EndingPoint;
                            }
                        }
                        WaitForCoverageSpinner();
                    }
                    // Check if there is a remaining "Required Fields" message and close it as they may block access to a submit button.                    
                    if (browser.ElementByTextExists("Required Fields", args("UseRegEx")))
                    {
                        if (browser is CyviRix.Automation.AutomateChrome xChrome)
                        {
                            try
                            {

                                // This runs only for an AutomateChrome browser. It clicks the
                                // "Dwelling Protection & Discounts" heading and then the
                                // "Coverages" heading, waiting on the spinner after each click.
                                // Any failure, such as a missing heading, is swallowed.
                                xChrome.ClickElement(xChrome.FindElementByXPath("//h3[contains(text(), \"Dwelling Protection & Discounts\")]"));
                                WaitForSpinner(2, 3);
                                xChrome.ClickElement(xChrome.FindElementByXPath("//h3[contains(text(), \"Coverages\")]"));
                                WaitForSpinner(2, 3);
                            }
                            catch { }
                        }

                    }
                    // On reaching the end, "" is returned, replacing the last checkbox id still
                    // held in xReturnValue.
                    xReturnValue = "";
                }
            }
        // Every goto in the method lands here, carrying "NoPage".
        EndingPoint:
            return xReturnValue;
        }

        /// <summary>
        /// Reads the quote preview box and returns the premium as a string, setting the pid field
        /// to the quote number along the way. Any exception makes the method return "0".
        /// </summary>
        private string GetQuoteBoxInfo()
        {
            string xReturnValue;
            try
            {
                xReturnValue = browser.DivByClassGetText("quote-preview-content-fli");
                // The text is normalised into '*'-separated tokens. Example: "Quote
                // Number\r\n\r\n123\r\nTotal Cost\r\n$1,234.56" becomes
                // "QUOTENUMBER*123*TOTALCOST*$1,234.56". Removing spaces is what lets the labels
                // match the single-word tokens searched for below.
                xReturnValue = xReturnValue.Replace("\r\n\r\n", "\r\n").Replace("\r\n", "*").Replace(" ", "").ToUpper();
                var xArray = xReturnValue.Split('*');
                // IndexOf needs a token equal to the whole label, so the value is read from the
                // token right after it. In the example, QUOTENUMBER is at 0 and TOTALCOST at 2, so
                // "123" and "$1,234.56" are read.
                int pidLocation = Array.IndexOf(xArray, "QUOTENUMBER");
                int premiumLocation = Array.IndexOf(xArray, "TOTALCOST");
                // pid is assigned before the premium is read. If the premium step then throws, pid
                // keeps its new value while the method returns "0".
                pid = CF.GetNumbersOnly(xArray[pidLocation + 1]);
                xReturnValue = CF.GetNumbersAndDecimalOnly(xArray[premiumLocation + 1]);
            }
            catch
            {
                // Any exception, including a label that is the last token so that index + 1 runs
                // past the array, yields the string "0".
                xReturnValue = "0";
            }
            return xReturnValue;
        }
    }
}
