using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        // The fields of the pages below stand nowhere here, so the agent completes them; an
        // unattended run ends the quote there, the way the address page ends an ineligible one.
        private string ProductInformation()
        {
            return ManualPage("Product Information Page. Choose the product and dwelling type", () => browser.SelectListByIdExists("ddlDwellingType", "UseRegEx"));
        }

        private string LossHistory()
        {
            return ManualPage("Loss History Page. Enter the losses", () => browser.SelectListByIdExists("ddlLossType", "UseRegEx"));
        }

        private string Endorsements()
        {
            // The page counts as shown only while the first endorsement box is up and the fee
            // quote button is not, so the wait ends once that button appears.
            return ManualPage("Endorsements Page. Choose the endorsements", () => browser.CheckBoxByIdExists("rptrEndorsements_ctl00_ucEndorsement_chkInclude", "UseRegEx") && !browser.ButtonByIdExists("btnQuote1Fees", "UseRegEx"));
        }

        private string ScheduledProperty()
        {
            return ManualPage("Scheduled Property Page. Enter the scheduled items", () => browser.SelectListByIdExists("rptrScheduledPersonalProperty_ctl00_ddlItemType", "UseRegEx"));
        }

        private string CompanyReview()
        {
            return ManualPage("Company Review Page. Request the company review", () => browser.ButtonByIdExists("btnRequestCompanyReview", "UseRegEx"));
        }

        private string Premium()
        {
            // Either bind button keeps the premium page counted as shown.
            return ManualPage("Premium Page. Review the premium", () => browser.ButtonByIdExists("btnBindCoverage") || browser.ButtonByIdExists("btnContinueToBindCoverage"));
        }

        /// <summary>
        /// Shows pageText and always returns "", so the scan looks for the next page. A user run
        /// waits here while pageShown stays true; a HandsFree run stops the quote at once.
        /// </summary>
        private string ManualPage(string pageText, Func<bool> pageShown)
        {
            infoBox.Update(browser.SafehWnd(), pageText, LogFileName);
            if (handsFree)
            {
                // The zero quote reads as an instruction, for example "Loss History Page. Enter
                // the losses manually."
                CreateZeroQuote(pageText + " manually.");
                valid = false;
                // The window is closed through the site's own link before the browser itself is
                // closed.
                browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
            }
            infoBox.Update(browser.SafehWnd(), pageText + ", please continue manually", LogFileName, true);
            // NextSite or CancelQuoting ends the wait even if the page never leaves, and
            // CheckForError runs once per tick.
            while (pageShown() && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// The quote keeps the coverages this run asked for; the premium page's fields stand
        /// nowhere here.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // Coverage B comes from the lead, while the other values come from this class's
            // fields.
            PQ.CoverageA = coverageA;
            PQ.CoverageB = ho.CoverageB;
            PQ.CoverageE = coverageE;
            PQ.CoverageF = coverageF;
            PQ.AllOtherPerils = aopDeductible;
            PQ.HurricaneDeductible = hurricaneDeductible;
            PQ.WindHailDeductible = windHailDeductible;
        }
    }
}
