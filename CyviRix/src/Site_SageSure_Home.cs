/*
 * Automates a carrier's agent web site for home quotes, for one of six companies chosen when the
 * object is built. The stored company picks the carrier name and id that the base class reports.
 * When a home record is passed in, the constructor at once records a zero quote with a notice and
 * flags it. Logins are looked up per agent and state, and the login form is filled in two stages.
 * For certain test users the site URL points to a test host, and that choice also steers later
 * policy links.
 */
#undef DEBUG 

using System;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed class Site_SageSure_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>As defined by the website</summary>
        public enum Company
        {
            SafePort,
            SageSureFL,
            FNICTX,
            WICTX,
            OFCCTX,
            Pillar,
        }


        /// <summary>
        /// testSite is set only by GetCreateSiteURL and read by OpenPolicy, so the URL must be
        /// chosen before a policy is opened. zeroQuoteCreated is set only in the constructor.
        /// </summary>
        bool testSite, zeroQuoteCreated = false;

        /// <summary>
        /// Set once in the constructor and read by both switches below.
        /// </summary>
        readonly Company company;

        public Site_SageSure_Home(
            FormBelmeRo belmeRo,
            Client C,
            HO H,
            Company Company,
            bool HandsFree = false,
            TreeNodeClass TreeNode = null,
            Automation.BrowserType BrowserType = Automation.BrowserType.Chrome
            )
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            company = Company;

            // A home record means a quote was asked for, so a zero quote with the notice is stored
            // instead of quoting this company.
            if (H != null)
            {
                CreateZeroQuote($"Per carrier, {company} is no longer supported for quoting. You can quote SageSure to create a quote that can be copied to other companies.");
                zeroQuoteCreated = true;
            }
        }

        public override string CarrierName
        {
            get
            {
                // Three members get their own names. The other three, and any value outside the
                // enum, share the default name.
                switch (company)
                {
                    case Company.SafePort:
                        return "SafePort";
                    case Company.SageSureFL:
                        return "SafePort";
                    case Company.FNICTX:
                        return "Fed Nat (SageSure)";
                    case Company.WICTX:
                        return "Wilshire";
                    case Company.OFCCTX:
                        return "Occidental";
                    case Company.Pillar:
                        return "SafePort";
                    default:
                        return "SafePort";
                }
            }
        }

        public override Guid Carrier_Id
        {
            get
            {
                // Only two members get their own id. The other four, and the default branch, share
                // a single id.
                switch (company)
                {
                    case Company.SafePort:
                        return new Guid("908ee1b6-fc1e-47c4-baef-239e1b3cd249");
                    case Company.SageSureFL:
                        return new Guid("908ee1b6-fc1e-47c4-baef-239e1b3cd249");
                    case Company.FNICTX:
                        return new Guid("a0ff1ecb-33b1-11ea-b9f6-000d3a7ae61a");
                    case Company.WICTX:
                        return new Guid("908ee1b6-fc1e-47c4-baef-239e1b3cd249");
                    case Company.OFCCTX:
                        return new Guid("0d54ce32-aa8e-445e-89d0-fd158fc818f0");
                    case Company.Pillar:
                        return new Guid("908ee1b6-fc1e-47c4-baef-239e1b3cd249");
                    default:
                        return new Guid("908ee1b6-fc1e-47c4-baef-239e1b3cd249");
                }
            }
        }

        protected override string GetCreateSiteURL()
        {
            // The test host is used only when both the agency and the login username match one of
            // the two listed pairs. Every other case falls back to the base URL.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "belmerotestuser") || ("QR406293401434".Contains(QRGlobals.agency.QRId) && CLI?.Username == "agencytestuser"))
            {
                // Remembered so that OpenPolicy uses the matching test-host path.
                testSite = true;
                return "https://uat-sagesure-agents.icg360.org/index.html";
            }
            else
                return base.GetCreateSiteURL();
        }

        public override string LogFileName
        {
            get
            {
                // This is required because the website does not allow the use of (
                // to be in the username so BelmeRo can't use it either.
                return base.LogFileName.Replace("_(", "(");
            }
        }

        protected override void GetQuotingLogins()
        {
            // Defaults to the signed-in user's email. In multi-user mode a selected agent replaces
            // it.
            var agentEmail = QRGlobals.User.EmailAddress;
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null)
                agentEmail = QRGlobals.SelectedAgent;

            // The state is upper-cased for the lookup. A null QuotingState stays null because of
            // the ?. operator.
            CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("SageSure", agentEmail, QuotingState?.ToUpper(), handsFree);
        }
        #region Specific Web Site Info
        /// <summary>
        /// The two hosts use different fragment paths, so only the host chosen in GetCreateSiteURL
        /// gives a working link.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (testSite)
                browser.GoTo($"https://uat-sagesure-agents.icg360.org/index.html#quotes_and_policies/edit/quote/{PolicyID}");
            else
                browser.GoTo($"https://agents.sagesure.com/#quotes_and_policies/{PolicyID}");
        }

        #region Related to Create_SagSure_Home Site Creation
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            return null;
        }
        protected override string LoginPage()
        {
            return "";
        }
        #endregion

        #region Related to Login
        /// <summary>
        /// The username and password are entered on separate steps, with Continue in between. Any
        /// step that reports "NoPage" ends the login at once, and the later fields are not tried.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Username", LogFileName, false);
            if (browser.TextBoxByIdSetValue("username", CLI.Username, new[] { "Highlight", "DispatchChange" }) == "NoPage")
                return;

            // The short waits between steps give the next field time to render before it is looked
            // up.
            CF.WaitUsingTicks(2);
            if (browser.SpanByTextClick("Continue", new[] { "Highlight" }) == "NoPage")
                return;

            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, new[] { "Highlight", "Password", "DispatchChange" }) == "NoPage")
                return;

            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In", LogFileName, false);
            if (browser.SpanByTextClick("Log in", new[] { "Highlight" }) == "NoPage")
                return;

            CF.WaitUsingTicks(2);
            // Waits for the page to finish loading after Log in, so the next automation step does
            // not start on the login page.
            browser.WaitForComplete(10);
        }
        #endregion

        #region Related to Application Page 1
        #endregion

        #region Related to Application Page (not in a wizard)
        protected override void GetCurrentCoverages()
        {
        }
        #endregion

        protected override void GetDefaults()
        {
        }
        #endregion

        #region Fill Applicant
        #endregion

        #region Fill Risk
        #endregion

        #region Fill Coverages
        #endregion

        #region Translate
        protected override bool CarrierSpecificTranslator()
        {
            // With a zero quote already stored, no translation runs. Both paths return false.
            if (zeroQuoteCreated)
                return false;
            return false;
        }
        #endregion
    }
}
