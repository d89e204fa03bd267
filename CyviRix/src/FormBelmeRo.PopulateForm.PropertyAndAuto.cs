/*
 * Copies a loaded homeowners record, its underwriting answers and an auto policy record into the
 * controls of this form, adjusting some stored values along the way. PopulateFormWithPropertyInfo
 * fills the property tabs and derives missing coverage B, C and D amounts or percentages through
 * CF helpers. It writes several of those results back into the HO object, then hands a list of
 * controls to CheckControl. SetGarageList, UpdateBodilyInjury and UpdateUninsuredMotorists are
 * helpers used while filling. Later steps read back control text set earlier, such as state, form
 * type and coverage A, so the order of assignments matters.
 */
using AngleSharp;
using CyviRix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Fills the property tabs from ho in a fixed order, and it also changes the object passed
        /// in: it can rewrite BCEG, CoverageBPercent, CoverageB, CoverageCPercent, CoverageC,
        /// CoverageDPercent, CoverageD, RoofMaterial and RCE. Fields guarded by a non-empty test
        /// keep whatever the control already held when the value is empty, so the result can depend
        /// on what was on the form before the call.
        /// </summary>
        internal void PopulateFormWithPropertyInfo(HO ho)
        {
            //Info Tab
            txtAMSInsured.Text = ho.AMSInsuredId;
            txtAMSInsured2.Text = ho.AMSInsured2Id;
            txtAMSInsQuote.Text = ho.AMSInsQuoteId;
            cboFormType.Text = ho.FormType;
            txtPropertyAddress.Text = ho.Address;
            txtPropertyAddress2.Text = ho.Address2;
            txtPropertyCity.Text = ho.City;
            // Upper-cased so that the later "TX" test and the state collection lookups, which read
            // cboPropertyState.Text, also match a state stored in lower case; a null state passes
            // through the ?. operator as null.
            cboPropertyState.Text = ho.State?.ToUpper();
            cboPropertyCounty.Text = ho.County;
            txtPropertyZip.Text = ho.Zip;
            // A stored "01/01/0001", the text of a default DateTime in MM/dd/yyyy form, is treated
            // like an empty date and shown as blank. The same test recurs for the effective,
            // expiration and inspection dates below.
            if (!string.IsNullOrEmpty(ho.PurchaseDate) && ho.PurchaseDate != "01/01/0001")
                txtPropertyPurchaseDate.Text = ho.PurchaseDate;
            else
                txtPropertyPurchaseDate.Text = "";
            cboUsageType.Text = ho.UsageType;
            // Months owner-occupied is assigned only when usage is not "Primary"; for "Primary"
            // the combo keeps whatever text it already had and is not cleared.
            if (ho.UsageType != "Primary")
                cboPropertyMonthsOwnerOccupied.Text = ho.MonthsOwnerOccupied;
            cboPropertyNewPurchase.Text = ho.NewPurchase;
            cboPropertyCurrentlyInsured.Text = ho.CurrentlyInsured;
            txtMilesToCoast.Text = ho.MilesToCoast;
            chkWithInCityLimits.Checked = ho.WithinCityLimits;
            txtPurchasePrice.Text = ho.PurchasePrice;
            txtTerritory.Text = ho.Territory;

            //for ga it can be a single digit
            if (ho.BCEG?.Length == 1 && CF.IsNumeric(ho.BCEG) && !ho.BCEG.Contains("0"))
            {
                // Pads a single non-zero digit to two characters, so "7" becomes "07". "0" and
                // two-digit codes pass unchanged, and a null BCEG fails the length test. The
                // padded value is written back into ho as well as shown.
                ho.BCEG = "0" + ho.BCEG;
            }

            cboBCEG.Text = ho.BCEG;
            cboFloodZone.Text = ho.FloodZone;
            chkActiveFloodPolicy.Checked = ho.FloodPolicy;
            cboWindOnlyEligible.Text = ho.WindOnlyEligible;

            //home
            txtYearBuilt.Text = ho.YearBuilt;
            cboStructureType.Text = ho.StructureType;
            // Reads the combo's text after the assignment above, so the button shows only when the
            // structure type text is exactly "Mobile Home".
            btnEditMobileHomeDetails.Visible = cboStructureType.Text == "Mobile Home";

            // Families is skipped here for single-family homes, but it is assigned again
            // unconditionally further down, so the combo ends up with ho.Families in every case.
            if (ho.StructureType != "Single Family")
                cboFamilies.Text = ho.Families;
            // An empty units-in-firewall value is shown as "1" on the form; ho itself is not
            // changed.
            if (!string.IsNullOrEmpty(ho.UnitsInFirewall))
                cboUnitsInFirewall.Text = ho.UnitsInFirewall;
            else
                cboUnitsInFirewall.Text = "1";
            cboRoofShape.Text = ho.RoofShape;

            cboRoofHipPercent.Text = ho.RoofHipPercent;

            // The flat-roof box is checked when the overview notes already on the form contain
            // "Portion of Roof Flat" or when the record's flag is set. The notes are read from the
            // control, so they must be loaded before this call for that text to count.
            if (!string.IsNullOrEmpty(txtOverviewNotes.Text) && txtOverviewNotes.Text.Contains("Portion of Roof Flat"))
                chkRoofFlat.Checked = true;
            else if (ho.RoofPortionFlat)
                chkRoofFlat.Checked = true;
            else
                chkRoofFlat.Checked = false;

            cboConstructionType.Text = ho.ConstructionType;
            cboConstruction.Text = ho.Construction;

            // Masonry and frame detail are written only when non-empty, so an empty value leaves
            // the previous selection in place.
            if (!String.IsNullOrEmpty(ho.MasonryConstruction))
                cboMasonryConstruction.Text = ho.MasonryConstruction;

            if (!string.IsNullOrEmpty(ho.FrameConstruction))
                cboFrameConstruction.Text = ho.FrameConstruction;
            txtRoofUpdateYear.Text = CF.ConvertToYearOrBlank(ho.UpdateRoofYear);
            cboUpdateRoofType.Text = ho.UpdateRoofType;

            cboFoundation.Text = ho.FoundationType;
            cboGatedCommunity.Text = ho.GatedCommunity;
            cboFireAlarm.Text = ho.FireAlarm;
            cboSprinklers.Text = ho.Sprinklers;
            cboBurglarAlarm.Text = ho.BurglarAlarm;
            cboHydrantDistance.Text = ho.FireHydrant;
            cboFireStationDistance.Text = ho.FireStation;
            cboProtectionClass.Text = ho.ProtectionClass;
            cboBusinessOrDaycare.Text = ho.BusinessOnPremises;
            txtSubdivision.Text = ho.Subdivision;
            chkProtectedSubdivision.Checked = ho.ProtectedSubdivision;

            // Coverage A text must be set before the B, C and D steps below, because the amount
            // derivations read txtCoverageA.Text rather than ho.CoverageA.
            txtCoverageA.Text = ho.CoverageA;
            chkCovAFromClient.Checked = ho.CovAFromClient;

            // Coverage B is worked out in three steps. When A and B are known but the percent is
            // not, the percent is computed from them and stored in ho. The percent combo then
            // shows that value, or "2%" by default. Finally, when B is still empty, A is present
            // and the percent is neither excluded nor custom, B is computed from A and stored. For
            // example, A "200000" with no B or percent shows "2%", and B comes from
            // CF.GetCoverageBFromPercent("200000", "2%").
            if (!String.IsNullOrEmpty(ho.CoverageA) && !String.IsNullOrEmpty(ho.CoverageB) && string.IsNullOrEmpty(ho.CoverageBPercent))
                ho.CoverageBPercent = CF.GetCoverageBPercent(ho.CoverageA, ho.CoverageB);
            if (!String.IsNullOrEmpty(ho.CoverageBPercent))
                cboCoverageBPercent.Text = ho.CoverageBPercent;
            else
                cboCoverageBPercent.Text = "2%";
            if (String.IsNullOrEmpty(ho.CoverageB) && !String.IsNullOrEmpty(cboCoverageBPercent.Text) && cboCoverageBPercent.Text != "0% - Excluded" && cboCoverageBPercent.Text != "Custom" && !string.IsNullOrEmpty(ho.CoverageA))
                ho.CoverageB = CF.GetCoverageBFromPercent(txtCoverageA.Text, cboCoverageBPercent.Text);
            txtCoverageB.Text = ho.CoverageB;

            // Coverage C follows the same three steps as B, with a default percent of "50%".
            // txtCoverageC is set before the D step because the renters and condo path derives D
            // from it.
            if (!String.IsNullOrEmpty(ho.CoverageA) && !String.IsNullOrEmpty(ho.CoverageC) && string.IsNullOrEmpty(ho.CoverageCPercent))
                ho.CoverageCPercent = CF.GetCoverageCPercent(ho.CoverageA, ho.CoverageC);
            if (!String.IsNullOrEmpty(ho.CoverageCPercent))
                cboCoverageCPercent.Text = ho.CoverageCPercent;
            else
                cboCoverageCPercent.Text = "50%";
            if (String.IsNullOrEmpty(ho.CoverageC) && !String.IsNullOrEmpty(cboCoverageCPercent.Text) && cboCoverageCPercent.Text != "0% - Excluded" && cboCoverageCPercent.Text != "Custom" && !string.IsNullOrEmpty(ho.CoverageA))
                ho.CoverageC = CF.GetCoverageCByPercent(txtCoverageA.Text, cboCoverageCPercent.Text);
            txtCoverageC.Text = ho.CoverageC;

            if (!String.IsNullOrEmpty(ho.CoverageA) && !String.IsNullOrEmpty(ho.CoverageD) && string.IsNullOrEmpty(ho.CoverageDPercent))
                ho.CoverageDPercent = CF.GetCoverageDPercent(ho.CoverageA, ho.CoverageD);
            if (!String.IsNullOrEmpty(ho.CoverageDPercent))
                cboCoverageDPercent.Text = ho.CoverageDPercent;
            else
                cboCoverageDPercent.Text = "10%";

            // Coverage D is derived only when its percent combo holds something other than blank,
            // "0% - Excluded" or "Custom". For form types containing HO-4 or HO-6, D is always
            // recomputed from coverage C, replacing any stored D. Other forms compute it from
            // coverage A, and only when D is empty.
            if (!String.IsNullOrEmpty(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "0% - Excluded" && cboCoverageDPercent.Text != "Custom")
            {
                if (!string.IsNullOrEmpty(cboFormType.Text) && (cboFormType.Text.Contains("HO-4") || cboFormType.Text.Contains("HO-6")))
                {
                    ho.CoverageD = CF.GetCoverageDFromPercent(txtCoverageC.Text, cboCoverageDPercent.Text);
                }
                else if (String.IsNullOrEmpty(ho.CoverageD))
                {
                    ho.CoverageD = CF.GetCoverageDFromPercent(txtCoverageA.Text, cboCoverageDPercent.Text);
                }
            }

            txtCoverageD.Text = ho.CoverageD;

            // The values "-1" and "$1" are displayed as blank for coverages E and F; the record
            // keeps them unchanged.
            if (ho.CoverageE == "-1" || ho.CoverageE == "$1")
                cboCoverageE.Text = "";
            else
                cboCoverageE.Text = ho.CoverageE;
            if (ho.CoverageF == "-1" || ho.CoverageF == "$1")
                cboCoverageF.Text = "";
            else
                cboCoverageF.Text = ho.CoverageF;

            cboMortgage.Text = ho.Mortgage;
            cboBillTo.Text = ho.BillTo;
            cboHurricaneDeductible.Text = ho.HurricaneDeductible;
            cboNamedStormDeductible.Text = ho.NamedStormDeductible;
            cboWindHailDeductible.Text = ho.WindHailDeductible;
            cboAllOtherPerils.Text = ho.AllOtherPerilsDeductible;
            if (!string.IsNullOrEmpty(ho.PolicyEffectiveDate) && ho.PolicyEffectiveDate != "01/01/0001")
                txtPropertyEffectiveDate.Text = ho.PolicyEffectiveDate;
            else
                txtPropertyEffectiveDate.Text = "";
            if (!string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate) && ho.PropertyCurrentPolicyExpDate != "01/01/0001")
                txtPropertyCurrentPolicyExpDate.Text = ho.PropertyCurrentPolicyExpDate;
            else
                txtPropertyCurrentPolicyExpDate.Text = "";
            // Assigned here regardless of structure type, so the value from ho.Families is what
            // the combo holds after this method.
            cboFamilies.Text = ho.Families;
            cboAnyLapses.Text = ho.AnyLapses;
            cboPropertyPriorLiabilityLimits.Text = ho.PriorLiabilityLimits;
            cboClaims.Text = ho.Claims;
            txtClaims.Text = ho.ClaimsInfo;

            cboLuxuryItems.Text = ho.LuxuryItems;

            //Property 2 Tab
            cboCurrentCarrier.Text = ho.CurrentCarrier;
            txtPropertyCurrentPolicyNumber.Text = ho.CurrentPolicyNumber;
            txtCurrentAnnualPremium.Text = ho.CurrentAnnualPremium;
            cboSecondaryWaterResistance.Text = ho.SecondaryWaterResistance;

            //Storm
            cboRoofCovering.Text = ho.RoofCovering;
            cboRoofDeckAttachment.Text = ho.RoofDeckAttachment;
            // Texas uses its own opening-protection combo, and only one of the two combos receives
            // the value. The test reads the upper-cased combo text set earlier.
            if (cboPropertyState.Text == "TX")
                cboOpeningProtectionTX.Text = ho.OpeningProtection;
            else
                cboOpeningProtection.Text = ho.OpeningProtection;

            chkOpeningProtectionA3.Checked = ho.OpeningProtectionA3;
            cboRoofWallConnection.Text = ho.RoofWallConnection;
            cboTerrain.Text = ho.Terrain;
            cboWindSpeedDesign.Text = ho.WindSpeedDesign;
            txtWindMitInspectionCompany.Text = ho.WindMitInspectionCompany;
            txtInspectorName.Text = ho.WindMitInspectorName;
            txtInspectorLicenseNumber.Text = ho.WindMitInspectorLicenseNumber;
            if (!string.IsNullOrEmpty(ho.WindMitigationInspectionDate) && ho.WindMitigationInspectionDate != "01/01/0001")
                txtWindMitigationInspectionDate.Text = ho.WindMitigationInspectionDate;
            else
                txtWindMitigationInspectionDate.Text = "";

            // FL and SC share the FL-style wind mitigation check box. The other box is forced off,
            // so at most one is checked. This test reads ho.State as stored, not the upper-cased
            // combo text.
            if (ho.State == "FL" || ho.State == "SC")
            {
                chkHaveWindMitForm.Checked = false;
                chkHaveWindMitFormFL.Checked = ho.HaveWindMitForm;
            }
            else
            {
                chkHaveWindMitFormFL.Checked = false;
                chkHaveWindMitForm.Checked = ho.HaveWindMitForm;
            }

            // Both show/hide pairs run on every call, so the wind mitigation fields for the style
            // not in use are hidden.
            if (chkHaveWindMitFormFL.Checked)
                ShowFlWindMitFields();
            else
                HideFlWindMitFields();

            if (chkHaveWindMitForm.Checked)
                ShowWindMitFieldsOtherStates();
            else
                HideWindMitFieldsOtherStates();

            cboBuildingCode.Text = ho.BuildingCode;
            chkWPI8.Checked = ho.WPI8;
            cboBuildingCodeDiscount.Text = ho.BuildingCodeDiscount;

            // South Carolina has a separate IBHS combo; only the one matching the state receives
            // the value.
            if (ho.State == "SC")
                cboIBHSSC.Text = ho.IBHS;
            else
                cboIBHS.Text = ho.IBHS;

            cboImpactResistantRoof.Text = ho.ImpactResistantRoof;
            chkSmokers.Checked = ho.Smokers;
            chkOpenWaterExposure.Checked = ho.OpenWaterExposure;
            chkMediationArbitration.Checked = ho.MediationArbitration;
            chkEPolicy.Checked = ho.EPolicy;
            chkAccreditedBuilder.Checked = ho.AccreditedBuilder;

            // When Stoves is "None", the check box follows the record flag and the combo is
            // blanked. Otherwise the box is checked when the flag is set or when
            // CF.GetNumbersOnly(ho.Stoves) returns anything other than "0", and the combo shows
            // the stored text. A result of "0" leaves the box following the flag.
            if (!string.IsNullOrWhiteSpace(ho.Stoves) && ho.Stoves == "None")
            {
                chkWoodBurningStove.Checked = ho.WoodBurningStove;
                cboStoves.Text = "";
            }
            else
            {
                if (ho.WoodBurningStove || (CF.GetNumbersOnly(ho.Stoves) != "0"))
                    chkWoodBurningStove.Checked = true;
                else
                    chkWoodBurningStove.Checked = false;
                cboStoves.Text = ho.Stoves;
            }
            cboAccreditedBuilder.Text = ho.AccreditedBuilderName;
            chkPersonalPropertyReplacementCost.Checked = ho.OptionalPersonalPropertyReplacementCost;
            chkWaterDamageExclusion.Checked = ho.WaterDamageExclusion;
            chkOptionalPersonalInjuryCoverage.Checked = ho.PersonalInjuryCoverage;
            chkIncreaseReplacementCostOnDwelling.Checked = ho.IncreaseReplacementCostOnDwelling;
            chkDogLiability.Checked = ho.DogLiability;
            chkFloodEndorsement.Checked = ho.FloodEndorsement;
            chkSinkholeCoverage.Checked = ho.SinkholeCoverage;
            chkTheftVandalism.Checked = ho.TheftVandalism;
            chkWaterBackup.Checked = ho.WaterBackup;
            cboWaterBackupAmount.Text = ho.WaterBackupAmount;
            chkWaterDamageFoundation.Checked = ho.WaterDamageFoundation;
            cboAdditionalLaw.Text = ho.AdditionalLawOrdinance;
            cboFungusMold.Text = ho.FungusMold;
            chkIdentityTheft.Checked = ho.IdentityTheft;
            chkEquipmentBreakdown.Checked = ho.EquipmentBreakdown;
            chkRefrigeratedContets.Checked = ho.RefrigeratedContents;
            chkServiceLine.Checked = ho.ServiceLine;
            chkASIProgressiveAutoDiscount.Checked = ho.ASIProgressiveAutoDiscount;

            // A stored "0" is shown as "$0"; other values pass through as stored.
            if (ho.LossAssessment == "0")
                cboLossAssessment.Text = "$0";
            else
                cboLossAssessment.Text = ho.LossAssessment;
            cboEarthquakeDeductible.Text = ho.EarthquakeDeductible;
            cboRoofLossSettlement.Text = ho.RoofLossSettlement;
            ho.RCE = false; //clearing so it is open to look up again

            cboStories.Text = ho.Stories;
            txtFloor.Text = ho.Floor;
            txtUnitsInBuilding.Text = ho.UnitsInBuilding;
            txtSquareFeet.Text = ho.SquareFeet;
            // "Tar Shingle" is renamed to "Asphalt Shingle" in ho before it is shown, so the
            // record changes as well as the combo.
            if (ho.RoofMaterial == "Tar Shingle")
                ho.RoofMaterial = "Asphalt Shingle";
            cboRoofMaterial.Text = ho.RoofMaterial;
            cboElectricalType.Text = ho.ElectricalType;
            txtElectricalYear.Text = CF.ConvertToYearOrBlank(ho.UpdateElectricalYear);
            cboPlumbingType.Text = ho.PlumbingType;
            txtPlumbingUpdateYear.Text = CF.ConvertToYearOrBlank(ho.UpdatePlumbingYear);
            cboPrimaryHeatSource.Text = ho.PrimaryHeatSource;
            txtHeatingUpdateYear.Text = CF.ConvertToYearOrBlank(ho.UpdateHeatingYear);
            cboWaterHeaterLocation.Text = ho.WaterHeaterLocation;
            txtWaterHeaterYear.Text = CF.ConvertToYearOrBlank(ho.WaterHeaterYear);
            cboBasementPercentFinished.Text = ho.BasementPercentFinished;
            chkJacuzzi.Checked = ho.Jacuzzi;
            chkHotTub.Checked = ho.HotTub;
            chkUnderConstruction.Checked = ho.UnderConstruction;
            chkUnderRenovation.Checked = ho.UnderRenovation;
            cboKitchenType1.Text = ho.Kitchen1Type;
            // An empty kitchen count shows 1. Otherwise the text goes through Convert.ToDecimal,
            // so it must be numeric and inside the NumericUpDown's Minimum to Maximum range for
            // the assignment to succeed.
            if (!string.IsNullOrEmpty(ho.Kitchen1Count))
                numKitchen1Count.Value = Convert.ToDecimal(ho.Kitchen1Count);
            else
                numKitchen1Count.Value = 1;
            cboBathType1.Text = ho.FullBathType;
            cboBathCount1.Text = ho.FullBathCount;
            cboBathType2.Text = ho.HalfBathType;
            cboBathCount2.Text = ho.HalfBathCount;

            SetGarageList(ho.GarageList);

            cboPoolType.Text = ho.Pool;
            chkPoolFence.Checked = ho.PoolFence;
            chkPoolDivingboardSlide.Checked = ho.PoolDivingboardSlide;

            //Porch deck patio list
            lstPorchDeckPatio.Items.Clear();
            // PorchDeckPatio is stored as one '*'-separated string, and each piece becomes a list
            // entry, so "Deck*Patio" gives two entries. The list is cleared first, so an empty
            // value leaves it empty. Split keeps empty pieces, so a trailing '*' adds a blank
            // entry.
            if (!string.IsNullOrEmpty(ho.PorchDeckPatio))
            {
                string[] PorchDeckPatio2 = ho.PorchDeckPatio.Split('*');
                foreach (string porchDeckPatio in PorchDeckPatio2)
                {
                    lstPorchDeckPatio.Items.Add(porchDeckPatio);
                }
            }

            txtScreenedEnclosureSquareFeet.Text = ho.ScreenedEnclosureSquareFeet;
            chkPoolScreenedEnclosure.Checked = ho.PoolScreenedEnclosure;
            cboScreenedCoverage.Text = ho.ScreenedCoverage;
            cboCentralHeatAndAir.Text = ho.CentralHeatAndAir;
            cboFireplaces.Text = ho.Fireplaces;
            txtFlooringCarpet.Text = ho.Carpet;
            txtFlooringHardwood.Text = ho.Hardwood;
            txtFlooringTile.Text = ho.Tile;
            txtFlooringVinyl.Text = ho.Vinyl;
            txtFlooringMarble.Text = ho.Marble;
            txtFlooringLaminate.Text = ho.Laminate;
            txtFlooringTerrazzo.Text = ho.Terrazzo;
            chkPorchRoofDifferent.Checked = ho.PorchRoofDifferent;
            cboQualityGrade.Text = ho.QualityGrade;
            cboFoundationShape.Text = ho.FoundationShape;
            cboSiteAccess.Text = ho.SiteAccess;
            cboWallHeight.Text = ho.WallHeight;
            cboPropertyCounty.Text = ho.County;

            //add some fields for validation
            List<dynamic> ControlsToCheck = new List<dynamic>()
            {
                cboFormType, txtPropertyAddress, txtPropertyCity, cboPropertyState, txtPropertyZip, cboPropertyCounty, cboPropertyNewPurchase, cboUsageType, cboPropertyCurrentlyInsured, txtYearBuilt, txtSquareFeet, cboStructureType, cboStories, cboRoofShape, cboConstructionType, cboConstruction, txtRoofUpdateYear, cboFamilies,
                cboFoundation, cboPoolType, cboGatedCommunity, cboFireAlarm, cboBurglarAlarm, cboHydrantDistance, cboFireStationDistance, cboCoverageE, cboCoverageF, cboAllOtherPerils, txtPropertyEffectiveDate,
                cboAnyLapses, cboClaims, cboRoofMaterial, cboKitchenType1, cboBathType1, cboBathCount1, cboCentralHeatAndAir, cboFireplaces, cboQualityGrade, cboFoundationShape, cboWallHeight
            };
            // Loss assessment is required only when the form type text matches this HO-6 label
            // exactly.
            if (cboFormType.Text == "HO-6: Condo Owners Policy")
            {
                ControlsToCheck.Add(cboLossAssessment);
            }
            // Once a state is chosen, the three wind-related deductible combos get an Azure
            // background, and each is then required according to the state. Hurricane and
            // wind/hail are queued for the loop below when the state is in their collection. Named
            // storm is instead checked at once with "AllowBlank" and does not join the list.
            if (!String.IsNullOrEmpty(cboPropertyState.Text))
            {
                cboHurricaneDeductible.BackColor = System.Drawing.Color.Azure;
                cboNamedStormDeductible.BackColor = System.Drawing.Color.Azure;
                cboWindHailDeductible.BackColor = System.Drawing.Color.Azure;
                if (statesHurricaneDeductible.Contains(cboPropertyState.Text))
                    ControlsToCheck.Add(cboHurricaneDeductible);
                if (statesWindHailDeductible.Contains(cboPropertyState.Text))
                    ControlsToCheck.Add(cboWindHailDeductible);
                if (statesNamedStormDeductible.Contains(cboPropertyState.Text))
                    CheckControl(cboNamedStormDeductible, "AllowBlank");
            }
            // Coverage C is required for the renters and condo form types, matched by their full
            // label text.
            if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || cboFormType.Text == "HO-6: Condo Owners Policy")
                ControlsToCheck.Add(txtCoverageC);

            // Reads the agency's state from QRGlobals, not the property state, so the extra
            // plumbing, heating and RCE-style checks depend on the agency's location.
            if (QRGlobals.agency.State == "MA")
            {
                ControlsToCheck.Add(cboPlumbingType);
                ControlsToCheck.Add(txtPlumbingUpdateYear);
                ControlsToCheck.Add(cboPrimaryHeatSource);
                ControlsToCheck.Add(txtHeatingUpdateYear);
                ControlsToCheck.Add(cboRCEStyle);
            }

            //Luxury items required only if the agency is set up for it             
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Luxury Items Mandatory"))
                ControlsToCheck.Add(cboLuxuryItems);
            // The list holds dynamic values, so each CheckControl call is resolved at run time
            // against the control's actual type. The cast to object makes the year-built test a
            // reference comparison, and only that text box is checked in "Year" mode.
            foreach (var c in ControlsToCheck)
            {
                if ((object)c == txtYearBuilt)
                    CheckControl(c, "Year");
                else
                    CheckControl(c);
            }
        }

        /// <summary>
        /// Clears both garage lists, including lstGaragesDelete, then adds one entry per garage; a
        /// null list leaves both empty. When QRGlobals.SqFtGarage is set the entry shows square
        /// feet, otherwise car capacity. Either form is followed by a run of spaces, a '*' and the
        /// garage id, so Type "Attached", Capacity 2 and Id 15 give "Attached, 2 car(s)", the
        /// spaces, then "*15".
        /// </summary>
        private void SetGarageList(List<Garages> garageList)
        {
            lstGaragesDelete.Items.Clear();
            lstGarages.Items.Clear();
            if (garageList != null)
            {
                foreach (Garages garage in garageList)
                {
                    string g = "";
                    if (QRGlobals.SqFtGarage)
                        g = garage.Type + ", " + garage.SquareFeet + " sq ft                                                                   *" + garage.Id.ToString();
                    else
                        g = garage.Type + ", " + garage.Capacity + " car(s)                                                                  *" + garage.Id.ToString();
                    lstGarages.Items.Add(g);
                }
            }
        }

        /// <summary>
        /// Copies underwriting answers into the UG check boxes and text boxes. A null record
        /// returns at once and leaves every control as it was.
        /// </summary>
        private void PopulateFormWithUnderwritingInfo(Underwriting uw)
        {
            if (uw == null) return;

            chkUGBankruptcy.Checked = uw.Bankruptcy;
            txtUGBankruptcyYears.Text = uw.BankruptcyYears;
            chkUGInsuranceCanceled.Checked = uw.InsuranceCanceled;
            chkUGConviction.Checked = uw.Conviction;
            chkUGMoreThan5Acres.Checked = uw.MoreThan5Acres;
            chkUGNotVisible.Checked = uw.NotVisible;
            chkUGNearIndustrial.Checked = uw.NearIndustrial;
            chkUGOnCliff.Checked = uw.OnCliff;
            chkUGOverEarthquake.Checked = uw.OverEarthquake;
            chkUGOverWater.Checked = uw.OverWater;
            chkUGForSale.Checked = uw.ForSale;
            chkUGForeclosure.Checked = uw.Foreclosure;
            chkUGSinkholeActivity.Checked = uw.SinkholeActivity;
            chkUGExistingDamage.Checked = uw.ExistingDamage;
            chkUGFireViolations.Checked = uw.FireViolations;
            chkUGCircuitBreakerType.Checked = uw.CircuitBreakerType;
            txtUGElectricAmps.Text = uw.ElectricAmps;
            chkUGPropertyConverted.Checked = uw.PropertyConverted;
            chkUGGargageConverted.Checked = uw.GarageConverted;
            chkUGFoundationSecured.Checked = uw.FoundationNotSecured;
            chkUGWaterHeaterSecured.Checked = uw.WaterHeaterNotSecured;
            chkUGOilStorageTank.Checked = uw.OilStorage;
            chkUGCrippleWalls.Checked = uw.CrippleWalls;
            chkUGCrippleWallBraced.Checked = uw.CrippleWallsBraced;
            chkUGDogWithBiteHistory.Checked = uw.DogWithBiteHistory;
            chkUGViciousDog.Checked = uw.ViciousDog;
            chkUGFarmAnimals.Checked = uw.FarmAnimals;
            txtFarmAnimalDesc.Text = uw.FarmAnimalDesc;
            chkUGExoticAnimals.Checked = uw.ExoticAnimals;
            txtExoticAnimalDesc.Text = uw.ExoticAnimalDesc;
            // Dog breeds use the same '*'-separated format as the porch list, and the list is
            // cleared first, so a missing value leaves it empty.
            lstDogBreeds.Items.Clear();
            if (!string.IsNullOrEmpty(uw.DogBreeds))
            {
                string[] DogBreeds = uw.DogBreeds.Split('*');
                foreach (string DogBreed in DogBreeds)
                {
                    lstDogBreeds.Items.Add(DogBreed);
                }
            }
            chkUGDomesticEmployee.Checked = uw.DomesticEmployee;
            chkUGRoommatesBoarders.Checked = uw.RoommatesBoarders;
            chkUGAbandonedVehicle.Checked = uw.AbandonedVehicle;
            chkUGTrampoline.Checked = uw.Trampoline;
            chkUGSkateboardRamp.Checked = uw.SkateboardRamp;
            chkUGUnoccupied8Weeks.Checked = uw.Unoccupied8Weeks;
            chkUGRented.Checked = uw.Rented;
            cboRentalTerm.Text = uw.RentalTerm;
            chkFireExtinguisher.Checked = uw.FireExtinguisher;
            chkDeadbolts.Checked = uw.Deadbolts;
            txtDaysVacant.Text = uw.DaysVacant;
        }

        /// <summary>
        /// Fills the auto policy controls, then passes the required ones to CheckControl. It
        /// expects a non-null autoPolicy, since its members are read without a test. Empty
        /// CurrentlyInsured, CurrentPolicyTerm and AAAMember get defaults written back into the
        /// object, so the caller's record changes.
        /// </summary>
        internal void PopulateFormWithAutoPolicyInfo(AutoPolicy autoPolicy)
        {
            cboAutoPolicyGarageState.Text = autoPolicy.GarageState;

            // An empty garage state falls back to the mailing state combo, so the mailing address
            // controls need to be filled before this call for the fallback to take effect.
            if (string.IsNullOrEmpty(cboAutoPolicyGarageState.Text) && !string.IsNullOrEmpty(cboMailingState.Text))
                cboAutoPolicyGarageState.Text = cboMailingState.Text;

            //These should automatically be assigned when a quote is made (I added this when loading a quote isn't saved)
            if (string.IsNullOrEmpty(autoPolicy.CurrentlyInsured))
                autoPolicy.CurrentlyInsured = "Continuous Insurance - 6+ months";
            // The defaults are set on the record before the combos below read them, so the form
            // shows the defaulted values too.
            if (string.IsNullOrEmpty(autoPolicy.CurrentPolicyTerm))
                autoPolicy.CurrentPolicyTerm = "6 Month";
            if (string.IsNullOrEmpty(autoPolicy.AAAMember))
                autoPolicy.AAAMember = "None";

            // A stored "15" is the top bucket and is shown as "15+". Years with carrier and years
            // continuously insured do the same, showing "20" as "20+".
            if (autoPolicy.YearsAtCurrentResidence == "15")
                cboAutoPolicyYearsAtCurrentResidence.Text = "15+";
            else
                cboAutoPolicyYearsAtCurrentResidence.Text = autoPolicy.YearsAtCurrentResidence;

            cboAutoPolicyCurrentCarrier.Text = autoPolicy.CurrentCarrier;

            if (!string.IsNullOrEmpty(autoPolicy.CurrentExpirationDate) && autoPolicy.CurrentExpirationDate != "01/01/0001")
                txtAutoPolicyCurrentExpirationDate.Text = autoPolicy.CurrentExpirationDate;
            else
                txtAutoPolicyCurrentExpirationDate.Text = "";

            if (autoPolicy.YearsWithCurrentCarrier == "20")
                cboAutoPolicyYearsWithCurrentCarrier.Text = "20+";
            else
                cboAutoPolicyYearsWithCurrentCarrier.Text = autoPolicy.YearsWithCurrentCarrier;

            cboAutoPolicyCurrentPolicyTerm.Text = autoPolicy.CurrentPolicyTerm;
            cboAutoPolicyCurrentlyInsured.Text = autoPolicy.CurrentlyInsured;

            txtAutoPolicyID.Text = autoPolicy.CurrentPolicyID;
            if (autoPolicy.YearsContinuouslyInsured == "20")
                cboAutoPolicyYearsContinuouslyInsured.Text = "20+";
            else
                cboAutoPolicyYearsContinuouslyInsured.Text = autoPolicy.YearsContinuouslyInsured;
            txtAutoPolicyCurrentAnnualPremium.Text = autoPolicy.CurrentAnnualPremium;
            // Prior liability limits go through the bodily injury mapping, so a stored "100/100"
            // shows as "100 CSL".
            cboAutoPolicyPriorLiabilityLimits.Text = UpdateBodilyInjury(autoPolicy.PriorLiabilityLimits);

            if (!string.IsNullOrEmpty(autoPolicy.EffectiveDate) && autoPolicy.EffectiveDate != "01/01/0001")
                txtAutoPolicyEffectiveDate.Text = autoPolicy.EffectiveDate;
            else
                txtAutoPolicyEffectiveDate.Text = "";

            cboAutoPolicyBodilyInjury.Text = UpdateBodilyInjury(autoPolicy.BodilyInjury);

            cboAutoPolicyUninsuredMotorist.Text = UpdateUninsuredMotorists(autoPolicy.UninsuredMotorist);

            cboAutoPolicyPropertyDamage.Text = autoPolicy.PropertyDamage;
            cboAutoPolicyMedicalPayments.Text = autoPolicy.MedicalPayments;
            cboAutoPolicyPIPDeductible.Text = autoPolicy.PIPDeductible;
            cboAutoPolicyPIPCoverage.Text = autoPolicy.PIPCoverge;
            cboPIPMedicalCoverage.Text = autoPolicy.PIPMedicalCoverage;
            cboPIPMedicalDeductible.Text = autoPolicy.PIPMedicalDeductible;
            cboAutoPolicyWageLoss.Text = autoPolicy.WageLoss;
            cboAutoPolicyAAAMember.Text = autoPolicy.AAAMember;
            cboAutoPolicyResidenceType.Text = autoPolicy.ResidenceType;

            chkAutoPolicyStackedCoverage.Checked = autoPolicy.StackedCoverage;
            chkAutoPolicyEFT.Checked = autoPolicy.EFT;
            chkAutoPolicyCombatTheft.Checked = autoPolicy.CombatTheft;
            chkautoPolicySpousalLiability.Checked = autoPolicy.SpousalLiability;
            cboAutoPolicyAddlPIP.Text = autoPolicy.PIPAddlCoverage;
            chkAutoPolicyOBEL.Checked = autoPolicy.OBEL;

            List<dynamic> ControlsToCheck = new List<dynamic>()
            {
                cboAutoPolicyBodilyInjury, cboAutoPolicyUninsuredMotorist, cboAutoPolicyMedicalPayments, cboAutoPolicyPIPDeductible, cboAutoPolicyWageLoss,
                cboAutoPolicyGarageState, cboAutoPolicyCurrentlyInsured, cboAutoPolicyPriorLiabilityLimits, cboAutoPolicyCurrentPolicyTerm
            };
            // Property damage is required only while its combo is enabled, so that enabled state
            // must already be set when this method runs.
            if (cboAutoPolicyPropertyDamage.Enabled)
                ControlsToCheck.Add(cboAutoPolicyPropertyDamage);

            foreach (var c in ControlsToCheck)
            {
                CheckControl(c);
            }
        }

        /// <summary>
        /// Maps stored bodily injury limit strings to the labels the combo uses. For example,
        /// "25/25" gives "25/50"; "50/50", "50CSL" and the "50/50/50" variants give "50 CSL"; and
        /// both "500/500" and "1000/1000" give "500 CSL". "None" becomes "No Coverage". Any other
        /// string, including one already in label form, is returned unchanged, and a null falls to
        /// the default branch and comes back as null.
        /// </summary>
        private string UpdateBodilyInjury(string Submitted)
        {
            string retVal = "";
            switch (Submitted)
            {
                case "None":
                    retVal = "No Coverage";
                    break;
                case "25/25":
                    retVal = "25/50";
                    break;
                case "50/50":
                    retVal = "50 CSL";
                    break;
                case "100/100":
                    retVal = "100 CSL";
                    break;
                case "300/300":
                    retVal = "300 CSL";
                    break;
                case "500/500":
                    retVal = "500 CSL";
                    break;
                case "1000/1000":
                    retVal = "500 CSL";
                    break;
                case "50CSL":
                case "50 CSL -or- 50/50/50":
                case "55 CSL -or- 50/50/50":
                    retVal = "50 CSL";
                    break;
                case "100CSL":
                case "100 CSL -or- 100/100/100":
                    retVal = "100 CSL";
                    break;
                case "300CSL":
                case "300 CSL -or- 300/300/250":
                case "300 CSL -or- 300/300/300":
                    retVal = "300 CSL";
                    break;
                case "500CSL":
                case "500 CSL -or- 500/500/500":
                case "500 CSL500/500":
                    retVal = "500 CSL";
                    break;
                default:
                    retVal = Submitted; break;
            }
            return retVal;
        }

        /// <summary>
        /// Maps uninsured motorist limits as UpdateBodilyInjury does, but with fewer cases: the
        /// split limits and "500 CSL500/500" map the same way, and "1000/1000" gives "500 CSL".
        /// "None", the "-or-" variants and null are not listed, so they are returned unchanged.
        /// </summary>
        private string UpdateUninsuredMotorists(string Submitted)
        {
            string retVal = "";
            switch (Submitted)
            {
                case "25/25":
                    retVal = "25/50";
                    break;
                case "50/50":
                    retVal = "50 CSL";
                    break;
                case "100/100":
                    retVal = "100 CSL";
                    break;
                case "300/300":
                    retVal = "300 CSL";
                    break;
                case "500/500":
                case "500 CSL500/500":
                case "1000/1000":
                    retVal = "500 CSL";
                    break;
                default:
                    retVal = Submitted; break;
            }
            return retVal;
        }
    }
}
