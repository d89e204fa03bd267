using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_CitizensPolicyCenter_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The coverages screen. Its fields stand nowhere here, so the agent sets the coverages;
        /// unattended runs save the draft and end the quote, as the other pages do on an error.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;
                if (QRGlobals.handsFree)
                {
                    var errorMsg = "Coverages must be set manually";
                    SaveDraft();
                    string pid = GetPolicyId();
                    CreateZeroQuote(errorMsg, pid, pqMessages);
                    valid = false;
                    LogOut(true);
                    return errorMsg;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Set Coverage A " + coverageA + ", Coverage C " + coverageC + ", Coverage E " + coverageE + " and the deductibles, please continue manually", LogFileName, true);
            while (browser.DivByIdExists("HOCoveragesHOEScreen-ttlBar", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// The quote keeps the coverages this run asked for; the premium page shows only the total.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = coverageA;
            PQ.CoverageB = ho.CoverageB;
            PQ.CoverageC = coverageC;
            PQ.CoverageE = coverageE;
            PQ.AllOtherPerils = allOtherPerilsDeductible;
            PQ.HurricaneDeductible = hurricaneDeductible;
            PQ.WindHailDeductible = windHailDeductible;
        }
    }
}
