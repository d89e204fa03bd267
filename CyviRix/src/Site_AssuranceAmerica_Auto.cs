/*
 * Signs an agent into the carrier's auto portal and then waits for them to leave the login page.
 * No policy lookup, defaults or lead translation are done. Internal company agencies and the one
 * other agency id matched in GetCreateSiteURL get the test site, and all others get the live one.
 */
using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed class Site_AssuranceAmerica_Auto : WebSiteAutoCarrier
    {
        public override string CarrierName => "AssuranceAmerica";

        public override Guid Carrier_Id => new Guid("d7bc68f6-db4e-44ad-a80c-d4c4140aee2d");

        protected override string GetCreateSiteURL()
        {
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || QRGlobals.agency.QRId.Equals("QR335356264448"))
            {
                return "https://tst-auto.assuranceamerica.com/login";
            }
            else
            {
                return "https://auto.assuranceamerica.com/login";
            }
        }


        public Site_AssuranceAmerica_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) 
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
            // LoginVisited limits the form fill to the first visit. Later visits only wait below.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // Polls once per tick while the login button is still on the page. A login that fails
            // or needs the agent's input is held here until the page moves on, the user skips to
            // the next site, or quoting is cancelled.
            while (browser.ButtonByIdExists("login-button", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // Fields are found by their placeholder text, and a "NoPage" result ends the login
            // early.
            if (browser.TextBoxByAttributeSetValue("placeholder", "Username", CLI.Username, LogFileName, "Highlight") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("placeholder", "Password", CLI.Password, LogFileName, "Highlight", "Password") == "NoPage")
                return;
            // A short pause comes after both fields are set and before the log in button is
            // clicked.
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByIdClick("login-button", LogFileName, "Highlight") == "NoPage")
                return;
        }
    }
}
