/*
 * Fills a home-insurance coverages web form and then asks the site to recalculate the premium. The
 * field-filling part runs only on the first call, because CoveragesPageVisited guards it. It
 * copies values from ho and from fields set before this method into controls whose ids are built
 * as "Coverages" + formType + a suffix. The bill-plan click, the Recalculate click, the error
 * check, the PremiumPage call and the wait for the page to change run on every call. Many shared
 * fields are read and written along the way, including coverageA, the percent selections,
 * homeShieldPackage, addDesc, windExcluded, result and valid.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" on normal completion and on most early exits, and "Closed Unexpectedly" when
        /// some checkbox or span clicks return "NoPage". Callers can't rely on an empty result to
        /// mean that every field was set.
        /// </summary>
        private string CoveragesPage()
        {
            // Each infoBox.Update only shows a status message next to the browser window handle.
            // None of these calls changes the form.
            infoBox.Update(browser.SafehWnd(), "Coverages Page");
            // Popups are handled before any control is read, so a dialog covering the form doesn't
            // get in the way of the lookups below.
            CheckForPopups();
            // The flag is set to true before any field is touched. If an early "NoPage" return
            // cuts the block short, a second call skips the remaining fields and goes straight to
            // bill plan and Recalculate.
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;
                // The replacement-cost block runs only when ho.RCE is true and RCERetrieved is
                // false. The dwelling value set at its end is inside this block, so with ho.RCE
                // false the dwelling field is never written here.
                if (ho.RCE && !RCERetrieved)
                {
                    // If the estimate box is missing, the percent fields keep their earlier
                    // values, but the dwelling box is still set from whatever coverageA already
                    // held.
                    if (browser.TextBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_ReplacementCostEstimate"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Replacement Cost");
                        // The site's own estimate replaces coverageA, keeping digits only. The B,
                        // C and D percents below are then derived from this number rather than
                        // from the input.
                        coverageA = browser.TextBoxByIdGetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_ReplacementCostEstimate").GetNumbersOnly();
                        // Coverage B uses the stated percent unless it is blank or "Custom". In
                        // that case a percent is worked out from coverageA and the dollar amount
                        // in ho.CoverageB. GetCoverageBPct then turns that percent into the text
                        // used for the select at the Other Structures step.
                        string coverageBPercent = "";
                        if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                            coverageBPercent = GetCoverageBPercent(coverageA, ho.CoverageB);
                        else
                            coverageBPercent = ho.CoverageBPercent;
                        // coverageBPct is what the Other Structures select is later set to, so it
                        // must be assigned before that step.
                        coverageBPct = GetCoverageBPct(coverageBPercent);
                        // Coverage C follows the same rule as B. A blank or "Custom" percent is
                        // computed from coverageA and ho.CoverageC.
                        string coverageCPercent = "";
                        if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                            coverageCPercent = GetCoverageCPercent(coverageA, ho.CoverageC);
                        else
                            coverageCPercent = ho.CoverageCPercent;
                        coverageCPct = GetCoverageCPct(coverageCPercent);
                        // Only coverage C also gets its dollar value copied into a field here, as
                        // the digits of ho.CoverageC. B and D keep only their percent selections.
                        coverageC = ho.CoverageC.GetNumbersOnly();
                        // Coverage D follows the same blank-or-"Custom" rule, using ho.CoverageD.
                        string coverageDPercent = "";
                        if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                            coverageDPercent = GetCoverageDPercent(coverageA, ho.CoverageD);
                        else
                            coverageDPercent = ho.CoverageDPercent;
                        coverageDPct = GetCoverageDPct(coverageDPercent);
                        // CompareAOPWindHail runs after coverageA is final. It runs only outside
                        // FL, for HO3 or HO6, when ho.WindHailDeductible is not "Excluded".
                        // Florida uses the hurricane deductible further down instead.
                        if (ho.State != "FL")
                        {
                            if ((HO3 || HO6) && ho.WindHailDeductible != "Excluded")
                            {
                                CompareAOPWindHail();
                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage");
                    // The dwelling amount is typed with the extra options "Highlight", "Blur",
                    // "Change" and "DispatchChange". A "NoPage" result stops the method with ""
                    // before any other coverage is set.
                    if (browser.TextBoxByIdSetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_DwellingCoverage", coverageA, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") return "";
                }
                // HO3 offers two package links. HO4 is handled only when the page shows a link
                // matching "HomeShield R Package" (matched as a regular expression).
                if (HO3)
                {
                    // The prompt appears only when homeShieldPackage is blank. Any non-blank value
                    // skips the dialog and is used as it is.
                    if (string.IsNullOrWhiteSpace(homeShieldPackage))
                    {
                        // In hands-free mode there is no prompt and the package is forced to
                        // "None".
                        if (!handsFree)
                        {
                            // SetCoordinates fills xCoordinate and yCoordinate, which place the
                            // dialog. The dialog is kept on top and shown modally, so the chosen
                            // text is read only after it closes.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select HomeShield Package";
                            CB.cboComboBox.DataSource = new List<string> { "None", "HomeShield Package", "HomeShield Plus Package" };
                            CB.cboComboBox.SelectedItem = "None";
                            CB.lblEntry.Text = "HomeShield Package";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // The selection is read from the combo box Text. With the list preset
                            // to "None", closing without changing it yields "None".
                            homeShieldPackage = CB.cboComboBox.Text;
                            // With "always use" checked, the choice is saved as the default named
                            // "ASIProgressivePackage". The HO4 branch below saves under this same
                            // name.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> _CarrierDefaults = new List<QRFrontDoor.CarrierDefault>();
                                // The Id reuses the existing default with that name, so the save
                                // updates that record. When no such default exists, FirstOrDefault
                                // gives null, ?. carries the null, and ?? turns it into 0.
                                _CarrierDefaults.Add(new QRFrontDoor.CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "ASIProgressivePackage",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressivePackage")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(_CarrierDefaults);
                            }
                        }
                        else
                        {
                            homeShieldPackage = "None";
                        }
                    }
                    // The link is clicked by the same text as the package value. Any other value,
                    // including "None", clicks nothing and adds no description.
                    if (homeShieldPackage == "HomeShield Package")
                    {
                        // After the click, a two-tick pause and a wait for the loader let the site
                        // apply the package before the selects below are read.
                        browser.LinkByTextClick(homeShieldPackage); WaitUsingTicks(2); WaitForLoader();
                        // addDesc collects notes across the whole run, so each note starts and
                        // ends with a space to keep it apart from the others.
                        addDesc += " Quote includes HomeShield Package. ";
                    }
                    else if (homeShieldPackage == "HomeShield Plus Package")
                    {
                        browser.LinkByTextClick(homeShieldPackage); WaitUsingTicks(2); WaitForLoader();
                        addDesc += " Quote includes HomeShield Plus Package. ";
                    }
                }
                else if (HO4 && browser.LinkByTextExists("HomeShield R Package","UseRegEx"))
                {
                    // Same prompt flow as HO3, but the list offers only "None" and "HomeShield R
                    // Package".
                    if (string.IsNullOrWhiteSpace(homeShieldPackage))
                    {
                        if (!handsFree)
                        {
                            // The dialog is positioned by SetCoordinates and shown modally, as in
                            // the HO3 branch.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select HomeShield Package";
                            CB.cboComboBox.DataSource = new List<string> { "None", "HomeShield R Package" };
                            CB.cboComboBox.SelectedItem = "None";
                            CB.lblEntry.Text = "HomeShield Package";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            homeShieldPackage = CB.cboComboBox.Text;
                            // The saved default shares the name "ASIProgressivePackage" with HO3,
                            // so a value saved under one form type can turn up under the other.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> _CarrierDefaults = new List<QRFrontDoor.CarrierDefault>();
                                _CarrierDefaults.Add(new QRFrontDoor.CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "ASIProgressivePackage",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressivePackage")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(_CarrierDefaults);
                            }
                        }
                        else
                        {
                            // Hands-free mode again falls back to "None".
                            homeShieldPackage = "None";
                        }
                    }
                    // A value in HO3 wording, "HomeShield Package", is turned into the HO4 link
                    // text. "HomeShield Plus Package" has no mapping here, so with that value
                    // nothing is clicked.
                    if (homeShieldPackage == "HomeShield Package") homeShieldPackage = "HomeShield R Package";
                    if (homeShieldPackage == "HomeShield R Package")
                    {
                        // Same click, pause and loader wait as for HO3, with a matching note added
                        // to addDesc.
                        browser.LinkByTextClick(homeShieldPackage); WaitUsingTicks(2); WaitForLoader();
                        addDesc += " Quote includes HomeShield R Package. ";
                    }
                }
                // Each select is set only if it exists. A missing control is skipped silently, and
                // the run continues with the next one.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OtherStructures"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures (Coverage B)");
                    // coverageBPct comes from the replacement-cost block when it ran. Otherwise it
                    // is whatever was set before this method.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OtherStructures", coverageBPct, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalProperty"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property (Coverage C)");
                    // coverageCPct follows the same rule as coverageBPct.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalProperty", coverageCPct, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossOfUse"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use (Coverage D)");
                    // coverageDPct follows the same rule as coverageBPct.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossOfUse", coverageDPct, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // Short tick pauses between groups give the site time to react to the dispatched
                // change events before the next control is looked up.
                WaitUsingTicks(1);
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils");
                    // The all-other-perils select is also the marker that the wait loop at the end
                    // watches for.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils", aopDeductible, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                WaitUsingTicks(1);
                // A disabled wind/hail select already showing "X-Wind" counts as excluded by the
                // site. The note is added to addDesc, windExcluded is set, and nothing is
                // selected.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible"))
                {
                    if (browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible") && browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible") == "X-Wind")
                    {
                        addDesc += "Wind Coverage Excluded by site.";
                        windExcluded = true;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail Deductible");
                        // Florida takes hurricaneDeductible in this select. Other states take
                        // windHailDeductible.
                        if (ho.State == "FL")
                        {
                            if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible", hurricaneDeductible, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                        }
                        else
                        {
                            // Only hands-free runs are stopped when "X-Wind" is requested but not
                            // offered. They record a zero quote, set result and valid, close the
                            // browser and return. An interactive run still tries to select
                            // "X-Wind".
                            if (handsFree && windHailDeductible == "X-Wind" && !browser.SelectListByIdGetAllSelections("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible").Contains("X-Wind"))
                            {
                                CreateZeroQuote("Wind coverage cannot be excluded.");
                                result = "X-Wind excluded";
                                browser.Close(); valid = false; return "";
                            }
                            if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible", windHailDeductible, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                        }
                    }
                }
                // The two-tick pause after the deductibles is longer than the one-tick pauses used
                // elsewhere in this block.
                WaitUsingTicks(2);
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalLiability"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability (Coverage E)");
                    // coverageE and coverageF are set directly from fields that this method
                    // doesn't compute.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalLiability", coverageE, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                WaitUsingTicks(1);
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MedicalPaymentsLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments (Coverage F)");
                    // The medical payments select uses coverageF as it stands.
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MedicalPaymentsLimit", coverageF, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // Jewelry and silverware increases are always set to "None", whatever the input
                // holds.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreaseJewelryWatchesFur"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Jewelry");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreaseJewelryWatchesFur", "None", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreaseSilverware"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Silverware");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreaseSilverware", "None", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // From here on, most selects are also skipped when disabled, so values the site
                // has locked are left untouched.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedScreenEnclosure") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedScreenEnclosure"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Screen Enclosure");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedScreenEnclosure", screenedCoverage, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // The site shows increased replacement cost either as a select or as a checkbox.
                // The checkbox is tried only when the select is absent.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreasedReplacementCost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_IncreasedReplacementCost", increasedReplacementCost, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                else if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PropertyIncreasedReplacementCost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling");
                    // In checkbox form, ho.IncreaseReplacementCostOnDwelling decides check or
                    // uncheck, so the box always ends up matching the input.
                    if (ho.IncreaseReplacementCostOnDwelling)
                    {
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PropertyIncreasedReplacementCost", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PropertyIncreasedReplacementCost", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                }
                // Animal liability has three forms, tried in order. Only the first one that exists
                // and is enabled is set, and the two selects take the same animalLiability value.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiability") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiability"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiability", animalLiability, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                else if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityCode") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityCode"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityCode", animalLiability, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                else if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityFlag","UseRegEx"))
                {
                    // The checkbox form is checked only when ho.DogLiability is true and
                    // ho.UsageType is not "Rental". Every other case unchecks it.
                    if (ho.DogLiability && ho.UsageType != "Rental")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Animal Liability");
                        // Unlike the selects, these checkbox calls return "Closed Unexpectedly" on
                        // "NoPage".
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityFlag", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Animal Liability");
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AnimalLiabilityFlag", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Loss assessment is set from lossAssessment only when the select exists and is
                // enabled.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossAssessment") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossAssessment"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossAssessment", lossAssessment, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // Ordinance or law is set from lawOrdinance only when the select exists and is
                // enabled.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OrdinanceLaw") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OrdinanceLaw"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OrdinanceLaw", lawOrdinance, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                // The basement water backup select takes waterBackup. Only when it is absent or
                // disabled, and ho.WaterBackup is true, is the sump pump flag set to "Yes".
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupBasement") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupBasement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupBasement", waterBackup, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                else if (ho.WaterBackup && browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupSumpPumpFlag") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupSumpPumpFlag"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupSumpPumpFlag", "Yes", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                WaitUsingTicks(1);
                // After a pause, if the sump flag reads "Yes" and the site shows its message
                // requiring limited water damage, that checkbox is checked. This makes the form
                // consistent before the water-damage block below.
                if (browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupSumpPumpFlag") == "Yes" && browser.DivByTextExists("Limited Water Damage coverage must be selected if Water Backup/Sump Overflow coverage is selected."))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage");
                    if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                // Mold buyback and mold limit are two forms of one setting. Both take fungusMold,
                // and the limit form is used only when the buyback select is missing or disabled.
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldBuyBack") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldBuyBack"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mold Buyback");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldBuyBack", fungusMold, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                else if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldLimit") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fungus Mold Limit");
                    if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MoldLimit", fungusMold, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                }
                if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalInjury", "UseRegEx"))
                {
                    // Personal injury follows the same rule as the animal checkbox: it is checked
                    // only for a non-rental with ho.PersonalInjuryCoverage, and unchecked
                    // otherwise.
                    if (ho.PersonalInjuryCoverage && ho.UsageType != "Rental")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Personal Injury");
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalInjury", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Personal Injury");
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalInjury", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalPropertyReplacementCost", "UseRegEx"))
                {
                    // This checkbox mirrors ho.OptionalPersonalPropertyReplacementCost both ways.
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Personal Property Replacement Cost");
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalPropertyReplacementCost", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Personal Property Replacement Cost");
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalPropertyReplacementCost", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // The whole water-damage block depends on the limited water damage checkbox
                // existing, even though its first branch also clicks the separate exclusion
                // checkbox.
                if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", "UseRegEx"))
                {
                    // The exclusion is checked only when requested and neither HO3 package was
                    // chosen. The HO4 "HomeShield R Package" doesn't block it.
                    if (ho.WaterDamageExclusion && homeShieldPackage != "HomeShield Package" && homeShieldPackage != "HomeShield Plus Package")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion");
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        // With the exclusion checked and the sump flag on "Yes", limited water
                        // damage is checked too.
                        if (browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupSumpPumpFlag") == "Yes")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage");
                            if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        // When the exclusion isn't applied by this code but the site already shows
                        // it checked, limited water damage is added if that checkbox exists.
                        // Either way, addDesc notes the exclusion with CarrierName.
                        if (browser.CheckBoxByIdChecked("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion"))
                        {
                            if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage");
                                if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                addDesc += " Water Damage excluded by " + CarrierName + ". Limited Water Damage included. ";
                            }
                            else
                            {
                                addDesc += " Water Damage excluded by " + CarrierName + ".";
                            }                            
                        }
                    }
                    // This runs after the branches above, so it has the last word. Example:
                    // exclusion requested with sump flag "Yes" checks limited water damage, but if
                    // the basement backup select shows "Yes", it is unchecked here again. It is
                    // also unchecked whenever the exclusion checkbox exists and is left unchecked.
                    if ((browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupBasement") && browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterBackupBasement") == "Yes")
                        || (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion", LogFileName) && !browser.CheckBoxByIdChecked("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion", "NoRegEx")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Limited Water Damage");
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_SinkholeCoverage", "UseRegEx"))
                {
                    // The sinkhole checkbox mirrors ho.SinkholeCoverage both ways.
                    if (ho.SinkholeCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Sinkhole");
                        if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_SinkholeCoverage", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Sinkhole");
                        if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_SinkholeCoverage", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Flood fields are touched only when ho.FloodEndorsement is true. Otherwise
                // whatever the site shows is left as it is.
                if (ho.FloodEndorsement)
                {
                    // Building and contents amounts come from buildingCoverage and
                    // contentsCoverage, typed into text boxes with change events.
                    if (browser.TextBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodBuildingCoverage"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Building Coverage");
                        if (browser.TextBoxByIdSetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodBuildingCoverage", buildingCoverage, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                    if (browser.TextBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodPersonalProperty"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Personal Property");
                        if (browser.TextBoxByIdSetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodPersonalProperty", contentsCoverage, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                    if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodBasementElevation") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodBasementElevation"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Basement/Elevation");
                        if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodBasementElevation", floodElevation, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                    // The flood zone is filled only when the select is blank, so a zone the site
                    // already shows is kept.
                    if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Zone");
                        if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone", flood.FloodZone, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                        // If flood.FloodZone isn't among the options and the select stays blank,
                        // "AE" is selected instead.
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Zone");
                            if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodZone", "AE", "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                        }
                    }
                    // The flood deductible is set from floodDeductible only when the select exists
                    // and is enabled.
                    if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodDeductible") && !browser.SelectListByIdIsDisabled("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodDeductible"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible");
                        if (browser.SelectListByIdSetBySelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_FloodDeductible", floodDeductible, "Highlight", "Change", "DispatchChange") == "NoPage") return "";
                    }
                }
                // The last pause and loader wait let the site finish reacting to the final changes
                // before the bill plan or Recalculate click.
                WaitUsingTicks(1);
                WaitForLoader();
            }
            // The bill plan span is clicked by the text of ho.BillTo on every call. This happens
            // in SC, or in TX when it is not "Mortgage Billed".
            if (ho.State == "SC" || (ho.State == "TX" && ho.BillTo != "Mortgage Billed"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Bill Plan");
                if(browser.SpanByTextClick(ho.BillTo, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Recalculate");
            // Recalculate is clicked on every call, even when the field block was skipped. A
            // "NoPage" result ends the method with "Closed Unexpectedly".
            if (browser.SpanByTextClick("Recalculate", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            else
            {
                // Pauses before and after the loader wait give the recalculated page time to
                // settle before errors are checked.
                WaitUsingTicks(2);
                WaitForLoader();
                WaitUsingTicks(1);
                bool errExists = false;
                // PremiumPage is called only when CheckForError reports no error. With an error,
                // the method goes straight to the wait loop.
                errExists = CheckForError();
                if (!errExists) PremiumPage();
                while ((browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils") || browser.DivByTextExists("Package Savings")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting)) WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Page Loading...");
                // The same empty string is returned whether or not an error was found, so the
                // caller has to use other state to tell these cases apart.
                return "";
            }
        }
    }
}
