/*
 * Automates a carrier's web quoting pages through the shared browser object. It fills per-vehicle
 * optional coverages, policy-level coverages, underwriting questions and the premium page, then
 * records the rated premium as a quote. UnderwritingCustom360Page hands off to
 * PremiumCustom360Page, which calls CoveragesPageCustom360 before re-rating, while
 * SetVehicleCoveragesCustom360 handles one vehicle's coverage form. The methods share class
 * fields: coverage choices, aqMessages (notes appended for the user), wo (the last premium saved),
 * UnderwritingPageVisited, and handsFree, which selects unattended runs over prompting the user.
 * Most steps stop and return "Closed Unexpectedly" or "NoPage" when a browser helper reports
 * "NoPage", and return an empty string on success.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using System.Windows.Forms;
using OpenQA.Selenium;
using System.Net.NetworkInformation;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Sets one vehicle's optional coverages in page order and clicks Save last. It returns an
        /// empty string on success, or "Closed Unexpectedly" or "NoPage" depending on which step
        /// failed, so callers must treat any non-empty result as failure. The element ids carry
        /// fixed suffixes from _0 to _10.
        /// </summary>
        string SetVehicleCoveragesCustom360(int i, Auto auto)
        {
            prefixId = string.Empty;

            int a = 0;
            a = i;
            i++;
            // Collision
            collision = GetCollision(auto.Collision);
            // Age rule: when the year difference computed for auto.Year exceeds 20 and the garage
            // state is not "AL", collision is forced to "No Coverage". For example, a difference
            // of 21 in "TX" drops collision, while the same vehicle in "AL" keeps the mapped
            // value.
            if (CF.GetYearsDifferenceFromYear(auto.Year.ToString()) > 20 && autoPolicy.GarageState != "AL")
            {
                collision = "No Coverage";
                // The note is added only when the customer actually asked for collision, so
                // vehicles that never had it produce no message.
                if (auto.Collision != "No Coverage")
                {
                    aqMessages += "Collision coverage is not available when vehicle is over 20 years old. Collision coverage is not included on quote.\r\n";
                }
            }
            // A blank mapped value leaves the dropdown untouched, and the existence check lets
            // pages without this field pass through without failing.
            if (!string.IsNullOrWhiteSpace(collision))
            {
                if (browser.SelectListByIdExists("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCOLL_0", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCOLL_0", collision, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            // Comprehensive applies the same over-20-years rule, checked separately so each
            // coverage gets its own note in aqMessages.
            comprehensive = GetComprehensive(auto.Comprehensive);
            if (CF.GetYearsDifferenceFromYear(auto.Year.ToString()) > 20 && autoPolicy.GarageState != "AL")
            {
                comprehensive = "No Coverage";
                if (auto.Comprehensive != "No Coverage")
                {
                    aqMessages += "Comprehensive coverage is not available when vehicle is over 20 years old. Comprehensive coverage is not included on quote.\r\n";
                }
            }
            if (!string.IsNullOrWhiteSpace(comprehensive))
            {
                if (browser.SelectListByIdExists("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCOMP_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCOMP_1", comprehensive, new string[] { "Highlight", "UseRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            // The ownership dropdown on the vehicle-info section is set only when the mapped
            // status differs from "Own", so "Own" keeps the page's current selection. A failure
            // here returns "NoPage", not "Closed Unexpectedly".
            string ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
            if (ownershipStatus != "Own")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleInfo_ddlOwnershipStatus", ownershipStatus, new string[] { "Highlight", "Change", "ForceChangeById" }) == "NoPage")
                {
                    return "NoPage";
                }
            }
            towing = GetTowing(auto.Towing);
            if (!string.IsNullOrWhiteSpace(towing))
            {
                if (browser.SelectListByIdExists("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovRoadside_3", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovRoadside_3", towing, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            // Customizing equipment and the following audio field are always set to "No Coverage",
            // with no existence check first. A page lacking either dropdown therefore depends on
            // how the helper reacts.
            infoBox.Update(browser.SafehWnd(), "Setting Customizing Equipment", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovCUST_4", "No Coverage", new string[] { "Highlight", "Change", "ForceChangeById" }) == "NoPage")
            {
                return "NoPage";
            }
            
            infoBox.Update(browser.SafehWnd(), "Setting custom Autdio System", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovAV_5", "No Coverage", new string[] { "Highlight", "Change", "ForceChangeById" }) == "NoPage")
            {
                return "NoPage";
            }
            // Rental is chosen by option value rather than visible text, so GetRental must yield
            // the dropdown's value attribute.
            rental = GetRental(auto.Rental);
            if (!string.IsNullOrWhiteSpace(rental))
            {
                if (browser.SelectListByIdExists("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovRENT_6", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Transportation Expense", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovRENT_6", rental, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Setting Ride Sharing", LogFileName, false);
            // Ride sharing is "Yes" when auto.RideShare is true and "No Coverage" otherwise.
            if (browser.SelectListByIdSetBySelection("MainContent_ucVehicleCoverages_rptOptionalCoverages_ddlCovRideSharing_10", (auto.RideShare) ? "Yes" : "No Coverage", new string[] { "Highlight", "Change", "ForceChangeById" }) == "NoPage")
            {
                return "NoPage";
            }
            // In attended mode the user is asked only while diminishingDed is still blank. Because
            // it is a class field, the first answer carries over to every later vehicle. In
            // hands-free mode whatever the field already holds is used.
            if (!handsFree && string.IsNullOrWhiteSpace(diminishingDed))
            {
                diminishingDed = CustomPromptBox("Please Select Diminishing Deductible", "Diminishing Deductible",
                    browser.SelectListByIdGetAllSelections2("ddlCovDimDed"), true, "DiminishingDed", "No Coverage");
            }
            infoBox.Update(browser.SafehWnd(), "Setting Diminishing Deductible", LogFileName, false);
            // This dropdown is addressed by its short id "ddlCovDimDed", without the MainContent
            // prefix the other fields use.
            if (browser.SelectListByIdSetBySelection("ddlCovDimDed", diminishingDed, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
            {
                return "Closed Unexpectedly";
            }
            infoBox.Update(browser.SafehWnd(), "Clicking Save", LogFileName, false);
            if (browser.ElementByIdClick("MainContent_btnSaveVehicleCov", new string[] { "Highlight" }) == "NoPage")
            {
                return "Closed Unexpectedly";
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets the policy-level coverages from values already held in class fields (bodilyInjury,
        /// propertyDamage, UMBIStacked or UMBINonStacked, UMPD, medicalPayments, PIPCoverage). Each
        /// field is set only if its dropdown exists, so fields a state does not show are skipped.
        /// PremiumCustom360Page calls this just before re-rating.
        /// </summary>
        string CoveragesPageCustom360()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_ddlAutoCoverageLevel"))
            {
                // Hands-free runs use "Custom360 Elite". Attended runs show every option read from
                // the dropdown and use the user's pick.
                string level = "Custom360 Elite";
                if (!handsFree)
                {
                    level = CustomPromptBox("Please Select Coverage Level", "Coverage Level",
                        browser.SelectListByIdGetAllSelections2("MainContent_ucAutoPolicy_ddlAutoCoverageLevel"), true, "CoverageLevel", "No Coverage");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage Level", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_ddlAutoCoverageLevel", level, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                // The wait sits between the coverage-level change and the core coverage dropdowns
                // set below.
                CF.WaitUsingTicks(1);
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovBI_1"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovBI_1", bodilyInjury, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovPD_2"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovPD_2", propertyDamage, new string[] { "Highlight", "ForceChangeById", "UseRegEx" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovUMUIMBI_3"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting UMBI", LogFileName, false);
                // autoPolicy.StackedCoverage picks between the stacked and non-stacked
                // uninsured-motorist bodily injury values for the same dropdown.
                if (autoPolicy.StackedCoverage)
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovUMUIMBI_3", UMBIStacked, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovUMUIMBI_3", UMBINonStacked, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovUMUIMPD_5"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                // Uninsured-motorist property damage is matched by option value with regex
                // enabled, so UMPD must match the value attribute rather than the visible text.
                if (browser.SelectListByIdSetByValue("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovUMUIMPD_5", UMPD, new string[] { "Highlight", "ForceChangeById", "UseRegEx" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovMED_6"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovMED_6", medicalPayments, new string[] { "Highlight", "ForceChangeById", "UseRegEx" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovPIPMedical_7"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucAutoPolicy_rptCoreCoverages_ddlCovPIPMedical_7", PIPCoverage, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            CF.WaitUsingTicks(1);
            return string.Empty;
        }

        /// <summary>
        /// Fills the underwriting questions at most once per run, guarded by
        /// UnderwritingPageVisited. It then either clicks Continue (hands-free) or asks the user to
        /// proceed, waits until the page moves on, and runs the premium page. The method returns an
        /// empty string after PremiumCustom360Page finishes.
        /// </summary>
        string UnderwritingCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);
            // The flag is set before any field is touched, so a second call skips straight to the
            // Continue and wait steps even if the first pass stopped partway.
            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;
                // When the error label reports that six months of continuous coverage can't be
                // confirmed, the prior-carrier fields are skipped. The other underwriting
                // questions below are still answered.
                if (!browser.SpanByIdGetText("ctl00_MainContent_lblError").Contains("We are unable to confirm that there has been 6 months of continuous coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Co.", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucPolicyCarrierInfo_ddlPriorInsCo", priorInsurance, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                    // Prior BI and the prior expiration date are filled only when a prior insurer
                    // other than "None" was chosen. A wait precedes them, after the carrier
                    // selection changes.
                    if (priorInsurance != "None")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Prior BI Coverage", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("MainContent_ucPolicyCarrierInfo_ddlPriorBICoverage", priorBI, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MainContent_ucPolicyCarrierInfo_txtPriorExpDate", autoPolicy.CurrentExpirationDate, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }
                // LabelByTextGetSelectListId turns a question label into its answer dropdown id,
                // or returns an empty string when none is found. The named insured type is
                // "Individual/Family" when driversList holds more than one driver and "Individual"
                // otherwise. For example, two drivers give "Individual/Family".
                string football = LabelByTextGetSelectListId("Named Insured Type", true);
                if (!string.IsNullOrWhiteSpace(football))
                {
                    string singular = (driversList.Count > 1) ? "Individual/Family" : "Individual";

                    infoBox.Update(browser.SafehWnd(), "Setting Residence Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(football, singular, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                // The returned id is checked with SelectListByIdExists, so an empty id from a
                // missing label simply skips the question. Each of these yes/no questions is
                // answered "No".
                football = LabelByTextGetSelectListId("Does Applicant/Co-Applicant/Spouse own a residential property", true);
                if (browser.SelectListByIdExists(football))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicles use to drive for a Transportation Network Company", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(football, "No", new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                football = LabelByTextGetSelectListId("Do any operators have a Company car?", true);
                if (browser.SelectListByIdExists(football))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicle available to a “regular operator” who has not been disclosed?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(football, "No", new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                football = LabelByTextGetSelectListId("Have you had any losses in the previous 5 years?", true);
                if (browser.SelectListByIdExists(football))
                {
                    // Only the first driver's violation list decides the losses answer, so
                    // driversList must hold at least one driver when this question is shown.
                    string lossesLastFiveYears = GetLossesInLast5Years(driversList[0].DriverViolationsList);
                    infoBox.Update(browser.SafehWnd(), "Setting Have all persons living in your household who are of eligible driving age or permit age been listed?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(football, lossesLastFiveYears, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                // Text-box questions are located through the label's "for" attribute rather than
                // by rewriting the label id, and they are skipped when no matching text box
                // exists.
                football = browser.LabelByTextGetFor("How many years has the insured had uninterrupted/continuous insurance?", new string[] { "UseRegEx" });
                if (browser.TextBoxByIdExists(football))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicle available to a “regular operator” who has not been disclosed?", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(football, autoPolicy.YearsContinuouslyInsured, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                football = browser.LabelByTextGetFor("Years with Prior Auto Carrier", new string[] { "UseRegEx" });
                if (browser.TextBoxByIdExists(football))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicle available to a “regular operator” who has not been disclosed?", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(football, autoPolicy.YearsWithCurrentCarrier, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }
            // Hands-free runs click Continue themselves. Attended runs post a message and leave
            // the click to the user.
            if (handsFree)
            {
                // Click Next
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ElementByIdClick("MainContent_btnContinue") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            else
                infoBox.Update(browser.SafehWnd(), "Coverages page complete. Verify entries and click Next", LogFileName, true);
            // The loop polls while the prior-insurance dropdown is still on screen, meaning the
            // page has not advanced yet. It checks for errors on each pass and ends early if
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
            while (browser.SelectListByIdExists("MainContent_ucPolicyCarrierInfo_ddlPriorInsCo", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }
            PremiumCustom360Page();
            return "";
        }
        /// <summary>
        /// Finds a label by its text and derives the answer dropdown id by replacing "lblQuestion"
        /// with "ddlAnswer". For example, a label id "x_lblQuestion_3" becomes "x_ddlAnswer_3".
        /// This works only when browser is an AutomateChrome; any other browser type, a label
        /// without an id, or any exception during the lookup yields an empty string.
        /// </summary>
        string LabelByTextGetSelectListId(string text, bool UseRegEx = false)
        {
            string id = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    IWebElement span = (UseRegEx) ? chrome.FindElementByText("label", text, new string[] { "UseRegEx" }) : chrome.FindElementByText("label", text);
                    id = span.GetAttribute("id");
                }
            }
            catch { }
            if (!string.IsNullOrWhiteSpace(id))
                id = id.Replace("lblQuestion", "ddlAnswer");
            return id;
        }
        /// <summary>
        /// Sets the policy term and pay plan, reapplies the policy coverages and clicks Re-Rate. If
        /// the 12-month rate comes back unrated, it retries once as 6 months. It then reads the
        /// premium, saves it as a quote when it is new and non-zero, and waits on the page. The
        /// return value is "Closed Unexpectedly" when a Re-Rate click reports "NoPage", and an
        /// empty string otherwise.
        /// </summary>
        string PremiumCustom360Page()
        {
            string theYear;
            string level;
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            if (browser.SelectListByIdExists("MainContent_ucPaymentMethod_ddlPayTerm"))
            {
                // Only an autoPolicy.CurrentPolicyTerm of exactly "6 Month" selects "6 Months".
                // Every other value, including blank, selects "1 Year".
                string termMonth = (autoPolicy.CurrentPolicyTerm == "6 Month") ? "6 Months" : "1 Year";
                infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucPaymentMethod_ddlPayTerm", termMonth, new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            if (browser.SelectListByIdExists("MainContent_ucPaymentMethod_ddlPayPlan"))
            {
                // The note is added whenever the pay-plan dropdown exists, even before the
                // selection below is known to succeed.
                aqMessages += "Pay Plan set to Pay in Full. Changing the Pay Plan will impact the premium.\r\n";
                infoBox.Update(browser.SafehWnd(), "Setting Pay Plan", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("MainContent_ucPaymentMethod_ddlPayPlan", "Pay in Full", new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            // Coverages are applied here so the re-rate below prices the chosen limits.
            CoveragesPageCustom360();
            // Click Re-Rate
            infoBox.Update(browser.SafehWnd(), "Clicked Re-Rate", LogFileName, false);
            if (browser.ElementByIdClick("MainContent_ucRater_btnRate", new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
            {
                return "Closed Unexpectedly";
            }
            else
            {
                CheckForErrors();
                // The fallback runs only when the page reports "Unrated" and the selected term
                // value is "12". It switches to 6 months, sets Pay in Full again, re-rates once,
                // and notes success only if the second rating is no longer unrated.
                if (browser.SpanByIdGetText("MainContent_ucRater_lblRateMessage").Contains("Unrated"))
                {
                    if (browser.SelectListByIdGetSelectionValue("MainContent_ucPaymentMethod_ddlPayTerm") == "12")
                    {
                        infoBox.Update(browser.SafehWnd(), "No Premium was available for a 12 month policy... checking for a 6 month policy", LogFileName, false);
                        aqMessages += "12 Month Policy was NOT available " + "\n\r";
                        browser.SelectListByIdSetBySelection("MainContent_ucPaymentMethod_ddlPayTerm", "6 Months", new string[] { "Highlight" });
                        browser.SelectListByIdSetBySelection("MainContent_ucPaymentMethod_ddlPayPlan", "Pay in Full", new string[] { "Highlight", "ForceChangeById" });
                        infoBox.Update(browser.SafehWnd(), "Clicked Re-Rate", LogFileName, false);
                        if (browser.ElementByIdClick("MainContent_ucRater_btnRate", new string[] { "Highlight", "ForceChangeById" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        CF.WaitUsingTicks(2);
                        if (!browser.SpanByIdGetText("MainContent_ucRater_lblRateMessage").Contains("Unrated"))
                        {
                            aqMessages += "A 6 Month Policy was the only available option with a Paid In Full Pay Plan " + "\n\r";
                        }
                    }
                }
                // The premium is read after any fallback and reduced to digits and decimal point,
                // so it can be compared as text with "0" and with wo.
                theQuote = browser.SpanByIdGetText("MainContent_ucPPASummary_lblDisplayVehiclePrem");
                theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
                // The term comes from the digits of the selected term text: "1 Year" gives "1",
                // which maps to "12", and "6 Months" gives "6", which maps to "6".
                theYear = (CF.GetNumbersOnly(browser.SelectListByIdGetSelection("MainContent_ucPaymentMethod_ddlPayTerm")) == "1") ? "12" : "6";
                level = browser.SpanByIdGetText("ucBeltBuckle_lblCoverageLevel");
                // Add Quote
                if (theQuote != "0" && theQuote != wo)
                {
                    // wo keeps the last saved premium text, so the same premium is not saved twice
                    // and a "0" (no rate) is never saved. For example, if wo is "812.40" and the
                    // page still shows 812.40, nothing is added.
                    wo = theQuote;
                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                    AQ.PolicyId = browser.SpanByIdGetText("ucBeltBuckle_lblNumber");
                    AQ.Term = theYear;
                    AQ.PremiumText = wo;
                    // The description is appended to addDesc rather than replacing it, naming the
                    // product and the coverage level shown on the page.
                    addDesc = addDesc + "Quoted as " + autoProduct + " with " + level + " coverage level";
                    // Hands-free runs save the quote, log out and close the browser if it still
                    // exists. Attended runs ask the user to adjust the description, save it, then
                    // log out and close the site themselves.
                    if (handsFree)
                    {
                        CreateQuote();
                        browser.LinkByIdClick("lblLogOut");
                        CF.WaitUsingTicks(1);
                        CF.WaitUsingTicks(1);
                        if (browser.Exists) browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                    }

                }
                // The loop keeps polling while the premium page is open and neither QRGlobals flag
                // is set. It breaks as soon as the displayed premium becomes a non-zero value
                // different from wo, for instance after the user re-rates by hand.
                while (browser.SelectListByIdExists("MainContent_ucPaymentMethod_ddlPayTerm") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    string textIsVisible = browser.SpanByIdGetText("MainContent_ucPPASummary_lblDisplayVehiclePrem");
                    textIsVisible = CF.GetNumbersAndDecimalOnly(textIsVisible);
                    if (textIsVisible != "0" && textIsVisible != wo) { break; }
                }
                return "";
            }
        }
    }
}
