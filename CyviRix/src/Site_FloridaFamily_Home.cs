// Stand-in: the tree holds none of the Florida Family web site's pages. A quote run ends with a zero quote
// that gives the reason; the open-website menu opens the carrier's address from the front door
// and the agent signs in by hand. It also holds the county rule
// that the Florida Family service checks before it quotes.
using System;
using System.Collections.Generic;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed class Site_FloridaFamily_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Florida Family";

        public override Guid Carrier_Id => new Guid("a0fec287-33b1-11ea-b9f6-000d3a7ae61a");

        public Site_FloridaFamily_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {
        }

        /// <summary>
        /// This county rule applies only to the listed agencies on HO-3. The allowed counties
        /// depend on whether wind is excluded. Returns false, with the reason in ErrorMessage,
        /// when the county is closed for the agency.
        /// </summary>
        public static bool CountyEligibleForAgency(HO ho, out string ErrorMessage)
        {
            ErrorMessage = "";
            List<string> HO3Counties = new List<string>() { "Indian River", "Martin", "Palm Beach", "Saint Lucie" };
            List<string> WindExcludedCounties = new List<string>() { "Broward", "Indian River", "Miami-dade", "Monroe", "Palm Beach", "Saint Lucie" };

            if (QRGlobals.ObsaBexQRIDs.Contains(QRGlobals.agency.QRId) && ho.FormType.Contains("HO-3"))
            {
                if (ho.HurricaneDeductible == "Excluded")
                {
                    if (!WindExcludedCounties.Contains(ho.County))
                    {
                        ErrorMessage = ho.County + " county is closed for quoting for your Agency with wind Excluded.";
                        return false;
                    }
                }
                else if (!HO3Counties.Contains(ho.County))
                {
                    ErrorMessage = ho.County + " county is closed for quoting for your Agency with wind.";
                    return false;
                }
            }
            return true;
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

        protected override PageCallback ScanForPage()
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

        protected override void OpenPolicy(string PolicyID)
        {
        }
    }
}
