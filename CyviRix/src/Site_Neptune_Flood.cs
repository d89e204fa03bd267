/*
 * Automates the flood carrier's agent web portal. It picks a staging or regular start address,
 * signs the agent in, and opens an existing quote by its number. The constructor sets a private
 * staging flag once, from a company-ID check plus an exact username match, and GetCreateSiteURL
 * reads that flag for the rest of the object's life. LoginPage runs FillLogin at most once per
 * instance through the shared LoginVisited flag. OpenPolicy searches for the quote, moves the
 * browser onto the quote's tab and closes the home tab. It then waits for the quote to render and
 * fills an empty producer field with the current user's name.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using RestSharp.Authenticators;
using SeleniumExtras.WaitHelpers;
using System;
using System.Configuration;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Net.Http;
using System.Security.Authentication;
using System.Security.Policy;
using System.Windows.Forms;

namespace CyviRix
{
    class Site_Neptune_Flood : WebSiteFloodCarrier
    {
        public override string CarrierName { get => "Neptune"; }
        public override Guid Carrier_Id
        {
            get => new Guid("a0ff2b59-33b1-11ea-b9f6-000d3a7ae61a");
        }
        public string stagingURL = "https://uat.neptuneflood.com/agent-hub#/home";
        public string productionURL = "https://neptuneflood.com/agent-hub#/home";

        /// <summary>
        /// Stays false unless the constructor turns it on. While it is false, the start address
        /// comes from the base class.
        /// </summary>
        private bool stagingEnv = false;

        public Site_Neptune_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, F, HandsFree, BrowserType)
        {
            // Both conditions must hold. The null-conditional on CLI means a missing login record
            // leaves staging off instead of throwing.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "FL10001" )
                stagingEnv = true;
        }

        #region Overrides
        protected override void FillLogin()
        {
            // Waits for the document to finish loading first, so the existence check below does
            // not run against a half-built page.
            browser.WaitForComplete(timeoutLength: 10);
            CF.WaitUsingTicks(1);

            DateTime startTime = DateTime.Now;

            // When the agent ID box is absent, for example because a session is already signed in,
            // the whole sign-in is skipped and the method returns quietly.
            if (browser.TextBoxByIdExists("agent_id"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Agent ID", LogFileName);
                // A "NoPage" result means the browser page is gone. Each step returns at once, so
                // later steps never act on a closed window.
                if (browser.TextBoxByIdSetValue("agent_id", CLI.Username, "Highlight", "NoRegEx", "DispatchChange")
                    == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password", "DispatchChange") 
                    == "NoPage") return;

                // The trust checkbox is optional and is ticked only when the page shows it.
                if (browser.CheckBoxByIdExists("private"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Trust my computer", LogFileName);
                    if (browser.CheckBoxByIdCheck("private", "Highlight")
                        == "NoPage") return;
                }

                infoBox.Update(browser.SafehWnd(), "Clicking Sign In", LogFileName);
                if (browser.SpanByTextClick("Sign In", "Highlight", "NoRegEx", "Password")
                    == "NoPage") return;

                CF.WaitUsingTicks(3);

                // When the portal warns about the agent ID, the user sees the message and the run
                // waits before going on to the verification check.
                if (browser.ParaByTextExists("You are attempting to use an Agent ID", "UseRegex"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Add new credentials to Site Manager. Keep original credentials for VIP quoting.", LogFileName, true);
                    CF.WaitUsingTicks(10);
                }

                // Polls as long as the verification dialog's close button exists, so the user can
                // finish multi-factor sign-in. Only the dialog closing or the global cancel or
                // next-site flag ends the loop; there is no timeout.
                while (browser.ElementByTagAndAttributeValueExists("button", "data-test", "mfaModal.closeButton")
                    && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    infoBox.Update(browser.SafehWnd(), $"Select a verification code method and enter it once you've received it.", LogFileName, true);

                    CF.WaitUsingTicks(1);
                }
            }
        }

        protected override string GetCreateSiteURL()
        {
            if (stagingEnv)
                return stagingURL;
            else
                return base.GetCreateSiteURL();
        }
        /// <summary>
        /// Reports success without translating any data.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override void GetDefaults()
        {
        }
        protected override void GetCurrentCoverages()
        {
        }
        /// <summary>
        /// Returns null, so this class never reports a recognised page to the caller.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // Guards against submitting the credentials again when LoginPage is called repeatedly.
            // It still returns an empty string on every call.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            return "";
        }
        protected override void OpenPolicy(string PolicyID)
        {
            // Every later text search and tab match uses the cleaned number. If cleaning leaves it
            // empty, the method does nothing.
            PolicyID = CF.RemoveSpecialCharacters(PolicyID);
            if (!string.IsNullOrEmpty(PolicyID))
            {
                // Searches only when the quote number is not already visible as div text, meaning
                // the quote is not already open.
                if (!browser.DivByTextIsVisible(PolicyID, "NoRegEx"))
                {
                    if (browser.SpanByTextExists("Quote", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Quote button", LogFileName);
                        if (browser.SpanByTextClick("Quote", "NoRegEx", "Highlight")
                        == "NoPage") return;

                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Entering Quote Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("quotePolicyNumber", PolicyID, "Highlight")
                            == "NoPage") return;

                        CF.WaitUsingTicks(2);

                        // If no result link appears, the search branch ends here. The visibility
                        // check below then reports the quote as not found.
                        if (browser.LinkByTextExists(PolicyID, "NoRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Quote Number", LogFileName);
                            if (browser.LinkByTextClick(PolicyID, "NoRegEx")
                            == "NoPage") return;

                            CF.WaitUsingTicks(2);
                            // Order matters here. The browser attaches to the quote tab, then to
                            // the tab whose address contains "home" and closes it if that address
                            // matches. Closing the home tab detaches the browser, so it must
                            // attach to the quote tab again.
                            browser.AttachToPageByURL(PolicyID, AttachToPageTimeoutLength);

                            browser.AttachToPageByURL("home", AttachToPageTimeoutLength);

                            if (browser.GETURL().Contains("home"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Closing Home page", LogFileName);
                                browser.Close();
                            }

                            browser.AttachToPageByURL(PolicyID, AttachToPageTimeoutLength);
                        }
                    }
                }

                // The explicit wait needs the Selenium driver, so it runs only for Chrome. A
                // timeout is swallowed, and the visibility check below decides the outcome.
                if (browser is AutomateChrome)
                {
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                        AutomateChrome chrome = (AutomateChrome)browser;
                        WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                        wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create(PolicyID, LogFileName, "div", "text()"))));
                    }
                    catch { }
                }


                if (browser.DivByTextIsVisible(PolicyID, "NoRegEx"))
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    { // Producer Name
                        IWebElement element = null;
                        // Builds an XPath for an input whose placeholder is "Producer Name".
                        string xPath = XPathBuilder.Create("Producer Name", LogFileName, "input", "placeholder");
                        string val = "";
                        try
                        {

                            WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                            element = wait.Until(ExpectedConditions.ElementToBeClickable(By.XPath(xPath)));
                        }
                        catch { }
                        // The element's Text is its inner text, which is normally empty for an
                        // input. The real emptiness test is the value attribute read below.
                        if (element != null && string.IsNullOrEmpty(element.Text))
                        {
                            chrome.HighlightElement(element);
                            try
                            {
                                val = element.GetAttribute("value");
                                // Types the name only into a blank field, so an existing producer
                                // is never overwritten. Any failure while reading or typing is
                                // swallowed.
                                if (string.IsNullOrWhiteSpace(val))
                                {
                                    infoBox.Update(browser.SafehWnd(), $"Entering Producer Name", LogFileName);

                                    element.SendKeys(QRGlobals.User.Name);
                                }
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // Reached when the quote number is still not visible after the search and the
                    // wait. The user is asked to open the quote manually.
                    infoBox.Update(browser.SafehWnd(), "Quote not found, please try manually", LogFileName, true);
                    CF.WaitUsingTicks(3);
                }
            }
        }
        #endregion
    }
}
