using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Dwelling page. The fields whose ids stand in this carrier's other pieces (protection
        /// class, Coverage A, the deductibles, roof update year) are filled once; the agent
        /// completes the rest. Unattended runs end the quote there, as the premium step does when
        /// no premium is calculated.
        /// </summary>
        private string Dwelling()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName);
            // The flag is set before any field is filled. A call after a failed step, or a return
            // to this page, skips the fills and goes straight to waiting for the agent.
            if (!DwellingVisited)
            {
                DwellingVisited = true;
                if (browser.SelectListByIdExists("Building.ProtectionClass") && !string.IsNullOrWhiteSpace(protectionClass))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ProtectionClass", protectionClass, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.CovALimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new[] { "Highlight", "NoRegEx", "RealClick", "Change", "Focus-Click-Fill-Blur", "PressTab", "PressEnter" }) == "NoPage") return "Closed Unexpectedly";
                    // The three-tick pause follows the Tab and Enter presses before the next field
                    // is touched.
                    CF.WaitUsingTicks(3);
                }
                if (updateRoofYearOnSite && browser.TextBoxByIdExists("Building.YearRoofMaterialUpdated") && !string.IsNullOrWhiteSpace(roofYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Update Roof Year", LogFileName);
                    // NoWait lets the call return at once, so the "Message from webpage" dialog
                    // that entering the roof year can raise is dismissed just below.
                    if (browser.TextBoxByIdSetValue("Building.YearRoofMaterialUpdated", roofYear, new[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                }
                if (browser.SelectListByIdExists("Building.HurricaneDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    // The site names an excluded hurricane deductible "Not Applicable" (see GetDeductibles).
                    string hurricane = hurricaneDeductible == "Excluded" ? "Not Applicable" : hurricaneDeductible;
                    if (browser.SelectListByIdSetBySelection("Building.HurricaneDeductible", hurricane, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.AllPerilDed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.AllPerilDed", aopDeductible, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                CheckForErrors("Dwelling");
                // Unattended runs stop here. valid is cleared and result set to "Error", a zero
                // quote is saved, and then the page is saved, the session signed out and the
                // browser closed. The return is "", the same as a normal exit, so the return value
                // alone does not tell the two apart.
                if (handsFree)
                {
                    valid = false;
                    CreateZeroQuote("Dwelling page must be completed manually.");
                    result = "Error";
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    browser.LinkByIdClick("Save", new[] { "Highlight", "NoRegEx", "RealClick" });
                    CF.WaitUsingTicks(3);
                    browser.LinkByIdClick("SignOut", new[] { "NoWait" });
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    return "";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Enter the remaining dwelling details, please continue manually", LogFileName, true);
            // The page counts as left once neither the protection class list nor the Coverage A
            // box is present. Skipping to the next site or cancelling also ends the wait, and
            // every exit returns "".
            while ((browser.SelectListByIdExists("Building.ProtectionClass") || browser.TextBoxByIdExists("Building.CovALimit")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
