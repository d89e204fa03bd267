/*
 * Drives four pages of a home-insurance quoting site in a browser: the preliminary rate page, the
 * optional discounts page, the deductible options page, and the coverages page with its results.
 * Each method fills its page from the applicant data in ho and the answer fields of this partial
 * class. A Visited flag makes sure the filling happens only on the first call, so later calls for
 * the same page only advance and wait. After filling, each method either clicks Next (handsFree)
 * or prompts the user, then polls until a control unique to the page disappears or
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is set. Coverages finally reads the quote number
 * and premium, records a quote or a zero quote, and in handsFree mode logs out.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using OpenQA.Selenium.Internal;
using Keys = OpenQA.Selenium.Keys;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using RestSharp;
using System.Security.Cryptography.X509Certificates;
using DataTable = System.Data.DataTable;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System.Web.Services.Description;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Preliminary Rate page
        /// </summary>
        string Preliminary()
        {
            // The page is handled in three stages: a one-time fill guarded by PreliminaryVisited,
            // an advance step that depends on handsFree, and a polling wait for the page to
            // change.
            infoBox.Update(browser.SafehWnd(), "Preliminary Rate Page", LogFileName, false);
            if (!PreliminaryVisited)
            {
                PreliminaryVisited = true;
                // Coverage A is resolved here only when ho.RCE is set; otherwise coverageA and
                // coverageC keep whatever values they already hold.
                if (ho.RCE)
                {
                    // A previously stored replacement-cost amount for this carrier is tried first;
                    // only when it comes back blank is the estimator run on the site.
                    string Value = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrWhiteSpace(Value))
                    {
                        // The global is cleared before the estimator runs, so the check after it
                        // only sees a value produced by this run and never a stale one from an
                        // earlier quote.
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Replacement Cost Estimator", LogFileName, false);
                        browser.LinkByTextClick("Click Here", "Highlight");
                        CF.WaitUsingTicks(2);
                        // The estimator object shares this site's browser, client and applicant
                        // data and is disposed by the using block. Any exception from StartRCE is
                        // logged, with a summary line in the shared log and the message plus stack
                        // trace in the estimator's own log file, and the method carries on without
                        // a coverage A update.
                        using (Site_MSB_RCE site_MSB_RCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false, "", ""))
                        {
                            try
                            {
                                site_MSB_RCE.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog($"Error occurred in {site_MSB_RCE.CarrierName} and recorded to the {site_MSB_RCE.LogFileName} Log File", "BelmeRo");
                                Logging.writeLog($"ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site_MSB_RCE.LogFileName);
                            }
                        }

                        // When the estimator produced nothing, coverageA is left unchanged rather
                        // than being blanked.
                        if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                    else
                    {
                        coverageA = CF.RoundUp(Value, 1000);
                    }

                    // Currency formatting is stripped so the site field gets a bare number; for
                    // example, "$251,000" becomes "251000".
                    if (!string.IsNullOrWhiteSpace(coverageA))
                        coverageA = coverageA.Replace("$", "").Replace(",", "");

                    // Coverage C is derived from the just-set coverageA when a percentage is
                    // given; otherwise the fixed amount from ho.CoverageC is used as is.
                    if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                    else
                        coverageC = ho.CoverageC;
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Preliminary Rate Page Complete.  Clicked Next", LogFileName, false);
                // A "NoPage" result means the browser page is gone, so the method stops without
                // waiting.
                if (browser.ButtonByNameClick("next_but", "Highlight", "NoWait") == "NoPage")
                    return "";
            }
            else
            {
                // In manual mode nothing is clicked; the message tells the user what to do, and
                // the wait below detects when they have moved on.
                if (ho.RCE)
                    infoBox.Update(browser.SafehWnd(), "MSB RCE Complete.  Click Rate with Custom MSB Values, then Click Next", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Preliminary Rate Page Completed.  Verify Information and Click Next", LogFileName, true);
            }

            // The loop polls once per tick while the view_but0 image is still present, meaning the
            // page has not yet been replaced. Any exception from the probe ends the wait silently.
            try
            {
                // Waiting for Page To Load
                while (browser.ImageByNameExists("view_but0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            catch { }
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Optional Discounts page
        /// </summary>
        string OptionalDiscounts()
        {
            // Every question on this page is located by a fragment of its label text, and each one
            // is skipped when that label is not found. The set of questions therefore varies by
            // state and form without needing separate code paths.
            infoBox.Update(browser.SafehWnd(), "Discounts Page", LogFileName, false);
            if (!DiscountsVisited)
            {
                DiscountsVisited = true;

                // Two label wordings are tried for the auto/home question; the second is used only
                // when the first finds no radio group.
                controlId = GetRadioNameByLabel("Apply Auto/Home Discount");
                if (string.IsNullOrWhiteSpace(controlId))
                    controlId = GetRadioNameByLabel("agency control both the homeowner and automobile policies for the insured");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    // Preset Answers if they have not been collected
                    if (string.IsNullOrWhiteSpace(discount))
                    {
                        if (handsFree)
                        {
                            discount = "N";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Apply Auto/Home Discount", LogFileName, true);
                            SetCoordinates();
                            // CB is replaced with a new modal Yes/No dialog placed at the
                            // coordinates computed by SetCoordinates, with "No" preselected. Its
                            // selected text becomes the discount answer.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Apply Auto/Home Discount?";
                            CB.lblEntry.Text = "Auto/Home Discount?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            discount = CB.cboComboBox.Text;
                            if (!string.IsNullOrWhiteSpace(discount))
                            {
                                // When the always-use box is ticked, the choice is saved as a
                                // carrier default. Id reuses the existing default with the same
                                // DefaultName, so the save targets that record, or 0 when no such
                                // default exists yet.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                                    CarrierDefault carrierDefault = new CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "StillwaterDiscount",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterDiscount")?.Id ?? 0
                                    };
                                    carrierDefaults.Add(carrierDefault);
                                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                }
                            }
                        }
                    }
                    // Only the first character of the answer is sent as the radio value: "No"
                    // becomes "N" and "Yes" becomes "Y". Any failure while setting this radio is
                    // swallowed and the page continues.
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Auto/Home Discount", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick(controlId, discount.Substring(0, 1), "Highlight", "Change", "NoRegEx") == "NoPage")
                            return ("");
                    }
                    catch { }
                }

                // This radio is always answered "N", whatever the applicant data says.
                controlId = GetRadioNameByLabel("the homeowner policy is written by Stillwater Insurance, but the automobile policy is written by the agency through a different carrier");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Auto Policy", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, "N", "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                // The answer follows the year built: for example, 2002 or later gives "N", and
                // 1998 gives "Y".
                controlId = GetRadioNameByLabel("Was the Dwelling built with a Construction Permit dated prior to March 1, 2002?");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    string YesNo;
                    if (CF.ConvertStringToInteger(ho.YearBuilt) >= 2002)
                        YesNo = "N";
                    else
                        YesNo = "Y";
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Permit", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, YesNo, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                // The label fragment includes its trailing space because matching is done on that
                // exact text.
                controlId = GetRadioNameByLabel("hail-resistive roof made from a product ");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, hailResistive, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                // The remaining questions copy prepared answer fields straight into the page. Each
                // setter returns "NoPage" when the browser page is lost, and the method then
                // returns at once, leaving the later questions unset.
                controlId = GetSelectListIdByLabel("How many consecutive months is the residence unoccupied?");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting RHow many consecutive months is the residence unoccupied?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, monthsUnoccupied, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetSelectListIdByLabel("Certificate of Installation from state for Roof Covering");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering Credit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, impactResistantRoof, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetSelectListIdByLabel("Residential Fire Protection SprinklerSystem");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, sprinklers, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetRadioNameByLabel("What is the shape of the roof");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, hipRoof, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetRadioNameByLabel("smoke alarm, dead bolt and fire extinguisher");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting smoke alarm, dead bolt and fire extinguisher", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, smokeAlarmDiscount, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetRadioNameByLabel("have a central fire and burglar alarm system");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Alarm", LogFileName, false);
                    // The central alarm answer is "Y" when both fireAlarm and burglarAlarm are
                    // "Y", or when gatedCommunity is "Y"; for example, fire "Y", burglar "N" and
                    // gated "N" gives "N".
                    if ((fireAlarm == "Y" && burglarAlarm == "Y") || gatedCommunity == "Y")
                    {
                        if (browser.RadioButtonByNameAndValueClick(controlId, "Y", "Highlight", "Change", "NoRegEx") == "NoPage")
                            return ("");
                    }
                    else
                    {
                        if (browser.RadioButtonByNameAndValueClick(controlId, "N", "Highlight", "Change", "NoRegEx") == "NoPage")
                            return ("");
                    }
                }

                controlId = GetRadioNameByLabel("active central station reporting fire alarm");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Active central station reporting fire alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, fireAlarm, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                // As with the auto/home question, an alternative label is tried when the
                // central-station wording is absent.
                controlId = GetRadioNameByLabel("active central station reporting burglar alarm");
                if (string.IsNullOrWhiteSpace(controlId))
                    controlId = GetRadioNameByLabel("Does the residence have a Burglar Alarm System");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Active central station reporting burglar alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, burglarAlarm, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetRadioNameByLabel("property located in a gated community");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, gatedCommunity, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetRadioNameByLabel("have Dead-Bolt and Locking Devices");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, deadbolts, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }

                controlId = GetSelectListIdByLabel("marital status of the Named Insured");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, maritalStatus, "Highlight", "Change", "NoRegEx") == "NoPage")
                        return ("");
                }
            }
            // The advance step runs on every call, not only the first one, so a repeated call
            // still moves the page forward or re-prompts the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Discounts Complete. Clicked Next", LogFileName, false);
                if (browser.ButtonByNameClick("nextBIHome", "Highlight", "NoWait") == "NoPage")
                    return ("");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            //wait until page is loaded
            while ((browser.LabelByTextExists("What is the marital status of the Named Insured? * ") || browser.LabelByTextExists("Does the residence have a smoke alarm, dead bolt and fire extinguisher? * ")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                valid = CheckForMessages();
                CF.WaitUsingTicks(1);
            }
            
            //additional wait for slow page load
            CF.WaitUsingTicks(3);

            // Waiting for Page To Load
            if (browser.DivByIdExists("allCovgs"))
            {
                if (browser.ButtonByNameClick("nextUWHome", "Highlight", "NoWait") == "NoPage")
                    return ("");
            }
            // The loop then waits while the first rate-question radio is present. A false result
            // from CheckForMessages makes the method return at once instead of waiting further.
            while (browser.RadioButtonByNameExists("HomeLineBusiness.RateQuestionAnswer[0].ResponseRadio") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                valid = CheckForMessages();
                if (!valid)
                {
                    return "";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Deductible Options page
        /// </summary>
        string DeductibleOptions()
        {
            // The deductible choice is clicked only on the first visit.
            infoBox.Update(browser.SafehWnd(), "Deductible Options Page", LogFileName, false);
            if (!DeductibleOptionsVisited)
            {
                DeductibleOptionsVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Deductible Option", LogFileName, false);
                // Only "$250" and "$500" are matched exactly; any other value of
                // ho.AllOtherPerilsDeductible, including empty or a different format, selects
                // "$1000".
                if (ho.AllOtherPerilsDeductible == "$250")
                {
                    if (browser.DivByTextClick("$250", "Highlight", "NoWait") == "NoPage")
                        return ("");
                }
                else if (ho.AllOtherPerilsDeductible == "$500")
                {
                    if (browser.DivByTextClick("$500", "Highlight", "NoWait") == "NoPage")
                        return ("");
                }
                else
                {
                    if (browser.DivByTextClick("$1000", "Highlight", "NoWait") == "NoPage")
                        return ("");
                }
            }

            //wait until page is loaded
            while (browser.DivByIdExists("allCovgs") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                valid = CheckForMessages();
                if (!valid)
                {
                    return "";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Coverages and Results page
        /// </summary>
        string Coverages()
        {
            // Coverages fills the coverage form once, clicks Rate the Quote, and then on every
            // call tries to read the quote number and premium and record the outcome.
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            string premium = "";
            string msg = "";
            string PolicyId = "";
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;

                string SelControl;
                // The control names differ by form type: HO3, DP1 and DP3 use the DDA deductible
                // list, and every other form uses DDC.
                if (HO3 || DP1 || DP3)
                    SelControl = "DDA_D_1";
                else
                    SelControl = "DDC_D_1";
                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                if (browser.SelectListByNameSetBySelection(SelControl, aopDeductible, "Change", "Highlight") == "NoPage")
                    return ("");

                // Coverage A is typed in only for HO6. A failed set here returns "NoPage" rather
                // than the empty string returned elsewhere.
                if (HO6)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov A - Dwelling", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("limitDeductibleHOA", coverageA, "Highlight", "NoRegEx") == "NoPage")
                        return ("NoPage");
                }

                // Coverage C is set only when its text box exists on the page.
                if (browser.TextBoxByNameExists("limitDeductibleDFC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov C - Fire", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("limitDeductibleDFC", coverageC, "Highlight", "NoRegEx") == "NoPage")
                        return ("NoPage");
                }

                // HO3 and HO6 use the HOE and HOF lists for liability and medical payments; the
                // other forms use CPL and CMP.
                if (HO3 || HO6)
                    SelControl = "HOE_W_1";
                else
                    SelControl = "CPL_W_1";
                infoBox.Update(browser.SafehWnd(), "Setting Cov E - Personal Liability", LogFileName, false);
                if (browser.SelectListByNameSetBySelection(SelControl, coverageE, "Change", "Highlight") == "NoPage")
                    return ("");

                if (HO3 || HO6)
                    SelControl = "HOF_W_1";
                else
                    SelControl = "CMP_W_1";
                infoBox.Update(browser.SafehWnd(), "Setting Cov F - Medical Payments", LogFileName, false);
                if (browser.SelectListByNameSetBySelection(SelControl, coverageF, "Change", "Highlight") == "NoPage")
                    return ("");

                // Each optional coverage below is set only when its list exists, and most of them
                // also need the matching ho flag or a non-blank value. The fixed option texts are
                // passed with their surrounding spaces exactly as written.
                if (browser.SelectListByNameExists("HUR_D_1") && !string.IsNullOrWhiteSpace(hurricaneDeductible))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("HUR_D_1", hurricaneDeductible, "Change", "Highlight") == "NoPage")
                        return ("");
                }

                if (ho.IdentityTheft && browser.SelectListByNameExists("IDT_L_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("IDT_L_1", " 25000 ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                if (ho.OptionalPersonalPropertyReplacementCost && browser.SelectListByNameExists("290_L_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("290_L_1", " Replacement ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                if (ho.WaterBackup && browser.SelectListByNameExists("495_W_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("495_W_1", " 5000 ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                if (browser.SelectListByNameExists("WHD_D_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("WHD_D_1", windHailDeductible, "Change", "Highlight") == "NoPage")
                        return ("");
                }

                // For law and ordinance, only the first list found among B50, OLC and B10 is set.
                // B50 and OLC get " COVERAGE ", while B10 gets the applicant's chosen value padded
                // with spaces.
                if (!string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance))
                {
                    if (browser.SelectListByNameExists("B50_L_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Law and Ordinance", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("B50_L_1", " COVERAGE ", "Change", "Highlight") == "NoPage")
                            return ("");
                    }
                    else if (browser.SelectListByNameExists("OLC_L_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Law and Ordinance", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("OLC_L_1", " COVERAGE ", "Change", "Highlight") == "NoPage")
                            return ("");
                    }
                    else if (browser.SelectListByNameExists("B10_L_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Law and Ordinance", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("B10_L_1", " " + ho.AdditionalLawOrdinance + " ", "Change", "Highlight") == "NoPage")
                            return ("");
                    }
                }

                // For increased replacement cost, H23 takes precedence over GRF, and each uses its
                // own option text for the 25% level.
                if (ho.IncreaseReplacementCostOnDwelling)
                {
                    if (browser.SelectListByNameExists("H23_L_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increase Replacement Cost On Dwelling", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("H23_L_1", " 25% of Cov A ", "Change", "Highlight") == "NoPage")
                            return ("");
                    }
                    else if (browser.SelectListByNameExists("GRF_L_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increase Replacement Cost On Dwelling", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("GRF_L_1", " 25% ", "Change", "Highlight") == "NoPage")
                            return ("");
                    }
                }

                if (ho.DogLiability && browser.SelectListByNameExists("DLC_L_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("DLC_L_1", " COVERAGE ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                // Unlike the other optional coverages, the personal injury list is set without
                // first checking that it exists.
                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("H82_L_1", " COVERAGE ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                // Limited hurricane property is set only for TX, only when its list is present,
                // and only when the hurricane deductible is not "Excluded".
                if (ho.State == "TX" && browser.SelectListByNameExists("LHP_W_1") && ho.HurricaneDeductible != "Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Hurricane property", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("LHP_W_1", " 15000 ", "Change", "Highlight") == "NoPage")
                        return ("");
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Rate the Quote", LogFileName, false);
                if (browser.LinkByTitleClick("Rate the Quote", "Highlight") == "NoPage")
                    return ("");
                // Clicking the rate link submits the form; the short wait lets the results start
                // loading before they are read.
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            // The results fields are reset before each read, so a failed read leaves them empty
            // and no quote is recorded.
            premium = "";
            msg = "";
            PolicyId = "";


            // Find Quote #
            AutomateChrome ac = browser as AutomateChrome;
            // Results are read only when browser is an AutomateChrome instance. With any other
            // browser type, premium stays empty and the quote branch below is skipped.
            if (ac != null)
            {
                try
                {
                    // The quote number comes from the table row holding the cell whose text is
                    // exactly "Quote Number:". The row text is split on spaces and the fourth
                    // token is taken; any failure is logged and PolicyId stays empty.
                    IWebElement ele = ac.FindElementByXPath("//td[text()=\"Quote Number:\"]");
                    string quoteElement = ac.ContainingTableRow(ele).Text;
                    if (!string.IsNullOrWhiteSpace(quoteElement))
                    {
                        string[] quoteArray = quoteElement.Split(' ');
                        PolicyId = quoteArray[3];
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error finding Quote id. " + ex.Message, LogFileName);
                }
                try
                {
                    CF.WaitUsingTicks(5);
                    // The premium is read from the eleventh table element on the page after a
                    // five-tick wait, and any failure here is logged.
                    IWebElement elementTable = ac.FindElementsByXPath("//table")[10];
                    ReadOnlyCollection<IWebElement> tableRows = elementTable.FindElements(By.XPath(".//tr"));

                    foreach (var tableRow in tableRows)
                    {
                        ReadOnlyCollection<IWebElement> tableColumns = tableRow.FindElements(By.XPath(".//td"));
                        if (!string.IsNullOrWhiteSpace(tableRow.Text) && tableRow.Text.Contains("Premium Total:"))
                        {
                            // The third cell of the "Premium Total:" row holds the amount, with
                            // ".00" removed; for example, "$1,234.00" becomes "$1,234". A "?"
                            // means there is no rated premium, so the dialog is closed and the
                            // scan continues, which lets a later "Error Message:" row fill msg. A
                            // clean amount ends the scan.
                            premium = tableColumns[2].Text.Replace(".00", "");
                            if (premium.Contains("?"))
                            {
                                browser.CloseDialogNoTitle();
                            }
                            else
                                break;
                        }

                        else if (!string.IsNullOrWhiteSpace(tableRow.Text) && tableRow.Text.Contains("Error Message:"))
                        {
                            msg = tableColumns[1].Text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName);
                }
            }

            // Current coverages are collected whether or not a premium was found.
            GetCurrentCoverages();

            if (!string.IsNullOrWhiteSpace(premium))
            {
                PQ.PolicyId = PolicyId;
                // Only digits and the decimal point of the premium are stored as the premium text.
                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(premium);
                // A zero quote is created only when the premium holds "?" and an error message was
                // found. A "?" premium with no message falls through to the normal quote branch.
                if (premium.Contains("?") && !string.IsNullOrWhiteSpace(msg))
                {
                    if (handsFree)
                    {
                        // In handsFree mode the ineligible outcome becomes the result and the site
                        // is closed; in manual mode the zero quote is still recorded, but the site
                        // stays open for the user.
                        CreateZeroQuote(msg);
                        result = "Risk Ineligible";
                        LogoutAndCloseSite();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Fix errors or Close Stillwater site to continue with next quote", LogFileName, true);
                        CreateZeroQuote(msg);
                    }
                }
                else
                {
                    if (handsFree)
                    {
                        // In handsFree mode the premium text itself becomes the result before
                        // logout.
                        CreateQuote();
                        result = premium;
                        LogoutAndCloseSite();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Close Stillwater site to continue with next quote", LogFileName, true);
                    }
                }
            }

            // Waiting for Page To Load
            while ((browser.SelectListByNameExists("HOE_W_1") || browser.SelectListByNameExists("CPL_W_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(.1);

            // The status box is cleared before returning.
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return ("");
        }
    }
}
