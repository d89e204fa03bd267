/*
 * Opens the carrier's broker portal for an agent, logs in, and waits through a multi-factor step
 * when one is shown. GetCreateSiteURL picks a QA host, a development host or the base class
 * address from the company id, the stored username and the stagingEnv flag. OpenWebsite creates
 * the site and stops before login for franchise users of non-enterprise agencies. Otherwise it
 * runs FillLogin and then opens a given Uri. FillLogin reaches the email box through up to two
 * broker-login links, submits the credentials and waits while the MFA panel is visible.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;

namespace CyviRix
{
    /// <summary>
    /// Opens the Miverel broker portal; a Telvi Rix company login with one of the listed test
    /// usernames is sent to a non-production host instead.
    /// </summary>
    public sealed class Site_MiverelPersonalLines_Home : WebSitePropertyCarrier
    {
        private bool stagingEnv;
        public override string CarrierName { get => "Miverel Personal Lines"; }
        public override Guid Carrier_Id { get => new Guid("6cafbc05-1644-4e38-a460-1a39034bc28d"); }
        protected override string GetCreateSiteURL()
        {
            // Sets the field as a side effect, so once the development username is seen the flag
            // stays true for later calls. The QA username is checked first and wins even when the
            // flag is set.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "devaccount")
                stagingEnv = true;

            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "qa.tester@vendor.example")
                return "https://ciusqa.cybercomtechllc.com";
            else if (stagingEnv || (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && (CLI?.Username == "devaccount" || CLI?.Username == "devteam@vendor.example")))
                return "https://ciusdev.cybercomtechllc.com";
            else
                return base.GetCreateSiteURL();
        }
        public Site_MiverelPersonalLines_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, bool stagingEnv = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            this.stagingEnv = stagingEnv;
        }
        protected override void OpenPolicy(string PolicyID)
        {
        }
        protected override void GetDefaults()
        {
        }
        protected override void GetQuotingLogins()
        {
            string usr = CF.GetQuotingAgencyUser()?.EmailAddress;
            // Tries this carrier's own name, then a second carrier name, each only while CLI is
            // still null.
            if (CLI == null) CLI = LoginToolBox.GetCarrierLogins(CarrierName, usr, QuotingState?.ToUpper(), handsFree);
            if (CLI == null) CLI = LoginToolBox.GetCarrierLogins("Coastal Insurance Underwriters", usr, QuotingState?.ToUpper(), handsFree);
        }
        protected override void FillLogin()
        {
            // With no username the method returns at once, and no page element is touched.
            if (CLI == null || string.IsNullOrWhiteSpace(CLI?.Username)) return; // if no login, exit out

            // The email box may already be on screen. If not, the broker login link is clicked by
            // id, and if the box is still hidden, by its text.
            if (!browser.TextBoxByIdIsVisible("ctl00_BodyContent0_AJAX_login1_txtEmailAddress")) 
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Broker Login");
                if (browser.LinkByIdClick("ctl00_btnLoginBroker")=="NoPage") return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);

                if (!browser.TextBoxByIdIsVisible("ctl00_BodyContent0_AJAX_login1_txtEmailAddress"))
                {
                    if (browser.LinkByTextClick("Broker Login")=="NoPage") return;
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }
                
            }

            infoBox.Update(browser.SafehWnd(), "Setting User Name");
            if (browser.TextBoxByIdSetValue("ctl00_BodyContent0_AJAX_login1_txtEmailAddress", CLI?.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password");
            if (browser.TextBoxByIdSetValue("ctl00_BodyContent0_AJAX_login1_txtPassword", CLI?.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button");
            // A "NoPage" result at any of these steps ends the login before the MFA wait.
            if (browser.ButtonByIdClick("ctl00_BodyContent0_AJAX_login1_btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
            browser.WaitForComplete(10);

            CF.WaitUsingTicks(2);
            var divId = "ctl00_Body1_MFA1_panel_rememberMe";
            var maxTime = 60;
            // The prompt appears only in interactive runs, but the wait below also runs in
            // hands-free mode. It lasts up to 60, the seconds named in the prompt, while the
            // remember-me panel of the MFA page stays visible.
            if (!handsFree && browser.DivByIdIsVisible(divId))
            {
                infoBox.Update(browser.SafehWnd(), $"Please enter your MFA code within {maxTime} seconds", LogFileName, true);
            }

            var start = DateTime.Now;
            while (browser.DivByIdIsVisible(divId) && CF.ElapsedTime(start) < maxTime && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
        }
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            leaveSiteOpen = true;
            CreateInfoBox();
            CLI = carrierLoginInfo;

            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = null;

            ClearLogFile();
            SetBrowserSettings();
            CreateSite();

            // Unlike the Uri reset above, this returns after the site is created, which leaves it
            // open without a login.
            if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                return;

            FillLogin();

            // The Uri is opened only after FillLogin returns, and it is opened even if the login
            // stopped early.
            if (uri != null)
                OpenPolicyURL(uri);
        }
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        protected override void GetCurrentCoverages()
        {
            return;
        }
        protected override string LoginPage()
        {
            // Returns at once without logging in; this class logs in from OpenWebsite.
            return "";
        }
    }

}
