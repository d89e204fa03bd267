/*
 * Automates login to an auto carrier's agent portal. It chooses a testing or production login URL,
 * fills email and password, and signs in. LoginPage submits credentials only on its first visit,
 * and the remaining carrier hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix;

namespace CyviRix
{
    public class Site_Root_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Set only in the constructor, and read by GetCreateSiteURL to pick the login address.
        /// </summary>
        private bool testingEnv;
        public override string CarrierName { get { return "Root"; } }

        public override Guid Carrier_Id { get { return new Guid("515fc0e2-8cec-4cbe-b884-3bd928fd1b70"); } }

        public Site_Root_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A,
                              bool HandsFree = false,
                              BrowserType BrowserType = BrowserType.Chrome,
                              bool TestingEnv = false)
                            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            testingEnv = TestingEnv;
            // The testing portal is forced for the BelmeRo company QR IDs or the one listed here,
            // whatever the TestingEnv argument says.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR413489011932"))
                testingEnv = true;
        }

        protected override string GetCreateSiteURL()
        {
            // Testing sends the browser to the partner-testing login; otherwise the base class
            // supplies the URL.
            if (testingEnv)
                return "https://agents.partner-testing.joinroot.com/login";
            else
                return base.GetCreateSiteURL();
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName, false);
            // Each step stops the login as soon as the helper reports "NoPage", so the later
            // fields and the click are skipped.
            if (browser.TextBoxByIdSetValue("email", CLI?.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "Password", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicking Login", LogFileName, false);
            if (browser.ButtonByTextClick("Sign in", "Highlight", "NoRegEx") == "NoPage") return;

            // Waits up to 10, in whatever unit WaitForComplete uses, for the page to finish
            // loading after sign-in.
            browser.WaitForComplete(10);
        }

        protected override void GetDefaults()
        {
            
        }

        protected override bool CarrierSpecificTranslator()
        {
            // Reports success without translating anything.
            return true;
        }
        protected override PageCallback ScanForPage()
        {
            // Returning null means no page callback is ever found.
            return null;
        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited ensures credentials are submitted only on the first visit to the login
            // page.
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
