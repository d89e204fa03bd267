/*
 * Fills in the carrier site's coverages page through the browser wrapper and then waits for that
 * page to go away. The filling runs once per quote, guarded by CoveragesVisited: the optional
 * replacement-cost calculator overlay, the A–F coverage limits, the deductibles, the base coverage
 * level (asking the user in a dialog when needed), the package endorsements and then the single
 * endorsements. Most browser calls are checked for "NoPage", which ends the method at once. It
 * reads and updates shared fields such as coverageA, addDesc, pqMessages and controlId. After
 * filling, hands-free mode clicks continue itself, while interactive mode leaves that to the user,
 * and both then poll until the page goes away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using System.Web.UI;
using System.Text.Json;
using OpenQA.Selenium.Chrome;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "NoPage" only when a continue-button click reports no page. Every other exit,
        /// including a "NoPage" from any field setter, returns an empty string, so callers cannot
        /// tell a failed field from a finished page. Calling it again after the first visit skips
        /// straight to the continue-and-poll section.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            // The flag is set before any field is touched, so a "NoPage" return partway through
            // still counts as visited and a later call will not fill the page again.
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;

                // The calculator fields are only filled while this overlay div is visible. Each
                // field inside is set only when its control exists, so a page missing some of them
                // still gets the rest.
                if (browser.DivByIdIsVisible("calculatorOverlay"))
                {
                    if (browser.SelectListByIdExists("CalculationMethod_CalculationMethod_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Calculation Method", LogFileName);
                        // Every setter in this method is passed an option array, mostly
                        // "Highlight" and "FireJQChg". Its result is compared to "NoPage" to stop
                        // the whole method.
                        if (browser.SelectListByIdSetBySelection("CalculationMethod_CalculationMethod_1", "Calculate Estimate", new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (browser.TextBoxByIdExists("MainHomeSquareFootage_building_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Square Gootage", LogFileName);
                        // Square footage comes straight from the quote object; the style, garage
                        // and foundation values below come from fields of this class.
                        if (browser.TextBoxByIdSetValue("MainHomeSquareFootage_building_1", ho.SquareFeet, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (browser.SelectListByIdExists("Style_building_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Style_building_1", style, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    // This check and the next are both gated on garageType, so garageSize is only
                    // entered when a garage type is present.
                    if (!string.IsNullOrWhiteSpace(garageType) && browser.SelectListByIdExists("Garages_building_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Garages", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Garages_building_1", garageType, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (!string.IsNullOrWhiteSpace(garageType) && browser.SelectListByIdExists("NumberOfCars_building_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Cars", LogFileName);
                        if (browser.SelectListByIdSetBySelection("NumberOfCars_building_1", garageSize, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    // The three foundation percentages are entered as they are held. Nothing here
                    // checks that they add up to any total.
                    if (browser.TextBoxByIdExists("Slab_foundation_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Slab", LogFileName);
                        if (browser.TextBoxByIdSetValue("Slab_foundation_1", slabFoundationPercent, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (browser.TextBoxByIdExists("CrawlSpace_foundation_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Crawl Space", LogFileName);
                        if (browser.TextBoxByIdSetValue("CrawlSpace_foundation_1", crawlSpaceFoundationPercent, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (browser.TextBoxByIdExists("Basement_foundation_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Basement", LogFileName);
                        if (browser.TextBoxByIdSetValue("Basement_foundation_1", basementFoundationPercent, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    // Maps the first kitchen's type to a field id by exact match. For example,
                    // "Semi Custom" gives SemiCustom_kitchen_1, and any other value, including
                    // null, falls through to the builders-grade field.
                    string selector = ho.Kitchen1Type == "Designer" ? "Designer_kitchen_1" : ho.Kitchen1Type == "Custom" ? "Custom_kitchen_1" : ho.Kitchen1Type == "Semi Custom" ? "SemiCustom_kitchen_1" : "BuildersGrade_kitchen_1";
                    if (browser.TextBoxByIdExists(selector))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Kitchens", LogFileName);
                        if (browser.TextBoxByIdSetValue(selector, kitchenCount, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    // Any form type containing "HO-6" uses the single total field whatever the
                    // bath type. Otherwise the full-bath type must equal "Designer", "Full Custom"
                    // or "Full Semi Custom" exactly, or the builders-grade field is used. FormType
                    // must be non-null here because Contains is called on it.
                    selector = ho.FormType.Contains("HO-6")? "Total_fullBath_1" : ho.FullBathType == "Designer" ? "Designer_fullBath_1" : ho.FullBathType == "Full Custom" ? "Custom_fullBath_1" : ho.FullBathType == "Full Semi Custom" ? "SemiCustom_fullBath_1" : "BuildersGrade_fullBath_1";
                    if (browser.TextBoxByIdExists(selector))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName);
                        if (browser.TextBoxByIdSetValue(selector, fullBathCount, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    // Only the literal string "0" skips half baths. Any other value, including an
                    // empty string, still goes on to choose a field.
                    if (halfBathCount != "0")
                    {
                        // Designer and Semi Custom are matched with Contains but Custom with
                        // equality, and Semi Custom is tested before Custom. So "Half Semi Custom"
                        // maps to SemiCustom_halfBath_1, while "Half Custom" falls to the
                        // builders-grade field.
                        selector = ho.FormType.Contains("HO-6") ? "Total_halfBath_1" : ho.HalfBathType.Contains("Designer") ? "Designer_halfBath_1" : ho.HalfBathType.Contains("Semi Custom") ? "SemiCustom_halfBath_1" : ho.HalfBathType == "Custom" ? "Custom_halfBath_1" : "BuildersGrade_halfBath_1";
                        if (browser.TextBoxByIdExists(selector))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName);
                            if (browser.TextBoxByIdSetValue(selector, halfBathCount, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                        }
                    }


                    // Decks and both porch lists are set only when the matching value is not blank
                    // and the list exists.
                    if (!string.IsNullOrWhiteSpace(deck) && browser.SelectListByIdExists("DeckS_attachedStructure_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Decks", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DeckS_attachedStructure_1", deck, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (!string.IsNullOrWhiteSpace(screenPorch) && browser.SelectListByIdExists("EnclosedScreenedPorchS_attachedStructure_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Enclosed / Screened Porchs", LogFileName);
                        if (browser.SelectListByIdSetBySelection("EnclosedScreenedPorchS_attachedStructure_1", screenPorch, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (!string.IsNullOrWhiteSpace(openPorch) && browser.SelectListByIdExists("OpenPorchS_attachedStructure_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Open Porchs", LogFileName);
                        if (browser.SelectListByIdSetBySelection("OpenPorchS_attachedStructure_1", openPorch, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }


                    // The central-air radio is chosen by its value attribute, so centralAir must
                    // hold one of the radio group's values.
                    if (browser.RadioButtonByNameExists("CentralAir_miscellaneous"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Central Air", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("CentralAir_miscellaneous", centralAir, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (!string.IsNullOrWhiteSpace(fireplaces) && browser.TextBoxByIdExists("Fireplaces_miscellaneous_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fireplaces", LogFileName);
                        if (browser.TextBoxByIdSetValue("Fireplaces_miscellaneous_1", fireplaces, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                    // Calculate is the last step in the overlay. The pause after it gives the page
                    // time before the wait for load completion below.
                    if (browser.ButtonByIdClick("Calculate", new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    CF.WaitUsingTicks(3);
                }

                browser.WaitForComplete(10);

                // The first branch whose radio exists and whose form type matches is clicked: HO-3
                // takes LEVEL1, HE-21 takes LEVEL3 and HE-7 takes LEVEL2. If none match, no level
                // is clicked.
                if (browser.RadioButtonByValueExists("LEVEL1") && ho.FormType.Contains("HO-3"))
                    browser.RadioButtonByValueClick("LEVEL1");
                else if (browser.RadioButtonByValueExists("LEVEL3") && ho.FormType.Contains("HE-21"))
                    browser.RadioButtonByValueClick("LEVEL3");
                else if (browser.RadioButtonByValueExists("LEVEL2") && ho.FormType.Contains("HE-7"))
                    browser.RadioButtonByValueClick("LEVEL2");

                // controlId is a shared field that is reassigned before each lookup below. Each
                // block therefore depends only on the assignment just above it.
                controlId = GetTextFieldIDByDataLabel("Replacement Cost");
                if (browser.TextBoxByIdExists(controlId))
                {

                    // Types coverageA only into an empty field, so a value already placed by the
                    // calculator is kept for the HO-3 check below.
                    if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue(controlId)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting initial Replacement Cost", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlId, coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                    }

                    if (ho.FormType.Contains("HO-3"))
                        try
                        {
                            // Reads back whatever the site now shows, which may be the
                            // calculator's estimate or the value just typed.
                            double siteValue = CF.ConvertStringToDouble(browser.TextBoxByIdGetValue(controlId));
                            double QuoteValue = CF.ConvertStringToDouble(coverageA);


                            // Without RCE, coverageA is kept between the site value and 125% of
                            // it. For example, with a site value of 200000, a quote of 180000
                            // becomes 200000, a quote of 260000 becomes 250000, and 230000 is left
                            // alone; each change adds a note to addDesc. With RCE the site value
                            // is always taken.
                            if (!ho.RCE)
                            {
                                if (QuoteValue < siteValue)
                                {
                                    addDesc += "Coverage A was increased to the site's Minimum of " + siteValue.ToString() + ".";
                                    coverageA = siteValue.ToString();
                                }
                                else if (QuoteValue > siteValue * 1.25)
                                {
                                    addDesc += "Coverage A was reduced to the site's Max of " + (siteValue * 1.25).ToString() + ".";
                                    coverageA = (siteValue * 1.25).ToString();
                                }
                            }
                            else
                            {
                                coverageA = siteValue.ToString();
                            }
                            // Runs after every branch, changed or not, so it sees the final
                            // coverageA.
                            SetCoverages();
                        }
                        catch (Exception ex)
                        {
                            // Any exception, such as a failed number conversion, is only logged.
                            // coverageA then keeps its earlier value and SetCoverages may not have
                            // run.
                            Logging.writeLog("Error getting Replacement cost from site - " + ex.Message, LogFileName);
                        }

                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    // If the replacement-cost field is empty after the wait, the current
                    // coverageA, possibly adjusted above, is typed again.
                    if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue(controlId)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting initial Replacement Cost", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(controlId, coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }
                }

                if (browser.TextBoxByIdExists("ValuationAmt_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Valuation Amount", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ValuationAmt_1", coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // Prefers the field found by its data label and falls back to the fixed
                // ADwellingTotal_1 id only when that lookup yields no existing box.
                controlId = GetTextFieldIDByDataLabel("A - Dwelling Limit");
                if (browser.TextBoxByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting A - Dwelling Limit", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }
                else if (browser.TextBoxByIdExists("ADwellingTotal_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting A - Dwelling Total", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ADwellingTotal_1", coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetTextFieldIDByDataLabel("B - Other Structures");
                // Other structures is skipped when the box is disabled, so the site's own value
                // stays.
                if (browser.TextBoxByIdExists(controlId) && !browser.TextBoxByIdIsDisabled(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting B - Other Structures", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, coverageB, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetTextFieldIDByDataLabel("C - Personal Property");
                if (browser.TextBoxByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting C - Personal Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, coverageC, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // Only the exact string "0% - Excluded" checks the declined box. This happens
                // before D is set, so the D box may by then be read-only or gone.
                if (ho.CoverageDPercent == "0% - Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Loss of Use Declined", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(GetCheckBoxIDByText("Loss of Use Declined"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetTextFieldIDByDataLabel("D - Loss of Use");
                if (browser.TextBoxByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting D - Loss Of Use", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, coverageD, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetSelectListIDByDataLabel("E - Personal Liability");
                if (browser.SelectListByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E - Liability", LogFileName, false);
                    // Liability, medical payments and deductibles use partial matching, so
                    // coverageE and the rest need only be part of an option's text.
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, coverageE, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetSelectListIDByDataLabel("F - Medical Payments");
                if (browser.SelectListByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting F - MedicalPayments", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, coverageF, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetSelectListIDByDataLabel("Deductible");
                if (browser.SelectListByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible Amount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, aopDeductible, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // The special hurricane list is set here only when the windstorm/hail list is
                // absent. The same condition is checked again after the wind/hail step.
                if (browser.SelectListByIdExists("SpecialHurricaneDeductible_1") && !browser.SelectListByIdExists("WindstormHailDed_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Special Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("SpecialHurricaneDeductible_1", specialHurricaneDeductible, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetSelectListIDByDataLabel("Windstorm Hail Deductible");
                if (browser.SelectListByIdExists(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind / Hail Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, windHailDeductible, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // If a deductible was asked for but the list still shows no selection, meaning the
                // requested value matched nothing, an option partly matching "5" is chosen and
                // pqMessages records the raise to 5%.
                if (browser.SelectListByIdExists("SpecialHurricaneDeductible_1") && !browser.SelectListByIdExists("WindstormHailDed_1"))
                {
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("SpecialHurricaneDeductible_1")) && !string.IsNullOrWhiteSpace(specialHurricaneDeductible))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Special Hurricane Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("SpecialHurricaneDeductible_1", "5", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                        pqMessages += " \nWind Deductible was increased to the site's minimum of 5%.\n";
                    }
                }
                else if (browser.SelectListByIdExists("WindstormHailDed_1"))
                {
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("WindstormHailDed_1")) && !string.IsNullOrWhiteSpace(windHailDeductible))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind / Hail Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("WindstormHailDed_1", "5", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                        pqMessages += " \nWind Deductible was increased to the site's minimum of 5%.\n";
                    }
                }


                // The user is asked only when the base coverage list is found and no level is held
                // yet. A level that is already set is applied without asking.
                controlId = GetSelectListIDByDataLabel("Base Coverage Level");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    if (string.IsNullOrWhiteSpace(coverageLevel))
                    {
                        if (!handsFree)
                        {
                            // In interactive mode a modal combo box lists every option of the
                            // site's select list, with the default package option preselected.
                            // ShowDialog blocks until the user closes it, and the box's text
                            // becomes coverageLevel.
                            infoBox.Update(browser.SafehWnd(), "Select Base Coverage Level", LogFileName, true);

                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Base Coverage Level:";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                            CB.lblEntry.Text = "Base Coverage Level";
                            CB.cboComboBox.SelectedItem = "Travelers Protect";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            coverageLevel = CB.cboComboBox.Text;
                            // "Always use" saves the choice as a carrier default for this user and
                            // carrier. It reuses the Id of an existing default with the same name,
                            // or 0 when none is found.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> toSave = new List<CarrierDefault>();
                                toSave.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TravelersPackage", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersPackage")?.Id ?? 0 });
                                QRFrontDoorClient.SaveCarrierDefaults(toSave);
                            }
                            // The dialog reference is cleared once its values have been read.
                            CB = null;
                        }
                        else
                        {
                            // Hands-free mode always uses the default package option when no level
                            // is set.
                            coverageLevel = "Travelers Protect";
                        }
                    }
                }
                // This step sits outside the check above, so it runs with whatever controlId
                // holds, even when no base coverage list was found.
                infoBox.Update(browser.SafehWnd(), "Setting Base Coverage Level", LogFileName, false);
                if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, coverageLevel, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }

                // For HOME the checkbox is found by its text and for other non-tenant forms by its
                // sibling span. Ordinance or law is then fixed at 50% when its list is found, and
                // the package overlay is closed with its button.
                if (premierAdditionalCoverage && formType != "TENANT")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Premier Additional Coverage Package", LogFileName, false);
                    if (formType == "HOME")
                    {
                        if (browser.CheckBoxByIdCheck(GetCheckBoxIDByText("Premier Additional Coverage Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdCheck(GetCheckBoxIDBySiblingSpan("Premier Additional Coverage Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }
                    CF.WaitUsingTicks(1);


                    controlId = GetSelectListIDByDataLabel("Total Coverage Percentage");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Building Ordinance or Law Coverage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, "50%", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }

                    if (browser.ButtonByIdClick("overlayButton-packageEndorsement-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }
                else if (additionalCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Additional Replacement Cost Protection", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(GetCheckBoxIDBySiblingSpan("Additional Coverage Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Addl Replacement Cost Percent", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Addl Replacement Cost Percent"), "25%", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Total Limit"), "5,000", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-packageEndorsement-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                if (decreasingDeductiblePackage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Decreasing Deductible® and Loss Forgiveness Package", LogFileName, false);
                    // CONDO finds the checkbox by sibling span and every other form by text.
                    if (formType == "CONDO")
                    {
                        if (browser.CheckBoxByIdCheck(GetCheckBoxIDBySiblingSpan("Decreasing Deductible® and Loss Forgiveness Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdCheck(GetCheckBoxIDByText("Decreasing Deductible® and Loss Forgiveness Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    }
                }

                if (enhancedWaterPackage && formType != "TENANT")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Enhanced Water Package", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(GetCheckBoxIDBySiblingSpan("Enhanced Water Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup Limit", LogFileName, false);
                    // The first Limit list takes the quote's water backup amount, and the second
                    // one, index 1, is fixed at 5,000. Both use a wider option set that fires
                    // extra change events.
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Limit"), waterBackupAmount, new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Water Seepage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Limit", 1), "5,000", new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-packageEndorsement-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // Roof and siding matching is added only for HOME, with both limits fixed at
                // 10,000.
                if (roofSidingMatching && formType == "HOME")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Roof and Siding Matching Package", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(GetCheckBoxIDBySiblingSpan("Roof and Siding Matching Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Matching Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Limit", 0), "10,000", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Siding Matching Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Limit", 1), "10,000", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-packageEndorsement-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // The enhanced security package is skipped whenever premier coverage is requested,
                // whatever the form type.
                if (enhancedSecurityPackage && !premierAdditionalCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Enhanced Security Package", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(GetCheckBoxIDByText("Enhanced Security Package"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Additional Replacement Cost Protection");
                // Like the endorsements below, this is skipped when the checkbox is not found or
                // is already checked, so only unchecked boxes are clicked.
                if (ho.IncreaseReplacementCostOnDwelling && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId) && formType == "HOME")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Additional Replacement Cost Protection", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    controlId = GetSelectListIDByDataLabel("Addl Replacement Cost Percent");
                    // Falls back to a second label when the first finds no list, since either
                    // label may hold the 25% percent list.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIDByDataLabel("Specified Additional Amount of Insurance for Coverage A Dwelling Percent");

                    infoBox.Update(browser.SafehWnd(), "Setting Addl Replacement Cost Percent", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, "25%", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    // Single endorsements close their overlay with the endorsementDetails button,
                    // while packages use the packageEndorsement button.
                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Equipment Breakdown Coverage");
                if (ho.EquipmentBreakdown && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Equipment Breakdown Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    // Equipment breakdown also needs replacement cost contents. When the quote did
                    // not ask for it, the message is added even if that checkbox is then not found
                    // or is already checked.
                    if (!ho.OptionalPersonalPropertyReplacementCost)
                    {
                        pqMessages += Environment.NewLine + "Replacement Cost Contents endorsement added, required for Equipment Breakdown Coverage" + Environment.NewLine;
                        controlId = GetCheckBoxIDByText("Replacement Cost Contents");
                        if (!string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost Contents", LogFileName, false);
                            if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                        }
                    }
                }

                controlId = GetCheckBoxIDByText("Identity Fraud Expense");
                if (ho.IdentityTheft && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Identity Fraud Expense", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // Loss assessment is opened only for a limit other than "1,000" and only without
                // premier coverage, whose branch already handles it. The details button is found
                // by its data label.
                if (lossAssessment != "1,000" && !premierAdditionalCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Loss Assessment Coverage", LogFileName, false);
                    if (browser.ButtonByIdClick(GetButtonIDByDataLabel("LAC Details Button"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Total Limit"), lossAssessment, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Personal Injury");
                if (ho.PersonalInjuryCoverage && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Personal Injury", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Refrigerated Property Coverage");
                if (ho.RefrigeratedContents && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Refrigerated Property Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                // Selected by a different label text than the "Replacement Cost Contents" box
                // checked for equipment breakdown above.
                controlId = GetCheckBoxIDByText("Personal Property Replacement Cost Loss Settlement");
                if (ho.OptionalPersonalPropertyReplacementCost && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost Contents", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Water Backup of Sewers or Drains");
                if (ho.WaterBackup && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Water Backup of Sewers or Drains", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Limit"), waterBackupAmount, new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Unit-Owners Rental to Others");
                // Rental to others applies only to CONDO forms whose usage type is exactly
                // "Rental".
                if (formType == "CONDO" && ho.UsageType == "Rental" && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Unit-Owners Rental to Others", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Dwelling Under Construction Coverage");
                if (ho.UnderConstruction && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Dwelling Under Construction Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetButtonIDByDataLabel("BOLAW Details Button");
                // Only 50% or 25% opens ordinance or law. The button id is looked up again for the
                // click, and the chosen percentage goes into the Total Coverage Percentage list.
                if ((additionalLawOrdinance == "50%" || additionalLawOrdinance == "25%") && !string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Building Ordinance or Law Coverage", LogFileName, false);
                    if (browser.ButtonByIdClick(GetButtonIDByDataLabel("BOLAW Details Button"), new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Total Coverage Precentage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Total Coverage Percentage"), additionalLawOrdinance, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }

                controlId = GetCheckBoxIDByText("Earthquake");
                // Earthquake is added when the deductible's number string is anything but "0". The
                // deductible list itself is always set to "10%" rather than to the quote's value.
                if (CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0" && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Earthquake", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetLimitSelectListIDByDataLabel("Deductible", 1), "10%", new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" }) == "NoPage") return "";

                    // Answers "1" when either construction field is masonry or stone veneer, and
                    // "0" otherwise.
                    string desc = (ho.Construction == "Masonry Veneer" || ho.Construction == "Stone Veneer" || ho.FrameConstruction == "Masonry Veneer" || ho.FrameConstruction == "Stone Veneer") ? "1" : "0";

                    infoBox.Update(browser.SafehWnd(), "Setting Masonry or Stone Veneer Siding", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Does the home have any masonry veneer or stone veneer siding?", false), desc, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting >33% Veneer", LogFileName, false);
                    // Answers "1" for frame construction or the two listed masonry/frame mixes,
                    // and "0" otherwise.
                    desc = (ho.ConstructionType == "Frame" || ho.Construction == "Masonry 50% - Frame 50%" || ho.Construction == "Masonry 67% - Frame 33%") ? "1" : "0";
                    if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Is it >33% veneer?", false), desc, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    string construction = GetLimitSelectListIDByDataLabel("Building Construction Type");
                    if (browser.SelectListByIdExists(construction))
                    {
                        // The construction type is set after the overlay closes, and this call's
                        // result is not checked for "NoPage".
                        browser.SelectListByIdSetBySelection(construction, ho.ConstructionType, new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" });
                    }
                }

                controlId = GetCheckBoxIDByText("Foundation Coverage");
                if (ho.WaterDamageFoundation && !string.IsNullOrWhiteSpace(controlId) && !browser.CheckBoxByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Foundation Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(controlId, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Existing Foundation Damage", LogFileName, false);
                    // Existing foundation damage is always answered "No".
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Existing Foundation Damage"), "No", new string[] { "NoRegEx", "Highlight", "Change", "FireChange", "ForceChangeById", "Focus-Click-Fill-Blur", "Multiple" }) == "NoPage") return "";

                    if (browser.ButtonByIdClick("overlayButton-endorsementDetails-dynamic", new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "";
                }
            }

            if (handsFree)
            {
                browser.WaitForComplete(10);
                controlId = GetTextFieldIDByDataLabel("Replacement Cost");
                // In hands-free mode the replacement cost is typed again when the field holds a
                // value whose GetNumbersOnly form differs from coverageA. This catches the site
                // changing it after the limits were entered.
                if (!string.IsNullOrEmpty(browser.TextBoxByIdGetValue(controlId)) && CF.GetNumbersOnly(browser.TextBoxByIdGetValue(controlId)) != coverageA)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(controlId, coverageA, new string[] { "Highlight", "FireJQChg" }) == "NoPage") { return ""; }
                }

                infoBox.Update(browser.SafehWnd(), "Coverages page complete. Clicked Rate Button", LogFileName, false);
                // Prefers the dynamic continue button and falls back to the one with id
                // "Continue". A "NoPage" here returns "NoPage" rather than an empty string.
                if (browser.ButtonByIdExists("dynamicContinueButton"))
                {
                    if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.ButtonByIdClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
            }
            else
            {
                // In interactive mode nothing is clicked; the user checks the page and clicks
                // rate.
                infoBox.Update(browser.SafehWnd(), "Coverages page complete. Verify Entries and Click Rate", LogFileName, true);
            }

            // ratingFlag limits the hands-free retry of the continue button to one.
            bool ratingFlag = false;
            DateTime startTime = DateTime.Now;

            // Polls while either coverage container is still visible. It exits when the page moves
            // on or when the global next-site or cancel flag is set.
            while ((browser.DivByIdIsVisible("homeCoverageContainer") || browser.DivByIdIsVisible("cssCoverage_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // After 15 units of CF.ElapsedTime with the page still shown, hands-free mode
                // clicks continue one more time.
                if (handsFree && CF.ElapsedTime(startTime) > 15 && !ratingFlag)
                {
                    ratingFlag = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName, false);
                    if (browser.ButtonByIdExists("dynamicContinueButton"))
                    {
                        if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                    }
                }

                CF.WaitUsingTicks(2);
                // Each pass checks for a site error and runs Premium when the displayed premium is
                // not zero. This repeats on every pass for as long as PremiumVisited stays false.
                CheckForError();
                if (CF.GetNumbersOnly(browser.DivByClassGetText("displayPremiumAmt")) != "0" && !PremiumVisited)
                    Premium();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
