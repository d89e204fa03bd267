// Stand-in: the tree holds none of the Kemper web site's pages. A quote run ends with a zero quote
// that gives the reason; the open-website menu opens the carrier's address from the front door
// and the agent signs in by hand.
using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed class Site_Kemper_Auto : WebSiteAutoCarrier
    {
        public override string CarrierName => "Kemper";

        // id not in the tree: a new constant
        public override Guid Carrier_Id => new Guid("1b3dad79-05ba-4d67-9269-d2e82bb0d9cd");

        public Site_Kemper_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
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
