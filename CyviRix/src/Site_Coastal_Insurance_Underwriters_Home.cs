/*
 * Opens one carrier's website in a browser and logs in, with no quote or policy scraping.
 * OpenWebsite stores the login info in CLI, builds the site, can move to a given uri, and then
 * calls FillLogin. FillLogin reaches the login form, types the user name and password, and polls
 * while an MFA panel is visible. GetCreateSiteURL reads stagingEnv and CLI to pick the start host.
 * The other overrides are empty or return null, empty or true.
 */
using Newtonsoft.Json;

using OpenQA.Selenium;

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class Site_Coastal_Insurance_Underwriters_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        public override string CarrierName { get => "Coastal Insurance Underwriters"; }
        /// <summary>
        /// A new Guid is built on each read, but its value is always the same.
        /// </summary>
        public override Guid Carrier_Id => new Guid("6cafbc05-1644-4e38-a460-1a39034bc28d");

        /// <summary>
        /// Set only by the constructor and read only by GetCreateSiteURL, where it routes to the
        /// dev host.
        /// </summary>
        private bool stagingEnv = false;

        protected override string GetCreateSiteURL()
        {
            // The QA account name is tested first, so it gets the QA host even when stagingEnv is
            // true.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "qa.user@vendor.example")
                return "https://ciusqa.example";
            else if (stagingEnv || (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && (CLI?.Username == "devuser" || CLI?.Username == "devs@vendor.example")))
                return "https://ciusdev.example";
            else
                return base.GetCreateSiteURL();
        }

        public Site_Coastal_Insurance_Underwriters_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome, bool stagingEnv = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            this.stagingEnv = stagingEnv;
            // The "devuser" name forces staging, so that user gets the dev host even when the
            // caller passed false.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "devuser")
                this.stagingEnv = true;
        }

        /// <summary>
        /// These empty overrides mean the base class opens no policy and loads no defaults.
        /// </summary>
        protected override void OpenPolicy(string PolicyID) { }

        protected override void GetDefaults() { }

        protected override void FillLogin()
        {
            // With no user name, login is skipped and the page is left for manual entry.
            if ((CLI == null) || string.IsNullOrWhiteSpace(CLI?.Username))
                return;

            // If the email box is missing, the code first tries the button by id, then a link by
            // its text. Each step waits for the page to load before checking again.
            if (!browser.TextBoxByIdIsVisible("ctl00_BodyContent0_AJAX_login1_txtEmailAddress"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Broker Login", LogFileName);
                if (browser.LinkByIdClick("ctl00_btnLoginBroker") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                if (!browser.TextBoxByIdIsVisible("ctl00_BodyContent0_AJAX_login1_txtEmailAddress"))
                {
                    if (browser.LinkByTextClick("Broker Login") == "NoPage")
                        return;
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // A "NoPage" result means the page is gone, so login stops quietly.
            if (browser.TextBoxByIdSetValue("ctl00_BodyContent0_AJAX_login1_txtEmailAddress", CLI?.Username, "Highlight", "NoRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("ctl00_BodyContent0_AJAX_login1_txtPassword", CLI?.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByIdClick("ctl00_BodyContent0_AJAX_login1_btnLogin", "Highlight", "NoRegEx") == "NoPage")
                return;
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(2);
            var MFACodePanel = "ctl00_Body1_MFA1_panel_rememberMe";
            var MFACodeTimeout = 60;
            // The prompt is shown only when someone is present, but the wait below runs in both
            // cases.
            if (!handsFree && browser.DivByIdIsVisible(MFACodePanel))
            {
                infoBox.Update(browser.SafehWnd(), $"Please enter your MFA code within {MFACodeTimeout} seconds", LogFileName, true);
            }
            DateTime start = DateTime.Now;
            // The loop polls about once per tick until the panel goes away, 60 seconds pass, or
            // quoting is cancelled or skipped. Example: a code entered after 20 seconds ends the
            // wait at about 20 seconds.
            while (browser.DivByIdIsVisible(MFACodePanel) && CF.ElapsedTime(start) < MFACodeTimeout && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
        }


        public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // Keeps the browser open after this method returns.
            leaveSiteOpen = true;
            CreateInfoBox();
            CLI = carrierLoginInfo;
            // Franchise users outside an enterprise agency get no deep link and, below, no
            // automatic login.
            if ((uri != null) && (CLI?.UserAccessList == "FRANCHISE") && !QRGlobals.agency.IsEnterprise)
                uri = null;
            ClearLogFile();
            SetBrowserSettings();
            CreateSite();
            if ((CLI?.UserAccessList == "FRANCHISE") && !QRGlobals.agency.IsEnterprise)
                return;
            if (uri != null)
            {
                // Waits for the start page to finish loading so that GoTo does not race it.
                CF.WaitUsingTicks(5);
                browser.WaitForComplete(30);
                browser.GoTo(uri);
            }
            // Runs after navigation, so login works on whatever page the uri opened.
            FillLogin();
        }

        protected override bool CarrierSpecificTranslator() => true;

        protected override Automation.WebSiteCarrier.PageCallback ScanForPage() => null;

        protected override void GetCurrentCoverages() { }

        protected override string LoginPage() => "";

    }
}
