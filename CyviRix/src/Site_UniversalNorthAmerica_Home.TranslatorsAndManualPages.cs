using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
        #region Translators

        // The wind mitigation lists are those of the Universal P&C site (same portal): mapped as
        // Site_UniversalPC2_Home.GetRoofCovering does.
        private string GetRoofCovering(string Submitted)
        {
            switch (ho.State)
            {
                #region South Carolina
                case "SC":
                    // A building code discount of "Yes" overrides the submitted covering, so in
                    // South Carolina even "Non-FBC" is answered as meeting the code.
                    if (ho.BuildingCodeDiscount == "Yes")
                    {
                        return "Meets 2003 South Carolina Building Code";
                    }

                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Non-FBC":
                            return "Does not meet 2003 South Carolina Building Code";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Meets 2003 South Carolina Building Code";
                        default:
                            return "Does not meet 2003 South Carolina Building Code";
                    }
                #endregion
                #region Florida default
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Non-FBC":
                            return "Does not meet above minimum requirements, Unknown or Undetermined";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Meets 2001 FBC/1994 SFBC";
                        default:
                            return "Does not meet above minimum requirements, Unknown or Undetermined";
                    }
                #endregion
            }
        }

        // Mapped as Site_UniversalPC2_Home.GetRoofWallConnection does (same portal).
        private string GetRoofWallConnection(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "None of these";
                        case "Toe Nails":
                            return "Toe Nails";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Wraps";
                        case "Double Wraps":
                            return "Double Wraps";
                        case "Structural":
                            return "None of these";
                        case "N/A":
                        default:
                            return "None of these";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Toe Nails":
                            return "Toe Nails or Unknown";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Wraps";
                        case "Double Wraps":
                        case "Structural":
                            return "Double Wraps or Structural";
                        case "N/A":
                        default:
                            return "Toe Nails or Unknown";
                    }
            }
        }

        // The coarse band texts stand nowhere in the tree, so the lead's miles are passed through.
        // The finer bands (the caller asks for them when the page offers "2 mi to less than 3
        // mi") are mapped as Site_VYRD_Home.GetMilesToCoast writes the same labels.
        private string GetDistanceToCoast(string Submitted, bool fineBands = false)
        {
            if (!fineBands)
                return Submitted;

            double miles = CF.ConvertStringToDouble(Submitted);
            if (miles >= 30) return "30 mi and greater";
            else if (miles >= 25) return "25 mi to less than 30 mi";
            else if (miles >= 20) return "20 mi to less than 25 mi";
            else if (miles >= 15) return "15 mi to less than 20 mi";
            else if (miles >= 10) return "10 mi to less than 15 mi";
            else if (miles >= 5) return "5 mi to less than 10 mi";
            else if (miles >= 4) return "4 mi to less than 5 mi";
            else if (miles >= 3) return "3 mi to less than 4 mi";
            else if (miles >= 2) return "2 mi to less than 3 mi";
            else if (miles >= 1) return "1 mi to less than 2 mi";

            double feet = miles * 5280;
            if (feet >= 2501) return "2501 ft to less than 1 mi";
            else if (feet > 2000) return "2001 to 2500 feet";
            else if (feet > 1500) return "1501 to 2000 feet";
            else if (feet > 1000) return "1001 to 1500 feet";
            else if (feet > 500) return "501 to 1000 feet";
            else return "0 to 500 feet";
        }

        // Months occupied turned into months unoccupied, as Site_TowerHill_Home.GetMonthsUnOccupied
        // does.
        private string GetMonthsUnOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                    return "1";
                case "4 - 8 months":
                    return "6";
                case "0 - 3 months":
                    return "9";
            }
            int occupied = CF.ConvertStringToInteger(Submitted);
            if (Submitted == "0" || (occupied > 0 && occupied <= 12))
                return (12 - occupied).ToString();
            return "1";
        }

        // The option lists below stand nowhere in the tree and no sibling of this portal maps
        // them: the lead's values are passed through, an empty or excluded amount giving ""
        // (the coverage is not added).
        private string GetFamilies(string Submitted)
        {
            return Submitted;
        }

        // The first device the lead has; "" when it has none (no credit).
        private string GetProtectiveDevice(string fireAlarm, string burglarAlarm, string sprinklers)
        {
            if (!IsNoAmount(fireAlarm)) return fireAlarm;
            if (!IsNoAmount(burglarAlarm)) return burglarAlarm;
            if (!IsNoAmount(sprinklers)) return sprinklers;
            return "";
        }

        private string GetScreenCoverage(string Submitted)
        {
            return IsNoAmount(Submitted) ? "" : Submitted;
        }

        private string GetLossAssessmentAmount(string Submitted)
        {
            return IsNoAmount(Submitted) ? "" : Submitted;
        }

        private string GetFungusMold(string Submitted, string formType)
        {
            return IsNoAmount(Submitted) ? "" : Submitted;
        }

        private string GetFloodZone(string Submitted)
        {
            return Submitted;
        }

        private string GetCoverageDAmount(string Submitted)
        {
            return Submitted;
        }

        private string GetFloodDeductible(string Submitted)
        {
            return Submitted;
        }

        private string GetFloodCarrierType(string Submitted)
        {
            return Submitted;
        }

        private static bool IsNoAmount(string Submitted)
        {
            return string.IsNullOrWhiteSpace(Submitted) || Submitted == "$0" || Submitted == "0" || Submitted == "None" || Submitted == "Excluded";
        }

        #endregion

        #region Pages

        /// <summary>
        /// Only the first name box is known: it is set once and the agent completes the customer
        /// information; unattended runs end the quote.
        /// </summary>
        private string CustomerInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Info Page", LogFileName, false);
            if (!CustomerInfoPageVisited)
            {
                CustomerInfoPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredFirstName", firstName, "Highlight", "FireJQChg") == "NoPage") return "";
            }
            return ContinueManually("Enter the customer information and click Next", () => browser.TextBoxByIdExists("InsuredFirstName"));
        }

        /// <summary>
        /// The premium's controls are not known here: the agent saves the quote from the page;
        /// unattended runs end the quote.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            return ContinueManually("Add the premium shown as a quote entry", () => browser.LinkByTextExists("Print") || browser.LinkByTextExists("Print Quote", "UseRegEx"));
        }

        private string ContinueManually(string task, Func<bool> pageStays)
        {
            if (handsFree)
            {
                string error = task + " could not be done automatically.";
                infoBox.Update(browser.SafehWnd(), error, LogFileName, false);
                CreateZeroQuote(error);
                result = "Error";
                valid = false;
                browser.Close();
                return "";
            }
            infoBox.Update(browser.SafehWnd(), task + ", please continue manually", LogFileName, true);
            while (pageStays() && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        #endregion
    }
}
