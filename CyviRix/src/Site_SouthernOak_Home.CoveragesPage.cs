/*
 * Fills a carrier's Coverages page in the browser from the shared quote fields, then moves on to
 * the next page or leaves the page for the user to check. The fill runs only once per quote,
 * guarded by CoveragesVisited. It may first run a replacement cost estimate and derive Dwelling A
 * and Personal Property C, then writes each coverage, deductible and endorsement control that the
 * page shows. It reads and updates class fields shared with other pages (coverageA, coverageC,
 * addDesc, pqMessages, hurricaneDeductible, screenedCoverage, package), so later steps see the
 * values chosen here. Any browser call that returns "NoPage" ends the method with "Closed
 * Unexpectedly"; otherwise it returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Support.Extensions;
using System.Diagnostics;
using System.Windows.Forms;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System.Security.Policy;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        //Coverages========================================================================================================================
        private String Coverages()
        {
            // Shows the current step in the status box; the final false argument is passed on
            // every update here except the two that hand control to the user.
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            // Fields are written only on the first call; later calls skip straight to the
            // read-back and wait logic below, so a quote never gets its entries typed twice.
            if (!CoveragesVisited)
            {
                // The flag is set before any browser work, so an early "Closed Unexpectedly"
                // return still counts the page as visited.
                CoveragesVisited = true;

                // Holds the estimate produced by the replacement cost workflow; it stays empty
                // when a stored amount is used instead, which later decides how marketValue is
                // set.
                string rceResult = "";
                // The estimate only runs when the quote asks for it and its form type contains the
                // character "3", a test that matches any form name with a 3 in it.
                if (ho.RCE && (ho.FormType.Contains("3")))
                {
                    // Asks for an already known replacement cost amount; only a blank result
                    // starts the on-page estimate workflow below.
                    var rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if (String.IsNullOrWhiteSpace(rceAmount))
                    {
                        // Clears the shared estimate first, so a value left over from an earlier
                        // quote cannot be read back as this one's result.
                        QRGlobals.RCEValue = "";

                        infoBox.Update(browser.SafehWnd(), "Clicked Estimate Replacement Cost", LogFileName, false);
                        // Opens the estimator from the Coverages page; a "NoPage" result means the
                        // browser is gone, so the method stops here.
                        if (browser.LinkByIdClick("q2iForm:covEstimateReplacmentCost", new[] { "Highlight", "RealClick" }) == "NoPage")
                            return "Closed Unexpectedly";
                        // The estimator object shares this page's browser, client and quote data,
                        // and the using block disposes of it once the estimate ends or fails.
                        using (Site_MSB_RCE s = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                        {
                            try
                            {
                                // StartRCE is expected to leave its result in QRGlobals.RCEValue,
                                // which is read right after this block.
                                s.StartRCE();
                            }
                            catch (Exception exception)
                            {
                                // Exceptions are logged to the general log and to the carrier's
                                // own log and are not rethrown, so the page fill goes on with
                                // whatever RCEValue holds, possibly empty.
                                Logging.writeLog("Error occurred in " + s.CarrierName + " and recorded to the " + s.LogFileName + " Log File", "QuoteRush");
                                Logging.writeLog("ERROR - " + exception.Message + Environment.NewLine + exception.StackTrace, s.LogFileName);
                            }
                        }
                        // rceResult keeps the raw estimate, while coverageA gets the value passed
                        // through CF.RoundUp with 1000.
                        rceResult = QRGlobals.RCEValue;
                        if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);

                    }
                    else
                        coverageA = rceAmount;
                    // Coverage C comes from the percentage of Coverage A when a percentage is set,
                    // is not "Custom", and Coverage A is not "0"; in every other case the quote's
                    // own Coverage C amount is used, with its digits passed through CF.RoundUp
                    // with 10.
                    if (!String.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
                        coverageC = CF.RoundUp(CF.GetNumbersOnly(CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent)), 10);
                    else
                        coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 10);
                    // Confirms the estimate so the form goes back to the coverage tab; this
                    // click's result is not checked for "NoPage".
                    browser.LinkByIdClick("q2iForm:rceEvalCompleteButton", new[] { "Highlight", "RealClick" });
                    // Waits for the page spinner, with argument 2, before polling for the reloaded
                    // form.
                    SpinnerWait(2);
                    // Starts the clock for the poll below.
                    dtNow = DateTime.Now;
                    // Polls until the Dwelling A box appears, the browser leaves baseUrl, or
                    // CF.ElapsedTime reports 25 or more. Without this wait the field writes below
                    // could run against the page before it reloads.
                    while (!browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_lngCoverageA") &&
                        browser.GETURL().Contains(baseUrl) && CF.ElapsedTime(dtNow) < 25)
                        CF.WaitUsingTicks(1);
                }

                // A short pause before filling, whether or not the estimate ran.
                CF.WaitUsingTicks(2);

                // Condominium and renters forms get a minimum Coverage C applied: 10000 when
                // addDesc mentions "Golden", else 6000.
                if (ho.FormType.Contains("HO-6") || ho.FormType.Contains("HO-4"))
                {
                    if (!String.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Golden"))
                        coverageC = GetMinimumCoverageC(coverageC, 10000);
                    else
                        coverageC = GetMinimumCoverageC(coverageC, 6000);
                }

                // In manual runs with an estimate, the raw estimate becomes marketValue;
                // hands-free runs, and runs without an estimate, use the Coverage A value.
                if (!String.IsNullOrWhiteSpace(rceResult) && !handsFree)
                    marketValue = rceResult;
                else
                    marketValue = coverageA;

                // Each field below is written only when present on the page and different from the
                // wanted value, so unchanged controls fire no change events or spinner waits.
                if (browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_lngCoverageA"))
                {
                    if (coverageA != browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageA"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling (A)", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("q2iForm:coverage_coverage-tab-content_lngCoverageA", coverageA, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strCovbPrcnt"))
                {
                    // The Coverage B percentage list is left alone for "HO3 Mobilehome" even when
                    // it differs.
                    if (coverageBPct != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strCovbPrcnt") && formType != "HO3 Mobilehome")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strCovbPrcnt", coverageBPct, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }
                else if (browser.TextBoxByIdExists("q2iForm:covOtherStructsBVal"))
                {
                    // In the text-box variant the comparison uses coverageB, but the value written
                    // is cB, computed from coverageA and coverageBPct.
                    if (coverageB != browser.TextBoxByIdGetValue("q2iForm:covOtherStructsBVal"))
                    {
                        var cB = CF.GetCoverageBFromPercent(coverageA, coverageBPct);
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("q2iForm:covOtherStructsBVal", cB, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // Coverage C appears under one of two element ids; only the first one found is
                // written.
                if (browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_lngCoverageC"))
                {
                    if (coverageC != browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageC"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage C", LogFileName, false);
                        // This variant also sends "KeyPress" in its option set, unlike the other
                        // Coverage C box.
                        if (browser.TextBoxByIdSetValue("q2iForm:coverage_coverage-tab-content_lngCoverageC", coverageC, new[] { "Highlight", "NoRegEx", "KeyPress", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }
                else if (browser.TextBoxByIdExists("q2iForm:covPerPropCVal"))
                {
                    if (coverageC != browser.TextBoxByIdGetValue("q2iForm:covPerPropCVal"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage C", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("q2iForm:covPerPropCVal", coverageC, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // Forms containing "DP3" use liability and medical payments lists L and M; all
                // other forms use E and F.
                if (!formType.Contains("DP3"))
                {
                    if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEHO"))
                    {
                        if (coverageE != browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_coverageEHO"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage E", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_coverageEHO", coverageE, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                    }
                    // Coverage F is skipped when its list is disabled as well as when it is
                    // missing.
                    if (browser.SelectListByIdExists("q2iForm:covMedPaymentsCombo") && !browser.SelectListByIdIsDisabled("q2iForm:covMedPaymentsCombo"))
                    {
                        if (coverageF != browser.SelectListByIdGetSelection("q2iForm:covMedPaymentsCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage F", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("q2iForm:covMedPaymentsCombo", coverageF, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                    }
                }
                else
                {
                    if (browser.SelectListByIdExists("q2iForm:genPersLiabilityCombo"))
                    {
                        if (coverageL != browser.SelectListByIdGetSelection("q2iForm:genPersLiabilityCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage L", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("q2iForm:genPersLiabilityCombo", coverageL, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                    }
                    if (browser.SelectListByIdExists("q2iForm:genMedPaymentsCombo"))
                    {
                        if (coverageM != browser.SelectListByIdGetSelection("q2iForm:genMedPaymentsCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage M", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("q2iForm:genMedPaymentsCombo", coverageM, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                    }
                }

                // The AOP deductible is compared after CF.GetNumbersOnly on both sides, so the
                // wanted value and the page selection may differ in formatting. It is then chosen
                // by option value, not by displayed text.
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedAOP"))
                {
                    if (CF.GetNumbersOnly(AOPDeductible) != CF.GetNumbersOnly(browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strDedAOP")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("q2iForm:coverage_coverage-tab-content_strDedAOP", AOPDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }
                else if (browser.SelectListByIdExists("q2iForm:covAOPCombo"))
                {
                    if (CF.GetNumbersOnly(AOPDeductible) != CF.GetNumbersOnly(browser.SelectListByIdGetSelection("q2iForm:covAOPCombo")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("q2iForm:covAOPCombo", AOPDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // The hurricane deductible is set whenever its list exists, with no check against
                // the current selection.
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedHurricane"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strDedHurricane", hurricaneDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    // This exact table text is what triggers the ex-wind handling; if the page
                    // wording changes, the check stops matching and the chosen deductible stays in
                    // place.
                    if (browser.TableCellByTextExists("Wind coverage is not available as risk is located in wind-pool eligible area. Hurricane deductible must be 'ex-wind'.", new[] { "NoRegEx" }))
                    {
                        // Recording the exclusion in addDesc and switching hurricaneDeductible
                        // carries the change past this page.
                        addDesc = addDesc + " Wind Excluded by carrier";
                        hurricaneDeductible = "Ex Wind";

                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strDedHurricane", hurricaneDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        // Screened enclosure coverage is turned off with "0"; it is applied
                        // further down when that list is written.
                        screenedCoverage = "0";
                        SpinnerWait(2);
                    }
                    if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strWindHail"))
                    {
                        // Wind or hail uses the hurricane deductible except that "10%" becomes
                        // "5%". For example "2%" stays "2%", and "Ex Wind" after an exclusion is
                        // passed through as is.
                        var dedHail = hurricaneDeductible != "10%" ? hurricaneDeductible : "5%";

                        infoBox.Update(browser.SafehWnd(), "Setting Other Windstorm or Hail Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strWindHail", dedHail, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else if (browser.SelectListByIdExists("q2iForm:covHurrDedCombo"))
                {
                    // The second hurricane list variant repeats the same exclusion handling but
                    // has no wind or hail step.
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:covHurrDedCombo", hurricaneDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    if (browser.TableCellByTextExists("Wind coverage is not available as risk is located in wind-pool eligible area. Hurricane deductible must be 'ex-wind'.", new[] { "NoRegEx" }))
                    {
                        addDesc = addDesc + " Wind Excluded by carrier";
                        hurricaneDeductible = "Ex Wind";

                        if (browser.SelectListByIdSetBySelection("q2iForm:covHurrDedCombo", hurricaneDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        screenedCoverage = "0";
                        SpinnerWait(2);
                    }
                }

                // Animal liability is written only when the list exists and its selection differs.
                if (browser.SelectListByIdExists("q2iForm:covAnimalCovCombo"))
                {
                    if (animalLiability != browser.SelectListByIdGetSelection("q2iForm:covAnimalCovCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:covAnimalCovCombo", animalLiability, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // Personal property replacement cost is not set on DP3 forms; of the two list ids,
                // only the first one found is used.
                if (!formType.Contains("DP3"))
                {
                    if (browser.SelectListByIdExists("q2iForm:genPPRCCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property RC", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:genPPRCCombo", personalPropertyReplacementCost, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strendHO0490"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property RC", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strendHO0490", personalPropertyReplacementCost, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Water backup is written only when its list is both present and enabled.
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_endSewerBkup"))
                {
                    if (!browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_endSewerBkup"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Backup Sewer or Drain", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_endSewerBkup", waterBackup, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                if (!formType.Contains("DP3"))
                {
                    // Ordinance or law is skipped on DP3 forms and when no value was chosen.
                    if (!string.IsNullOrWhiteSpace(ordinanceOrLaw) && browser.SelectListByIdExists("q2iForm:covOrdOrLawCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:covOrdOrLawCombo", ordinanceOrLaw, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // Sinkhole is written for any form containing HO3 or DP3 without first checking
                // that the list exists.
                if (formType.Contains("HO3") || formType.Contains("DP3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:covSinkholeExlCombo", sinkHole, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Identity theft, personal injury and loss assessment are set whenever their lists
                // exist, with no check against the current selection.
                if (browser.SelectListByIdExists("q2iForm:covIDTheftCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:covIDTheftCombo", iDTheft, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                if (browser.SelectListByIdExists("q2iForm:optPsnlInjCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:optPsnlInjCombo", personalInjury, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Fungi coverage uses a different element id on DP3 forms; the exists check uses
                // "UseRegEx", and the write omits "NoRegEx".
                if (!String.IsNullOrWhiteSpace(fungusMold))
                {
                    string fungus = formType.Contains("DP3") ? "q2iForm:covFungiCombo" : "q2iForm:covFungiICombo";
                    if (browser.SelectListByIdExists(fungus, new[] { "UseRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi Coverage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(fungus, fungusMold, new[] { "Highlight", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                if (browser.SelectListByIdExists("q2iForm:covLossAssCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:covLossAssCombo", lossAssessment, new[] { "Highlight", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // This is the screened enclosure list that receives the "0" set by a wind
                // exclusion above.
                if ((formType.Contains("HO3") || formType.Contains("DP3")) && browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_screenedEnclosureSOI"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_screenedEnclosureSOI", screenedCoverage, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // This test reads ho.FormType with a hyphen ("HO-6"), while the checks above read
                // the separate formType field without one.
                if (ho.FormType.Contains("HO-6") && ho.UsageType == "Rental")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting HO6 Units Rented to Others", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_covRegRenCombo", "Yes", new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }
                // The flood endorsement is skipped for flood zone "V" and when its list is
                // missing.
                if (ho.FloodEndorsement && floodzone != "V" && browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_floodEndorsementCombo"))
                {
                    // The note is added before any flood field is set, so it stays in addDesc even
                    // if a later flood step returns early.
                    addDesc = addDesc + "  Quote includes Flood Endorsement.";
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage Endorsement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_floodEndorsementCombo", "Yes", new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    // Flood building coverage is capped at Coverage A. If the helper reports
                    // coverageA 200000 as less than buildingCoverage 250000, buildingCoverage
                    // becomes 200000 and a note followed by a blank line is added to pqMessages.
                    if (CF.IsCovAmount1LessThanCovAmount2(coverageA, buildingCoverage))
                    {
                        buildingCoverage = coverageA;
                        pqMessages = pqMessages + "Flood Building Coverage cannot be greater than Home Dwelling coverage.  Building Coverage set to " + coverageA + " for flood endorsement." + "\r\n" + "\r\n";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage A - Building", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:coverage_coverage-tab-content_floodCoverageAInput", buildingCoverage, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    // Flood contents coverage is capped at Coverage C in the same way, with its
                    // own note.
                    if (CF.IsCovAmount1LessThanCovAmount2(coverageC, contentsCoverage))
                    {
                        contentsCoverage = coverageC;
                        pqMessages = pqMessages + "Flood Contents Coverage cannot be greater than Home Personal Property coverage.  Contents Coverage set to " + coverageC + " for flood endorsement." + "\r\n" + "\r\n";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage B - Contents", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:coverage_coverage-tab-content_floodCoverageBInput", contentsCoverage, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName, false);
                    // Flood deductible and zone are followed by a tick wait rather than
                    // SpinnerWait.
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_floodDeductibleCombo", floodDeductible, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_floodZoneDetailCombo", floodzone, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    // Elevation certificate is set only when its list is present and visible.
                    // Elevation difference is nested inside because it is looked for only after
                    // the certificate is set.
                    if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_elevationCertificateCombo") && browser.SelectListByIdIsVisible("q2iForm:coverage_coverage-tab-content_elevationCertificateCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_elevationCertificateCombo", elevationCertificate, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_elevationDifferenceCombo") && browser.SelectListByIdIsVisible("q2iForm:coverage_coverage-tab-content_elevationDifferenceCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Elevation Difference", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_elevationDifferenceCombo", elevationDifference, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Barrier island, basement and prior flood loss are set only when a value was
                    // supplied, with no wait after each one.
                    if (!String.IsNullOrWhiteSpace(barrierIsland))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Located on Barrier Island", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_barrierIslandCombo", barrierIsland, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrWhiteSpace(basement))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling has a Basement", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_basementCombo", basement, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrWhiteSpace(floodLoss))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Flood Loss", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_priorFloodLossesCombo", floodLoss, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The package step needs an HO-3 form and an enabled package endorsement list.
                if (ho.FormType.Contains("HO-3") && !browser.SelectListByIdIsDisabled("q2iForm:covHOEndCombo"))
                {
                    if (!handsFree)
                    {
                        // In manual runs with no package chosen, a modal combo box is shown; its
                        // selected text becomes package.
                        if (String.IsNullOrWhiteSpace(package))
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Premium Package Endorsement", LogFileName, true);
                            // SetCoordinates fills xCoordinate and yCoordinate, which place the
                            // dialog.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                            CB.txtMessage.Text = "Please select Premium Package Endorsement";
                            CB.cboComboBox.DataSource = goldenLeafPackages;
                            CB.cboComboBox.SelectedItem = "";
                            CB.lblEntry.Text = "Premium Package Endorsement";
                            CB.TopMost = true;

                            // ShowDialog blocks until the user closes the dialog, so package is
                            // read only after a choice is made.
                            CB.ShowDialog();

                            package = CB.cboComboBox.Text;
                            // When "always use" is ticked, the choice is saved as the
                            // "SouthernOakPackage" default for this user and carrier. An existing
                            // default's Id is reused so it is updated, and 0 is sent when there is
                            // none.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> carrierDefaults = new List<CarrierDefault>
                                {
                                    new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "SouthernOakPackage",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakPackage")?.Id ?? 0
                                    }
                                };
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            // Dropping the reference lets the next prompt build a new dialog.
                            CB = null;
                        }
                    }
                    // The package name is normalized before the radio buttons are clicked. For
                    // example "Evergreen Plus" becomes "Evergreen" and then "Canopy", and "Acorn
                    // Plus" becomes "Acorn".
                    if (!String.IsNullOrWhiteSpace(package) && package != "None")
                    {
                        if (package.Contains("Plus"))
                            package = package.Replace(" Plus", "");
                        if (package == "Evergreen")
                            package = "Canopy";

                        infoBox.Update(browser.SafehWnd(), "Setting Premium Home Owners Package", LogFileName, false);

                        // Only "Acorn" (option 1) and "Canopy" (option 2) click a radio button;
                        // any other name clicks nothing.
                        switch (package)
                        {
                            case "Acorn":
                                if (browser.RadioButtonByIdClick("q2iForm:coverage_coverage-tab-content_premiumPackage:1", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                break;
                            case "Canopy":
                                if (browser.RadioButtonByIdClick("q2iForm:coverage_coverage-tab-content_premiumPackage:2", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                break;
                        }
                        // The package name goes into addDesc even when the switch matched no case.
                        addDesc = addDesc + " Quote Includes " + package + " Package.";
                        SpinnerWait(2);
                    }
                }

                // A final pause after the last field write.
                CF.WaitUsingTicks(1);
            }
            // This part runs on every call, not just the first, and decides how the page is left.
            if (handsFree)
            {
                // A hands-free run can quote a second time with the package. This needs
                // runWithPackage, a real package and "Golden" in addDesc.
                if (runWithPackage && !String.IsNullOrWhiteSpace(package) && package != "None" && !String.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Golden"))
                {
                    // Here the package name is compared as stored, without the " Plus" and
                    // "Evergreen" normalization done in the first-visit block.
                    if (package == "Acorn")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Premium Home Owners Package", LogFileName, false);
                        if (browser.RadioButtonByIdClick("q2iForm:coverage_coverage-tab-content_premiumPackage:1", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (package == "Canopy")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Premium Home Owners Package", LogFileName, false);
                        if (browser.RadioButtonByIdClick("q2iForm:coverage_coverage-tab-content_premiumPackage:2", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    SpinnerWait(1);
                    
                    // Reads back what the page now shows before leaving.
                    GetCurrentCoverages();

                    // Clicks the eligibility label and returns at once, so this path skips
                    // CheckForErrors and the wait loop below.
                    browser.ElementByIdClick("q2iForm:eligibility_lbl", new[] { "NoRegEx", "Highlight" });
                    SpinnerWait(1);
                    return "";
                }
                else
                {
                    // Other hands-free runs read the page back and click the next-page link, whose
                    // result is not checked for "NoPage".
                    GetCurrentCoverages();
                    infoBox.Update(browser.SafehWnd(), "Coverage Page Complete - Clicked Next", LogFileName, false);
                    browser.LinkByIdClick("q2iForm:goToRaitingBasic", new[] { "Highlight", "RealClick" });
                }
            }
            else
            {
                // Manual runs read the page back, then pass true to the status box asking the user
                // to verify and go on.
                infoBox.Update(browser.SafehWnd(), "Reviewing Coverages...", LogFileName, false);
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Coverage Page Complete. Verify Entries and Click Next to continue", LogFileName, true);
            }
            // The result of CheckForErrors is kept in closed; the method still returns an empty
            // string either way.
            closed = CheckForErrors();
            // Stays on this page while any AOP deductible or wind or hail list is still shown,
            // reading the coverages back on each tick. In manual runs this keeps whatever the user
            // edits in sync until they move on, cancel, or skip to the next site.
            while ((browser.SelectListByIdExists("q2iForm:general_general-tab-content_strDedAOP") ||
                browser.SelectListByIdExists("q2iForm:covAOPCombo") ||
                browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedAOP") ||
                browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strWindHail")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                GetCurrentCoverages();
            }

            // Reported once the Coverages page controls are gone and the next page is loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // An empty string means the page finished normally; only "NoPage" results produce
            // "Closed Unexpectedly".
            return "";
        }//Coverages
    }//Site_SouthernOak_Home
}//CyviRix
