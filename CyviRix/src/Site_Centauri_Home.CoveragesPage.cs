/*
 * Fills in the coverages form of a carrier quoting page from the requested values held in this
 * class's fields and in ho, then submits it for a premium. Every page action goes through browser
 * helpers, and a "NoPage" result from any of them ends the method at once with "Closed
 * Unexpectedly". The form-filling block runs only while CoveragesVisited is false, so a later call
 * skips straight to clicking Calculate Premium. After that click, three known validation messages
 * are handled by changing one field and returning an empty string. Otherwise the method reads the
 * quote number and premium, then waits for the premium label to change. The method also updates
 * shared state that other steps read: package, noPackage, hurricaneDeductible, windHailDeductible,
 * lossAssessment, earthquakeCoverageChecked, pqMessages, addDesc, pid, theQuote and newQuote.
 */
using System;
using CyviRix.Automation;
using System.Linq;
using System.Collections.Generic;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Windows.Forms;
using System.Drawing.Imaging;
using OpenQA.Selenium.Chrome;
using System.Data.SqlClient;
using CyviRix.EllaNia;
using System.Xml.XPath;

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" when a helper reports "NoPage" and an empty string in
        /// every other case, including after one of the recoverable validation errors has been
        /// handled. In that case the method has changed a field but has not recalculated.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            // The flag is set before any field is touched, so an early return from a closed page
            // still counts as a visit. Any later call then only recalculates and does not refill
            // the form.
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting All Other Perils Deductible", LogFileName);
                // The all-other-perils deductible is always set. The hurricane and wind/hail lists
                // are set only when they exist, because the page shows either one, both or neither
                // depending on the risk.
                if (browser.SelectListByIdSetBySelection("dd_Deductible", aopDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.SelectListByIdExists("dd_HurricaneDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("dd_HurricaneDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("dd_WindHailDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind and Hail Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("dd_WindHailDeductible", windHailDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The credit score is set only when the page already shows "No Score", so a score
                // the page has filled in is never overwritten.
                if (browser.SelectListByIdExists("ddEstimatedCredit") && browser.SelectListByIdGetSelection("ddEstimatedCredit") == "No Score")
                {
                    // In hands-free mode a blank credit score becomes "Very Good", and a note goes
                    // into pqMessages so the assumed score shows on the quote. When hands-free is
                    // off, a blank score leaves the list unchanged.
                    if (string.IsNullOrWhiteSpace(creditScore) && handsFree)
                    {
                        creditScore = "Very Good";
                        this.pqMessages = this.pqMessages + " Quote created with Assumed Credit Score of Very Good. \n";
                    }
                    if (!string.IsNullOrWhiteSpace(creditScore))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Score", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddEstimatedCredit", creditScore, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // HO-4 forms have no dwelling limit field, so Coverage A is typed only for other
                // forms. "FireJQChg" is passed here, unlike the plain list selections.
                if (formType != "HO-4")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling (Coverage A)", LogFileName);
                    if (browser.TextBoxByIdSetValue("DWELL_Limit", coverageA, "Highlight", "NoRegEx", "Change", "FireJQChg") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("OS_LimitPercent"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    if (browser.SelectListByIdSetBySelection("OS_LimitPercent", coverageBPct, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // There are three ways to set personal property. If CoverageC is "0" and the
                // disabler box exists, the box is unchecked. For Texas or any non-HO-3 form, the
                // amount is typed into PP_Limit. For HO-3 outside Texas, a percentage is picked
                // from PP_LimitPercent. A "0" CoverageC with no disabler box present falls through
                // to one of the last two branches.
                if (ho.CoverageC == "0" && browser.CheckBoxByIdExists("PP_Disabler"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Personal Property", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("PP_Disabler", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (ho.State == "TX" || ho.FormType.Contains("HO-3") == false)
                {
                    // In this branch coverageC is entered as an amount, not as a percentage.
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByIdSetValue("PP_Limit", coverageC, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    // This branch is reached only for HO-3 forms outside Texas. Here the page
                    // takes personal property as a percentage list, so coverageCPct is used.
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PP_LimitPercent", coverageCPct, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Coverage D is set only when its list exists, is visible and offers more than one
                // option. A single-option list has nothing to choose, so setting it is skipped.
                if (browser.SelectListByIdExists("LOU_LimitPercent") && browser.SelectListByIdIsVisible("LOU_LimitPercent") && browser.SelectListByIdGetAllSelectionsReturnList("LOU_LimitPercent").Count > 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LOU_LimitPercent", coverageDPct, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);
                if (browser.SelectListByIdSetBySelection("PL_Limit", coverageE, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                if (browser.SelectListByIdSetBySelection("MEDPM_Limit", coverageF, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                // Flood is handled only when the page offers the checkbox and ho asks for the
                // endorsement. The box and the prior-loss answer are always set in that case. The
                // limits, deductible, certificate, zone and FIRM year are filled only when the
                // client's flood record is found.
                if (browser.CheckBoxByIdExists("FLOOD_CheckBox") && ho.FloodEndorsement)
                {
                    // The flood record is fetched before the checkbox is ticked. If the lookup
                    // returns null, only the checkbox and the prior flood loss answer are filled.
                    Flood flood = QRFrontDoorClient.GetFloodById(client.Id);
                    infoBox.Update(browser.SafehWnd(), "Checking Flood Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("FLOOD_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Loss", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FLOOD_PriorFloodDamageInd", floodLoss, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    // Each flood limit is typed only when its value is not blank, so an empty
                    // building or contents coverage leaves the page default in place.
                    if (flood != null)
                    {
                        if (string.IsNullOrWhiteSpace(flood.BuildingCoverage) == false)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage A Limit", LogFileName);
                            if (browser.TextBoxByIdSetValue("FLOOD_Limit", flood.BuildingCoverage, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (string.IsNullOrWhiteSpace(flood.ContentsCoverage) == false)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage C Limit", LogFileName);
                            if (browser.TextBoxByIdSetValue("FLOOD_Limit2_Limit", flood.ContentsCoverage, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        // The stored flood deductible goes through GetFloodDeductible before
                        // selection, so the list receives that method's output and not the raw
                        // value.
                        string floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FLOOD_Deductible", floodDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";

                        // The certificate answer is set only when a certificate exists. Without
                        // one, the list keeps whatever the page shows.
                        if (flood.HaveFloodElevationCert)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Elevation Certificate", LogFileName);
                            if (browser.SelectListByIdSetBySelection("FLOOD_ElevationCertificate", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        // Any exception while the zone or FIRM year is worked out or set is
                        // swallowed, so the rest of the coverages form is still filled. This
                        // covers cases such as a date CF.GetYearFromDate cannot handle.
                        try
                        {
                            if (!String.IsNullOrWhiteSpace(ho.FloodZone))
                            {
                                double theNumber = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.FloodZone));
                                // The raw zone is mapped to the page's list labels, checked in
                                // order. "A" stays "A". Any zone starting with "A" whose theNumber
                                // is between 1 and 30 becomes "A1-A30", so "A12" with theNumber 12
                                // gives "A1-A30". "A99" fails the range test and stays "A99". "VE"
                                // stays "VE". Any other zone containing "V", such as "V12",
                                // becomes "V". Everything else, for example "X", passes through
                                // unchanged.
                                string floodZone = ho.FloodZone == "A" ? "A" : ho.FloodZone.Substring(0, 1) == "A" && theNumber >= 1 && theNumber <= 30 ? "A1-A30" : ho.FloodZone == "A99" ? "A99" : ho.FloodZone == "VE" ? "VE" : ho.FloodZone.Contains("V") ? "V" : ho.FloodZone;
                                infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                                if (browser.SelectListByIdSetBySelection("FLOOD_Zone", floodZone, "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return "NoPage";
                            }

                            // The FIRM year is the current year when PhotographDate is blank. A
                            // four-character value such as "1998" is used as it is. Anything
                            // longer goes through CF.GetYearFromDate.
                            string yearPhotographed = String.IsNullOrWhiteSpace(flood.PhotographDate) ? DateTime.Today.Year.ToString() : flood.PhotographDate.Length == 4 ? flood.PhotographDate : CF.GetYearFromDate(flood.PhotographDate).ToString();
                            infoBox.Update(browser.SafehWnd(), "Setting FIRM date", LogFileName);
                            if (browser.TextBoxByIdSetValue("FLOOD_FirmDate", yearPhotographed, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                return "Closed Unexpectedly";
                        } catch { }
                    }
                }

                // The package step runs only when SP_CheckBox exists. Otherwise package is cleared
                // and noPackage is set, so every later package test on package sees an empty
                // string.
                if (browser.CheckBoxByIdExists("SP_CheckBox"))
                {
                    string packageID = "";
                    // The agent is asked only when not hands-free and no package was preset. A
                    // preset or remembered value skips the dialog and goes straight to mapping.
                    if (handsFree == false && string.IsNullOrWhiteSpace(package))
                    {
                        List<string> items = new List<string>();
                        // The year built picks which label set is offered. When
                        // CF.ConvertStringToInteger yields 1955, the older-home labels are shown.
                        // When it yields 1960 or later, the standard labels are shown.
                        if (CF.ConvertStringToInteger(ho.YearBuilt) < 1960)
                        {
                            items = new List<string>() { "None", "Star Package for Older Homes", "Star Advantage Package for Older Homes" };
                        }
                        else
                        {
                            items = new List<string>() { "None", "Star Package", "Star Advantage Package" };
                        }
                        infoBox.Update(browser.SafehWnd(), "Select if to Include Star Package", LogFileName, true);

                        // The dialog is placed at the coordinates that SetCoordinates prepares and
                        // opens with "None" preselected. ShowDialog blocks until the agent closes
                        // it, and the combo box text then becomes package.
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select if to Include Star Package";
                        CB.cboComboBox.DataSource = items;
                        CB.lblEntry.Text = "Star Package";
                        CB.cboComboBox.SelectedItem = "None";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        package = CB.cboComboBox.Text;
                        // When the always-use box is ticked, the choice is saved as the
                        // CentauriStarPackage carrier default. Id reuses the existing default's Id
                        // when one is loaded in CarrierDefaults, or 0 when none is, so repeated
                        // saves target the same default record.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            var pickedDefaults = new List<CarrierDefault>();
                            pickedDefaults.Add(new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "CentauriStarPackage",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriStarPackage")?.Id ?? 0
                            });

                            QRFrontDoorClient.SaveCarrierDefaults(pickedDefaults);
                        }
                        // CB is cleared once the choice has been read, so no dialog reference is
                        // held after this step.
                        CB = null;
                    }
                    // The four dialog labels map to their own checkbox ids. "None", an empty value
                    // or any unlisted text maps to an empty id, and the package check below is
                    // then skipped.
                    packageID = package == "Star Package" ? "SP_CheckBox" : package == "Star Advantage Package" ? "SAP_CheckBox" : package == "Star Package for Older Homes" ? "SPO_CheckBox" : package == "Star Advantage Package for Older Homes" ? "SAPO_CheckBox" : "";
                    // The package text is appended to addDesc only when the mapped checkbox exists
                    // and is about to be checked, so the description matches what the page is
                    // given.
                    if (string.IsNullOrWhiteSpace(packageID) == false && browser.CheckBoxByIdExists(packageID))
                    {
                        addDesc = addDesc + " Quote includes " + package + ".";
                        infoBox.Update(browser.SafehWnd(), "Checking Star Package", LogFileName);
                        if (browser.CheckBoxByIdCheck(packageID, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    package = "";
                    // noPackage records that the page offered no package option at all, which is a
                    // different case from choosing "None".
                    noPackage = true;
                }
                // Computer coverage is only checked when requested and never unchecked here, so a
                // box the page already checked stays checked when ComputerCoverage is blank.
                if (string.IsNullOrWhiteSpace(ho.ComputerCoverage) == false && browser.CheckBoxByIdExists("PC_CheckBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Computer Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("PC_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The exclusion box id follows the form type: HO-6 gives WDE06_CheckBox, HO-4
                // gives WDE04_CheckBox, and every other form gives WDE03_CheckBox. The box is
                // checked without testing that it exists.
                if (ho.WaterDamageExclusion || excludeWater)
                {
                    string wdeID = "";
                    wdeID = ho.FormType.Contains("HO-6") ? "WDE06_CheckBox" : ho.FormType.Contains("HO-4") ? "WDE04_CheckBox" : "WDE03_CheckBox";
                    infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName);
                    if (browser.CheckBoxByIdCheck(wdeID, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The fixed-limit animal liability box is preferred, and the other box is used
                // only when it is absent. The limit list is then set to "$25,000" whenever it
                // exists, whichever box was checked.
                if (ho.DogLiability)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Animal Liability", LogFileName);
                    if (browser.CheckBoxByIdExists("ANMLLIABLM50_CheckBox"))
                    {
                        if (browser.CheckBoxByIdCheck("ANMLLIABLM50_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (browser.CheckBoxByIdExists("ANMLLIABSPLM_CheckBox"))
                    {
                        if (browser.CheckBoxByIdCheck("ANMLLIABSPLM_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("ANMLLIABSPLM_Limit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ANMLLIABSPLM_Limit", "$25,000", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Increased replacement cost is skipped whenever package contains the word tested
                // in Contains. Each package label offered in the dialog contains it, while "None"
                // and an empty package do not.
                if (ho.IncreaseReplacementCostOnDwelling && !package.Contains("Star"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Increased Replacement Cost On Dwelling", LogFileName);
                    // Texas uses the ADDCOVB box and other states use IRCD_CheckBox if present. In
                    // both cases the additional amount is then set to "25%" when that list exists.
                    if (ho.State == "TX")
                    {
                        if (browser.CheckBoxByIdCheck("ADDCOVB_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (browser.CheckBoxByIdExists("IRCD_CheckBox"))
                    {
                        if (browser.CheckBoxByIdCheck("IRCD_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("ADDCOVB_SpecAddAmtPercent"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Amount of Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ADDCOVB_SpecAddAmtPercent", "25%", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // DP-3 forms use the LIMITFUNGI ids and every other form uses the LF1732 ids. The
                // ids are stored in fields, not locals.
                if (string.IsNullOrWhiteSpace(fungusMold) == false)
                {
                    if (ho.FormType.Contains("DP-3") == false)
                    {
                        fungiCheckBoxID = "LF1732_CheckBox";
                        fungiSelectBoxID = "LF1732_Limit";
                    }
                    else
                    {
                        fungiCheckBoxID = "LIMITFUNGI_CheckBox";
                        fungiSelectBoxID = "LIMITFUNGI_Limit";
                    }
                    // The box is checked and the limit chosen only when the box exists and is not
                    // yet checked. A box the page had already checked keeps its existing limit.
                    if (browser.CheckBoxByIdExists(fungiCheckBoxID) && browser.CheckBoxByIdChecked(fungiCheckBoxID) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Fungi Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck(fungiCheckBoxID, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Fungi Coverage Amount", LogFileName);
                        if (browser.SelectListByIdSetBySelection(fungiSelectBoxID, fungusMold, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Limited water damage is added only when excludeWater is set but ho does not
                // request the full exclusion. DP-3 uses LWATERDMG_CheckBox and other forms use
                // LIMWATER_CheckBox.
                if (excludeWater && ho.WaterDamageExclusion == false)
                {
                    if (ho.FormType.Contains("DP-3") == false) limitedWaterID = "LIMWATER_CheckBox";
                    else limitedWaterID = "LWATERDMG_CheckBox";
                    if (browser.CheckBoxByIdExists(limitedWaterID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Limited Water Damage", LogFileName);
                        if (browser.CheckBoxByIdCheck(limitedWaterID, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Ordinance or law takes one of two routes. For non-DP-3 forms without the
                // advantage package, the page offers either one ORDLAW box with a percent list or
                // separate 25% and 50% boxes. DP-3 forms and advantage packages use the INCOR box
                // instead.
                if (string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance) == false)
                {
                    if (ho.FormType.Contains("DP-3") == false && package.Contains("Star Advantage") == false)
                    {
                        if (browser.CheckBoxByIdExists("ORDLAW_CheckBox"))
                        {
                            // Only "25%" and "50%" check ORDLAW_CheckBox. Any other value, such as
                            // "10%", leaves the box alone even though the box exists.
                            if (ho.AdditionalLawOrdinance == "25%" || ho.AdditionalLawOrdinance == "50%")
                            {
                                infoBox.Update(browser.SafehWnd(), "Checking Ordinance or Law", LogFileName);
                                if (browser.CheckBoxByIdCheck("ORDLAW_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.SelectListByIdSetBySelection("ORDLAW_OrdinanceOfLawPercent", ho.AdditionalLawOrdinance, "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                        else
                        {
                            // This branch is taken when ORDLAW_CheckBox is missing. Each
                            // percentage then has its own box, and a value other than "25%" or
                            // "50%" checks neither.
                            if (ho.AdditionalLawOrdinance == "25%" && browser.CheckBoxByIdExists("ORDLAWT_CheckBox"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Checking Ordinance or Law 25%", LogFileName);
                                if (browser.CheckBoxByIdCheck("ORDLAWT_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            if (ho.AdditionalLawOrdinance == "50%" && browser.CheckBoxByIdExists("ORDLAWF_CheckBox"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Checking Ordinance or Law 50%", LogFileName);
                                if (browser.CheckBoxByIdCheck("ORDLAWF_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                    else
                    {
                        // Any value except "10%" checks INCOR_CheckBox. The percent list is always
                        // set to "25%", so a requested "50%" still ends up as 25% on this route.
                        if (ho.AdditionalLawOrdinance != "10%" && browser.CheckBoxByIdExists("INCOR_CheckBox"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Ordinance or Law Increase", LogFileName);
                            if (browser.CheckBoxByIdCheck("INCOR_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1.0);
                            if (browser.SelectListByIdSetBySelection("INCOR_OrdinanceOfLawPercent", "25%", "Highlight", "NoRegEx", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
                // Replacement cost on personal property is checked only for owner occupancy with
                // no package chosen. The else branch unchecks the box in every other case,
                // including when it was never requested.
                if (ho.OptionalPersonalPropertyReplacementCost && package.Contains("Star") == false && occupancy == "Owner")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Personal Property Replacement Cost", LogFileName);
                    if (browser.CheckBoxByIdCheck("PPREP_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    // A note is added to pqMessages only when the option was requested but
                    // occupancy blocked it. Unchecking because a package was chosen adds no note.
                    if (occupancy != "Owner" && ho.OptionalPersonalPropertyReplacementCost == true)
                    {
                        pqMessages = pqMessages + "Personal Property Replacement Coverage only allowed when Owner Occupied\r\n";
                    }
                    infoBox.Update(browser.SafehWnd(), "UnChecking Personal Property Replacement Cost", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("PPREP_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (ho.SinkholeCoverage && browser.CheckBoxByIdExists("SINKHOLE_CheckBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Sinkhole Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("SINKHOLE_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Water backup is skipped when a package was chosen. Otherwise the first of three
                // checkbox ids that exists is used. SEWER_CheckBox is the fallback and is itself
                // tested for existence before it is checked.
                if (ho.WaterBackup && package.Contains("Star") == false)
                {
                    if (browser.CheckBoxByIdExists("WaterBkup_CheckBox")) waterBackupID = "WaterBkup_CheckBox";
                    else if (browser.CheckBoxByIdExists("SEWER06_CheckBox")) waterBackupID = "SEWER06_CheckBox";
                    else if (browser.CheckBoxByIdExists("SEWER04_CheckBox")) waterBackupID = "SEWER04_CheckBox";
                    else waterBackupID = "SEWER_CheckBox";
                    if (browser.CheckBoxByIdExists(waterBackupID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Water Backup and Sump Overflow", LogFileName);
                        if (browser.CheckBoxByIdCheck(waterBackupID, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // The limit is converted by GetWaterBackupAmount and set whenever SEWER_Limit
                    // exists, even when none of the checkboxes was found.
                    if (browser.SelectListByIdExists("SEWER_Limit"))
                    {
                        string waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup Amount", LogFileName);
                        if (browser.SelectListByIdSetBySelection("SEWER_Limit", waterBackupAmount, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Earthquake coverage is added when the digits in EarthquakeDeductible are
                // anything other than "0", as returned by CF.GetNumbersOnly, and the checkbox
                // exists.
                if (CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0" && browser.CheckBoxByIdExists("ERQK_CheckBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Earthquake Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("ERQK_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    // The flag is set right after the box is checked. It is read later in this
                    // method to force loss assessment on South Carolina HO-6 quotes.
                    earthquakeCoverageChecked = true;
                    if (browser.SelectListByIdSetBySelection("ERQK_Deductible", earthquakeDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    // The loss assessment limit for earthquake is set to "$5,000" only when no
                    // package is set and the list still shows "Select Option". An existing choice
                    // is left unchanged.
                    if (String.IsNullOrWhiteSpace(package) && browser.SelectListByIdExists("EQLA_Limit") && browser.SelectListByIdGetSelection("EQLA_Limit") == "Select Option")
                    {
                        if (browser.SelectListByIdSetBySelection("EQLA_Limit", "$5,000", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("ERQK_RiskSplitLevelInd"))
                    {
                        if (browser.SelectListByIdSetBySelection("ERQK_RiskSplitLevelInd", "No", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // The answer is the inverse of the underwriting flag: a water heater marked
                    // not secured answers "No", and otherwise "Yes".
                    string yesOrNo = ho.underwriting.WaterHeaterNotSecured ? "No" : "Yes";
                    if (browser.SelectListByIdExists("ERQK_SecuredWaterHeaterInd"))
                    {
                        if (browser.SelectListByIdSetBySelection("ERQK_SecuredWaterHeaterInd", yesOrNo, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // Only a "Masonry Veneer" construction answers "No" to the veneer question.
                    // Every other construction, including blank, answers "Yes".
                    yesOrNo = ho.Construction == "Masonry Veneer" ? "No" : "Yes";
                    if (browser.SelectListByIdExists("ERQK_ExteriorVeneerCoveredInd"))
                    {
                        if (browser.SelectListByIdSetBySelection("ERQK_ExteriorVeneerCoveredInd", yesOrNo, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Loss assessment is handled only when no package was chosen. It runs when it was
                // requested and its checkbox exists, or for South Carolina HO-6 quotes that had
                // earthquake checked above. The second case does not test that the checkbox
                // exists.
                if (package.Contains("Star") == false)
                {
                    if ((string.IsNullOrWhiteSpace(lossAssessment) == false && browser.CheckBoxByIdExists(lossAssessmentID)) ||
                        (ho.State == "SC" && ho.FormType.Contains("HO-6") && earthquakeCoverageChecked))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Loss Assessment Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck(lossAssessmentID, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(0.5);
                        // A blank lossAssessment defaults to "$5,000". The default is written back
                        // into the field, so it stays after this method returns.
                        if (string.IsNullOrWhiteSpace(lossAssessment)) lossAssessment = "$5,000";

                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection(lossAssessmentLimitID, lossAssessment, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Screened enclosure coverage is entered through the CARPORT controls, using
                // screenCoverage as the list label.
                if (string.IsNullOrWhiteSpace(screenCoverage) == false && browser.CheckBoxByIdExists("CARPORT_CheckBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Screened Enclosure", LogFileName);
                    if (browser.CheckBoxByIdCheck("CARPORT_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CARPORT_Limit", screenCoverage, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Personal injury is gated on PI_Limit existing, while PI_CheckBox is the box that
                // gets checked. The "$25,000" limit is set only once the list is visible.
                if (ho.PersonalInjuryCoverage && !package.Contains("Star") && browser.CheckBoxByIdExists("PI_Limit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Personal Injury", LogFileName);
                    if (browser.CheckBoxByIdCheck("PI_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    if (browser.SelectListByIdIsVisible("PI_Limit"))
                    {
                        if (browser.SelectListByIdSetBySelection("PI_Limit", "$25,000", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Identity theft and equipment breakdown are driven both ways whenever their boxes
                // exist. They are checked when requested and unchecked otherwise, so page defaults
                // never survive.
                if (browser.CheckBoxByIdExists("FRAUD_CheckBox"))
                {
                    if (ho.IdentityTheft)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Identity Theft", LogFileName);
                        if (browser.CheckBoxByIdCheck("FRAUD_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "UnChecking Identity Theft", LogFileName);
                        if (browser.CheckBoxByIdUnCheck("FRAUD_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                if (browser.CheckBoxByIdExists("EQUIPBRKDN_CheckBox"))
                {
                    if (ho.EquipmentBreakdown)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Equipment Breakdown", LogFileName);
                        if (browser.CheckBoxByIdCheck("EQUIPBRKDN_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "UnChecking Equipment Breakdown", LogFileName);
                        if (browser.CheckBoxByIdUnCheck("EQUIPBRKDN_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                if (ho.WaterDamageFoundation && browser.CheckBoxByIdExists("FC_CheckBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Foundation Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("FC_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Every owner-occupied DP-3 quote gets limited theft checked. No existence test is
                // made first.
                if (ho.FormType.Contains("DP-3") && occupancy == "Owner")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Limited Theft", LogFileName);
                    if (browser.CheckBoxByIdCheck("LIMITTHEFT_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            // Calculate Premium is clicked with "NoWait", so any confirmation dialog is handled
            // just below, before the page is read.
            infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName);
            if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage")
                return "Closed Unexpectedly";
            else
            {
                // A dialog is expected when cappingMsg is set, when the form is HO-6, or when one
                // is detected. In any of these cases, two dialogs without a title are closed, with
                // a wait before and after.
                if (cappingMsg == true || formType == "HO-6" || browser.DialogBoxExist("Message from webpage") == true)
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    browser.CloseDialogNoTitle();
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                }

                // WaitForSpinner runs before the errors container is read, so the text reflects
                // the calculation just requested.
                WaitForSpinner(1);
                testError = browser.DivByIdGetText("errorsContainer");
                // Only three error texts are handled here. Each one changes the page and returns
                // "", leaving the premium unread. Any other error text falls through to the
                // premium checks.
                if (string.IsNullOrWhiteSpace(testError) == false)
                {
                    // For HO-6, the wind or hurricane deductible may not be lower than the AOP
                    // deductible. The hurricane list is changed if present, and otherwise the
                    // wind/hail list, to equal aopDeductible. The field is updated too, so later
                    // steps see the new value.
                    if (testError.Contains("Wind/Hail Deductible cannot be less than AOP Deductible") && ho.FormType.Contains("HO-6"))
                    {
                        if (browser.SelectListByIdExists("dd_HurricaneDeductible"))
                        {
                            addDesc = addDesc + " Hurricane Deductible set to same as AOP Deductible to meet carrier requirements.";
                            hurricaneDeductible = aopDeductible;
                            infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("dd_HurricaneDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                            return "";
                        }
                        else
                        {
                            addDesc = addDesc + " Wind Hail Deductible set to same as AOP Deductible to meet carrier requirements.";
                            windHailDeductible = aopDeductible;
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("dd_WindHailDeductible", windHailDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                            return "";
                        }
                    }
                    else if (testError.Contains("Limited Water Damage is not available for home under 40 years"))
                    {
                        // For the home-age error, limited water damage is unchecked and the method
                        // returns. Because CoveragesVisited is already true, another call only
                        // recalculates and does not recheck the box.
                        browser.CheckBoxByIdUnCheck("LIMWATER_CheckBox");
                        return "";
                    }
                    else if (testError.Contains("Risk Ineligible for Flood Coverage"))
                    {
                        // When flood is ineligible, the flood box is unchecked and the page's
                        // error text is added to pqMessages so it reaches the quote messages.
                        browser.CheckBoxByIdUnCheck("FLOOD_CheckBox");
                        pqMessages = pqMessages + " " + testError + "\n";
                        return "";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Checking for Premium", LogFileName);
                // theQuote and pid are cleared before reading, so values from an earlier attempt
                // never carry over if the reads fail.
                theQuote = "";
                pid = "";

                // Recalculation can leave the driver on a different window or frame, so it is
                // reattached to the carrier page by host name before the quote number is read.
                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                // A missing quote number element is only logged. pid then stays empty and premium
                // reading still continues.
                try
                {
                    pid = browser.DivByIdGetText("spQuoteNumber");
                }
                catch (Exception ex) { Logging.writeLog(ex.Message, LogFileName); }
                // The premium controls are read inside the "main" frame, so the driver switches
                // into it before calling GetPremium.
                browser.FrameAttachById("main");
                GetPremium();
                // Polling repeats every tick until the deductible list disappears, the user moves
                // to the next site or cancels, or newQuote differs from svQuote. newQuote is
                // refreshed only when the browser is an AutomateChrome. With any other browser,
                // the loop relies on the other three conditions to exit.
                while (browser.SelectListByIdExists("dd_Deductible") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false && newQuote == svQuote)
                {
                    CF.WaitUsingTicks(1);
                    try
                    {
                        // The total premium label is read straight from the underlying Chrome
                        // driver. Lookup failures are ignored so that polling continues on the
                        // next pass.
                        var chrome = browser as AutomateChrome;
                        if (chrome != null)
                        {
                            newQuote = chrome._driver.FindElement(By.XPath("//span[@id=\"lbl_TotalPremium\"]")).Text;
                        }
                    }
                    catch { }
                }
                // The info box is cleared before the successful empty return.
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                return "";
            }
        }
    }
}
