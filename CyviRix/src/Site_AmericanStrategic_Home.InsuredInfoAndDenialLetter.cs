using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Insured information page of the older portal. Only the effective date field stands in
        /// the tree, so it is set and the agent completes the rest; unattended runs end the quote.
        /// </summary>
        private string InsuredInfo()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Information Page", LogFileName);
            if (!InsuredInfoVisited)
            {
                InsuredInfoVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("Form_PLMaster_EffectiveDate", effectiveDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
                if (handsFree)
                {
                    string error = "Insured Information must be completed manually.";
                    infoBox.Update(browser.SafehWnd(), error, LogFileName);
                    CreateZeroQuote(error);
                    result = "Error";
                    browser.Close();
                    valid = false;
                    return "";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Enter the insured information, please continue manually", LogFileName, true);
            while (browser.TextBoxByIdExists("Form_PLMaster_EffectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// The Choicepoint denial letter page: the agent reviews it; unattended runs end the quote.
        /// </summary>
        private string DenialLetter()
        {
            infoBox.Update(browser.SafehWnd(), "Choicepoint Denial Letter Page", LogFileName);
            if (handsFree)
            {
                string error = "Choicepoint Denial Letter.";
                CreateZeroQuote(error);
                result = "Error";
                browser.Close();
                valid = false;
                return "";
            }
            infoBox.Update(browser.SafehWnd(), "Review the Choicepoint Denial Letter, please continue manually", LogFileName, true);
            while (browser.LinkByTextExists("Choicepoint Denial Letter") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
