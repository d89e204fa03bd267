/*
 * Drives several pages of a home-insurance quote in a web browser: insurance score authorization,
 * prior insurance, credit score estimate, surplus line eligibility and underwriting questions.
 * Most page methods fill their fields only on the first visit, guarded by a Visited flag, because
 * the same page can be handled again on a later pass. When handsFree is set they click NEXT
 * themselves; otherwise they show a prompt in infoBox and let the user act. Each then polls until
 * its page marker goes away or QRGlobals.CancelQuoting or NextSite is raised. Ineligible or failed
 * outcomes are recorded through CreateZeroQuote and, in hands-free mode, end with logout and
 * closing the browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.ServiceModel;
using System.Text.Json;
using System.Windows.Forms;

using RestSharp;

using Newtonsoft.Json;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;

using System.Diagnostics;
using System.Reflection.Emit;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Handles the insurance score page. In hands-free mode it clicks NEXT, answers the
        /// authorization radio again when it reappears, and then watches for the credit-report
        /// dialogs. A deceased-subject alert can be recovered from by reopening the matching report
        /// row. Any other alert becomes a zero quote, or a prompt in manual mode. It returns
        /// "NoPage" when a NEXT click finds no page; otherwise it returns an empty string,
        /// including when a radio click reports no page.
        /// </summary>
        string InsuranceScoreCheck()
        {
            infoBox.Update(browser.SafehWnd(), "Insurance Score Check Page", LogFileName);
            if (!InsuranceScoreCheckVisited)
            {
                // The flag is set before the click, so a failed click is not retried if the page
                // is visited again.
                InsuranceScoreCheckVisited = true;
                if (client.CreditPermission == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName);
                    // The first-visit authorization is only made for clients whose
                    // CreditPermission is exactly "Yes"; any other value, including null, leaves
                    // the radio untouched here.
                    if (browser.RadioButtonByNameAndValueClick("insuredauthorize_1", "true", new string[] { "Highlight" }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Insurance Score Check Page Complete.  Clicked Next", LogFileName);
                // NEXT may be rendered as an anchor or as a span, so the link is tried first and
                // the span second. If neither exists, nothing is clicked and the method goes on.
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);

                if (client.CreditPermission == "Yes")
                {
                    // dtNow is a shared field reset here as the start of a 10-second window. The
                    // loop ends early once the authorize radio is back, or when quoting is
                    // cancelled or moved to the next site.
                    dtNow = DateTime.Now;
                    while (!browser.RadioButtonByNameExists("insuredauthorize_1") && CF.ElapsedTime(dtNow) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Accepting Credit Report", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("insuredauthorize_1", "false", new string[] { "Highlight" }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                    if (browser.LinkByTextExists("NEXT"))
                    {
                        if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    else if (browser.SpanByTextExists("NEXT"))
                    {
                        if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    // Waits longer after this second NEXT than after the first one before the
                    // dialog polling below starts.
                    CF.WaitUsingTicks(8);
                }
                else
                {
                    // Clients without credit permission get the "true" authorize answer and an
                    // estimated score range instead of an ordered report.
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Accepting Credit Report", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("insuredauthorize_1", "true", new string[] { "Highlight" }) == "NoPage") return "";
                    // SetSelectListIdByLabel returns the id of the select found for the label, or
                    // empty. An empty id skips the setting.
                    controlId = SetSelectListIdByLabel("Estimated Score Range", "Score");
                    // The range is set from creditScore only when both a select id was found and
                    // payPlan is non-empty.
                    if (!String.IsNullOrEmpty(controlId) && !String.IsNullOrEmpty(payPlan))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Estimated Score Range", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, creditScore, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }

                    CF.WaitUsingTicks(1);
                    CF.WaitUsingTicks(3);
                }
            }
            else
            {
                // In manual mode nothing is clicked. The trailing true passed to infoBox.Update
                // marks these instructions for the user, as the other prompts in this class do.
                if (client.CreditPermission == "Yes")
                    infoBox.Update(browser.SafehWnd(), "Click Next, Accept Terms of Credit Report, then Click Next Again.", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Insurance Score Check Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }
            // popUp makes sure the alert modal is parsed and acted on only once per call, even
            // though the loop keeps polling while the modal stays on screen.
            var popUp = false;
            // Keeps waiting while any of three markers is present: the order question, the
            // consumer-reports notice, or the visible alert modal. It also stops on cancel or
            // next-site.
            while ((browser.DivByTextExists("Would you like to order a consumer credit-based insurance score report?", new string[] { "NoRegEx" }) ||
                    browser.DivByTextExists("Thank you for filling out our Homeowner's interview. The following consumer reports will be ordered:") ||
                    browser.DivByIdIsVisible("alert-modal-quote", new string[] { "NoRegEx" })) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                if (!popUp && browser.DivByIdIsVisible("alert-modal-quote", new string[] { "NoRegEx" }))
                {
                    // The modal text arrives with line breaks. It is reduced to a single message
                    // before being compared or recorded.
                    var msg = browser.DivByIdGetText("alert-modal-quote");
                    if (!String.IsNullOrWhiteSpace(msg))
                    {
                        while (msg.Contains("\r\n\r\n")) msg = msg.Replace("\r\n\r\n", "\r\n");
                        // Blank lines are collapsed, then breaks become '*' and outer stars and
                        // spaces are trimmed. For example, "Title\r\n\r\nBody\r\n\r\nOk" becomes
                        // "Title*Body*Ok", which splits into three parts, so msg becomes "Body".
                        // With any other part count, msg keeps the starred text.
                        msg = msg.Replace("\r\n", "*");
                        msg = msg.Trim().Trim('*').Trim();
                        CF.WaitUsingTicks(.1);
                        var strArray = msg.Split('*');
                        if (strArray.Length == 3) msg = strArray[1];
                        popUp = true;
                        if (handsFree)
                        {
                            // Only this exact message is checked for recovery. Every other
                            // message, and a recovery that finds no matching row, falls through to
                            // the zero-quote path below.
                            if (msg == "Report ordering has failed because the subject in the report is listed as deceased.")
                            {
                                // Any exception while walking the results grid is swallowed by the
                                // empty catch, so the method ends in the zero-quote path instead
                                // of failing.
                                try
                                {
                                    if (browser.LinkByTextClick("Ok", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                    CF.WaitUsingTicks(3);
                                    // The grid lookup needs the underlying Selenium driver, which
                                    // is reached only through AutomateChrome. For other browsers,
                                    // the method goes straight to the zero quote.
                                    var chrome = browser as AutomateChrome;
                                    if (chrome != null)
                                    {
                                        var elements = chrome._driver.FindElements(By.Id("gridScroller"));
                                        // Only the first table inside gridScroller and its first
                                        // row are examined. A row must have exactly five cells to
                                        // be checked.
                                        if (elements.Count > 0 && elements[0].FindElements(By.TagName("table")).Count >= 1)
                                        {
                                            var table = elements[0].FindElements(By.TagName("table"))[0];
                                            if (table.FindElements(By.TagName("tr")).Count > 0)
                                            {
                                                var row = table.FindElements(By.TagName("tr"))[0];
                                                if (row.FindElements(By.TagName("td")).Count == 5)
                                                {
                                                    var nameMatch = false;
                                                    var dateMatch = false;
                                                    var staMatch = false;
                                                    // i is the cell index. Cells 0, 2 and 3 are
                                                    // compared, and cells 1 and 4 are ignored.
                                                    var i = 0;
                                                    foreach (var element in row.FindElements(By.TagName("td")))
                                                    {
                                                        if (i == 0)     // names
                                                        {
                                                            var nameStr = element.Text;
                                                            // The name cell matches when it contains both the
                                                            // client's first and last name, compared in upper
                                                            // case. A null first or last name on the client
                                                            // would throw here and be caught below.
                                                            if (!String.IsNullOrWhiteSpace(nameStr) &&
                                                                nameStr.ToUpper().Contains(client.NameFirst.ToUpper()) &&
                                                                nameStr.ToUpper().Contains(client.NameLast.ToUpper()))
                                                                nameMatch = true;
                                                        }
                                                        else if (i == 2)    // date
                                                        {
                                                            string dateStr = element.Text.Trim();
                                                            // Today's short date is passed through
                                                            // AddLeadingZerosToDate so it can be compared as
                                                            // text with the date shown in the cell. A cell that
                                                            // CF.IsDate rejects never matches.
                                                            if (CF.IsDate(dateStr) && dateStr == CF.AddLeadingZerosToDate(DateTime.Today.ToShortDateString()))
                                                                dateMatch = true;

                                                        }
                                                        else if (i == 3)    // status
                                                        {
                                                            string stateStr = element.Text.Trim();
                                                            // The status cell must read exactly "Error" after
                                                            // trimming.
                                                            if (stateStr == "Error")
                                                                staMatch = true;
                                                        }
                                                        i += 1;
                                                    }
                                                    // All three checks must hold. The row is then
                                                    // selected and its edit icon clicked, leaving the
                                                    // browser open on that report. The method returns an
                                                    // empty string without creating a zero quote.
                                                    if (nameMatch && dateMatch && staMatch)
                                                    {
                                                        row.Click();
                                                        CF.WaitUsingTicks(1);
                                                        if (browser.ImageBySrcClick("https://www.cabgen.com/agents/Styles/img/svg/edit.svg", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                                        CF.WaitUsingTicks(2);
                                                        return "";
                                                    }
                                                }
                                            }
                                        } 
                                    }
                                }
                                catch { }
                            }
                            // Failure path: the message is recorded as a zero quote and result is
                            // set to "Error Quoting". The session is logged out and the browser
                            // closed, and the status line is cleared.
                            CreateZeroQuote(msg);
                            result = "Error Quoting";
                            browser.SpanByTextClick("Logout");
                            CF.WaitUsingTicks(1);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        else
                            infoBox.Update(browser.SafehWnd(), msg + " Correct error or close site to continue", LogFileName, true);
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the prior or other insurance page. No fields are entered; it only advances. It
        /// then waits, with no time limit other than the cancel and next-site flags, until the page
        /// heading text is gone.
        /// </summary>
        string PriorInsuranceCheck()
        {
            infoBox.Update(browser.SafehWnd(), "Prior or Other Insurance Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                // The same link-then-span NEXT lookup as on the other pages. A missing button is
                // not treated as an error.
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Prior/Other Insurance and Click Next", LogFileName, true);
            }
            while (browser.DivByTextExists("Prior or Other Insurance", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the credit score estimate page. It sets the range once, advances, waits for the
        /// page to leave, and then gives the site up to 15 seconds to show a result. The result can
        /// be a print-summary link, an annual-premium block, or the no-quote notice. The method
        /// returns an empty string whichever of these appears, or none.
        /// </summary>
        string CreditScoreEstimate()
        {
            infoBox.Update(browser.SafehWnd(), "Credit Score Estimate Page", LogFileName);
            if (!CreditScoreEstimateVisited)
            {
                CreditScoreEstimateVisited = true;
                // The lookup here passes "CreditScore", where the insurance score page passes
                // "Score". An empty result takes the else branch.
                controlId = SetSelectListIdByLabel("Estimated Score Range", "CreditScore");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Score", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, creditScore, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                else
                {
                    creditScore = browser.SelectListByIdGetSelection(controlId, new string[] { "NoRegEx" });
                    // addDesc collects descriptive text for the quote. The selection read back is
                    // appended after a leading space.
                    addDesc += " Quoted with Credit Score of " + creditScore;
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Credit Score Estimate Page Complete.  Clicked Next", LogFileName);
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Credit Score Estimate Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }
            while (browser.DivByTextExists("Estimated Score Range", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            // A short pause after the heading disappears, before the result polling starts.
            CF.WaitUsingTicks(2);
            if (!DP) infoBox.Update(browser.SafehWnd(), "Site Processing Quote...", LogFileName);
            // dtStart starts the 15-second window for the result markers checked below.
            var dtStart = DateTime.Now;
            // Stops at the first of the three result markers, or after 15 seconds, or when quoting
            // is cancelled or moved on. Reaching the limit is not reported; the method simply
            // returns.
            while (!browser.LinkByTextExists("Print Quote Summary") &&
                   !browser.DivByClassExists("annual-premium", new string[] { LogFileName }) &&
                   !browser.DivByTextExists("We regret that we are unable to provide a premium quote for this applicant.", new string[] {"NoRegEx"}) &&
                   CF.ElapsedTime(dtStart) < 15 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// Handles the surplus line page. On first visit it settles surplusLine, asking the user in
        /// manual mode or assuming "Yes" in hands-free mode. A "No" answer makes the risk
        /// ineligible for the standard program; a "Yes" answer fills the acknowledgements, pool and
        /// fire-protection fields. Afterward it polls while the page is shown, looking for an
        /// ineligibility notice.
        /// </summary>
        string SurplusLine()
        {
            infoBox.Update(browser.SafehWnd(), "Surplus Line Page", LogFileName);
            if (!SurplusLineVisited)
            {
                SurplusLineVisited = true;
                // An answer already held in surplusLine, for example a saved default, skips the
                // question entirely.
                if (String.IsNullOrEmpty(surplusLine))
                {
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Select Do you want a Surplus Line Quote?", LogFileName, true);
                        SetCoordinates();
                        // The dialog is placed at the coordinates that SetCoordinates stores in
                        // xCoordinate and yCoordinate. It defaults to "No" and blocks until
                        // closed, and its text becomes surplusLine.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select Do you want a Surplus Line Quote?\r\nYou must be declined by at least 3 admitted insurers.";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Surplus Lines";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        surplusLine = CB.cboComboBox.Text;
                        // When "always use" is checked, the answer is saved as a carrier default
                        // for this user and carrier. The Id reuses an existing default with the
                        // same name, or 0 when none exists.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<QRFrontDoor.CarrierDefault> carrierDefaults = new List<QRFrontDoor.CarrierDefault>();
                            carrierDefaults.Add(new QRFrontDoor.CarrierDefault() { Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloSurplusLines")?.Id ?? 0, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = this.Carrier_Id, DefaultName = "CabrilloSurplusLines", DefaultValue = CB.cboComboBox.Text });
                            QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                        }
                        // The dialog reference is dropped once its values have been read.
                        CB = null;
                    }
                    else
                    {
                        surplusLine = "Yes";
                    }
                }
                // The comparison ignores case: "Yes" or "YES" gives "true", and anything else,
                // including "No", gives "false".
                if (surplusLine.ToLower() == "yes")
                    surplusLineAnswer = "true";
                else
                    surplusLineAnswer = "false";
                if (surplusLineAnswer == "false")
                {
                    // siteClosed is set so the polling loop below skips its ineligibility check.
                    // The outcome has already been decided.
                    siteClosed = true;
                    var msg = "Risk Ineligible for standard program.";
                    if (handsFree)
                    {
                        // Hands-free ineligible path: zero quote, result "Risk Ineligible",
                        // logout, close and return.
                        CreateZeroQuote(msg);
                        result = "Risk Ineligible";
                        browser.SpanByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), "Risk Ineligible for this program. Fix Errors or Close Site to continue with next quote.", LogFileName, true);

                    // In manual mode the zero quote is recorded after the message is shown.
                    // Execution then continues to the NEXT handling and the polling loop below.
                    CreateZeroQuote(msg);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting attemped to place risk with admitted insurer", LogFileName);
                    // Both admitted-insurer acknowledgements receive surplusLineAnswer, which is
                    // "true" on this branch.
                    if (browser.RadioButtonByNameAndValueClick("srpls_ack1_1", surplusLineAnswer, new string[] { "Highlight" }) == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting declined by at least three admitted insurers", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("srpls_ack2_1", surplusLineAnswer, new string[] { "Highlight" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Pool on Premises", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw9_1", pool, new string[] { "Highlight" }) == "NoPage") return "";

                    controlId = SetSelectListIdByLabel("Distance to Hydrant", "distanceToHydrant");
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        // fireHydrant is overwritten with the select value: "true" becomes "0" and
                        // anything else becomes "1000". The Visited flag keeps this from running
                        // twice; a second run would turn "0" into "1000".
                        if (fireHydrant == "true")
                            fireHydrant = "0";
                        else
                            fireHydrant = "1000";
                        infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, fireHydrant, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                    controlId = SetSelectListIdByLabel("Distance to Fire Station", "distanceToStation");
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, fireStation, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                    // Short pause after the field entries and before NEXT.
                    CF.WaitUsingTicks(1);
                }
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Wind Surplus Line Page Complete.  Clicked Next", LogFileName);
                    if (browser.LinkByTextExists("NEXT"))
                    {
                        if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    else if (browser.SpanByTextExists("NEXT"))
                    {
                        if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Surplus Line Complete.  Verify Entries and Click Next", LogFileName, true);
                }
            }
            // Polls while the hydrant question is on screen. While siteClosed is false, it checks
            // in Chrome for the list item that marks the risk ineligible after the site evaluates
            // the answers.
            while (browser.DivByTextExists("Distance to Hydrant", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!siteClosed)
                {
                    var chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        var htmlItems = chrome.FindElementsByXPath("//li[text()=\"Risk ineligible for this program. Do not bind.\"]");
                        if (htmlItems.Count > 0)
                        {
                            // Setting siteClosed here stops the check from firing again on later
                            // ticks of the outer loop.
                            siteClosed = true;
                            if (handsFree)
                            {
                                CreateZeroQuote("Risk Ineligible for this program.");
                                result = "Risk Ineligible";
                                browser.SpanByTextClick("Logout");
                                CF.WaitUsingTicks(1);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                                infoBox.Update(browser.SafehWnd(), "Risk Ineligible for this program. Fix Errors or Close Site to continue with next quote.", LogFileName, true);

                            // Manual path: the zero quote is recorded, then the method waits until
                            // the ineligibility item disappears, re-querying it each tick, or
                            // until cancel or next-site.
                            CreateZeroQuote("Risk Ineligible for this program.");
                            while (htmlItems.Count > 0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            { 
                                CF.WaitUsingTicks(1);
                                htmlItems = chrome.FindElementsByXPath("//li[text()=\"Risk ineligible for this program. Do not bind.\"]");
                            }
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading. . .", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the underwriting page. Each question exists under different radio names on
        /// different page variants, so the method tries one name and then the alternative, and
        /// skips questions that are absent. After advancing, it stays in a loop while the pool
        /// question is on screen. There it either answers the pool follow-ups that appear after
        /// NEXT, or repeatedly runs KnockOutMessage, whose result is stored in knockOut.
        /// </summary>
        string Underwriting()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Business on Premises", LogFileName);
                // Business on premises is asked as uw6_1 on some variants and as uw69_1 on others.
                // If neither is present, the question is skipped.
                if (browser.RadioButtonByNameExists("uw6_1"))
                {
                    if (browser.RadioButtonByNameAndValueClick("uw6_1", businessOnPremises, new string[] { "Highlight" }) == "NoPage") return "";
                }
                else if (browser.RadioButtonByNameExists("uw69_1"))
                {
                    if (browser.RadioButtonByNameAndValueClick("uw69_1", businessOnPremises, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("uw5_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Updates", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw5_1", anyUpdates, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("uwbars_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Bars on Windows", LogFileName);
                    // Bars on windows, slip hazards and solar panels are answered with a fixed
                    // "false" rather than from quote data.
                    if (browser.RadioButtonByNameAndValueClick("uwbars_1", "false", new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("uw9_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw9_1", pool, new string[] { "Highlight" }) == "NoPage") return "";
                }
                else if (browser.RadioButtonByNameExists("pool_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("pool_1", pool, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("uw17_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unacceptable Dog Breeds on premises", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw17_1", badDog, new string[] { "Highlight" }) == "NoPage") return "";
                }
                else if (browser.RadioButtonByNameExists("dog_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unacceptable Dog Breeds on premises", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("dog_1", badDog, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("uw18_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline on Premises?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw18_1", trampoline, new string[] { "Highlight" }) == "NoPage") return "";
                }
                else if (browser.RadioButtonByNameExists("uw156_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting  Trampoline on Premises?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("uw156_1", trampoline, new string[] { "Highlight" }) == "NoPage") return "";
                }
                

                // mgmtCompany is reset on each first visit. In hands-free mode it stays false, so
                // the radio is answered "false" without asking.
                mgmtCompany = false;
                if (browser.RadioButtonByNameExists("uwmgmt_1"))
                {
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Select if there is a contract with a Property Management Company", LogFileName, true);
                        SetCoordinates();
                        // The dialog here passes false as its third argument, unlike the surplus
                        // line dialog. Its default is "No", and only a case-insensitive "yes" sets
                        // mgmtCompany.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is there is a contract with a Property Management Company.  If Yes, you must enter the company name.";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Property Management Company";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        var yesNo = CB.cboComboBox.Text;
                        CB = null;
                        if (yesNo.ToLower() == "yes")
                        {
                            mgmtCompany = true;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Property Management Company", LogFileName);
                    // The bool's ToString gives "True" or "False". Lowering it matches the radio
                    // values "true" and "false" used elsewhere.
                    if (browser.RadioButtonByNameAndValueClick("uwmgmt_1", mgmtCompany.ToString().ToLower(), new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("slip_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any slip, trip, or fall hazards on the premises?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("slip_1", "false", new string[] { "Highlight" }) == "NoPage") return "";
                }
                // Foreclosure and sinkhole questions appear only on some page variants and are
                // answered from their fields when present.
                if (browser.RadioButtonByNameExists("BANK_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foreclosure or Bankruptcy", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("BANK_1", foreclosure, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("SINK_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Activity", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SINK_1", sinkholeActivity, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("SINK2_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Loss", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SINK2_1", sinkholeLoss, new string[] { "Highlight" }) == "NoPage") return "";
                }
                // SINK3_1 is answered with sinkholeActivity, the same value used for SINK_1.
                if (browser.RadioButtonByNameExists("SINK3_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Activity", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SINK3_1", sinkholeActivity, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("SOLAR01_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any solar panels on the premises?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SOLAR01_1", "false", new string[] { "Highlight" }) == "NoPage") return "";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete.  Clicked Next", LogFileName);
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
            }
            else
            {
                // A "yes" on the management company question changes the manual prompt, because
                // the user still has to enter the company name before continuing.
                if (mgmtCompany)
                    infoBox.Update(browser.SafehWnd(), "Add Property Management Company and Click Next", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Next", LogFileName, true);
            }

            // poolAnswered is reset before the loop so the pool follow-ups are answered at most
            // once per call. sTime starts the 15-second window used when the follow-ups do not
            // appear.
            poolAnswered = false;
            var sTime = DateTime.Now;
            // The pool radio staying visible means the page has not advanced. That happens either
            // because the site added follow-up questions or because of a knockout.
            while ((browser.RadioButtonByNameExists("uw9_1") || browser.RadioButtonByNameExists("pool_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // With no pool, or once the follow-ups are done, KnockOutMessage runs on every
                // tick. The loop does not exit on its result; it ends only when the pool question
                // disappears or the global flags are raised.
                if (pool != "true" || poolAnswered)
                {
                    knockOut = KnockOutMessage();
                }
                else 
                {
                    // The fence question uw10_1 is taken as the sign that the follow-ups have been
                    // added. The screened and diving-board questions are then answered only if
                    // they are present too.
                    if (browser.RadioButtonByNameExists("uw10_1"))  // fence
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Fenced", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("uw10_1", poolFenced, new string[] { "Highlight" }) == "NoPage") return "";
                        if (browser.RadioButtonByNameExists("uw11_1")) // screened
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Pool Screened", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("uw11_1", poolScreened, new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        if (browser.RadioButtonByNameExists("uw12_1"))// diving board or slide
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Diving Board or Slide", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("uw12_1", poolDivingboardSlide, new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        // Marked answered before NEXT is clicked, so later ticks go to the
                        // knockout check instead of re-entering this branch.
                        poolAnswered = true;
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                            if (browser.LinkByTextExists("NEXT"))
                            {
                                if (browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                            }
                            else if (browser.SpanByTextExists("NEXT"))
                            {
                                if (browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                            }
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Additional Required Pool Details Filled. Click Next Again", LogFileName, true);
                            // In manual mode the content area is clicked after the prompt, and the
                            // user is left to press NEXT.
                            browser.DivByIdClick("content");
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        // If the pool is "true" but no fence question has appeared, the knockout
                        // check starts only after 15 seconds from sTime. For example, on the 16th
                        // second of waiting KnockOutMessage runs, and it repeats on each later
                        // tick.
                        if (CF.ElapsedTime(sTime) > 15) knockOut = KnockOutMessage();
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
