// Stand-in: the tree holds none of the Pacific Specialty web site's pages. A quote run ends with a zero quote
// that gives the reason; the open-website menu opens the carrier's address from the front door
// and the agent signs in by hand.
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed class Site_PacificSpecialty_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Pacific Specialty";

        public override Guid Carrier_Id => new Guid("ea2b5a11-a1cd-40b8-9bfa-344efcabd313"); // id not in the tree: a new constant

        public Site_PacificSpecialty_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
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
