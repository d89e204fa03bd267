/*
 * Prepares homeowner leads for automated quoting and sends each property to a carrier routine from
 * a Windows Forms screen. Leads are fetched by form type, status and source, cached in
 * dtLeadsOfType, then filtered into a checked list whose item text ends with '*' and the client
 * id. Checking an item loads that client and property and validates them, and the check is vetoed
 * when fields are missing. ApplyUserDefaults fills property blanks from the form's controls, and
 * RunSiteQuote passes a property to a mainForm routine chosen by carrier name. Changing the form
 * type rebuilds carriers, lead sources and leads, in that order.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace CyviRix {
    public partial class FormHandsFree : Form {
        /// <summary>
        /// Fills the property's blank fields from the form's default controls and, where an
        /// override box is ticked, replaces filled ones. For coverages B to F, the three
        /// deductibles and fungus/mold, a blank field takes the combo text. A filled field is
        /// replaced only when its override box is ticked and the combo is not blank. Fire alarm is
        /// replaced whenever its combo has text. A garage is added only when the list is empty, the
        /// type is not "None" and the capacity is not "0". Sinkhole is set true by one box, false
        /// by the other, or left as is.
        /// </summary>
        private void ApplyUserDefaults(HO ho) {
            //Make sure there is a foundation type
            if (string.IsNullOrWhiteSpace(ho.FoundationType)) ho.FoundationType = cboFoundation.Text;

            //Roof Update Type
            if (string.IsNullOrWhiteSpace(ho.UpdateRoofType)) ho.UpdateRoofType = cboRoofUpdateType.Text;

            //Make sure the Coverages are set in the HO Object

            //Coverage B
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent))
                ho.CoverageBPercent = cboCoverageBPercent.Text;
            else
                if (chkCovBOverride.Checked && !string.IsNullOrWhiteSpace(cboCoverageBPercent.Text)) ho.CoverageBPercent = cboCoverageBPercent.Text;

            // Coverage C
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                ho.CoverageCPercent = cboCoverageCPercent.Text;
            else
                if (chkCovCOverride.Checked && !string.IsNullOrWhiteSpace(cboCoverageCPercent.Text)) ho.CoverageCPercent = cboCoverageCPercent.Text;

            // Coverage D
            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent))
                ho.CoverageDPercent = cboCoverageDPercent.Text;
            else
                if (chkCovDOverride.Checked && !string.IsNullOrWhiteSpace(cboCoverageDPercent.Text)) ho.CoverageDPercent = cboCoverageDPercent.Text;

            // Coverage E
            if (string.IsNullOrWhiteSpace(ho.CoverageE))
                ho.CoverageE = cboCoverageE.Text;
            else
                if (chkCovEOverride.Checked && !string.IsNullOrWhiteSpace(cboCoverageE.Text)) ho.CoverageE = cboCoverageE.Text;

            // Coverage F
            if (string.IsNullOrWhiteSpace(ho.CoverageF))
                ho.CoverageF = cboCoverageF.Text;
            else
                if (chkCovFOverride.Checked && !string.IsNullOrWhiteSpace(cboCoverageF.Text)) ho.CoverageF = cboCoverageF.Text;

            // Hurricane
            if (string.IsNullOrWhiteSpace(ho.HurricaneDeductible))
                ho.HurricaneDeductible = cboHurricaneDeductible.Text;
            else
                if (chkHurrOverride.Checked && !string.IsNullOrWhiteSpace(cboHurricaneDeductible.Text)) ho.HurricaneDeductible = cboHurricaneDeductible.Text;

            //Wind/Hail
            if (string.IsNullOrWhiteSpace(ho.WindHailDeductible))
                ho.WindHailDeductible = cboWindHailDeductible.Text;
            else
                if (chkWindHailOverride.Checked && !string.IsNullOrWhiteSpace(cboWindHailDeductible.Text)) ho.WindHailDeductible = cboWindHailDeductible.Text;

            // All Other Perils
            if (string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible))
                ho.AllOtherPerilsDeductible = cboAllOtherPerils.Text;
            else
                if (chkAOPOverride.Checked && !string.IsNullOrWhiteSpace(cboAllOtherPerils.Text)) ho.AllOtherPerilsDeductible = cboAllOtherPerils.Text;

            // Wind Certificate
            if (!ho.HaveWindMitForm && chkWindMit.Checked) {
                // The year test is strict. YearBuilt "1995" with threshold "2002" fills the
                // certificate fields, while "2002" with "2002", or a blank or non-numeric value,
                // changes nothing.
                if (YearBuiltIsLess(ho.YearBuilt, txtWindMitYearBuiltLessThan.Text)) {
                    // The flag is raised before the copy, and the outer test skips this block when
                    // it is already true. So later calls with the same property leave these
                    // certificate fields alone even if the combos change.
                    ho.HaveWindMitForm = true;
                    // Each certificate field is copied as the raw control text, blank or not, so
                    // an empty combo or textbox overwrites whatever value the property held.
                    ho.RoofCovering = cboRoofCovering.Text;
                    ho.RoofDeckAttachment = cboRoofDeckAttachment.Text;
                    ho.RoofWallConnection = cboRoofWallConnection.Text;
                    ho.SecondaryWaterResistance = cboSecondaryWaterResistance.Text;
                    ho.OpeningProtection = cboOpeningProtection.Text;
                    ho.Terrain = cboTerrain.Text;
                    ho.WindSpeedDesign = cboWindSpeedDesign.Text;
                    ho.BuildingCode = cboBuildingCode.Text;
                    ho.WindMitInspectionCompany = txtWindMitInspectionCompany.Text;
                    // The inspection date is stored as the textbox string; no date parsing or
                    // checking happens here.
                    ho.WindMitigationInspectionDate = txtWindMitigationInspectionDate.Text;
                    ho.WindMitInspectorName = txtWindMitInspectorName.Text;
                    ho.WindMitInspectorLicenseNumber = txtWindMitInspectorNumber.Text;
                }
            }

            //Fire Alarm
            if (!string.IsNullOrWhiteSpace(cboFireAlarm.Text)) ho.FireAlarm = cboFireAlarm.Text;

            //Kitchens
            if (string.IsNullOrWhiteSpace(ho.Kitchen1Type)) ho.Kitchen1Type = cboKitchenType.Text;
            // Kitchen and bath type and count only fill blanks. No override box applies to them,
            // so values already on the lead are kept.
            if (string.IsNullOrWhiteSpace(ho.Kitchen1Count)) ho.Kitchen1Count = cboKitchenCount.Text;

            //Baths
            if (string.IsNullOrWhiteSpace(ho.FullBathType)) ho.FullBathType = cboBathType1.Text;
            if (string.IsNullOrWhiteSpace(ho.FullBathCount)) ho.FullBathCount = cboBathCount1.Text;

            // Half baths come from the second bath combo pair, full baths from the first.
            if (string.IsNullOrWhiteSpace(ho.HalfBathType)) ho.HalfBathType = cboBathType2.Text;
            if (string.IsNullOrWhiteSpace(ho.HalfBathCount)) ho.HalfBathCount = cboBathCount2.Text;

            //Garage
            if (ho.GarageList.Count == 0 && !string.IsNullOrWhiteSpace(cboGarageType1.Text) && !string.IsNullOrWhiteSpace(cboGarage1Capacity.Text) && cboGarage1Capacity.Text != "0" && cboGarageType1.Text != "None")
                ho.GarageList.Add(new Garages(cboGarageType1.Text, cboGarage1Capacity.Text, false));

            //Fungus/Mold Coverage
            if (string.IsNullOrWhiteSpace(ho.FungusMold))
                ho.FungusMold = cboFungusMold.Text;
            else
                if (chkForceFungusMold.Checked && !string.IsNullOrWhiteSpace(cboFungusMold.Text)) ho.FungusMold = cboFungusMold.Text;

            // Sinkhole Coverage
            if (chkSinkholeCoverage.Checked) ho.SinkholeCoverage = chkSinkholeCoverage.Checked;
            else
                if (chkNoSinkholeCoverage.Checked) ho.SinkholeCoverage = false;

            // These boxes can only turn the underwriting flags on. An unticked box leaves a true
            // value from the lead untouched, and the same holds for replacement cost and water
            // backup below.
            if (chkFireExtinguisher.Checked)
                ho.underwriting.FireExtinguisher = true;

            if (chkDeadbolts.Checked)
                ho.underwriting.Deadbolts = true;

            // The hydrant and fire station distances are fixed text written only when the lead has
            // no value, so a recorded distance is kept even with the box ticked.
            if (chkHydrantWithin1000.Checked && string.IsNullOrWhiteSpace(ho.FireHydrant))
                ho.FireHydrant = "Within 1000 Feet";

            if (chkFireStationWithin5.Checked && string.IsNullOrWhiteSpace(ho.FireStation))
                ho.FireStation = "Within 5 Miles";

            //Personal Property Replacement Cost
            if (chkPersonalPropertyReplacementCost.Checked) ho.OptionalPersonalPropertyReplacementCost = chkPersonalPropertyReplacementCost.Checked;

            //Water Backup
            if (chkWaterBackup.Checked) ho.WaterBackup = chkWaterBackup.Checked;

            //CALCULATE COV A and SQUARE FEET.  ONLY IF NECESSARY

            if (string.IsNullOrWhiteSpace(ho.CoverageA)) { //Need to Calc Cov A
                // Coverage A is derived only when it is blank, the per-square-foot box is ticked,
                // and both the rate text and the square feet are non-blank and not the literal
                // "0".
                if (chkCalcCovABySqFt.Checked && !string.IsNullOrWhiteSpace(txtCalcCovABySqFtAmount.Text) && txtCalcCovABySqFtAmount.Text != "0" && !string.IsNullOrWhiteSpace(ho.SquareFeet) && ho.SquareFeet != "0") {
                    // Both strings pass through the CF helpers before conversion. The converted
                    // values are tested again below because text other than "0" can still convert
                    // to zero.
                    double SqFtAmount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(txtCalcCovABySqFtAmount.Text));
                    double SqFt = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(ho.SquareFeet));

                    // The product is rounded up to a whole amount. For example, 1500 sq ft at 150
                    // gives "225000", and 1500.5 sq ft at 100 gives 150050.
                    if (SqFtAmount > 0 && SqFt > 0)
                        ho.CoverageA = Math.Ceiling(SqFt * SqFtAmount).ToString();
                }
            }
            else
                if (string.IsNullOrWhiteSpace(ho.SquareFeet)) { //Need to Calc Square Feet
                    // Square feet is derived only on this else branch, when Coverage A was already
                    // filled on entry. A Coverage A just calculated above therefore never feeds
                    // back into square feet in the same call.
                    if (chkCalcSqFtByCovA.Checked && !string.IsNullOrWhiteSpace(txtCalcSqFtByCovAAmount.Text) && txtCalcSqFtByCovAAmount.Text != "0" && !string.IsNullOrWhiteSpace(ho.CoverageA) && ho.CoverageA != "0") {
                        // Uses the same conversion and positive-value recheck as the Coverage A
                        // branch.
                        double CovAAmount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(txtCalcSqFtByCovAAmount.Text));
                        double CovA = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(ho.CoverageA));

                        // The quotient is rounded down. For example, Coverage A 250000 at 120 per
                        // foot gives 2083.33, stored as "2083".
                        if (CovAAmount > 0 && CovA > 0)
                            ho.SquareFeet = Math.Floor(CovA / CovAAmount).ToString();
                    }
                }
        }

        /// <summary>
        /// Returns true only when both strings are non-blank, pass CF.IsNumeric, convert to Int32,
        /// and the first is strictly less than the second. Any conversion failure, such as a value
        /// too large for an int, is swallowed and yields false.
        /// </summary>
        private bool YearBuiltIsLess(string YearBuilt, string YearLessThan) {
            if (!string.IsNullOrWhiteSpace(YearBuilt) && !string.IsNullOrWhiteSpace(YearLessThan)) {

                if (CF.IsNumeric(YearBuilt) && CF.IsNumeric(YearLessThan)) {
                    try {
                        int intYearBuilt = Convert.ToInt32(YearBuilt);
                        int intYearLessThan = Convert.ToInt32(YearLessThan);

                        if (intYearBuilt < intYearLessThan) {
                            return true;
                        }
                    }
                    catch { }
                }
            }

            return false;
        }

        private string CalculateCoverageBPercent(string CovA, string CovB) {
            if (CovB == "0")
                return "0% - Excluded";
            else {
                string PercentCovB = "";
                double Percent = Convert.ToDouble(CovB) / Convert.ToDouble(CovA);
                switch (Percent.ToString()) {
                    case "0.01":
                        PercentCovB = "1%";
                        break;
                    case "0.02":
                        PercentCovB = "2%";
                        break;
                    case "0.05":
                        PercentCovB = "5%";
                        break;
                    case "0.1":
                        PercentCovB = "10%";
                        break;
                    case "0.15":
                        PercentCovB = "15%";
                        break;
                    case "0.2":
                        PercentCovB = "20%";
                        break;
                    default:
                        PercentCovB = "Custom";
                        break;
                }

                return PercentCovB;
            }
        }

        /// <summary>
        /// Uses the same scheme as the Coverage B method, with steps from 25% to 75%. There is no
        /// 0.65 case, so C 162500 over A 250000 returns "Custom".
        /// </summary>
        private string CalculateCoverageCPercent(string CovA, string CovC) {
            if (CovC == "0")
                return "0% - Excluded";
            else {
                string PercentCovC = "";
                double Percent = Convert.ToDouble(CovC) / Convert.ToDouble(CovA);
                switch (Percent.ToString()) {
                    case "0.25":
                        PercentCovC = "25%";
                        break;
                    case "0.3":
                        PercentCovC = "30%";
                        break;
                    case "0.35":
                        PercentCovC = "35%";
                        break;
                    case "0.4":
                        PercentCovC = "40%";
                        break;
                    case "0.45":
                        PercentCovC = "45%";
                        break;
                    case "0.5":
                        PercentCovC = "50%";
                        break;
                    case "0.55":
                        PercentCovC = "55%";
                        break;
                    case "0.6":
                        PercentCovC = "60%";
                        break;
                    case "0.7":
                        PercentCovC = "70%";
                        break;
                    case "0.75":
                        PercentCovC = "75%";
                        break;
                    default:
                        PercentCovC = "Custom";
                        break;
                }

                return PercentCovC;
            }
        }

        /// <summary>
        /// Coverage D labels cover 10%, 20%, 25% and 30%. D 50000 over A 250000 is 0.2, giving
        /// "20%", while a ratio of 0.15 falls to "Custom".
        /// </summary>
        private string CalculateCoverageDPercent(string CovA, string CovD) {
            if (CovD == "0")
                return "0% - Excluded";
            else {
                string PercentCovD = "";
                double Percent = Convert.ToDouble(CovD) / Convert.ToDouble(CovA);

                switch (Percent.ToString()) {
                    case "0.1":
                        PercentCovD = "10%";
                        break;
                    case "0.2":
                        PercentCovD = "20%";
                        break;
                    case "0.25":
                        PercentCovD = "25%";
                        break;
                    case "0.3":
                        PercentCovD = "30%";
                        break;

                    default:
                        PercentCovD = "Custom";
                        break;
                }

                return PercentCovD;
            }
        }

        /// <summary>
        /// Returns true only when both converted values are non-zero and the result is below the
        /// current premium. A value that converts to 0 makes the answer false rather than counting
        /// as cheaper. For example, 1850 against 2100 returns true, and 1850 against 0 returns
        /// false.
        /// </summary>
        private bool ResultLessThanCurrentPremium(string Result, string CurrentPremium) {
            double var_Result = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(Result));
            double var_CurrentPremium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(CurrentPremium));

            if (var_Result != 0 && var_CurrentPremium != 0 && var_Result < var_CurrentPremium)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Dispatches one property to the carrier-specific routine on mainForm, chosen by exact
        /// carrier name, and returns that routine's result string. A name with no case returns
        /// null. RCE is cleared on the property first, so every run starts with that flag false.
        /// </summary>
        private string RunSiteQuote(Client client, HO ho, string Carrier, TreeNodeClass TN) {
            ho.RCE = false;

            string result = null;

            // The browser type is set from the carrier before the call and set again from the same
            // carrier afterwards, so anything a routine leaves in mainForm.browserType is replaced
            // on return.
            mainForm.browserType = CF.GetBrowserTypeForHome(Carrier);

            switch (Carrier) {
                case "Allied Trust":
                    result = mainForm.HandsFreeAlliedTrust(client, ho, TN);
                    break;

                case "All Risks":
                    result = mainForm.HandsFreeAllRisks(client, ho, TN);
                    break;

                case "Allstate":
                    result = mainForm.HandsFreeAllstate(client, ho, TN);

                    break;

                case "American Integrity":
                    result = mainForm.HandsFreeAmericanIntegrity(client, ho, TN);
                    break;

                case "American Risk":
                    result = mainForm.HandsFreeAmericanRisk(client, ho, TN);
                    break;

                case "American Traditions":
                    result = mainForm.HandsFreeAmericanTraditions(client, ho, TN);
                    break;

                case "Annex":
                    result = mainForm.HandsFreeAnnex(client, ho, TN);
                    break;

                case "Atlas General":
                    result = mainForm.HandsFreeAtlasGeneral(client, ho, TN);
                    break;

                case "Auto Owners":
                    result = mainForm.HandsFreeAutoOwnersHome(client, ho, TN);
                    break;

                // All these variant names share one routine, which receives the carrier name to
                // tell them apart.
                case "Cabrillo":
                case "Cabrillo - Palomar":
                case "Cabrillo - Safe Harbor":
                case "Cabrillo - Spinnaker":
                case "Cabrillo - Surplus":
                case "Cabrillo - US Coastal PC":
                    result = mainForm.HandsFreeCabrillo(client, ho, TN, Carrier);
                    break;

                case "Centauri":
                    result = mainForm.HandsFreeCentauri(client, ho, TN);
                    break;

                case "Citizens":
                case "Citizens Policy Center":
                    result = mainForm.HandsFreeCitizens(client, ho, TN);
                    break;

                case "Coastal Select":
                    result = mainForm.HandsFreeGeoVeraCoastalSelect(client, ho, TN);
                    break;

                case "Columbia Lloyds":
                    result = mainForm.HandsFreeColumbiaLloyds(client, ho, TN);
                    break;

                case "Cypress":
                    result = mainForm.HandsFreeCypress(client, ho, TN);
                    break;

                case "Edison":
                    result = mainForm.HandsFreeEdison(client, ho, Carrier, TN);
                    break;

                case "Florida Family":
                    result = mainForm.HandsFreeFloridaFamily(client, ho, TN);
                    break;

                case "Florida Peninsula":
                    result = mainForm.HandsFreeFloridaPeninsula(client, ho, Carrier, TN);
                    break;

                case "ForemostStar":
                    result = mainForm.HandsFreeForemostStar(client, ho, TN);
                    break;

                case "Frontline":
                    result = mainForm.HandsFreeFrontline(client, ho, TN,false);
                    break;

                case "GeoVera":
                    result = mainForm.HandsFreeGeoVera(client, ho, TN);
                    break;

                case "Guard":
                    // This routine, like several below, receives null instead of the tree node.
                    result = mainForm.HandsFreeGuard(client, ho, null);
                    break;

                case "Heritage":
                    result = mainForm.HandsFreeHeritage(client, ho, TN);
                    break;

                case "Hippo":
                    result = mainForm.HandsFreeHippo(client, ho, TN);
                    break;

                case "HomeOwners Choice":
                    result = mainForm.HandsFreeHomeOwnersChoice(client, ho, TN);
                    break;

                case "Homeowners of America":
                    result = mainForm.HandsFreeHomeOwnersOfAmerica(client, ho, TN);
                    break;

                case "Loggerhead":
                    result = mainForm.HandsFreeLoggerhead(client, ho, TN);
                    break;

                case "Mercury":
                    result = mainForm.HandsFreeMercury(client, ho, TN);
                    break;

                case "Monarch":
                    result = mainForm.HandsFreeMonarch(client, ho, TN);
                    break;

                case "National General":
                    result = mainForm.HandsFreeNationalGeneral(client, ho, TN);
                    break;

                case "Olympus":
                    result = mainForm.HandsFreeOlympus(client, ho, TN);
                    break;

                case "Orion180":
                    result = mainForm.HandsFreeOrion180(client, ho, TN);
                    break;

                case "Pacific Specialty":
                    result = mainForm.HandsFreePacificSpecialty(client, ho, null);
                    break;

                case "Patriot Select":
                    result = mainForm.HandsFreePatriotSelect(client, ho, null);
                    break;

                case "Peoples Trust":
                    result = mainForm.HandsFreePeoplesTrust(client, ho, TN);
                    break;

                case "Safeco":
                    result = mainForm.HandsFreeSafeco(client, ho, TN);
                    break;

                case "Safepoint":
                    result = mainForm.HandsFreeSafepoint(client, ho, TN);
                    break;

                case "SageSure":
                    result = mainForm.HandsFreeSageSure(client, ho, null);
                    break;

                case "Security First":
                    // If the first attempt returns exactly "Address Validation issue", the call is
                    // repeated once with the last flag true. Any other result, including a second
                    // failure, is returned as is.
                    result = mainForm.HandsFreeSecurityFirst(client, ho, TN,false,false);

                    if (result == "Address Validation issue")
                        result = mainForm.HandsFreeSecurityFirst(client, ho, TN,false,true);
                    break;

                case "Slide":
                    result = mainForm.HandsFreeSlide(client, ho, TN);
                    break;

                case "Southern Oak":
                    result = mainForm.HandsFreeSouthernOak(client, ho, TN);
                    break;
                case "Spinnaker":
                    result = mainForm.HandsFreeSpinnaker(client, ho, TN);
                    break;
                case "Stillwater":
                    result = mainForm.HandsFreeStillwater(client, ho, TN);
                    break;

                case "Texas Security General":
                    result = mainForm.HandsFreeTexasSecurityGeneral(client, ho, null);
                    break;

                case "Tower Hill":
                    // Uses the same single retry on the address validation result, through this
                    // routine's final boolean argument.
                    result = mainForm.HandsFreeTowerHill(client, ho, TN, false);

                    if (result == "Address Validation issue")
                        result = mainForm.HandsFreeTowerHill(client, ho, TN, true);

                    break;

                case "Travelers":
                    result = mainForm.HandsFreeTravelers(client, ho, TN);
                    break;

                case "Trident":
                    result = mainForm.HandsFreeTrident(client, ho, TN);
                    break;

                case "TWIA":
                    result = mainForm.HandsFreeTWIA(client, ho, null);
                    break;

                case "TypTap":
                    result = mainForm.HandsFreeTypTap(client, ho, TN);
                    break;

                case "Universal North America":
                    result = mainForm.HandsFreeUniversalNorthAmerica(client, ho, TN);
                    break;

                case "Universal PC":
                    result = mainForm.HandsFreeUniversalPC(client, ho, TN);
                    break;

                case "VYRD":
                    result = mainForm.HandsFreeVYRD(client, ho, TN);
                    break;

                case "Wellington":
                    result = mainForm.HandsFreeWellington(client, ho, TN);
                    break;

                case "Western World":
                    result = mainForm.HandsFreeWesternWorld(client, ho, TN);
                    break;
            }

            mainForm.browserType = CF.GetBrowserTypeForHome(Carrier);

            return result;
        }

        private void btnHandsFreePause_Click(object sender, EventArgs e) {
            // Only raises the shared QRGlobals.CancelQuoting flag; nothing in this handler stops a
            // run directly.
            QRGlobals.CancelQuoting = true;
        }
        private void btnGo_Click(object sender, EventArgs e) {
            // The tree is cleared even when no result type is chosen, leaving it empty in that
            // case.
            tvCurrentResults.Nodes.Clear();

            if (!string.IsNullOrWhiteSpace(cboResultTypes.Text)) {
                // Fetches saved results for the chosen type, limited to the user's own when the
                // box is ticked, and rebuilds the tree from them.
                List<TreeNodeClass> TheCurrentTree = QRFrontDoorClient.GetHandsFreeTreeResults(cboResultTypes.Text, chkOnlyMineResults.Checked);
                PopulateResultsTree(TheCurrentTree);
            }
        }

        private void btnGetLeads_Click(object sender, EventArgs e) {
            GetLeads();
        }
        /// <summary>
        /// Queries leads only when the form type maps to a known name and a status or a source is
        /// chosen. Otherwise it just empties the list, leaving dtLeadsOfType and the count label as
        /// they were.
        /// </summary>
        private void GetLeads() {
            string FormType = GetFormType();

            if (!string.IsNullOrWhiteSpace(FormType) && (!string.IsNullOrWhiteSpace(cboLeadStatus.Text) || !string.IsNullOrWhiteSpace(cboLeadSource.Text))) {
                clbLeads.Items.Clear();

                // Refresh paints the loading panel before the blocking server call, since the UI
                // thread cannot repaint while it waits. UpdateLeads hides the panel again.
                pnlLoading.Visible = true;
                pnlLoading.Refresh();

                // An empty address means no owner filter, and a ticked box limits leads to the
                // current user's address.
                string EmailAddressFilter = chkOnlyMineSearch.Checked ? QRGlobals.User.EmailAddress : "";
                dtLeadsOfType = QRFrontDoorClient.GetLeadsForHandsFree(QRGlobals.agency.DatabaseName, FormType, cboLeadStatus.Text, cboLeadSource.Text, EmailAddressFilter);

                UpdateLeads();
            }
            else {
                clbLeads.Items.Clear();
            }
        }
        /// <summary>
        /// Rebuilds the checked list from the cached lead table and shows how many rows passed.
        /// Columns are read by position: 0 is the id, 1 and 2 the displayed name parts, 3 status, 4
        /// source, 5 premium, 6 state. Each positional check is skipped when the table has too few
        /// columns.
        /// </summary>
        private void UpdateLeads() {
            clbLeads.Items.Clear();
            int count = 0;

            if (dtLeadsOfType != null) {
                //Apply Last Name filter, if necessary
                if (!string.IsNullOrWhiteSpace(txtLastName.Text)) //Filter due to last name
                {
                    // The last-name filter uses DataView.RowFilter with the typed text escaped for
                    // LIKE. For example, "ab'c" becomes "ab''c" inside the quoted pattern.
                    DataView view = new DataView(dtLeadsOfType) {
                        RowFilter = "NameLast LIKE '%" + EscapeLikeValue(txtLastName.Text) + "%'"
                    };

                    // The filtered copy replaces dtLeadsOfType, so a later call without a new
                    // GetLeads filters the already narrowed rows. Clearing the last-name box then
                    // does not bring removed rows back.
                    dtLeadsOfType = view.ToTable();
                }

                //Add the filtered leads to the list
                for (int i = 0; i < dtLeadsOfType.Rows.Count; i++) {
                    string StrPrem = "";

                    if (dtLeadsOfType.Columns.Count >= 6) {
                        StrPrem = dtLeadsOfType.Rows[i].ItemArray[5].ToString();

                        // A premium of "-1" or "0" shows nothing; any other value is appended, so
                        // "1850" becomes " Prem: 1850".
                        if (StrPrem == "-1" || StrPrem == "0")
                            StrPrem = "";
                        else
                            StrPrem = " Prem: " + StrPrem;
                    }


                    //Check if this lead falls within the selected Status and Source

                    bool ItemOk = true;

                    //Check for Lead Status   
                    if (!string.IsNullOrWhiteSpace(cboLeadStatus.Text) && dtLeadsOfType.Columns.Count >= 4) {
                        // Status trims the column but not the combo text before an exact
                        // comparison. A blank column never matches once a status is chosen.
                        string StrLeadStatus = dtLeadsOfType.Rows[i].ItemArray[3].ToString().Trim();

                        if (string.IsNullOrWhiteSpace(StrLeadStatus) || StrLeadStatus != cboLeadStatus.Text)
                            ItemOk = false;
                    }

                    //Check for Lead Source
                    if (!string.IsNullOrWhiteSpace(cboLeadSource.Text) && dtLeadsOfType.Columns.Count >= 5) {
                        // Source and state compare trimmed text on both sides. A blank column
                        // rejects the row whenever a filter value is chosen.
                        string StrLeadSource = dtLeadsOfType.Rows[i].ItemArray[4].ToString().Trim();

                        if (string.IsNullOrWhiteSpace(StrLeadSource) || StrLeadSource.Trim() != cboLeadSource.Text.Trim())
                            ItemOk = false;
                    }


                    //Check for State
                    if (!string.IsNullOrWhiteSpace(cboState.Text) && dtLeadsOfType.Columns.Count >= 7) {
                        string StrLeadState = dtLeadsOfType.Rows[i].ItemArray[6].ToString().Trim();

                        if (string.IsNullOrWhiteSpace(StrLeadState) || StrLeadState.Trim() != cboState.Text.Trim())
                            ItemOk = false;
                    }

                    // A row is listed only if every chosen filter matched; unchosen filters let
                    // all rows through.
                    if (ItemOk) {
                        count++;
                        // The item text is first name, last name, optional premium, a run of
                        // spaces, then '*' and the id. clbLeads_ItemCheck reads the id back from
                        // the first '*'.
                        clbLeads.Items.Add(dtLeadsOfType.Rows[i].ItemArray[1].ToString().Trim() + " " + dtLeadsOfType.Rows[i].ItemArray[2].ToString().Trim() + StrPrem + "                                                                                                    *" + dtLeadsOfType.Rows[i].ItemArray[0].ToString(), false);
                    }
                }

                dtLeadsOfType.CaseSensitive = false;
            }

            pnlLoading.Visible = false; pnlLoading.Refresh();
            // The count is the number of items added, and it reads 0 when no table has been
            // loaded.
            lblLeadCount.Text = count.ToString();
        }
        /// <summary>
        /// Escapes text for a DataColumn LIKE expression. '*', '%', '[' and ']' are wrapped in
        /// brackets so they match literally, and a single quote is doubled to stay inside the
        /// quoted literal. For example, "5%*" becomes "5[%][*]".
        /// </summary>
        private static string EscapeLikeValue(string value) {
            StringBuilder escaped = new StringBuilder();

            foreach (char c in value) {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }

            return escaped.ToString();
        }
        /// <summary>
        /// Translates the short code in the form-type combo into the full form name the lead query
        /// expects. Any other text, including blank, returns null, which makes GetLeads clear the
        /// list and skip the query.
        /// </summary>
        private string GetFormType() {
            string FormType = null;

            switch (cboFormType.Text) {
                case ("HO3"):
                    FormType = "HO-3: Home Owners Policy";
                    break;
                case ("HO4"):
                    FormType = "HO-4: Renters Policy. (Renting property and just insuring contents.)";
                    break;
                case ("HO6"):
                    FormType = "HO-6: Condo Owners Policy";
                    break;
                case ("HO8"):
                    FormType = "HO-8: Actual Cash Value";
                    break;
                case ("DP1"):
                    FormType = "DP-1: Dwelling Fire (Basic)";
                    break;
                case ("DP3"):
                    FormType = "DP-3 Dwelling Fire/Renters";
                    break;
            }

            return FormType;
        }
        /// <summary>
        /// Runs carriers, lead sources, then leads, in that order, so the lead query uses whatever
        /// source text PopulateLeadSource leaves in the combo.
        /// </summary>
        private void cboFormType_TextChanged(object sender, EventArgs e) {
            UpdateCarriers();
            PopulateLeadSource();
            GetLeads();
        }
        private void UpdateCarriers() {
            // With no state selected, the carrier lookup uses "FL".
            string StrState = cboState.Text;

            if (string.IsNullOrWhiteSpace(StrState))
                StrState = "FL";

            // Rebuilding carriers also empties the lead list; cboFormType_TextChanged refills it
            // afterwards through GetLeads.
            clbLeads.Items.Clear();

            List<string> dsCarriers = null;
            if (!string.IsNullOrWhiteSpace(cboFormType.Text))
                dsCarriers = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2((QRGlobals.agency.Agency_Id).ToString(), cboFormType.Text.Replace("-", ""), StrState, true);

            // Hyphens are stripped from the form type for the lookup, and two fixed entries are
            // dropped from the returned list. List.Remove does nothing when an entry is absent.
            if (dsCarriers != null) {
                dsCarriers.Remove("American Strategic");
                dsCarriers.Remove("Progressive");
            }

            // A blank form type leaves the list null, and binding null leaves the carrier list
            // empty.
            clbCarriers.DataSource = dsCarriers;

            // Every carrier starts unchecked after a rebind. A failure while unchecking is only
            // logged, not shown.
            try {
                //Set all carriers to off
                for (int i = 0; i < clbCarriers.Items.Count; i++)
                    clbCarriers.SetItemCheckState(i, CheckState.Unchecked);
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR in UPDATE CARRIERS UNCHECKING - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
            }
        }
        /// <summary>
        /// Validates a lead at the moment it is checked and vetoes the check by setting e.NewValue
        /// back to Unchecked when client or property fields are missing. Unchecking is not
        /// validated.
        /// </summary>
        private void clbLeads_ItemCheck(object sender, ItemCheckEventArgs e) {
            this.UseWaitCursor = true;

            try {
                bool CancelCheck = false;

                if (e.NewValue == CheckState.Checked)  //It's been checked, so we need to validate fields.
                {
                    string Lead = (string)clbLeads.Items[e.Index];

                    //Get the Id
                    int idPos = Lead.IndexOf('*');

                    // Requires text before the '*'. An item with no '*', or one at position 0, is
                    // allowed to check without any validation.
                    if (idPos > 0) {
                        string ClientId = Lead.Substring(idPos + 1);
                        // A non-numeric id throws here. The catch below logs and shows the error,
                        // and the check is not vetoed.
                        int intClientId = Convert.ToInt32(ClientId);

                        Client client = QRFrontDoorClient.GetClientById(intClientId);
                        // Client and property are both loaded with the same id parsed from the
                        // item.
                        HO ho = QRFrontDoorClient.GetPropertyById(intClientId);

                        string errClient = null;
                        string errProperty = null;

                        // The property check depends on the agency id. One id fills property
                        // defaults first and then runs the carrier-oriented check, a second runs
                        // that check without defaults, and every other agency uses the general
                        // property check.
                        switch (QRGlobals.agency.QRId) {
                            case "QR86702944885":
                                ApplyHeritageDefaults(ho);

                                errClient = CheckRequiredFieldsClient(client);
                                errProperty = CheckRequiredFieldsPropertyForCarriers(ho);
                                break;
                            case "QR60790275877":
                                errClient = CheckRequiredFieldsClient(client);
                                errProperty = CheckRequiredFieldsPropertyForCarriers(ho);
                                break;
                            default:
                                errClient = CheckRequiredFieldsClient(client);
                                errProperty = CheckRequiredFieldsProperty(ho);
                                break;
                        }

                        // Client errors take precedence, and property errors are reported only
                        // when the client passed. Each vetoed lead adds exactly one to
                        // leadsSkipped.
                        if (!string.IsNullOrWhiteSpace(errClient)) {
                            leadsSkipped += 1;

                            // The message box is suppressed only when several items are checked at
                            // once and displayMessages is off. The log entry is written either
                            // way.
                            if (!checkedMultiple || this.displayMessages) MessageBox.Show(this, errClient, "Invalid Client Fields");
                            Logging.writeLog("Invalid Client Fields for " + client.NameFirst + " " + client.NameLast + ".  Lead not added to list.", logeFileName);
                            e.NewValue = CheckState.Unchecked;
                            CancelCheck = true;
                        }
                        else
                            if (!string.IsNullOrWhiteSpace(errProperty)) {
                            leadsSkipped += 1;

                            if (!checkedMultiple || this.displayMessages) MessageBox.Show(this, errProperty, "Invalid Property Fields");
                            Logging.writeLog("Invalid Property Fields for " + client.NameFirst + " " + client.NameLast + ".  Lead not added to list.", logeFileName);
                            e.NewValue = CheckState.Unchecked;
                            CancelCheck = true;
                        }

                        // Returning here still runs the finally block, so the wait cursor is
                        // reset.
                        if (CancelCheck) return;
                    }
                }
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR in CHECK LEAD OFF - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
                // Any exception during validation is logged and shown. e.NewValue is left as
                // Checked, so the item still becomes checked.
                MessageBox.Show(this, ex.Message, "ERROR Adding Lead");
            }
            finally {
                this.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Fills a few blank property fields with fixed values before validation, and square feet
        /// also replaces "0". The changes apply to the property object passed in.
        /// </summary>
        private void ApplyHeritageDefaults(HO ho) {
            if (string.IsNullOrWhiteSpace(ho.SquareFeet) || ho.SquareFeet == "0")
                ho.SquareFeet = "1500";

            if (string.IsNullOrWhiteSpace(ho.RoofShape))
                ho.RoofShape = "Gable";

            if (string.IsNullOrWhiteSpace(ho.HurricaneDeductible))
                ho.HurricaneDeductible = "2%";

            if (string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible))
                ho.AllOtherPerilsDeductible = "$1,000";
        }
        private string CheckRequiredFieldsClient(Client client) //Client Must Have - First Name, Last Name & Address, City, State
        {
            // Builds one line per missing field, Zip included. An empty string means the client
            // passed, which callers test with IsNullOrWhiteSpace.
            System.Text.StringBuilder REQUIRED = new System.Text.StringBuilder();

            if (string.IsNullOrWhiteSpace(client.NameFirst)) REQUIRED.AppendLine("First Name");
            if (string.IsNullOrWhiteSpace(client.NameLast)) REQUIRED.AppendLine("Last Name");

            if (string.IsNullOrWhiteSpace(client.Address)) REQUIRED.AppendLine("Client Address");
            if (string.IsNullOrWhiteSpace(client.City)) REQUIRED.AppendLine("Client City");
            if (string.IsNullOrWhiteSpace(client.State)) REQUIRED.AppendLine("Client State");
            if (string.IsNullOrWhiteSpace(client.Zip)) REQUIRED.AppendLine("Client Zip");

            return REQUIRED.ToString();
        }
    }
}
