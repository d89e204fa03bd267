/*
 * Opens the carrier's property portal and signs in with the stored login. Policy lookup, defaults,
 * coverages and lead translation are no-ops. GetCreateSiteURL reads CLI, so the chosen login
 * decides whether the staging or live address is used.
 */
using System;
using CyviRix.Automation;
using CyviRix;
using CyviRix.EllaNia;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace CyviRix
{
    public sealed class Site_Centauri_Star_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Centauri";

        public override Guid Carrier_Id => new Guid("a0fed2cc-33b1-11ea-b9f6-000d3a7ae61a");

        protected override string GetCreateSiteURL()
        {

            // Only one test login from an internal company agency goes to the staging site. The
            // name is compared in lower case, and a missing login or user name falls through to
            // the live address.
            if (CLI?.Username?.ToLower() == "qa.tester@company.example" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
            {
                return "https://app-centauri-uistaging.azurewebsites.net/login";
            }
            else
            {
               return "https://star.centauriinsurance.com/login";
            }
        }

        public Site_Centauri_Star_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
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
            // LoginVisited keeps repeated visits to the login page from filling the form again.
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
            // Each step stops the login if it returns "NoPage". The user name and password boxes
            // are found by id, and the button by its "Login" text.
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
