/*
 * Fills in the coverages page of the carrier's quoting site through the browser wrapper, then
 * reads the page back. CoveragePage enters the limits, deductibles and optional endorsements only
 * on its first call, because CoveragePageVisited guards that block. Every call then handles the
 * site's popup messages, reruns the RCE lookup when needed, saves the quote, and either clicks
 * Next (handsFree) or polls until the agent leaves the page. The method shares state with the rest
 * of the class through fields such as coverageA, coverageB, coverageC, coverageE, coverageF,
 * pqMessages, addDesc, result and valid, and through SetCoverageBCD, which is called whenever
 * coverageA changes. GetCurrentCoverages copies what the page shows into PQ, both during the
 * agent's polling and before the automatic Next click.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using String = System.String;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium;
using static System.Net.WebRequestMethods;


namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" on nearly every exit, including each browser call that reports "NoPage". The
        /// exceptions are "Coverage Not Available" from the handsFree dialog case and "Closed
        /// Unexpectedly" from the HO6 deductible popup handling. Callers learn about a failed quote
        /// through the result and valid fields and through CreateZeroQuote, not through the return
        /// value.
        /// </summary>
        string CoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName);
            // The flag is set before any page work, so an early "NoPage" return still counts as a
            // visit. A second call skips straight to the popup checks, the later RCE pass, saving
            // and the hand-off.
            if (!CoveragePageVisited)
            {
                //Run RCE first.
                CoveragePageVisited = true;
                if (!coverageAIncreased)
                {
                    // The first RCE pass runs when either ho.RCE or RCENeeded is set. The HO-3 and
                    // HO-6 form names must match exactly, while DP and HO-8 forms match by
                    // substring. The two later passes require both flags.
                    if ((ho.RCE || RCENeeded) && (ho.FormType == "HO-3: Home Owners Policy" || ho.FormType == "HO-6: Condo Owners Policy" || ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8")))
                    {
                        // An amount from the shared RCE lookup is used as is. Only an empty answer
                        // falls back to the site's own calculator button and CalculateRCE2.
                        string RCEResult = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                        if (String.IsNullOrEmpty(RCEResult))
                        {
                            // QRGlobals.RCEValue is cleared first, so the emptiness check below
                            // only succeeds if CalculateRCE2 produced a value for this quote.
                            QRGlobals.RCEValue = "";
                            infoBox.Update(browser.SafehWnd(), "Clicked RCE Calculator", LogFileName);
                            if (browser.ButtonByIdClick("RCECalculatorButton") == "NoPage") { return ""; }
                            CF.WaitUsingTicks(1);
                            CalculateRCE2();
                            if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                            {
                                try
                                {
                                    // Inside this block the branch is reached only when RCENeeded
                                    // is set without ho.RCE and runRCE is not "Yes". In that case
                                    // the requested Coverage A is compared with the calculated
                                    // amount. Otherwise the calculated amount is taken directly.
                                    if (!ho.RCE && runRCE != "Yes")
                                    {
                                        double rceAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(QRGlobals.RCEValue));
                                        double covAAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(ho.CoverageA));

                                        // A requested Coverage A above the calculated amount is
                                        // capped at 120% of it, keeping the text before the
                                        // decimal point. For example, RCE 250000 and request
                                        // 320000 give 300000 and then "300000". An RCE of 250001.5
                                        // gives 300001.8 and then "300001". A request at or below
                                        // the amount uses the calculated text unchanged.
                                        if (covAAmount > rceAmount)
                                        {
                                            double rceTimesOne = rceAmount * 1.2;
                                            string[] temp = rceTimesOne.ToString().Split('.');

                                            coverageA = temp[0];
                                        }
                                        else
                                            coverageA = QRGlobals.RCEValue;

                                    }
                                    else
                                    {
                                        coverageA = QRGlobals.RCEValue;
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            coverageA = RCEResult;
                        }
                        // Strips dollar signs and commas, so "$300,000" becomes "300000". This is
                        // the plain number form that the text box and the later comparisons with
                        // the page use.
                        if (!String.IsNullOrEmpty(coverageA))
                            coverageA = coverageA.Replace("$", "").Replace(",", "");
                        // Runs after coverageA is final, so the dependent coverages follow the new
                        // Coverage A before any of them is typed in.
                        SetCoverageBCD();
                        // Dwelling and HO-8 forms take their liability limit from GetCoverageEDP3.
                        // All other forms use GetCoverageE. Both are fed the applicant's requested
                        // ho.CoverageE.
                        if (ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8"))
                            coverageE = GetCoverageEDP3(ho.CoverageE);
                        else
                            coverageE = GetCoverageE(ho.CoverageE);
                    }
                }
                DateTime start = DateTime.Now;
                // Polls for up to 15 units of CF.ElapsedTime while the URL still contains the host
                // name tested here and the Coverage A box has not appeared. NextSite or
                // CancelQuoting ends the wait early. After the wait, filling starts whether or not
                // the box showed up.
                while (browser.GETURL().ToLower().Contains("atlasbridge") && !browser.TextBoxByIdExists("txtCoverageA") && CF.ElapsedTime(start) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
                // Set Coverage A
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                // Coverage A goes in before Apply Standard is clicked. The HO3 branch below then
                // reads the box back to catch a value the site rewrote.
                if (browser.TextBoxByIdSetValue("txtCoverageA", coverageA) == "NoPage") { return ""; }
                CF.WaitUsingTicks(1);

                // An HO-6 quote whose Coverage A comes out below 50000 without an RCE gets a note
                // appended to addDesc. For example, 45000 adds the note and 50000 does not.
                if (ho.FormType.Contains("HO-6") && CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(coverageA)) < 50000 && !ho.RCE)
                    addDesc += " RCE required to bind.";

                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Apply Standard", LogFileName);
                // First Apply Standard click. A second click follows once Coverage B and C, or the
                // HO3 re-read, are done.
                if (browser.ButtonByIdClick("cmdApplyStandard") == "NoPage") { return ""; }

                //Set Coverage B and C
                if (formType != "HO3")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoverageB", coverageB) == "NoPage") { return ""; }
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoverageC", coverageC) == "NoPage") { return ""; }
                }
                else
                {
                    // Re-read coverage A in case the site changed it after it was set.
                    string coverageA2 = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("txtCoverageA")); //RCE replacement cost changed post set.
                    // If the site rewrote Coverage A, for example "300000" set and "305000" read
                    // back, the site's value becomes coverageA and SetCoverageBCD recomputes the
                    // dependent limits. Nothing is retyped into the Coverage A box.
                    if (coverageA != coverageA2)
                    {
                        addDesc += "Coverage A updated by the site.";
                        coverageA = coverageA2;
                        SetCoverageBCD();
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Apply Standard", LogFileName);
                // Second Apply Standard, after B and C or the recomputed values are in place.
                if (browser.ButtonByIdClick("cmdApplyStandard") == "NoPage") { return ""; }

                // HO3 forms set B and C here unless personal property replacement cost is
                // requested and the page already shows a Coverage B other than "$0". DP3 forms
                // always set them here. Every other case takes the else branch, which only clicks
                // Apply Standard again.
                if (((formType == "HO3") && (!(ho.OptionalPersonalPropertyReplacementCost && (browser.TextBoxByIdGetValue("txtCoverageB") != "$0")))) || (formType == "DP3"))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoverageB", coverageB, "NoRegEx", "NoBlur", "DispatchChange", "Highlight") == "NoPage") { return ""; }
                    // Added logic to re-set coverage B if site changes value after initial set.
                    if (CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtCoverageB", "NoRegEx")) != coverageB)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoverageB", coverageB, "NoRegEx", "NoBlur", "DispatchChange", "Highlight") == "NoPage") { return ""; }
                    }
                    //Fix for DP3 having this do not include textbox.
                    if (coverageB != "0" && browser.TextBoxByIdExists("txtDPOtherStructureDesc", "UserRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structure Description", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtDPOtherStructureDesc", "Unknown", "Highlight") == "NoPage") { return ""; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    // Coverage C uses the same set, read-back and single-retry pattern as Coverage
                    // B, with one option string fewer.
                    if (browser.TextBoxByIdSetValue("txtCoverageC", coverageC, "NoBlur", "DispatchChange", "Highlight") == "NoPage") { return ""; }
                    // Added logic to re-set coverage C if site changes value after initial set.
                    if (CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtCoverageC", "NoRegEx")) != coverageC)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoverageC", coverageC, "NoBlur", "DispatchChange", "Highlight") == "NoPage") { return ""; }
                    }
                }
                else
                {
                    //Recheck coverages
                    infoBox.Update(browser.SafehWnd(), "Clicked Apply Standard", LogFileName);
                    if (browser.ButtonByIdClick("cmdApplyStandard") == "NoPage") { return ""; }
                }

                // This final check runs for every form and only when the box is not blank. It
                // compares the text as returned by TextBoxByIdGetValue, without the number
                // extraction used in the earlier read-backs, so any difference in format also
                // leads to a re-set.
                if (!String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("txtCoverageB")))
                {
                    if (browser.TextBoxByIdGetValue("txtCoverageB") != coverageB)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoverageB", coverageB) == "NoPage") { return ""; }
                    }
                }
                if (!String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("txtCoverageC")))
                {
                    // With personal property replacement cost requested, Coverage C is left as the
                    // site shows it, even if it differs from coverageC.
                    if ((browser.TextBoxByIdGetValue("txtCoverageC") != coverageC) && !ho.OptionalPersonalPropertyReplacementCost)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoverageC", coverageC) == "NoPage") { return ""; }
                    }
                }

                // DP-1 forms skip liability and medical payments entirely. Other forms use
                // whichever list exists: E or L for liability, F or M for medical. Both lists of a
                // pair are given the same value.
                if (!ho.FormType.Contains("DP-1"))
                {
                    if (browser.SelectListByIdExists("cboCoverageE"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoverageE", coverageE, "Highlight") == "NoPage") { return ""; }
                    }
                    else if (browser.SelectListByIdExists("cboCoverageL"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage L", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoverageL", coverageE, "Highlight") == "NoPage") { return ""; }
                    }

                    if (browser.SelectListByIdExists("cboCoverageF"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoverageF", coverageF, "Highlight") == "NoPage") { return ""; }
                    }
                    else if (browser.SelectListByIdExists("cboCoverageM"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage M", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoverageM", coverageF, "Highlight") == "NoPage") { return ""; }
                    }
                }

                //Set HO6 AOP to $1,000 when coverage C is under $101,000.
                if (handsFree && ho.FormType.Contains("HO-6") && allOtherPerils == "$2,500")
                {
                    try
                    {
                        Double d = Convert.ToDouble(CF.GetNumbersOnly(coverageC));
                        if (d < 101000)
                        {
                            allOtherPerils = "$1,000";
                            pqMessages += "AOP set to $1,000 to meet carrier minimum when coverage C < $101,000" + Environment.NewLine;
                        }
                    }
                    catch
                    { }
                }

                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                // The deductible lists are set by their displayed text, so allOtherPerils and the
                // hurricane values must match the option labels, such as "$1,000".
                if (browser.SelectListByIdSetBySelection("cboAOPDeductible", allOtherPerils, "Highlight") == "NoPage") { return ""; }
                // Florida puts hurricaneDeductible into the hurricane list. Other states put
                // windHailDeductible into the same list.
                if (ho.State == "FL")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cboHurricaneDeductible", hurricaneDeductible, "Highlight") == "NoPage") { return ""; }
                }
                else
                {
                    // Any non-empty territory other than 1, 2, 4 or 10 forces the wind and hail
                    // deductible to equal the all other perils deductible. For example, territory
                    // "7" with "$1,000" AOP sends "$1,000" to the hurricane list.
                    if (!String.IsNullOrEmpty(territoryCode) && territoryCode != "1" && territoryCode != "2" && territoryCode != "4" && territoryCode != "10")
                    {
                        windHailDeductible = allOtherPerils;
                        pqMessages += System.Environment.NewLine + "Per site requirement, hurricane and AOP deductible must be the same." + System.Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cboHurricaneDeductible", windHailDeductible, "Highlight") == "NoPage") { return ""; }

                    if (ho.State == "NY")
                    {
                        // New York also needs the endorsement list set: "Yes" when a hurricane
                        // deductible is given and is not "Excluded", otherwise "No".
                        string HI = (!String.IsNullOrWhiteSpace(ho.HurricaneDeductible) && ho.HurricaneDeductible != "Excluded") ? "Yes" : "No";
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboHurricaneEndorsement", HI, "Highlight") == "NoPage") { return ""; }
                    }
                }

                if (!coverageAIncreased)
                {
                    // The second RCE pass runs only when both ho.RCE and RCENeeded are set, after
                    // the deductibles are in. It can replace coverageA and coverageE and recompute
                    // the dependent limits. Those fields reach the page only where later steps
                    // write them, such as the New York Coverage C set below.
                    if (ho.RCE && RCENeeded && (ho.FormType == "HO-3: Home Owners Policy" || ho.FormType == "HO-6: Condo Owners Policy" || ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8")))
                    {
                        string RCEResult = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                        if (String.IsNullOrEmpty(RCEResult))
                        {
                            QRGlobals.RCEValue = "";
                            infoBox.Update(browser.SafehWnd(), "Clicked RCE Calculator", LogFileName);
                            if (browser.ButtonByIdClick("RCECalculatorButton") == "NoPage") { return ""; }
                            CF.WaitUsingTicks(1);
                            CalculateRCE2();
                            if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                            {
                                try
                                {
                                    if (!ho.RCE && runRCE != "Yes")
                                    {
                                        double rceAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(QRGlobals.RCEValue));
                                        double covAAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(ho.CoverageA));

                                        if (covAAmount > rceAmount)
                                        {
                                            double rceTimesOne = rceAmount * 1.2;
                                            string[] temp = rceTimesOne.ToString().Split('.');

                                            coverageA = temp[0];
                                        }
                                        else
                                            coverageA = QRGlobals.RCEValue;

                                    }
                                    else
                                    {
                                        coverageA = QRGlobals.RCEValue;
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            coverageA = RCEResult;
                        }
                        if (!String.IsNullOrEmpty(coverageA))
                            coverageA = coverageA.Replace("$", "").Replace(",", "");
                        SetCoverageBCD();
                        if (ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8"))
                            coverageE = GetCoverageEDP3(ho.CoverageE);
                        else
                            coverageE = GetCoverageE(ho.CoverageE);
                    }
                }

                // New York writes Coverage C again after the deductibles and the second RCE pass,
                // using the coverageC that is current at that point.
                if (ho.State == "NY")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoverageC", coverageC) == "NoPage") { return ""; }
                }

                // 4/20/2021 - Added exception for Coverage Not Available that we hope to verify endpoint.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    string sMessage = browser.GetDialogText(browser.Title);
                    CF.WaitUsingTicks(1);
                    // Line breaks are replaced with spaces so that the substring match below still
                    // works when the dialog wraps its text.
                    sMessage = sMessage.Replace("\n", " ");
                    if (sMessage.Contains("Coverage Type Not Available"))
                    {
                        // Unattended runs record a zero quote, mark the quote invalid, close the
                        // dialog, sign out and close the browser. They return the same text that
                        // they store in result.
                        if (handsFree)
                        {
                            CreateZeroQuote(sMessage);
                            result = "Coverage Not Available";
                            valid = false;
                            browser.CloseDialogNoTitle();
                            browser.LinkByTextClick("Sign out");
                            browser.Close();
                            return result;
                        }

                        CreateZeroQuote(sMessage);
                        infoBox.Update(browser.SafehWnd(), "Coverage Type Not Available. Adjust Coverage Type or Close Site to continue with next quote.", LogFileName, true);
                        // After recording a zero quote, the agent's run waits while the dialog is
                        // open or the hurricane list still shows hurricaneDeductible. It continues
                        // only after both have changed, or on NextSite or CancelQuoting.
                        while ((browser.DialogBoxExist("Message from webpage") || browser.SelectListByIdGetSelection("cboHurricaneDeductible") == hurricaneDeductible) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                if (browser.SelectListByIdExists("cboReplacementCost"))
                {
                    // Personal property replacement cost is answered "Yes" or "No" only when the
                    // list exists. HO-8 forms with "Yes" also get the ACV-to-RC loss option set to
                    // "Yes".
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboReplacementCost", "Yes", "Highlight") == "NoPage") { return ""; }

                        //Fix for HO8 to set ACV Option.  Hardcoded YES as this is not in our app.
                        if (ho.FormType.Contains("HO-8"))
                        { //In the past we sent Yes for Personal Property Replacement Cost field and the Roof Discount Field in Coverage Page when HO-8.
                            if (browser.SelectListByIdSetBySelection("cboACVToRCLoss", "Yes", "Highlight", "NoRegex") == "NoPage") { return ""; }
                        }

                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboReplacementCost", "No", "Highlight") == "NoPage") { return ""; }
                    }
                }

                // Every HO-6 quote gets the unit-owners special coverage answered "Yes".
                if (ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Coverage A Special Coverage", LogFileName);
                    browser.SelectListByIdSetBySelection("cboOwnersCovASpecial", "Yes", "Highlight", "NoRegEx");
                }

                if (occupancy == "Tenant")
                {
                    if (browser.SelectListByIdExists("cboOwnersRentalToOthers"))
                        browser.SelectListByIdSetBySelection("cboOwnersRentalToOthers", "Yes", "Highlight", "NoRegEx");
                }

                if (!String.IsNullOrEmpty(lossAssessment))
                {
                    // A loss assessment list with only one option is left alone. The value is
                    // chosen only when there are at least two options.
                    if (browser.SelectListByIdExists("cboIncreaseLossAssessment") && browser.SelectListByIdGetAllSelectionsReturnList("cboIncreaseLossAssessment").Count > 1)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboIncreaseLossAssessment", lossAssessment, "Highlight", "NoRegEx") == "NoPage") { return ""; }
                    }
                }
                if (!String.IsNullOrEmpty(extendLawOrdinance))
                {
                    if (browser.SelectListByIdExists("cboLawOrdinance"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Extend Law and Ordinance", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboLawOrdinance", extendLawOrdinance, "Highlight") == "NoPage") { return ""; }
                    }
                }

                // Only the presence of screenedCoverage matters. The list is always set to "Yes",
                // not to the field's value.
                if (!String.IsNullOrEmpty(screenedCoverage))
                {//For 2024
                    if (browser.SelectListByIdExists("cboScreenedEnclosures"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosures and Carports", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboScreenedEnclosures", "Yes") == "NoPage") { return ""; }
                    }
                }

                //0495 does not exist for the majority of homeowners lines.
                if (!String.IsNullOrEmpty(ho.WaterBackupAmount))
                {
                    if (browser.SelectListByIdExists("cboHO0495"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Back-Up and Sump Discharge", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboHO0495", waterBackup) == "NoPage") { return ""; }
                    }
                }

                if (ageOfOccupantDiscount == "Yes")
                {
                    if (browser.SelectListByIdExists("cboRetiredDiscount"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Age of Occupant Discount", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboRetiredDiscount", ageOfOccupantDiscount) == "NoPage") { return ""; }
                    }

                }

                if (ho.EPolicy)
                {
                    if (browser.SelectListByIdExists("cboPaperlessDiscount"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Paperless Policy to Yes", LogFileName);
                        // Paperless is chosen by option value "True", not by the displayed text as
                        // the other lists are.
                        if (browser.SelectListByIdSetByValue("cboPaperlessDiscount", "True") == "NoPage") { return ""; }
                    }
                }

                //Set Animal Liability if they have a Dog.
                if (ho.DogLiability)
                {
                    if (browser.SelectListByIdExists("cboAnimalLiability", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboAnimalLiability", "Yes", "Highlight") == "NoPage") { return ""; }
                    }
                }

                //Set Refrigerated Contents when requested.
                if (ho.RefrigeratedContents)
                {
                    if (browser.SelectListByIdExists("cboRefrigerated", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Property Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboRefrigerated", "Yes", "Highlight") == "NoPage") { return ""; }
                    }
                }

                //Ref i-clarifyit Feature request #11617
                if (ho.IncreaseReplacementCostOnDwelling)
                {
                    if (browser.SelectListByIdExists("cboCoverageAIncrease25", "UseRegEx"))
                    {
                        // The 25% increase is chosen only when covAInt is at least the replacement
                        // value shown on the page. For example, covAInt 300000 against a shown
                        // 280000 selects "Yes". A covAInt of 250000 against the same value only
                        // adds the message below.
                        if (covAInt >= CF.ConvertStringToInteger(CF.GetNumbersOnly(browser.SpanByIdGetText("txtReplacementValue"))))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A Increase 25%", LogFileName);
                            if (browser.SelectListByIdSetBySelection("cboCoverageAIncrease25", "Yes", "Highlight") == "NoPage") { return ""; }
                        }
                        else //Add message 
                        {
                            pqMessages += "Coverage A Increase 25% cannot be included on a policy with less than 100% replacement value.\r\n\r\n";
                        }
                    }
                }

                //No need to check for value as we do not support DP and HO8 as of 7/14/2020
                if (ho.FormType.Contains("DP") && coverageB != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structure Description", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtDPOtherStructureDesc", "Other", "Highlight") == "NoPage") { return ""; }
                }
            }

            // From here on, code runs on every call, not only the first visit. The popup text is
            // matched in lower case, so these checks ignore capitalisation.
            if (browser.DivByIdExists("PopupMessageText"))
            {
                string sDescription = browser.DivByIdGetText("PopupMessageText");
                //08.15.2025 169873-309772-1521897685
                if (sDescription.ToLower().Contains("cannot be rented to others and owner occupied"))
                {
                    // Unattended runs end the quote the same way in all three popup cases. Each
                    // records a zero quote, sets result, marks the quote invalid, presses the
                    // popup button if present, signs out, closes the browser and returns "".
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Coverage Not Available Created a Zero Quote and Closing the Website.", LogFileName);
                        CreateZeroQuote(sDescription);
                        result = "Cannot be rented to others and owner occupied";
                        valid = false;
                        if (browser.ButtonByIdExists("PopupMessage_PrimaryButton"))
                            browser.ButtonByIdClick("PopupMessage_PrimaryButton");
                        browser.LinkByTextClick("Sign out");
                        browser.Close();
                        return "";
                    }

                    CreateZeroQuote(sDescription);
                    infoBox.Update(browser.SafehWnd(), "Coverage Not Available Cannot be rented to others and owner occupied. Logout and Close Universal PC Website.", LogFileName, true);
                    // In an agent's run, a zero quote is recorded and the method then waits for as
                    // long as the URL still contains "coverages.aspx".
                    while (browser.GETURL().ToLower().Contains("coverages.aspx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
                //08.14.2025 169831-309700-90242221
                else if (sDescription.ToLower().Contains("coverage not available check binding guidelines") || sDescription.ToLower().Contains("coverage not available, check binding guidelines"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Coverage Not Available Created a Zero Quote and Closing the Website.", LogFileName);
                        string msg = "Coverage Not Available Check Binding Guidelines";
                        Logging.writeLog("ERRORS: " + sDescription, LogFileName);
                        CreateZeroQuote(msg);
                        result = msg;
                        valid = false;
                        if (browser.ButtonByIdExists("PopupMessage_PrimaryButton"))
                            browser.ButtonByIdClick("PopupMessage_PrimaryButton");
                        browser.LinkByTextClick("Sign out");
                        browser.Close();
                        return "";
                    }

                    CreateZeroQuote(sDescription);
                    infoBox.Update(browser.SafehWnd(), "Coverage Not Available Check Binding Guidelines. Logout and Close Universal PC Website.", LogFileName, true);
                    while (browser.GETURL().ToLower().Contains("coverages.aspx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
                else if (!String.IsNullOrEmpty(browser.DivByIdGetText("PopupMessageText")))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Coverage Not Available Created a Zero Quote and Closing the Website.", LogFileName);
                        string msg = "Coverage Not Available. Please check messages for more details. Details about the quote/property may be returned with the error."; //181185-275712-1328036122
                        pqMessages += System.Environment.NewLine + "ERRORS:" + System.Environment.NewLine + sDescription + System.Environment.NewLine;
                        CreateZeroQuote(msg, "", pqMessages);
                        result = msg;
                        valid = false;
                        if (browser.ButtonByIdExists("PopupMessage_PrimaryButton"))
                            browser.ButtonByIdClick("PopupMessage_PrimaryButton");
                        browser.LinkByTextClick("Sign out");
                        browser.Close();
                        return "";
                    }

                    CreateZeroQuote(sDescription);
                    infoBox.Update(browser.SafehWnd(), "Coverage Not Available " + sDescription + ". Logout and Close Universal PC Website.", LogFileName, true);
                    while (browser.GETURL().ToLower().Contains("coverages.aspx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            if (!coverageAIncreased)
            {
                // This third RCE pass sits outside the first-visit guard, so it runs again on
                // every call when both flags are set. It only updates the coverage fields and the
                // derived limits.
                if (ho.RCE && RCENeeded && (ho.FormType == "HO-3: Home Owners Policy" || ho.FormType == "HO-6: Condo Owners Policy" || ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8")))
                {
                    string RCEResult = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    if (String.IsNullOrEmpty(RCEResult))
                    {
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked RCE Calculator", LogFileName);
                        if (browser.ButtonByIdClick("RCECalculatorButton") == "NoPage") { return ""; }
                        CF.WaitUsingTicks(1);
                        CalculateRCE2();
                        if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                        {
                            try
                            {
                                if (!ho.RCE && runRCE != "Yes")
                                {
                                    double rceAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(QRGlobals.RCEValue));
                                    double covAAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(ho.CoverageA));

                                    if (covAAmount > rceAmount)
                                    {
                                        double rceTimesOne = rceAmount * 1.2;
                                        string[] temp = rceTimesOne.ToString().Split('.');

                                        coverageA = temp[0];
                                    }
                                    else
                                        coverageA = QRGlobals.RCEValue;

                                }
                                else
                                {
                                    coverageA = QRGlobals.RCEValue;
                                }
                            }
                            catch
                            { }
                        }
                    }
                    else
                    {
                        coverageA = RCEResult;
                    }
                    if (!String.IsNullOrEmpty(coverageA))
                        coverageA = coverageA.Replace("$", "").Replace(",", "");
                    SetCoverageBCD();
                    if (ho.FormType.Contains("DP-") || ho.FormType.Contains("HO-8"))
                        coverageE = GetCoverageEDP3(ho.CoverageE);
                    else
                        coverageE = GetCoverageE(ho.CoverageE);
                }
            }

            //03.06.2025 - Added for Universal PC Save Button Alert
            if (browser.ButtonByIdExists("SaveQuoteButton"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Save Button", LogFileName);
                if (browser.ButtonByIdClick("SaveQuoteButton") == "NoPage") { return ""; }
                CF.WaitUsingTicks(2);
            }


            // 01.16.2025 - Added exception for this AOP message.
            if (browser.DivByIdExists("PopupMessage"))
            {
                string value = browser.DivByIdGetText("PopupMessageText");
                if (value.Contains("HO6 - Policy cannot have a 2% hurricane deductible and $2500 all perils deductible with Coverage C less than $100,001."))
                {
                    if (browser.ButtonByIdClick("PopupMessage_PrimaryButton") == "NoPage") { return "Closed Unexpectedly"; }

                    CF.WaitUsingTicks(1);
                    // The deductible is lowered only if the list still shows "$2,500" after the
                    // popup is dismissed. Next is then clicked to submit the changed page.
                    if (browser.SelectListByIdGetSelection("cboAOPDeductible") == "$2,500")
                    {

                        pqMessages += "AOP Deductible was adjusted from $2500 to $1000\r\n";
                        browser.SelectListByIdSetBySelection("cboAOPDeductible", "$1,000");

                        if (browser.ButtonByIdClick("NextPageButton") == "NoPage") { return "Closed Unexpectedly"; }
                        CF.WaitUsingTicks(2);
                    }
                }
            }

            //Handsfree is to pull all remaining quote infomation from Coverages Page.
            if (handsFree)
            {
                // PQ is filled from the page before Next is clicked, while the coverage controls
                // are still present to read.
                GetCurrentCoverages();
                try
                {
                    if (browser.ButtonByIdExists("NextPageButton"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Coverages Page Complete and Saved. Clicked Next", LogFileName);
                        if (browser.ButtonByIdClick("NextPageButton") == "NoPage") { return ""; }
                        CF.WaitUsingTicks(3);
                    }

                    // Any browser dialog or site popup left after Next is dismissed, and Next is
                    // clicked once more after closing a popup. The surrounding catch swallows any
                    // error from these steps.
                    if (browser.DialogBoxExist("Message from webpage"))
                        browser.CloseDialogNoTitle();

                    if (browser.DivByIdExists("PopupMessageText"))
                    {
                        if (browser.SpanByTextClick("Close") == "NoPage") { return ""; }
                        if (browser.ButtonByIdClick("NextPageButton") == "NoPage") { return ""; }
                    }
                }
                catch
                { }
            }
            else
            {
                // The agent's run polls once per tick for as long as the deductible list exists,
                // which is taken as still being on the coverages page. It stops early on NextSite
                // or CancelQuoting.
                infoBox.Update(browser.SafehWnd(), "Coverages Page Complete. Verify Entries and Click Next", LogFileName, true);
                // Handoff to agent at new page or
                while (browser.SelectListByIdExists("cboAOPDeductible", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    // Pre fill site warning.

                    // 01.16.2025 - Added exception for this AOP message.
                    if (browser.DivByIdExists("PopupMessageText"))
                    {
                        string value = browser.DivByIdGetText("PopupMessageText");
                        // The same deductible conflict handling as above is repeated each tick,
                        // because the agent can trigger the popup again by changing values.
                        if (value.Contains("HO6 - Policy cannot have a 2% hurricane deductible and $2500 all perils deductible with Coverage C less than $100,001."))
                        {
                            if (browser.ButtonByIdClick("PopupMessage_PrimaryButton") == "NoPage") { return "Closed Unexpectedly"; }

                            CF.WaitUsingTicks(1);
                            if (browser.SelectListByIdGetSelection("cboAOPDeductible") == "$2,500")
                            {

                                pqMessages += "AOP Deductible was adjusted from $2500 to $1000\r\n";
                                browser.SelectListByIdSetBySelection("cboAOPDeductible", "$1,000");

                                if (browser.ButtonByIdClick("NextPageButton") == "NoPage") { return "Closed Unexpectedly"; }
                                CF.WaitUsingTicks(2);
                            }
                        }
                    }


                    // Rereading the page on every tick leaves PQ holding whatever the agent last
                    // had on screen when the page closed.
                    GetCurrentCoverages();
                    CF.WaitUsingTicks(1);
                }
            }

            // The 25% increase list still being present means the page has not moved on.
            // Unattended runs click Next, while agents are asked to. Both then wait, one tick at a
            // time, until the list is gone.
            if (browser.SelectListByIdExists("cboCoverageAIncrease25", "UseRegEx"))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Next Page Button", LogFileName);
                    if (browser.ButtonByIdClick("NextPageButton") == "NoPage") { return ""; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Click Next Page Button", LogFileName, true);
                }
                while (browser.SelectListByIdExists("cboCoverageAIncrease25", "UseRegEx"))
                {
                    // Interaction if necessary while on page
                    CF.WaitUsingTicks(1);
                }
            }

            // The "Coverage Tab" link is treated as a sign that the site has reported validation
            // errors. Either way the method returns "", and only the status text differs.
            if (browser.LinkByTextExists("Coverage Tab"))
                infoBox.Update(browser.SafehWnd(), "Validation Errors", LogFileName);
            else
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Reads the limits and deductibles shown on the coverages page into PQ. A control that is
        /// not on the page leaves its PQ value as it was; dwelling forms show liability and
        /// medical payments as Coverage L and M.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // Each limit is reduced to its numbers before storing. A box that yields an empty
            // result, such as one that is missing, keeps PQ's previous value, so values from other
            // sources are not erased.
            string temp = CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtCoverageA", "NoRegEx"));
            if (!string.IsNullOrEmpty(temp)) PQ.CoverageA = temp;
            temp = CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtCoverageB", "NoRegEx"));
            if (!string.IsNullOrEmpty(temp)) PQ.CoverageB = temp;
            temp = CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtCoverageC", "NoRegEx"));
            if (!string.IsNullOrEmpty(temp)) PQ.CoverageC = temp;

            // When cboCoverageE is absent, the L list is read, whether or not it exists. Only a
            // non-empty result replaces PQ.CoverageE. The medical payments pair F and M works the
            // same way.
            string liabilityId = browser.SelectListByIdExists("cboCoverageE", "NoRegEx") ? "cboCoverageE" : "cboCoverageL";
            temp = CF.GetNumbersOnlyOrReturnEmpty(browser.SelectListByIdGetSelection(liabilityId, "NoRegEx"));
            if (!string.IsNullOrEmpty(temp)) PQ.CoverageE = temp;
            string medicalId = browser.SelectListByIdExists("cboCoverageF", "NoRegEx") ? "cboCoverageF" : "cboCoverageM";
            temp = CF.GetNumbersOnlyOrReturnEmpty(browser.SelectListByIdGetSelection(medicalId, "NoRegEx"));
            if (!string.IsNullOrEmpty(temp)) PQ.CoverageF = temp;

            // Deductibles are stored as their trimmed displayed text, such as "$1,000", not
            // reduced to numbers. This is the same form CoveragePage uses when choosing these
            // lists by selection.
            if (browser.SelectListByIdExists("cboAOPDeductible", "NoRegEx"))
            {
                temp = browser.SelectListByIdGetSelection("cboAOPDeductible", "NoRegEx");
                if (!string.IsNullOrWhiteSpace(temp)) PQ.AllOtherPerils = temp.Trim();
            }
            if (browser.SelectListByIdExists("cboHurricaneDeductible", "NoRegEx"))
            {
                temp = browser.SelectListByIdGetSelection("cboHurricaneDeductible", "NoRegEx");
                if (!string.IsNullOrWhiteSpace(temp)) PQ.HurricaneDeductible = temp.Trim();
            }
        }
    }
}
