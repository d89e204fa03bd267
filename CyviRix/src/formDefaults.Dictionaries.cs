/*
 * Builds two lookup tables for the defaults form, both keyed by the Name of an input control. One
 * table gives the QRFormSection the control is grouped under. The other gives the field name
 * string paired with the control. SetDictionaries fills both fields in one pass, replacing
 * whatever they held before. The two tables hold the same set of control names, so a name found in
 * one can also be looked up in the other. Because every key is read from a control's Name, the
 * controls must already exist and carry distinct names when the method runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class formDefaults : Form
    {
        /// <summary>
        /// Assigns fresh dictionaries to defaultSections and then defaultFieldNames rather than
        /// adding to existing ones, so calling it again discards earlier contents. Each key is read
        /// from a control field's Name property, so the method must run after those control fields
        /// are created; a null control field throws NullReferenceException at its .Name read. The
        /// collection initializers call Add, so two controls sharing a Name throw
        /// ArgumentException. If that happens in the second table, defaultSections already holds
        /// its new dictionary while defaultFieldNames keeps its old value.
        /// </summary>
        private void SetDictionaries()
        {
            // Maps each control name to the form section it belongs to. The enum value on each
            // line decides the section, not the heading comment above it. For example, the
            // coverage and deductible combos under the Deductibles heading are all keyed to
            // PolicyDetails, so PolicyDetails is reached from three separate groups in this list.
            // The history slider label is keyed to PropertyInformation even though it sits under
            // its own heading. A control added here needs a matching entry in defaultFieldNames so
            // the two key sets stay equal and a lookup in one table does not miss in the other.
            defaultSections = new Dictionary<string, QRFormSection>() 
            {
                // Applicant Information
                { txtDateOfBirth.Name, QRFormSection.ApplicantInformation },
                { cboIndustry.Name, QRFormSection.ApplicantInformation },
                { cboOccupation.Name, QRFormSection.ApplicantInformation },
                { cboAssumedCredit.Name,QRFormSection.ApplicantInformation },

                // Policy Details
                { chkEPolicy.Name, QRFormSection.PolicyDetails },

                // Property Information
                { chkWithinCityLimits.Name, QRFormSection.PropertyInformation },
                { chkMilesToCoast.Name, QRFormSection.PropertyInformation },
                { cboPropertyNewPurchase.Name, QRFormSection.PropertyInformation },
                { cboUsageType.Name, QRFormSection.PropertyInformation },
                { cboPropertyMonthsOwnerOccupied.Name, QRFormSection.PropertyInformation },
                { cboProtectionClass.Name, QRFormSection.PropertyInformation },
                { cboWindOnlyEligible.Name, QRFormSection.PropertyInformation },
                { cboConstructionType.Name, QRFormSection.PropertyInformation },
                { cboConstruction.Name, QRFormSection.PropertyInformation },
                { cboMasonryConstruction.Name, QRFormSection.PropertyInformation },
                { cboFrameConstruction.Name, QRFormSection.PropertyInformation },
                { cboFoundation.Name, QRFormSection.PropertyInformation },
                { cboFamilies.Name, QRFormSection.PropertyInformation },
                { cboUnitsInFirewall.Name, QRFormSection.PropertyInformation },
                { cboRoofMaterial.Name, QRFormSection.PropertyInformation },
                { cboPoolType.Name, QRFormSection.PropertyInformation },


                // Four Point Information
                { cboElectricalType.Name, QRFormSection.FourPointInformation },
                { cboPrimaryHeatSource.Name, QRFormSection.FourPointInformation },
                { cboPlumbingType.Name, QRFormSection.FourPointInformation },
                { cboUpdateRoofType.Name, QRFormSection.FourPointInformation },
                { cboWaterHeaterLocation.Name, QRFormSection.FourPointInformation },

                // Deductibles
                { cboCoverageB.Name, QRFormSection.PolicyDetails },
                { cboCoverageC.Name, QRFormSection.PolicyDetails },
                { cboCoverageD.Name, QRFormSection.PolicyDetails },
                { cboCoverageE.Name, QRFormSection.PolicyDetails },
                { cboCoverageF.Name, QRFormSection.PolicyDetails },
                { cboWindHailDeductible.Name, QRFormSection.PolicyDetails },
                { cboHurricaneDeductible.Name, QRFormSection.PolicyDetails },
                { cboAllOtherPerils.Name, QRFormSection.PolicyDetails },
                { cboAllOtherPerilsHO6.Name, QRFormSection.PolicyDetails },


                //Policy Details
                { numAdvanceHOPolicyEffectiveDate.Name, QRFormSection.PolicyDetails },
                { cboPropertyCurrentlyInsured.Name, QRFormSection.PolicyDetails },
                { cboAnyLapses.Name, QRFormSection.PolicyDetails },
                { cboClaims.Name, QRFormSection.PolicyDetails },
                { cboMortgage.Name, QRFormSection.PolicyDetails },
                { cboBillTo.Name, QRFormSection.PolicyDetails },

                // Wind Mitigation Information
                { chkHaveWindMitCredits.Name,QRFormSection.WindMitigationInformation },
                { txtWindMitInspectionCompany.Name, QRFormSection.WindMitigationInformation },
                { txtInspectorName.Name, QRFormSection.WindMitigationInformation },
                { txtInspectorLicenseNumber.Name, QRFormSection.WindMitigationInformation },

                // Security Information
                { chkFireExtinguisher.Name, QRFormSection.SecurityInformation },
                { chkDeadbolts.Name, QRFormSection.SecurityInformation },
                { cboBurglarAlarm.Name, QRFormSection.SecurityInformation },
                { cboFireAlarm.Name, QRFormSection.SecurityInformation },
                { cboFireStationDistance.Name, QRFormSection.SecurityInformation },
                { cboHydrantDistance.Name, QRFormSection.SecurityInformation },
                { cboSprinklers.Name, QRFormSection.SecurityInformation },
                { cboGatedCommunity.Name, QRFormSection.SecurityInformation },
                { cboBusinessOrDaycare.Name, QRFormSection.SecurityInformation },


                // Discounts
                { chkAccreditedBuilder.Name, QRFormSection.Discounts },

                // Endorsements
                { chkDogLiability.Name, QRFormSection.Endorsements },
                { chkEquipmentBreakdownIfPool.Name, QRFormSection.Endorsements },
                { chkFloodEndorsement.Name, QRFormSection.Endorsements },
                { chkFoundWaterDmg.Name, QRFormSection.Endorsements },
                { chkIdentityTheftCoverage.Name, QRFormSection.Endorsements },
                { chkIncreaseReplacementCostOnDwelling.Name, QRFormSection.Endorsements },
                { chkMediationArbitration.Name, QRFormSection.Endorsements },
                { chkOpenWaterExposure.Name, QRFormSection.Endorsements },
                { chkPersonalPropertyReplacementCost.Name, QRFormSection.Endorsements },
                { chkOptionalPersonalInjuryCoverage.Name, QRFormSection.Endorsements },
                { chkRefridgeratedContentsCoverage.Name, QRFormSection.Endorsements },
                { chkSmokers.Name, QRFormSection.Endorsements },
                { chkServiceLineCoverage.Name, QRFormSection.Endorsements },
                { chkSinkholeCoverage.Name, QRFormSection.Endorsements },
                { chkWaterDamageExclusion.Name, QRFormSection.Discounts },
                { chkWoodBurningStove.Name, QRFormSection.Endorsements },
                { cboWaterBackupLimit.Name, QRFormSection.Endorsements },
                { cboFungusMold.Name, QRFormSection.Endorsements },
                { cboRoofLossSettlement.Name, QRFormSection.Endorsements },
                { cboLossAssessment.Name, QRFormSection.Endorsements },
                { cboIncreaseLawOrdinance.Name, QRFormSection.Endorsements },

                { txtOrdLawAfterYear.Name, QRFormSection.Endorsements },
                { cboOrdLawAfterYearAmount.Name, QRFormSection.Endorsements },

                // RCE Information
                { cboKitchen1Type.Name, QRFormSection.RCEInformation },
                { cboCentralHeatAir.Name, QRFormSection.RCEInformation },
                { cboFireplaces.Name, QRFormSection.RCEInformation },
                { cboQualityGrade.Name, QRFormSection.RCEInformation },
                { cboWallHeight.Name, QRFormSection.RCEInformation },
                { cboFoundationShape.Name, QRFormSection.RCEInformation },
                { chkSqFtGaragePool.Name, QRFormSection.RCEInformation },
                { txtFlooringCarpet.Name, QRFormSection.RCEInformation },
                { txtFlooringHardwood.Name, QRFormSection.RCEInformation },
                { txtFlooringTile.Name, QRFormSection.RCEInformation },
                { txtFlooringVinyl.Name, QRFormSection.RCEInformation },
                { txtFlooringMarble.Name, QRFormSection.RCEInformation },
                { txtFlooringLaminate.Name, QRFormSection.RCEInformation },
                { txtFlooringTerrazzo.Name, QRFormSection.RCEInformation },

                // History Slider
                { lblQuoteHistorySlider.Name, QRFormSection.PropertyInformation }
            };

            // Maps the same control names to the field name strings paired with each control. A
            // string here need not repeat its control's name: chkMilesToCoast maps to
            // "AutoClickMilesToCoast", cboFoundation to "FoundationType", chkSqFtGaragePool to
            // "UseSqftForGarages", and the label lblQuoteHistorySlider to
            // "PropertyQuoteHistorySliderDefault". Only the keys must be distinct; the values are
            // plain strings that nothing here checks for uniqueness. Renaming a value changes the
            // name its control is paired with without any compile-time error.
            defaultFieldNames = new Dictionary<string, string>() 
            {
                // Applicant Information
                { txtDateOfBirth.Name, "DateOfBirth" },
                { cboIndustry.Name, "Industry" },
                { cboOccupation.Name, "Occupation" },
                { cboAssumedCredit.Name, "AssumedCreditScore" },

                // Policy Details
                { chkEPolicy.Name, "EPolicy" },

                // Property Information
                { chkWithinCityLimits.Name, "WithinCityLimits" },
                { chkMilesToCoast.Name, "AutoClickMilesToCoast" },
                { cboPropertyNewPurchase.Name, "NewPurchase" },
                { cboUsageType.Name, "UsageType" },
                { cboPropertyMonthsOwnerOccupied.Name, "MonthsOwnerOccupied" },
                { cboProtectionClass.Name, "ProtectionClass" },
                { cboWindOnlyEligible.Name, "WindOnlyEligible" },
                { cboConstructionType.Name, "ConstructionType" },
                { cboConstruction.Name, "Construction" },
                { cboFrameConstruction.Name, "FrameConstruction" },
                { cboMasonryConstruction.Name, "MasonryConstruction" },
                { cboFoundation.Name, "FoundationType" },
                { cboFamilies.Name, "Families" },
                { cboUnitsInFirewall.Name, "UnitsInFirewall" },
                { cboRoofMaterial.Name, "RoofMaterial" },
                { cboPoolType.Name, "Pool" },

                // Four Point Information
                { cboElectricalType.Name, "ElectricalType" },
                { cboPrimaryHeatSource.Name, "PrimaryHeatSource" },
                { cboPlumbingType.Name, "PlumbingType" },
                { cboUpdateRoofType.Name, "UpdateRoofType" },
                { cboWaterHeaterLocation.Name, "WaterHeaterLocation" },

                { cboCoverageB.Name, "CoverageBPercent" },
                { cboCoverageC.Name, "CoverageCPercent" },
                { cboCoverageD.Name, "CoverageDPercent" },
                { cboCoverageE.Name, "CoverageE" },
                { cboCoverageF.Name, "CoverageF" },
                { cboWindHailDeductible.Name, "WindHailDeductible" },
                { cboHurricaneDeductible.Name, "HurricaneDeductible" },
                { cboAllOtherPerils.Name, "AllOtherPerilsDeductible" },
                { cboAllOtherPerilsHO6.Name, "AllOtherPerilsHO6" },


                //Policy Details
                { numAdvanceHOPolicyEffectiveDate.Name, "DaysToAdvancePolicyEffectiveDate" },
                { cboPropertyCurrentlyInsured.Name, "CurrentlyInsured" },
                { cboAnyLapses.Name, "AnyLapses" },
                { cboClaims.Name, "Claims" },
                { cboMortgage.Name, "Mortgage" },
                { cboBillTo.Name, "BillTo" },

                // Wind Mitigation Information
                { chkHaveWindMitCredits.Name, "HaveWindMitForm" },
                { txtWindMitInspectionCompany.Name, "WindMitInspectionCompany" },
                { txtInspectorName.Name, "WindMitInspectorName" },
                { txtInspectorLicenseNumber.Name, "WindMitInspectorLicenseNumber" },

                // Security Information
                { chkFireExtinguisher.Name, "FireExtinguisher" },
                { chkDeadbolts.Name, "Deadbolts" },
                { cboBurglarAlarm.Name, "BurglarAlarm" },
                { cboFireAlarm.Name, "FireAlarm" },
                { cboFireStationDistance.Name, "FireStation" },
                { cboHydrantDistance.Name, "FireHydrant" },
                { cboSprinklers.Name, "Sprinklers" },
                { cboGatedCommunity.Name, "GatedCommunity" },
                { cboBusinessOrDaycare.Name, "BusinessOnPremises" },

                // Discounts
                { chkAccreditedBuilder.Name, "AccreditedBuilder" },

                // Endorsements
                { chkDogLiability.Name, "DogLiability" },
                { chkEquipmentBreakdownIfPool.Name, "EquipmentBreakdownIfPoolExists" },
                { chkFloodEndorsement.Name, "FloodEndorsement" },
                { chkFoundWaterDmg.Name, "WaterDamageFoundation" },
                { chkIdentityTheftCoverage.Name, "IdentityTheft" },
                { chkIncreaseReplacementCostOnDwelling.Name, "IncreaseReplacementCostOnDwelling" },
                { chkMediationArbitration.Name, "MediationArbitration" },
                { chkOpenWaterExposure.Name, "OpenWaterExposure" },
                { chkPersonalPropertyReplacementCost.Name, "OptionalPersonalPropertyReplacementCost" },
                { chkOptionalPersonalInjuryCoverage.Name, "PersonalInjuryCoverage" },
                { chkRefridgeratedContentsCoverage.Name, "RefrigeratedContents" },
                { chkSmokers.Name, "Smokers" },
                { chkServiceLineCoverage.Name, "ServiceLine" },
                { chkSinkholeCoverage.Name, "SinkholeCoverage" },
                { chkWaterDamageExclusion.Name, "WaterDamageExclusion" },
                { chkWoodBurningStove.Name, "WoodBurningStove" },
                { cboWaterBackupLimit.Name, "WaterBackupAmount" },
                { cboFungusMold.Name, "FungusMold" },
                { cboRoofLossSettlement.Name, "RoofLossSettlement" },
                { cboLossAssessment.Name, "LossAssessment" },
                { cboIncreaseLawOrdinance.Name, "AdditionalLawOrdinance" },
                { txtOrdLawAfterYear.Name, "OrdinanceAndLawBuiltAfterYear" },
                { cboOrdLawAfterYearAmount.Name, "OrdinanceAndLawBuiltAfterAmount" },

                // RCE Information
                { cboKitchen1Type.Name, "Kitchen1Type" },
                { cboCentralHeatAir.Name, "CentralHeatAndAir" },
                { cboFireplaces.Name, "Fireplaces" },
                { cboQualityGrade.Name, "QualityGrade" },
                { cboWallHeight.Name, "WallHeight" },
                { cboFoundationShape.Name, "FoundationShape" },
                { chkSqFtGaragePool.Name, "UseSqftForGarages" },
                { txtFlooringCarpet.Name, "Carpet" },
                { txtFlooringHardwood.Name, "Hardwood" },
                { txtFlooringTile.Name, "Tile" },
                { txtFlooringVinyl.Name, "Vinyl" },
                { txtFlooringMarble.Name, "Marble" },
                { txtFlooringLaminate.Name, "Laminate" },
                { txtFlooringTerrazzo.Name, "Terrazzo" },

                { lblQuoteHistorySlider.Name, "PropertyQuoteHistorySliderDefault" }
            };
        }

    }
}
