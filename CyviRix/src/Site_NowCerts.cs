/*
 * Signs in to the agency management vendor's web login for an integration run. FillLogin navigates
 * to the fixed login address, fills the credentials and clicks Login. The default and integration
 * steps are empty.
 */
using CyviRix.Automation;
using System;

namespace CyviRix
{
    public sealed class Site_NowCerts : WebSiteIntegrationVendor
    {
        public override string IntegrationVendorName => "NowCerts";
        public override Guid IntegrationVendor_Id => new Guid("56b87c5e-ee31-11ef-a7c8-000d3ae5ae41");

        public Site_NowCerts(BrowserType BrowserType = BrowserType.Chrome) : base(BrowserType)
        {
        }

        #region Abstract Miembers
        protected override string GetCreateSiteURL()
        {
            return "https://www.nowcerts.com/Login.aspx";
        }
        protected override void FillLogin()
        {
            try
            {
                // Navigates on its own instead of relying on the caller's current page.
                browser.GoTo(GetCreateSiteURL());

                // Returns as soon as a step reports "NoPage", because the window is gone.
                if (browser.TextBoxByIdSetValue("Username", CLI.Username) == "NoPage") return;

                if (browser.TextBoxByIdSetValue("Password", CLI.Password, "Password") == "NoPage") return;

                // Clicks only when the Login button exists.
                if (browser.ButtonByTextExists("Login"))
                {
                    if (browser.ButtonByTextClick("Login", "Highlight") == "NoPage") return;
                }

            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the caller carries on after a failed
                // sign-in.
                Logging.writeLog("Error in FillLogin Method: " + e.Message, LogFileName);
            }
        }

        protected override void GetDefaults()
        {
        }

        protected override void PerformIntegration()
        {
        }
        #endregion
    }
}
