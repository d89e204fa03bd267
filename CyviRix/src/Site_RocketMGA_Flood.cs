/*
 * Drives a browser through the Rocket MGA flood site: it fills and submits the login form the
 * first time the login page is handled, and opens a policy by typing its id into an application id
 * field and then clicking the matching row cell. Each step posts a status message before acting,
 * and a browser call that returns "NoPage" ends the current method early. Translation, defaults,
 * current coverages and page scanning are empty stubs.
 */
using System;
using System.Web;
using static CyviRix.Automation.WebSiteCarrier;

namespace CyviRix
{
    public class Site_RocketMGA_Flood : Automation.WebSiteFloodCarrier
    {
        public override string CarrierName { get { return "Rocket MGA"; } }
        public override Guid Carrier_Id { get { return new Guid("216eb89d-a084-4eaa-8424-138df9d23d0f"); } }

        public Site_RocketMGA_Flood(FormQuoteRush quoteRush, Client C, HO H, Flood F, bool HandsFree = false, CyviRix.Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(quoteRush, C, H, F, HandsFree, BrowserType)
        {
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Username", LogFileName);
            // A "NoPage" result stops the login sequence, so later fields are not filled and no
            // click is sent.
            if (browser.TextBoxByNameSetValue("username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
                return;

            // Short pause between entering the password and clicking Login; after the click a
            // longer wait gives the next page time to load before control returns.
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicking Login Button", LogFileName);
            if (browser.ButtonByTextClick("Login", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            CF.WaitUsingTicks(3);
        }
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        protected override void GetDefaults()
        {
        }
        protected override void GetCurrentCoverages()
        {
        }
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // LoginVisited is set before filling, so handling the login page again does not
            // resubmit the credentials.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            return "";
        }
        protected override void OpenPolicy(string PolicyID)
        {
            // The two steps are checked separately: if the id box is missing, the row cell is
            // still clicked when it exists.
            if (browser.TextBoxByNameExists("application_id"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Application Id", LogFileName);
                if (browser.TextBoxByNameSetValue("application_id", PolicyID, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                CF.WaitUsingTicks(3);
            }

            if (browser.TableCellByIdExists("data-row-slot-application_id"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Application Id", LogFileName);
                if (browser.ElementByIdClick("data-row-slot-application_id", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
        }
    }
}
