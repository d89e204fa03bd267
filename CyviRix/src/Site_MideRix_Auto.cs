/*
 * Logs an agent into one carrier's web site by filling the agent code and password fields and then
 * clicking submit. The login address is a test page for the listed QR ids and otherwise comes from
 * the base class. Policy opening, defaults and page scanning are empty overrides, and the
 * translator always reports success, so login is the only site work this class adds. LoginPage
 * fills the form only on its first call per instance.
 */
using System;
using System.Collections.Generic;
using OpenQA.Selenium;
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;

namespace CyviRix
{
    public sealed class Site_MideRix_Auto : WebSiteAutoCarrier
    {        
        protected override string GetCreateSiteURL()
        {
            // The test login page is used for the BelmeRo company accounts or the one listed QR
            // id; every other agency gets the base class address.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR379926190454"))
                return "https://www-test.miderix.com/agent/login";
            else
                return base.GetCreateSiteURL();
        }

        public override string CarrierName { get { return "MideRix Group"; } }
        /// <summary>
        /// A new Guid is built from the same literal on each access, so every call returns an equal
        /// value.
        /// </summary>
        public override Guid Carrier_Id { get => new Guid("149a07f6-27c2-4d78-bd42-bf43c1b43bcd"); }

        #region CARRIER SPECIFIC TRANSLATOR

        public Site_MideRix_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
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

        #endregion

        /// <summary>
        /// Returning null hands back no page callback, so this class recognises no page of its own.
        /// </summary>
        protected override PageCallback ScanForPage() { return null; }

        #region PAGES

        #region LOGIN PAGE

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            // LoginVisited makes the login fill run at most once per instance; later calls only
            // post the status messages and return the empty string.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
            return "";
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);

            // Each step returns on NoPage, so the password and click are skipped once the user
            // name field can't be reached.
            if (browser.TextBoxByIdSetValue("agentcode", CLI.Username, LogFileName, Highlight, NoRegEx) == NoPage) { return; }

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);

            if (browser.TextBoxByIdSetValue("password", CLI.Password, LogFileName, Highlight, NoRegEx, Password) == NoPage) { return; }

            // A one-tick pause sits between filling the password and pressing submit.
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);

            if (browser.ButtonByIdClick("submit", LogFileName, Highlight, NoRegEx) == NoPage) { }
        }
        #endregion 

        #endregion
    }
}
