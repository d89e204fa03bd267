/*
 * Opens the vendor's agent site and signs in through a two-page flow. The username goes in first,
 * the browser attaches to the password page it leads to, and the password is submitted there.
 * GetDefaults and PerformIntegration do nothing, so only the login runs.
 */
using CyviRix.Automation;
using System;

namespace CyviRix
{
    public sealed class Site_AgencyMatrix : WebSiteIntegrationVendor
    {
        public override string IntegrationVendorName => "AgencyMatrix";

        public override Guid IntegrationVendor_Id => new Guid("50e92fb5-ee31-11ef-a7c8-000d3ae5ae41");

        public Site_AgencyMatrix(Automation.BrowserType BrowserType = Automation.BrowserType.Chrome)
            : base(BrowserType)
        {

        }
        protected override string GetCreateSiteURL()
        {
            return "https://agents.agencymatrix.com/index.php";
        }

        protected override void FillLogin()
        {
            // go to site and login
            try
            {
                // FillLogin navigates to the start address itself rather than relying on a page
                // that is already open.
                browser.GoTo(GetCreateSiteURL());

                if (browser.TextBoxByIdSetValue("username", CLI.Username, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return;

                if (browser.ButtonByIdClick("nextButton", LogFileName, "Highlight", "UseRegEx") == "NoPage")
                    return;

                // After the next button, the login continues on another page, so the browser
                // attaches to it by address before the password step.
                browser.AttachToPageByURL("auth.zywave.com/password/login");
                CF.WaitUsingTicks(2);

                if (browser.ButtonByIdClick("SubmitButton", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return;

                CF.WaitUsingTicks(2);
                if (browser.TextBoxByIdSetValue("Password", CLI.Password, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return;

                if (browser.ButtonByIdClick("SubmitButton", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return;
            }
            catch (Exception ex)
            {
                // Any exception ends the login quietly, and only its message is logged.
                Logging.writeLog("Error in FillLogin Method: " + ex.Message, LogFileName);
            }
        }
        protected override void GetDefaults()
        {

        }
        protected override void PerformIntegration()
        {

        }
    }
}
