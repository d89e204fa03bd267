using System;
using CyviRix.Automation;
using CyviRix.EllaNia;


namespace CyviRix
{
    /// <summary>
    /// Opens the Cypress site and signs in; the site address comes from the front door.
    /// </summary>
    public sealed class Site_Cypress2_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Cypress";

        // id not in the tree: a new constant
        public override Guid Carrier_Id => new Guid("3014e35f-2531-4e67-ad1c-023e2feacea5");

        public Site_Cypress2_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {

        }
        protected override void OpenPolicy(string PolicyID)
        {

        }
        protected override void GetDefaults()
        {

        }
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            return null;
        }
        protected override void GetCurrentCoverages()
        {

        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            return "";
        }
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("username", CLI.Username) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByTextClick("Login") == "NoPage")
                return;
        }
    }
}
