/*
 * Drives a carrier's web portal during quoting: it picks the start address, fills the login form
 * and searches for a policy by its id. A staging address is used when the Staging argument is true
 * or the company QR id check passes. Login fills the username and password, then waits briefly
 * through Selenium for a clickable Continue button. If no such button is found or the click fails,
 * it falls back to the browser helper's click by button text. The page scan, translator, coverage
 * and default overrides return fixed values or have empty bodies.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// This Site class is for Annex
    /// </summary>
    public sealed class Site_Annex_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Set in the constructor from the Staging argument or the QR id check; GetCreateSiteURL
        /// reads it to choose the start address.
        /// </summary>
        private bool stagingEnv;

        public override string CarrierName { get { return "Annex"; } }
        public override Guid Carrier_Id { get { return new Guid("3a7623ed-5fe1-43a9-b641-d333fb5f8e82"); } }
        /// <summary>
        /// Returns the staging address when stagingEnv is true and the base class address
        /// otherwise.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (this.stagingEnv) return "https://staging.producers.annexrisk.com/"; // switch to the carrier's staging page
            else return base.GetCreateSiteURL();
        }

        /// <summary>
        /// The QR id check can only switch staging on; a Staging argument of true is never switched
        /// off by it.
        /// </summary>
        public Site_Annex_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, bool Staging = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            this.stagingEnv = Staging;
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)) this.stagingEnv = true; // staging for specific company QR Ids
        }
        protected override void FillLogin()
        {
            // Each step ends the login when the helper returns "NoPage", so later fields are not
            // touched. When CLI is null, null is passed as the value.
            if (browser.TextBoxByIdSetValue("username", CLI?.Username, "Highlight") == "NoPage") return;
            if (browser.TextBoxByIdSetValue("password", CLI?.Password, "Highlight") == "NoPage") return;
            // Waits up to 2 seconds for a clickable Continue button. The text-based click runs
            // only if no button was found or the click threw.
            if (!TryClickAnnexContinueButton(GetAnnexContinueButton(2)))
            {
                if (browser.ButtonByTextClick("Continue", "Highlight", "NoRegEx") == "NoPage") return;
            }
        }
        /// <summary>
        /// Selects the policy radio option, types the id into the field with id mui-1 and clicks
        /// Search, stopping at the first step that returns "NoPage".
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (browser.RadioButtonByValueClick("policy", "NoRegEx", "Highlight") == "NoPage") return;
            if (browser.TextBoxByIdSetValue("mui-1", PolicyID, "NoRegEx", "Highlight") == "NoPage") return;
            if (browser.ButtonByTextClick("Search", "NoRegEx", "Highlight") == "NoPage") return;
        }
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        /// <summary>
        /// Fills the login form and returns an empty string whatever the outcome.
        /// </summary>
        protected override string LoginPage()
        {
            FillLogin();
            return "";
        }
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override void GetCurrentCoverages()
        {

        }
        protected override void GetDefaults()
        {

        }
        /// <summary>
        /// Builds an XPath for a button whose text is Continue and, on a Chrome driver, waits up to
        /// maxWait seconds for it to become clickable. On a timeout or any other error it takes the
        /// first match that is both enabled and displayed. It returns null for a non-Chrome browser
        /// or when nothing qualifies, and errors in the fallback are swallowed.
        /// </summary>
        private IWebElement GetAnnexContinueButton(int maxWait = 5)
        {
            IWebElement continueButton = null;
            string xpath = XPathBuilder.Create("Continue", LogFileName, "button", "text", 0, false, false);
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxWait));
                    continueButton = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementToBeClickable(By.XPath(xpath)));
                    return continueButton;
                }
                catch
                {
                    // fall back to the first enabled and visible button
                    try
                    {
                        ReadOnlyCollection<IWebElement> buttons = chrome._driver.FindElements(By.XPath(xpath));
                        if (buttons != null && buttons.Count > 0)
                        {
                            // Example: with three matches where the first is hidden and the second
                            // visible and enabled, the second is returned.
                            foreach (IWebElement button in buttons)
                            {
                                if (button.Enabled && button.Displayed)
                                {
                                    continueButton = button;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return continueButton;
        }
        /// <summary>
        /// Highlights and then clicks the element through the Chrome wrapper. It returns false for
        /// a null element, for a non-Chrome browser, or when the highlight or the click throws,
        /// which lets FillLogin fall back to clicking by text.
        /// </summary>
        private bool TryClickAnnexContinueButton(IWebElement continueButton)
        {
            bool clicked = false;
            if (continueButton != null)
            {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    try
                    {
                        chrome.HighlightElement(continueButton);
                        continueButton.Click();
                        clicked = true;
                    }
                    catch
                    {
                    }
                }
            }
            return clicked;
        }
    }
}
