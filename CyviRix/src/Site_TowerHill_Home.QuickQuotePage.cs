/*
 * Fills the carrier's quick-quote form through browser automation, then reads the rate table the
 * site returns and picks a market or hands the choice to the user. On the first call only, guarded
 * by QuickQuotePageVisited, QuickQuotePage may obtain a replacement-cost figure and derives
 * coverageA and the B, C and D amounts or percentages from it. It then walks the form one control
 * at a time, and any set or click call that returns "NoPage" aborts through the ExitHere label.
 * After saving, it requests rates, parses the rate table, and either clicks the cheapest priced
 * cell in hands-free mode or prompts the user, and finally polls while the quote form stays open.
 * FillCoverageBandD re-applies coverages B and D after a market is chosen, comparing the page
 * against the coverageB, coverageBPct and coverageDPct fields that QuickQuotePage set earlier.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using CyviRix.Automation;
using static CyviRix.CommonFunctions;
using RestSharp;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Text.RegularExpressions;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns the local result, which shadows the class field of the same name. It is "" on
        /// the normal path and on almost every abort. It is "NoPage" only when the building code
        /// grade, territory, mobile home type, park status or unit stories select reports no page.
        /// Outcomes for the caller, such as "Validation Error", "Risk ineligible", "Risk
        /// Ineligible" or "Error", are written to this.result instead. A caller that needs to know
        /// why quoting stopped must therefore read that field and not the return value.
        /// </summary>
        private string QuickQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName, false);
            // Every exit passes through the ExitHere label, so result must already hold the
            // intended return value before each goto; the empty string set here is what the normal
            // path returns.
            string result = "";
            string id;
            IEnumerable<IWebElement> errorsList;
            string errors;

            // The flag is set before anything is filled, so every later call skips the whole form
            // fill and starts at the rate-table handling near the end. The flag stays set even
            // when this pass aborts early through ExitHere, so an aborted fill is not retried by a
            // second call.
            if (!QuickQuotePageVisited)
            {
                QuickQuotePageVisited = true;
                // With ho.RCE set, coverage A comes from QRGlobals.GetRCEAmountAll when that
                // returns a value. An empty return makes the page compute its own valuation and
                // may run Site_360Value_RCE. If that run produces nothing, coverageA keeps the
                // value it already had.
                if (ho.RCE)
                {
                    // The lookup is given CarrierName, a fixed valuation name, the browser window
                    // handle and handsFree; only whether the returned string is empty decides the
                    // branch below.
                    string rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);

                    if (string.IsNullOrEmpty(rceAmount))
                    {
                        // Cleared so that the later empty check on QRGlobals.RCEValue reflects
                        // only what the Site_360Value_RCE run below stores, and not a value left
                        // over from an earlier quote.
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicking Calculate 360Value", LogFileName, false);
                        // The calculate control may be rendered as a span or as a button, so the
                        // span is tried first and then the button. When neither exists, nothing is
                        // clicked and the error check below still runs against the page as it is.
                        if (browser.SpanByTextExists("Calculate 360Value"))
                            browser.SpanByTextClick("Calculate 360Value");
                        else if (browser.ButtonByTextExists("Calculate 360Value"))
                            browser.ButtonByTextClick("Calculate 360Value");
                        // The fixed pause and LoadingWait give the calculation time to finish
                        // before the page is inspected for an error alert; without them the alert
                        // check could run before any result appears.
                        CF.WaitUsingTicks(5);
                        LoadingWait();

                        // Error handling after the calculate click runs only for AutomateChrome.
                        // With any other browser type, an error alert is left on the page and the
                        // flow goes on to the open-valuation step unchanged.
                        if (browser.DivByClassExists("alert alert-block alert-error"))
                        {
                            //handle errors before continuing RCE check
                            if (browser is AutomateChrome)
                            {
                                errorsList = GetErrors();
                                AutomateChrome browIE = (AutomateChrome)browser;

                                // Only the first error's text is examined. A
                                // missing-square-footage error with an enabled square-footage box
                                // is treated as recoverable: ho.SquareFeet is written, the alert
                                // is dismissed and the calculation is clicked once more. Any other
                                // first error, or the same error with a disabled box, goes to
                                // HandleErrors and the method returns "".
                                if (errorsList.ElementAt(0).Text.Contains("Error in response from 360Value: Invalid Inputs: Total finished square feet must be answered.") && !browser.TextBoxByNameIsDisabled("policyTerm|underwriting|squareFootage"))
                                {
                                    //try to update sq ft and recalculate 360
                                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                                    // A "NoPage" return from any set or click call is the abort
                                    // signal used throughout the method: result is assigned and
                                    // control jumps to ExitHere without touching any further
                                    // field.
                                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|squareFootage", ho.SquareFeet, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                    {
                                        result = "";
                                        goto ExitHere;
                                    }

                                    // The close button is looked up inside the error alert by
                                    // XPath. When it is found, it is clicked and
                                    // WaitForComplete(10) is called, so the first attempt's alert
                                    // is gone before the second calculation. A null lookup simply
                                    // skips the dismissal.
                                    IWebElement closeError = browIE.GetElementByxPath("//div[@class=\"alert alert-block alert-error\"]/button[@class=\"close\"]", 0);
                                    if (closeError != null)
                                    {
                                        browIE.ClickElement(closeError);
                                        browIE.WaitForComplete(10);
                                    }

                                    // The retry is made once. Its outcome is not checked for
                                    // errors here, and the flow continues to the open-valuation
                                    // step either way, where an error alert after the open click
                                    // still aborts.
                                    infoBox.Update(browser.SafehWnd(), "Clicking Calculate 360Value again", LogFileName, false);
                                    if (browser.SpanByTextExists("Calculate 360Value"))
                                        browser.SpanByTextClick("Calculate 360Value");
                                    else if (browser.ButtonByTextExists("Calculate 360Value"))
                                        browser.ButtonByTextClick("Calculate 360Value");
                                    CF.WaitUsingTicks(5);
                                    LoadingWait();
                                }
                                else
                                {
                                    // HandleErrors receives the whole error list, not just the
                                    // first entry that the test above examined.
                                    HandleErrors(errorsList);
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                        }

                        // writeoff becomes true only when an open control was clicked and no error
                        // alert followed. It decides between running Site_360Value_RCE and
                        // accepting the page's own calculation from pre-filled characteristics.
                        bool writeoff = false;

                        // The span form of the open control is preferred and the button form is
                        // tried only when no span exists. In both cases, an error alert straight
                        // after the click sends the error list to HandleErrors and the method
                        // returns "".
                        if (browser.SpanByTextExists("Open 360Value"))
                        {

                            infoBox.Update(browser.SafehWnd(), "Clicking Open 360Value", LogFileName, false);
                            browser.SpanByTextClick("Open 360Value");
                            if (browser.DivByClassExists("alert alert-block alert-error"))
                            {
                                errorsList = GetErrors();
                                HandleErrors(errorsList);
                                result = "";
                                goto ExitHere;
                            }
                            else
                            {
                                writeoff = true;
                            }
                        }
                        else if (browser.ButtonByTextExists("Open 360Value"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Open 360Value", LogFileName, false);
                            browser.ButtonByTextClick("Open 360Value");
                            if (browser.DivByClassExists("alert alert-block alert-error"))
                            {
                                errorsList = GetErrors();
                                HandleErrors(errorsList);
                                result = "";
                                goto ExitHere;
                            }
                            else
                            {
                                writeoff = true;
                            }

                        }

                        // When neither open control was present, writeoff stays false and only a
                        // note is appended to pqMessages. coverageA then keeps whatever value it
                        // already held, and the derivation below uses that value.
                        if (writeoff)
                        {

                            // The pause and LoadingWait let the opened valuation load before the
                            // Site_360Value_RCE object starts working on the same browser.
                            CF.WaitUsingTicks(5);
                            LoadingWait();
                            // The valuation object shares the current browser, quote data, client
                            // and log file. The using block disposes it even when StartRCE throws.
                            using (Site_360Value_RCE rce = new Site_360Value_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", ""))
                            {
                                // Exceptions from StartRCE are logged twice, once to the shared
                                // log naming rce.LogFileName and once with message and stack trace
                                // to that file, then swallowed. A failed valuation therefore falls
                                // through to the empty-value branch below instead of stopping the
                                // quote.
                                try
                                {
                                    rce.StartRCE();
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "QuoteRush");
                                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                                }
                            }

                            // An empty QRGlobals.RCEValue means the valuation stored nothing, so
                            // coverageA is kept and pqMessages records the value that was used.
                            // Otherwise coverageA is replaced by CF.RoundUp applied to
                            // QRGlobals.RCEValue with a step of 100.
                            if (string.IsNullOrEmpty(QRGlobals.RCEValue))
                                pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                            else
                                coverageA = CF.RoundUp(QRGlobals.RCEValue, 100);

                            // When the page offers a reload link after the valuation, it is
                            // clicked, followed by a pause, before the loading wait. The form
                            // fields below are then worked on in the reloaded page.
                            if (browser.LinkByTextExists("reload the page"))
                            {
                                browser.LinkByTextClick("reload the page");
                                CF.WaitUsingTicks(4);
                            }
                            LoadingWait();
                        }
                        else
                        {
                            pqMessages += "RCE was calculated with pre-filled key characteristics.\r\n";
                        }

                    }
                    else
                    {
                        // A non-empty amount from QRGlobals.GetRCEAmountAll becomes coverageA
                        // directly, and the page's own calculation and the Site_360Value_RCE run
                        // are skipped entirely.
                        coverageA = rceAmount;
                    }

                    // Coverages B, C and D are derived only when some coverage A exists. The same
                    // derivation is repeated later, after the valuation range check, so any change
                    // to how these values are computed has to be made in both places.
                    if (!string.IsNullOrEmpty(coverageA))
                    {
                        // coverageA is normalised with CF.GetNumbersOnly before use, so later
                        // comparisons with page values run against the same form.
                        coverageA = CF.GetNumbersOnly(coverageA);
                        // When ho.FormType contains "3", coverageA is replaced by
                        // Service_TowerHill_Home.GetIncreasedCoverageA, called with the county,
                        // the form type and whether ho.WindOnlyEligible equals "Yes".
                        if (ho.FormType.Contains("3"))
                            coverageA = Service_TowerHill_Home.GetIncreasedCoverageA(coverageA, ho.County, ho.FormType, ho.WindOnlyEligible == "Yes");


                        // A blank or "Custom" ho.CoverageBPercent means the percentage is derived
                        // from coverageA and ho.CoverageB through CF.GetCoverageBPercent. Any
                        // other value is taken as the chosen percentage. Either way,
                        // GetCoverageBPct turns it into coverageBPct, which the percentage select
                        // is compared against.
                        string coverageBpctstr;
                        //calculate coverage B using CoverageA 
                        if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                            coverageBpctstr = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                        else
                            coverageBpctstr = ho.CoverageBPercent;
                        coverageBPct = GetCoverageBPct(coverageBpctstr);

                        //calculate coverageC percentage using calculated CoverageA 
                        if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                            coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                        else
                            coverageC = CF.GetNumbersOnly(ho.CoverageC);

                        // With increaseCovC set, GetMinimumCoverageC receives the chosen coverageC
                        // together with coverageA, and its result replaces coverageC.
                        if (increaseCovC)
                            coverageC = GetMinimumCoverageC(coverageC, coverageA);

                        string coverageDpctstr;
                        // Same rule as coverage B: a blank or "Custom" ho.CoverageDPercent derives
                        // the percentage from coverageA and ho.CoverageD, any other value is used
                        // as given, and GetCoverageDPct turns it into coverageDPct.
                        if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                            coverageDpctstr = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                        else
                            coverageDpctstr = ho.CoverageDPercent;
                        coverageDPct = GetCoverageDPct(coverageDpctstr);
                    }
                }

                // This pause and LoadingWait run whether or not the replacement-cost block ran, so
                // the form is settled before the first field write.
                CF.WaitUsingTicks(1);
                LoadingWait();

                // The email box is written only when emailAddress has a value. An empty address
                // leaves whatever the page already shows.
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|emailAddress", emailAddress, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                // Coverage A is skipped entirely when HO4 is set. Otherwise the box is written
                // only when the CF.GetNumbersOnly form of its current value differs from
                // coverageA. When they match, the box is only highlighted, and any failure of that
                // highlight is ignored.
                if (!HO4)
                {
                    if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx")) != coverageA)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", coverageA, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Highlighting needs the AutomateChrome element API, so other browser
                            // types skip it silently.
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome browChrome = (AutomateChrome)browser;
                                browChrome.HighlightElement(browChrome.FindElementByXPath("//input[@name=\"policyTerm|coverages|coverageA\"]"));
                            }
                        }
                        catch
                        {
                        }

                    }
                }

                CF.WaitUsingTicks(2);
                // id is reused as a scratch variable holding the current field name. It is cleared
                // near the end, before the rate-table code uses it for the chosen cell's id.
                id = "policyTerm|coverages|coverageB";

                // The block is entered when MHO is set, when the coverage B text box is enabled,
                // or when the coverage B percentage select is enabled. Inside, an enabled text box
                // takes the amount coverageB and wins over the select. The select takes
                // coverageBPct only when the box is disabled. With MHO set and both controls
                // disabled, the block is entered but writes nothing.
                if (!(!MHO && browser.TextBoxByNameIsDisabled(id)) || !(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage")))
                {
                    if (!browser.TextBoxByNameIsDisabled(id))
                    {
                        if (CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue(id)) != CF.GetNumbersOnly(coverageB))
                        {

                            infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                            // The amount is written in two steps, first an empty string and then
                            // coverageB, with a half-unit pause between them. Each write fires a
                            // change event, and each one aborts on "NoPage".
                            if (browser.TextBoxByNameSetValue(id, "", "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            CF.WaitUsingTicks(.5);
                            if (browser.TextBoxByNameSetValue(id, coverageB, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                    else if (!(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage")))
                    {
                        id = "policyTerm|coverages|coverageBPercentage";

                        // The select is changed only when the digits of its current selection
                        // differ from the digits of coverageBPct, so a matching percentage is left
                        // untouched.
                        if (CF.GetNumbersOnly(browser.SelectListByNameGetSelection(id)) != CF.GetNumbersOnly(coverageBPct))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection(id, coverageBPct, "NoRegEx", "Highlight") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                }


                // For HO3 with a named coverage C percentage, coverageC is recomputed from the
                // current coverageA just before it is written, and this replaces the value set in
                // the derivation block.
                if (HO3)
                {
                    if (!string.IsNullOrEmpty(coverageA) && !string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);

                }

                CF.WaitUsingTicks(2);
                // As with coverage A, the box is rewritten only when its CF.GetNumbersOnly value
                // differs from coverageC. It is emptied first and then filled, with a half-unit
                // pause between, and a match only highlights the box.
                if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|coverages|coverageC", "NoRegEx")) != coverageC)
                {
                    if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", "", "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(.5);
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", coverageC, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }
                else
                {
                    try
                    {
                        IAutomateBrowser browChrome = browser;
                        if (browChrome is AutomateChrome)
                        {
                            AutomateChrome browChrome2 = (AutomateChrome)browChrome;
                            browChrome2.HighlightElement(browChrome2.FindElementByXPath("//input[@name=\"policyTerm|coverages|coverageC\"]"));
                        }
                    }
                    catch
                    {
                    }
                }
                // Coverage D follows the coverage B pattern, with the amount from ho.CoverageD and
                // the percentage from coverageDPct. Unlike the coverage B block, the outer test
                // here does not consider MHO.
                id = "policyTerm|coverages|coverageD";

                if (!browser.TextBoxByNameIsDisabled(id) || !(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageDPercentage")))
                {
                    if (!browser.TextBoxByNameIsDisabled(id))
                    {
                        if (CF.GetNumbersOnly(browser.SelectListByNameGetSelection(id)) != CF.GetNumbersOnly(ho.CoverageD))
                        {

                            infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                            // The amount written is ho.CoverageD as entered, not a value derived
                            // from coverageA. It is emptied first and then written, with the same
                            // half-unit pause as the other amount fields.
                            if (browser.TextBoxByNameSetValue(id, "", "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            CF.WaitUsingTicks(.5);
                            if (browser.TextBoxByNameSetValue(id, ho.CoverageD, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                    else if (!(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageDPercentage")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                        id = "policyTerm|coverages|coverageDPercentage";
                        // The percentage select is rewritten only when its digits differ from
                        // those of coverageDPct.
                        if (CF.GetNumbersOnly(browser.SelectListByNameGetSelection(id)) != CF.GetNumbersOnly(coverageDPct))
                        {
                            if (browser.SelectListByNameSetBySelection(id, coverageDPct, "NoRegEx", "Highlight") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                }

                // ho.FormType containing "DP" selects the coverage L and M branch below. Every
                // other form type sets coverages E and F and the replacement-cost questions.
                if (!ho.FormType.Contains("DP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                    // Selects here use SelectListByNameSetBySelectionTowerHill2 with "FireJQChg".
                    // Each one is followed by a one-unit CF.WaitUsingTicks and by
                    // LoadingWait(true) only when a "Loading ..." span is showing, and this
                    // pattern repeats for most fields below.
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|coverageE", coverageE, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);


                    // Coverage F is set only when its select is enabled; a disabled select keeps
                    // the value the page already has.
                    if (!browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageF"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|coverageF", coverageF, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);

                    // For TX and GA, dwelling loss settlement and personal property replacement
                    // cost are selects that take dwellingReplacementCost and replacementCost. In
                    // other states, replacement cost is a Y/N radio driven by
                    // ho.OptionalPersonalPropertyReplacementCost, and when MHO is set the mobile
                    // home replacement radio gets the same answer.
                    if (ho.State == "TX" || ho.State == "GA")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Loss Settlement", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|dwellingLossSettlement", dwellingReplacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|personalPropertyReplacementCost", replacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else
                    {
                        if (ho.OptionalPersonalPropertyReplacementCost)
                        {
                            if (browser.RadioButtonByNameAndValueClick("policyTerm|location|personalPropertyReplacementCost", "Y", "Highlight", "NoRegEx") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            if (MHO)
                            {
                                if (browser.RadioButtonByNameAndValueClick("policyTerm|location|mobileHomeReplacementCost", "Y", "Highlight", "NoRegEx") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                        }
                        else
                        {
                            if (browser.RadioButtonByNameAndValueClick("policyTerm|location|personalPropertyReplacementCost", "N", "Highlight", "NoRegEx") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            if (MHO)
                            {
                                if (browser.RadioButtonByNameAndValueClick("policyTerm|location|mobileHomeReplacementCost", "N", "Highlight", "NoRegEx") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In the DP branch, coverages L and M are set from coverageL and coverageM,
                    // and for TX and GA the same two loss-settlement selects are written as in the
                    // other branch.
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage L", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|coverageL", coverageL, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    infoBox.Update(browser.SafehWnd(), "Setting Coverage M", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|coverageM", coverageM, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    if (ho.State == "TX" || ho.State == "GA")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Loss Settlement", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|dwellingLossSettlement", dwellingReplacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|personalPropertyReplacementCost", replacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                }

                CF.WaitUsingTicks(.5);


                infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName, false);

                // excludeWind goes to whichever of two radio groups exists, checking
                // windCoverageExcluded first. If neither exists, nothing is set. The later retry
                // that excludes wind after an empty rate table writes only the first group.
                if (browser.RadioButtonByNameExists("policyTerm|windCoverageExcluded", "NoRegEx"))
                {
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|windCoverageExcluded", excludeWind, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }
                else if (browser.RadioButtonByNameExists("policyTerm|coverages|thsWindCoverageEligible", "NoRegEx"))
                {
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|coverages|thsWindCoverageEligible", excludeWind, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                if (browser.SpanByTextExists("Loading ..."))
                    LoadingWait(true);
                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                // On the first visit the all-other-perils deductible select is written without an
                // existence check, unlike most fields that follow it.
                if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|allOtherPerilsDeductible", allOtherPerils, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                {
                    result = "";
                    goto ExitHere;
                }

                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("Loading ..."))
                    LoadingWait(true);

                // An ho.HurricaneDeductible of "Excluded" skips both deductible selects. Otherwise
                // hurricaneDeductible goes to the hurricane select if present, or else to the
                // wind/hail select, so the same value serves whichever one the form shows.
                if (ho.HurricaneDeductible != "Excluded")
                {
                    if (browser.SelectListByNameExists("policyTerm|coverages|hurricaneDeductible", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|hurricaneDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    else if (browser.SelectListByNameExists("policyTerm|coverages|windHailDeductible", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail Deductible", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|windHailDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }

                // The protection class is filled only while its select still shows "Select...", so
                // a value the site already filled in is kept.
                if (browser.SelectListByNameGetSelection("policyTerm|location|protectionClass", "NoRegEx") == "Select...")
                {
                    // An empty protectionClass, or the value "98" or "99", gets a replacement
                    // here. Hands-free runs use "1". Otherwise the user picks from the page's own
                    // options in a FormFixComboBox preselected to "1". The chosen value is stored
                    // back into protectionClass and stays there for later use.
                    if (string.IsNullOrEmpty(protectionClass) || protectionClass == "98" || protectionClass == "99")
                    {
                        if (handsFree)
                        {
                            protectionClass = "1";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Please enter Protection Class", LogFileName, true);
                            SetCoordinates();
                            // CB holds the dialog only while it is shown. It is set back to null
                            // once the choice has been read, and each prompt below follows the
                            // same pattern.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please enter Protection Class";
                            // The dialog's options are read from the page's select, so the user
                            // can only choose values the site offers.
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|protectionClass");
                            CB.cboComboBox.SelectedItem = "1";
                            CB.lblEntry.Text = "Protection Class";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            protectionClass = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|protectionClass", protectionClass, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                }

                CF.WaitUsingTicks(2);
                // Building code grade follows the same rule as protection class, but with "99" as
                // the hands-free default and no preselected item in the dialog. A "NoPage" from
                // this write returns "NoPage" rather than "".
                if (browser.SelectListByNameGetSelection("policyTerm|location|buildingCodeGrade", "NoRegEx") == "Select...")
                {
                    if (string.IsNullOrEmpty(bceg))
                    {
                        if (handsFree)
                        {
                            bceg = "99";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select a Building Code Grade", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select a Building Code Grade";
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|buildingCodeGrade");
                            CB.lblEntry.Text = "Building Code Grade";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            bceg = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Grade", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|buildingCodeGrade", bceg, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {

                        result = "NoPage";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                }

                // Territory is handled only while its select shows "Select...". Two guarded passes
                // pick a value, and their exceptions are swallowed, so the territory write below
                // is reached even with territory still empty, unless the address branch exits.
                if (browser.SelectListByNameGetSelection("policyTerm|location|territory", "NoRegEx") == "Select...")
                {
                    try
                    {
                        // With an empty territory, hands-free runs take territoryList[1], the
                        // second option. Otherwise, or when fewer than two options exist, a dialog
                        // is built. Setting SelectedItem to territoryList[1] throws when the list
                        // has fewer than two entries, which lands in the catch before the dialog
                        // is shown and leaves territory empty. Example: options "Select...", "41",
                        // "42" give "41" in hands-free mode.
                        if (string.IsNullOrEmpty(territory))
                        {
                            List<string> territoryList = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|territory");

                            if (handsFree && territoryList.Count >= 2)
                            {
                                territory = territoryList[1];
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select a Territory", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select a Territory";
                                CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|territory");
                                CB.lblEntry.Text = "Territory";
                                CB.cboComboBox.SelectedItem = territoryList[1];
                                CB.TopMost = true;
                                CB.ShowDialog();
                                territory = CB.cboComboBox.Text;
                                CB = null;
                            }
                        }
                    }
                    catch
                    {
                        //do nothing - allow function to continue
                    }

                    try
                    {
                        // The second pass reloads the options. With more than one option, it
                        // repeats the selection above when territory is still empty. With one
                        // option or none, it checks addDesc for the address-validation message
                        // and, if that is present, ends the quote.
                        List<string> territoryList = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|territory");
                        if (territoryList.Count > 1)
                        {
                            if (string.IsNullOrEmpty(territory))
                            {
                                if (handsFree && territoryList.Count >= 2)
                                {
                                    territory = territoryList[1];
                                }
                                else
                                {
                                    SetCoordinates();
                                    infoBox.Update(browser.SafehWnd(), "Select a Territory", LogFileName, true);
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                    CB.txtMessage.Text = "Please Select a Territory";
                                    CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|territory");
                                    CB.lblEntry.Text = "Territory";
                                    CB.cboComboBox.SelectedItem = territoryList[1];
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    territory = CB.cboComboBox.Text;
                                    CB = null;
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(addDesc) && addDesc.Contains("Address could not be validated"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Quote Cannot be completed with address as entered", LogFileName, false);
                            // Hands-free runs record a zero quote, set this.result to "Validation
                            // Error", click Exit, log out, close the browser and return "".
                            // Interactive runs record a zero quote and wait, one unit per loop,
                            // until the coverage A box disappears or QRGlobals.NextSite or
                            // QRGlobals.CancelQuoting is set, then carry on.
                            if (handsFree)
                            {
                                CreateZeroQuote("Quote could not be completed with address as entered. Verify address and try again.");
                                this.result = "Validation Error";
                                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                                if (browser.ButtonByTextExists("Exit"))
                                {
                                    if (browser.ButtonByTextClick("Exit") == "NoPage")
                                    {
                                        result = "";
                                        goto ExitHere;
                                    }
                                }
                                else if (browser.SpanByTextExists("Exit"))
                                {
                                    if (browser.SpanByTextClick("Exit") == "NoPage")
                                    {
                                        result = "";
                                        goto ExitHere;
                                    }
                                }
                                CF.WaitUsingTicks(2);
                                browser.ImageByAltClick("Log Out");
                                CF.WaitUsingTicks(2);
                                // The browser is closed before returning, so nothing after this
                                // point in the method runs for this quote.
                                browser.Close();
                                result = "";
                                goto ExitHere;
                            }
                            else
                            {
                                CreateZeroQuote("Quote could not be completed with address as entered.");
                                infoBox.Update(browser.SafehWnd(), "Quote could not be completed with address as entered. LOG OUT and Close Tower Hill to continue with next quote", LogFileName, true);
                                while (browser.TextBoxByNameExists("policyTerm|coverages|coverageA") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    catch { }

                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                    // Numeric and non-numeric territory values go through the same select call,
                    // and a "NoPage" from either returns "NoPage".
                    if (CF.IsNumeric(territory))
                    {
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|territory", territory, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "NoPage";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    else
                    {

                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|territory", territory, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "NoPage";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    CF.WaitUsingTicks(2);
                }

                // Dwelling loss settlement is set here whenever the select exists, so TX and GA
                // quotes write it a second time with the same dwellingReplacementCost.
                if (browser.SelectListByNameExists("policyTerm|location|dwellingLossSettlement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Loss Settlement", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|dwellingLossSettlement", dwellingReplacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The effective date is written on every first visit with
                // propertyPolicyEffectiveDate, with no existence or equality check.
                if (browser.TextBoxByNameSetValue("policyTerm|effectiveDate", propertyPolicyEffectiveDate, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                {
                    result = "";
                    goto ExitHere;
                }
                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("Loading ..."))
                    LoadingWait(true);


                // Year built is written only when its box is enabled; a disabled box keeps the
                // page's value.
                if (!browser.TextBoxByNameIsDisabled("policyTerm|location|constructionYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|constructionYear", ho.YearBuilt, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // With ho.UpdateRoofYear set, FillRoofYear is called, and called once more if the
                // roof year box is still empty afterwards.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear))
                {
                    FillRoofYear();
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|roofYear")))
                        FillRoofYear();
                    
                    // Roof update type and a "Not Verified" verification source are set when the
                    // update year differs from ho.YearBuilt and the first update-type select
                    // exists, or whenever the alternate select exists. When both selects exist,
                    // the first one is used.
                    if ((ho.UpdateRoofYear != ho.YearBuilt && browser.SelectListByNameExists("policyTerm|underwriting|roofing|partialComplete", "NoRegEx")) || browser.SelectListByNameExists("policyTerm|underwriting|partialCompleteRoofing", "NoRegEx"))
                    {
                        if (browser.SelectListByNameExists("policyTerm|underwriting|roofing|partialComplete", "NoRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Update Type", LogFileName, false);
                            if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|roofing|partialComplete", roofUpdateType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                        else if (browser.SelectListByNameExists("policyTerm|underwriting|partialCompleteRoofing", "NoRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Update Type", LogFileName, false);
                            if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|partialCompleteRoofing", roofUpdateType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Roof Update Verification", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|roofAgeVerificationSource", "Not Verified", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                    }
                }

                // The verification source is written again here whenever its select exists,
                // regardless of the roof update year, so forms without an update year still get
                // "Not Verified".
                if (browser.SelectListByNameExists("policyTerm|underwriting|roofAgeVerificationSource"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Verification Source", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|roofAgeVerificationSource", "Not Verified", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // Square feet are rewritten only when the box is enabled and its CF.GetNumbersOnly
                // value differs from ho.SquareFeet.
                if (!browser.TextBoxByNameIsDisabled("policyTerm|underwriting|squareFootage") && CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|underwriting|squareFootage")) != ho.SquareFeet)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|squareFootage", ho.SquareFeet, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                // Roof material, construction type, mobile home type and park status are each set
                // only when their select exists, so form types that lack one of these fields skip
                // it without error.
                if (browser.SelectListByNameExists("policyTerm|location|roofingMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofingMaterial", roofMaterial, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|constructionType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|constructionType", construction, LogFileName, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // mhType goes to mobileHomeType if that select exists, or else to
                // manufacturedHomeType. A "NoPage" from either returns "NoPage", as the park
                // status write does.
                if (browser.SelectListByNameExists("policyTerm|location|mobileHomeType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Type ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|mobileHomeType", mhType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "NoPage";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                else if (browser.SelectListByNameExists("policyTerm|location|manufacturedHomeType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Type ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|manufacturedHomeType", mhType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "NoPage";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                if (browser.SelectListByNameExists("policyTerm|location|parkStatus"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Park Status ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|parkStatus", mhParkStatus, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "NoPage";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // The park is chosen by partial match only when the select exists and still shows
                // "Select...". If the match leaves it at "Select...", mhPark is changed to "Park
                // Not Listed" and the match is tried again. mhPark keeps that value afterwards.
                if (browser.SelectListByNameExists("policyTerm|location|parkName") && (browser.SelectListByNameGetSelection("policyTerm|location|parkName", "NoRegEx") == "Select..."))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Park", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionPartialMatch("policyTerm|location|parkName", mhPark, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    if (browser.SelectListByNameGetSelection("policyTerm|location|parkName") == "Select...")
                    {
                        mhPark = "Park Not Listed";
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Park", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionPartialMatch("policyTerm|location|parkName", mhPark, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }

                // The foundation select takes foundation and passes LogFileName as an extra
                // argument, as the construction type write does.
                if (browser.SelectListByNameExists("policyTerm|underwriting|dwellingFoundationType", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|dwellingFoundationType", foundation, LogFileName, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                // When HO6 or HO4 is set, stories in the unit are fixed at "1" and ho.Stories goes
                // to the building stories box, with units in the building added when that box
                // exists. Other forms set the stories select to stories if it exists.
                if (HO6 || HO4)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories in Unit", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|numberOfStories", "1", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "NoPage";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                    CF.WaitUsingTicks(.5);
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories in Building", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|numberOfStoriesBuilding", ho.Stories, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    if (browser.TextBoxByNameExists("policyTerm|location|numberOfUnits"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Units in the Building", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|numberOfUnits", ho.UnitsInBuilding, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }


                }
                else
                {
                    if (browser.SelectListByNameExists("policyTerm|location|numberOfStories"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|numberOfStories", stories, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }

                // For HO4 or DP1, building stories and units are written again here, so for HO4
                // these writes repeat the ones above.
                if (HO4 || DP1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories in Building", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|numberOfStoriesBuilding", ho.Stories, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units in Building", LogFileName, false);
                    // The && means the units write runs only when the units box exists, so a
                    // missing box is not treated as an error and does not abort.
                    if (browser.TextBoxByNameExists("policyTerm|location|numberOfUnits", "NoRegEx") && browser.TextBoxByNameSetValue("policyTerm|location|numberOfUnits", ho.UnitsInBuilding, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|roofShape"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofShape", roofShape, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // Opening protection is written only when its select shows "Select...".
                if (browser.SelectListByNameExists("policyTerm|location|stormShutters"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    // A read other than "Select...", "NoPage" or "Failed" means the site already
                    // holds a value. In that case the value is kept and a note about the credit
                    // goes to pqMessages instead of a write.
                    string strOID = browser.SelectListByNameGetSelection("policyTerm|location|stormShutters", "NoRegEx");
                    if (strOID == "Select...")
                    {
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|stormShutters", openingProtection, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else
                    {
                        if (strOID != "NoPage" && strOID != "Failed")
                            pqMessages += "Opening Protection Credit automatically provided by carrier. Wind Mit not required during binding to keep credit." + Environment.NewLine;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // Townhouse or rowhouse follows the protection-class pattern: an empty
                // townhouseOrRowhouse becomes "1" in hands-free mode, and otherwise the user
                // chooses from the page's options with "1" preselected.
                if (browser.SelectListByNameExists("policyTerm|location|townhouseOrRowhouse"))
                {
                    if (string.IsNullOrEmpty(townhouseOrRowhouse))
                    {
                        if (handsFree)
                        {
                            townhouseOrRowhouse = "1";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Townhouse or Rowhouse", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please enter Townhouse or Rowhouse";
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|townhouseOrRowhouse");
                            CB.cboComboBox.SelectedItem = "1";
                            CB.lblEntry.Text = "Townhouse or Rowhouse";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            townhouseOrRowhouse = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Townhouse or Rowhouse", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|townhouseOrRowhouse", townhouseOrRowhouse, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // occupantsID and occupantText are chosen by form type. DP forms ask for families
                // or units in the building, and the others ask for occupants. occupantText is used
                // only in the prompt texts.
                if (ho.FormType.Contains("DP"))
                {
                    occupantsID = "policyTerm|underwriting|dwellingnumberFamilies";
                    occupantText = "Families/Units in Building";
                }
                else
                {
                    occupantsID = "policyTerm|location|numberOfOccupants";
                    occupantText = "Occupants";
                }

                if (browser.SelectListByNameExists(occupantsID))
                {
                    // The default or prompt applies only to non-DP forms, and hands-free runs
                    // default to "2". For DP forms, an empty numberOfOccupants is written to the
                    // select unchanged.
                    if (string.IsNullOrEmpty(numberOfOccupants) && !ho.FormType.Contains("DP"))
                    {
                        if (handsFree)
                        {
                            numberOfOccupants = "2";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Number of " + occupantText, LogFileName, true);
                            // The third FormFixComboBox argument is true here, and the dialog's
                            // chkbxAlwaysUse is read afterwards. The prompts created with false
                            // never read that checkbox.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please enter Number Of " + occupantText;
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList(occupantsID);
                            CB.cboComboBox.SelectedItem = "1";
                            CB.lblEntry.Text = "Number of " + occupantText;
                            CB.TopMost = true;
                            CB.ShowDialog();
                            numberOfOccupants = CB.cboComboBox.Text;
                            // When the user ticks chkbxAlwaysUse, the choice is saved through
                            // QRFrontDoorClient.SaveCarrierDefaults as a one-item list. The Id of
                            // an existing entry in CarrierDefaults with the same DefaultName is
                            // reused. When there is none, Id is left at its type's default.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var defaultList = new List<CarrierDefault>();
                                var cd = new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "TowerHillNumberOfOccupants",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TowerHillNumberOfOccupants")?.Id ?? default
                                };
                                defaultList.Add(cd);
                                QRFrontDoorClient.SaveCarrierDefaults(defaultList);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Number of " + occupantText, LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2(occupantsID, numberOfOccupants, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|monthsOccupied"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|monthsOccupied", monthsOccupied, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // Occupancy is written only when the select exists and is enabled.
                if (browser.SelectListByNameExists("policyTerm|location|occupancy") && !browser.SelectListByNameIsDisabled("policyTerm|location|occupancy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|occupancy", homeUsageType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|occupiedBy", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupied By", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|occupiedBy", occupiedBy, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|shortestRentalPeriod", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Period", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|shortestRentalPeriod", rentalPeriod, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|location|residenceType", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|residenceType", residenceType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|shortTermRental", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Short Term Renal", LogFileName, false);

                    // Short-term rental is "Y" when ho.underwriting.RentalTerm is not blank and
                    // rentalTerm is not "Annual". In that case the lease-term radio is "Y" only
                    // for "Less than 3 Months" and "N" for any other term. A blank RentalTerm, or
                    // "Annual", answers "N" and leaves the lease question alone.
                    if (!string.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && rentalTerm != "Annual")
                    {
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|shortTermRental", "Y", "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Lease Term Less Than 3 Months", LogFileName, false);

                        if (rentalTerm == "Less than 3 Months")
                        {
                            if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|shortTermRentalLeaseTerm", "Y", "Highlight", "NoRegEx") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                        else
                        {
                            if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|shortTermRentalLeaseTerm", "N", "Highlight", "NoRegEx") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                    else
                    {
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|shortTermRental", "N", "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }


                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.SelectListByNameExists("policyTerm|underwriting|insuredOwnProperties", "NoRegEx"))
                {
                    // For properties owned, hands-free runs default to "1". The dialog's choice is
                    // saved as a default only when the box is ticked and the choice is not empty.
                    if (string.IsNullOrWhiteSpace(numberOfProptertiesOwned))
                    {
                        if (handsFree)
                            numberOfProptertiesOwned = "1";
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Number of Properties Owned", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please eSelect Number of Properties Owned";
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|underwriting|insuredOwnProperties");
                            CB.cboComboBox.SelectedItem = "1";
                            CB.lblEntry.Text = "Number of Properties Owned";
                            CB.chkbxAlwaysUse.Text = "Set as Default";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            numberOfProptertiesOwned = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(numberOfProptertiesOwned))
                            {
                                var defaultList = new List<CarrierDefault>();
                                var cd = new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "TowerHillNumberOfPropertiesOwned",
                                    DefaultValue = numberOfProptertiesOwned,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TowerHillNumberOfPropertiesOwned")?.Id ?? default
                                };
                                defaultList.Add(cd);
                                QRFrontDoorClient.SaveCarrierDefaults(defaultList);
                            }
                            CB = null;
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Properties Owned", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|insuredOwnProperties", numberOfProptertiesOwned, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|occasionalRental"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occasionally Rented", LogFileName, false);
                    // The answer comes straight from the boolean ho.underwriting.Rented: true
                    // gives "Y" and false gives "N".
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|occasionalRental", ho.underwriting.Rented ? "Y" : "N", "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }


                // Months unoccupied is written only when monthsUnoccupied has a value and the
                // select exists.
                if (!string.IsNullOrEmpty(monthsUnoccupied) && browser.SelectListByNameExists("policyTerm|location|monthsUnoccupied"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Months Unoccupied ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|monthsUnoccupied", monthsUnoccupied, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }


                // Each purchase question checks for its own control, so a form that shows only
                // some of them fills just those. whenPurchased, newPurchase, purchaseDate,
                // priorCoverage and priorExpirationDate are used as they already are.
                if (browser.SelectListByNameExists("policyTerm|underwriting|homePurchaseDuration"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting When Was Home Purchased", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|homePurchaseDuration", whenPurchased, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|newPurchase"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|newPurchase", newPurchase, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.TextBoxByNameExists("policyTerm|underwriting|homePurchaseDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting When Was Home Purchased", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|homePurchaseDate", purchaseDate, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|homePurchasePriorCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Have you had prior coverage?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|homePurchasePriorCoverage", priorCoverage, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // The prior carrier box is handled only for AutomateChrome. Any exception inside
                // is ignored, which skips the field without aborting.
                if (browser.TextBoxByNameExists("policyTerm|underwriting|homePurchasePriorCarrier"))
                {
                    IAutomateBrowser browChrome = browser;
                    if (browChrome is AutomateChrome)
                    {
                        AutomateChrome browChrome2 = (AutomateChrome)browChrome;
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName, false);

                            // The box's id attribute is read from the element found by name, and
                            // the value is then typed in through the keyboard helper, with 0.1
                            // passed as its typing argument.
                            id = browChrome2.FindElementByName("input", "policyTerm|underwriting|homePurchasePriorCarrier").GetAttribute("id");
                            browChrome2.TextBoxByIdTypeUsingKeyboard(id, priorCarrier, 0.1);

                            CF.WaitUsingTicks(2);
                            string prior2 = browChrome2.TextBoxByIdGetValue(id);
                            // If the box reads empty two units after typing, priorCarrier is
                            // changed to "Other" and written with "DownAndEnter". The changed
                            // priorCarrier stays in the field afterwards.
                            if (string.IsNullOrEmpty(prior2))
                            {
                                priorCarrier = "Other";
                                if (browser.TextBoxByIdSetValue(id, priorCarrier, "Highlight", "NoRegEx", "DownAndEnter") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }

                            }
                            CF.WaitUsingTicks(1);
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait(true);
                        }
                        catch
                        {

                        }
                    }
                }

                // The prior policy expiration can appear under either of two names, and both get
                // the same priorExpirationDate.
                if (browser.TextBoxByNameExists("policyTerm|underwriting|priorPolicyExpiration"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Policy Expiration", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|priorPolicyExpiration", priorExpirationDate, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.TextBoxByNameExists("policyTerm|underwriting|homePurchasePriorPolicyExpiration"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Policy Expiration", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|homePurchasePriorPolicyExpiration", priorExpirationDate, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // New Purchase Price question added March 13, 2017 to quick quote
                if (browser.TextBoxByNameExists("policyTerm|underwriting|homePurchasePrice"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|homePurchasePrice", ho.PurchasePrice, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    // The purchase price write is followed by WaitForComplete and a full
                    // LoadingWait instead of the conditional "Loading ..." check used for the
                    // other fields.
                    browser.WaitForComplete();
                    LoadingWait();
                }

                if (browser.SelectListByNameExists("policyTerm|underwriting|policyFoundationType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|policyFoundationType", foundation, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // New Garage Stalls question added March 13, 2017 to quick quote
                if (browser.SelectListByNameExists("policyTerm|underwriting|garageStallsAttachedGarage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Garage Stalls in Attached Garage", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|garageStallsAttachedGarage", garageStalls, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|supplementalHeatSource"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heat Source", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|supplementalHeatSource", secondaryHeatSource, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // Past losses is "Y" only when claimsList has at least one entry. A null or empty
                // list answers "N" in the branch below.
                if (browser.RadioButtonByNameExists("policyTerm|underwriting|pastLosses") && (claimsList != null && claimsList.Count > 0))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Losses in Past Three Years", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|pastLosses", "Y", "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);

                    // The claim count select is capped at "10": 3 claims give "3" and 12 claims
                    // give "10".
                    string claimsCount = claimsList.Count < 10 ? claimsList.Count.ToString() : "10";

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Claims", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|losses|count", claimsCount, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    // j numbers the loss fields from 0, so the first claim fills loss0's date,
                    // type, amount and description.
                    int j = 0;
                    foreach (Claim c in claimsList)
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Claim {0}", j + 1), LogFileName, false);
                        if (browser.TextBoxByNameSetValue(string.Format("policyTerm|underwriting|losses|loss{0}|date", j), c.Date, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }


                        // The loss type is chosen by GetCauseOfLoss from the claim's ClaimDetail,
                        // and the same ClaimDetail text is also written as the description.
                        if (browser.SelectListByNameSetBySelectionTowerHill2(string.Format("policyTerm|underwriting|losses|loss{0}|type", j), GetCauseOfLoss(c.ClaimDetail), "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        if (browser.TextBoxByNameSetValue(string.Format("policyTerm|underwriting|losses|loss{0}|amount", j), c.Amount, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        if (browser.TextBoxByNameSetValue(string.Format("policyTerm|underwriting|losses|loss{0}|description", j), c.ClaimDetail, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }

                        j++;
                        CF.WaitUsingTicks(2);
                    }

                }
                else if (browser.RadioButtonByNameExists("policyTerm|underwriting|pastLosses"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Losses in Past Three Years", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|pastLosses", "N", "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|abstractEndorsements|ORDINANCE_OR_LAW|endorsementSelected"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Law and Ordinance Coverage", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|abstractEndorsements|ORDINANCE_OR_LAW|endorsementSelected", lawOrdVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // The amount select is touched only when lawOrdVal is "Y" and the select exists.
                // Its option is chosen by text built from ordinanceOrLaw; for example, "25%"
                // becomes "25% Coverage A".
                if (lawOrdVal == "Y")
                    if (browser.SelectListByNameExists("policyTerm|abstractEndorsements|ORDINANCE_OR_LAW|abstractLineItems|LI_0|limit"))
                    {
                        string lawstr = ordinanceOrLaw + " Coverage A";
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Amount", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|abstractEndorsements|ORDINANCE_OR_LAW|abstractLineItems|LI_0|limit", lawstr, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                if (browser.RadioButtonByNameExists("policyTerm|abstractEndorsements|PROTECTIVE_DEVICES|endorsementSelected"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Systems", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|abstractEndorsements|PROTECTIVE_DEVICES|endorsementSelected", protectionVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    // Each protective device is a checkbox whose name is the LI_0 prefix followed
                    // by sprinklerVal, fireAlarmVal or burglarAlarmVal. An empty value skips that
                    // device, and no checkbox is touched unless protectionVal is "Y".
                    if (protectionVal == "Y")
                    {
                        if (!string.IsNullOrEmpty(sprinklerVal))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                            if (browser.CheckBoxByNameCheck("policyTerm|abstractEndorsements|PROTECTIVE_DEVICES|abstractLineItems|LI_0|" + sprinklerVal, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait(true);
                        }

                        if (!string.IsNullOrEmpty(fireAlarmVal))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                            if (browser.CheckBoxByNameCheck("policyTerm|abstractEndorsements|PROTECTIVE_DEVICES|abstractLineItems|LI_0|" + fireAlarmVal, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait(true);
                        }

                        if (!string.IsNullOrEmpty(burglarAlarmVal))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                            if (browser.CheckBoxByNameCheck("policyTerm|abstractEndorsements|PROTECTIVE_DEVICES|abstractLineItems|LI_0|" + burglarAlarmVal, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait(true);
                        }
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|abstractEndorsements|SCREENED_ENCLOSURE|endorsementSelected"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Coverage", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|abstractEndorsements|SCREENED_ENCLOSURE|endorsementSelected", screenCoverageVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                if (browser.RadioButtonByNameExists("policyTerm|abstractEndorsements|SECD_COMM_MANNED_GATES|endorsementSelected"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|abstractEndorsements|SECD_COMM_MANNED_GATES|endorsementSelected", gatedCommunity, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // The identifier for the Swimming Pool is: policyTerm|underwriting|swimmingPool
                if (browser.SelectListByNameExists("policyTerm|underwriting|swimmingPool", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|swimmingPool", swimmmingPool, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    // next question asks: Is the pool fenced completely and properly and able to restrict pool access to small children?
                    if (browser.RadioButtonByNameExists("policyTerm|underwriting|swimmingPoolFenced|applies", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Fenced", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|swimmingPoolFenced|applies", poolFenced, "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    // next text box asks: Pool Fenced. Please describe fencing:
                    if (browser.TextBoxByNameExists("policyTerm|underwriting|swimmingPoolFenced|description"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fenced Description", LogFileName, false);
                        string fence;
                        // The fencing description is "Fence" when ho.PoolFence or DP3 is set, and
                        // "Screened In" otherwise.
                        if (ho.PoolFence || DP3)
                            fence = "Fence";
                        else
                            fence = "Screened In";
                        if (browser.TextBoxByNameSetValue("policyTerm|underwriting|swimmingPoolFenced|description", fence, "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    // next question asks: Is the screened enclosure in a "like new" condition?
                    if (browser.RadioButtonByNameExists("policyTerm|underwriting|poolJustScreened|applies", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Screened", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|poolJustScreened|applies", poolScreened, "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                    // next text box asks: Screen Enclosure Description
                    if (browser.TextBoxByNameExists("policyTerm|underwriting|poolJustScreened|description"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fenced Description", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|underwriting|poolJustScreened|description", "Screened In", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    // next question asks: Is there a diving board or slide?
                    if (browser.RadioButtonByNameExists("policyTerm|underwriting|divingBoard", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Diving Board/Slide", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|divingBoard", divingBoardSlide, "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                }// End of  if (browser.SelectListByNameExists("policyTerm|underwriting|swimmingPool","NoRegEx")) if we chose No, the next questions are skipped

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|screenedEnclosure", "NoRegEx"))
                {
                    // screenedEnclosure is "Y" whenever ho.ScreenedEnclosureSquareFeet is not
                    // blank. In that case the square footage, the enclosure stories and the fixed
                    // type "Attached" are written.
                    string screenedEnclosure = !string.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet) ? "Y" : "N";
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Coverage", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|screenedEnclosure", screenedEnclosure, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                    if (screenedEnclosure == "Y")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screened SQFT", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|underwriting|screenedEnclosureSquareFootage", ho.ScreenedEnclosureSquareFeet, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);

                        // Enclosure stories default to "One". When stories is anything other than
                        // "1", hands-free runs keep "One" and add a verify note to pqMessages,
                        // while interactive runs ask the user with "One" preselected.
                        string defaultScreen = "One";
                        if (stories != "1")
                        {
                            if (handsFree)
                            {
                                pqMessages += "Screen enclosure stories set to One. Verify and update before binding.\r\n";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Please select Number of Stories for Screened Enclosure", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please select Number of Stories for Screened Enclosure";
                                CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|underwriting|screenedEnclosureStories");
                                CB.cboComboBox.SelectedItem = "One";
                                CB.lblEntry.Text = "Screened Enclosure Stories";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                defaultScreen = CB.cboComboBox.Text;
                                CB = null;
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Stories", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|screenedEnclosureStories", defaultScreen, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);

                        infoBox.Update(browser.SafehWnd(), "Setting Attached", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|screenedEnclosureType", "Attached", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|autoAffiliateInsurance", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Safeco Automobile policy", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|autoAffiliateInsurance", safecoAutoPolicy, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                // An empty previousTHFlood becomes "N" in hands-free mode. Otherwise it becomes
                // the user's choice from yesNoList, which may also be saved as a default.
                if (browser.RadioButtonByNameExists("policyTerm|floodInsurance"))
                {
                    if (string.IsNullOrEmpty(previousTHFlood))
                    {
                        if (handsFree)
                        {
                            previousTHFlood = "N";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select if client has flood insurance with a Tower Hill Insurance Group Company?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select if client has flood insurance with a Tower Hill Insurance Group Company?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Flood";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            previousTHFlood = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var defaultList = new List<CarrierDefault>();
                                var cd = new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "TowerHillFlood",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TowerHillFlood")?.Id ?? default
                                };
                                defaultList.Add(cd);
                                QRFrontDoorClient.SaveCarrierDefaults(defaultList);
                            }
                            CB = null;
                        }
                    }
                    // Only the first letter is kept so the value matches the radio values: "Yes"
                    // becomes "Y", "No" becomes "N", and "N" stays "N".
                    if (!string.IsNullOrEmpty(previousTHFlood))
                        previousTHFlood = previousTHFlood.Substring(0, 1);
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance with Tower Hill? ", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|floodInsurance", previousTHFlood, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }
                // The rater name box is written with a fixed name. The inner existence check
                // repeats the outer one, and any exception is ignored.
                if (browser.TextBoxByNameExists("policyTerm|rateAggregatorName"))
                {
                    try
                    {
                        if (browser.TextBoxByNameExists("policyTerm|rateAggregatorName"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Rater to Quote Rush", LogFileName, false);
                            if (browser.TextBoxByNameSetValue("policyTerm|rateAggregatorName", "QuoteRush", "NoRegEx", "FireChange") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (browser.SelectListByNameExists("policyTerm|underwriting|mobileHomeModelMake", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Make", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|underwriting|mobileHomeModelMake", mhMake, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);

                    // A make of "Other" also needs the free-text description mhMakeDesc.
                    if (mhMake == "Other")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Make Description", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|underwriting|mobileHomeModelMakeDescription", mhMakeDesc, "NoRegEx", "FireChange") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                }

                if (browser.TextBoxByNameExists("policyTerm|underwriting|mobileHomeModelType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Make Description", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|underwriting|mobileHomeModelType", mhModel, "NoRegEx", "FireChange") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }
                if (browser.RadioButtonByNameExists("policyTerm|location|tiedDown"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Tied Down", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|location|tiedDown", mhTieDownVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|location|fireSprinkler"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinklers", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|location|fireSprinkler", mhSprinklerVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|location|fireExtinguisher"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|location|fireExtinguisher", fireExtinguisherVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|underwriting|smoker"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoker", LogFileName, false);

                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|smoker", smokerVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                // With every field in place, the calculate control is clicked again, button form
                // first and then span form. A "NoPage" from the click aborts.
                if (browser.ButtonByTextExists("Calculate 360Value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update 360 Value", LogFileName, false);
                    if (browser.ButtonByTextClick("Calculate 360Value", "Highlight") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(2);

                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                else if (browser.SpanByTextExists("Calculate 360Value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update 360 Value", LogFileName, false);
                    if (browser.SpanByTextClick("Calculate 360Value", "Highlight") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                    CF.WaitUsingTicks(2);

                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }

                //There is a script error on this page in updating coverage so we need to reset the value again
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                // Unlike the earlier coverage A write, this one has no HO4 guard and no
                // comparison, so the box is rewritten every time this point is reached.
                if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", coverageA, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                {
                    result = "";
                    goto ExitHere;
                }

                // The affidavit and the four roof and water selects are written only when
                // ho.HaveWindMitForm is set, and each one only if its control exists.
                if (ho.HaveWindMitForm)
                {
                    if (browser.RadioButtonByNameExists("policyTerm|location|affidavit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Affidavit Completed", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|location|affidavit", "Y", "Highlight", "NoRegEx") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    if (browser.SelectListByNameExists("policyTerm|location|roofCover"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofCover", roofCovering, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1); 
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                    if (browser.SelectListByNameExists("policyTerm|location|roofDeck"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofDeck", roofDeckAttachment, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                    if (browser.SelectListByNameExists("policyTerm|location|roofWall"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofWall", roofWallConnection, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }

                    if (browser.SelectListByNameExists("policyTerm|location|secondaryWater"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|secondaryWater", secondaryWaterResistance, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }

                if (browser.RadioButtonByNameExists("policyTerm|earlyInsuranceScore"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|earlyInsuranceScore", insuranceScoreVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        result = "";
                        goto ExitHere;
                    }
                }

                // A calculate or update control triggers one more valuation, after which coverageA
                // is checked against the range the page shows. The whole try below has an empty
                // catch, so a failure at any step leaves the rest of the block undone without a
                // message.
                if (browser.SpanByTextExists("Calculate 360Value", "NoRegEx") || browser.SpanByTextExists("Update 360Value", "NoRegEx"))
                {
                    if (browser.SpanByTextExists("Calculate 360Value", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate 360Value", LogFileName, false);
                        if (browser.SpanByTextClick("Calculate 360Value", "NoRegEx", "Highlight") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    else if (browser.SpanByTextExists("Update 360Value", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Update 360Value", LogFileName, false);
                        if (browser.SpanByTextClick("Update 360Value", "NoRegEx", "Highlight") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                    try
                    {
                        int iRange = 0;
                        // For DP1, coverageA is read back from the page instead of being checked
                        // against the range, and iRange stays 0.
                        if (DP1)
                        {
                            coverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx"));
                        }
                        else
                        {
                            IAutomateBrowser pBrowser = browser;
                            AutomateChrome aBrowser = pBrowser as AutomateChrome;
                            if (aBrowser != null)
                            {
                                try
                                {
                                    // The range is read from the text of the element two levels
                                    // above the range label, split on ":" and then on "-". For
                                    // text ending in ": $200,000 - $250,000", if the two pieces
                                    // convert to 200000 and 250000, a coverageA of 180000 becomes
                                    // "200000", 260000 becomes "250000", and 220000 stays. A
                                    // missing label or malformed text throws into the empty catch
                                    // and coverageA is kept.
                                    string[] arrayText = aBrowser.Parent(aBrowser.FindElementByXPath("//*[contains(text(),\"360Value RC Range\")]"), 2, "*").Text.Split(':')[1].Split('-');
                                    int lowerRCRange = CF.ConvertStringToInteger(CF.GetNumbersOnly(arrayText[0]));
                                    int upperRCRange = CF.ConvertStringToInteger(CF.GetNumbersOnly(arrayText[1]));
                                    iRange = CF.ConvertStringToInteger(coverageA);
                                    if (iRange < lowerRCRange)
                                        coverageA = lowerRCRange.ToString();
                                    else if (iRange > upperRCRange)
                                        coverageA = upperRCRange.ToString();
                                }
                                catch
                                {

                                }

                            }
                        }
                        // The recalculation runs when the string form of iRange differs from
                        // coverageA. That happens after an adjustment to the range, or whenever
                        // iRange is still 0, as for DP1 or when the range could not be read.
                        // Example: 180000 moved to "200000" gives "180000" != "200000", so B, C
                        // and the deductibles are rewritten, while an unchanged 220000 skips all
                        // of it.
                        if (iRange.ToString() != coverageA)
                        {
                            if (DP1)
                                addDesc += " Cov A adjusted to meet carrier ACV requirement.";
                            else
                                addDesc += " Cov A adjusted to meet carrier RCE Range.";

                            //We Need to Recalc CoverageB and CoverageC
                            coverageA = CF.GetNumbersOnly(coverageA);
                            // Here GetIncreasedCoverageA is applied only in hands-free runs,
                            // unlike the first derivation, which applies it whenever the form type
                            // contains "3".
                            if (handsFree && ho.FormType.Contains("3"))
                                coverageA = Service_TowerHill_Home.GetIncreasedCoverageA(coverageA, ho.County, ho.FormType, ho.WindOnlyEligible == "Yes");

                            string coverageBpctstr;
                            //calculate coverage B using CoverageA 
                            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                                coverageBpctstr = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                            else
                                coverageBpctstr = ho.CoverageBPercent;
                            coverageBPct = GetCoverageBPct(coverageBpctstr);

                            //calculate coverageC percentage using calculated CoverageA 
                            if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                                coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                            else
                                coverageC = ho.CoverageC;

                            // Dollar signs and commas are stripped from coverageC with Replace
                            // rather than CF.GetNumbersOnly, so "$25,000" becomes "25000".
                            if (!string.IsNullOrEmpty(coverageC))
                                coverageC = coverageC.Replace("$", "").Replace(",", "");
                            if (increaseCovC)
                                coverageC = GetMinimumCoverageC(coverageC, coverageA);

                            string coverageDpctstr;
                            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                                coverageDpctstr = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                            else
                                coverageDpctstr = ho.CoverageDPercent;
                            coverageDPct = GetCoverageDPct(coverageDpctstr);

                            // Coverages A to C are then rewritten with the same rules as the first
                            // pass, followed by the all-other-perils deductible and, unless
                            // excluded, the hurricane deductible. Coverage D is not rewritten in
                            // this pass.
                            if (!HO4)
                            {
                                if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx")) != coverageA)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                                    if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", coverageA, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                    {
                                        result = "";
                                        goto ExitHere;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        IAutomateBrowser pBrowser = browser;
                                        AutomateChrome aBrowser = pBrowser as AutomateChrome;
                                        if (aBrowser != null)
                                        {
                                            aBrowser.HighlightElement(aBrowser.FindElementByXPath("//input[@name=\"policyTerm|coverages|coverageA\"]"));
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                            CF.WaitUsingTicks(2);
                            //Try to fix js error that might exist on the page.

                            if (HO3)
                            {
                                if (!string.IsNullOrEmpty(coverageA) && !string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                                    coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);

                            }

                            CF.WaitUsingTicks(2);
                            id = "policyTerm|coverages|coverageB";

                            if (!(!MHO && browser.TextBoxByNameIsDisabled(id)) || !(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage")))
                            {
                                if (!browser.TextBoxByNameIsDisabled(id))
                                {
                                    if (CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue(id)) != CF.GetNumbersOnly(coverageB))
                                    {

                                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                                        if (browser.TextBoxByNameSetValue(id, "", "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                        {
                                            result = "";
                                            goto ExitHere;
                                        }
                                        CF.WaitUsingTicks(.5);
                                        if (browser.TextBoxByNameSetValue(id, coverageB, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                        {
                                            result = "";
                                            goto ExitHere;
                                        }
                                    }
                                }
                                else if (!(browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage")))
                                {
                                    id = "policyTerm|coverages|coverageBPercentage";

                                    if (CF.GetNumbersOnly(browser.SelectListByNameGetSelection(id)) != CF.GetNumbersOnly(coverageBPct))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                                        if (browser.SelectListByNameSetBySelection(id, coverageBPct, "NoRegEx", "Highlight") == "NoPage")
                                        {
                                            result = "";
                                            goto ExitHere;
                                        }
                                    }
                                }
                            }

                            // coverageC is compared with the page value and rewritten in two
                            // steps, as in the first pass.
                            if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("policyTerm|coverages|coverageC", "NoRegEx")) != coverageC)
                            {
                                if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", "", "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                                CF.WaitUsingTicks(.5);
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                                if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", coverageC, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                            else
                            {
                                try
                                {
                                    IAutomateBrowser pBrowser = browser;
                                    AutomateChrome aBrowser = pBrowser as AutomateChrome;
                                    if (aBrowser != null)
                                    {
                                        aBrowser.HighlightElement(aBrowser.FindElementByXPath("//input[@name=\"policyTerm|coverages|coverageC\"]"));
                                    }
                                }
                                catch
                                {
                                }
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                            if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|allOtherPerilsDeductible", allOtherPerils, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                result = "";
                                goto ExitHere;
                            }
                            CF.WaitUsingTicks(1);
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait(true);

                            // In this pass, the hurricane select is written without checking that
                            // it exists, and the wind/hail alternative is not tried.
                            if (ho.HurricaneDeductible != "Excluded")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                                if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|hurricaneDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                                CF.WaitUsingTicks(1);
                                if (browser.SpanByTextExists("Loading ..."))
                                    LoadingWait(true);
                            }
                        }
                    }
                    catch
                    {
                    }

                }

                //Added logic to update the screen enclosure sqft - based on previous questions.
                if (browser.TextBoxByNameSetValue("policyTerm|underwriting|screenedEnclosureSquareFootage", ho.ScreenedEnclosureSquareFeet, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                {
                    result = "";
                    goto ExitHere;
                }
                if (browser.SpanByTextExists("Loading ..."))
                    LoadingWait(true);

                // Save is clicked as a button or as a span. CheckForError, with 3 as its second
                // argument, then decides whether the save produced errors and fills errors.
                infoBox.Update(browser.SafehWnd(), "Clicked Save (Saving Lead in Tower Hill)", LogFileName, false);
                if (browser.ButtonByTextExists("Save"))
                {
                    browser.ButtonByTextClick("Save");
                }
                else if (browser.SpanByTextExists("Save"))
                {
                    browser.SpanByTextClick("Save");
                }
                LoadingWait();

                // On errors, a pid is read and a conditional zero quote is recorded, after which
                // hands-free runs return "". Interactive runs also record a zero quote and wait
                // until the error alert and the prequalify override modal are both gone, or until
                // QRGlobals.CancelQuoting or QRGlobals.NextSite is set, and then return "".
                if (CheckForError(out errors, 3))
                {
                    GetPidQuote();

                    CreateConditionalZeroQuote(errors, pid, pqMessages);
                    if (handsFree)
                    {
                        result = "";
                        goto ExitHere;
                    }

                    CreateZeroQuote(errors, pid, pqMessages);
                    while ((browser.DivByClassExists("alert alert-block alert-error") || browser.DivByIdExists("prequalify-override-modal")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);
                    result = "";
                    goto ExitHere;
                }
                else
                {

                    // Without errors, rates are requested through the first control found among
                    // the compare-rates button and span, then the get-rates button and span, and
                    // the get-rates checks use "UseRegEx". If none exists, nothing is clicked. Two
                    // rounds of pause and LoadingWait follow.
                    if (browser.ButtonByTextExists("Compare Company Rates"))
                    {
                        if (browser.ButtonByTextClick("Compare Company Rates") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else if (browser.SpanByTextExists("Compare Company Rates"))
                    {
                        if (browser.SpanByTextClick("Compare Company Rates") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else if (browser.ButtonByTextExists("Get Rates", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Get Rates Button", LogFileName, false);
                        if (browser.ButtonByTextClick("Get Rates") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    else if (browser.SpanByTextExists("Get Rates", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Get Rates Button", LogFileName, false);
                        if (browser.SpanByTextClick("Get Rates") == "NoPage")
                        {
                            result = "";
                            goto ExitHere;
                        }
                    }
                    CF.WaitUsingTicks(2);
                    LoadingWait();
                    CF.WaitUsingTicks(2);
                    LoadingWait();

                }

            }

            // From here on, code runs on every call, including those that skipped the form through
            // QuickQuotePageVisited. id is cleared so it can carry the id of the chosen rate cell.
            id = "";
            // after values needled to be repopulated etc (for 2nd time setting) it will see that the get rates button does not exist, Continue does not exist, 
            // Not quoting, no rate options
            if (browser is AutomateChrome)
            {
                AutomateChrome browChrome = browser as AutomateChrome;
                // The rate table is found by its id. When that table is absent or its text holds
                // no digits, the striped table class is tried instead, and if neither exists
                // rateTable stays empty. The block runs only for AutomateChrome, so other browsers
                // go straight to the final wait loop.
                var rateTable = browChrome.FindElementsByXPath("//table[@id=\"standard-rates\"]");

                if (rateTable.Count == 0 || string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(rateTable[0].Text)))
                {
                    try
                    {
                        rateTable = browChrome.FindElementsByXPath("//table[@class=\"table table-striped table-bordered table-hover\"]");
                    }
                    catch
                    {

                    }
                }
                //Could or could not be hands free!
                if (handsFree)
                {
                    // wait is true on the first pass. The loop normally runs once and leaves
                    // through the break at its end. The only repeat is the wind-excluded retry,
                    // which sets wait to false and continues, and that second pass re-reads the
                    // table before parsing.
                    bool wait = true;
                    while (true)
                    {
                        if (!wait)
                        {
                            rateTable = browChrome.FindElementsByXPath("//table[@id=\"standard-rates\"]");
                            if (rateTable.Count == 0 || string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(rateTable[0].Text)))
                            {
                                try
                                {
                                    rateTable = browChrome.FindElementsByXPath("//table[@class=\"table table-striped table-bordered table-hover\"]");
                                }
                                catch
                                {

                                }
                            }
                        }

                        // GetCurrentCoverages is called before each parse, and LoadingWait(true)
                        // runs before the table text is read.
                        GetCurrentCoverages();
                        bool trueBottle = false;
                        string message = "";
                        string message2 = "";
                        infoBox.Update(browser.SafehWnd(), "Selecting Company with best rate", LogFileName, false);
                        LoadingWait(true);
                        // The three parallel arrays hold up to 20 recorded prices: cost[k] is the
                        // cell text, companies[k] the market label from GetCompany, and id2[k] the
                        // cell id. A 21st recorded price indexes past them and ends in the catch
                        // below, which only logs, so no market is selected.
                        string[] cost = new string[20];     // max companies that could be used
                        string[] companies = new string[20];     // max companies that could be used
                        string[] id2 = new string[20];     // max companies that could be used
                        try
                        {
                            bool eSl = false;
                            bool shield = false;
                            int index = 0;
                            int cNumberEx = 0;
                            // With no table, parsing and selection are skipped entirely and the
                            // loop ends. trueBottle marks that a table element was read.
                            if (rateTable.Count > 0)
                            {
                                IWebElement element;

                                element = rateTable[0];
                                trueBottle = true;
                                // A table with no digits yet gets one extra unit of pause, but the
                                // rows are read straight afterwards either way.
                                string test = element.Text;
                                if(string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(test)))
                                {
                                    CF.WaitUsingTicks(1);
                                }
                                
                                var tRTr = element.FindElements(By.XPath(".//tr"));

                                // The first row whose text contains "Custom Quote" is taken as the
                                // header. Its text is split at line breaks, and a column whose
                                // trimmed text equals either package option name sets eSl or
                                // shield. These flags then decide which price columns are recorded
                                // in every later row.
                                bool tableHeadFound = false;
                                for (int tr = 0; tr < tRTr.Count; tr++)
                                {
                                    string stringname = tRTr[tr].Text;
                                    if (!tableHeadFound && !string.IsNullOrEmpty(stringname) && stringname.Contains("Custom Quote"))
                                    {
                                        tableHeadFound = true;
                                        string[] iColumns = stringname.Replace("\r\n", "*").Split(('*'));
                                        foreach (string n in iColumns)
                                        {
                                            if (!string.IsNullOrEmpty(n))
                                            {
                                                if (n.Trim() == "Emerald")
                                                    eSl = true;
                                                if (n.Trim() == "Imperial")
                                                    shield = true;
                                            }

                                        }
                                    }
                                    // Each row's td cells are fetched again on every step of the
                                    // loop, so td is the cell's position within the row. A cell
                                    // counts as a price when it contains "$" and no "~", and rows
                                    // carrying the surplus-lines marker are skipped when
                                    // excludeSurplusLines is set.
                                    for (int td = 0; td < tRTr[tr].FindElements(By.XPath(".//td")).Count(); td++)
                                    {
                                        IWebElement telement = tRTr[tr].FindElements(By.XPath(".//td"))[td];
                                        if (!string.IsNullOrEmpty(telement.Text) && telement.Text.Contains("$") && !telement.Text.Contains("~"))
                                        {
                                            if (!excludeSurplusLines || (excludeSurplusLines && !stringname.Contains("E&S")))
                                            {
                                                // cost[index] is written before the column test, but
                                                // index advances only for recorded columns. td 1 is
                                                // the base price; td 2 is recorded under the first
                                                // option when eSl is set, or under the second when
                                                // only shield is set; td 3 is recorded under the
                                                // second option. A price in any other position stays
                                                // in cost[index] only until the next recorded price
                                                // overwrites it.
                                                cost[index] = telement.Text;

                                                if (td == 1)
                                                {
                                                    id2[index] = telement.GetAttribute("id");
                                                    companies[index] = GetCompany(stringname);
                                                    Logging.writeLog("Company " + companies[index] + " has a rate of " + cost[index], LogFileName);
                                                    index++;
                                                    // The break ends the row once no later option column
                                                    // is expected; for example, with neither flag set,
                                                    // only td 1 of each row is recorded.
                                                    if (!shield && !eSl)
                                                        break;
                                                }
                                                else if (td == 2)
                                                {
                                                    if (eSl)
                                                    {
                                                        id2[index] = telement.GetAttribute("id");
                                                        companies[index] = GetCompany(stringname) + " w/ Emerald";
                                                        Logging.writeLog("Company " + companies[index] + " w/ Emerald has a rate of " + cost[index], LogFileName);
                                                        index++;
                                                        if (!shield)
                                                            break;
                                                    }
                                                    else if (shield)
                                                    {
                                                        id2[index] = telement.GetAttribute("id");
                                                        companies[index] = GetCompany(stringname) + " w/ Imperial Shield";
                                                        Logging.writeLog("Company " + companies[index] + " w/ Imperial Shield has a rate of " + cost[index], LogFileName);
                                                        index++;
                                                        break;
                                                    }
                                                }
                                                else if (td == 3)
                                                {
                                                    id2[index] = telement.GetAttribute("id");
                                                    companies[index] = GetCompany(stringname) + " w/ Imperial Shield";
                                                    Logging.writeLog("Company " + companies[index] + " w/ Imperial Shield has a rate of " + cost[index], LogFileName);
                                                    index++;
                                                    break;
                                                }
                                            }
                                        }
                                        else if (!string.IsNullOrEmpty(telement.Text) && telement.Text.Contains("~"))
                                        {
                                            // A "~" cell sets message once.
                                            if (string.IsNullOrEmpty(message))
                                                message = "Unable to quote using HandsFree.  Contact the Specialty Lines Department for a quote";
                                        }
                                        else if (!string.IsNullOrWhiteSpace(telement.Text) && telement.Text.Contains("Coverage A below minimum"))
                                        {
                                            // A "Coverage A below minimum" cell increments
                                            // cNumberEx, which is later compared with the row
                                            // count less one.
                                            cNumberEx++;
                                        }
                                    }
                                }


                                // The cheapest price wins. min stays 0.0 until the first price
                                // parses, and later prices replace it only when strictly lower, so
                                // ties keep the earlier entry. Example: if "$1,450", "$1,210" and
                                // "$1,210" parse as 1450, 1210 and 1210, record is 1. A price
                                // parsing to 0 is replaced by the next one, because min still
                                // reads 0.0.
                                double min = 0.0;
                                double current = 0.0;
                                int record = -1;
                                string winner = "";
                                for (int p = 0; p < cost.Count(); p++)
                                {
                                    if (!string.IsNullOrEmpty(cost[p]) && cost[p].Contains("$"))
                                    {
                                        try
                                        {
                                            current = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(cost[p]));
                                        }
                                        catch
                                        {
                                            // When the first conversion fails, the
                                            // digits-and-decimal form is stored back and trailing
                                            // dots are removed one at a time before converting
                                            // again, so "1210." becomes "1210". A value that still
                                            // fails throws into the outer catch, which only logs.
                                            cost[p] = CF.GetNumbersAndDecimalOnly(cost[p]);
                                            while (cost[p].EndsWith("."))
                                            {
                                                cost[p] = cost[p].Remove(cost[p].LastIndexOf('.'));
                                            }
                                            current = Convert.ToDouble(cost[p]);
                                        }
                                        if (min == 0.0 || current < min)
                                        {
                                            min = current;
                                            record = p;
                                            winner = companies[p];
                                            id = id2[p];
                                        }
                                    }
                                }
                                // record stays -1 when no cell held a price. On the first pass,
                                // when ho.HurricaneDeductible is not "Excluded" and noExcludeWind
                                // is false, the rate dialog is closed, wind is excluded by
                                // answering "Y" on windCoverageExcluded, a note goes to addDesc,
                                // rates are requested again and the loop continues. Otherwise the
                                // quote ends as a zero quote.
                                if (record == -1)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk not elegible for Wind Coverage, trying again (Wind excluded)...", LogFileName, false);
                                    if (wait && ho.HurricaneDeductible != "Excluded" && !noExcludeWind)
                                    {
                                        if (browser.ButtonByTextExists("Close"))
                                        {
                                            if (browser.ButtonByTextClick("Close") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        else if (browser.SpanByTextExists("Close"))
                                        {
                                            if (browser.SpanByTextClick("Close") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        wait = false;
                                        // excludeWind is changed in the field itself, so any later
                                        // use in this quote sees "Y".
                                        excludeWind = "Y";
                                        infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName, false);
                                        if (browser.RadioButtonByNameAndValueClick("policyTerm|windCoverageExcluded", excludeWind, "Highlight", "NoRegEx") == "NoPage")
                                        {
                                            result = "";
                                            goto ExitHere;
                                        }
                                        addDesc += "  Risk not eligible for Wind Coverage, Wind Excluded.";
                                        infoBox.Update(browser.SafehWnd(), "Clicked Compare Company Rates Button", LogFileName, false);
                                        if (browser.ButtonByTextExists("Compare Company Rates"))
                                        {
                                            if (browser.ButtonByTextClick("Compare Company Rates") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }
                                        }
                                        else if (browser.SpanByTextExists("Compare Company Rates"))
                                        {
                                            if (browser.SpanByTextClick("Compare Company Rates") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        LoadingWait();
                                        // When every row but one carried the below-minimum text,
                                        // an extra zero quote explains that wind markets need a
                                        // higher coverage A. Example: five rows with four
                                        // below-minimum cells give 4 == 5 - 1. The retry continues
                                        // either way, with wait now false.
                                        if (cNumberEx == (tRTr.Count - 1))
                                        {
                                            CreateZeroQuote("Coverage A below minimum for all Tower Hill Markets with Wind. Increase Coverage A and submit quote again for a wind quote.");
                                        }

                                        continue;

                                    }
                                    else
                                    {
                                        // message2 picks the zero-quote reason. A message
                                        // containing "ineligible" makes this.result "Risk
                                        // ineligible", and any other makes it "Error".
                                        if (trueBottle)
                                            message2 = "This risk is ineligible for all Tower Hill markets";
                                        else if(cNumberEx == (tRTr.Count - 1))
                                            message2 = "Coverage A below minimum for all Tower Hill Markets. Increase Coverage A and submit quote again.";
                                        else
                                            message2 = "Invalid fields on form. Unable to got quote.";

                                        infoBox.Update(browser.SafehWnd(), message2 + " - Creating 0 Quote", LogFileName, false);
                                        //Update 0 Quote when this happens.
                                        pid = "";
                                        // pid is cleared and then refreshed by GetPidQuote before
                                        // CreateZeroQuote records message2.
                                        GetPidQuote();
                                        CreateZeroQuote(message2);
                                         
                                        if (message2.Contains("ineligible"))
                                            this.result = "Risk ineligible";
                                        else
                                            this.result = "Error";
                                        // After the zero quote, the rate dialog is closed, Exit is
                                        // clicked, the session logs out and the browser is closed.
                                        // The method then carries on to the final wait loop, whose
                                        // form checks no longer find the form.
                                        if (browser.ButtonByTextExists("Close"))
                                        {
                                            if (browser.ButtonByTextClick("Close") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        else if (browser.SpanByTextExists("Close"))
                                        {
                                            if (browser.SpanByTextClick("Close") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                                        if (browser.ButtonByTextExists("Exit"))
                                        {
                                            if (browser.ButtonByTextClick("Exit") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        else if (browser.SpanByTextExists("Exit"))
                                        {
                                            if (browser.SpanByTextClick("Exit") == "NoPage")
                                            {
                                                result = "";
                                                goto ExitHere;
                                            }

                                        }
                                        CF.WaitUsingTicks(2);
                                        browser.ImageByAltClick("Log Out");
                                        CF.WaitUsingTicks(2);
                                        browser.Close();

                                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                    }

                                }
                                else if (!string.IsNullOrEmpty(id))
                                {
                                    // For a winner with an id, its cell is looked up by that id. A
                                    // disabled cell means a package option column was chosen,
                                    // which needs the option to be turned on first.
                                    var cells = browChrome.FindElementsByXPath("//td[@id=\"" + id + "\"]");
                                    if (cells.Count > 0)
                                    {

                                        var cell = cells[0];
                                        // For a disabled cell, the matching option control is
                                        // clicked by the text in winner and confirmed with OK. The
                                        // refreshed table is then searched for the first row
                                        // containing the company part of winner, and the first
                                        // input in that row supplies id, which is clicked before
                                        // Continue.
                                        if (!(cell.Enabled))
                                        {
                                            if (winner.Contains("Emerald"))
                                            {
                                                if (browser.ButtonByTextExists("Emerald"))
                                                {
                                                    browser.ButtonByTextClick("Emerald");
                                                }
                                                else if (browser.SpanByTextExists("Emerald"))
                                                {
                                                    browser.SpanByTextClick("Emerald");
                                                }
                                            }
                                            else if (winner.Contains("Imperial Shield"))
                                            {
                                                if (browser.ButtonByTextExists("Imperial Shield"))
                                                {
                                                    browser.ButtonByTextClick("Imperial Shield");
                                                }
                                                else if (browser.SpanByTextExists("Imperial Shield"))
                                                {
                                                    browser.SpanByTextClick("Imperial Shield");
                                                }

                                                // For the second option, imperialShield is set,
                                                // runPackages is turned off and addDesc records that
                                                // the option is included.
                                                imperialShield = true;
                                                if (runPackages)
                                                    runPackages = false;
                                                addDesc += " Quote Includes Imperial Shield.";
                                            }

                                            CF.WaitUsingTicks(1.5);
                                            if (browser.ButtonByTextExists("OK"))
                                            {
                                                if (browser.ButtonByTextClick("OK") == "NoPage")
                                                {
                                                    result = "";
                                                    goto ExitHere;
                                                }
                                            }
                                            else if (browser.SpanByTextExists("OK"))
                                            {
                                                if (browser.SpanByTextClick("OK") == "NoPage")
                                                {
                                                    result = "";
                                                    goto ExitHere;
                                                }
                                            }

                                            LoadingWait();
                                            CF.WaitUsingTicks(1);

                                            rateTable = browChrome.FindElementsByXPath("//table[@id=\"standard-rates\"]");
                                            if (rateTable.Count > 0)
                                            {
                                                // The company part is the text before "w/": "Market
                                                // A w/ Option" becomes "Market A".
                                                string selectedCompany = winner.Replace("w/", "*").Split(new char[] { '*' })[0].Trim();
                                                var list = rateTable[0].FindElements(By.XPath(".//tr"));

                                                for (int r = 0; r < list.Count; r++)
                                                {
                                                    string stringname = list[r].Text;
                                                    if (!string.IsNullOrEmpty(stringname) && stringname.Contains(selectedCompany))
                                                    {
                                                        if (list[r].FindElements(By.XPath(".//input")).Count() > 0)
                                                        {
                                                            id = list[r].FindElements(By.XPath(".//input"))[0].GetAttribute("id");
                                                            break;
                                                        }
                                                    }
                                                }
                                                // If no row matched, id still holds the disabled
                                                // cell's id, so this lookup targets that cell again.
                                                cells = browChrome.FindElementsByXPath("//*[@id=\"" + id + "\"]");
                                                if (cells.Count > 0)
                                                {
                                                    browChrome.ElementByIdClick(id);
                                                    LoadingWait();
                                                    if (browser.ButtonByTextExists("Continue"))
                                                    {
                                                        if (browser.ButtonByTextClick("Continue") == "NoPage")
                                                        {
                                                            result = "";
                                                            goto ExitHere;
                                                        }
                                                    }
                                                    else if (browser.SpanByTextExists("Continue"))
                                                    {
                                                        if (browser.SpanByTextClick("Continue") == "NoPage")
                                                        {
                                                            result = "";
                                                            goto ExitHere;
                                                        }
                                                    }

                                                    LoadingWait();
                                                }

                                            }

                                        }
                                        else
                                        {
                                            // An enabled cell is clicked directly.
                                            // FillCoverageBandD then re-applies coverages B and D,
                                            // and every button whose text contains "Continue" is
                                            // highlighted and clicked, each followed by
                                            // LoadingWait.
                                            cell.Click();
                                            CF.WaitUsingTicks(2);
                                            LoadingWait();

                                            //TH CoverageD calculation

                                            FillCoverageBandD();

                                            infoBox.Update(browser.SafehWnd(), "Trying to detect the continue button", LogFileName, false);
                                            IAutomateBrowser pBrowser = browser;
                                            AutomateChrome aBrowser = pBrowser as AutomateChrome;
                                            if (aBrowser != null)
                                            {
                                                var buttons = aBrowser._driver.FindElements(By.TagName("button"));
                                                for (int i = 0; i < buttons.Count; i++)
                                                {
                                                    if (buttons[i].Text.Contains("Continue"))
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                                                        aBrowser.HighlightElement(buttons[i]);
                                                        buttons[i].Click();
                                                        LoadingWait();
                                                    }
                                                }
                                            }
                                        }

                                    }

                                }
                                else
                                {
                                    // This branch is reached when a price won but had no recorded
                                    // id, such as a price left in an unrecorded column. The cell
                                    // clicked is the one holding the first non-null cost text,
                                    // which is not necessarily the cheapest.
                                    if (cost.Any())
                                    {
                                        //no id was found for the best rate - select the first rate by its text
                                        //so the continue button can be found.
                                        string selectCost = cost.First(x => x != null);
                                        if (selectCost != null)
                                        {
                                            IWebElement selectCell = browChrome.FindElementByXPath("//*[contains(text(),\"" + selectCost + "\")]");
                                            browChrome.ClickElement(selectCell);
                                            CF.WaitUsingTicks(1);
                                            LoadingWait();
                                        }
                                        // Hands-free runs click every Continue button. Interactive
                                        // runs only ask the user to click Continue.
                                        if (handsFree)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Trying to detect the continue button", LogFileName, false);
                                            IAutomateBrowser pBrowser = browser;
                                            AutomateChrome aBrowser = pBrowser as AutomateChrome;
                                            if (aBrowser != null)
                                            {
                                                var buttons = aBrowser._driver.FindElements(By.TagName("button"));
                                                for (int i = 0; i < buttons.Count; i++)
                                                {
                                                    if (buttons[i].Text.Contains("Continue"))
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                                                        aBrowser.HighlightElement(buttons[i]);
                                                        buttons[i].Click();
                                                        LoadingWait();
                                                    }
                                                }
                                            }
                                            LoadingWait();
                                        }
                                        else
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Click Continue", LogFileName, true);

                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception in parsing or selection is logged, and the loop still
                            // ends through the break that follows.
                            Logging.writeLog(e.Message, LogFileName);
                        }

                        break;
                    }
                }
                else
                {
                    // In interactive runs with no usable table, a zero quote is recorded and the
                    // method waits until the coverage D box disappears or QRGlobals.NextSite or
                    // QRGlobals.CancelQuoting is set, then returns "".
                    if (rateTable.Count == 0 || string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(rateTable[0].Text)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Risk is not eligible for any Tower Hill Markets.   LOG OUT and Close Tower Hill site to continue with next quote", LogFileName, true);
                        CreateZeroQuote("Risk is not eligible for any Tower Hill Markets");
                        while (browser.TextBoxByNameExists("policyTerm|coverages|coverageD") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                        result = "";
                        goto ExitHere;
                    }
                    else
                    {
                        LoadingWait();
                        // With a table present, the user selects the market. When more than one
                        // table matched, the method also waits while the unsaved-results modal is
                        // visible.
                        if (rateTable.Count > 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Company", LogFileName, true);
                            while (browser.DivByIdIsVisible("unsaved-rating-results-modal", "NoRegEx"))
                                CF.WaitUsingTicks(1);
                            LoadingWait();
                        } //end rateTable.Count > 1

                        // FillCoverageBandD re-applies coverages B and D before the user is asked
                        // to continue.
                        FillCoverageBandD();

                        infoBox.Update(browser.SafehWnd(), "Click Continue", LogFileName, true);
                    }
                } //end else hands free
            } //end if (browser is AutomateChrome)

            // closed makes sure the ineligibility message produces only one zero quote. The loop
            // polls once per unit while any of the three property selects is still on the page,
            // refreshing GetCurrentCoverages each time. It ends when the user leaves the form or
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
            closed = false;
            while ((browser.SelectListByNameExists("policyTerm|location|constructionType") || browser.SelectListByNameExists("policyTerm|location|mobileHomeType") || browser.SelectListByNameExists("policyTerm|location|manufacturedHomeType")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                GetCurrentCoverages();
                CF.WaitUsingTicks(1);
                if (!closed)
                {
                    // An error alert containing "no longer eligible" produces a zero quote with a
                    // freshly read pid. Interactive runs leave the page open and ask the user to
                    // fix the errors or log out.
                    var test = browser.DivByClassGetText("alert alert-block alert-error");
                    if (!string.IsNullOrEmpty(test) && test.Contains("no longer eligible"))
                    {
                        closed = true;
                        //Update 0 Quote when this happens.
                        infoBox.Update(browser.SafehWnd(), test, LogFileName, false);
                        pid = "";
                        GetPidQuote();

                        // Hands-free runs set this.result to "Risk Ineligible", click Exit, log
                        // out and close the browser. They then wait until the browser URL no
                        // longer contains the carrier's domain.
                        if (handsFree)
                        {
                            CreateZeroQuote(test, pid, "");
                            this.result = "Risk Ineligible";

                            //Log Out to save problems with agency defaults
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                            if (browser.ButtonByTextExists("Exit"))
                            {
                                if (browser.ButtonByTextClick("Exit") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                            else if (browser.SpanByTextExists("Exit"))
                            {
                                if (browser.SpanByTextClick("Exit") == "NoPage")
                                {
                                    result = "";
                                    goto ExitHere;
                                }
                            }
                            CF.WaitUsingTicks(2);
                            browser.ImageByAltClick("Log Out");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                            while (browser.GETURL().ToLower().Contains("thig.com"))
                                CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        }
                        else
                        {
                            CreateZeroQuote(test, pid, "");
                            infoBox.Update(browser.SafehWnd(), "Verify and Fix errors or LOG OUT and Close Tower Hill site to continue with next quote", LogFileName, true);
                        }

                    }
                }
            }

            // Reached on the normal path, so result is returned as the empty string it was given
            // at the start.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
        ExitHere:
            return result;
        }//end QuickQuotePage()

        /// <summary>
        /// Sets Coverage B and Coverage D on the coverages page after a market is chosen: the
        /// amount text box when it is enabled, otherwise the percentage list when that is enabled.
        /// </summary>
        private void FillCoverageBandD()
        {
            // policyTermBit carries the name of the field being worked on. It switches to the
            // percentage select when the amount box is disabled.
            string policyTermBit = "policyTerm|coverages|coverageB";
            if (!browser.TextBoxByNameIsDisabled(policyTermBit))
            {
                // The amount is rewritten only when the box's digits differ from coverageB's; it
                // is emptied, then after a half-unit pause filled. Results of these calls are not
                // checked, so a "NoPage" return does not stop the later steps.
                if (browser.TextBoxByNameGetValue(policyTermBit, "NoRegEx").GetNumbersOnlyOrReturnEmpty() != coverageB.GetNumbersOnly())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                    browser.TextBoxByNameSetValue(policyTermBit, "", "Highlight", "NoRegEx", "FireChange");
                    CF.WaitUsingTicks(0.5);
                    browser.TextBoxByNameSetValue(policyTermBit, coverageB, "Highlight", "NoRegEx", "FireChange");
                }
            }
            else if (!browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage"))
            {
                policyTermBit = "policyTerm|coverages|coverageBPercentage";
                // With the amount box disabled, the percentage select is used instead when it is
                // enabled, compared against and set to coverageBPct. When both are disabled,
                // coverage B is left alone.
                if (browser.SelectListByNameGetSelection(policyTermBit).GetNumbersOnly() != coverageBPct.GetNumbersOnly())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                    browser.SelectListByNameSetBySelection(policyTermBit, coverageBPct, "NoRegEx", "Highlight");
                }
            }

            // Coverage D uses the same choice, with the amount from ho.CoverageD as entered and
            // the percentage from coverageDPct.
            policyTermBit = "policyTerm|coverages|coverageD";
            if (!browser.TextBoxByNameIsDisabled(policyTermBit))
            {
                if (browser.TextBoxByNameGetValue(policyTermBit, "NoRegEx").GetNumbersOnlyOrReturnEmpty() != CF.GetNumbersOnly(ho.CoverageD))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                    browser.TextBoxByNameSetValue(policyTermBit, "", "Highlight", "NoRegEx", "FireChange");
                    CF.WaitUsingTicks(0.5);
                    browser.TextBoxByNameSetValue(policyTermBit, ho.CoverageD, "Highlight", "NoRegEx", "FireChange");
                }
            }
            else if (!browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageDPercentage"))
            {
                policyTermBit = "policyTerm|coverages|coverageDPercentage";
                if (browser.SelectListByNameGetSelection(policyTermBit).GetNumbersOnly() != coverageDPct.GetNumbersOnly())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                    browser.SelectListByNameSetBySelection(policyTermBit, coverageDPct, "NoRegEx", "Highlight");
                }
            }
            // A single LoadingWait at the end covers all the writes above.
            LoadingWait();
        }
       
    }
}
