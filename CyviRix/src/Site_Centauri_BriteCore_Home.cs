/*
 * Carrier site driver for Centauri on BriteCore that only logs the agent in and opens an existing
 * policy. Defaults, translation and coverages do nothing, and ScanForPage offers no page callback.
 * The constructor chooses between the staging and production hosts, and GetCreateSiteURL returns
 * the chosen one. GetQuotingLogins fills CLI from the login store when none were supplied, and
 * LoginPage fills the form once. OpenPolicy waits for the user to finish MFA, then searches the
 * policy list for the given ID.
 */
using OpenQA.Selenium;
using System;
using System.Linq;

using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class Site_Centauri_BriteCore_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Selects the staging host in GetCreateSiteURL and is decided once, in the constructor.
        /// </summary>
        bool stagingEnv = false;
        public override string CarrierName { get { return "Centauri"; } }
        public override Guid Carrier_Id => new Guid("a0fed2cc-33b1-11ea-b9f6-000d3a7ae61a");


        public Site_Centauri_BriteCore_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, CyviRix.TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, bool StagingEnv = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            // Starts from the StagingEnv argument. The QR ID check below can only switch it on, so
            // a matching agency always gets staging.
            stagingEnv = StagingEnv;
            //set staging environment for testing purposes
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR425824757929"))
                stagingEnv = true;
        }
        #region Overrides

        protected override string GetCreateSiteURL()
        {
            if (stagingEnv)
                return "https://lilypad-uat.britecore.com";
            else
                return "https://lilypad.britecore.com";
        }

        protected override void GetQuotingLogins()
        {
            //If no logins in Site Manager... get from QF

            if (CLI is null || string.IsNullOrWhiteSpace(CLI.Username) || string.IsNullOrWhiteSpace(CLI.Password))
            {
                // The lookup runs only when CLI is null or has a blank username or password. The
                // quoting agency user's email is used as the login key.
                string LoginID = CF.GetQuotingAgencyUser()?.EmailAddress;

                // LoginFound stays true while a lookup is still needed. It is cleared once the
                // first carrier name yields a usable login, so the fallback name is not tried.
                bool LoginFound = true;

                //Try Centauri...
                var cliResult = LoginToolBox.GetCarrierLogins("Centauri", LoginID, QuotingState?.ToUpper(), handsFree);

                // A result counts only when both username and password are non-blank. A partial
                // record leaves CLI as it was.
                if (cliResult != null && !string.IsNullOrWhiteSpace(cliResult.Username) &&
                    !string.IsNullOrWhiteSpace(cliResult.Password))
                {
                    CLI = cliResult;
                    LoginFound = false;
                }

                if (LoginFound)
                {
                    // Fallback under the second carrier name. If this also yields nothing usable,
                    // CLI keeps whatever it held before GetQuotingLogins ran.
                    cliResult = LoginToolBox.GetCarrierLogins("Centauri (BriteCore)", LoginID, QuotingState?.ToUpper(), handsFree);

                    if (cliResult != null && !string.IsNullOrWhiteSpace(cliResult.Username) &&
                        !string.IsNullOrWhiteSpace(cliResult.Password))
                    {
                        CLI = cliResult;
                    }
                }
            }


        }

        protected override void OpenPolicy(string PolicyID)
        {
            // The user finishes MFA by hand. The loop below polls once per tick for the policy
            // list link and stops when CF.ElapsedTime reaches 120.
            infoBox.Update(browser.SafehWnd(), "Complete MFA to continue to policy search", LogFileName, true);

            DateTime OPStart = DateTime.Now;
            while (!browser.LinkByHRefExists("/britecore/policies/ko_policy_list", "NoRegEx") && CF.ElapsedTime(OPStart) < 120)
                CF.WaitUsingTicks(1);


            // If the link never appeared, the search is dropped without any message.
            if (!browser.LinkByHRefExists("/britecore/policies/ko_policy_list", "NoRegEx"))
                return;

            //Policy ids always end in 00
            PolicyID = $"{PolicyID}-00";

            infoBox.Update(browser.SafehWnd(), "Clicking Policies", LogFileName);

            // Whenever a browser helper returns "NoPage", the remaining search steps are skipped.
            if (browser.LinkByHRefClick("/britecore/policies/ko_policy_list", "NoRegEx", "Highlight") == "NoPage")
                return;

            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName);

            // Types the suffixed ID. For example, a PolicyID of 12345 is searched as 12345-00.
            if (browser.TextBoxByIdSetValue("search-input", PolicyID, "NoRegEx", "Highlight") == "NoPage")
                return;

            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);

            if (browser.ButtonByIdClick("search", "NoRegEx", "Highlight") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            CF.WaitUsingTicks(2);
        }

        /// <summary>
        /// This site is only opened for the agent: quotes go through the Centauri BriteCore
        /// service, so no defaults are read, no lead is translated and no quote page is scanned.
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
            // Null means no page callback is handed back to the base scanning loop.
            return null;
        }

        protected override void GetCurrentCoverages()
        {
        }

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // The login form is filled only on the first visit. LoginVisited keeps it from being
            // refilled if the page comes up again, and the empty return carries no status.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            return "";
        }
        #endregion
    }
}
