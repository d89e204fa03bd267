/*
 * Opens the carrier's property site for an agent and signs in, without translating a lead or
 * scanning quote pages. The stagingEnv flag set in the constructor decides which identity address
 * GetCreateSiteURL returns. OpenWebsite checks that logins exist, handles franchise access, logs
 * in, and then either follows a deep link or opens a policy.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public class Site_Amwins_Home : WebSitePropertyCarrier
    {
        private bool stagingEnv;
        public override string CarrierName => "Amwins";
        public override Guid Carrier_Id => new Guid("76293863-8db3-4931-968e-2c91b44069b0");

        public Site_Amwins_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, 
            BrowserType BrowserType = BrowserType.Chrome, bool StagingEnv = false)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            // Internal company agencies always use the non-production site, whatever StagingEnv
            // says.
            stagingEnv = StagingEnv;

            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                stagingEnv = true;
        }
        protected override string GetCreateSiteURL()
        {
            if (stagingEnv)
                return "https://id-nonprod.amwins.com";
            else
                return "https://id.amwins.com/";
        }
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // CLI is set before the franchise checks and the login, because both read it.
            leaveSiteOpen = true;
            CreateInfoBox();
            CLI = carrierLoginInfo;

            // Franchise users outside an enterprise agency lose the deep link and return below
            // without logging in.
            if (uri is not null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = null;

            ClearLogFile();
            SetBrowserSettings();
            CreateSite();
            // With no logins, the agent gets a modal message on how to add credentials or get
            // appointed, and nothing more is done.
            if (LoginsAreEmpty())
            {
                MessageBox.Show("No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo." +
"\r\n" +
"\r\n" +
"Appointed agencies please add your credentials in Site Manager to access the quote." +
"\r\n" +
"If you are not appointed, please use the \"Appoint Agency\" option in the Carrier page.", "Credentials not assigned", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
                    return;
                }

                // Here the login comes before the deep link, so the link opens in a signed-in
                // session. A deep link takes precedence over a policy id, and OpenPolicy does
                // nothing in this class.
                FillLogin();

                if (uri is not null)
                {
                    CF.WaitUsingTicks(5);
                    browser.WaitForComplete(30);
                    browser.GoTo(uri);
                }
                else if (!string.IsNullOrWhiteSpace(PolicyID))
                {
                    OpenPolicy(PolicyID);
                }
            }
        }
        protected override void FillLogin()
        {
            // Each step runs only if its element is present, so the email-login button is clicked
            // only on pages that show it. A "NoPage" result stops the sequence.
            if (browser.ButtonByTextExists("Login with Email", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Login with Email", LogFileName, false);
                if (browser.ButtonByTextClick("Login with Email", "NoRegEx", "Highlight") == "NoPage")
                    return;
            }
            if (browser.TextBoxByAttributeExists("label", "Work Email", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("label", "Work Email", CLI.Username, "NoRegEx", "Highlight") == "NoPage")
                    return;
            }
            if (browser.TextBoxByAttributeExists("label", "Password", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("label", "Password", CLI.Password, "Password", "NoRegEx", "Highlight") == "NoPage")
                    return;
            }
            if (browser.ButtonByTextExists("Sign in", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Sign in", LogFileName, false);
                if (browser.ButtonByTextClick("Sign in", "NoRegEx", "Highlight") == "NoPage")
                    return;

                // The wait comes only after sign-in is clicked, giving the next page up to the
                // timeout to load.
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                browser.WaitForComplete(10);
            }
        }

        /// <summary>
        /// This site is only opened for the agent (OpenWebsite): no defaults are read, no lead is
        /// translated and no quote page is scanned.
        /// </summary>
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

        /// <summary>
        /// The site has no policy search that this class fills; the agent is left on the site.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }
    }
}
