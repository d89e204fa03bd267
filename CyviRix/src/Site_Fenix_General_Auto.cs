/*
 * Opens the carrier's agent site in a browser and signs the user in with stored credentials. No
 * quoting happens, as the translator and page-scan hooks are stubs. OpenWebsite sets up the info
 * box, browser and site, then takes one of three paths: it reports that no logins are assigned,
 * stops early for franchise users of non-enterprise agencies, or optionally goes to a given Uri
 * and runs FillLogin. The constructor and GetCreateSiteURL together pick a staging login page when
 * asked or when the company id matches, and otherwise the base class address. FillLogin stops at
 * the first "NoPage" result.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;

using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed class Site_Fenix_General_Auto : WebSiteAutoCarrier
    {
        private bool stagingEnv;
        public override string CarrierName { get => "Fenix General"; }
        public override Guid Carrier_Id { get => new Guid("b1507294-926b-444f-a470-afd36e9011ed"); }
        protected override string GetCreateSiteURL()
        {
            if (stagingEnv)
                return "https://qa-opas.fenixga.com/Production/Login/PromptAnonymous.aspx";
            else
                return base.GetCreateSiteURL();
        }
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Entering Username");
            if (browser.TextBoxByIdSetValue("Username", CLI.Username, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Entering Password");
            if (browser.TextBoxByIdSetValue("Password", CLI.Password, "Highlight", "Password") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicking Remember Me");
            if (browser.CheckBoxByIdCheck("SaveLogin", "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicking Login");
            if (browser.ButtonByIdClick("btnLogin", "Highlight") == "NoPage") return;

            browser.WaitForComplete(10);
        }
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // Keeps the browser open after this method returns, so the agent can go on working in
            // it.
            leaveSiteOpen = true;
            CreateInfoBox();
            CLI = carrierLoginInfo;

            // Franchise users of a non-enterprise agency never get the deep link. The same
            // condition below also skips login for them.
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = null;

            ClearLogFile();
            SetBrowserSettings();
            CreateSite();

            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", UserInputNeeded: true);
                CF.WaitUsingTicks(5);
            }
            else
            {
                // Returns with the site open but no credentials entered.
                if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
                    return;
                }
                if (uri != null)
                {
                    // Waits for the new page to finish loading before switching to the Uri, and
                    // waits again afterwards, so FillLogin acts on the target page.
                    CF.WaitUsingTicks(5);
                    browser.WaitForComplete(30);
                    browser.GoTo(uri);
                    CF.WaitUsingTicks(5);
                }

                FillLogin();

                if (!string.IsNullOrWhiteSpace(PolicyID))
                    OpenPolicy(PolicyID);
            }
        }
        public Site_Fenix_General_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool StagingEnv = false) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            stagingEnv = StagingEnv;
            // Runs after the parameter is assigned. A matching company id turns staging on even
            // when StagingEnv is false, but nothing here turns it off.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || (CF.CheckQRIdMatch("QR369247974301")))
                stagingEnv = true;
        }
        protected override void GetDefaults()
        {
        }
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited makes FillLogin run at most once, however often the login page is
            // reported.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            return "";
        }
        protected override void OpenPolicy(string PolicyID)
        {
        }

    }
}
