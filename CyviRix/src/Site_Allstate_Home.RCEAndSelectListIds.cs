/*
 * When a property-tab error occurs, this code orders a replacement-cost estimate, writes the
 * resulting dwelling amount and roof year back to the form, and then continues or hands control to
 * the user. If `ho.RCE` is already set, it ends in a zero quote instead. Helpers run against the
 * live `browser`: one computes coverage amounts from percentage select lists, one stamps ids onto
 * unlabeled select lists by their option text or nearby label, and three find form field names
 * from the table cell beside them. The estimate value passes through the shared
 * `QRGlobals.RCEValue` into `coverageA`. `GetDefaults` loads the carrier-level settings into
 * fields by exact key.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Recovers from a dwelling-information error in one of two ways. If `ho.RCE` is false, it
        /// runs the estimate flow and refills the dwelling coverage and roof year. If `ho.RCE` is
        /// true, no estimate is run; the quote is closed out as a zero quote, and in hands-free
        /// mode the session is also logged out and closed.
        /// </summary>
        private void RunRCEDueToError()
        {
            if (!ho.RCE)
            {
                // The flag and the `addDesc` note are recorded before any page action, so they
                // stay set even when a later "NoPage" result makes the method return early.
                RCTFilled = true;
                addDesc = addDesc + " RCT was run in order to get a quote.";
                // Only interactive users see this prompt; in hands-free mode the choice is left to
                // `GetRCEAmountAll`, which receives the `handsFree` flag.
                if (!handsFree) infoBox.Update(browser.SafehWnd(), "If prompted to run RCE, select Run New RCE in order to continue quote.", LogFileName, true);
                QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                infoBox.Update(browser.SafehWnd(), "Running RCE. . .", LogFileName);
                // Clearing the shared value here discards anything written earlier, including by
                // the call just above. The check after the estimate therefore only sees a value
                // produced by this run's `StartRCE`.
                QRGlobals.RCEValue = "";
                infoBox.Update(browser.SafehWnd(), "Clicked Order RCT", LogFileName);
                // A "NoPage" result abandons the rest of the recovery; nothing after this point
                // runs and `coverageA` is left untouched.
                if (browser.SpanByTextClick("Order RCT", "Highlight", "NoRegEx") == "NoPage") return;
                CF.WaitUsingTicks(5);
                // The using block disposes the estimate helper whether `StartRCE` returns or
                // throws. It shares this object's browser, client and `ho`, so it drives the same
                // page.
                using (var site_MSB_RCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false))
                {
                    try
                    {
                        site_MSB_RCE.StartRCE();
                    }
                    catch (Exception exception)
                    {
                        // A failed estimate is written to two logs: a pointer entry in the
                        // "BelmeRo" log and the full message and stack trace in the helper's own
                        // log file. The method then carries on as if the estimate had finished.
                        Logging.writeLog("Error occurred in " + site_MSB_RCE.CarrierName + " and recorded to the " + site_MSB_RCE.LogFileName + " Log File", "BelmeRo");
                        Logging.writeLog("ERROR - " + exception.Message + Environment.NewLine + exception.StackTrace, site_MSB_RCE.LogFileName);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "RCE Complete.", LogFileName);
                // If the estimate failed or produced nothing, `coverageA` keeps whatever value it
                // held before, and that value is still written to the form below.
                if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                {
                    // The raw estimate string is converted by `CF.RoundUp` with 1000 as the
                    // rounding step before it becomes the dwelling coverage.
                    coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    
                }
                CF.WaitUsingTicks(5);
                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage Amount", LogFileName);
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_DwellCoverage_amt", coverageA, "Highlight", "NoRegEx") == "NoPage") return;
                // The roof year is written only when the field differs from `roofYear`, so an
                // already correct value is not rewritten.
                if (browser.TextBoxByIdGetValue("HO_Property_year_roof") != roofYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Installed", LogFileName);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_year_roof", roofYear, "Highlight", "NoRegEx") == "NoPage") return;
                }
                // In hands-free mode the form is submitted automatically. Otherwise the user is
                // asked to check the entries and continue by hand, and the method ends without
                // submitting.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                    if (browser.ButtonByIdClick("HO_ContinueBtn", "NoRegEx", "Highlight") == "NoPage") return;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                }
            }
            else
            {
                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Error Setting Dwelling Information on the Property Tab", LogFileName, true);
                    // Interactive mode leaves the page open so the user can resolve the error; the
                    // zero quote records the reason.
                    CreateZeroQuote("There was an error in the page, solve errors or close page to continue quoting.");
                }
                else
                {
                    CreateZeroQuote("Error Setting Dwelling Information on the Property Tab");
                    // The logout, the confirmation click and the forced close run in sequence
                    // without checking their results, so the browser is closed even if an earlier
                    // click finds nothing.
                    browser.LinkByTextClick("Logout");
                    browser.ButtonByTextClick("OK");
                    browser.ForceClose();
                }
            }
        }

        /// <summary>
        /// Reads the selected text of the select list `Id`, keeps its digits as a percentage, and
        /// applies it to `PQ.CoverageA`. For example, if the helper returns "10" and `CoverageA` is
        /// "250000", the result is 10 / 100 × 250000 = 25000, returned as "25000". Any failure
        /// returns an empty string, such as an empty selection, `CoverageA` not being a plain
        /// integer, or a lookup error.
        /// </summary>
        private String GetCoverageAmount(String Id)
        {
            try
            {
                var percentage = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(Id));
                var double2Use = Convert.ToDouble(percentage) / 100;
                // `int.Parse` rejects commas, decimals and empty text, so `PQ.CoverageA` must hold
                // a plain whole number or the catch returns "".
                var productVal = double2Use * int.Parse(PQ.CoverageA);
                return productVal.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gives stable ids to the page's select lists so they can be found by id later. It
        /// classifies each list by its option HTML first, and otherwise by the text of the element
        /// two siblings before the list's parent. Only `AutomateChrome` and `AutomateEdge` browsers
        /// are handled; any other browser type leaves the page unchanged.
        /// </summary>
        private void SetSelectListIDs()
        {
            if (browser is CyviRix.Automation.AutomateChrome)
            {
                var chrome = (CyviRix.Automation.AutomateChrome)browser;
                var selectLists = chrome._driver.FindElements(OpenQA.Selenium.By.TagName("select"));
                foreach (var selectList in selectLists)
                {
                    try
                    {
                        // A list whose HTML comes back empty is skipped without an id.
                        var outerhtml = selectList.GetAttribute("outerhtml");
                        if (!String.IsNullOrEmpty(outerhtml))
                        {
                            if (outerhtml.Contains("All Peril"))
                            {
                                chrome.SetAttribute(selectList, "id", "AOP");
                            }
                            else if (outerhtml.Contains("2%") && outerhtml.Contains("3%") && outerhtml.Contains("5%") && outerhtml.Contains("10%"))
                            {
                                chrome.SetAttribute(selectList, "id", "hurricane");
                            }
                            else if (outerhtml.Contains("$2000") && outerhtml.Contains("$2500") && outerhtml.Contains("$3000"))
                            {
                                chrome.SetAttribute(selectList, "id", "windHail");
                            }
                            else if (outerhtml.Contains("$1000000"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageE");
                            }
                            else if (outerhtml.Contains("$1000") && outerhtml.Contains("$2500") && outerhtml.Contains("$5000"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageF");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Wind/Hail Exclusion"))
                            {
                                chrome.SetAttribute(selectList, "id", "windHailExcluded");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Building Structure Reimbursement Extended Limits"))
                            {
                                chrome.SetAttribute(selectList, "id", "reimbursement");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Building Codes Coverage"))
                            {
                                chrome.SetAttribute(selectList, "id", "ordinanceLaw");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Personal Property Protection"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageC");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Other Structures Protection"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageB");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Additional Living Expense"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageD");
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            else if (browser is CyviRix.Automation.AutomateEdge)
            {
                var chrome = (CyviRix.Automation.AutomateEdge)browser;
                var selectLists = chrome._driver.FindElements(OpenQA.Selenium.By.TagName("select"));
                foreach (var selectList in selectLists)
                {
                    try
                    {
                        var outerhtml = selectList.GetAttribute("outerhtml");
                        if (!String.IsNullOrEmpty(outerhtml))
                        {
                            if (outerhtml.Contains("All Peril"))
                            {
                                chrome.SetAttribute(selectList, "id", "AOP");
                            }
                            else if (outerhtml.Contains("2%") && outerhtml.Contains("3%") && outerhtml.Contains("5%") && outerhtml.Contains("10%"))
                            {
                                chrome.SetAttribute(selectList, "id", "hurricane");
                            }
                            else if (outerhtml.Contains("$2000") && outerhtml.Contains("$2500") && outerhtml.Contains("$3000"))
                            {
                                chrome.SetAttribute(selectList, "id", "windHail");
                            }
                            else if (outerhtml.Contains("$1000000"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageE");
                            }
                            else if (outerhtml.Contains("$1000") && outerhtml.Contains("$2500") && outerhtml.Contains("$5000"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageF");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Wind/Hail Exclusion"))
                            {
                                chrome.SetAttribute(selectList, "id", "windHailExcluded");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Building Structure Reimbursement Extended Limits"))
                            {
                                chrome.SetAttribute(selectList, "id", "reimbursement");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Building Codes Coverage"))
                            {
                                chrome.SetAttribute(selectList, "id", "ordinanceLaw");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Personal Property Protection"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageC");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Other Structures Protection"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageB");
                            }
                            else if (chrome.PreviousSibling(chrome.PreviousSibling(chrome.Parent(selectList, 1, "*"), 1, ""), 1, "").GetAttribute("outertext").Contains("Additional Living Expense"))
                            {
                                chrome.SetAttribute(selectList, "id", "CoverageD");
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Finds the table cell whose text exactly equals `tcText` and returns the name attribute
        /// of the first select in the next sibling cell. It returns "" when no cell matches, the
        /// sibling is null, the cell holds no select (indexing [0] then throws), or the browser is
        /// neither `AutomateChrome` nor `AutomateEdge`.
        /// </summary>
        private string GetSelectListNameByPreviousTableCell(string tcText)
        {
            try
            {
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    var driver = (CyviRix.Automation.AutomateChrome)browser;
                    // `tcText` is placed inside double quotes in the XPath, so a value that itself
                    // contains a double quote makes the expression invalid, and the method returns
                    // "" through the catch.
                    var firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    var nextElement = driver.NextSibling(firstElement);
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.TagName("select"))[0].GetAttribute("name");
                    }
                }
                else if (browser is CyviRix.Automation.AutomateEdge)
                {
                    var driver = (CyviRix.Automation.AutomateEdge)browser;
                    var firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    var nextElement = driver.NextSibling(firstElement);
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.TagName("select"))[0].GetAttribute("name");
                    }
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Works like the select-list lookup but returns the name of the first text input in the
        /// next cell. With `UseRegEx` true, the label cell is matched by substring and must also
        /// have width "260"; otherwise its text must equal `tcText` exactly.
        /// </summary>
        private string GetTextFieldNameByPreviousTableCell(string tcText, bool UseRegEx = false)
        {
            try
            {
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    var driver = (CyviRix.Automation.AutomateChrome)browser;
                    OpenQA.Selenium.IWebElement firstElement = null;
                    if (UseRegEx)
                    {
                        firstElement = driver.FindElementByXPath("//td[contains(text(), \"" + tcText + "\")][@width='260']");
                    }
                    else
                    {
                        firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    }
                    var nextElement = driver.NextSibling(firstElement);
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.XPath(".//input[@type='text']"))[0].GetAttribute("name");
                    }
                }
                else if (browser is CyviRix.Automation.AutomateEdge)
                {
                    var driver = (CyviRix.Automation.AutomateEdge)browser;
                    OpenQA.Selenium.IWebElement firstElement = null;
                    if (UseRegEx)
                    {
                        firstElement = driver.FindElementByXPath("//td[contains(text(), \"" + tcText + "\")][@width='260']");
                    }
                    else
                    {
                        firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    }
                    var nextElement = driver.NextSibling(firstElement);
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.XPath(".//input[@type='text']"))[0].GetAttribute("name");
                    }
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Same as the previous lookup, but the text input is taken from the cell two siblings
        /// after the label cell. A label cell with only one following sibling throws in the lookup
        /// and yields "".
        /// </summary>
        private string GetTextFieldNameByPreviousPreviousTableCell(string tcText, bool UseRegEx = false)
        {
            try
            {
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    var driver = (CyviRix.Automation.AutomateChrome)browser;
                    OpenQA.Selenium.IWebElement firstElement = null;
                    if (UseRegEx)
                    {
                        firstElement = driver.FindElementByXPath("//td[contains(text(), \"" + tcText + "\")][@width='260']");
                    }
                    else
                    {
                        firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    }
                    var nextElement = driver.NextSibling(driver.NextSibling(firstElement));
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.XPath(".//input[@type='text']"))[0].GetAttribute("name");
                    }
                }
                else if (browser is CyviRix.Automation.AutomateEdge)
                {
                    var driver = (CyviRix.Automation.AutomateEdge)browser;
                    OpenQA.Selenium.IWebElement firstElement = null;
                    if (UseRegEx)
                    {
                        firstElement = driver.FindElementByXPath("//td[contains(text(), \"" + tcText + "\")][@width='260']");
                    }
                    else
                    {
                        firstElement = driver.FindElementByXPath("//td[text()=\"" + tcText + "\"]");
                    }
                    var nextElement = driver.NextSibling(driver.NextSibling(firstElement));
                    if (nextElement != null)
                    {
                        return nextElement.FindElements(OpenQA.Selenium.By.XPath(".//input[@type='text']"))[0].GetAttribute("name");
                    }
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Polls every .1 tick-wait unit while the spinner div is visible and has no upper limit,
        /// so it returns only once the spinner is hidden.
        /// </summary>
        private void WaitForSpinner()
        {
            while (browser.DivByIdIsVisible("aia__spinner--div")) CF.WaitUsingTicks(.1);
        }

        /// <summary>
        /// Copies carrier defaults into fields, taking the first entry whose name matches the key
        /// exactly and case-sensitively. A missing entry leaves a string field null.
        /// </summary>
        protected override void GetDefaults()
        {
            broadPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateBroadPolicy")?.DefaultValue;
            agentNumber = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAgentNumber")?.DefaultValue;
            anyAccidents = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyAccidents")?.DefaultValue;
            anyViolations = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyViolations")?.DefaultValue;
            mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateMFADeliveryMethod")
                                ?.DefaultValue;
            // If the entry is missing or not "true"/"false", `TryParse` writes false into the
            // field, replacing any earlier value.
            bool.TryParse(
                CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllStateSelectExistingCustomer")?.DefaultValue,
                out selectExistingCustomer);
            bool.TryParse(
                CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllStateEasyQuote")?.DefaultValue,
                out selectEasyQuote);
            // A missing or unparsable entry leaves `exclusiveAgent` false.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateExclusiveAgent")?.DefaultValue, out exclusiveAgent);
        }
    }
}
