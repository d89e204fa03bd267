/*
 * Fills a web quoting site's eligibility page from the applicant record `ho` and this object's own
 * fields, then reads the premium the site returns and records it. `Eligibility` fills fields only
 * on its first call, guarded by `EligibilityVisited`, and stops with "Closed Unexpectedly" as soon
 * as any setter reports "NoPage". Each call then moves to the rating link and back, and hands off
 * to `GetPremium`. `GetPremium` compares the cleaned `theQuote` with the last recorded premium
 * `wo`. It then records a quote through `UpdatePQ` and `CreateQuote`, or records a zero quote with
 * a reason taken from the page's error text. `GetCurrentCoverages` copies the site's coverage
 * controls into `PQ`, and `UpdatePQ` fills only the `PQ` slots still blank or "0", so values read
 * from the page take precedence.
 */
using System;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : Automation.WebSitePropertyCarrier, IDisposable
    {
        //-----------------------------------------------------------------------------------------------------------------
        string Eligibility()
        {
            // The status box is updated on every call, including later calls that skip the
            // field-filling block below.
            _ = infoBox.Update(browser.SafehWnd(), "Eligibility Page", LogFileName);

            // Only the first call fills fields; every later call skips straight to the page
            // refresh and premium read at the end. Values changed in `ho` after the first pass are
            // therefore not re-entered here.
            if (!EligibilityVisited)
            {
                EligibilityVisited = true;

                // Each field is written only when the control exists, and here only when a date is
                // supplied. A "NoPage" result from any setter ends the method immediately, so
                // every field after it stays untouched.
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate) && browser.TextBoxByIdExists("q2iForm:eligibility_application-content_strDatePurchasedInputDate"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Date Purchased or Leased", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_strDatePurchasedInputDate", ho.PurchaseDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("q2iForm:eligibility_application-content_lngPurchasePrice"))
                {
                    // The current box value is read first so the price is typed only when it
                    // differs. This avoids re-firing the extra "Change" and "KeyPress" options and
                    // the `SpinnerWait(2)` pause when nothing would change.
                    if (ho.PurchasePrice != browser.TextBoxByIdGetValue("q2iForm:eligibility_application-content_lngPurchasePrice"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_lngPurchasePrice", ho.PurchasePrice, "Highlight", "NoRegEx", "Change", "KeyPress") == "NoPage") return "Closed Unexpectedly";
                        // Waits after a real change before the next control is touched.
                        SpinnerWait(2);
                    }
                }
                if (browser.TextBoxByIdExists("q2iForm:eligibility_application-content_lngMarketValue"))
                {
                    // Same compare-then-set pattern as the purchase price, but the value comes
                    // from this object's `marketValue` field rather than from `ho`.
                    if (this.marketValue != browser.TextBoxByIdGetValue("q2iForm:eligibility_application-content_lngMarketValue"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_lngMarketValue", this.marketValue, "Highlight", "NoRegEx", "Change", "KeyPress") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }

                // Existence is checked before the blank test here; both conditions must hold, so a
                // blank `heatSource` leaves the site's current selection in place.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strHeatTypePrimary") && !string.IsNullOrWhiteSpace(heatSource))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strHeatTypePrimary", this.heatSource, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                
                // Independent of the primary heat source: the secondary value is set even if the
                // primary was skipped.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strHeatTypeSecondary") && !string.IsNullOrWhiteSpace(secondaryHeatSource))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strHeatTypeSecondary", this.secondaryHeatSource, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // No blank check on `anyUpdates`; whenever the list exists, its current value is
                // passed to the setter as is.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_elAnyUpdatesCombo"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Any Updates", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_elAnyUpdatesCombo", this.anyUpdates, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // The three update-year boxes are handled separately, so any mix of supplied years
                // is written and blank ones are skipped.
                if (!string.IsNullOrWhiteSpace(electricalYear) && browser.TextBoxByIdExists("q2iForm:eligibility_application-content_strRenoTypeWiring"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Electric Wiring Update year", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_strRenoTypeWiring", electricalYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(plumbingYear) && browser.TextBoxByIdExists("q2iForm:eligibility_application-content_intRenoYearPlumbing"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update year", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_intRenoYearPlumbing", plumbingYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(heatingYear) && browser.TextBoxByIdExists("q2iForm:eligibility_application-content_elHeatVal"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Heating Update year", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_elHeatVal", heatingYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // Like `anyUpdates`, `foundation` is passed without a blank check whenever the
                // list exists.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strFoundationType"))
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strFoundationType", this.foundation, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                
                // Prior carrier details are entered only when a carrier is given and the purchase
                // is not marked exactly "Yes" as new. This box is written without an existence
                // check, so the setter's "NoPage" result is the only stop.
                if (ho.CurrentCarrier != "" && ho.NewPurchase != "Yes")
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Prior carrier", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_strPriorCarrier", ho.CurrentCarrier, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    // Nested under the carrier condition, so a policy number is never written
                    // without a carrier.
                    if (ho.CurrentPolicyNumber != "")
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_strPriorPolicy", ho.CurrentPolicyNumber, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Unlike the carrier name, the expiration date is written whenever it is non-null,
                // regardless of `NewPurchase`.
                if (ho.PropertyCurrentPolicyExpDate != null)
                {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Prior carrier Expiraton Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_application-content_strPriorDateExpireInputDate", ho.PropertyCurrentPolicyExpDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // From here on, each yes/no question follows one pattern. The current selection is
                // read, and the desired value is set with the "Change" option only when the two
                // differ. If the list is absent, the question is skipped silently.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strBusinessConducted"))
                {
                    if (this.businessOnPremises != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strBusinessConducted"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Business on premises", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strBusinessConducted", this.businessOnPremises, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Residence employees: same read-compare-set pattern, driven by the `employees`
                // field.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_hasResidenceEmployees"))
                {
                    if (this.employees != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_hasResidenceEmployees"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Residence Employees", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_hasResidenceEmployees", this.employees, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Declined, cancelled or non-renewed coverage: set only when `declinedCoverage`
                // differs from the page's selection.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strCoverageDeclined"))
                {
                    if (this.declinedCoverage != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strCoverageDeclined"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Coverage Declined, Cancelled or non-renewed", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strCoverageDeclined", this.declinedCoverage, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // The foreclosure list is driven by the `bankruptcy` field.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strForeclosure"))
                {
                    if (this.bankruptcy != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strForeclosure"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Foreclosure, repossession or bankruptcy", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strForeclosure", this.bankruptcy, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Acreage question, set from `moreThan5Acres` only when it differs.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strFiveAcres"))
                {
                    if (this.moreThan5Acres != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strFiveAcres"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Property on more than 5 Acres", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strFiveAcres", this.moreThan5Acres, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Animals or exotic pets, set from `exoticAnimals`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_hasAnimalsOrExoticPets"))
                {
                    if (this.exoticAnimals != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_hasAnimalsOrExoticPets"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Animal or exotic pets", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_hasAnimalsOrExoticPets", this.exoticAnimals, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Code violations, set from `codeViolations`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strFireCodeViolations"))
                {
                    if (this.codeViolations != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strFireCodeViolations"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Uncorrected fire or building code violations", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strFireCodeViolations", this.codeViolations, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Construction or renovation in progress, set from `underConstruction`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strRenoOnGoing"))
                {
                    if (this.underConstruction != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strRenoOnGoing"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Under Construction or Renovation", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strRenoOnGoing", this.underConstruction, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // House for sale, set from `forSale`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strForSale"))
                {
                    if (this.forSale != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strForSale"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting House for Sale", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strForSale", this.forSale, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Nearby commercial property, set from `nearCommercial`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strNearbyCommercial"))
                {
                    if (this.nearCommercial != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strNearbyCommercial"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Near Commercial or non-residential property", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strNearbyCommercial", this.nearCommercial, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Trampoline, set from `trampoline`.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strTrampoline"))
                {
                    if (this.trampoline != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strTrampoline"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strTrampoline", this.trampoline, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Last eligibility question; after it, control leaves the first-visit block.
                if (browser.SelectListByIdExists("q2iForm:eligibility_application-content_strConverted"))
                {
                    if (this.converted != browser.SelectListByIdGetSelection("q2iForm:eligibility_application-content_strConverted"))
                    {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Structure converted to private residence", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_application-content_strConverted", this.converted, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            // Runs on every call. Leaving for the rating link and coming back to eligibility makes
            // the site recompute, and `GetPremium` then works from `theQuote`.
            _ = infoBox.Update(browser.SafehWnd(), "Refreshing Page to update policy eligibility", LogFileName);
            // "RealClick" is passed to both navigation clicks; the return values are not checked.
            browser.LinkByIdClick("q2iForm:goToRaitingWLM", "Highlight", "RealClick");
            // Pause between the two navigation clicks.
            CF.WaitUsingTicks(3);
            browser.LinkByIdClick("q2iForm:goToEligibilityApplication", "Highlight", "RealClick");
            // `GetPremium` may close the browser, return early to cycle packages, or wait for the
            // user, depending on the premium and `handsFree`.
            GetPremium();

            // Polls once per tick while the eligibility page's prior-carrier box is still present.
            // The loop stops when the box is gone, after 60 by `CF.ElapsedTime`, or when the
            // global cancel or next-site flag is set.
            DateTime now = DateTime.Now;
            while (browser.TextBoxByIdExists("q2iForm:eligibility_application-content_strPriorCarrier") && CF.ElapsedTime(now) < 60 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    // `newQuote` is cleared on every pass; any exception from the assignment is
                    // swallowed so the wait keeps going.
                    this.newQuote = string.Empty;
                }
                catch { }
            }
            // An empty string is returned whether the wait ended normally or timed out; only a
            // "NoPage" setter result above yields "Closed Unexpectedly".
            return "";
        }

        //---------------------------------------------------------------------------------------------------------------------
        void GetPremium()
        {
            _ = infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);

            // `theQuote` is overwritten with its cleaned form, so a later call compares the
            // cleaned value against `wo`.
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
            CF.WaitUsingTicks(3);

            // Three outcomes. A new non-zero figure different from `wo` is recorded. Exactly "0"
            // goes to the error branch. A figure equal to `wo` does nothing; for example, if `wo`
            // is "1234.00" and the same premium comes back, no second quote is created.
            if (theQuote != "0" && theQuote != wo)
            {
                // `wo` remembers the last recorded premium; this is what stops repeated calls from
                // recording duplicates.
                wo = theQuote;

                // `PQ` is filled before the premium text is attached, so `CreateQuote` sees the
                // coverages together with the premium.
                UpdatePQ();

                PQ.PremiumText = wo;

                // The note is added only when the site's result has wind excluded but the
                // applicant did not ask for that. The `Contains` check keeps it from being
                // appended twice across package passes.
                if (PQ.HurricaneDeductible == "Excluded" && ho.HurricaneDeductible != "Excluded" && !addDesc.Contains("Wind Excluded by carrier"))
                    addDesc += " Wind Excluded by carrier.";

                if (handsFree)
                {
                    // The quote is created before `addDesc` changes below, so each package
                    // description applies to the next quote rather than this one.
                    CreateQuote();

                    // Package cycling spans several calls. Call 1 records the base quote and sets
                    // the first package. A later call with a new premium records it with the first
                    // package's description and moves to the second. The call after that records
                    // the second and falls through to close the application.
                    if (runWithPackage)
                    {
                        // `baseDesc` captures the first `addDesc` once, so each package
                        // description is built from it instead of stacking on the previous package
                        // text.
                        if (string.IsNullOrWhiteSpace(baseDesc))
                            baseDesc = addDesc;
                        if (string.IsNullOrWhiteSpace(package) || package == "")
                        {
                            package = "Acorn";
                            addDesc = baseDesc + " Quote Includes Acorn Package.";
                            // Clicking the coverage label and returning leaves the browser open so
                            // the site can reprice with the selected package.
                            browser.ElementByIdClick("q2iForm:coverage_lbl", "NoRegEx", "Highlight");
                            SpinnerWait(2);
                            return;
                        }
                        if (package == "Acorn")
                        {
                            package = "Canopy";
                            addDesc = baseDesc + " Quote Includes Canopy Package.";
                            browser.ElementByIdClick("q2iForm:coverage_lbl", "NoRegEx", "Highlight");
                            SpinnerWait(2);
                            return;
                        }
                    }

                    // Once no more package passes apply, the application is closed and saved, and
                    // the browser is closed only if it still exists.
                    _ = browser.SpanByTextClick("Close Application");
                    _ = browser.LinkByIdClick("q2iForm:saveAndCloseButton");

                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    // In manual mode the user edits the description and adds the entry; the final
                    // message tells them how to close the site so quoting can move on.
                    _ = infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    _ = infoBox.Update(browser.SafehWnd(), "Click Actions, Close Application, Save and Close to close site and continue with next quote", LogFileName, true);
                }
            }
            else if (theQuote == "0")
            {
                // On a zero premium, the error table is searched in the order below. The first
                // matching text picks the reason, and both HO3 wordings map to the same message.
                string carrierHomeError = string.Empty;

                if (browser.TableCellByTextExists("At this time we do not have capacity to write HO3 policies in this area.") ||
                    browser.TableCellByTextExists("At this time we do not have capacity to write HO3 policies in this area. Thank you for your request.-P01")
                    )
                { carrierHomeError = "At this time we do not have capacity to write HO3 policies in this area."; }
                else if (browser.TableCellByTextExists("At this time we do not have capacity to write DP3 policies in this area. Thank you for your request.-S01."))
                { carrierHomeError = "At this time we do not have capacity to write DP3 policies in this area."; }
                else if (browser.TableCellByTextExists("There is capacity in this zip code; however, this risk does not meet current portfolio eligibility. Thank you for your request.-P02"))
                { carrierHomeError = "Risk does not meet portfolio eligibility"; }
                else if (browser.TableCellByTextExists("Capacity cannot be locked as allowed coverage limits have been exceeded. Verify limits and contact underwriting to confirm if capacity available. -CO1"))
                { carrierHomeError = "Maximum coverage limit exceeded. Risk ineligible with current coverage."; }
                else if (browser.TableCellByTextExists("Please note the risk is not located in the Windpool and therefore not eligible for wind-only coverage."))
                { carrierHomeError = "Property is not located in the Windpool and is not eligible for wind-only coverage."; }
                else if (browser.TableCellByTextExists("At this time we do not have capacity to write HW2 policies in this area. Thank you for your request.-T02"))
                { carrierHomeError = "At this time we do not have capacity to write HO-3 wind-only in this area."; }
                else
                { carrierHomeError = "Validation Errors.  Unable to quote at this time"; }

                // `theMessage` stays empty and is passed as such to `CreateZeroQuote`.
                string theMessage = string.Empty;

                if (handsFree)
                {
                    // The result is derived from the chosen reason. Messages containing lowercase
                    // "capacity" (the HO3, DP3 and HO-3 wind-only ones) give "No Capacity". The
                    // portfolio, coverage-limit, Windpool and fallback messages give "Validation
                    // Error".
                    CreateZeroQuote(carrierHomeError, theMessage, "");
				    if (carrierHomeError.Contains("capacity"))
                        this.result = "No Capacity";
                    else
                        this.result = "Validation Error";

                    // Closes the application and the browser without the `Exists` check used on
                    // the success path, then clears the status box.
                    _ = browser.SpanByTextClick("Close Application");
                    _ = browser.LinkByIdClick("q2iForm:saveAndCloseButton");
                    browser.Close();
                    _ = infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // Manual mode records the same zero quote, then waits with no time limit while
                    // the eligibility page is present. It stops only when the user leaves the page
                    // or a global flag is set.
                    CreateZeroQuote(carrierHomeError, theMessage, "");
                    _ = infoBox.Update(browser.SafehWnd(), "Fix Errors or Close Southern Oak site to continue with next quote", LogFileName, true);

                    while (browser.TextBoxByIdExists("q2iForm:eligibility_application-content_strPriorCarrier") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                        newQuote = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Treats null, whitespace, "0" and the "NoPage" and "Failed" results from browser reads as
        /// unusable. For example, "Failed" gives false and "500" gives true. The comparisons are
        /// exact and case-sensitive.
        /// </summary>
        bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrWhiteSpace(test))
                if (test != "0" && test != "NoPage" && test != "Failed")
                    return true;

            return false;
        }
        /// <summary>
        /// Fills only the `PQ` slots that are blank or "0", so anything `GetCurrentCoverages`
        /// already read from the page is kept. "Excluded" deductibles in `ho` override any value,
        /// and replacement cost is always synced to `ho`. It always returns true, and `GetPremium`
        /// ignores the result.
        /// </summary>
        bool UpdatePQ()
        {
            if (string.IsNullOrWhiteSpace(PQ.CoverageA) || PQ.CoverageA == "0") PQ.CoverageA = CF.GetNumbersOnly(this.coverageA);
            if (string.IsNullOrWhiteSpace(PQ.CoverageB) || PQ.CoverageB == "0")
            {
                // HO-4 form types get "0" for Coverage B instead of `ho`'s value.
                if (!ho.FormType.Contains("HO-4")) PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB);
                else PQ.CoverageB = "0";
            }
            if (string.IsNullOrWhiteSpace(PQ.CoverageC) || PQ.CoverageC == "0") PQ.CoverageC = CF.GetNumbersOnly(this.coverageC);
            if (string.IsNullOrWhiteSpace(PQ.CoverageD) || PQ.CoverageD == "0") PQ.CoverageD = CF.GetNumbersOnly(ho.CoverageD);
            if (string.IsNullOrWhiteSpace(PQ.CoverageE) || PQ.CoverageE == "0") PQ.CoverageE = CF.GetNumbersOnly(this.coverageE);
            if (string.IsNullOrWhiteSpace(PQ.CoverageF) || PQ.CoverageF == "0") PQ.CoverageF = CF.GetNumbersOnly(this.coverageF);

            // An "Excluded" all-other-perils deductible replaces whatever `PQ` held, even a value
            // read from the page.
            if (ho.AllOtherPerilsDeductible == "Excluded") PQ.AllOtherPerils = "Excluded";
            else
                if (string.IsNullOrWhiteSpace(PQ.AllOtherPerils) || PQ.AllOtherPerils == "0") PQ.AllOtherPerils = CF.GetNumbersOnly(this.AOPDeductible);

            if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";
            else
                if (string.IsNullOrWhiteSpace(PQ.HurricaneDeductible) || PQ.HurricaneDeductible == "0") PQ.HurricaneDeductible = CF.GetNumbersOnly(this.hurricaneDeductible);
            // Unlike the coverages, the ordinance value is replaced only when blank, not when it
            // is "0", and is stored without digit stripping.
            if (string.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance)) PQ.AdditionalLawOrdinance = this.ordinanceOrLaw;
            if (PQ.OptionalPersonalPropertyReplacementCost != ho.OptionalPersonalPropertyReplacementCost) PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            // Both deductibles pass through `DeductibleFormatter` on every call, including
            // "Excluded" values and ones already formatted by an earlier call.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            return true;
        }
        protected override void GetCurrentCoverages()
        {
            // Any exception from a read abandons the remaining reads silently, leaving `PQ` partly
            // updated.
            try
            {
                // Get Liability and Other Structures info
                if (!ho.FormType.Contains("DP"))
                {
                    // Every read goes through `CheckGoodValue`, so a missing or failed control
                    // leaves the existing `PQ` value in place.
                    string test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageC");
                    if (CheckGoodValue(test))
                        PQ.CoverageC = CF.GetNumbersOnly(test);

                    // Two possible liability controls are tried in order. When neither exists,
                    // `test` becomes null, `CheckGoodValue` rejects it, and Coverage E is left
                    // unchanged.
                    if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEHO"))
                        test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_coverageEHO");
                    else if (browser.SelectListByIdExists("q2iForm:covPerLiabACombo"))
                        test = browser.SelectListByIdGetSelection("q2iForm:covPerLiabACombo");
                    else
                        test = null;
                    if (CheckGoodValue(test))
                        PQ.CoverageE = CF.GetNumbersOnly(test);

                    if (browser.SelectListByIdExists("q2iForm:covMedPaymentsCombo"))
                    {
                        test = browser.SelectListByIdGetSelection("q2iForm:covMedPaymentsCombo");
                        if (CheckGoodValue(test))
                            PQ.CoverageF = CF.GetNumbersOnly(test);
                    }

                    // An applicant-excluded deductible takes precedence over anything on the page.
                    if (ho.AllOtherPerilsDeductible == "Excluded")
                    {
                        PQ.AllOtherPerils = "Excluded";
                    }
                    else
                    {
                        // The AOP deductible may sit on the general tab or the coverage tab; the
                        // general tab is checked first.
                        if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strDedAOP"))
                            test = browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strDedAOP");
                        else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedAOP"))
                            test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strDedAOP");
                        else
                            test = null;
                        if (CheckGoodValue(test))
                            PQ.AllOtherPerils = CF.GetNumbersOnly(test);
                    }

                    if (ho.HurricaneDeductible == "Excluded")
                    {
                        PQ.HurricaneDeductible = "Excluded";
                    }
                    else
                    {
                        if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedHurricane"))
                            test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strDedHurricane");
                        else
                            test = null;
                        // The hurricane deductible is stored as read, not reduced to digits as AOP
                        // is; `UpdatePQ` formats it later.
                        if (CheckGoodValue(test))
                            PQ.HurricaneDeductible = test;
                    }

                    // The ordinance selection is stored as read, without digit stripping.
                    if (browser.SelectListByIdExists("q2iForm:covOrdOrLawCombo"))
                        test = browser.SelectListByIdGetSelection("q2iForm:covOrdOrLawCombo");
                    else
                        test = null;
                    if (CheckGoodValue(test))
                        PQ.AdditionalLawOrdinance = test;

                    // Two possible replacement-cost controls are tried in order; null when neither
                    // exists.
                    if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strendHO0490"))
                        test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strendHO0490");
                    else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_lngReplacementCost"))
                        test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_lngReplacementCost");
                    else
                        test = null;
                    // Only an exact "Yes" gives true, so any other usable value such as "No" gives
                    // false. An unusable value leaves the flag unchanged.
                    if (CheckGoodValue(test))
                        PQ.OptionalPersonalPropertyReplacementCost = test == "Yes";
                }
                else
                {
                    // DP forms use different control ids. The liability, AOP and hurricane lists
                    // here are read without existence checks, and only `CheckGoodValue` stands
                    // between the read's result and `PQ`.
                    string test = browser.TextBoxByIdGetValue("q2iForm:covPerPropCVal");
                    if (CheckGoodValue(test))
                        PQ.CoverageC = CF.GetNumbersOnly(test);

                    // Liability is read into Coverage E as digits only.
                    test = browser.SelectListByIdGetSelection("q2iForm:genPersLiabilityCombo");
                    if (CheckGoodValue(test))
                        PQ.CoverageE = CF.GetNumbersOnly(test);

                    // Medical payments are read only when that list exists.
                    if (browser.SelectListByIdExists("q2iForm:genMedPaymentsCombo"))
                    {
                        test = browser.SelectListByIdGetSelection("q2iForm:genMedPaymentsCombo");
                        if (CheckGoodValue(test))
                            PQ.CoverageF = CF.GetNumbersOnly(test);
                    }

                    // As in the non-DP branch, an applicant-excluded AOP deductible wins over the
                    // page.
                    if (ho.AllOtherPerilsDeductible == "Excluded")
                    {
                        PQ.AllOtherPerils = "Excluded";
                    }
                    else
                    {
                        test = browser.SelectListByIdGetSelection("q2iForm:covAOPCombo");
                        if (CheckGoodValue(test))
                            PQ.AllOtherPerils = CF.GetNumbersOnly(test);
                    }

                    // The hurricane deductible is again stored raw for later formatting.
                    if (ho.HurricaneDeductible == "Excluded")
                    {
                        PQ.HurricaneDeductible = "Excluded";
                    }
                    else
                    {
                        test = browser.SelectListByIdGetSelection("q2iForm:covHurrDedCombo");
                        if (CheckGoodValue(test))
                            PQ.HurricaneDeductible = test;
                    }
                }

                // Coverage - Dwelling
                string testString = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageA");
                // Dwelling, other structures and loss of use are read for both form types, using
                // the same ids.
                if (CheckGoodValue(testString))
                    PQ.CoverageA = CF.GetNumbersOnly(testString);

                // Coverage - Other Structures
                testString = browser.TextBoxByIdGetValue("q2iForm:covOtherStructsBVal");
                // Coverage B is written only when the read value passes `CheckGoodValue`.
                if (CheckGoodValue(testString))
                    PQ.CoverageB = CF.GetNumbersOnly(testString);

                // Coverage - Lost Rent/Use
                testString = browser.TextBoxByIdGetValue("q2iForm:covLossOfUseDVal");
                // Coverage D follows the same digits-only pattern.
                if (CheckGoodValue(testString))
                    PQ.CoverageD = CF.GetNumbersOnly(testString);
            }
            catch { }
            // Sits outside the try block, so the wind mitigation flag is copied from `ho` even
            // when a read above threw.
            PQ.HaveWindMit = ho.HaveWindMitForm;
        }
    }
}
