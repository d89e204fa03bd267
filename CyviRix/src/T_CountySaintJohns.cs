using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// This county's appraiser site is opened for lookup only. No property details are read from
    /// it, and the user enters them by hand.
    /// </summary>
    public sealed class T_CountySaintJohns : CyviRix.Automation.WebSiteCountyPropertyAppraiser
    {
        public T_CountySaintJohns(Client C, HomeDetails HDCounty, CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        public override string CountyName
        {
            get { return "Saint Johns"; }
        }

        /// <summary>
        /// The appraiser's address is the one on file with the front door for the state and county.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return QRFrontDoorClient.GetAppraiserURL(hdCounty.State, hdCounty.County);
        }

        public override void NavigatePropertyAppraiser()
        {
            // The search is left entirely to the user. Nothing on the page is filled in or read.
            infoBox.Update(browser.SafehWnd(), "Search for the property and review its details, please continue manually", LogFileName, true);
        }

        public override void DisplayInformationalMessage()
        {
            MessageBox.Show(infoBox, "The property details for this county are not read automatically. Review the property on the appraiser's site and enter the details manually into BelmeRo. \n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);
        }

        protected override bool CountySpecificTranslator()
        {
            // Nothing is translated for this county, so this always reports true.
            return true;
        }
    }
}
