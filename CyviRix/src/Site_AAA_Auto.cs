/*
 * Drives a browser through the carrier's agent portal for an auto quote. OpenWebsite resolves the
 * credentials and the environment, builds the site, can follow a deep link, logs in, and can
 * search for a policy. The private stagingEnv flag is shared state: the constructor seeds it,
 * OpenWebsite may force it on, GetDefaults overwrites it from the agency's stored defaults, and
 * GetCreateSiteURL reads it to pick the portal address. OpenWebsite fills the username and
 * password fields, and it must do so before FillLogin runs, whether FillLogin is called directly
 * or through LoginPage.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class Site_AAA_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Chooses between the staging portal address and the base class address. GetDefaults can
        /// overwrite it after construction.
        /// </summary>
        private bool stagingEnv;
        private string username;
        private string password;

        public override string CarrierName => "AAA";

        public override Guid Carrier_Id => new Guid("a0fece68-33b1-11ea-b9f6-000d3a7ae61a");

        public Site_AAA_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, 
            BrowserType BrowserType = BrowserType.Chrome, bool StagingEnv = false) 
            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            stagingEnv = StagingEnv;
        }
        protected override string GetCreateSiteURL()
        {
            // For the one agency id matched here, the stored defaults are read again just before
            // the address is built. The stored default therefore decides the environment over the
            // constructor argument.
            if (CF.CheckQRIdMatch("QR321019391347"))
                GetDefaults();

            if (stagingEnv)
                return "https://abcipxyvip01.aaa-acg.net/pc";
            else
                return base.GetCreateSiteURL();
        }
        protected override void FillLogin()
        {
            // Each step runs only if its element is on the page, so a session that is already
            // logged in passes through without filling anything. A "NoPage" result stops the
            // sequence.
            if (browser.TextBoxByNameExists("username", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Username", LogFileName, false);
                if (browser.TextBoxByNameSetValue("username", username, "Highlight", "NoRegEx") == "NoPage")
                    return;
            }

            if (browser.TextBoxByNameExists("password", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByNameSetValue("password", password, "Highlight", "NoRegEx") == "NoPage")
                    return;
            }

            if (browser.TextBoxByNameExists("submit", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Login", LogFileName, false);
                if (browser.ButtonByNameClick("submit", "Highlight", "NoRegEx") == "NoPage")
                    return;
            }

            // An error block with non-empty text counts as a failed login. The text is logged, the
            // agent is told to fix the stored credentials, and a short pause lets the message be
            // read.
            if (browser.DivByClassExists("error-msg", "NoRegEx"))
            {
                string strError = browser.DivByClassGetText("error-msg", "NoRegEx");
                if (!string.IsNullOrEmpty(strError))
                {
                    Logging.writeLog(strError, LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Login failed, please update your credentials in Site Manager", LogFileName, true);
                    CF.WaitUsingTicks(3);
                }
            }
        }
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // CLI is stored first because the environment choice and the franchise checks below
            // read it.
            CLI = carrierLoginInfo;

            // An internal company agency signing in with the staging user name is sent to staging.
            // Otherwise, the agency id matched here takes its environment from the stored
            // defaults.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "P00001")
                stagingEnv = true;
            else if (CF.CheckQRIdMatch("QR321019391347"))
                GetDefaults();

            leaveSiteOpen = true;
            CreateInfoBox();

            // Franchise users outside an enterprise agency never follow the deep link. They also
            // return below before login.
            if (uri is not null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = null;

            username = CLI?.Username; 
            password = CLI?.Password;

            // For the matched agency id, an empty or "testuser" name is replaced with fixed test
            // credentials for the chosen environment. So stagingEnv must already be settled at
            // this point.
            if (CF.CheckQRIdMatch("QR321019391347"))
                if (string.IsNullOrEmpty(username) || username == "testuser")
                {
                    if (stagingEnv)
                    {
                        username = "P00001";
                        password = "<staging-password>";
                    }
                    else
                    {
                        username = "A00001";
                        password = "<test-password>";
                    }
                }

            ClearLogFile();
            SetBrowserSettings();
            CreateSite();
            // The matched agency id skips the missing-login warning, since it can run on the fixed
            // credentials set above.
            if (LoginsAreEmpty() && !CF.CheckQRIdMatch("QR321019391347"))
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
                CF.WaitUsingTicks(5);
            }
            else
            {
                if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
                    return;
                }

                // The deep link is opened before logging in, with pauses on both sides so the page
                // can finish loading.
                if (uri is not null)
                {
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
        protected override void GetDefaults()
        {
            // Defaults are fetched once and cached in CarrierDefaults, and later calls reuse them.
            if (CarrierDefaults == null)
                CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());

            // bool.TryParse writes false when the entry is missing or not a boolean. The flag ends
            // up true only for a stored value such as "true" or "True", even if it was true
            // before.
            bool.TryParse(CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "AAATestEnvironment")?.DefaultValue, out stagingEnv);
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
            // LoginVisited keeps repeated visits to the login page from filling the form more than
            // once.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            return "";
        }
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicked My Submissions", LogFileName, false);
            // Opens the submissions list, enters the policy id in the search box and clicks
            // search. Any step that returns "NoPage" ends the search early.
            if (browser.SpanByTextClick("My Submissions", "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Entered Policy Id", LogFileName, false);
            if (browser.TextBoxByIdSetValue("DesktopSubmissions:DesktopSubmissionsScreen:SubmissionSearch-inputEl", PolicyID, "Highlight", "NoRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
            if (browser.DivByIdClick("DesktopSubmissions:DesktopSubmissionsScreen:SubmissionSearch_Button", "Highlight", "NoRegEx") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            browser.WaitForComplete(10);
        }
    }
}
