/*
 * Fills in the dwelling page of a homeowner quote on the carrier's web site, then submits it and
 * waits for the site to leave that tab. Dwelling does the whole field-entry pass only once,
 * guarded by DwellingALVisited. It finds each input by its label span, a label "for" target or a
 * field reference, then sets it from values held in shared fields of the class. When replacement
 * cost is wanted, it can run a separate cost-estimator class, rebuild the coverage amounts from
 * the result and type them again. Any browser write that reports "NoPage" ends the method with
 * "NoPage". Otherwise it polls until the active tab changes or quoting is cancelled or moved on,
 * and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.Json;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.VariantTypes;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        
        /// <summary>
        /// Returns "NoPage" as soon as a browser write or click reports it, and "" otherwise.
        /// Besides the page, it reads and rewrites shared class state: fieldId and dtNow as scratch
        /// values, coverageA through coverageD, secondaryFuelType, activeTab, and pqMessages, which
        /// collects notes for the user.
        /// </summary>
        private string Dwelling()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName);
            // On a second or later call the whole entry pass is skipped, and control goes straight
            // to the submit and polling part below.
            if (!DwellingALVisited)
            {

                // The flag is set before any field is touched. A "NoPage" return partway through
                // therefore still counts the page as visited, and a later call will not refill it.
                DwellingALVisited = true;
                // fieldId is shared scratch space reused by every lookup. A blank result means
                // this form version does not show the question, and that question is quietly
                // skipped.
                fieldId = GetTextFieldIDBySpan("Year dwelling was built:"); // RiskInput.YearOfConstruction
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    // Free-text boxes go through TextBoxSetValue. Every call in this method passes
                    // "NoRegEx", so label and value text are matched literally.
                    TextBoxSetValue(fieldId, "Setting Year Built", ho.YearBuilt, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Total Square Footage:"); // RiskDwellingInput.SquareFootage
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Square Footage", ho.SquareFeet, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Construction Type:"); // RiskInput.WallConstructionTypeCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    // Drop-down answers go through TextBoxSetLiItemValue with the same string
                    // given twice. The integer argument is 1 here and for the two rental questions
                    // further down, and 2 for the other list items.
                    TextBoxSetLiItemValue(fieldId, "Setting Construction Type", constructionType, constructionType, 1, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Foundation Type:"); // RiskInput.FoundationTypeCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Foundation Type", foundation, foundation,2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Roof Material:"); // RiskInput.RoofTypeCd - List Item
                // Roof material is written only when the box's current text differs from roofType,
                // so an answer that already matches is not entered again.
                if (!String.IsNullOrWhiteSpace(fieldId) && GetTextOrValue(fieldId, new[] { "NoRegEx" }) != roofType)
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Roof Material", roofType, roofType,2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Number of Stories:"); // RiskInput.NumberOfStories - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Number of Stories", stories, stories,2, new[] { "Highlight", "NoRegEx" });
                }

                // The pause and the loading-window wait let any refresh set off by the earlier
                // list choices finish before the heat source question is looked up.
                CF.WaitUsingTicks(1);
                WaitForLoadingWindow();
                fieldId = GetTextFieldIDBySpan("Primary Heat Source:"); // RiskInput.PrimaryHeatSourceTypeCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Primary Heat Source", primaryHeatSource, primaryHeatSource,2, new[] { "Highlight", "NoRegEx" });
                    CF.WaitUsingTicks(2);
                }

                WaitForLoadingWindow();
                // Fuel type is looked up only after the heat source is chosen and the loading
                // window has cleared, so the lookup sees the page as it is after that choice. This
                // span lookup finds the primary fuel label, and the secondary fuel field is later
                // found by field reference for that reason.
                fieldId = GetTextFieldIDBySpan("Type of Fuel:"); // RiskInput.PrimaryHeatSourceFuelTypeCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Type of Fuel", fuelType, fuelType,2, new[] { "Highlight", "NoRegEx" });
                    CF.WaitUsingTicks(2);
                }
                // CheckYearBuilt is called three times in the pass: here, after the secondary heat
                // questions, and before the safety checkboxes.
                CheckYearBuilt();

                // The wood-device question has two wordings. The garage wording is tried through a
                // label "for" lookup first, and the in-unit wording through a span only when that
                // fails.
                fieldId = GetTextFieldIDByLabelFor("Is there any wood, solid fuel or portable kerosene heating device in the garage or other structure?", false);
                if(string.IsNullOrWhiteSpace(fieldId))
                   fieldId = GetTextFieldIDBySpan("Is there a wood-burning device, other than a fireplace or fireplace insert, in the unit?"); // RiskDwellingInput.PrimeOrSecSolidFuelDevices
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Device", LogFileName);
                    // The browser is called directly here, instead of through the helper, so that
                    // its "NoPage" result can end the method. "KeyPress" and "PressTab" are passed
                    // with every such direct write.
                    if (browser.TextBoxByIdSetValue(fieldId, hasWoodBurningDevice, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                }
            
                fieldId = GetTextFieldIDBySpan("Is there a secondary heat source in the dwelling?"); // RiskDwellingInput.DwellingHasSecondaryHeating - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Is there A Secondary Heat Source", hasSecondaryHeatSource, hasSecondaryHeatSource,2, new[] { "Highlight", "NoRegEx" });
                    // The follow-up questions are handled only when the answer is exactly "Yes".
                    // This is a case-sensitive string compare.
                    if (hasSecondaryHeatSource == "Yes")
                    {
                        CF.WaitUsingTicks(2);
                        WaitForLoadingWindow();

                        fieldId = GetTextFieldIDBySpan("Secondary Heat Source:"); // RiskDwellingInput.SecondaryHeatingType - List Item
                        // The secondary source field can appear only after the "Yes" answer is
                        // processed. When the first lookup finds nothing, a single retry follows
                        // CF.WaitUsingTicks.
                        if (string.IsNullOrWhiteSpace(fieldId))
                        {
                            CF.WaitUsingTicks(2);
                            fieldId = GetTextFieldIDBySpan("Secondary Heat Source:"); // RiskDwellingInput.SecondaryHeatingType - List Item
                        }

                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat Source", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, secondaryHeatSource, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(1);
                        }

                        // This field is found by its field reference and not by label, because
                        // "Type of Fuel" also labels the primary fuel field looked up earlier.
                        fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.TypeOfFuelSecondary", true); // RiskDwellingInput.TypeOfFuelSecondary - List Item
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Type of Fuel", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, secondaryFuelType, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                    CF.WaitUsingTicks(1);
                }
            
                CheckYearBuilt();
                // Whichever garage-heating wording is present is answered with a fixed "No". If
                // the first wording exists, this overwrites the hasWoodBurningDevice value typed
                // into the same field above.
                fieldId = GetTextFieldIDByLabelFor("Is there any wood, solid fuel or portable kerosene heating device in the garage or other structure?", false); // RiskDwellingInput.PrimeOrSecSolidFuelDevices
                if (string.IsNullOrWhiteSpace(fieldId))
                {
                    fieldId = GetTextFieldIDByLabelFor("Does any attached / detached garage or outbuilding contain a wood, solid fuel or portable kerosene heating device?", false); // RiskDwellingInput.GarageOrOutbuildingHasWoodBurningStoveOrFireplace - List Item
                }
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Heating in garage", "No", "No", 2, new[] { "Highlight", "NoRegEx" });
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetTextFieldIDByLabelFor("Have hurricane storm shutters or hurricane resistant laminated glass windows or doors been installed on all exterior wall openings?", false); // RiskDwellingInput.HurricaneProtection - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Storm Shutters", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, hurricaneProtection, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                }
                fieldId = GetTextFieldIDBySpan("Hail Resistive Roof Classification:"); // RiskInput.HailClassification - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Hail Resistive Roof Classification", hailClass, hailClass, 2, new[] { "Highlight", "NoRegEx" });
                }

                // Whenever this exclusion question appears, it is answered "Yes" and the signing
                // note is added to pqMessages, so the user sees that the applicant must sign
                // before issue.
                fieldId = GetTextFieldIDByLabelFor("Exclusion of Cosmetic Damage to Roof is required when the hail resistive roof classification", true); // RiskInput.RoofHailExclusion - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistive Roof Classification Agreement", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, "Yes", new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                    pqMessages += "Exclusion of Cosmetic Damage to Roof is required when the hail resistive roof classification is 1, 2, 3 or  4. The Acceptance Exclusion of Cosmetic Damage must be signed by the applicant before this policy can be issued.\r\n";
                }
                fieldId = GetTextFieldIDBySpan("Does any attached / detached garage or outbuilding contain a wood, solid fuel or portable kerosene heating device?"); //RiskDwellingInput.GarageOrOutbuildingHasWoodBurningStoveOrFireplace - List Item
                // This uses the same skip-when-equal guard as roof material, checked with
                // IsNullOrEmpty rather than IsNullOrWhiteSpace.
                if (!String.IsNullOrEmpty(fieldId) && GetTextOrValue(fieldId, new[] { "NoRegEx" }) != outdoorHeating)
                {
                    TextBoxSetLiItemValue(fieldId, "Answering Any garage or outbuilding with wood/solid fuel burning or portable kerosene heating device?", outdoorHeating, outdoorHeating,2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Is the dwelling constructed in accordance with the applicable Fortified Programs standards adopted by the IBHS?"); //RiskDwellingInput.IsTheDwellingFortifiedApproved - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Rowhouse or Townhouse", IBHS, IBHS,2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Is the dwelling a rowhouse or townhouse?"); //RiskDwellingInput.RowhouseTownhouse - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Rowhouse or Townhouse", rowOrTown, rowOrTown, 2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Number of separate living units:"); //RiskDwellingInput.DwellingNumberOfSeparateLivingUnitsCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Number of separate living units", separateLivingUnits, separateLivingUnits,2, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Number of residential dwellings on the same premises:"); // RiskDwellingInput.NumberOfResidentialDwellingsOnTheSamePremises - ListItem
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Number of residential dwellings on the same premises", dwellingsOnPremises, dwellingsOnPremises,2, new[] { "Highlight", "NoRegEx" });
                }

                // The three update years are asked only when anyUpdates is exactly "Yes". After
                // each year, the loading window is awaited so the next field lookup sees the
                // refreshed page.
                fieldId = GetTextFieldIDBySpan("Has the dwelling's electrical, plumbing or heating been updated?");
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has the dwelling's electrical, plumbing or heating been updated?", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, anyUpdates, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                    if (anyUpdates == "Yes")
                    {
                        CF.WaitUsingTicks(2);
                        WaitForLoadingWindow();

                        fieldId = GetTextFieldIDBySpan("Year the electrical was updated:");
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, electricalYear, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                        WaitForLoadingWindow();
                        fieldId = GetTextFieldIDBySpan("Year the plumbing was updated:");
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, plumbingYear, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                        WaitForLoadingWindow();
                        fieldId = GetTextFieldIDBySpan("Year the heating was updated:");
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, heatingYear, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                        WaitForLoadingWindow();
                    }
                }

                fieldId = GetTextFieldIDBySpan("Does the dwelling have a fortified roof?");
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have a fortified roof?", LogFileName);
                    // Loops until the list no longer reads "Select", since a single keyed entry
                    // does not always stick, for at most 10 seconds.
                    dtNow = System.DateTime.Now;
                    // The message below is appended whenever the question is present, whether or
                    // not the loop wrote anything. A field already reading something other than
                    // "Select" is left as is.
                    while (browser.TextBoxByIdGetValue(fieldId) == "Select" && CF.ElapsedTime(dtNow) <= 10)
                    {
                        if (browser.TextBoxByIdSetValue(fieldId, "No", new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage") // Set Default to No if Not Set
                            return "NoPage";
                    }
                    pqMessages += "Default answer of No was set for if the dwelling has a fortified roof \n\r";
                    CF.WaitUsingTicks(2);
                }

                WaitForLoadingWindow();
                fieldId = GetTextFieldIDBySpan("Has the roof of the dwelling been updated?");
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has the roof of the dwelling been updated?", LogFileName);
                    // One write of roofBeenUpdated comes first, then the same retry-while-"Select"
                    // loop as the fortified roof question, bounded by CF.ElapsedTime(dtNow) <= 10.
                    if (browser.TextBoxByIdSetValue(fieldId, roofBeenUpdated, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                    dtNow = System.DateTime.Now;
                    while (browser.TextBoxByIdGetValue(fieldId) == "Select" && CF.ElapsedTime(dtNow) <= 10)
                    {
                        if (browser.TextBoxByIdSetValue(fieldId, roofBeenUpdated, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                            return "NoPage";
                    }
                    // The roof year question is visited only on an exact "Yes" answer.
                    if (roofBeenUpdated == "Yes")
                    {
                        CF.WaitUsingTicks(2);
                        WaitForLoadingWindow();

                        fieldId = GetTextFieldIDBySpan("Year the roof was updated:");
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                            // Retries while the year box is empty. If ho.UpdateRoofYear is empty,
                            // the loop is not entered.
                            while (browser.TextBoxByIdGetValue(fieldId) == "" && !String.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                            {
                                if (browser.TextBoxByIdSetValue(fieldId, ho.UpdateRoofYear, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                    return "NoPage";
                            }
                        }
                    }
                }
            
                // This first entry of the coverage amounts uses the values as they stand before
                // any replacement-cost recalculation. coverageA also feeds the unit-owner building
                // coverage and current market value fields, whichever of them appear.
                fieldId = GetTextFieldIDBySpan("Amount of Insurance:"); // RiskInput.AmountOfInsurance - Number
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Amount of Insurance", coverageA, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.AmountOfUnitOwnersBuildingCoverage", true);
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Amount of unit owners building coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageA, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                }

                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.CurrentMarketValueMinusLandValue", true); // RiskDwellingInput.CurrentMarketValueMinusLandValue - Number
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Current market value", coverageA, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDBySpan("Amount of personal property coverage:"); // RiskInput.AmountOfPersonalPropertyCoverage - Number
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageC, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                }

                CF.WaitUsingTicks(2);
                // The replacement-cost question has two wordings. Whichever is found gets
                // replacementCost, then the page load and loading window are awaited before going
                // on.
                fieldId = GetTextFieldIDBySpan("Replacement Cost Value:"); // RiskInput.ReplacementValue - Number
                if (string.IsNullOrWhiteSpace(fieldId))
                    fieldId = GetTextFieldIDBySpan("Does the applicant want replacement cost on the dwelling?"); // RiskInput.ReplacementCostEstimatorCd - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Does the applicant want replacement cost on the dwelling", replacementCost, replacementCost,2, new[] { "Highlight", "NoRegEx" });
                    browser.WaitForComplete(10);
                    WaitForLoadingWindow();
                }

                // The block runs when the user asked for replacement cost or ho.RCE is true.
                // Update is clicked first, and the loading window is awaited before anything else
                // is checked.
                if (replacementCost == "Yes" || ho.RCE)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update", LogFileName);
                    if (browser.SpanByTextClick("Update", new[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(3);
                    WaitForLoadingWindow();

                    CF.WaitUsingTicks(1);

                    // The estimator path needs both ho.RCE and the estimator link on the page.
                    // QRGlobals.GetRCEAmountAll is asked first: a non-empty answer becomes
                    // coverageA directly, and an empty one starts the browser-driven estimator.
                    if (ho.RCE && browser.SpanByTextExists("Go to 360Value Cost Estimator"))
                    {
                        string pq = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                        if (string.IsNullOrEmpty(pq))
                        {
                            // QRGlobals.RCEValue is cleared first. This way a value left from an
                            // earlier run cannot pass the empty check after the estimator
                            // finishes.
                            QRGlobals.RCEValue = "";
                            infoBox.Update(browser.SafehWnd(), "Clicked Go to 360Value Cost Estimator", LogFileName);
                            browser.SpanByTextClick("Go to 360Value Cost Estimator", new[] { "Highlight" });
                            CF.WaitUsingTicks(2);
                            // The browser is attached to the estimator page. Whichever of the two
                            // OK links exists is clicked, and the browser is attached back to the
                            // main site before the estimator class takes over.
                            browser.AttachToPageByURL(@"https://www.foremoststar.com/nssWeb/pages/replacementCostEstimator.xhtml", AttachToPageTimeoutLength);
                            if (browser.LinkByIdExists("costReplacementForm:MSBOKBtn"))
                                browser.LinkByIdClick("costReplacementForm:MSBOKBtn");
                            else if (browser.LinkByIdExists("costReplacementForm:VeriskOKBtn"))
                                browser.LinkByIdClick("costReplacementForm:VeriskOKBtn");
                            CF.WaitUsingTicks(2);
                            browser.AttachToPageByURL(@"foremoststar.com", AttachToPageTimeoutLength);
                            // The estimator object is disposed by the using block. Errors from
                            // StartRCE are logged to both the general log and the estimator's own
                            // log. The outer empty catch absorbs failures in construction or
                            // disposal, so a failed estimate never stops the dwelling pass.
                            try
                            {
                                using (Site_360Value_RCE rce = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", "dctPopup"))
                                {
                                    try
                                    {
                                        rce.StartRCE();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                                    }
                                }
                            }
                            catch
                            { }

                            // An empty RCEValue leaves coverageA unchanged and records a note.
                            // Otherwise RCEValue goes through CF.RoundUp with 1000 to become the
                            // new coverageA.
                            if (string.IsNullOrEmpty(QRGlobals.RCEValue))
                                pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                            else
                                coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                        }
                        else
                        {
                            coverageA = pq;
                        }

                        // B, C and D are rebuilt from the new coverageA when a percent is given
                        // that is not "Custom". Otherwise each comes from the stored amount
                        // through CF.GetNumbersOnly and CF.RoundUp with 1000.
                        if (!String.IsNullOrWhiteSpace(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom")
                            coverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent);
                        else
                            coverageB = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageB), 1000);

                        if (!String.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                            coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                        else
                            coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 1000);

                        if (!String.IsNullOrWhiteSpace(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom")
                            coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
                        else
                            coverageD = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageD), 1000);

                        // Coverage D has a floor of 0.2 times coverage A when both AL and HO6
                        // hold. For example, with coverageA "200000" and coverageD "30000", the
                        // floor is 40000, so coverageD becomes "40000". A coverageD of "50000" is
                        // left alone.
                        if (AL && HO6)
                        {
                            if (CF.ConvertStringToDouble(coverageD) < CF.ConvertStringToDouble(coverageA) * .2)
                                coverageD = (CF.ConvertStringToDouble(coverageA) * .2).ToString(); // 20% of Coverage A Minimum if not >= 20% of Coverage A
                        }

                        // The new amounts are typed again, found this time by field reference.
                        // Only coverageA and coverageC are written back; this method does not type
                        // coverageB or coverageD anywhere.
                        fieldId = GetTextFieldIDByFieldRef("RiskInput.AmountOfInsurance", true); // RiskInput.AmountOfInsurance - Number
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Amount of Insurance", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, coverageA, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                        fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.CurrentMarketValueMinusLandValue", true); // RiskDwellingInput.CurrentMarketValueMinusLandValue - Number
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Current market value", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, coverageA, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }

                        fieldId = GetTextFieldIDBySpan("Amount of personal property coverage:"); // RiskInput.AmountOfPersonalPropertyCoverage - Number
                        if (!String.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, coverageC, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                    }

                    // This runs for every replacement-cost case, after any estimator step. When
                    // the page shows the replacement value as read-only text, its digits replace
                    // coverageA. That displayed figure wins over the estimate.
                    fieldId = GetDivIDByLabelFor("Replacement Cost Value:"); //RiskInput.ReplacementValue - Number
                    if (!String.IsNullOrWhiteSpace(fieldId))
                    {
                        coverageA = CF.GetNumbersOnly(browser.DivByIdGetText(fieldId));
                    }

                    // If the replacement value is an editable box instead, it is retried once
                    // after CF.WaitUsingTicks and set to coverageA.
                    fieldId = GetTextFieldIDBySpan("Replacement Cost Value:"); // RiskInput.ReplacementValue - Number
                    if (string.IsNullOrWhiteSpace(fieldId)) {
                        CF.WaitUsingTicks(2);
                        fieldId = GetTextFieldIDBySpan("Replacement Cost Value:"); // RiskInput.ReplacementValue - Number
                    }
                    if (!String.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost value", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, coverageA, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                            return "NoPage";
                    }
                }

                CheckYearBuilt();
                // Each safety checkbox is only ever checked, never cleared. It needs both the box
                // on the page and its matching flag; a missing box or false flag leaves the page
                // as it was.
                fieldId = GetCheckBoxIDByLabelFor("Deadbolt");
                if (!String.IsNullOrWhiteSpace(fieldId) && ho.underwriting.Deadbolts)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolt", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }
                fieldId = GetCheckBoxIDByLabelFor("Smoke detector");
                // The smoke detector box is checked for any non-blank ho.FireAlarm other than
                // exactly "None".
                if (!String.IsNullOrWhiteSpace(fieldId) && !String.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                    SetCheckBoxToChecked(fieldId);// RiskInput.SmokeAlarmCd - CheckBox
                }
                fieldId = GetCheckBoxIDByLabelFor("Fire extinguisher");
                if (!String.IsNullOrWhiteSpace(fieldId) && ho.underwriting.FireExtinguisher)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }
                fieldId = GetCheckBoxIDByLabelFor("Burglar alarm (includes both local & central)");
                if (!String.IsNullOrWhiteSpace(fieldId) && burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByLabelFor("Monitored Central Burglar Alarm");
                if (!String.IsNullOrWhiteSpace(fieldId) && centralBurglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByLabelFor("Local Burglar Alarm");
                if (!String.IsNullOrWhiteSpace(fieldId) && localBurglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByLabelFor("Central fire alarm");
                if (!String.IsNullOrWhiteSpace(fieldId) && centralFireAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }
                fieldId = GetCheckBoxIDByLabelFor("Sprinkler");
                if (!String.IsNullOrWhiteSpace(fieldId) && hasSprinklers)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }
                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.NumberOfRentalAndVacantSiteBuiltProperties", true);
                if (!String.IsNullOrWhiteSpace(fieldId)) // handling extra field cause issues some times if empty - sets it to RiskDwellingInput.NumberOfRentalAndVacantSiteBuiltProperties
                {
                    TextBoxSetValue(fieldId, "Setting Number of rental sites", "1", new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.IsPropertyManagedByManagementCompany", true); // RiskDwellingInput.IsPropertyManagedByManagementCompany - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Management Company", "No", "No", 1, new[] { "Highlight", "NoRegEx" });
                }

                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.DoesTheApplicantBelongToLandlordAssc", true); // RiskDwellingInput.DoesTheApplicantBelongToLandlordAssc - List Item
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Landlord Association", "No", "No", 1, new[] { "Highlight", "NoRegEx" });
                    CF.WaitUsingTicks(2);
                }

                fieldId = GetCheckBoxIDByFieldRef("RiskDwellingInput.NoSecurity"); // RiskDwellingInput.NoSecurity - CheckBox
                if (!String.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Tenant Screening", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                // This second pass over the secondary heat source writes only when the field still
                // reads "Select". It covers the case where the field was not found, or not
                // reached, in the "Yes" branch earlier, without overwriting a value already
                // chosen.
                fieldId = GetTextFieldIDBySpan("Secondary Heat Source:"); // RiskDwellingInput.SecondaryHeatingType - List Item
                if (string.IsNullOrWhiteSpace(fieldId))
                {
                    CF.WaitUsingTicks(2);
                    fieldId = GetTextFieldIDBySpan("Secondary Heat Source:"); // RiskDwellingInput.SecondaryHeatingType - List Item
                }
                if (!String.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdGetValue(fieldId) == "Select")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat Source", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, secondaryHeatSource, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                // The secondary fuel is handled for any non-empty secondaryHeatSource other than
                // "None". The field-reference lookup is tried first, and it writes only over
                // "Select".
                if (!String.IsNullOrEmpty(secondaryHeatSource) && secondaryHeatSource != "None")
                {
                    fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.TypeOfFuelSecondary", true); // RiskDwellingInput.TypeOfFuelSecondary - List Item
                    if (!String.IsNullOrWhiteSpace(fieldId))
                    {
                        if (browser.TextBoxByIdGetValue(fieldId) == "Select")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Type of Fuel", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, secondaryFuelType, new[] { "Highlight", "NoRegEx", "KeyPress", "PressTab" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                    else
                    {
                        //Special Case - Site Developer keeps changing field Ids. So workaround until fixed
                        if (browser is AutomateChrome ac)
                        {
                            // When the field reference is not found under AutomateChrome, every
                            // element with class fieldLabelTxt is scanned. The first label
                            // containing "Type of Fuel" is taken as the primary one and skipped,
                            // and the second match is used. A third or later match is never
                            // reached because of the break.
                            var fieldLabels = ac._driver.FindElements(By.ClassName("fieldLabelTxt"));
                            bool fieldFound = false;
                            for (int i = 0; i < fieldLabels.Count; i++)
                            {
                                if (fieldLabels[i].Text.Contains("Type of Fuel") && !fieldFound)
                                {
                                    fieldFound = true;
                                }
                                else if (fieldLabels[i].Text.Contains("Type of Fuel") && fieldFound)
                                {
                                    var element = ac.Parent(fieldLabels[i], 1, "*");
                                    // The input id is built from the label's parent element id,
                                    // minus its first character, plus "-inputEl". For example, a
                                    // parent id "x12" gives "12-inputEl".
                                    fieldId = element.GetAttribute("id").Substring(1) + "-inputEl";
                                    if (!String.IsNullOrWhiteSpace(fieldId))
                                    {
                                        // Only on this fallback path is secondaryFuelType
                                        // recomputed from secondaryHeatSource by GetFuelType, and
                                        // the write is made without "NoRegEx".
                                        secondaryFuelType = GetFuelType(secondaryHeatSource);
                                        infoBox.Update(browser.SafehWnd(), "Setting Type of Fuel", LogFileName);
                                        if (browser.TextBoxByIdSetValue(fieldId, secondaryFuelType, new[] { "Highlight", "KeyPress", "PressTab" }) == "NoPage")
                                            return "NoPage";
                                        CF.WaitUsingTicks(2);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // On every call, after the entry pass or straight away on later calls, handsFree
            // decides the next step. Either Update (if visible) and Continue and Save are clicked
            // automatically, or the user is told to check the page and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Update", LogFileName);
                if (browser.SpanByTextIsVisible("Update"))
                {
                    if (browser.SpanByTextClick("Update", new[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(5);
                    WaitForLoadingWindow();
                }
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Continue and Save", LogFileName);
                if (browser.SpanByTextClick("Continue and Save", new[] { "Highlight" }) == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Page Completed. Verify Entries And Click Continue and Save", LogFileName, true);
            }
            dtNow = System.DateTime.Now;
            // There is no iteration cap: the loop ends only when activeTab changes or
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set. In manual mode it just polls
            // while the user works.
            while (activeTab == "Dwelling"  && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // In hands-free mode, whenever CF.ElapsedTime(dtNow) exceeds 10 with the tab
                // unchanged, Update and Continue and Save are clicked again. The timer is then
                // restarted, so resubmits repeat for as long as the page stays.
                if (CF.ElapsedTime(dtNow) > 10 && handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update", LogFileName);
                    if (browser.SpanByTextClick("Update", new[] { "Highlight" }) == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.SpanByTextClick("Continue and Save", new[] { "Highlight" }) == "NoPage")
                        return "NoPage";

                    dtNow = System.DateTime.Now;
                }
                CheckForErrors();
                // The prompt saying that changes do not carry over to the estimator comes in two
                // forms: a span answered through a "Yes" button, or a div answered through a "Yes"
                // span.
                if (browser.SpanByTextExists(@"Changes made in ForemostSTAR do not automatically update in 360Value. Each system will need to be manually updated. Click Yes to continue processing.", new[] { "UseRegEx" }))
                {
                    browser.ButtonByTextClick("Yes");
                }
                else if (browser.DivByTextExists(@"Changes made in ForemostSTAR do not automatically update in 360Value. Each system will need to be manually updated. Click Yes to continue processing. Click No to remain on the Dwelling page.", new[] { "UseRegEx" }))
                {
                    browser.SpanByTextClick("Yes");
                }
                CF.WaitUsingTicks(1);
                try
                {
                    if (browser is AutomateChrome ac)
                    {
                        // Underwriting warnings are read from the first iframe. The warning div's
                        // id is looked up from the frame element before the driver switches into
                        // it. The text is appended to pqMessages with no separator, on every pass
                        // in which that div exists.
                        var frames = ac.FindElementsByXPath("//iframe");
                        if (frames.Count > 0)
                        {
                            string fieldIdWarning = GetDivIDByFieldRefFrame(frames[0], "AllUWRulesUnderwritingWarnings.WarningText");
                            // The driver is switched back to the main page afterwards. Any error in
                            // this block is ignored so the loop can keep polling.
                            ac._driver.SwitchTo().Frame(frames[0]);
                            if (browser.DivByIdExists(fieldIdWarning))
                            {
                                pqMessages += browser.DivByIdGetText(fieldIdWarning);
                            }
                            if (browser.SpanByTextExists("Close Window"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Close Window", LogFileName);
                                if (browser.SpanByTextClick("Close Window", new[] { "Highlight" }) == "NoPage")
                                    return "NoPage";
                            }
                        }
                    }
                }
                catch
                { }
                finally
                {
                    try
                    {
                        // The finally block also runs when the Close Window click returns
                        // "NoPage", so the driver is always pointed back at the main page. Its own
                        // try keeps a failed switch from escaping the loop.
                        if (browser is AutomateChrome ac2) ac2._driver.SwitchTo().DefaultContent();
                    }
                    catch { }
                }

                // Refreshing activeTab at the end of each pass is what lets the loop condition see
                // the site move off the dwelling tab.
                activeTab = GetActiveTab();
            }
            // An empty string means the method ended normally. This includes the case where it
            // stopped because quoting was cancelled or moved to the next site.
            return "";
        }
    }
}
