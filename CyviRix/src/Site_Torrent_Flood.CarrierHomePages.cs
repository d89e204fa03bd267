/*
 * Walks the browser from each carrier's landing page to the torrentflood.com flood quoting portal,
 * reporting every step to infoBox and the log file. Each Home method clicks through only on its
 * first call, guarded by a per-carrier visited flag, and several then poll once a tick until the
 * page has left the carrier's domain or markers. The polling loops re-attach to the
 * torrentflood.com page each pass and stop early when QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set. A method returns "NoPage" when a browser helper reports that
 * result; every other path returns an empty string.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using CyviRix.Automation;

using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    partial class Site_Torrent_Flood : WebSiteFloodCarrier
    {
        /// <summary>
        /// Fills the login form from CLI.Username and CLI.Password and clicks the login button,
        /// stopping at the first helper that returns "NoPage". The method returns void, so a caller
        /// cannot tell an early stop from a finished login.
        /// </summary>
        private void UniversalNAFillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("ctl00_ctl00_cphContent_cphBody_txtUsername", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("ctl00_ctl00_cphContent_cphBody_txtPassword", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;

            // Pauses one tick after the password is set and before the login button is clicked.
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByIdClick("ctl00_ctl00_cphContent_cphBody_cmdLogin", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
        }
        /// <summary>
        /// Opens the Auto Owners flood entry on the first visit. Every call, including later ones,
        /// waits three ticks and returns an empty string unless a click returned "NoPage".
        /// </summary>
        private string AutoOwnersHome()
        {
            infoBox.Update(browser.SafehWnd(), "Auto Owners Home Page", LogFileName, false);

            if (!AutoOwnersHomeVisited)
            {
                // The flag is set before any click, so a later call skips the click-through even
                // when no link was found or the click did not navigate.
                AutoOwnersHomeVisited = true;
                // The same "A-O Flood" text is looked for first as a link and then as a div, and
                // whichever exists is clicked.
                if (browser.LinkByTextExists("A-O Flood", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Flood", LogFileName, false);
                    if (browser.LinkByTextClick("A-O Flood", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                else if (browser.DivByTextExists("A-O Flood", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Flood", LogFileName, false);
                    if (browser.DivByTextClick("A-O Flood", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                else if (browser.ElementByTextExists("Sorry, something went wrong.", new string[] { "UseRegEx" }) ||
                    browser.ElementByTextExists("Oops, something is broken.", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Auto Owners Site has an error.", LogFileName, true);
                    MessageBox.Show("Auto Owners Site has an error.  Close site to continue with next quote.", "Site Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Login Credentials don't have access to quote Flood.", LogFileName, true);
                    MessageBox.Show("Your login credentials don't have access to quote Flood.  Close site to continue with next quote.", "No Flood Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Auto Owners Home Page Completed.", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Clicks "Products" and then "Flood" on the first visit. Both clicks run only if their
        /// link exists, and their results are ignored, so this method never returns "NoPage".
        /// </summary>
        private string BankersHome()
        {
            infoBox.Update(browser.SafehWnd(), "Bankers Home Page", LogFileName, false);

            if (!BankerHomeVisited)
            {
                BankerHomeVisited = true;
                if (browser.LinkByTextExists("Products", new string[] { "NoRegEx" })) browser.LinkByTextClick("Products", new string[] { "NoRegEx", "Highlight" });
                if (browser.LinkByTextExists("Flood", new string[] { "NoRegEx" })) browser.LinkByTextClick("Flood", new string[] { "NoRegEx", "Highlight" });
            }
            // Loops while either left-menu cell is still present, which keeps the method waiting
            // on the carrier page until it has been replaced.
            browser.AttachToPageByURL("torrentflood.com", 1);
            while ((browser.TableCellByIdExists("menuLeft") ||
                   browser.TableCellByIdExists("leftmenu")) &&
                   !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("torrentflood.com", 1);
                // The token error is checked again on every pass. After the dialog is closed the
                // loop carries on, so it still needs the menu cells to go away or NextSite or
                // CancelQuoting to be set.
                if (browser.SpanByTextExists("Invalid Token user name for accessing the Flood Portal. Please contact the Customer Support.", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Login Credentials don't have access to quote Flood.", LogFileName, true);
                    MessageBox.Show("Your login credentials don't have access to quote Flood.  Close site to continue with next quote.", "No Flood Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Clicks the "Flood" link on the first visit, or reports that there is no access when the
        /// link is missing. Every call waits three ticks afterward.
        /// </summary>
        private string CentauriHome()
        {
            infoBox.Update(browser.SafehWnd(), "Centauri Home Page", LogFileName, false);

            if (!CentauriHomeVisited)
            {
                CentauriHomeVisited = true;
                if (browser.LinkByTextExists("Flood", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Flood", LogFileName, false);
                    if (browser.LinkByTextClick("Flood", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Login Credentials don't have access to quote Flood.", LogFileName, true);
                    MessageBox.Show("Your login credentials don't have access to quote Flood.  Close site to continue with next quote.", "No Flood Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Centauri Home Page Completed.", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Brings the window to the front and waits for the page to finish loading before it looks
        /// for the new-quote widget.
        /// </summary>
        private string NationalGeneralHome()
        {
            infoBox.Update(browser.SafehWnd(), "National General Home Page", LogFileName, false);
            browser.BringToFront();
            browser.WaitForComplete();

            if (!NationalGeneralHomeVisited)
            {
                NationalGeneralHomeVisited = true;
                // The presence of the new-quote Continue button is what decides whether these
                // credentials can start a quote.
                if (browser.LinkByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_btnContinue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // Picks the state from ho.State and the product "Flood" before Continue is
                    // clicked, with half-tick pauses between the steps. Continue is followed by a
                    // one-tick wait and then the NFIP button.
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_wgtMainMenuNewQuote_ddlState", ho.State, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(.5);

                    infoBox.Update(browser.SafehWnd(), "Setting Flood", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_wgtMainMenuNewQuote_ddlProduct", "Flood", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(.5);

                    infoBox.Update(browser.SafehWnd(), "Clicked Begin New Quote", LogFileName, false);
                    if (browser.LinkByIdClick("ctl00_MainContent_wgtMainMenuNewQuote_btnContinue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked NFIP and Excess Flood", LogFileName, false);
                    if (browser.LinkByIdClick("ctl00_MainContent_btnNFIP", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Login Credentials don't have access to create a Flood quote", LogFileName, false);
                    MessageBox.Show("Your login credentials don't have access to create a Flood quote.  Close site to continue with next quote.", "No Flood Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returns at once, so the no-access path skips the wait loop below.
                    return "";
                }
            }
            // Polls until the URL no longer contains natgenagency.com, which means the handoff to
            // the flood portal has happened.
            browser.AttachToPageByURL("torrentflood.com", 1);
            while (browser.GETURL().Contains("natgenagency.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("torrentflood.com", 1);
            }

            return "";
        }

        /// <summary>
        /// Hands the first-visit click-through to ClickProductAndFloodOlympusFloodBinTech, then
        /// waits for the handoff away from bintechpartners.com.
        /// </summary>
        private string OlympusFloodHome()
        {
            infoBox.Update(browser.SafehWnd(), "Olympus Flood Home Page", LogFileName, false);
            browser.BringToFront();
            browser.WaitForComplete();

            if (!OlympusFloodHomeVisited)
            {
                OlympusFloodHomeVisited = true;
                ClickProductAndFloodOlympusFloodBinTech();
            }

            browser.AttachToPageByURL("torrentflood.com", 1);
            // The URL is read once before the loop and refreshed at the end of each pass, after
            // the re-attach and the one-tick wait.
            string sURL = browser.GETURL();
            while (sURL.Contains("bintechpartners.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                browser.AttachToPageByURL("torrentflood.com", 1);
                CF.WaitUsingTicks(1);
                sURL = browser.GETURL();
            }

            return "";
        }

        /// <summary>
        /// Opens the Universal NA flood quote link on the first visit, then polls until the page
        /// has left uihna.com.
        /// </summary>
        private string UniversalNAHome()
        {
            infoBox.Update(browser.SafehWnd(), "Universal NA Home Page", LogFileName, false);
            browser.BringToFront();
            browser.WaitForComplete();

            if (!UniversalNAHomeVisited)
            {
                UniversalNAHomeVisited = true;
                // The state-specific link text is tested before the generic "Flood Quote", so it
                // is the one clicked when both exist.
                if (browser.LinkByTextExists("Flood Quote - UICNA (FL)", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Flood Quote - UICNA (FL)", LogFileName, false);
                    browser.LinkByTextClick("Flood Quote - UICNA (FL)", new string[] { "NoRegEx", "Highlight" });
                }
                else if (browser.LinkByTextExists("Flood Quote", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Flood Quote", LogFileName, false);
                    browser.LinkByTextClick("Flood Quote", new string[] { "NoRegEx", "Highlight"});
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Login Credentials don't have access to create a Flood quote", LogFileName, false);
                    MessageBox.Show("Your login credentials don't have access to create a Flood quote.  Close site to continue with next quote.", "No Flood Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returns at once, so the no-access path skips the wait loop below.
                    return "";
                }
            }
            browser.AttachToPageByURL("torrentflood.com", 1);
            // Polls until the URL no longer contains uihna.com, re-attaching to the portal page
            // each tick.
            while (browser.GETURL().Contains("uihna.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("torrentflood.com", 1);
            }

            return "";
        }

        /// <summary>
        /// Opens a new application from the portal home page on the first visit. A Chrome browser
        /// first tries a Selenium search for the Quote/Application menu, and the link-based helpers
        /// are used whenever that menu element was not obtained. A repeat call clears pageFound and
        /// returns without waiting.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);

            if (!HomeVisited)
            {
                HomeVisited = true;

                IWebElement quoteApplicationMenu = null;

                // The Selenium path needs the Chrome driver, so any other browser type leaves
                // quoteApplicationMenu null and goes straight to the fallback.
                if (browser is AutomateChrome)
                {
                    var chr = (AutomateChrome)browser;

                    var quoteApplicationMenuXPath = XPathBuilder.Create("MainApplication", LogFileName, "li", "@id", 0);

                    try
                    {
                        // Waits up to three seconds for the li element. When the element does not
                        // appear, Until throws; the exception is logged and quoteApplicationMenu
                        // stays null, which switches to the fallback below.
                        WebDriverWait driverWait = new WebDriverWait(chr._driver, TimeSpan.FromSeconds(3));
                        quoteApplicationMenu = driverWait.Until(ExpectedConditions.ElementExists(OpenQA.Selenium.By.XPath(quoteApplicationMenuXPath)));
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error finding Quote/Application element. Trying old way. Error: " + ex.Message, LogFileName);
                    }

                    if (quoteApplicationMenu != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Quote/Application ...", LogFileName, false);
                        chr.HighlightElement(quoteApplicationMenu);
                        quoteApplicationMenu.Click();

                        // Reading data-is-click is guarded, and any failure leaves the value
                        // empty. Only a value containing "true" leads on to the submenu anchors.
                        string openChild = "";
                        try
                        {
                            openChild = quoteApplicationMenu.GetAttribute("data-is-click");
                        }
                        catch { }

                        if (!String.IsNullOrWhiteSpace(openChild) && openChild.Contains("true"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked New Application ...", LogFileName, false);

                            var newQuoteXPath = XPathBuilder.Create("miStandardApplication", LogFileName, "a", "@name", 0);
                            // Looks for anchors only inside the menu element and clicks each one
                            // found, ignoring any click that throws.
                            ReadOnlyCollection<IWebElement> newQuoteElements = quoteApplicationMenu.FindElements(OpenQA.Selenium.By.XPath(newQuoteXPath));

                            if (newQuoteElements != null && newQuoteElements.Count > 0)
                            {
                                foreach (IWebElement anchor in newQuoteElements)
                                {
                                    chr.HighlightElement(anchor);
                                    try { anchor.Click(); }
                                    catch { }
                                }
                            }
                        }
                    }
                }

                // This runs both for non-Chrome browsers and when the Chrome search did not find
                // the menu.
                if (quoteApplicationMenu == null)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote/Application ...", LogFileName, false);
                    if (browser.LinkByNameClick("MainApplication", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);

                    // policyTypeText is matched with the "UseRegEx" option, so it is used as a
                    // pattern.
                    if (browser.LinkByTextExists(policyTypeText, new string[] { "UseRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked New Application ...", LogFileName, false);
                        if (browser.LinkByTextClick(policyTypeText, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        // When the link is missing, records a zero premium with a description of
                        // the missing link and asks the user to close the site. The method then
                        // still reaches the wait loop below.
                        FQ.PremiumText = "0";
                        addDesc = "Logins do not have link for " + policyTypeText;
                        CreateZeroQuote("Logins do not have a link for " + policyTypeText);
                        infoBox.Update(browser.SafehWnd(), "Close Torrent Site to continue with next quote", LogFileName, true);
                    }
                }
            }
            else
            {
                // A repeat visit clears pageFound and returns an empty string, skipping the wait
                // loop.
                pageFound = false;
                return "";
            }

            // Waits while the Agency tab or the "New Application" link is still shown, which means
            // the new application page has not yet replaced the home page.
            while ((browser.LinkByIdExists("Agency_largeTab") || browser.LinkByTextExists("New Application")) &&
                !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }
    }
}
