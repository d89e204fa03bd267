// Stand-in: the All Risks web-site automation is not in this tree. This class carries the
// carrier's name and id and opens the carrier site for the agent, who continues by hand.
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed class Site_AllRisks_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "All Risks";

        public override Guid Carrier_Id => new Guid("a0ff3a6b-33b1-11ea-b9f6-000d3a7ae61a");

        public Site_AllRisks_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {
        }

        protected override void GetDefaults()
        {
        }

        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        /// <summary>
        /// Only opens the site on the first scan; no page of the site is recognised, so the agent
        /// continues by hand.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            if (firstRun)
            {
                firstRun = false;
                pageFound = true;
                return CreateSite;
            }
            return null;
        }

        protected override void GetCurrentCoverages()
        {
        }

        protected override string LoginPage()
        {
            return "";
        }

        /// <summary>
        /// The site's login fields are not known here; the agent logs in by hand.
        /// </summary>
        protected override void FillLogin()
        {
        }

        protected override void OpenPolicy(string PolicyID)
        {
        }
    }
}
