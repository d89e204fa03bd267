/*
 * Drives several pages of a carrier quoting site through the shared browser wrapper: the new-quote
 * menu (agent number, rating state, product), the home page link into the alliance application,
 * the customer search page and the suggested-address page. Each method posts status to infoBox and
 * writes start and end log lines. Each returns "" on normal completion, or "Closed Unexpectedly"
 * or "NoPage" when a wrapper call reports that the page is gone. With handsFree set the methods
 * pick values themselves; otherwise they prompt the user. Either way they poll once per tick until
 * a page element disappears or QRGlobals.NextSite or CancelQuoting is set. NewQuotePageVisited,
 * which NewQuoteMenu sets, makes both NewQuoteMenu and GateWay2HomePage skip their page actions
 * once the menu has been handled.
 */
using AngleSharp;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Windows.Automation;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the new-quote menu on its first call only and clicks Select. A later call
        /// force-closes the browser instead. Both paths then wait while the "NQ" radio is still on
        /// the page.
        /// </summary>
        private string NewQuoteMenu()
        {
            infoBox.Update(browser.SafehWnd(), "Menu Page", LogFileName);
            Logging.writeLog("Method: NewQuoteMenu Start", LogFileName);
            if (!NewQuotePageVisited)
            {
                allianceSite = true;
                // The flag is set before any page work, so even if this pass fails part way, the
                // next call goes to the else branch and closes the browser.
                NewQuotePageVisited = true;
                try
                {
                    // The agent number is handled only when the list exists and still shows the
                    // "Select One" entry; otherwise the current selection is kept.
                    if (browser.SelectListByNameExists("agentNumber") && browser.SelectListByNameGetSelection("agentNumber") == "Select One")
                    {
                        // A user prompt or automatic pick happens only when no agentNumber is
                        // already held; an existing value goes straight to the selection below.
                        if (string.IsNullOrWhiteSpace(agentNumber))
                        {
                            var agentNumberVals = browser.SelectListByNameGetAllSelectionsReturnList("agentNumber");
                            if (handsFree)
                            {
                                // Index 1 skips the first option in the list. A list with fewer
                                // than two entries throws here, and the catch below swallows it,
                                // skipping the rating-state check as well.
                                agentNumber = agentNumberVals[1];
                                pqMessages += $"Agent Number used was {agentNumber}. Run a quote in execute to select a default agent number.";
                            }
                            else
                            {
                                // Opens a modal combo box at the coordinates from SetCoordinates.
                                // ShowDialog blocks until the user closes it, and whatever text
                                // the combo holds then becomes agentNumber, even if it is empty.
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Agent Number", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                                {
                                    txtMessage = { Text = "Select Agent Number" },
                                    cboComboBox = { DataSource = agentNumberVals, SelectedItem = "" },
                                    lblEntry = { Text = @"Agent Number" },
                                    TopMost = true,
                                };
                                CB.ShowDialog();
                                agentNumber = CB.cboComboBox.Text;
                                // When "always use" is ticked, the choice is saved as a carrier
                                // default. The Id is that of the already loaded default with the
                                // same name, or 0 when none is loaded.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    var carrierDefaults = new List<CarrierDefault>();
                                    carrierDefaults.Add(new CarrierDefault{AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateAgentNumber", DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAgentNumber")?.Id ?? 0
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                }
                                CB = null;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Agent Number", LogFileName);
                        // A "NoPage" answer from the wrapper means the browser went away, so the
                        // menu is abandoned.
                        if (browser.SelectListByNameSetBySelection("agentNumber", agentNumber) == "NoPage") return "Closed Unexpectedly";
                    }
                    var items = browser.SelectListByNameGetAllSelectionsReturnList("ratingState");
                    // The rating state is checked against the list's options; an empty list counts
                    // as missing.
                    if (items.Count == 0 || !items.Contains(ho.State))
                    {
                        // Unattended runs record a zero quote, mark the run invalid with "Logins
                        // no access", log out, confirm and close the browser. They still return
                        // "", so callers must read valid and result to see the failure.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Rating State " + ho.State + " not available.", LogFileName);
                            CreateZeroQuote("Rating State " + ho.State + " not available, verify logins have access.");
                            valid = false;
                            result = "Logins no access";
                            browser.LinkByTextClick("Logout");
                            browser.ButtonByTextClick("OK");
                            browser.ForceClose();
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Rating State " + ho.State + " not available, verify logins have access", LogFileName, true);
                        CreateZeroQuote("Rating State " + ho.State + " not available, verify logins have access.");
                        infoBox.Update(browser.SafehWnd(), "Resolve Error or close site to continue", LogFileName, true);
                        // Waits for the user to make the state appear or close the site. A blank
                        // URL, or the NextSite or CancelQuoting flag, also ends the wait;
                        // CheckForError runs on each tick.
                        while (!browser.SelectListByNameGetAllSelectionsReturnList("ratingState").Contains(ho.State) && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CheckForError();
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                // Exceptions in the agent and state block above are swallowed, so this selection
                // always runs afterwards.
                infoBox.Update(browser.SafehWnd(), "Selecting Rating State", LogFileName);
                if (browser.SelectListByNameSetBySelection("ratingState", ho.State, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
                // The "NQ" radio chooses a new quote; its presence is also what the wait loop at
                // the end of the method watches.
                if (browser.RadioButtonByValueClick("NQ", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                
                var productItems = browser.SelectListByNameGetAllSelectionsReturnList("createNewTransactionBean.productType");
                // The product check works the same way as the rating-state check: a zero quote and
                // logout when unattended, or a prompt and a wait loop otherwise.
                if (!productItems.Contains(product))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Formtype '" + product + "' not found as an option. Verify logins are able to quote this formtype.");
                        valid = false;
                        result = "Logins no access";
                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");
                        browser.ForceClose();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Product " + product + " not available, verify logins have access", LogFileName, true);
                    CreateZeroQuote("Product " + product + " not available, verify logins have access.");
                    infoBox.Update(browser.SafehWnd(), "Resolve Error or close site to continue", LogFileName, true);
                    while (!browser.SelectListByNameGetAllSelectionsReturnList("createNewTransactionBean.productType").Contains(product) && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CheckForError();
                        CF.WaitUsingTicks(1);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
                if (browser.SelectListByNameSetBySelection("createNewTransactionBean.productType", product, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Select", LogFileName);
                // This failure returns "NoPage" rather than the "Closed Unexpectedly" used
                // elsewhere in the method.
                if (browser.ButtonByValueClick("Select", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                try
                {
                    // Any exception from the 10-tick completion wait is ignored; the loop below
                    // does the real waiting for the menu to be left.
                    browser.WaitForComplete(10);

                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                browser.ForceClose();
            }
            // The menu counts as left once the "NQ" radio is gone; until then each tick checks for
            // page errors.
            while (browser.RadioButtonByValueExists("NQ") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: NewQuoteMenu End", LogFileName);
            return "";
        }
        /// <summary>
        /// Before the menu has been handled, clicks Home and then the alliance application link. It
        /// then loops until that link is gone, trying to attach to a page whose URL contains the
        /// alliance host.
        /// </summary>
        private string GateWay2HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            Logging.writeLog("Method: Gateway2HomePage Start", LogFileName);
            if (!NewQuotePageVisited)
            {
                allianceSite = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Home", LogFileName);
                if (browser.LinkByTextClick("Home", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Allstate Alliance application", LogFileName);
                if (browser.LinkByTextClick("Allstate Alliance application", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // The start time for the slow-load message is taken once, before the loop, so the
                // elapsed time covers the whole wait.
                DateTime tempDt = DateTime.Now;
                while ((browser.LinkByTextExists("Allstate Alliance application") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting))
                {
                    CF.WaitUsingTicks(1);
                    // If the wrapper is already on the alliance host, the wait ends; otherwise it
                    // tries to attach to a page on that host within AttachToPageTimeoutLength.
                    if (browser.GETURL().Contains("allianceweb.allstate.com")) break;
                    else browser.AttachToPageByURL("allianceweb.allstate.com", AttachToPageTimeoutLength);
                    // If a browser is still attached but is not on the alliance host, it is closed
                    // and the loop ends. Only this check lower-cases the URL.
                    if (browser.Exists && !(browser.GETURL().ToLower().Contains("allianceweb.allstate.com")))
                    {
                        browser.ForceClose();
                        break;
                    }
                    // In manual mode, once CF.ElapsedTime passes 10, the slow-load message is
                    // shown again on every later pass.
                    if (CF.ElapsedTime(tempDt) > 10 && !handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site is taking too long to load. . .Verify Alliance link was clicked properly, ", LogFileName, true);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }
            Logging.writeLog("Method: Gateway2HomePage End", LogFileName);
            return "";
        }

        /// <summary>
        /// Selects a customer from the search results and answers the consumer-report question, or
        /// asks the user to do so. It then waits for the search form, and after it the report
        /// prompt, to leave the page.
        /// </summary>
        private string CustomerSearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Search Page", LogFileName);
            Logging.writeLog("Method: CustomerSearchPage Start", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Customer", LogFileName);
                // Unattended runs click the radio named "selectedClientSystemId" without comparing
                // customers, then press Select and wait 3 ticks for the report prompt.
                browser.RadioButtonByNameClick("selectedClientSystemId");
                browser.ButtonByValueClick("Select");
                CF.WaitUsingTicks(3);
                if (browser.RadioButtonByNameExists("ordercr_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Order Consumer Reports Confirmation ", LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Selecting Order Consumer Reports", LogFileName);
                    // runCredit decides whether the consumer-report radio is set to "Y" or "N"
                    // before OK is clicked.
                    if (runCredit)
                        ClickRadioButton("name", "ordercr_1", "Y");
                    else
                        ClickRadioButton("name", "ordercr_1", "N");
                    if (browser.ButtonByNameClick("OK", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Correct Customer and Click Select", LogFileName, true);
            }
            while (browser.TextBoxByNameExists("clientSearch.firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // In manual mode the prompt is posted again on each tick; unattended runs just wait
            // here if OK did not clear the report prompt.
            while (browser.RadioButtonByNameExists("ordercr_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Select Order Consumer Reports", LogFileName, true);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: CustomerSearchPage End", LogFileName);
            return "";
        }

        /// <summary>
        /// Accepts the suggested mailing addresses, or asks the user to pick, then waits until the
        /// suggestion radios are gone.
        /// </summary>
        private string VerifyAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Verify Address Page", LogFileName);
            Logging.writeLog("Method: VerifyAddressPage Start", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Suggested Addresses", LogFileName);
                // Suggested radios are clicked through the Selenium driver under the Chrome or
                // Edge wrapper. FindElements returns every element with that Id, so each one is
                // clicked. With any other browser type no radio is clicked.
                if (browser is AutomateChrome chromeBrowser)
                {

                    var radios = chromeBrowser._driver.FindElements(By.Id("currentMailingAddressSuggestedRadio")).ToList();
                    foreach (var radio in radios)
                    {
                        radio.Click();
                    }
                }
                else if (browser is AutomateEdge edgeBrowser)
                {
                    var radios = edgeBrowser._driver.FindElements(By.Id("currentMailingAddressSuggestedRadio")).ToList();
                    foreach (var radio in radios)
                    {
                        radio.Click();
                    }
                }
                // The "method" button is pressed even when no radio was clicked.
                browser.ButtonByNameClick("method");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Correct Address and Click OK", LogFileName, true);
            }
            while (browser.RadioButtonByIdExists("currentMailingAddressSuggestedRadio") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: VerifyAddressPage End", LogFileName);
            return "";
        }
    }
}
