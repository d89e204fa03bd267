/*
 * Fills a carrier's quoting web pages through the shared browser wrapper and saves the resulting
 * premium. It sets each vehicle's coverage dropdowns from that Auto's answers, adds one prior-loss
 * row per driver violation, clicks Rate, and reads the premium, policy id and term from the
 * premium page. Each page method logs progress to infoBox and returns "NoPage" or "Closed
 * Unexpectedly" as soon as a browser call reports the page gone, or "" otherwise. NewCoverages and
 * DrivingActivity fill fields only while their visited flag is false and set that flag first, so a
 * later call goes straight to the click-and-wait part. The waiting loops in the page methods poll
 * once per tick, stop when NextSite or CancelQuoting is set, and NewPremiumPage compares against
 * wo, the last premium saved, so one figure is not saved twice.
 */
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using static CyviRix.QRGlobals;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using OpenQA.Selenium;
using System.Net.Http;
using CyviRix.Automation;
using System.ServiceModel.Security;
using System.Net.Http.Headers;
using RestSharp;
using System.Windows.Forms.VisualStyles;
using System.ServiceModel;
using RestSharp.Authenticators;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Remoting.Channels;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto: WebSiteAutoCarrier
    {
        /// <summary>
        /// Sets the coverage dropdowns of one vehicle, where ve is that vehicle's index inside the
        /// element names, and returns "NoPage" as soon as a selection reports the page is gone
        /// (leaving later fields unset), or "" when done. It writes the class-level elemIdentity
        /// field rather than a local, so it overwrites whatever another method left there. Unlike
        /// NewCoverages, the four vehicle-level lists are set without first checking that they
        /// exist.
        /// </summary>
        private string FillVehicleCoverages(Auto auto, int ve)
        {
            string comp;
            string col;
            string rental;
            string towing = "";
            string noColl = null;

            infoBox.Update(browser.SafehWnd(), "Setting Coverages for: " + auto.Year + " " + auto.Make + " " + auto.Model, LogFileName);
            // The liability limits are only touched when a matching list exists, so a page without
            // them passes over these steps with no error.
            elemIdentity = $"-{ve}-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury Limit", LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, bodilywithPropDamage, "Highlight", "DispatchChange", "UseRegEx") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(0.3);
                browser.WaitForComplete();
            }
            elemIdentity = $"-{ve}-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Limit", LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, uninsuredMotorist, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                browser.WaitForComplete();
            }

            // Collision is only looked up when comprehensive is not declined; declining
            // comprehensive forces collision to "Decline" as well, whatever auto.Collision holds.
            comp = GetComprehensive(auto.Comprehensive);
            if (comp != "Decline") col = GetCollision(auto.Collision); else col = comp;
            // For an OwnershipStatus of Leased or Lien, each Decline becomes "$1,000". Example:
            // comprehensive declined on a leased car gives comp "Decline" and col "Decline", then
            // both "$1,000", so rental and towing are still looked up below.
            if (auto.OwnershipStatus == "Leased" || auto.OwnershipStatus == "Lien")
            { 
                if (comp == "Decline") comp = "$1,000";
                if (col == "Decline") col = "$1,000";
            }
            // Rental and towing follow collision: if collision stays Decline, both become "No
            // Coverage". In TX towing comes from GetTowing; elsewhere any non-blank answer other
            // than "No Coverage" becomes the fixed "$75" choice, and a blank answer leaves towing
            // empty so its list is not touched.
            if (col != "Decline")
            {
                rental = GetRental(auto.Rental);
                if (state == "TX")
                {
                    towing = GetTowing(auto.Towing);
                }
                else
                {
                    if (auto.Towing != "No Coverage" && !string.IsNullOrWhiteSpace(auto.Towing)) towing = "$75";
                }
            }
            else
            {
                rental = "No Coverage";
                towing = "No Coverage";
            }
            if (col == "No Coverage" || comp == "No Coverage") noColl = "No Coverage";

            // The vehicle-level lists are told apart by the coverage position 0 to 3
            // (comprehensive, collision, rental, roadside) followed by ve; a blank value skips its
            // list.
            elemIdentity = $"PersonalAutoVehicleCoverageDV-0-vehLevelCoverages-0-{ve}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            if (!string.IsNullOrWhiteSpace(comp))
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Comprehensive for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, comp, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                // The longer two-tick pause here applies only after comprehensive, before
                // collision is set.
                CF.WaitUsingTicks(2);
                browser.WaitForComplete();
            }

            elemIdentity = $"PersonalAutoVehicleCoverageDV-0-vehLevelCoverages-1-{ve}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            if (!string.IsNullOrWhiteSpace(col))
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Collision for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, col, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                browser.WaitForComplete();
            }

            elemIdentity = $"PersonalAutoVehicleCoverageDV-0-vehLevelCoverages-2-{ve}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            if (!string.IsNullOrWhiteSpace(rental))
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Rental for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, rental, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                browser.WaitForComplete();
            }

            elemIdentity = $"PersonalAutoVehicleCoverageDV-0-vehLevelCoverages-3-{ve}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
            // Towing is skipped for "No Coverage" as well as blank, while a rental value of "No
            // Coverage" is still selected in its list.
            if (!string.IsNullOrWhiteSpace(towing) && towing != "No Coverage")
            {
                infoBox.Update(browser.SafehWnd(), string.Format("Setting Roadside Assistance for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                if (browser.SelectListByNameSetBySelection(elemIdentity, towing, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                browser.WaitForComplete();
            }

            // An empty message clears the progress text before success is reported as "".
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        
        /// <summary>
        /// Fills the coverages page for every vehicle in autoDictionary on the first call, then
        /// rates the quote and waits for the quote screen to move on. Vehicles are read by index 0
        /// to Count-1, and each index i goes into the element names of both the policy-level rows
        /// and the vehicle-level rows. Returns "NoPage" when a selection loses the page, "Closed
        /// Unexpectedly" when a click does, and "" otherwise.
        /// </summary>
        private string NewCoverages()
        {
            int i;
            string comp;
            string col;
            string rental;
            string towing = "";
            string noColl = null;
            string elemIdentity = null;
            int elements;

            GetElementCount();

            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            // The flag is set before any field is filled, so a later call skips all field setting
            // even if this pass returned "NoPage" partway through.
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                i = 0;
                while (i < autoDictionary.Count)
                {
                    Auto auto = autoDictionary[i];
                    // towing must be reset per vehicle because the non-TX branch only assigns it
                    // for a non-blank answer; without the reset, one vehicle's "$75" would carry
                    // over to the next vehicle whose answer is blank.
                    towing = "";
                    noColl = null;

                    // The policy-level limits (bodily injury, uninsured motorist limit and type,
                    // medical payments, PIP, wage loss) are set for each vehicle index, each only
                    // when its list exists on the page.
                    elemIdentity = $"lineLevelCoverages-0-vehicleLabelsId-{i}-0-targetedCovTermId-";
                    if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury Limit", LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, bodilywithPropDamage, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete();
                    }

                    elemIdentity = $"lineLevelCoverages-1-vehicleLabelsId-{i}-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Limit", LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, uninsuredMotorist, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        browser.WaitForComplete();
                    }

                    elemIdentity = $"lineLevelCoverages-1-lineLevelCovTermRows-{i}-0-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Coverage Type", LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, stacked, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete();
                    }

                    //Sometimes the page will revert to the default >> Verify you have selected the correct limits >> due to the Uninsured Motor change. This ensures this does not get in our way
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                    elemIdentity = $"lineLevelCoverages-2-vehicleLabelsId-{i}-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (browser.SelectListByNameExists(elemIdentity, "UseRegEx")) 
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName); 
                        if (browser.SelectListByNameSetBySelection(elemIdentity, medicalPayment, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete();
                    }

                    // Any exception while setting PIP or wage loss is swallowed, so this vehicle's
                    // physical damage coverages below are still set; a "NoPage" result still
                    // returns straight away.
                    try
                    {
                        elemIdentity = $"lineLevelCoverages-3-lineLevelCovTermRows-{i}-0-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                        if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                            if (browser.SelectListByNameSetBySelection(elemIdentity, PIP, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(0.3);
                            browser.WaitForComplete();
                        }
                        elemIdentity = $"lineLevelCoverages-3-lineLevelCovTermRows-1-{i}-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                        if (browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                        {
                            // Wage loss is only set on FL quotes; in any other state the list is
                            // left as the page shows it, even when present.
                            if (state == "FL")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Wage Loss", LogFileName);
                                if (browser.SelectListByNameSetBySelection(elemIdentity, wageLoss, "Highlight", "DispatchChange", "UseRegEx") == "NoPage") return "NoPage";
                            }
                        }
                    }
                    catch { }

                    // Same derivation as in FillVehicleCoverages: declining comprehensive declines
                    // collision, Leased or Lien turns each Decline into "$1,000", and a declined
                    // collision makes rental and towing "No Coverage".
                    comp = GetComprehensive(auto.Comprehensive);
                    if (comp != "Decline") col = GetCollision(auto.Collision); else col = comp;
                    if (auto.OwnershipStatus == "Leased" || auto.OwnershipStatus == "Lien")
                    {
                        if (comp == "Decline") comp = "$1,000";
                        if (col == "Decline") col = "$1,000";
                    }
                    if (col != "Decline")
                    {
                        rental = GetRental(auto.Rental);
                        if (state == "TX") 
                        {
                            towing = GetTowing(auto.Towing);
                        }
                        else 
                        {
                            if (auto.Towing != "No Coverage" && !string.IsNullOrWhiteSpace(auto.Towing)) towing = "$75"; 
                        }
                    }
                    else 
                    { 
                        rental = "No Coverage"; 
                        towing = "No Coverage"; 
                    }
                    if (col == "No Coverage" || comp == "No Coverage") noColl = "No Coverage";

                    CF.WaitUsingTicks(2);
                    // Unlike FillVehicleCoverages, each vehicle-level list is checked for
                    // existence before it is set, so a vehicle row without that coverage is passed
                    // over.
                    elemIdentity = $"vehLevelCoverages-0-{i}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (!string.IsNullOrWhiteSpace(comp) && browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Comprehensive for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, comp, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete();
                    }

                    elemIdentity = $"vehLevelCoverages-1-{i}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (!string.IsNullOrWhiteSpace(col) && browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Collision for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, col, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        browser.WaitForComplete();
                    }

                    elemIdentity = $"vehLevelCoverages-2-{i}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (!string.IsNullOrWhiteSpace(rental) && browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Rental for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, rental, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        browser.WaitForComplete();
                    }

                    elemIdentity = $"vehLevelCoverages-3-{i}-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue";
                    if (!string.IsNullOrWhiteSpace(towing) && towing != "No Coverage" && browser.SelectListByNameExists(elemIdentity, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Roadside Assistance for the {0} {1} {2}", auto.Year, auto.Make, auto.Model), LogFileName);
                        if (browser.SelectListByNameSetBySelection(elemIdentity, towing, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        browser.WaitForComplete();
                    }
                    // i only advances after a whole vehicle is done, so an early return leaves the
                    // remaining vehicles unfilled, and because the visited flag is already set, a
                    // later call does not fill them.
                    i++;
                }
            }

            // In hands-free mode Rate is clicked automatically and the please-wait overlay is
            // awaited; otherwise the user is asked to check the coverages and click Rate
            // themselves.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Secondary_QuoteOrReview", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
                WaitForLoadingDiv();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Coverages For Each Vehicle Are Correct and Click Rate", LogFileName, true);
            }
            // Polls once per tick while the first policy-level coverage list of the quote summary
            // is still shown and theQuote is blank or "$0.00". It ends once that list is gone,
            // theQuote holds another value, or NextSite or CancelQuoting is set. CheckForError
            // runs on every pass.
            while (browser.SelectListByNameExists("SubmissionWizard-SubmissionWizard_QuoteScreen-QuoteSummaryPanelSet-Coverage-QuoteSummaryCoveragePanelSet-VehicleType-QuoteSummaryVehicleTypePanelSet-PerLineVehicleCoverages-PersonalAutoLineVehicleCoverages_MIGDV-0-lineLevelCoverages-0-vehicleLabelsId-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue", "UseRegEx") && (string.IsNullOrWhiteSpace(theQuote) || theQuote == "$0.00") && !NextSite && !CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                if (handsFree)
                {
                    // The view-details button is clicked only while the summary coverage list is
                    // still present; the outer loop then checks again on the next tick.
                    if (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_QuoteScreen-Secondary_ReviewQuoteORViewRateSummary")
                        && browser.SelectListByNameExists("SubmissionWizard-SubmissionWizard_QuoteScreen-QuoteSummaryPanelSet-Coverage-QuoteSummaryCoveragePanelSet-VehicleType-QuoteSummaryVehicleTypePanelSet-PerLineVehicleCoverages-PersonalAutoLineVehicleCoverages_MIGDV-0-lineLevelCoverages-0-vehicleLabelsId-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked View Coverages/Quote Details", LogFileName);
                        if (browser.DivByIdClick("SubmissionWizard-SubmissionWizard_QuoteScreen-Secondary_ReviewQuoteORViewRateSummary", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                    }
                    // When a message worksheet with a Clear button appears, it is cleared and Rate
                    // is clicked again, followed by the same loading wait as the first Rate click.
                    if (browser.DivByIdExists("WebMessageWorksheet-WebMessageWorksheetScreen-WebMessageWorksheet_ClearButton")
                        && browser.SelectListByNameExists("SubmissionWizard-SubmissionWizard_QuoteScreen-QuoteSummaryPanelSet-Coverage-QuoteSummaryCoveragePanelSet-VehicleType-QuoteSummaryVehicleTypePanelSet-PerLineVehicleCoverages-PersonalAutoLineVehicleCoverages_MIGDV-0-lineLevelCoverages-0-vehicleLabelsId-0-0-targetedCovTermId-EnhancedCovTermInputSet-VehicleRangeCovTermValue", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Clear", LogFileName);
                        if (browser.DivByIdClick("WebMessageWorksheet-WebMessageWorksheetScreen-WebMessageWorksheet_ClearButton", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                        infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                        if (browser.DivByIdClick("Secondary_QuoteOrReview", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                        WaitForLoadingDiv();
                    }
                }
                else
                {
                    // In manual mode the inner loop holds here while the Rate/review button
                    // remains and no quote has arrived, so the outer conditions are checked again
                    // only once that button is gone.
                    infoBox.Update(browser.SafehWnd(), "Click View Quote Details to proceed.", LogFileName, true);
                    while (browser.DivByIdExists("Secondary_QuoteOrReview") && (string.IsNullOrWhiteSpace(theQuote) || theQuote == "$0.00") && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Waits for the page's please-wait overlay to hide, polling its Displayed state once per
        /// tick. Only an AutomateChrome browser is checked. For any other browser, or when the div
        /// is not found or polling throws, only the final one-tick wait remains.
        /// </summary>
        private void WaitForLoadingDiv()
        {
            try
            {
                AutomateChrome automateChrome = browser as AutomateChrome;
                if (automateChrome != null) 
                {
                    IWebElement pleaseWaitDiv = automateChrome.FindElementByXPath("//div[@id=\"please-wait\"]");

                    while (pleaseWaitDiv.Displayed)
                        CF.WaitUsingTicks(1);
                }
            }
            catch { }
            // This one-tick wait runs on every path, including after the overlay has hidden.
            CF.WaitUsingTicks(1);

        }

        /// <summary>
        /// On the first call, clears the prior-losses list and adds one row per driver violation.
        /// It then clicks Rate and waits until the prior-losses tab is gone. Returns "NoPage" or
        /// "Closed Unexpectedly" when the page is lost, otherwise "".
        /// </summary>
        private string DrivingActivity()
        {
            int lossIndex;

            infoBox.Update(browser.SafehWnd(), "Driving / Loss Activity Page", LogFileName);
            if (!DrivingActivityPageVisited)
            {
                DrivingActivityPageVisited = true;

                // lossIndex numbers the rows added across all drivers and forms the prefix of each
                // row's field names. For example, driver 0 with two violations fills rows 0 and 1,
                // and driver 1's first violation fills row 2.
                lossIndex = 0;
                // When the text Violation Date is found, the rows already listed are selected with
                // the list's checkbox and removed before new rows are added.
                if (browser.DivByTextExists("Violation Date", "DontRunSecondCheck"))
                {
                    browser.CheckBoxByNameCheck("SubmissionWizard-SubmissionWizard_PriorLosses_MIGScreen-RiskAnalysisPanelSet-DriverActivityCV-PriorLossLV-_Checkbox");
                    infoBox.Update(browser.SafehWnd(), "Clicked Remove", LogFileName);
                    if (browser.DivByIdClick("SubmissionWizard-SubmissionWizard_PriorLosses_MIGScreen-RiskAnalysisPanelSet-DriverActivityCV-PriorLossLV_tb-Remove", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                for (int i = 0; i < driversList.Count; i++)
                {
                    for (int j = 0; j < driversList[i].DriverViolationsList.Count; j++)
                    {
                        // Each violation adds a row, then fills its date, driver and description
                        // using lossIndex as the field prefix; the result of the Add click itself
                        // is not checked.
                        browser.DivByIdClick("SubmissionWizard-SubmissionWizard_PriorLosses_MIGScreen-RiskAnalysisPanelSet-DriverActivityCV-PriorLossLV_tb-Add");
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Violation Date", LogFileName);
                        if (browser.TextBoxByNameSetValue($"{lossIndex}-LossDate", driversList[i].DriverViolationsList[j].ViolationDate, "Highlight", "DispatchChange", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";

                        //Set driver name listed
                        string driverName;
                        // The driver option text is built as FIRST M LAST followed by any suffix.
                        // First and last names are upper-cased, only the first letter of the
                        // middle name is kept as written, and the suffix is appended as stored.
                        // Example: Ann, Lee, Ray, Jr gives "ANN L RAY Jr".
                        if (!string.IsNullOrWhiteSpace(driversList[i].NameMiddle)) driverName = driversList[i].NameFirst.ToUpper() + " " + driversList[i].NameMiddle.Substring(0, 1) + " " + driversList[i].NameLast.ToUpper();
                        else driverName = driversList[i].NameFirst.ToUpper() + " " + driversList[i].NameLast.ToUpper();
                        if (!string.IsNullOrWhiteSpace(driversList[i].NameSuffix)) driverName = driverName + " " + driversList[i].NameSuffix;
                        infoBox.Update(browser.SafehWnd(), "Setting Driver", LogFileName);
                        if (browser.SelectListByNameSetBySelection($"{lossIndex}-lossDriverId", driverName, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        if (browser.SelectListByNameGetSelection($"{lossIndex}-lossDriverId") == "<none selected>")
                        {
                            driverName = driversList[i].NameFirst.ToUpper() + " " + driversList[i].NameLast.ToUpper();
                            infoBox.Update(browser.SafehWnd(), "Setting Driver Again", LogFileName);
                            if (browser.SelectListByNameSetBySelection($"{lossIndex}-lossDriverId", driverName, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

                            if (browser.SelectListByNameGetSelection($"{lossIndex}-lossDriverId") == "<none selected>") 
                            {
                                driverName = driversList[i].NameFirst.ToUpper();
                                infoBox.Update(browser.SafehWnd(), "Setting Driver Again", LogFileName);
                                if (browser.SelectListByNameSetBySelectionPartialMatch($"{lossIndex}-lossDriverId", driverName, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                            }
                        }

                        //Description
                        string description = GetDriverViolation(driversList[i].DriverViolationsList[j].Violation);
                        // GetDriverViolation turns the stored violation into the text chosen in
                        // the row's description list.
                        infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName);
                        if (browser.SelectListByNameSetBySelection($"{lossIndex}-LossDescriptionId1", description, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

                        lossIndex++;
                    }
                }
            }
            // Hands-free mode clicks Rate and pauses through WaitForComplete plus six ticks before
            // polling; otherwise the user is told to click Rate.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
                CF.WaitUsingTicks(5);
            }
            else 
            {
                infoBox.Update(browser.SafehWnd(), "Violation page complete, click Rate to finish Quote.", LogFileName, true);
            }

            // startTime and clickedAgain allow one extra Rate click in hands-free mode, once
            // CF.ElapsedTime(startTime) exceeds 15 while the prior-losses tab is still shown.
            DateTime startTime = DateTime.Now;
            bool clickedAgain = false;
            // The loop ends when the prior-losses tab leaves the page or NextSite or CancelQuoting
            // is set; CheckForError runs on each pass.
            while (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_PriorLosses_MIGScreen-RiskAnalysisPanelSet-DriverActivityCV-PriorLossTab") && !NextSite && !CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                if (handsFree)
                {
                    if (!clickedAgain && CF.ElapsedTime(startTime) > 15)
                    {
                        clickedAgain = true;
                        infoBox.Update(browser.SafehWnd(), "Clicked Rate Again", LogFileName);
                        if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the premium, policy id and term from the premium page and saves them through AQ
        /// and CreateQuote when the premium is new. It then waits, while the review button stays,
        /// until a different nonzero pay-plan amount appears.
        /// </summary>
        private string NewPremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            theQuote = "";
            // ".00" is removed before keeping digits, so whole-dollar cents do not join the
            // number: "$1,234.00" becomes "$1,234" and then "1234".
            theQuote = CF.GetNumbersOnly(browser.DivByIdGetText("5-DueDateID", "Highlight", "UseRegEx").Replace(".00", ""));

            string policyId = "";
            // policyId comes first from the element just before the "Rated" div, taking the text
            // after its first space, so "Quote 12345" gives "12345". Without a space, IndexOf is
            // -1, Substring throws, and the catch leaves policyId empty.
            if (browser is AutomateChrome automateChrome1)
            {
                try
                {
                    IWebElement acctElem = automateChrome1.FindElementByText("div", "Rated");
                    acctElem = automateChrome1.PreviousSibling(acctElem);
                    policyId = acctElem.Text.Substring(acctElem.Text.IndexOf(" ")).Trim();
                }
                catch  { }
            }
            // The fallback reads the account number bar and keeps the text after its first line
            // break, so "Account\n987" gives "987". With no line break, IndexOf returns -1, the
            // start becomes 0, and the whole text is kept.
            if (string.IsNullOrWhiteSpace(policyId))
            {
                if (browser.DivByIdExists("SubmissionWizard-JobWizardInfoBar-AccountNumber"))
                {
                    try
                    {
                        policyId = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                        policyId = policyId.Substring(policyId.IndexOf("\n") + 1);
                    }
                    catch { }
                }
            }

            // The term defaults to "6" and becomes "12" when "12 Pay" text is on the page.
            string term = "6";
            if (browser.DivByTextExists("12 Pay", "DontRunSecondCheck")) term = "12";

            // wo holds the last premium saved. A premium of "0", or one equal to wo, is not saved
            // again, so revisiting the page with an unchanged premium creates no second entry.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // AQ is filled before CreateQuote is called in either branch below.
                AQ.PolicyId = policyId;
                AQ.Term = term;
                AQ.PremiumText = wo;

                // Hands-free mode saves, logs out and closes the browser. Manual mode lets the
                // user adjust the entry, saves it, and asks them to log out and close the site.
                if (handsFree)
                {
                    CreateQuote();
                    ClickLogout();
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
            // While the review button is shown, the first pay plan's due amount is read again each
            // tick in the same digits-only form. A nonzero amount different from wo ends the wait
            // early, as does NextSite or CancelQuoting.
            while (browser.DivByIdExists("ReviewQuoteORViewRateSummary", "UseRegEx") && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string tempQuote = CF.GetNumbersOnly(browser.DivByIdGetText("QuotePayPlanPanelSet-SubmissionWizard_QuotePaymentPlanLV-0-DueDateID", "Highlight", "UseRegEx").Replace(".00", ""));
                if (tempQuote != wo && tempQuote != "0") { break; }
            }
            return "";
        }
    }
}
