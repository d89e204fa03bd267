using System;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// The MSB replacement cost estimator that a carrier site opens in the same browser. The
    /// building page is completed by the agent; the estimate is then saved through AddRCE, or with
    /// rceReturns the MSB valuation number is taken for the carrier page (msbPolicyNumReturnValue).
    /// Hands-free runs end the estimate without a value, so the carrier keeps its coverage A.
    /// </summary>
    class Site_MSB_RCE : WebSiteRCE
    {
        private bool findRCE;
        private bool rceReturns;
        private bool buildingPageVisited;

        /// <summary>
        /// The MSB valuation number the agent took from the estimate, for carriers that type it
        /// into their own page (only asked for when rceReturns is set).
        /// </summary>
        public string msbPolicyNumReturnValue = "";

        public Site_MSB_RCE(FormBelmeRo belmeRo, IAutomateBrowser Browser, string CarrierName, string LogFileName, Client C, HO H, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool RceInFrame = false, bool HasLoginPage = false, string FrameName = "", string FrameId = "", bool FindRCE = true, bool rceReturns = false)
            : base(belmeRo, Browser, CarrierName, LogFileName, C, H, HandsFree, BrowserType, RceInFrame, HasLoginPage, FrameName, FrameId, "")
        {
            this.findRCE = FindRCE;
            this.rceReturns = rceReturns;
        }

        /// <summary>
        /// No trusted site URL is used for this site.
        /// </summary>
        protected override string GetTrustedSitesURL()
        {
            return "";
        }

        protected override void GetDefaults()
        {

        }

        protected override bool RCESpecificTranslator()
        {
            return true;
        }

        /// <summary>
        /// The estimator's building page is known by the section links that the MSB_ members of the
        /// browser fill ("Fireplaces & Wood Stoves", "Exterior Walls", ...) or its save button.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            if (rceInFrame)
            {
                if (!string.IsNullOrWhiteSpace(frameName))
                    browser.FrameAttachByName(frameName);
                else if (!string.IsNullOrWhiteSpace(frameId) && browser.CheckFrameExistsById(frameId))
                    browser.FrameAttachById(frameId);
            }

            if (IsBuildingPage())
                return BuildingPage;

            return null;
        }

        private bool IsBuildingPage()
        {
            return browser.LinkByTextExists("Fireplaces & Wood Stoves", "NoRegEx")
                || browser.LinkByTextExists("Exterior Walls", "NoRegEx")
                || browser.ButtonByNameExists("saveBuildingButton");
        }

        /// <summary>
        /// The building description is entered by the agent, please continue manually. In hands-free
        /// mode the estimate ends here without a value.
        /// </summary>
        private string BuildingPage()
        {
            infoBox.Update(browser.SafehWnd(), "MSB Building Page", LogFileName, false);
            if (handsFree)
            {
                rceCompleted = true;
                return "";
            }

            if (!buildingPageVisited)
            {
                buildingPageVisited = true;
                browser.MSB_SetExteriorWallFraming(CarrierName);
                if (ho.PoolScreenedEnclosure && !string.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet))
                    browser.MSB_FillScreenedEnclosure(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet), CarrierName);
            }

            infoBox.Update(browser.SafehWnd(), "Complete the building details, calculate the estimate and return to the carrier, please continue manually", LogFileName, true);
            while (IsBuildingPage() && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            if (QRGlobals.NextSite || QRGlobals.CancelQuoting)
                return "";

            if (rceReturns)
            {
                FormFixEntry frmFixEntry = new FormFixEntry("Required");
                frmFixEntry.txtMessage.Text = "For " + CarrierName + ", the MSB valuation number is required";
                frmFixEntry.txtEntry.Text = "";
                frmFixEntry.lblEntry.Text = "MSB Number";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterScreen;
                frmFixEntry.ShowDialog();
                msbPolicyNumReturnValue = frmFixEntry.txtEntry.Text.Trim();
            }

            if (findRCE)
                AddRCE();

            rceCompleted = true;
            return "";
        }
    }
}
