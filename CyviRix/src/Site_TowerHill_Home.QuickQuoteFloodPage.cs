using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The flood quick quote page. Only the building replacement cost and the flood contents
        /// limit boxes are known, so they are set once and the agent completes the page and rates;
        /// hands-free runs end the quote.
        /// </summary>
        private string QuickQuoteFloodPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quick Quote Flood Page", LogFileName, false);
            // The flag is raised before any field is typed, so a second call skips the fill and
            // goes straight to the manual wait. Values the agent has edited are never retyped.
            if (!QuickQuoteFloodPageVisited)
            {
                QuickQuoteFloodPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Building Replacement Cost", LogFileName, false);
                if (browser.TextBoxByNameSetValue("policyTerm|coverages|buildingReplacementCost", ho.CoverageA, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                    return "Closed Unexpectedly";
                // A null flood counts as blank through the null-conditional, so the contents step
                // is skipped instead of failing.
                if (!string.IsNullOrWhiteSpace(flood?.ContentsCoverage) && browser.TextBoxByNameExists("policyTerm|coverages|floodContentsLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Contents Limit", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|coverages|floodContentsLimit", flood.ContentsCoverage, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (handsFree)
                {
                    string message = "Flood quick quote must be completed manually.";
                    infoBox.Update(browser.SafehWnd(), message, LogFileName);
                    CreateZeroQuote(message);
                    result = "Page Error";
                    valid = false;
                    browser.Close();
                    return "";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Complete the flood coverages and rate the quote, please continue manually", LogFileName, true);
            // Polling ends once the replacement cost box leaves the page, or when quoting moves on
            // or is cancelled.
            while (browser.TextBoxByNameExists("policyTerm|coverages|buildingReplacementCost") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
