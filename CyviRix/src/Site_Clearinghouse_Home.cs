// Stand-in: the tree holds none of the Clearinghouse web site's pages. A quote run ends with a zero quote
// that gives the reason; the open-website menu opens the carrier's address from the front door
// and the agent signs in by hand.
using System;
using CyviRix.Automation;
using CyviRix.EllaNia;


namespace CyviRix
{
    /// <summary>
    /// Opens the Clearinghouse site and signs in; the site address comes from the front door.
    /// </summary>
    public sealed class Site_Clearinghouse_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Clearinghouse";

        // id not in the tree: a new constant
        public override Guid Carrier_Id => new Guid("2921dee9-0bdc-47cb-a5b2-87eeef7205c4");

        public Site_Clearinghouse_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {

        }
        protected override void OpenPolicy(string PolicyID)
        {

        }
        protected override void GetDefaults()
        {

        }
        /// <summary>
        /// No page of the site is known here, so the run stops with a zero quote that gives the reason.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            Logging.writeLog(CarrierName + " web site automation is not available in this build.", LogFileName);
            CreateZeroQuote(CarrierName + " web site automation is not available. Please quote on the carrier's web site.");
            result = "Site automation not available";
            return false;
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
            return "";
        }
        /// <summary>
        /// The site's login page is not in this tree; the agent signs in by hand.
        /// </summary>
        protected override void FillLogin()
        {
        }
    }
}
