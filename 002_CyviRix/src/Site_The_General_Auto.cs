using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed class Site_The_General_Auto : WebSiteAutoCarrier
    {
        public override string CarrierName => "The General";

        public override Guid Carrier_Id => new Guid("ce21e77b-2413-41dd-9cc8-27513c0b172c");

        public Site_The_General_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool testEnv = false)
            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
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
