/*
 * Fills in the coverage page of a homeowner or dwelling quote on the carrier site, then waits for
 * the site to move past that page. CoveragePage sets the dwelling amount, the other limits, the
 * deductibles and optional endorsements. The dwelling amount comes from a stored or freshly
 * calculated replacement cost, or from a site minimum. Each control's id is found from its label
 * or table-row text, and the control is skipped when no id is found. The CoverageVisited flag lets
 * the field entry happen only once, while later calls go straight to the continue-and-wait part;
 * GetBestAOPCombo is called inside that pass, just before the All Perils list is set. A "NoPage"
 * from a browser action ends the method at once with a failure string, and an empty string means
 * the page was left normally.
 */
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.Xml.Serialization;
using System.Linq;
using WebDriverManager;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Home Three carrier specific class derived from WebSitePropertyCarrier object
    /// </summary>
    public sealed partial class Site_NationalGeneral_Home : Automation.WebSitePropertyCarrier
    {

        /// <summary>
        /// Returns "" once the page is left, "NoPage" or "noPage" when a browser action reports no
        /// page during entry, and "Closed Unexpectedly" when a Continue click does. Values come
        /// from fields of the partial class, and coverageA, coverageC, coverageD, calcRCE,
        /// namedStormDeductible, aopDeductible, addDesc and pqMessages can be changed here as a
        /// side effect.
        /// </summary>
        private string CoveragePage()
        {
            // Each step reports its status through infoBox against the browser window and
            // LogFileName; the same call pattern marks every step below.
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName, false);
            string id = "";
            // CoverageVisited is set before any field is touched. A call that returns "NoPage"
            // midway therefore does not re-enter the fields on a later call, which goes directly
            // to the Continue click and the wait loop.
            if (!CoverageVisited)
            {
                CoverageVisited = true;
                // When ho.RCE is set, coverageA is replaced by a replacement cost: the amount from
                // QRGlobals.GetRCEAmountAll if it returns one, otherwise the site's own
                // calculator. Coverage C and D are then recomputed from their percentages, except
                // where a percentage is "Custom" and the preset value is kept.
                if (ho.RCE)
                {
                    // An empty or null result is what sends the code to the site's calculator; any
                    // other text is used as the stored amount in the else branch.
                    string RCEValue = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrEmpty(RCEValue))
                    {
                        // QRGlobals.RCEValue is cleared first. If the calculator leaves the
                        // override box empty, coverageA is then not overwritten below and keeps
                        // its prior value.
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate RCE", LogFileName, false);
                        if (browser.LinkByIdClick("MainContent_ucReplCostDisplay_btnCalculateReplacementCost", new string[] { "Highlight" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(5);

                        // SetRCEFields runs after the calculator button and the five-tick wait,
                        // before the override box is read; only its "NoPage" result is acted on
                        // here.
                        if (SetRCEFields() == "NoPage")
                            return "NoPage";

                        CF.WaitUsingTicks(1);
                        // Reads the calculated amount and drops a decimal part. "250000.00" splits
                        // into two pieces and becomes "250000", while "250000" has one piece and
                        // is kept. Text with two or more dots gives three or more pieces and is
                        // kept whole.
                        calcRCE = browser.TextBoxByIdGetValue("MainContent_ucReplCostDisplay_txtReplacementCostOverride");
                        string[] splitValue = calcRCE.Split(new char[1] { '.' });
                        if (splitValue.Length == 2)
                            calcRCE = splitValue[0];
                        QRGlobals.RCEValue = calcRCE;
                        PropertyRCE propRCE = new PropertyRCE();
                        propRCE.Property_Id = ho.Id;
                        propRCE.SiteName = CarrierName;
                        if (!string.IsNullOrEmpty(calcRCE))
                        {
                            propRCE.RCE = Convert.ToDouble(calcRCE);
                            QRFrontDoor.QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, propRCE, "");
                        }
                        // QRGlobals.RCEValue equals calcRCE at this point, so the freshly read
                        // amount goes through CF.RoundUp with 10, while a stored amount goes
                        // through CF.RoundUp with 100 in the else branch.
                        if (!string.IsNullOrEmpty(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 10);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(RCEValue))
                            coverageA = CF.RoundUp(RCEValue, 100);
                    }
                    if (ho.CoverageCPercent != "Custom")
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                    if (ho.CoverageDPercent != "Custom")
                        coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
                }
                else if (formType.Contains("HO3"))
                {
                    // Without ho.RCE, HO3 forms compare coverageA with the amount already in the
                    // site's replacement cost override box. When coverageA is lower, it is raised
                    // to that amount through CF.RoundUp with 1000, the change is noted in
                    // pqMessages, and C and D are recomputed unless they are "Custom".
                    string minRCE = browser.TextBoxByIdGetValue("MainContent_ucReplCostDisplay_txtReplacementCostOverride");
                    if (CF.ConvertStringToInteger(coverageA) < CF.ConvertStringToInteger(minRCE))
                    {
                        coverageA = CF.RoundUp(minRCE, 1000);
                        pqMessages = pqMessages + "Coverage A increased to the site's minimum replacement cost of " + coverageA + "\n";
                        if (ho.CoverageCPercent != "Custom")
                            coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                        if (ho.CoverageDPercent != "Custom")
                            coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
                    }
                }
                // Each control is located by label text, trying in turn the alternate spellings
                // the site uses on different forms. An empty id from every spelling means the
                // control is skipped, not that an error occurred.
                id = GetFieldIDByLabelFor("Coverage A - Dwelling");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage - A Dwelling");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(id, coverageA, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(3);
                }
                id = GetFieldIDByLabelFor("Other Structures");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                    // Other Structures and the "Coverage B - Personal Property" list are
                    // drop-downs set from percentage text (coverageBPct, coverageCPct), while the
                    // Coverage C box below takes the amount coverageC.
                    if (browser.SelectListByIdSetBySelection(id, coverageBPct, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "NoPage";
                }
                id = GetFieldIDByLabelFor("Coverage B - Personal Property");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Personal Property", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, coverageCPct, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "NoPage";
                }
                id = GetFieldIDByLabelFor("Coverage C - Personal Property");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage - C Personal Property");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(id, coverageC, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "NoPage";
                }

                //Test for the possibility of C rounding above A which then needs changing
                if (browser.TextBoxByIdGetValue(id) != coverageA)
                {
                    // The comparison above reads back the box whose id was looked up last, which
                    // is the Coverage C box when it was found. Any text there other than coverageA
                    // causes Coverage A to be entered again with the same value, followed by a
                    // second wait.
                    id = GetFieldIDByLabelFor("Coverage A - Dwelling");
                    if (string.IsNullOrWhiteSpace(id))
                        id = GetFieldIDByLabelFor("Coverage - A Dwelling");
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling 2nd Time", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(id, coverageA, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(3);
                    }
                }

                // HO forms find Coverage D by its label. Other forms find the box by table-row
                // text instead: the fair rental row for rentals and the additional living expense
                // row otherwise, with coverageD put in either.
                if (ho.FormType.Contains("HO"))
                {
                    id = GetFieldIDByLabelFor("Coverage D - Loss of Use");
                    // Coverage D is set only under Chrome and only when the box lacks a "disabled"
                    // attribute. The site locks D on some forms. The box is skipped when the label
                    // lookup returned nothing or no box has this id.
                    if (browser is AutomateChrome && !string.IsNullOrWhiteSpace(id) && browser.TextBoxByIdExists(id))
                    {
                        // The cast to AutomateChrome reaches its _driver for Selenium's
                        // FindElement. GetAttribute("disabled") gives null when the attribute is
                        // absent, and IsNullOrEmpty treats that as enabled.
                        IWebElement element = (browser as AutomateChrome)._driver.FindElement(By.Id(id));
                        var enabled = element.GetAttribute("disabled");
                        if (string.IsNullOrEmpty(enabled))
                        {
                            if (!string.IsNullOrWhiteSpace(id))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Loss of Use", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(id, coverageD, new string[1] { "Highlight" }) == "NoPage")
                                    return "NoPage";
                            }
                        }
                    }
                }
                else
                {
                    if (ho.UsageType == "Rental")
                        id = GetTextfieldIDByTableCellText("Coverage D - Fair Rental Value - Additional LMT");
                    else
                        id = GetTextfieldIDByTableCellText("Coverage E - Additional Living Expense Increased Limit");
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(id, coverageD, new string[1] { "Highlight" }) == "NoPage")
                            return "NoPage";
                    }
                }

                // Liability and medical payments are drop-downs whose labels differ by form, so up
                // to three label spellings are tried for each before the control is skipped.
                id = GetFieldIDByLabelFor("Coverage E - Personal Liability / Each Occurrence");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage - L Personal Liability");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage C - Personal Liability /Each Occurrence");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage E - Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, coverageE, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }
                id = GetFieldIDByLabelFor("Coverage F - Medical Payments to Others");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage - M Medical Payments to Others");
                if (string.IsNullOrWhiteSpace(id))
                    id = GetFieldIDByLabelFor("Coverage D - Medical Payments to Others/Each Occurrence");
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage F - Medical", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, coverageF, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                // On DP forms the Extended Coverage and vandalism lists are both set to "Yes", but
                // only when the MainContent_ddlVMM list is present; the Extended list is not
                // checked for existence on its own.
                if (ho.FormType.Contains("DP") && browser.SelectListByIdExists("MainContent_ddlVMM"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Extended Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlExtended", "Yes", new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Vandalism and Malicious Mischief", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlVMM", "Yes", new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                // Runs before the All Perils list is set, so that aopDeductible already holds a
                // value the list offers, or the nearest one with a note in pqMessages.
                this.GetBestAOPCombo();

                // Skipped when the list is missing or disabled, and aopDeductible then stays
                // unused by this step.
                if (browser.SelectListByIdExists("ddlAllPerils") && !browser.SelectListByIdIsDisabled("ddlAllPerils"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Perils Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlAllPerils", aopDeductible, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }
                    

                if (browser.SelectListByIdExists("ddlDeductibleOptions") && !browser.SelectListByIdIsDisabled("ddlDeductibleOptions"))
                {
                    // With wind excluded, the exclusion row is clicked and, after a one-tick wait,
                    // the All Perils list is checked again and set from deductible, replacing the
                    // aopDeductible choice made above. Otherwise the combined wind/hail and
                    // all-perils list takes deductible.
                    if (ho.WindHailDeductible == "Excluded")
                    {
                        id = GetImageIDByTableCellText("Windstorm or Hail Exclusion");
                        infoBox.Update(browser.SafehWnd(), "Excluding Wind", LogFileName, false);
                        if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                        if (browser.SelectListByIdExists("ddlAllPerils") && !browser.SelectListByIdIsDisabled("ddlAllPerils"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting All Perils Deductible", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ddlAllPerils", deductible, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail and All Other Perils Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("ddlDeductibleOptions", deductible, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "NoPage";
                    }
                }

                // A disabled minimum windstorm box reading "Not Applicable" sets
                // namedStormDeductible to "-- Select --" for the lists below. It also appends
                // "X-Wind" to addDesc unless wind was excluded by choice, and it has to run before
                // those lists are set.
                if (browser.TextBoxByIdExists("txtMinimumWindstormOrHail") && browser.TextBoxByIdIsDisabled("txtMinimumWindstormOrHail") && browser.TextBoxByIdGetValue("txtMinimumWindstormOrHail") == "Not Applicable")
                {
                    namedStormDeductible = "-- Select --";
                    if (ho.WindHailDeductible != "Excluded")
                        addDesc += "X-Wind";
                }
                // ddlWindstormOrHail takes the value when present. Otherwise ddlNamedStorm is set,
                // but only when namedStormDeductible is non-empty and that list is not disabled.
                if (browser.SelectListByIdExists("ddlWindstormOrHail"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlWindstormOrHail", namedStormDeductible, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }
                else if (!string.IsNullOrEmpty(namedStormDeductible) && !browser.SelectListByIdIsDisabled("ddlNamedStorm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Storm Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlNamedStorm", namedStormDeductible, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                if (ho.IdentityTheft)
                {
                    // Identity theft is added by clicking the image in its table row; the one-tick
                    // wait follows whether or not the row was found.
                    id = GetImageIDByTableCellText("Identity Fraud Expense Coverage");
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName, false);
                        if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }

                // Optional personal property replacement cost is a fixed grid image whose id
                // differs between HO6 and HO4. On HO3 and HOB without the option, a different
                // fixed image is clicked to delete the rejection row, and other forms get neither.
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    if (formType.Contains("HO6"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                        if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_FF_0", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    else if (formType.Contains("HO4"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                        if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_FF_1", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }
                else if (!ho.OptionalPersonalPropertyReplacementCost && (formType.Contains("HO3") || formType.Contains("HOB")))
                {
                    infoBox.Update(browser.SafehWnd(), "Deleting Personal Property Replacement Cost Rejection", LogFileName, false);
                    if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_RW_2", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                CF.WaitUsingTicks(1);
                // On HO3 and HOB the extended dwelling list, when found, is set to "25%". Failing
                // that, the increased replacement cost row is looked up only to decide whether to
                // click, and the click uses the fixed id
                // MainContent_rpCoverageGrids_dgCoverages_1_FF_0. HO6 and DP use their own fixed
                // grid ids.
                if (ho.IncreaseReplacementCostOnDwelling)
                {
                    if (formType.Contains("HO3") || formType.Contains("HOB"))
                    {
                        id = GetSelectListIDByTableCellText("Extended Dwelling Replacement Cost", 0);
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Extended Dwelling Replacement Cost", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(id, "25%", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "NoPage";
                        }
                        else
                        {
                            id = GetImageIDByTableCellText("Increased Replacement Cost Coverage");
                            if (!string.IsNullOrWhiteSpace(id))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost Coverage", LogFileName, false);
                                if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_1_FF_0", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "NoPage";
                            }
                        }
                    }
                    else if (formType.Contains("HO6"))
                    {
                        if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_FF_2", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    else if (formType.Contains("DP"))
                    {
                        if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_FF_7", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }
                // A non-empty waterBackUpCvg turns on water backup. DP forms click a fixed grid
                // image, and other forms pick waterBackUpCvg from the row's list when that list
                // exists.
                if (!string.IsNullOrEmpty(waterBackUpCvg))
                {
                    if (formType.Contains("DP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                        if (browser.ImageByIdClick("MainContent_rpCoverageGrids_dgCoverages_0_FF_6", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        id = GetSelectListIDByTableCellText("Water Back Up Coverage", 0);
                        if (!string.IsNullOrWhiteSpace(id) && browser.SelectListByIdExists(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(id, waterBackUpCvg, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                    CF.WaitUsingTicks(1);
                }
                if (ho.StructureType == "Condo")
                {
                    // For condos the building items box takes coverageA. After a two-tick wait the
                    // Coverage A box, if present, is set to an empty string.
                    id = GetTextfieldIDByTableCellText("Building Items Condo Unit Owner LMT");
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Building Items Condo Unit Owner LMT", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(id, coverageA, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(2);
                        id = GetFieldIDByLabelFor("Coverage A - Dwelling");
                        if (string.IsNullOrWhiteSpace(id))
                            id = GetFieldIDByLabelFor("Coverage - A Dwelling");
                        if (!string.IsNullOrWhiteSpace(id) && browser.TextBoxByIdExists(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(id, "", new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(3);
                        }
                    }
                }
                // Personal injury is skipped when occupancy is "TenantOccupied", even if
                // ho.PersonalInjuryCoverage is set.
                if (ho.PersonalInjuryCoverage && occupancy != "TenantOccupied")
                {
                    id = GetImageIDByTableCellText("Personal Injury");
                    if (!string.IsNullOrWhiteSpace(id) && browser.ImageByIdExists(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                        if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                    }
                }

                if (!string.IsNullOrEmpty(lossAssessment))
                {
                    // DP forms put lossAssessment in a fixed inline text box. Other forms select
                    // it from the list in the loss assessment row when that list exists.
                    if (formType.Contains("DP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MainContent_rpCoverageGrids_dgCoverages_0_txtCoverageOptionsInline_3", lossAssessment, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        id = GetSelectListIDByTableCellText("Loss Assessment Residence Prem - Incrd Lmt", 0);
                        if (!string.IsNullOrWhiteSpace(id) && browser.SelectListByIdExists(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(id, lossAssessment, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                    CF.WaitUsingTicks(1);
                }
                if (!string.IsNullOrEmpty(ordinanceOrLaw))
                {
                    // Two row captions are tried for the ordinance or law list, the increased
                    // percent row first.
                    id = GetSelectListIDByTableCellText("Ordinance or Law Increased Percent", 0);
                    if (string.IsNullOrWhiteSpace(id))
                        id = GetSelectListIDByTableCellText("Ordinance or Law Coverage", 0);
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(id, ordinanceOrLaw, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                    }
                }
                if (ho.EquipmentBreakdown)
                {
                    id = GetImageIDByTableCellText("Equipment Breakdown Coverage");
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown Coverage", LogFileName, false);
                        if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "noPage";
                        CF.WaitUsingTicks(1);
                    }
                }
                /* Some Sites (I'm looking at you Condo) don't have this field, but we want to try because we hard limit a lot of stuff
                 */
                id = GetSelectListIDByTableCellText("Business Property Increased Limit", 0);
                // Set from businessCoverage whenever the row is found, with no flag on ho guarding
                // it.
                if (!string.IsNullOrWhiteSpace(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Property Increased Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, businessCoverage, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                if (!string.IsNullOrEmpty(earthquakeDeductible))
                {
                    // The earthquake image is clicked first, followed by a two-tick wait. The
                    // deductible and prior damage lists are then set only if they exist under
                    // their fixed ids, and the prior damage list has two ids that are tried in
                    // order.
                    id = GetImageIDByTableCellText("Earthquake");
                    if (!string.IsNullOrWhiteSpace(id) && browser.ImageByIdExists(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Earthquake Coverage", LogFileName, false);
                        if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "noPage";
                        CF.WaitUsingTicks(2);
                    }

                    if (!string.IsNullOrEmpty(earthquakeDeductible))
                    {
                        if (browser.SelectListByIdExists("MainContent_uc_EQ_ddlDeductible"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("MainContent_uc_EQ_ddlDeductible", earthquakeDeductible, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "noPage";
                        }
                    }
                    if (!string.IsNullOrEmpty(priorEarthquakeLoss))
                    {
                        if (browser.SelectListByIdExists("MainContent_uc_EQ_ddlEarthquakeDamage"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Earthquake Damage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("MainContent_uc_EQ_ddlEarthquakeDamage", priorEarthquakeLoss, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "noPage";
                        }
                        else if (browser.SelectListByIdExists("MainContent_uc_EQ_ddlEQDamage"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Earthquake Damage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("MainContent_uc_EQ_ddlEQDamage",priorEarthquakeLoss, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "noPage";
                        }
                            
                    }
                }
                // The masonry veneer list is set whenever it exists, outside the
                // earthquakeDeductible check.
                if (browser.SelectListByIdExists("MainContent_uc_EQ_ddlWaiveMasonryVeneer"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Masonry Veneer Exclusion", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MainContent_uc_EQ_ddlWaiveMasonryVeneer", masonryVeneerEarthquakeCoverage, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "noPage";
                }
                // Save is clicked, when present, before the mold settings, so the mold choices
                // below are made after this save.
                if (browser.LinkByIdExists("MainContent_btnSave"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, true);
                    if (browser.LinkByIdClick("MainContent_btnSave", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "noPage";
                    CF.WaitUsingTicks(1);
                }

                if (!string.IsNullOrEmpty(moldCoverage))
                {
                    if (ho.State == "TX")
                    {
                        id = GetImageIDByTableCellText("Mold, Fungi or Other Microbes Coverage – 25%");
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mold, Fungi or Other Microbes Coverage – 25%", LogFileName, false);
                            if (browser.ImageByIdClick(id, new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "noPage";
                            CF.WaitUsingTicks(1);
                        }
                        id = GetSelectListIDByTableCellText("Increased Limits - Mold Section I", 0);
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mold Coverage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(id, moldCoverage, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        id = GetSelectListIDByTableCellText("Increased Limits - Mold Section I", 0);
                        if(string.IsNullOrWhiteSpace(id))
                            id = GetSelectListIDByTableCellText("Increased Limits - Mold Coverage", 1);
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mold Coverage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(id, moldCoverage, new string[3] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            // Hands-free runs click Continue themselves. Otherwise the user is asked to check the
            // page and click Continue, and the loop below waits for that.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByIdClick("MainContent_btnContinue", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }
            // Loops while either deductible list is still on the page, ending early when
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set. Each pass reads the site's
            // error list, reacts to two known messages, calls CheckForError and waits one tick.
            while ((browser.SelectListByIdExists("ddlAllPerils") || browser.SelectListByIdExists("ddlDeductibleOptions")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                string sErrors = "";
                try
                {
                    if (browser is AutomateChrome)
                    {
                        // Only AutomateChrome browsers read the error list; for others sErrors
                        // stays empty and the pass only calls CheckForError and waits. An
                        // exception from the lookup is logged and the pass goes on.
                        System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> list = (browser as AutomateChrome).FindElementsById("ul", "lstErrors");
                        if (list.Count > 0)
                            sErrors = list[0].Text;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in CoveragePage Method. Unordered List for List of Errors " + e.Message, LogFileName);
                }
                if (!string.IsNullOrWhiteSpace(sErrors))
                {
                    try
                    {
                        // Error lines are joined with "*" so that the message checks work on a
                        // single string.
                        string listerrors = sErrors.Replace("\r\n", "*");
                        if (listerrors.Contains("Cov C must be in the range of "))
                        {
                            if (handsFree)
                            {
                                // The lower bound is the text after the first "of" in the joined
                                // errors, up to the first "and". For "Cov C must be in the range
                                // of 50000 and 100000", tValue is " 50000 and 100000", and the
                                // first piece " 50000 " goes through CF.GetNumbersOnly. Coverage C
                                // is set to the result before Continue is clicked again.
                                string tValue = listerrors.Substring(listerrors.IndexOf("of") + 2);
                                string kValue = CF.GetNumbersOnly(tValue.Split(new string[1] { "and" }, StringSplitOptions.None)[0]);
                                id = GetFieldIDByLabelFor("Coverage C - Personal Property");
                                if (string.IsNullOrWhiteSpace(id))
                                    id = GetFieldIDByLabelFor("Coverage - C Personal Property");
                                if(!string.IsNullOrWhiteSpace(id))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(id, kValue, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                        return "NoPage";
                                    if (browser.ButtonByIdClick("MainContent_btnContinue", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                            }
                            else
                            {
                                // Without hands-free, the user is told to change Coverage C and
                                // the loop keeps waiting.
                                infoBox.Update(browser.SafehWnd(), "Cov C Update Required to Complete Quote", LogFileName, true);
                            }
                        }

                        // Handled like the first pass: the calculator runs only when no stored
                        // amount is returned, and otherwise coverageA keeps its current value.
                        // Either way Coverage A is entered again and Continue is clicked.
                        if (listerrors.Contains("Replacement Cost must be calculated"))
                        {
                            if (handsFree)
                            {
                                string RCEValue = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                                if (string.IsNullOrEmpty(RCEValue))
                                {
                                    QRGlobals.RCEValue = "";
                                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate RCE", LogFileName, false);
                                    if (browser.LinkByIdClick("MainContent_ucReplCostDisplay_btnCalculateReplacementCost", new string[] { "Highlight" }) == "NoPage")
                                        return "NoPage";
                                    CF.WaitUsingTicks(5);

                                    if (SetRCEFields() == "NoPage")
                                        return "NoPage";

                                    CF.WaitUsingTicks(1);
                                    calcRCE = browser.TextBoxByIdGetValue("MainContent_ucReplCostDisplay_txtReplacementCostOverride");
                                    string[] splitValue = calcRCE.Split(new char[1] { '.' });
                                    if (splitValue.Length == 2)
                                        calcRCE = splitValue[0];
                                    QRGlobals.RCEValue = calcRCE;
                                    PropertyRCE propRCE = new PropertyRCE();
                                    propRCE.Property_Id = ho.Id;
                                    propRCE.SiteName = CarrierName;
                                    if (!string.IsNullOrEmpty(calcRCE))
                                    {
                                        propRCE.RCE = Convert.ToDouble(calcRCE);
                                        QRFrontDoor.QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, propRCE, "");
                                    }
                                    if (!string.IsNullOrEmpty(QRGlobals.RCEValue))
                                        coverageA = CF.RoundUp(QRGlobals.RCEValue, 10);
                                }
                                id = GetFieldIDByLabelFor("Coverage A - Dwelling");
                                if (string.IsNullOrWhiteSpace(id))
                                    id = GetFieldIDByLabelFor("Coverage - A Dwelling");
                                if (!string.IsNullOrWhiteSpace(id))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(id, coverageA, new string[3] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                                        return "NoPage";
                                    CF.WaitUsingTicks(3);
                                }
                                if (browser.ButtonByIdClick("MainContent_btnContinue", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            else
                            {
                                // Without hands-free, the user is asked to run the replacement
                                // cost and the loop keeps waiting for the page to change.
                                infoBox.Update(browser.SafehWnd(), "Please Run Replacement Cost to complete quote", LogFileName, true);
                            }

                        }
                    }
                    catch
                    {
                        //do nothing
                    }
                }
                // CheckForError runs on every pass, whether or not an error list was read.
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            // Reached once both deductible lists are gone or the run is moved on or cancelled; the
            // empty string signals no failure.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Keeps aopDeductible when the All Perils list offers it. Otherwise the offered amount of
        /// the same kind (dollar or percent) nearest to it is taken, the higher one on a tie, and a
        /// note of the change is added to the quote messages.
        /// </summary>
        private void GetBestAOPCombo()
        {
            // Does nothing when the All Perils list is missing or no deductible is wanted.
            if (!browser.SelectListByIdExists("ddlAllPerils") || string.IsNullOrWhiteSpace(aopDeductible)) return;
            List<string> options = browser.SelectListByIdGetAllSelectionsReturnList("ddlAllPerils");
            // Also returns when the list gives no options or already offers aopDeductible, so the
            // text must match an option exactly to be kept as it is.
            if (options == null || options.Count == 0 || options.Contains(aopDeductible)) return;

            // wanted is the number read from aopDeductible through the CF helpers; best stays null
            // until an option of the same kind qualifies.
            double wanted = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(aopDeductible));
            string best = null;
            double bestValue = 0;
            foreach (string option in options)
            {
                // Blank options are skipped, and so are options whose use of "%" differs from
                // aopDeductible's, so a dollar amount is never replaced by a percentage or the
                // reverse.
                if (string.IsNullOrWhiteSpace(option) || option.Contains("%") != aopDeductible.Contains("%")) continue;
                double value = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(option));
                // Options that parse to zero or less are passed over and can never become best.
                if (value <= 0) continue;
                // The closer option wins, and on an equal distance the larger one wins. For a
                // wanted 1000 with parsed options 500 and 1500, both are 500 away and 1500 is kept
                // in either order.
                if (best == null || Math.Abs(value - wanted) < Math.Abs(bestValue - wanted) || (Math.Abs(value - wanted) == Math.Abs(bestValue - wanted) && value > bestValue))
                {
                    best = option;
                    bestValue = value;
                }
            }

            if (best != null)
            {
                // pqMessages records the substitution before aopDeductible is overwritten, so the
                // note names both the asked and the quoted value. If no option qualified,
                // aopDeductible is left as it is with no note.
                pqMessages += "All Perils Deductible " + aopDeductible + " not offered on the site, quoted with " + best + "." + Environment.NewLine;
                aopDeductible = best;
            }
        }
    }



}
