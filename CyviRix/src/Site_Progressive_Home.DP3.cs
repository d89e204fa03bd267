using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// The dwelling fire pages of the older portal that Progressive shares with American
    /// Strategic (plan and residence, insured information, premium); the ids are those the
    /// American Strategic quote fills on the same pages.
    /// </summary>
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the insured's name and the property address once; the plan is chosen by the
        /// agent. Unattended runs end the quote.
        /// </summary>
        private string PlanAndResidenceTypePage()
        {
            infoBox.Update(browser.SafehWnd(), "Plan and Residence Page", LogFileName);
            // The fields are filled only on the first arrival. Later calls for this page, such as
            // after the agent's changes reload it, skip straight to waiting so the agent's entries
            // are not overwritten.
            if (!PlanAndResidenceTypePageVisited)
            {
                PlanAndResidenceTypePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtFirstName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtLastName", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // The guard above ensures the middle name has at least one non-blank
                    // character, so Substring(0, 1) cannot throw; only the initial is entered.
                    if (browser.TextBoxByIdSetValue("txtMiddleInitial", client.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("txtAddress1", ho.Address, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                if (browser.TextBoxByIdSetValue("txtAddress2", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("txtCity", ho.City, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetByValue("ddlStateList", ho.State, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("txtZipCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // No automated plan choice exists, so an unattended run records a zero quote,
                // marks the result as an error, closes the browser and returns an empty string
                // rather than "Closed Unexpectedly".
                if (handsFree)
                {
                    string error = "Plan and residence type must be selected manually.";
                    infoBox.Update(browser.SafehWnd(), error, LogFileName);
                    CreateZeroQuote(error);
                    result = "Error";
                    browser.Close();
                    valid = false;
                    return "";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Select the plan and residence type and click Next, please continue manually", LogFileName, true);
            // The wait ends once the plan list is gone, which means the page has moved on, or when
            // the agent skips to the next site or cancels.
            while (browser.SelectListByIdExists("ddlAvailablePlans") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Only the effective date field is known, so it is set and the agent completes the rest;
        /// unattended runs end the quote.
        /// </summary>
        private string InsuredInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Information Page", LogFileName);
            if (!InsuredInfoPageVisited)
            {
                InsuredInfoPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("Form_PLMaster_EffectiveDate", policyEffectiveDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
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
            // The effective date box marks this page; its absence ends the wait.
            while (browser.TextBoxByIdExists("Form_PLMaster_EffectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the total premium and saves it once per distinct amount, then waits while the
        /// premium page stays; a new amount returns so the caller saves it again.
        /// </summary>
        private string PremiumDP3()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);

            string premium = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("lblTotalPrem"));
            // A zero amount is never saved. Comparing with oldPremium limits saving to once per
            // distinct amount across repeated calls for this page.
            if (premium != "0" && premium != oldPremium)
            {
                oldPremium = premium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = browser.SpanByIdGetText("lblPolicyID");
                PQ.PremiumText = premium;

                if (handsFree)
                {
                    CreateQuote();
                    // Unattended runs close the site right after saving; attended runs leave it
                    // open for the agent.
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);
                }
            }
            CF.WaitUsingTicks(1);

            // The loop exits when the premium span disappears, on skip or cancel, or when a new
            // non-zero amount shows. That last exit returns to the caller, which calls this method
            // again to save the new amount.
            while (browser.SpanByIdExists("lblTotalPrem") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The no-logging read keeps the per-tick polling out of the log.
                string check = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetTextNoLogging("lblTotalPrem"));
                if (check != oldPremium && check != "0")
                    break;
            }
            return "";
        }
    }
}
