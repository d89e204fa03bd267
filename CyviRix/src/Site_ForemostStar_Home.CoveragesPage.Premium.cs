/*
 * Fills the coverages step of a homeowners or dwelling quote on a carrier web site and then
 * captures the premium, driving the page through a browser-automation wrapper over Selenium.
 * Coverages2 fills each coverage field it can find by field reference, using values already held
 * on the class, and waits for the loading overlay after every change. It then either clicks Update
 * Premium itself (hands-free) or waits for the user to click it, and polls the page until the
 * active tab changes or quoting is cancelled. Each time a non-zero premium shows, it records any
 * product the site switched to and calls PremiumAL, which saves the quote. TechnicalErrorPage
 * records a zero quote for the site's error page, and the remaining helpers set text boxes, list
 * items and check boxes with fallback methods, sharing fieldId, premiumDivID, wo, addDesc and
 * pqMessages.
 */
using CyviRix.Automation;
using RestSharp;
using System;
using System.Linq;
using static CyviRix.Logging;
using System.Security.Policy;
using OpenQA.Selenium;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Guards the recursive retry in TextBoxSetValue. It is true only while a retry is running,
        /// so an exception thrown inside that retry is logged instead of starting another one, and
        /// the finally block resets it even when the retry throws.
        /// </summary>
        private bool textBoxSetValueRetrying;
        /// <summary>
        /// Always returns an empty string. The field id is found from the label span text, and the
        /// year is written only when the box's current value differs from ho.YearBuilt.
        /// </summary>
        private string CheckYearBuilt()
        {
            infoBox.Update(browser.SafehWnd(), "Searching for Fields to set. . .", LogFileName);
            // The id is looked up again on each call because the page can rebuild its fields, and
            // the shared fieldId is overwritten here.
            fieldId = GetTextFieldIDBySpan("Year dwelling was built:");
            // When the invalid-entry message is on the page, the header tool button is clicked
            // before the field value is read.
            if (browser.ElementByTextExists("There is invalid entry on the page.  Please make any necessary corrections before continuing."))
            {
                browser.DivByClassClick("x-tool x-box-item x-tool-default x-tool-after-title");
            }
            if (browser.TextBoxByIdGetValue(fieldId) != ho.YearBuilt && !string.IsNullOrWhiteSpace(fieldId))
            {
                TextBoxSetValue(fieldId, "Setting Year Built", ho.YearBuilt, "Highlight", "NoRegEx");
            }
            return "";
        }

        /// <summary>
        /// Returns "NoPage" as soon as any set or click reports that the page is gone; otherwise it
        /// returns "". The field-filling block runs only on the first call for this instance, while
        /// the premium wait and polling below run on every call.
        /// </summary>
        private string Coverages2()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            // The flag is set before any field is touched, so a later call skips the whole fill
            // block even if this pass returned early with "NoPage".
            if (!CoveragesALVisited)
            {
                CoveragesALVisited = true;
                // For SC, the product tab is picked first. HO3 clicks its product span, and a DP
                // form type prefers the matching dwelling-fire span but falls back to the other
                // one. For example, DP1 with only "Dwelling Fire Three" shown clicks that span.
                if (SC && HO3)
                {
                    browser.SpanByTextClick("Foremost Classic CL");
                    CF.WaitUsingTicks(1);
                } else if (SC && ho.FormType.Contains("DP"))
                {
                    if (DP1)
                    {
                        if (browser.SpanByTextExists("Dwelling Fire One"))
                        {
                            browser.SpanByTextClick("Dwelling Fire One");
                            CF.WaitUsingTicks(1);
                        }
                        else if (browser.SpanByTextExists("Dwelling Fire Three"))
                        {
                            browser.SpanByTextClick("Dwelling Fire Three");
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else if (DP3)
                    {
                        if (browser.SpanByTextExists("Dwelling Fire Three"))
                        {
                            browser.SpanByTextClick("Dwelling Fire Three");
                            CF.WaitUsingTicks(1);
                        }
                        else if (browser.SpanByTextExists("Dwelling Fire One"))
                        {
                            browser.SpanByTextClick("Dwelling Fire One");
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                // Field ids are resolved from the page as it stands, so the product switch must
                // finish loading before any lookup.
                WaitForLoadingWindow();
                // The deductible lives under a different field reference per product. Each
                // reference is tried in order and the first non-blank id wins. If only the last
                // reference exists, four blank lookups come before it.
                fieldId = GetTextFieldIDByFieldRef("DwellingInputNonShredded.DeductibleDF3", true);
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByFieldRef("DwellingInputNonShredded.DeductibleHO3", true);
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByFieldRef("PersonalPropertyInputNonShredded.DeductibleHO4", true);
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByFieldRef("UnitOwnersBuildingPropertyInputNonShedded.DeductibleDF6", true);
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByFieldRef("PersonalPropertyInputNonShredded.DeductibleHO6", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The deductible is passed as both the wanted value and the default list item,
                    // with a max wait of 1.
                    TextBoxSetLiItemValue(fieldId, "Setting Deductible", deductible, deductible, 1, "Highlight", "NoRegEx");
                    WaitForLoadingWindow();
                }
                // Unit Owners Building Properties Limit
                fieldId = GetTextFieldIDByFieldRef("UnitOwnersBuildingPropertyInput.Limit", true);
                // A blank id means the field is absent for this product, and the step is skipped.
                // The same test gates every field below.
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Building Coverage", LogFileName);
                    // The set call focuses, clicks, fills and blurs the box, sends key presses and
                    // then Tab. Its "NoPage" result is passed straight up so the caller can stop.
                    if (browser.TextBoxByIdSetValue(fieldId, coverageA, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Update Premium", LogFileName);
                // The premium is refreshed here, after the deductible and unit-owners limit and
                // before the remaining coverages are set.
                if (browser.SpanByTextClick("Update Premium", "Highlight") == "NoPage") return "NoPage";
                WaitForLoadingWindow();
                fieldId = GetTextFieldIDByFieldRef("ReplacementCostDwellingCovering15YrsOrMoreInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance Law", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, ordinanceLaw, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                // Personal property is raised only when the carrier's current limit is lower than
                // coverageC. Both values are compared as integers taken from their digits.
                fieldId = GetTextFieldIDByFieldRef("PersonalPropertyInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId)) {
                    string carrierPP = browser.TextBoxByIdGetValue(fieldId, "NoRegEx");
                    // For example, a carrier box showing "$25,000" gives 25000 and a coverageC of
                    // "20000" gives 20000. Since 25000 is not less than 20000, the carrier's value
                    // stays and a note is added to pqMessages.
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(carrierPP)) < CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageC)))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Personal Property", coverageC, coverageC, 1, "Highlight", "NoRegEx");
                        WaitForLoadingWindow();
                    } else
                    {
                        // The note quotes the carrier's text as read, including any symbols, and
                        // each note ends with a blank line.
                        pqMessages += $"Personal Property set to carrier's minimum of {carrierPP}\r\n\r\n";
                    }
                }
                // The replacement-cost personal property selection is written unconditionally when
                // the field exists.
                fieldId = GetTextFieldIDByFieldRef("ReplacementCostPersonalPropertyInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost Personal Property", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, replacementCostCoverage, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                fieldId = GetTextFieldIDByFieldRef("ReplacementCostDwellingCovering15YrsOrMoreInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost w/15 Year Roof Limit", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, replacementCostCoverage, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }

                // Additional living expense follows the same rule with coverageD: it is raised
                // only when the carrier's value is lower. Otherwise the carrier's value is kept
                // and noted.
                fieldId = GetTextFieldIDByFieldRef("AdditionalLivingExpenseInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    string carrierPP = browser.TextBoxByIdGetValue(fieldId, "NoRegEx");
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(carrierPP)) < CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageD)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, coverageD, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        WaitForLoadingWindow();
                    } else {
                        pqMessages += $"Coverage D set to carrier's minimum of {carrierPP}\r\n\r\n";
                    }
                }
                // Loss of rents also takes coverageD, but without the minimum comparison used for
                // additional living expense.
                fieldId = GetTextFieldIDByFieldRef("LossOfRentsInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Rent", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageD, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                // Both liability references below receive coverageE. Whichever one exists on the
                // page is set, the first by typing and the second through the list-item setter.
                fieldId = GetTextFieldIDByFieldRef("PersonalLiabilityInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability Limit", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageE, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                fieldId = GetTextFieldIDByFieldRef("PremisesLiabilityInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Premises Liability Limit", coverageE, coverageE, 1, "Highlight", "NoRegEx");
                    WaitForLoadingWindow();
                }
                // Medical payments is typed in with the full event sequence. If the box then reads
                // blank, the value is written once more with only the highlight and no-regex
                // options.
                fieldId = GetTextFieldIDByFieldRef("MedicalPaymentsToOthersInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageF, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldId)))
                    {
                        if (browser.TextBoxByIdSetValue(fieldId, coverageF, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                // This second medical-payments reference is set through the list-item path with
                // coverageF, for pages that use this field instead.
                fieldId = GetTextFieldIDByFieldRef("MedicalPaymentsInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Medical Payments", coverageF, coverageF, 1, "Highlight", "NoRegEx");
                    WaitForLoadingWindow();
                }
                // Personal injury takes the personalInjury selection as given, with no comparison
                // against the page.
                fieldId = GetTextFieldIDByFieldRef("PersonalInjuryLiabilityCoverageInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, personalInjury, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                // An HO-4 form type always uses the reference that includes masonry veneer.
                if (ho.FormType.Contains("HO-4"))
                {
                    fieldId = GetTextFieldIDByFieldRef("EarthquakeCoverageIncludingMasonryVeneerInput.CoverageSelection", true);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, earthquakeCoverage, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        WaitForLoadingWindow();
                    }
                }
                else
                {
                    // Other forms use "Including" when the construction type mentions masonry
                    // veneer or the form is HO6, and "Excluding" otherwise. For example, a "Frame"
                    // construction on a non-HO6 form builds
                    // EarthquakeCoverageExcludingMasonryVeneerInput.CoverageSelection.
                    string masonryVeneer = (constructionType.Contains("Masonry Veneer") || HO6) ? "Including" : "Excluding";
                    fieldId = GetTextFieldIDByFieldRef($"EarthquakeCoverage{masonryVeneer}MasonryVeneerInput.CoverageSelection", true);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, earthquakeCoverage, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        WaitForLoadingWindow();
                    }
                }
                // Identity fraud and permitted incidental business below are plain selections,
                // written whenever their field exists.
                fieldId = GetTextFieldIDByFieldRef("IdentityFraudExpenseAndManagementInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Fraud", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, identityTheft, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                fieldId = GetTextFieldIDByFieldRef("PermittedIncidentalBusinessInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Permitted Incidental Business", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, businessCoverage, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                // Loss assessment is skipped entirely when no value is supplied.
                if (!string.IsNullOrWhiteSpace(lossAssessment))
                {
                    // The earthquake-specific limit is tried only for HO3 when the deductible's
                    // digits are not exactly "0". An empty digits result is not "0", so it also
                    // takes this branch.
                    if (CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0" && HO3)
                    {
                        fieldId = GetTextFieldIDByFieldRef("LossAssessmentCoverageForEarthquakeInput.Limit", true);
                        if (!string.IsNullOrWhiteSpace(fieldId) && CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, lossAssessment, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                            WaitForLoadingWindow();
                        }
                        else
                        {
                            // When the earthquake loss-assessment field is absent, the general
                            // loss-assessment limit is used instead.
                            fieldId = GetTextFieldIDByFieldRef("LossAssessmentCoverageInput.Limit", true);
                            if (!string.IsNullOrWhiteSpace(fieldId)) // HO4 and HO6
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                                if (browser.TextBoxByIdSetValue(fieldId, lossAssessment, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                                WaitForLoadingWindow();
                            }
                        }
                    }
                    else
                    {
                        // For forms other than HO3, or for a "0" earthquake deductible, only the
                        // general loss-assessment limit is tried.
                        fieldId = GetTextFieldIDByFieldRef("LossAssessmentCoverageInput.Limit", true);
                        if (!string.IsNullOrWhiteSpace(fieldId)) // HO4 and HO6
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, lossAssessment, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                            WaitForLoadingWindow();
                        }
                    }
                }
                // The water backup selection is set before its amount, because the amount field is
                // looked up only after the selection's loading overlay clears.
                fieldId = GetTextFieldIDByFieldRef("WaterBackupOfSewerOrDrainsInput.CoverageSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, waterBackup, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    WaitForLoadingWindow();
                }
                // The amount goes through the list-item setter, with waterBackupAmount as both the
                // value and the default.
                fieldId = GetTextFieldIDByFieldRef("WaterBackupOfSewerOrDrainsInput.Limit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Water Backup Amount", waterBackupAmount, waterBackupAmount, 1, "Highlight", "NoRegEx");
                    WaitForLoadingWindow();
                }
                // The exclusion list item is chosen from the dog-liability flag.
                fieldId = GetTextFieldIDByFieldRef("AnimalLiabilityExclusionInput.FormSelection", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // A true DogLiability maps to "No Exclusion" and false maps to "Exclusion
                    // Added".
                    string dogLiability = ho.DogLiability ? "No Exclusion" : "Exclusion Added";
                    TextBoxSetLiItemValue(fieldId, "Setting Animal Liability Exclusion", dogLiability, dogLiability, 1, "Highlight", "NoRegEx");
                    WaitForLoadingWindow();
                }
                // The wind/hail setting is only read, never written. Its div is found by field
                // reference rather than as a text box.
                fieldId = GetDivIDByFieldRef("WindstormOrHailExclusionInput.CoverageSelection");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // A note goes into addDesc only when the site shows the exclusion while the
                    // requested wind/hail deductible is not "Excluded".
                    if (browser.DivByIdGetText(fieldId) == "Exclusion Added" && ho.WindHailDeductible != "Excluded") addDesc += " Wind Hail coverage was excluded by ForemostStar.";
                    WaitForLoadingWindow();
                }

            }
            // Hands-free mode clicks Update Premium itself. The manual branch instead waits for
            // the user to press it.
            if (handsFree)
            {
                //Update the premium, if applicable
                infoBox.Update(browser.SafehWnd(), "Clicked Update Premium", LogFileName);
                if (browser.SpanByTextClick("Update Premium", "Highlight") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
                WaitForLoadingWindow();
                // The total dwelling premium div id is stored in premiumDivID for the polling loop
                // and PremiumAL. A premium whose digits are "0" leads to a click on Continue and
                // Save.
                premiumDivID = GetDivIDByFieldRef("RiskPurePremiumsNonShredded.TotalDwellingPremium");
                //Manual way of clicking Continue and Save
                if (CF.GetNumbersOnly(browser.DivByIdGetText(premiumDivID)) == "0")
                {
                    if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage") return "NoPage";
                }
            } else
            {
                // The loop polls every half tick and ends once the Update Premium span disappears
                // or the loading overlay becomes visible, either of which is taken as the user
                // having clicked.
                infoBox.Update(browser.SafehWnd(), "Verify Entries And Click Update Premium", LogFileName, true);
                while (browser.SpanByTextExists("Update Premium"))
                {
                    if (browser.DivByIdIsVisible("loadingWindow"))
                    {
                        break;
                    }
                    CF.WaitUsingTicks(.5);
                }
            }
            // This settle wait runs in both modes before polling starts.
            CF.WaitUsingTicks(1);
            WaitForLoadingWindow();
            // Polls once per tick while the Coverages tab is active and neither NextSite nor
            // CancelQuoting is set. Each pass checks for errors, refreshes the active tab and
            // re-finds the premium div.
            while (activeTab == "Coverages" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                activeTab = GetActiveTab();
                premiumDivID = GetDivIDByFieldRef("RiskPurePremiumsNonShredded.TotalDwellingPremium");
                // Nothing is saved while the premium digits are "0". Once they are not, the
                // product shown is compared with the one requested before the premium is read.
                if (CF.GetNumbersOnly(browser.DivByIdGetText(premiumDivID)) != "0")
                {
                    // If HO3 was requested but its product span is missing, a dwelling-fire span
                    // present instead changes PQ.FormType to DP3 or DP1 and adds a note. HO6 only
                    // adds a note for DF6 and never changes FormType.
                    if (HO3)
                    {
                        if (!browser.SpanByTextExists("Foremost Classic CL"))
                        {
                            if (browser.SpanByTextExists("Dwelling Fire Three"))
                            {
                                PQ.FormType = QRFrontDoor.FormType.DP3;
                                addDesc += " Property was quoted as a DP3 by Foremost.";
                            } else if (browser.SpanByTextExists("Dwelling Fire One"))
                            {
                                PQ.FormType = QRFrontDoor.FormType.DP1;
                                addDesc += " Property was quoted as a DP1 by Foremost.";
                            }
                        } 
                    } else if (HO6)
                    {
                        if (!browser.SpanByTextExists("Condo HO6"))
                        {
                            if (browser.SpanByTextExists("Condo DF6")) addDesc += " Property was quoted as a DF6 by Foremost.";
                        }
                    } else if (ho.FormType.Contains("DP"))
                    {
                        // A DP request that came back as the other dwelling-fire product, or for
                        // DP3 as the HO3 product, updates PQ.FormType and addDesc.
                        if (DP1)
                        {
                            if (!browser.SpanByTextExists("Dwelling Fire One"))
                            {
                                if (browser.SpanByTextExists("Dwelling Fire Three"))
                                {
                                    PQ.FormType = QRFrontDoor.FormType.DP3;
                                    addDesc += " Property was quoted as a DP3 by Foremost.";
                                }
                            }
                        }
                        else if (DP3)
                        {
                            if (!browser.SpanByTextExists("Dwelling Fire Three"))
                            {
                                if (browser.SpanByTextExists("Dwelling Fire One"))
                                {
                                    PQ.FormType = QRFrontDoor.FormType.DP1;
                                    addDesc += " Property was quoted as a DP1 by Foremost.";
                                } else if (browser.SpanByTextExists("Foremost Classic CL"))
                                {
                                    PQ.FormType = QRFrontDoor.FormType.HO3;
                                    addDesc += " Property was quoted as a HO3 by Foremost.";
                                }
                            }
                        }
                    }
                    // This can run on many passes of the loop. PremiumAL compares against wo, so a
                    // premium already saved is not saved again.
                    PremiumAL();
                }
            }
            return "";
        }

        /// <summary>
        /// Saves the quote when a new premium appears, then waits on the page until the premium
        /// changes or quoting stops.
        /// </summary>
        private void PremiumAL()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
            // Keeps only digits and the decimal point of the div text, so the premium can be
            // compared as a plain string.
            string premium = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText(premiumDivID));
            // wo holds the last saved premium. For example, a second call that reads the same
            // digits skips saving and goes straight to the wait loop.
            if (premium != "0" && premium != wo)
            {
                // wo is updated before saving, so a re-entry from the polling loop sees the
                // premium as already handled.
                wo = premium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // Current coverages, the quote number and the premium text are all filled in
                // before CreateQuote is called.
                GetCurrentCoverages();
                // The quote number is read from the div tied to the "Quote Number" label.
                PQ.PolicyId = browser.DivByIdGetText(GetDivIDByLabelFor("Quote Number"));
                PQ.PremiumText = wo;
                // Hands-free mode saves and exits the carrier session, then closes the browser. It
                // re-attaches by URL match to log off, dismissing any "Message from webpage"
                // dialog.
                if (handsFree)
                {
                    CreateQuote();
                    browser.SpanByTextClick("Exit and Save", "Highlight");
                    browser.Close();
                    // Re-attaching by URL finds any carrier window still open after the first
                    // close.
                    browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength, true);
                    if (browser.Exists)
                    {
                        browser.LinkByTextClick("Log Off", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(2);
                        }
                    }
                    browser.Close();
                    // Repeats the attach, log-off and close sequence until browser.Exists is
                    // false. Any exception in a pass is swallowed, and the next pass starts after
                    // a one-tick wait.
                    while (browser.Exists)
                    {
                        try
                        {
                            browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength, true);
                            browser.LinkByTextClick("Log Off", "NoWait");
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage"))
                            {
                                browser.CloseDialogNoTitle();
                                CF.WaitUsingTicks(2);
                            }
                            browser.Close();
                        }
                        catch
                        { }
                        CF.WaitUsingTicks(1);
                    }
                    // An empty message clears the status box once the browser is gone.
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                } else
                {
                    // In manual mode the user edits the description while CreateQuote runs, and is
                    // then told to log out and close the site.
                    infoBox.Update(browser.SafehWnd(), $"Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Log Out and Close carrier site to continue with next quote", LogFileName, true);
                }
            }
            // After saving, waits while Continue and Save is still shown. It returns early when
            // the premium changes to a different non-zero value, so the caller's loop can save the
            // new premium on a later pass.
            while (browser.SpanByTextExists("Continue and Save") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string currentPremium = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText(premiumDivID));
                // The comparison is against this call's premium, not wo, so any change since entry
                // ends the wait.
                if (currentPremium != premium && currentPremium != "0") return;
            }
        }
        /// <summary>
        /// Handles the carrier's technical error page by recording a zero quote. It always returns
        /// "".
        /// </summary>
        private string TechnicalErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            // The quote number stays empty unless the browser is the Chrome wrapper and the
            // element can be read. Any exception while reading it is ignored.
            string quoteNumber = "";
            if (browser is AutomateChrome)
            {
                AutomateChrome ac = (AutomateChrome)browser;
                try
                {
                    // The first argument names the tag and the second the element id, and only the
                    // digits of the element's text are kept.
                    quoteNumber = CF.GetNumbersOnly(ac.FindElementById("tr", "quoteNumber").Text);
                }
                catch { }
            }
            // The same text is stored with the zero quote and shown to the user in manual mode.
            string zeroText = "This transaction has encountered an error. Please write down the quote or policy number listed in the text below and call Web Support Services at 1-800-528-5995 for further assistance.";
            CreateZeroQuote(zeroText, quoteNumber);
            // Hands-free mode marks the result as "Error" and closes the browser. It attaches once
            // with a one-unit timeout to log off, swallowing any failure.
            if (handsFree)
            {
                result = "Error";
                browser.Close();
                try
                {
                    browser.AttachToPageByURL("foremost", 1, true);
                    if (browser.Exists)
                    {
                        browser.LinkByTextClick("Log Off", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(2);
                        }
                    }
                    browser.Close();
                }
                catch
                { }
                // Clearing valid signals that this site produced no usable quote.
                valid = false;
                return "";
            } else
            {
                // Manual mode shows the error and waits one tick at a time while the error text is
                // on the page. The wait also ends if NextSite or CancelQuoting is set.
                infoBox.Update(browser.SafehWnd(), $"{zeroText}. Resolve error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName,true);
                while (browser.DivByTextExists("Please write down the quote or policy number listed in the text below and call Web Support Services at") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                return "";
            }
        }
        /// <summary>
        /// Returns at once when the loadingWindow div is not visible; otherwise it polls once per
        /// tick until the div is hidden. Every field step in Coverages2 calls it after a change.
        /// </summary>
        private void WaitForLoadingWindow()
        {
            while (browser.DivByIdIsVisible("loadingWindow")) CF.WaitUsingTicks(1);
        }
        /// <summary>
        /// Sets a list item through the browser wrapper, passing defaultValue, maxWait and the
        /// option flags unchanged, and then waits for the loading overlay.
        /// </summary>
        private void SetLiItem(string fieldID, string infoText, string value, string defaultValue = "No", int maxWait = 0, params string[] args)
        {
            infoBox.Update(browser.SafehWnd(), infoText, LogFileName);
            browser.SetListItem(fieldID, value, defaultValue, maxWait, args);
            WaitForLoadingWindow();
        }
        /// <summary>
        /// Acts only when the browser is the Chrome wrapper; for any other browser the call does
        /// nothing. Three methods are tried in turn, and each later one runs only when the
        /// read-back value is empty or differs from the wanted value.
        /// </summary>
        private void TextBoxSetValue(string fieldId, string infoText, string value, params string[] args)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome ac = (AutomateChrome)browser;
                try
                {
                    string actual = null;
                    infoBox.Update(browser.SafehWnd(), infoText, LogFileName);
                    ac.TextBoxByIdSetValue(fieldId, value, args);
                    // The value is read back through GetTextOrValue, which falls back to the value
                    // attribute when the element has no text.
                    actual = GetTextOrValue(fieldId, "NoRegEx");
                    // For example, writing "1978" and reading back "" moves on to the JavaScript
                    // setter.
                    if (string.IsNullOrEmpty(actual) || actual != value)
                    {
                        ac.TextBoxByIdSetValueUsingJS(fieldId, value, args);
                        actual = GetTextOrValue(fieldId, "NoRegEx");
                    }
                    if (string.IsNullOrEmpty(actual) || actual != value)
                    {
                        // Keyboard typing at a 0.5 interval is the last attempt, and its result is
                        // not read back.
                        ac.TextBoxByIdTypeUsingKeyboard(fieldId, value, 0.5, args);
                    }
                }
                catch (Exception x)
                {
                    // When the element still exists, the whole sequence is retried once by recursion.
                    // A failure during that retry is logged instead of being retried again.
                    if (!textBoxSetValueRetrying && ac._driver.FindElements(By.Id(fieldId)).Count > 0)
                    {
                        textBoxSetValueRetrying = true;
                        try { TextBoxSetValue(fieldId, infoText, value, args); }
                        finally { textBoxSetValueRetrying = false; }
                    }
                    else writeLog(x.Message, LogFileName);
                }
            }
        }
        /// <summary>
        /// Tries the list-item setter first, then falls back to typing through TextBoxSetValue when
        /// the read-back value does not match. It acts only for the Chrome wrapper.
        /// </summary>
        private void TextBoxSetLiItemValue(string fieldId, string infoText, string value, string defaultValue = "No", int maxWait = 0, params string[] args)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome ac = (AutomateChrome)browser;
                try
                {
                    string actual = null;
                    infoBox.Update(browser.SafehWnd(), infoText, LogFileName);
                    // The status text is passed again to SetLiItem, which also waits for the
                    // overlay after setting.
                    SetLiItem(fieldId, infoText, value, defaultValue, maxWait, args);
                    actual = GetTextOrValue(fieldId, "NoRegEx");
                    // An empty or different read-back, for example when the list had no matching
                    // item and the default was used, sends the value through the text-box path.
                    if (string.IsNullOrEmpty(actual) || actual != value)
                    {
                        TextBoxSetValue(fieldId, infoText, value, args);
                    }
                }
                catch (Exception x)
                { 
                    if (ac._driver.FindElement(By.Id(fieldId)) != null) TextBoxSetValue(fieldId, infoText, value, args);
                    else writeLog(x.Message, LogFileName);
                }
                // The overlay wait runs after both the normal path and the exception path.
                WaitForLoadingWindow();
            }
        }
        /// <summary>
        /// Element text is tried first. Input elements normally carry their content in the value
        /// attribute instead, so that attribute is read when the text is null or empty.
        /// </summary>
        private string GetTextOrValue(string fieldId, params string[] args)
        {
            string actual = browser.ElementByIdGetText(fieldId, args);
            if (string.IsNullOrEmpty(actual)) actual = browser.ElementByIdGetAttributeValue(fieldId, "value", args);
            return actual;
        }
        /// <summary>
        /// Clicks the first input element with the given id, using several fallback click methods.
        /// Errors are logged rather than thrown, and the method returns without action when the
        /// browser is not the Chrome wrapper.
        /// </summary>
        private void SetCheckBoxToChecked(string fieldId)
        {
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if (ac == null) return;
                // The lookup is by tag "input" and id, and a missing element is logged below
                // rather than clicked.
                var input = ac.FindElementsById($"input", fieldId);
                if (input.Count > 0)
                {
                    try
                    {
                        // The one-element array only runs the script on input[0]. The script
                        // returns true when the element's bounding rectangle lies wholly inside
                        // the viewport.
                        bool isVisible = Array.Exists(new[] {input[0]}, e =>
                            (bool)ac.js.ExecuteScript(@"var rect = arguments[0].getBoundingClientRect();return (rect.top >= 0 && rect.left >= 0 && rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) && /* or $(window).height() */rect.right <= (window.innerWidth || document.documentElement.clientWidth) /* or $(window).width() */); ", e));
                        // A partly off-screen checkbox is scrolled into view, aligned to the top.
                        // Scroll errors are logged, and the click is still attempted.
                        if (!isVisible)
                        {
                            writeLog("Scrolling element into view", LogFileName);
                            ac.js.ExecuteScript("arguments[0].scrollIntoView(true);", new[] { input[0] });
                        }
                    }
                    catch (Exception x)
                    {
                        writeLog($"Error scrolling element into view: {x.Message}", LogFileName);
                    }
                    // A short pause after scrolling, before the click.
                    CF.WaitUsingTicks(.3);

                    
                    try
                    {
                        // A direct click is tried first. The fallbacks below run only when the
                        // message reports an intercepted click or a non-interactable element.
                        input[0].Click();
                    }
                    catch (Exception x)
                    {
                        if (x.Message.Contains("element click intercepted: Element") || x.Message.Contains("not interactable"))
                        {
                            if (x.Message.Contains("element click intercepted: Element")) writeLog($"Element Click Intercepted - {x.Message}", LogFileName);
                            else writeLog($"Element Not Interactable, Trying Click again", LogFileName);
                            try
                            {
                                // A JavaScript click bypasses the overlap check, followed by a
                                // wait of up to 10 for the page to complete.
                                ac.js.ExecuteScript("arguments[0].click();", new[] { input[0] });
                                ac.WaitForComplete(10);
                            } catch (Exception x2)
                            {
                                writeLog($"ERROR {x2.Message}", LogFileName);
                                try
                                {
                                    // If the script click fails, the parent element is scrolled
                                    // into view and clicked, which can work when a wrapper over
                                    // the input receives the clicks.
                                    var rb = input[0].FindElement(By.XPath("./.."));
                                    ac.js.ExecuteScript("arguments[0].scrollIntoView(true);", new[] { rb });
                                    rb.Click();
                                }
                                catch (Exception x10)
                                {
                                    writeLog($"ERROR {x10.Message}", LogFileName);
                                    try
                                    { 
                                        // The last attempt moves the pointer to the input through
                                        // the Actions API and clicks. Its failure is ignored.
                                        ac.actions.MoveToElement(input[0]).Click().Build().Perform();
                                    } catch { }
                                }
                            }
                        } else writeLog($"ERROR {x.Message}", LogFileName);
                    }
                    // The third ancestor of the input is highlighted, whichever click attempt
                    // succeeded or failed.
                    ac.HighlightElement(ac.Parent(input[0], 3));
                }
                else writeLog($"Checkbox with ID of {fieldId} does not exist", LogFileName);
            }
            catch (Exception x)
            {
                // Any error outside the inner handlers, such as the id lookup failing, is logged
                // with the checkbox id.
                writeLog($"Error checking checkbox with ID of {fieldId} - {x.Message}", LogFileName);
            }
        }
    }
}
