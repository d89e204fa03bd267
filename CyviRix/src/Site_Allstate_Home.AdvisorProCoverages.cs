/*
 * Fills in a coverages page of a web quoting flow through a browser automation wrapper, then reads
 * back a quote and closes the browser. On the first call only, it sets selects and text boxes for
 * the "Homeowners" or "Condominium" product from instance fields such as policyType, AOP,
 * coverageA to coverageF and ho, may visit an additional-coverages page, and clicks
 * Validate/Recalculate. On every call it then calls GetCurrentCoveragesAdvisorPro and loops on the
 * Coverages page, fixing known validation messages and calling GetQuote until theQuote is filled
 * or a global flag is raised. It then calls AdvisorProPremium. Notes for the user build up in
 * pqMessages and addDesc, and any checked browser step that reports "NoPage" ends the method with
 * "Closed Unexpectedly".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CyviRix;
using System.Diagnostics;
using System.Management;
using OpenQA.Selenium;
using System.Runtime.InteropServices;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using AngleSharp.Io;
using Newtonsoft.Json;
using RestSharp;
using static CyviRix.Automation.WebSitePropertyCarrier;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {



        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as a browser call whose result is checked yields
        /// "NoPage". Otherwise it returns an empty string, after either closing every browser
        /// window (hands-free) or waiting for the user to close them. Many other clicks and waits
        /// are not checked, and several blocks swallow exceptions, so reaching the end does not by
        /// itself show that every field was set.
        /// </summary>
        private string AdvisorProCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            Logging.writeLog("Method AdvisorProCoverages Start", LogFileName);

            // The flag is set before any field is touched. A later call therefore skips the whole
            // fill block and goes straight to the read-back and quote loop, even if the first pass
            // returned early partway through.
            if (!advisorProCoveragesPageVisited)
            {
                advisorProCoveragesPageVisited = true;

                // The product names are compared exactly. Any other product value fills nothing
                // and falls through to the read-back part below.
                if (product == "Homeowners")
                {
                    #region Coverages Dwelling Selects

                    // The policy type is changed only when the current selection differs. The
                    // spinner wait runs only after a change, so later selects are not touched
                    // while that change is still being processed.
                    if (browser.SelectListByIdExists("PolicyTypeCd.SrcCd", "UseRegEx"))
                    {
                        if (browser.SelectListByIdGetSelection("PolicyTypeCd.SrcCd", "UseRegEx") != policyType)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);

                            if (browser.SelectListByIdSetBySelection("PolicyTypeCd.SrcCd", policyType, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                            WaitForSpinner();
                        }

                    }
                    // For Texas, the wind and hail, tropical cyclone and AOP selects take the raw
                    // field values. Every other state derives the hurricane and AOP pair from
                    // GetBestAOPWindCombo instead.
                    if(ho.State== "TX")
                    {
                        #region HomeOwners DWELL_COVERAGES_DESCRIPTION_T70_UID
                        // Each select is looked up first, so a field missing from the page is
                        // skipped without error. Only a "NoPage" result from the setter aborts the
                        // method.
                        if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_T70_UID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind and Hail Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_T70_UID", windHail, "Highlight", "NoRegEx") == "NoPage") {
                                return "Closed Unexpectedly";
                            }
                            
                        }
                        #endregion

                        #region HomeOwners DWELL_COVERAGES_DESCRIPTION_T32_UID
                        if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_T32_UID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Tropical Cyclone Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_T32_UID", hurricaneDeductible,"Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                            
                        }
                        #endregion
                        #region HomeOwners DWELL_COVERAGES_DESCRIPTION_001_UID
                        if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_001_UID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName);
                            // AOP is matched partially against the option text rather than
                            // exactly, unlike the two deductibles above, which use "NoRegEx" exact
                            // selection.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_001_UID", AOP, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                            
                        }
                        #endregion
                    }
                    else
                    {
                        // These two arrays are the candidate lists passed to GetBestAOPWindCombo
                        // along with coverageA, AOP and hurricaneDeductible. Of the returned pair,
                        // Item2 is used as a percentage for the hurricane select and Item1 as the
                        // AOP amount.
                        double[] cov = { 2, 5, 10 };
                        double[] csl = { 500, 1000, 2500 };
                        Tuple<string, string> t = CF.GetBestAOPWindCombo(csl, cov, coverageA, AOP, hurricaneDeductible);
                        

                        #region HomeOwners DWELL_COVERAGES_DESCRIPTION_T41_UID
                        if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_T41_UID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                            // The percent sign is added here. For example, Item2 "5" selects the
                            // option "5%" exactly.
                            if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_T41_UID", t.Item2 + "%", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                            
                        }
                        #endregion

                        #region HomeOwners DWELL_COVERAGES_DESCRIPTION_001_UID
                        if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_001_UID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName);
                            // Item1 is converted to a double and formatted with "{0:n0}", which
                            // adds group separators and drops decimals in the current culture. For
                            // example, "1000" becomes "1,000" under en-US, and that text is then
                            // matched partially against the option labels.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_001_UID", string.Format("{0:n0}", CF.ConvertStringToDouble(t.Item1)), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        }
                        #endregion
                    }
                    

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_T69_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_T69_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Building Structure Reimbursement Extended Limits", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_T69_UID", increaseReplacementCostOnDwelling, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_209_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_209_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Building Codes Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_209_UID", ordinanceLaw,"Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion
                    
                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_192_UID
                    // Unlike the other selects, this one is also skipped when it is disabled,
                    // because the disabled check is part of the condition.
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_192_UID") && !browser.SelectListByIdIsDisabled("DWELL_COVERAGES_DESCRIPTION_192_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        // The boolean option is mapped to the option text "Yes" or "No".
                        if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_192_UID", ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_277_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_277_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting SinkHole Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_277_UID", ho.SinkholeCoverage ? "Yes" : "No", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_02X_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_02X_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Liability Protection", LogFileName);
                        // coverageE goes through GetNumbersOnly, a double conversion and "{0:n0}"
                        // formatting before the partial match. For example, if GetNumbersOnly
                        // yields "300000", the select is matched on "300,000".
                        if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_02X_UID", string.Format("{0:n0}", CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageE))), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_02Y_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_02Y_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Protection", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_02Y_UID", string.Format("{0:n0}", CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageF))), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_003_UID
                    // Field 003 can be either a text box or a select. The text box is tried first,
                    // and the select branch runs only when no text box with that id exists. Field
                    // 104 below follows the same pattern.
                    if (browser.TextBoxByIdExists("DWELL_COVERAGES_DESCRIPTION_003_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Prop Protection", LogFileName);
                        if (browser.TextBoxByIdSetValue("DWELL_COVERAGES_DESCRIPTION_003_UID", coverageC,"Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                    }
                    else if(browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_003_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Prop Protection", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_003_UID",coverageC, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_104_UID
                    if (browser.TextBoxByIdExists("DWELL_COVERAGES_DESCRIPTION_104_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.TextBoxByIdSetValue("DWELL_COVERAGES_DESCRIPTION_104_UID", coverageB, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                    }
                    else if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_104_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_104_UID", coverageB, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    #region HomeOwners DWELL_COVERAGES_DESCRIPTION_004_UID
                    if (browser.SelectListByIdExists("DWELL_COVERAGES_DESCRIPTION_004_UID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("DWELL_COVERAGES_DESCRIPTION_004_UID", coverageD, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion

                    // The span text must equal this message exactly. When it does,
                    // Validate/Recalculate and then Reapply Recommendations are clicked, each
                    // followed by a fixed WaitUsingTicks(4) pause. Neither click result is checked
                    // for "NoPage".
                    if (browser.SpanByIdGetText("spnIcon_DWELL_COVERAGE") == "Changes made have impacted the premium")
                    {
                        infoBox.Update(browser.SafehWnd(), "Changes were made that impact the premium... Clicking Validate/Recalculate Button", LogFileName);
                        browser.ButtonByIdClick("DWELL_COVERAGE", "Highlight");
                        CF.WaitUsingTicks(4);
                        infoBox.Update(browser.SafehWnd(), "Clicked Reapply Recommendations", LogFileName);
                        browser.ButtonByValueClick("Reapply Recommendations");
                        CF.WaitUsingTicks(4);
                    }
                    // Only when ho.Families is the string "1" is coverage C forced to half of the
                    // coverage A amount shown on the page. The check is skipped for any browser
                    // wrapper other than AutomateEdge or AutomateChrome.
                    if (ho.Families == "1")
                    {

                        if (browser is AutomateEdge)
                        {
                        
                            AutomateEdge edge = browser as AutomateEdge;
                            string coverageCValue = null;
                            // Coverage A is read from the visible text of the element named
                            // "coverage_amount", not from the coverageA field. The page's current
                            // value is therefore what is compared.
                            string coverageAText = CF.GetNumbersOnly(edge._driver.FindElement(By.Name("coverage_amount")).Text);
                            string coverageCSelection = browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_003_UID");
                            int coverageAAmount, coverageCAmount;

                            // The Edge path takes the third space-separated word of the 003
                            // selection text. For example, "a b $150,000" yields "$150,000" and
                            // then its digits. With fewer than three words, coverageCValue stays
                            // null, TryParse leaves coverageCAmount at 0, and any nonzero coverage
                            // A then triggers the adjustment.
                            if (coverageCSelection.Split(' ').Length > 2)
                            {
                                string[] selectionParts = coverageCSelection.Split(' ');
                                coverageCValue = CF.GetNumbersOnly(selectionParts[2].Trim());
                            }

                            int.TryParse(coverageCValue, out coverageCAmount);
                            // The adjustment runs only if coverage A parses as an int and differs
                            // from twice coverage C. For example, A=300000 and C=140000 gives
                            // 280000 ≠ 300000, so C is set to "150000". With A=300000 and
                            // C=150000, nothing changes.
                            if (int.TryParse(coverageAText, out coverageAAmount) && !(coverageCAmount * 2 == coverageAAmount))
                            {
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Adjusted Coverage C to 50% of Coverage A", LogFileName);
                                    string newCoverageC = (coverageAAmount * 0.5).ToString();

                                    // The note goes into pqMessages before the field is written.
                                    // It uses the old integer amount and the new value as a
                                    // string.
                                    pqMessages += string.Format("Coverage C was adjusted from {0} to {1}\r\n", coverageCAmount, newCoverageC);
                                    // A text box is cleared first, since SendKeys types into the
                                    // field as it stands (a select list cannot be cleared).
                                    if (browser.TextBoxByIdExists("DWELL_COVERAGES_DESCRIPTION_003_UID")) edge._driver.FindElement(By.Id("DWELL_COVERAGES_DESCRIPTION_003_UID")).Clear();
                                    edge._driver.FindElement(By.Id("DWELL_COVERAGES_DESCRIPTION_003_UID")).SendKeys(newCoverageC);
                                }
                                catch { }
                            }

                        }
                        
                        
                        else if (browser is AutomateChrome)
                        {
                            // The Chrome path reads coverage C from the 003 element's value
                            // attribute instead of the select text. Convert.ToInt32 throws on text
                            // that is not a valid integer, and the empty catch then skips the
                            // adjustment without any message.
                            try
                            {
                                AutomateChrome chrome = browser as AutomateChrome;
                                string coverageAText = CF.GetNumbersOnly(chrome._driver.FindElement(By.Name("coverage_amount")).Text);
                                string coverageCText = CF.GetNumbersOnly(chrome._driver.FindElement(By.Id("DWELL_COVERAGES_DESCRIPTION_003_UID")).GetAttribute("value"));
                                int coverageAAmount = Convert.ToInt32(coverageAText);
                                int coverageCAmount = Convert.ToInt32(coverageCText);
                                if (!(coverageCAmount * 2 == coverageAAmount))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Adjusted Coverage C to 50% of Coverage A", LogFileName);
                                    string newCoverageC = (coverageAAmount * 0.5).ToString();

                                    pqMessages += string.Format("Coverage C was adjusted from {0} to {1}\r\n", coverageCAmount, newCoverageC);
                                    if (browser.TextBoxByIdExists("DWELL_COVERAGES_DESCRIPTION_003_UID")) chrome._driver.FindElement(By.Id("DWELL_COVERAGES_DESCRIPTION_003_UID")).Clear();
                                    chrome._driver.FindElement(By.Id("DWELL_COVERAGES_DESCRIPTION_003_UID")).SendKeys(newCoverageC);
                                }
                            }
                            catch { }
                        }
                    }

                    // Texas quotes never open the additional-coverages page. They go straight to
                    // the Validate/Recalculate step below.
                    if (ho.State != "TX")
                    {
                    #endregion

                        // The button is clicked by name, and WaitForComplete lets the new page
                        // load before its links are inspected.
                        if (browser.ButtonByNameClick("gotoAdditionalCoverages","Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                        browser.WaitForComplete();

                        // The "Remove All Additional Coverages" link is taken as the sign that the
                        // additional-coverages page is showing. If it is absent, none of the
                        // optional coverages, Update Premium or recovery steps in this block run.
                        if (browser.LinkByTextExists("Remove All Additional Coverages"))
                        {
                            #region Optional Protection for Mold
                            // "Not Desired" is the sentinel for no mold coverage. Any other value
                            // is used as the option text for select "252", once the coverage span
                            // is clicked and the page has finished loading.
                            if (fungusMold != "Not Desired")
                            {
                                if (browser.SpanByTextExists("Optional Protection for Mold"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Optional Protection for Mold", LogFileName);

                                    if (browser.SpanByTextClick("Optional Protection for Mold", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                    browser.WaitForComplete();

                                    if (browser.SelectListByIdSetBySelection("252", fungusMold, "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }
                            #endregion

                            #region Home Day Care
                            if (ho.BusinessOnPremises == "Daycare")
                            {
                                if (browser.SpanByTextExists("Home Day Care"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Home Day Care", LogFileName);

                                    if (browser.SpanByTextClick("Home Day Care", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                    browser.WaitForComplete();
                                    // Day care is added by clicking its span and then choosing
                                    // option "1" in select "105". It applies only when
                                    // ho.BusinessOnPremises is exactly "Daycare".
                                    if (browser.SelectListByIdSetBySelection("105", "1", "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                }
                            }
                            #endregion

                            #region Loss Assessment
                            // Loss assessment is skipped when ho.LossAssessment is null, empty, or
                            // reduces to the digits "0". The gate reads ho.LossAssessment, while
                            // the option selected below comes from the separate lossAssessment
                            // field.
                            if (!string.IsNullOrEmpty(ho.LossAssessment) && (CF.GetNumbersOnly(ho.LossAssessment) != "0"))
                            {
                                if (browser.SpanByTextExists("Loss Assessment"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);

                                    if (browser.SpanByTextClick("Loss Assessment", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                    browser.WaitForComplete();
                                    // Select "009" is changed only when its current selection
                                    // differs from lossAssessment. Any exception here is logged
                                    // with its message and stack trace, and the remaining steps
                                    // continue.
                                    try
                                    {
                                        if (browser.SelectListByIdGetSelection("009") != lossAssessment)
                                        {
                                            string was = browser.SelectListByIdGetSelection("009");
                                            infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage Amount", LogFileName);
                                            if (browser.SelectListByIdSetBySelection("009", lossAssessment, "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                            browser.WaitForComplete();
                                        }
                                    }
                                    catch (Exception e) { Logging.writeLog("Error:" + e.Message + " " + e.StackTrace, LogFileName); }

                                }

                            }
                            #endregion

                            // The return to coverages is attempted with a fixed WaitUsingTicks(2)
                            // pause. Any exception is ignored, so the next checks run on whatever
                            // page is current.
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                browser.LinkByTextClick("Back to Coverages", "Highlight");
                                CF.WaitUsingTicks(2);
                            }
                            catch { }

                            // Both premium buttons are checked on their own, so either one, both
                            // or neither may be clicked. Each is followed by WaitForComplete.
                            if (browser.ButtonByTextExists("Update Premium"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Update Premium", LogFileName);
                                if (browser.ButtonByTextClick("Update Premium", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                browser.WaitForComplete();
                            }

                            if (browser.ButtonByTextExists("Update Premium and Continue"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Update Premium", LogFileName);
                                if (browser.ButtonByTextClick("Update Premium and Continue", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                                browser.WaitForComplete();
                            }

                            // If the Validate/Recalculate button (id DWELL_COVERAGE) is missing
                            // after the steps above, the page is treated as stuck on additional
                            // coverages. A note is appended to addDesc, all additional coverages
                            // are removed, and the confirmation and back-to-coverages elements are
                            // clicked by their data-uid attributes. Errors in those last two
                            // clicks are ignored.
                            if (!browser.ButtonByIdExists("DWELL_COVERAGE"))
                            {
                                addDesc += " Error adding optional coverages on site. Please verify.";
                                infoBox.Update(browser.SafehWnd(), "Clicking Remove All Additional Coverages", LogFileName);
                                if (browser.LinkByTextClick("Remove All Additional Coverages", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                                try
                                {
                                    ClickElementByAttribute("data-uid", "REPORT_CONFIRMATION_CONTINUE_BTN_UID", "button");
                                    infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                    ClickElementByAttribute("data-uid", "ADC_GO_TO_COVERAGES_UID", "a");
                                }
                                catch { };
                                browser.WaitForComplete();
                            }
                        }
                    }

                    #region HomeOwners DWELL_COVERAGE
                    // This runs for both the Texas and non-Texas paths, and only when the button
                    // is not disabled.
                    if (!browser.ButtonByIdDisabled("DWELL_COVERAGE"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName);
                        if (browser.ButtonByIdClick("DWELL_COVERAGE", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    #endregion
                }

            
                #region Condo
                // The condo fields are addressed by these strings passed as ids, with no existence
                // checks. Every setter runs in order, and only a "NoPage" result stops the
                // sequence.
                if (product == "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Personal Property Protection Replacement Cost Method", ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Building Codes Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building Codes Coverage", ordinanceLaw, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                    {
                        // The condo candidates mix dollar amounts with the percentages 2, 3, 5 and
                        // 10, and coverageC (not coverageA) is passed as the base. The length test
                        // tells the two apart: Item2 "10" becomes "10%", while "1000" becomes
                        // "$1,000" through "{0:n0}".
                        double[] cov = {500,750,1000,1500,2000,2500,3000,5000, 2, 3, 5, 10 };
                        double[] csl = {500,750,1000,1500,2000,2500,3000,5000 };
                        Tuple<string, string> t = CF.GetBestAOPWindCombo(csl, cov, coverageC, AOP, hurricaneDeductible);
                        string aop = t.Item2 + "%";
                        if(t.Item2.Length > 2)
                        {
                            aop = "$"+ string.Format("{0:n0}", CF.ConvertStringToDouble(t.Item2));
                        }
                        // Item1 is always rendered as a dollar amount. For example, "2500" becomes
                        // "$2,500", which is then matched partially against the property
                        // deductible options.
                        string aop_new= "$" + string.Format("{0:n0}", CF.ConvertStringToDouble(t.Item1));

                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Hurricane Deductible",aop, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting SinkHole Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Sinkhole Activity Coverage", ho.SinkholeCoverage ? "Yes" : "No", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("Building or Personal Property Deductible", aop_new, "Highlight","UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Liability Protection", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("Family Liability Protection", string.Format("{0:n0}", CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageE))), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Protection", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("Guest Medical Protection", string.Format("{0:n0}", CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageF))), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Additional_living", coverageD, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Building Prop Protection", LogFileName);
                        // Coverage A goes into a text box whose id addresses a coverage index in
                        // the page's form model. The loss assessment below is reduced to digits
                        // with GetNumbersOnly before it is entered.
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.HomeLineBusiness[0].DwellInfo[0].Coverage[5].Limit[0].FormatText", coverageA, "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessments", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.HomeLineBusiness[0].DwellInfo[0].Coverage[8].Limit[0].FormatText", CF.GetNumbersOnly(ho.LossAssessment), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    // The additional-coverages page is opened only when water backup, personal
                    // injury or mold coverage is wanted, and never for Texas. Identity theft is
                    // handled only inside this block, so requesting it alone does not open the
                    // page.
                    if ((ho.WaterBackup || ho.PersonalInjuryCoverage || fungusMold != "Not Desired") && ho.State != "TX")
                    {
                        if (browser.ButtonByNameClick("gotoAdditionalCoverages","Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }

                        #region Identity Theft
                        
                        // Identity theft is added just by clicking its span. No option is chosen
                        // afterward.
                        if (ho.IdentityTheft)
                        {
                            if (browser.SpanByTextExists("Identity Theft Expenses"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Identity Theft Expenses", LogFileName);
                                if (browser.SpanByTextClick("Identity Theft Expenses", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                            
                        }
                        #endregion

                        #region Optional Protection for Mold
                        if (fungusMold != "Not Desired")
                        {
                            if (browser.SpanByTextExists("Optional Protection for Mold"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Optional Protection for Mold", LogFileName);

                                if (browser.SpanByTextClick("Optional Protection for Mold", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }

                                if (browser.SelectListByIdSetBySelection("252", fungusMold, "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                            }
                        }
                        #endregion

                        #region Personal Injury Coverage
                        if (ho.PersonalInjuryCoverage && browser.SpanByTextExists("Personal Injury"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                            if (browser.SpanByTextClick("Personal Injury", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                            // Personal injury always takes the fixed option "300000/600000" in
                            // select "127", whatever the other inputs are.
                            if (browser.SelectListByIdSetBySelection("127", "300000/600000", "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                        }
                        #endregion

                        #region Water Backup
                        if (ho.WaterBackup && browser.SpanByTextExists("Water Backup"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                            if (browser.SpanByTextClick("Water Backup", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                            // Water backup takes its option text from the waterBackup field, and
                            // only when ho.WaterBackup is set and the span exists.
                            if (browser.SelectListByIdSetBySelection("016", waterBackup, "Highlight", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                        }
                        #endregion

                        // Unlike the homeowners path, Update Premium is clicked here without first
                        // checking that the button exists. Only a "NoPage" result is acted on.
                        infoBox.Update(browser.SafehWnd(), "Clicking Update Premium", LogFileName);
                        if (browser.ButtonByTextClick("Update Premium", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") { return "Closed Unexpectedly"; }
                        browser.WaitForComplete();
                        // The back link is found by XPath on its data-uid through the concrete
                        // wrapper type. Any failure, or a wrapper of another type, leaves the
                        // browser where it is.
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome chrome = browser as AutomateChrome;
                                infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                IWebElement element = chrome.FindElementByXPath("//a[@data-uid=\"rp-condo-adc-to-coverages\"]");
                                chrome.ClickElement(element);
                            }
                            else if (browser is AutomateEdge)
                            {
                                AutomateEdge edge = browser as AutomateEdge;
                                infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                IWebElement element = edge.FindElementByXPath("//a[@data-uid=\"rp-condo-adc-to-coverages\"]");
                                edge.ClickElement(element);
                            }
                        }
                        catch { }
                        if (browser.ButtonByTextExists("Update Premium and Continue"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Update Premium and Continue", LogFileName);
                            if (browser.ButtonByTextClick("Update Premium and Continue", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        }

                        // A missing "Validate or Recalculate" button is taken to mean the page did
                        // not return to coverages. The recovery then removes all additional
                        // coverages, confirms, and clicks the back link through the concrete
                        // wrapper, with errors in those clicks ignored.
                        if (!browser.ButtonByTextExists("Validate or Recalculate"))
                        {
                            addDesc += " Error adding optional coverages on site. Please verify.";
                            infoBox.Update(browser.SafehWnd(), "Clicking Remove All Additional Coverages", LogFileName);
                            if (browser.LinkByTextClick("Remove All Additional Coverages", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                            try
                            {
                                if (browser is AutomateChrome)
                                {
                                    AutomateChrome chrome = browser as AutomateChrome;
                                    IWebElement element = chrome.FindElementByXPath("//button[@data-uid=\"REPORT_CONFIRMATION_CONTINUE_BTN_UID\"]");
                                    chrome.ClickElement(element);
                                    infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                    element = chrome.FindElementByXPath("//a[@data-uid=\"rp-condo-adc-to-coverages\"]");
                                    chrome.ClickElement(element);
                                }
                                else if (browser is AutomateEdge)
                                {
                                    AutomateEdge edge = browser as AutomateEdge;
                                    IWebElement element = edge.FindElementByXPath("//button[@data-uid=\"REPORT_CONFIRMATION_CONTINUE_BTN_UID\"]");
                                    edge.ClickElement(element);
                                    infoBox.Update(browser.SafehWnd(), "Clicking Back to coverages", LogFileName);
                                    element = edge.FindElementByXPath("//a[@data-uid=\"rp-condo-adc-to-coverages\"]");
                                    edge.ClickElement(element);
                                }


                            }
                            catch { };
                            browser.WaitForComplete();
                        }


                    }

                    // Validate or Recalculate is clicked on every condo pass, whether or not
                    // additional coverages were visited.
                    infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName);
                    if (browser.ButtonByTextClick("Validate or Recalculate", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                }
                #endregion

            }

            // This runs on every call, including calls that skipped filling. If the
            // additional-coverages remove link is still on the page, it goes back to coverages
            // first.
            if (browser.ElementByTagAndAttributeValueExists("a", "data-uid", "RP_HOME_REMOVE_ALL_COVERAGES_LINK_ADC"))
            {
                infoBox.Update(browser.SafehWnd(),"Clicking Back To Coverages",LogFileName);
                ClickElementByAttribute("data-uid", "ADC_GO_TO_COVERAGES_UID", "a");
            }

            GetCurrentCoveragesAdvisorPro();

            #region handle any wind hail, sinkhole, or lower protection messages
            // The loop repeats while a "Coverages" heading is present, theQuote is blank, and
            // neither QRGlobals flag is set. Each pass handles the known messages, runs
            // CheckForError, and calls GetQuote. A non-blank quote, a page change or a raised flag
            // ends it.
            while (browser.ElementByTagAndTextExists("h1", "Coverages") && (string.IsNullOrWhiteSpace(theQuote)) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // In hands-free mode, the first wind and hail option whose digits are at least the
                // AOP digits is chosen. For example, AOP "$1,000 All ..." is split on "All" to
                // give 1000, so options "$500", "$1,000", "$2,500" yield "$1,000". If none
                // qualifies, the value passed to the setter is null.
                if (browser.ListItemByTextExists("Wind Hail Deductible:  Must be greater than or equal to the Dwelling/Personal Property/Other Structures Deductible"))
                {
                    if (handsFree)
                    {
                        List<string> hailValues = browser.SelectListByIdGetAllSelectionsReturnList("DWELL_COVERAGES_DESCRIPTION_T70_UID");
                        string aopValue = browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_001_UID").Split(new string[] { "All" }, StringSplitOptions.None).First();
                        string newHailValue = hailValues.Where(w => CF.ConvertStringToInteger(CF.GetNumbersOnly(w)) >= CF.ConvertStringToInteger(CF.GetNumbersOnly(aopValue))).FirstOrDefault();

                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_T70_UID", newHailValue, "Highlight","NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                        infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName);
                        if (browser.ButtonByIdClick("DWELL_COVERAGE", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        // Without hands-free, only a status message is shown. The loop keeps
                        // running, so the message repeats until the page changes or a flag is
                        // raised.
                        infoBox.Update(browser.SafehWnd(), "Update Wind/Hail Deductible to be greater than or equal to Dwelling/Personal Property/Other Structures to continue", LogFileName, true);
                    }
                }


                // When the sinkhole message appears, sinkhole coverage is turned off, a note is
                // added to addDesc, and the page is recalculated.
                if (browser.ListItemByTextExists("Sinkhole Coverage Must Be Processed via WSR - Sinkhole Coverage", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting SinkHole Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DWELL_COVERAGES_DESCRIPTION_277_UID", "No", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    addDesc += "Sinkhole Coverage set to No - Must Be Processed via WSR";
                    infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName);
                    if (browser.ButtonByIdClick("DWELL_COVERAGE", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                }

                CheckForError();

                #region wind hail recalculate failed fix
                try
                {
                    // The new limit is taken from the text of the "c-list__item" list item, as its
                    // first space-separated word that contains "$". For example, "... at least
                    // $45,000" gives "$45,000", whose digits are typed into field 003 before
                    // recalculating.
                    if (browser.ListItemByTextExists("Personal Property Protection Limit:", "UseRegEx"))
                    {
                        //We need to scrape the message to give us the new values we should change it to
                        string txt = browser.ListItemByClassGetText("c-list__item");
                        txt = txt.Split(' ').Where(s => s.Contains("$")).FirstOrDefault();
                        infoBox.Update(browser.SafehWnd(), "Resetting Personal Prop Protection", LogFileName);
                        if (browser.TextBoxByIdSetValue("DWELL_COVERAGES_DESCRIPTION_003_UID", CF.GetNumbersOnly(txt), "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        pqMessages += "In order to complete this quote, Personal Prop Protection was changed to " + txt;
                        infoBox.Update(browser.SafehWnd(), "Clicking Validate/Recalculate", LogFileName);
                        if (browser.ButtonByIdClick("DWELL_COVERAGE", "Highlight", "UseRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                        GetCurrentCoveragesAdvisorPro();
                    }

                    


                    // GetQuote runs inside the same try. An exception anywhere above in this block
                    // therefore leaves theQuote unchanged for this pass, and the loop tries again.
                    theQuote = GetQuote();
                }
                catch { }
                #endregion
            }
            #endregion
            // The premium step runs once the loop has ended, whether the quote was found or the
            // loop stopped for another reason.
            AdvisorProPremium();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // Hands-free runs close every browser window themselves. Otherwise the user is asked
            // to close them, and the method polls GETURL each tick until it returns null or empty,
            // with no timeout.
            if (handsFree)
            {
                if (browser is AutomateEdge)
                {
                    AutomateEdge edge = browser as AutomateEdge;
                    if (edge._driver.WindowHandles.Count > 0)
                    {
                        // Handles are closed from the last index down, because WindowHandles is
                        // read again on each pass and shrinks as windows close. A rising index
                        // would run past the end of the shrinking list.
                        for (int i = edge._driver.WindowHandles.Count - 1; i >= 0; i--)
                        {
                            edge._driver.SwitchTo().Window(edge._driver.WindowHandles[i]);
                            edge.Close();
                        }
                    }
                }
                else if (browser is AutomateChrome)
                {

                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome._driver.WindowHandles.Count > 0)
                    {
                        for (int i = chrome._driver.WindowHandles.Count - 1; i >= 0; i--)
                        {
                            chrome._driver.SwitchTo().Window(chrome._driver.WindowHandles[i]);
                            chrome.Close();
                        }
                    }
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Log out and Close all open Allstate browser windows to continue..", LogFileName, true);
                while (!string.IsNullOrEmpty(browser.GETURL())) { CF.WaitUsingTicks(1); }
            }
            
            Logging.writeLog("Method AdvisorProCoverages End", LogFileName);
            // An empty string is the success result. Every early exit above returns "Closed
            // Unexpectedly" instead.
            return "";
        }
    }
}
