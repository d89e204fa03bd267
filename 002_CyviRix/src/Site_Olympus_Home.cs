// Stand-in: the Olympus web-site automation is not in this tree. This class carries the carrier's name
// and id, opens the carrier site and fills the login; the agent continues by hand.
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed class Site_Olympus_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Olympus";

        public override Guid Carrier_Id => new Guid("c17f7688-2230-47af-a3db-cdbe7cbbe925"); // id not in the tree: a new constant

        public Site_Olympus_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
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
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            return null;
        }
        protected override void GetCurrentCoverages()
        {

        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            return "";
        }
        /// <summary>
        /// The site's login ids are not known here, so the first text box, the password box and
        /// the submit control are used.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("type", "text", CLI.Username, "Highlight") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("type", "password", CLI.Password, "Highlight", "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ElementByTagAndAttributeValueClick("*", "type", "submit", 0, "Highlight") == "NoPage")
                return;
        }
    }
}
