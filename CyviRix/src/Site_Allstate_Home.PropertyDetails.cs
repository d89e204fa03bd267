/*
 * Fills in the carrier's property-details web page for a home, condo or landlord quote, one field
 * at a time through the shared browser helper, and then waits for the page to move on.
 * PropertyDetails reads quote data held in fields of the partial class (ho, coverage amounts,
 * alarm checkbox names, renovation years) and writes coverageA through coverageD, addDesc and
 * pqMessages back for later steps. Each fill first tests whether the control is on the page, and
 * any helper call that returns "NoPage" ends the method with "Closed Unexpectedly". Partway
 * through, it may hand the same browser to a Site_MSB_RCE run, reattach afterwards, and use
 * QRGlobals.RCEValue to reset the coverage amounts.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using AngleSharp.Html.Dom;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Chrome;
using System.Windows.Forms;
using Newtonsoft.Json;


namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {

        /// <summary>
        /// Returns "" after the wait at the end finishes, and returns "Closed Unexpectedly" as soon
        /// as any browser call reports "NoPage". Field entry runs only on the first call, guarded
        /// by PropertyVisited, so later calls go straight to continuing and waiting. When handsFree
        /// is false, the method can block on a modal combo-box dialog and on the user clicking
        /// continue.
        /// </summary>
        private string PropertyDetails()
        {

            // PROPERTY DETAILS 
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName, false);
            Logging.writeLog("Method: Property Details Start", LogFileName);

            // Both flags are set before any field is touched. A repeat call after an early "Closed
            // Unexpectedly" return therefore skips the whole entry block instead of filling the
            // page a second time.
            if (!PropertyVisited)
            {
                allianceSite = true;
                PropertyVisited = true;

                // Each question here follows the same pattern: test that the named control is
                // present, show a status line in infoBox, then set it. Questions the page does not
                // show for this product or state are skipped with no message.
                if (browser.SelectListByNameExists("dwelling.isOriginalOwner"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Original Owner", LogFileName, false);
                    // The set helpers return a string, and only the value "NoPage" aborts. Any
                    // other result, including one where the option text did not match, is ignored
                    // and filling goes on.
                    if (browser.SelectListByNameSetBySelection("dwelling.isOriginalOwner", originalOwner, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.dwellCourseOfConstruction"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling in the Course of Construction", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.dwellCourseOfConstruction", underConstruction, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByNameExists("dwelling.purchaseDtMM"))
                {
                    CF.WaitUsingTicks(3);  // This field appears late after entering update roof year
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                    try
                    {
                        // A purchaseDate from the quote always wins. When it is blank, a date is
                        // derived from policyEffectiveDate: 7 days earlier for a new purchase, 365
                        // days earlier otherwise. A note naming the assumed date is then appended
                        // to addDesc.
                        string sPurchaseDate = "";
                        if (!string.IsNullOrWhiteSpace(purchaseDate))
                        {
                            sPurchaseDate = purchaseDate;
                        }
                        else
                        {
                            if (ho.NewPurchase == "Yes")
                            {
                                // DateTime.Parse uses the current culture. A blank or unparsable
                                // effective date throws here, the empty catch swallows it, and
                                // neither the purchase fields nor addDesc change.
                                DateTime dt = DateTime.Parse(policyEffectiveDate);
                                dt=dt.AddDays(-7);
                                sPurchaseDate = dt.ToString("MM/dd/yyyy");
                            }
                            else
                            {
                                DateTime dt = DateTime.Parse(policyEffectiveDate);
                                dt = dt.AddDays(-365);
                                sPurchaseDate = dt.ToString("MM/dd/yyyy");
                            }
                            addDesc = addDesc + " A Purchase Date was assumed to "+sPurchaseDate+" in order to get a quote.";
                        }
                        // The page takes month and year in separate boxes. In an "MM/dd/yyyy"
                        // string, characters 0–1 are the month and 6–9 the four-digit year, so the
                        // derived dates always split correctly. A supplied purchaseDate shorter
                        // than ten characters throws in the second Substring, possibly after the
                        // month box was already set, and the catch swallows it.
                        if (browser.TextBoxByNameSetValue("dwelling.purchaseDtMM", sPurchaseDate.Substring(0, 2), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByNameSetValue("dwelling.purchaseDtYYYY", sPurchaseDate.Substring(6, 4), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    }
                    catch { }

                }

                if (browser.TextBoxByNameExists("dwelling.numberWeeksRented"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Weeks Rented", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.numberWeeksRented", weeksRented, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("dwelling.dwellUseCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary residence?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.dwellUseCd", primaryResidence, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // This follow-up is asked only when primaryResidence is exactly "No" and the list
                // is on the page. handsFree runs always answer "No". Interactive runs let the user
                // pick from the page's own options, with "No" preselected.
                if (primaryResidence == "No" && browser.SelectListByNameExists("dwelling.isPrimaryResidenceInsuredByAllstate"))
                {
                    string sInsuredbyAllstate = "No";
                    if(!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select Is your primary residence insured by Allstate?", LogFileName, true);

                        SetCoordinates();
                        // The dialog is placed at the coordinates SetCoordinates stores and filled
                        // with the option texts read from the page's list. ShowDialog blocks until
                        // it closes, and whatever the combo shows at that moment becomes the
                        // answer written back to the page.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Select Is your primary residence insured by Allstate?";
                        CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("dwelling.isPrimaryResidenceInsuredByAllstate");
                        CB.lblEntry.Text = "Primary residence insured by Allstate?";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        sInsuredbyAllstate = CB.cboComboBox.Text;
                    }
                    else
                    {
                        sInsuredbyAllstate = "No";
                    }
                        if (browser.SelectListByNameSetBySelection("dwelling.isPrimaryResidenceInsuredByAllstate", sInsuredbyAllstate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("dwelling.isBuiltForCondo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Was the building originally a condominium?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.isBuiltForCondo", dwellingACondo, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // Only the Homeowners product skips the year-built box. The same year-built and
                // condition steps run again after the estimator block, so whichever pass finds the
                // fields on the page fills them.
                if (browser.TextBoxByNameExists("dwelling.replacementCost.yearBuilt") && product != "Homeowners")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.replacementCost.yearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.conditionOfHome"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condition of Home", LogFileName, false);
                    // The home's condition is always entered as "Satisfactory", whatever the quote
                    // data says. Like most replacement-cost lists here, it passes
                    // "ForceChangeById" to the helper as an extra argument.
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.conditionOfHome", "Satisfactory", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // The estimator runs only when its link is on the page and ho.FormType does not
                // contain "HO-4". After the click, the Site_MSB_RCE instance below works in the
                // same browser session.
                if (browser.LinkByTextExists("Add Residential Component Technology™ Estimator") && !(ho.FormType.Contains("HO-4")))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Order RCT", LogFileName, false);
                    if (browser.LinkByTextClick("Add Residential Component Technology™ Estimator", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(4);
                    DateTime timeBegin = DateTime.Now;
                    while (browser.LinkByTextExists("Add Residential Component Technology™ Estimator") && CF.ElapsedTime(timeBegin) < 15) CF.WaitUsingTicks(1);  // Wait for RCE Link to appear
                    // Failures from WaitForComplete are ignored, so a slow page does not stop the
                    // estimator step.
                    try { browser.WaitForComplete(30); } catch { }
                    CF.WaitUsingTicks(1);
                    // Cleared before the estimator runs. If no new value is stored during the run,
                    // every check after it sees an empty string instead of a figure left over from
                    // an earlier quote.
                    QRGlobals.RCEValue = "";
                    if (!handsFree) infoBox.Update(browser.SafehWnd(), "If prompted to run RCE, select Run New RCE in order to continue quote.", LogFileName, true);

                    // The estimator gets the same browser, log file, client and ho, and the using
                    // block disposes it. An exception from StartRCE is logged twice, a summary in
                    // the QuoteRush log and the message with its stack trace in the estimator's
                    // log, and quoting then continues with whatever RCEValue holds.
                    using (Site_MSB_RCE RCE = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false, "", ""))
                    {
                        try
                        {
                            RCE.StartRCE();
                        }
                        catch (Exception except)
                        {
                            Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "QuoteRush");
                            Logging.writeLog("ERROR - " + except.Message + Environment.NewLine + except.StackTrace, RCE.LogFileName);
                        }
                    }

                    // Reattaches the browser helper to the carrier's page by URL once the
                    // estimator is done. Every later field call must act on that page, not on the
                    // one the estimator left open.
                    browser.AttachToPageByURL("allstate.com", 1, true);
                    infoBox.Update(browser.SafehWnd(), "RCE Complete.", LogFileName, false);

                    // With ho.RCE set, coverage A is replaced by the rounded estimate whenever one
                    // came back. Without it, coverage A is only ever raised to the rounded
                    // estimate, never lowered, and the new amount is appended to addDesc.
                    if (ho.RCE) { if (!String.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000); }
                    else
                    {
                        string rce1000 = CF.RoundUp(QRGlobals.RCEValue, 1000);
                        // If RCE is less than what buyer insists coverage A be then need a warning that RCE is not supporting the coverage A buyer set
                        if (CF.ConvertStringToInteger(coverageA) < CF.ConvertStringToInteger(rce1000))
                        {
                            // Try changing coverage A
                            coverageA = rce1000;
                            addDesc = addDesc + "Coverage A increased to minimum of " + coverageA;
                        }
                    }

                    // GetDeductibles runs only after coverage A has been settled from the
                    // estimate, and before the second page wait.
                    GetDeductibles();

                    // When ho.RCE is false, pqMessages always gets a line saying the estimate was
                    // needed, naming the coverage A amount in force.
                    if (!ho.RCE) pqMessages = pqMessages + " \nRCE is required to get a quote. Coverage A used: " + coverageA + ".\n";

                    CF.WaitUsingTicks(5);
                    try { browser.WaitForComplete(30); } catch { }
                    // When the estimate was requested and came back, coverage A is set to it again
                    // at this point, so the raise-only rule above still holds when B, C and D are
                    // recalculated.
                    if (ho.RCE && !String.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);

                    // temporarily recalculate coverageb and coveragec percentage of coveragea after RCE is run //
                    if (product == "Landlords")
                    {
                        // Landlords: the B percent comes from ho.CoverageBPercent, or is derived
                        // from coverageA and the dollar amount ho.CoverageB when that field is
                        // blank or "Custom". Its numeric part has a floor of 50 for FL HO-3 and 10
                        // elsewhere, so "5%" becomes "10%" outside FL HO-3. C is derived the same
                        // way with no floor, and coverageD is left as it was.
                        string sCoverageBpercent;
                        if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                            sCoverageBpercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                        else
                            sCoverageBpercent = ho.CoverageBPercent;
                        if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
                        {
                            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(sCoverageBpercent)) < 50) sCoverageBpercent = "50%";
                        }
                        else
                        {
                            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(sCoverageBpercent)) < 10) sCoverageBpercent = "10%";
                        }
                        // B is always recomputed from the final coverageA. Any raise taken from
                        // the estimate above therefore carries into the B amount.
                        coverageB = CF.GetCoverageBFromPercent(coverageA, sCoverageBpercent);
                        string sCoverageCpercent;
                        if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                            sCoverageCpercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                        else
                            sCoverageCpercent = ho.CoverageCPercent;
                        coverageC = CF.GetCoverageCByPercent(coverageA, sCoverageCpercent);
                    }
                    else
                    {
                        // Other products: B has a floor of 10 percent everywhere, and C has a
                        // floor of 50 percent only for FL HO-3. For example, a C percent of "40%"
                        // on an FL HO-3 policy becomes "50%" before coverageC is computed.
                        string sCoverageBpercent2;
                        if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                            sCoverageBpercent2 = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                        else
                            sCoverageBpercent2 = ho.CoverageBPercent;
                        if (CF.ConvertStringToInteger(CF.GetNumbersOnly(sCoverageBpercent2)) < 10) sCoverageBpercent2 = "10%";
                        coverageB = CF.GetCoverageBFromPercent(coverageA, sCoverageBpercent2);
                        string sCoverageCpercent2;
                        if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                            sCoverageCpercent2 = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                        else
                            sCoverageCpercent2 = ho.CoverageCPercent;
                        if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
                        {
                            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(sCoverageCpercent2)) < 50) sCoverageCpercent2 = "50%"; // FL HO-3 needs to be 50% Coverage C
                        }
                        coverageC = CF.GetCoverageCByPercent(coverageA, sCoverageCpercent2);
                        // Only FL HO-3 recomputes D, choosing its percent the same way as B and C
                        // with a 2 percent floor. In every other state, coverageD keeps its
                        // earlier value.
                        if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
                        {
                            // FL State HO-3 requres Coverage D min 2%
                            string sCoverageDpercent;
                            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                                sCoverageDpercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                            else
                                sCoverageDpercent = ho.CoverageDPercent;
                            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(sCoverageDpercent)) < 2) sCoverageDpercent = "2%";
                            coverageD = CF.GetCoverageDFromPercent(coverageA, sCoverageDpercent);
                        }
                    }
                }

                if (browser.TextBoxByNameExists("dwelling.residenceLocatedFloor"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.residenceLocatedFloor", floor, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("dwelling.unoccupiedThreeMonths"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there continuous un-occupancy for three or more consecutive months during any one year period?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.unoccupiedThreeMonths", unoccupied3Months, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // Set YearBuilt if Not Done Previously (due to RCE Error)
                if (browser.TextBoxByNameExists("dwelling.replacementCost.yearBuilt") && product != "Homeowners")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.replacementCost.yearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // Set Condition of Home if Not Done Previously (due to RCE Error)
                if (browser.SelectListByNameExists("dwelling.replacementCost.conditionOfHome"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condition of Home", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.conditionOfHome", "Satisfactory", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByNameExists("dwelling.replacementCost.yearRoofInstalled"))
                {
                    // The roof year is written only when the page's current value differs from
                    // ho.UpdateRoofYear, so a field that already matches is not retyped.
                    if (browser.TextBoxByNameGetValue("dwelling.replacementCost.yearRoofInstalled") != ho.UpdateRoofYear)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year Installed", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.replacementCost.yearRoofInstalled", ho.UpdateRoofYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByNameExists("dwelling.replacementCost.numFamilies"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Family Units:", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.replacementCost.numFamilies", unitsInBuilding, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // The construction type is set only when constructionType is among the options the
                // helper reads from the list. An unknown value leaves the page's own choice in
                // place.
                if (browser.SelectListByNameExists("dwelling.replacementCost.constructionCd") && browser.SelectListByNameGetAllSelectionsReturnList("dwelling.replacementCost.constructionCd").Contains(constructionType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.constructionCd", constructionType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.roofGeometryCd"))
                {
                    // The same roofGeometry value also answers the windstorm roof-shape list
                    // further down.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.roofGeometryCd", roofGeometry, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.roofType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.roofType", roofType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.roofComposition"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.roofComposition", roofType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // The impact-resistant rating is skipped when impactResistantRoof is blank, so the
                // page's default stays.
                if (browser.SelectListByNameExists("dwelling.replacementCost.ulClassForImpactResistantRoof") && !string.IsNullOrWhiteSpace(impactResistantRoof))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting UL Classification for Impact Resistant Roof", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.ulClassForImpactResistantRoof", impactResistantRoof, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.residenceTypeCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Residence", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.residenceTypeCd", typeOfResidence, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.townHouse"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the residence a Townhouse?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.townHouse", townhouse, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.buildingTypeCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condominium Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.buildingTypeCd", condoType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.numberOfBathrooms"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Bathrooms", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.numberOfBathrooms", totalBathroomQuantity, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByNameExists("dwelling.totalFinishedLivingAreaSqFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Total Living Area (Sq. Ft.):", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.totalFinishedLivingAreaSqFt", ho.SquareFeet, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.replacementCost.useReplacementCostEstimator"))
                {
                    // Answers the page's estimator question "No" after waiting up to 10 for the
                    // page to finish. Any error from the wait is ignored.
                    try { browser.WaitForComplete(10); } catch { }  // temporarily delayed
                    if (browser.SelectListByIdSetBySelection("dwelling.replacementCost.useReplacementCostEstimator", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByNameExists("dwelling.replacementCost.limitCoverageCd"))
                {
                    // One text box holds the main limit. It gets coverageA for Homeowners and
                    // Landlords and coverageC for every other product, which matches the
                    // personal-property wording in the status text.
                    if (product == "Homeowners" || product == "Landlords")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage Amount", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.replacementCost.limitCoverageCd", coverageA, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Amount: (Min 10,000/Max 500,000)", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.replacementCost.limitCoverageCd", coverageC, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByNameExists("dwelling.buildingCodeEffectivenessGrading"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Effectiveness Grading", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.buildingCodeEffectivenessGrading", bceg, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // After the reorder click, the two identical checks close up to two stacked
                // "Message from webpage" dialogs. Each dialog's text is read before it is closed,
                // and a one-tick pause follows each close.
                if (browser.ButtonByValueExists("Reorder Fire Department"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Reorder Fire Department", LogFileName, false);
                    if (browser.ButtonByValueClick("Reorder Fire Department", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);
                // Closing popups
                if (CF.DialogBoxExist("Message from webpage"))
                {
                    string msg = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                }
                if (CF.DialogBoxExist("Message from webpage"))
                {
                    string msg = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                }

                // The distance to the fire station is filled only when the page's box is empty, so
                // a value the page already holds is kept.
                if (browser.TextBoxByNameExists("dwelling.tclass.distanceToFireStation") && String.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("dwelling.tclass.distanceToFireStation", "NoRegEx")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Responding Fire Department", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("dwelling.tclass.distanceToFireStation", fireStation, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.tclass.distanceToHydrant"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Closest Fire Hydrant", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.tclass.distanceToHydrant", hydrantDistance, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByNameExists("dwelling.tclass.geographicalAreaCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the property located East of the West Bank of the Inter-Coastal Waterway?", LogFileName, false);
                    // This question is always answered "No", because no quote field backs it.
                    // addDesc gets a note asking for the answer to be checked when the quote is
                    // opened.
                    if (browser.SelectListByNameSetBySelection("dwelling.tclass.geographicalAreaCd", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    addDesc = addDesc + " Default value used regarding location of property. Please verify when opening quote.";
                }

                // Protective devices and the mortgage questions apply to Homeowners and
                // Condominium. Every other product, not only Landlords, goes to the else branch.
                if (product == "Homeowners" || product == "Condominium")
                {
                    if (!string.IsNullOrWhiteSpace(smokeAlarm) || (!string.IsNullOrWhiteSpace(fireAlarm) && browser.CheckBoxByNameExists(smokeAlarm)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName, false);
                        if (browser.CheckBoxByNameCheck(smokeAlarm, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    // The fire extinguisher and deadbolt boxes use fixed checkbox names and are
                    // driven by booleans on ho.underwriting. The sprinkler, fire alarm and burglar
                    // alarm boxes use names held in fields, and each is skipped when its name is
                    // blank or that checkbox is not on the page.
                    if (ho.underwriting.FireExtinguisher && browser.CheckBoxByNameExists("dwelling.protectiveDeviceBean.fireExtinguisherInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName, false);
                        if (browser.CheckBoxByNameCheck("dwelling.protectiveDeviceBean.fireExtinguisherInd", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(sprinklers) && browser.CheckBoxByNameExists(sprinklers))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                        if (browser.CheckBoxByNameCheck(sprinklers, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(fireAlarm) && browser.CheckBoxByNameExists(fireAlarm))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                        if (browser.CheckBoxByNameCheck(fireAlarm, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (ho.underwriting.Deadbolts && browser.CheckBoxByNameExists("dwelling.protectiveDeviceBean.doorLockCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting DeadBolts", LogFileName, false);
                        if (browser.CheckBoxByNameCheck("dwelling.protectiveDeviceBean.doorLockCd", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(burglarAlarm) && browser.CheckBoxByNameExists(burglarAlarm))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                        if (browser.CheckBoxByNameCheck(burglarAlarm, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    // Manned security is checked only when ho.GatedCommunity is exactly "24 hr
                    // Security". Any other value leaves the box alone.
                    if (ho.GatedCommunity == "24 hr Security" && browser.CheckBoxByNameExists("dwelling.protectiveDeviceBean.protectionDeviceBurglarCdTwentyFourHourMannedSecurity"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 24 Hour Manned Security ", LogFileName, false);
                        if (browser.CheckBoxByNameCheck("dwelling.protectiveDeviceBean.protectionDeviceBurglarCdTwentyFourHourMannedSecurity", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByNameExists("dwelling.numMortgages"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting  Number of mortgages: ", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.numMortgages", mortgage, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    // Any mortgage value other than "0" triggers both billing questions. Both get
                    // the same answer: "No" when ho.BillTo is "Mortgage Billed", and "Yes" for
                    // anything else, including a blank BillTo.
                    if (mortgage != "0")
                    {
                        string sBillTo;
                        if (ho.BillTo == "Mortgage Billed") sBillTo = "No"; else sBillTo = "Yes";
                        if (browser.SelectListByNameExists("dwelling.newBusinessPremiumQuestion"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Will the applicant be paying the new business premium?", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection("dwelling.newBusinessPremiumQuestion", sBillTo, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        }
                        if (browser.SelectListByNameExists("dwelling.renewalPremSentToApplicantRule"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Will the renewal premium notices be sent to the applicant", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection("dwelling.renewalPremSentToApplicantRule", sBillTo, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }
                else //Landlords
                {
                    // The heating-unit list is set to "Yes" only when ho.WoodBurningStove is true.
                    // Nothing is written to it otherwise.
                    if (ho.WoodBurningStove)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Woodburning Stove", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.replacementCost.heatingUnitCd", "Yes", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    
                }

                // Ordering the fire department is followed by the same pair of dialog checks used
                // after the reorder button. Up to two alerts are closed before the renovation
                // questions start.
                if (browser.ButtonByValueExists("Order Fire Department"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Order Fire Department", LogFileName, false);
                    if (browser.ButtonByValueClick("Order Fire Department", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (CF.DialogBoxExist("Message from webpage"))
                {
                    string msg = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                }
                if (CF.DialogBoxExist("Message from webpage"))
                {
                    string msg = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                }

                // Renovation Section

                if (browser.SelectListByNameExists("dwelling.renovationsBean.hasRenovations"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Renovations", LogFileName, false);
                    // hasRenovations is set to "Yes" whenever the list exists, even if no year
                    // below gets filled. Each renovation type then needs both a non-blank year and
                    // its contractor list. When both are present, the contractor is set to
                    // "Licensed Contractor" before the year is typed.
                    if (browser.SelectListByNameSetBySelection("dwelling.renovationsBean.hasRenovations", "Yes", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";  // do not enter duplicate data useing drop down

                    if (!string.IsNullOrWhiteSpace(heatingYear) && browser.SelectListByNameExists("dwelling.renovationsBean.miscPartyRefHeating"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.renovationsBean.miscPartyRefHeating", "Licensed Contractor", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.renovationsBean.heatingImprovementYear", heatingYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(electricalYear) && browser.SelectListByNameExists("dwelling.renovationsBean.miscPartyRefWiring"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.renovationsBean.miscPartyRefWiring", "Licensed Contractor", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.renovationsBean.wiringImprovementYear", electricalYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(roofYear) && browser.SelectListByNameExists("dwelling.renovationsBean.miscPartyRefRoofing"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.renovationsBean.miscPartyRefRoofing", "Licensed Contractor", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.renovationsBean.roofingImprovementYear", roofYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(plumbingYear) && browser.SelectListByNameExists("dwelling.renovationsBean.miscPartyRefPlumbing"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.renovationsBean.miscPartyRefPlumbing", "Licensed Contractor", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("dwelling.renovationsBean.plumbingImprovementYear", plumbingYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Windstorm section. Construction is set first, and if the list still reads
                // "Select One" afterwards (buildingConstruction matched no option), "Existing" is
                // chosen instead.
                if (browser.SelectListByNameExists("dwelling.windstormLoss.buildingConstruction"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Construction", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.buildingConstruction", buildingConstruction, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    if (browser.SelectListByNameGetSelection("dwelling.windstormLoss.buildingConstruction") == "Select One") { if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.buildingConstruction", "Existing", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Loss Mitigation Rating Plan", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.ratingPlan", windmitRating, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    // After the rating plan is chosen, the code waits until the verification list
                    // exists or CF.ElapsedTime reaches 10, plus one more tick, before setting it.
                    // If the list never appears, the set call still runs.
                    DateTime timeBegin = DateTime.Now;
                    while (!browser.SelectListByNameExists("dwelling.windstormLoss.verificationProcess") && CF.ElapsedTime(timeBegin) < 10) CF.WaitUsingTicks(1);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Loss Mitigation Verification Process", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.verificationProcess", windMitVerification, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    if (browser.SelectListByNameExists("dwelling.windstormLoss.roofShape"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Roof Shape", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.roofShape", roofGeometry, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByNameExists("dwelling.windstormLoss.openingProtectionType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Opening Protection Type", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("dwelling.windstormLoss.openingProtectionType", openingProtection, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                    // The section is closed by clicking the OK button at index 1 among the buttons
                    // whose value is "OK".
                    if (browser.ButtonByValueAndByIndexClick("OK", 1, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                  
            }


            // In handsFree mode, the continue button is clicked here. Otherwise the user is asked
            // to check the entries and click it, and the wait loop below holds until the page
            // changes.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByValueClick("Continue to Coverages >>", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue to Coverages", LogFileName, true);
            }



            // Wait for Next Page //
            while ((browser.SelectListByNameExists("dwelling.replacementCost.constructionCd") || browser.TextBoxByNameExists("dwelling.replacementCost.yearRoofInstalled")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The loop keeps going while either property-page field is still present and
                // neither QRGlobals.NextSite nor QRGlobals.CancelQuoting is set, and it has no
                // timeout. Each pass runs CheckForError and closes any "Message from webpage"
                // alert so the dialog cannot hold up the page change.
                CheckForError();
                CF.WaitUsingTicks(1);
                if (CF.DialogBoxExist("Message from webpage")) { string msg = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()); DialogAutomation.CloseDialogNoTitle(browser.SafehWnd()); }
            }

            // Exit Property and return to Quoting 

            Logging.writeLog("Method: Property Details End", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // "" is returned both when the page advanced and when a global flag ended the wait.
            // The caller cannot tell these two cases apart from this value.
            return "";

        }

    }



}
