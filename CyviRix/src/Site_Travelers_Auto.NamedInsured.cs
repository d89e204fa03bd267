using System;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// The Named Insured page is not filled: the agent completes it. Hands-free runs end the
        /// quote here.
        /// </summary>
        private string NamedInsuredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName, false);
            // Hands-free runs set the visited flag, record a zero quote and return at once. Only
            // interactive runs wait here.
            if (handsFree)
            {
                NamedInsuredPageVisited = true;
                CreateZeroQuote("Named Insured page requires manual entry. Unable to quote at this time.", "", aqMessages);
                return "";
            }

            NamedInsuredPageVisited = true;
            infoBox.Update(browser.SafehWnd(), "Complete the Named Insured information and click Continue, please continue manually", LogFileName, true);
            // Waits while the Named Insured tab is active and the URL still holds the site host,
            // checking for errors each tick. Cancel or next-site ends the wait early.
            while ("NAMED INSURED" == GetActiveTabText() && browser.GETURL().Contains("travelers") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
            {
                CF.WaitUsingTicks(1);
                CheckForError();
            }
            return null;
        }
    }
}
