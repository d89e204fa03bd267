/*
 * Drives a browser quoting session through a carrier's coverage, premium and dashboard pages. It
 * fills coverage select lists from policy and per-vehicle data, reads the displayed premium, and
 * records it as a quote. CoveragePage fills the lists once, guarded by CoveragePageVisited, and
 * then always hands off to PremiumPage. PremiumPage and AdvisorProPremiumPage save a quote only
 * when the premium is nonzero and differs from the shared Premium field; they finish either
 * automatically (handsFree) or by prompting the user, then poll until the premium changes, the
 * page goes away, or quoting is stopped. AdvisorProDashboard picks state, product and effective
 * date once, then waits for the product page to be left.
 */
using System;
using System.Linq;
using OpenQA.Selenium;


namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any select helper reports "NoPage". Otherwise
        /// it returns "" after PremiumPage has run, which happens on every call, including later
        /// calls that skip the coverage fill.
        /// </summary>
        private string CoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            // The flag is set before filling, so a later call leaves whatever is selected on the
            // page untouched and goes straight to reading the premium.
            if (!CoveragePageVisited)
            {
                CoveragePageVisited = true;

                // Index i is inserted into coveredVehicles[i] in every field name, so autosList
                // must be in the same order as the vehicles on the site.
                for (int i = 0; i < autosList.Count; i++)
                {
                    // An exception in one vehicle's block is swallowed and the loop moves on to
                    // the next vehicle. Settings already applied to that vehicle stay in place.
                    try
                    {
                        // Each coverage is set only if its select list exists, so coverages the
                        // site does not show are skipped silently. Bodily injury and property
                        // damage take the same values on every vehicle.
                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(AA).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(AA).selectedId_selector", bodilyInjury, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(BB).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(BB).selectedId_selector", propertyDamage, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }

                        // Uninsured motorist and medical payments are written only to vehicle 0's
                        // lists; later vehicles skip this block.
                        if (i == 0)
                        {
                            // In TX, uninsuredMotorist goes to the SS list. Other states use ST
                            // when StackedCoverage is true and SV otherwise, with the same value
                            // in both cases.
                            if (autoPolicy.GarageState == "TX")
                            {
                                if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(SS).selectedId_selector"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured / Underinsured Motorist", LogFileName);
                                    if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(SS).selectedId_selector", uninsuredMotorist, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                                }
                            }
                            else
                            {
                                if (autoPolicy.StackedCoverage)
                                {
                                    if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(ST).selectedId_selector"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Stacked", LogFileName);
                                        if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(ST).selectedId_selector", uninsuredMotorist, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                                    }
                                }
                                else
                                {
                                    if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(SV).selectedId_selector"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Non-Stacked", LogFileName);
                                        if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(SV).selectedId_selector", uninsuredMotorist, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                                    }
                                }
                            }

                            if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(CC).selectedId_selector"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                                if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(CC).selectedId_selector", medicalPayments, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                            }
                        }

                        // Collision, comprehensive, towing and rental values come from each
                        // vehicle's own entry in autosList[i]. Each value is converted by its Get*
                        // helper before it is selected.
                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(DD).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Collision Deductible", LogFileName);

                            var Collision = GetCollision(autosList[i].Collision);

                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(DD).selectedId_selector", Collision, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(HH).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Deductible", LogFileName);

                            var Comprehensive = GetComprehensive(autosList[i].Comprehensive);

                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(HH).selectedId_selector", Comprehensive, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(JJ).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName);

                            var Towing = GetTowing(autosList[i].Towing);

                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(JJ).selectedId_selector", Towing, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(UU).selectedId_selector"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);

                            var Rental = GetRental(autosList[i].Rental);

                            if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(UU).selectedId_selector", Rental, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                        }     
                                                
                        // PIP is also set only on vehicle 0. The status message appears even when
                        // neither PIP list is present.
                        if (i == 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                            // TX sets the VA list whatever pip holds. Other states use VA1 and
                            // skip it when pip is null, empty or whitespace.
                            if (autoPolicy.GarageState == "TX")
                            {
                                if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(VA).selectedId_selector"))
                                {
                                    if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(VA).selectedId_selector", pip, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                                }
                            }
                            else
                            {
                                if (browser.SelectListByNameExists($"autoCoverage.coveredVehicles[{i}].coverageItems(VA1).selectedId_selector") && !string.IsNullOrWhiteSpace(pip))
                                {
                                    if (browser.SelectListByNameSetByValue($"autoCoverage.coveredVehicles[{i}].coverageItems(VA1).selectedId_selector", pip, "NoRegEx", "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                                }
                            }
                        }
                    }
                    catch { /* intentionally ignored */ }
                }
            }

            PremiumPage();
            return "";
        }

        /// <summary>
        /// Always returns "". A closed window is not reported here, unlike in CoveragePage.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // The total is reduced to digits and decimal points, and every later check compares
            // these strings rather than numbers.
            var CurrentPremium = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("div:policyPremiumTotal"));

            // The term is fixed at six months for every quote saved here.
            var Term = "6";

            // A value of "0" means no premium is shown yet. A value equal to Premium means the
            // amount was already handled, so revisiting with an unchanged total saves nothing.
            // Premium is updated before the quote is created so the polling below compares against
            // the new amount.
            if (CurrentPremium != "0" && CurrentPremium != Premium)
            {
                Premium = CurrentPremium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The policy id is the text of the span with id cntrlNum.
                AQ.PolicyId = browser.SpanByIdGetText("cntrlNum");
                AQ.Term = Term; //Use Nbr of months only
                AQ.PremiumText = Premium;

                // In handsFree mode the quote is created first, then Save and the second "OK"
                // button (index 1) are clicked with a tick's wait after each. The window is
                // force-closed if it still exists. Otherwise the user is prompted to finish and
                // close the site.
                if (handsFree)
                {
                    CreateQuote();
                    browser.ButtonByIdClick("Save");
                    CF.WaitUsingTicks(1);
                    browser.ButtonByValueAndByIndexClick("OK", 1);
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.ForceClose();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);
                }
            }

            // Waits one tick at a time while the premium div exists and neither NextSite nor
            // CancelQuoting is set. It breaks when a new nonzero total appears. Premium still
            // holds the old amount at that point, so a later call sees the change and saves again.
            while (browser.DivByIdExists("div:policyPremium", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                var TestPremium = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("div:policyPremiumTotal"));

                if (TestPremium != Premium && TestPremium != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Same flow as PremiumPage, except the premium comes from AdvisorProGetPemiumAmount and
        /// the policy id from GetPolicyId.
        /// </summary>
        private string AdvisorProPremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            var CurrentPremiumText = AdvisorProGetPemiumAmount();

            var Term = "6";

            if (CurrentPremiumText != "0" && CurrentPremiumText != Premium)
            {
                Premium = CurrentPremiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                AQ.PolicyId = GetPolicyId();
                AQ.Term = Term; //Use Nbr of months only
                AQ.PremiumText = Premium;

                // The handsFree sequence runs in this order: Save, a three-tick wait, Done, Close,
                // Save & Close, a two-tick wait, up to 10 for page completion, then force close.
                // If any click returns "NoPage", the method returns "" after CreateQuote has
                // already run.
                if (handsFree)
                {
                    CreateQuote();
                    if (browser.DivByTextClick("Save", "Highlight", "UseRegEx") == "NoPage") return "";
                    CF.WaitUsingTicks(3);                    
                    if (browser.ButtonByTextClick("Done", "Highlight", "UseRegEx") == "NoPage") return "";
                    if (browser.DivByTextClick("Close", "Highlight", "UseRegEx") == "NoPage") return "";
                    if (browser.ButtonByTextClick("Save & Close", "Highlight", "UseRegEx") == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                    browser.ForceClose();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);
                }
            }

            // The first vehicle's AA select list, found by id, is used as the sign that the
            // premium page is still showing. Polling stops under the same conditions as in
            // PremiumPage.
            while (browser.SelectListByIdExists("UserSelection.QuoteVehicles[0].coverages.AA") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                var TestPremiumText = AdvisorProGetPemiumAmount();

                if (TestPremiumText != Premium && TestPremiumText != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the digits of the first span whose data-uid contains "controlNumber". If no span
        /// matches, if the browser is neither AutomateChrome nor AutomateEdge, or if an exception
        /// occurs, it returns "".
        /// </summary>
        private string GetPolicyId()
        {
            var PID = "";
            try
            {
                // The `as` cast gives null for any other browser type, which sends control to the
                // Edge branch.
                var IE = browser as CyviRix.Automation.AutomateChrome;

                if (IE != null)
                {
                    var Elements = IE.FindElementsByXPath("//span[contains(@data-uid,\"controlNumber\")]");
                    // Only the first match is used when several spans match, and all non-digit
                    // characters are removed from its text.
                    if (Elements.Count > 0) PID = CF.GetNumbersOnly(Elements[0].Text);
                }
                else
                {
                    var Edge = browser as CyviRix.Automation.AutomateEdge;

                    if (Edge != null)
                    {
                        var Elements = Edge.FindElementsByXPath("//span[contains(@data-uid,\"controlNumber\")]");
                        if (Elements.Count > 0) PID = CF.GetNumbersOnly(Elements[0].Text);
                    }
                }
            }
            catch { /* intentionally ignored */ }

            return PID;
        }

        /// <summary>
        /// Returns "Closed Unexpectedly" when a set or click reports "NoPage". In every other path
        /// it returns "".
        /// </summary>
        private string AdvisorProDashboard()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);

            // State, product and effective date are entered only on the first visit. The Continue
            // handling below runs on every call.
            if (!AdvisorProDashboardVisited)
            {
                AdvisorProDashboardVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Add Additional Line", LogFileName);
                if (browser.SpanByIdClick("addProductSpan", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);

                // The state list is read one tick after clicking the add-product span, so the
                // select has to be populated by then.
                var StateList = browser.SelectListByIdGetAllSelectionsReturnList("SelectProduct.RatingState");

                // When the required state is not offered, a zero quote is recorded with an
                // explanatory message.
                if (!StateList.Contains(state))
                {
                    infoBox.Update(browser.SafehWnd(), $"{state} State not available.", LogFileName);
                    CreateZeroQuote($"{state} not available, verify logins have access.");
                    // In handsFree mode, valid is set to false, result explains the failure, and
                    // the browser is closed before returning "". The manual branch prompts the
                    // user to resolve the problem.
                    if (handsFree)
                    {
                        valid = false;
                        result = "Logins no access";
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), $"Resolve Error or close site to continue", LogFileName, true);
                        while (browser.SelectListByIdExists("SelectProduct.Product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                            return "";
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("SelectProduct.RatingState", state, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
                if (browser.SelectListByIdSetBySelection("SelectProduct.Product", "Auto", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is entered as digits only, so a slash-separated
                // month/day/four-digit-year date becomes eight digits.
                if (browser.TextBoxByIdSetValue("SelectProduct.EffectiveDate", CF.GetNumbersOnly(effectiveDate), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }

            // Continue is clicked automatically only in handsFree mode; otherwise the user is
            // asked to check the entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                browser.ButtonByIdClick("selectProductContinue");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }

            // Waits until the product select disappears or quoting is stopped or moved on, calling
            // CheckForError on each tick so error messages shown by the site are handled while
            // waiting.
            while (browser.SelectListByIdExists("SelectProduct.Product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
