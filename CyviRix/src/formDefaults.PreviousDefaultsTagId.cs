/*
 * Loads the stored defaults of the signed-in agency user from the client service and records, on
 * each input control of the defaults form, the Id of the default record that belongs to that
 * control's field. The fetched list is kept in the form's defaults field. It must be assigned
 * before the lookups that follow, and any other member reading defaults sees the list from the
 * latest call. Each control's Tag ends up holding either a record Id or 0, where 0 means the list
 * had no record with that field name.
 */
using CyviRix.EllaNia;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class formDefaults : Form
    {
        /// <summary>
        /// Each call reassigns defaults and every Tag below, so calling it again after the stored
        /// defaults change refreshes the Ids. Tags of controls not listed here are left untouched.
        /// </summary>
        private void SetPreviousDefaultsTagId()
        {
            // The user's AgencyUser_Id is passed in its string form rather than as the raw value.
            // The returned list replaces whatever defaults held before.
            defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            // Each line follows the same pattern. FirstOrDefault scans the list for the first
            // record whose Field.Name equals the given text, ?. yields null when none is found,
            // and ?? turns that into 0. For example, a record with Field.Name "DateOfBirth" and Id
            // 17 gives txtDateOfBirth.Tag 17, while a list lacking that name gives 0. If two
            // records share a name, only the earlier one's Id is kept.
            txtDateOfBirth.Tag = defaults.FirstOrDefault(x => x.Field.Name == "DateOfBirth")?.Id ?? 0;
            cboIndustry.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Industry")?.Id ?? 0;
            cboOccupation.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Occupation")?.Id ?? 0;
            // The comparison is plain string equality, so it is exact and case-sensitive: a record
            // named "assumedcreditscore" would not match, and the Tag would be 0.
            cboAssumedCredit.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AssumedCreditScore")?.Id ?? 0;
            chkEPolicy.Tag = defaults.FirstOrDefault(x => x.Field.Name == "EPolicy")?.Id ?? 0;
            chkWithinCityLimits.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WithinCityLimits")?.Id ?? 0;
            // The looked-up names don't always repeat the control name. Here the miles-to-coast
            // checkbox is matched with "AutoClickMilesToCoast", so renaming either side requires
            // changing the text here to keep the link.
            chkMilesToCoast.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AutoClickMilesToCoast")?.Id ?? 0;
            cboPropertyNewPurchase.Tag = defaults.FirstOrDefault(x => x.Field.Name == "NewPurchase")?.Id ?? 0;
            cboUsageType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UsageType")?.Id ?? 0;
            cboPropertyMonthsOwnerOccupied.Tag = defaults.FirstOrDefault(x => x.Field.Name == "MonthsOwnerOccupied")?.Id ?? 0;
            cboProtectionClass.Tag = defaults.FirstOrDefault(x => x.Field.Name == "ProtectionClass")?.Id ?? 0;
            cboWindOnlyEligible.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WindOnlyEligible")?.Id ?? 0;
            cboFamilies.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Families")?.Id ?? 0;
            cboConstructionType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "ConstructionType")?.Id ?? 0;
            cboConstruction.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Construction")?.Id ?? 0;
            cboFrameConstruction.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FrameConstruction")?.Id ?? 0;
            cboMasonryConstruction.Tag = defaults.FirstOrDefault(x => x.Field.Name == "MasonryConstruction")?.Id ?? 0;
            // Likewise, cboFoundation reads the "FoundationType" record, while cboFoundationShape
            // further down reads "FoundationShape". The two must stay distinct strings, or both
            // controls would get the same Id.
            cboFoundation.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FoundationType")?.Id ?? 0;
            cboUnitsInFirewall.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UnitsInFirewall")?.Id ?? 0;
            cboRoofMaterial.Tag = defaults.FirstOrDefault(x => x.Field.Name == "RoofMaterial")?.Id ?? 0;
            cboPoolType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Pool")?.Id ?? 0;
            cboElectricalType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "ElectricalType")?.Id ?? 0;
            cboPrimaryHeatSource.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PrimaryHeatSource")?.Id ?? 0;
            cboPlumbingType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PlumbingType")?.Id ?? 0;
            cboUpdateRoofType.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UpdateRoofType")?.Id ?? 0;
            cboWaterHeaterLocation.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WaterHeaterLocation")?.Id ?? 0;
            cboCoverageB.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CoverageBPercent")?.Id ?? 0;
            cboCoverageC.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CoverageCPercent")?.Id ?? 0;
            cboCoverageD.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CoverageDPercent")?.Id ?? 0;
            cboCoverageE.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CoverageE")?.Id ?? 0;
            cboCoverageF.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CoverageF")?.Id ?? 0;
            cboWindHailDeductible.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WindHailDeductible")?.Id ?? 0;
            cboHurricaneDeductible.Tag = defaults.FirstOrDefault(x => x.Field.Name == "HurricaneDeductible")?.Id ?? 0;
            cboAllOtherPerils.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AllOtherPerilsDeductible")?.Id ?? 0;
            cboAllOtherPerilsHO6.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AllOtherPerilsHO6")?.Id ?? 0;
            // Like every other control here, this one only has its Tag set to the record Id. Its
            // displayed value is not read or changed by this method.
            numAdvanceHOPolicyEffectiveDate.Tag = defaults.FirstOrDefault(x => x.Field.Name == "DaysToAdvancePolicyEffectiveDate")?.Id ?? 0;
            cboPropertyCurrentlyInsured.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CurrentlyInsured")?.Id ?? 0;
            cboAnyLapses.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AnyLapses")?.Id ?? 0;
            cboClaims.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Claims")?.Id ?? 0;
            cboMortgage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Mortgage")?.Id ?? 0;
            cboBillTo.Tag = defaults.FirstOrDefault(x => x.Field.Name == "BillTo")?.Id ?? 0;
            // From here, the wind mitigation checkbox and its three text boxes are matched to
            // separate records. Each can get a different Id, or 0 on its own if only some of those
            // records exist.
            chkHaveWindMitCredits.Tag = defaults.FirstOrDefault(x => x.Field.Name == "HaveWindMitForm")?.Id ?? 0;
            txtWindMitInspectionCompany.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WindMitInspectionCompany")?.Id ?? 0;
            txtInspectorName.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WindMitInspectorName")?.Id ?? 0;
            txtInspectorLicenseNumber.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WindMitInspectorLicenseNumber")?.Id ?? 0;
            chkFireExtinguisher.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FireExtinguisher")?.Id ?? 0;
            chkDeadbolts.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Deadbolts")?.Id ?? 0;
            cboBurglarAlarm.Tag = defaults.FirstOrDefault(x => x.Field.Name == "BurglarAlarm")?.Id ?? 0;
            cboFireAlarm.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FireAlarm")?.Id ?? 0;
            // The distance controls are matched by the shorter names "FireStation" and
            // "FireHydrant", not by names containing "Distance".
            cboFireStationDistance.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FireStation")?.Id ?? 0;
            cboHydrantDistance.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FireHydrant")?.Id ?? 0;
            cboSprinklers.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Sprinklers")?.Id ?? 0;
            cboGatedCommunity.Tag = defaults.FirstOrDefault(x => x.Field.Name == "GatedCommunity")?.Id ?? 0;
            cboBusinessOrDaycare.Tag = defaults.FirstOrDefault(x => x.Field.Name == "BusinessOnPremises")?.Id ?? 0;
            chkAccreditedBuilder.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AccreditedBuilder")?.Id ?? 0;
            chkDogLiability.Tag = defaults.FirstOrDefault(x => x.Field.Name == "DogLiability")?.Id ?? 0;
            chkEquipmentBreakdownIfPool.Tag = defaults.FirstOrDefault(x => x.Field.Name == "EquipmentBreakdownIfPoolExists")?.Id ?? 0;
            chkFloodEndorsement.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FloodEndorsement")?.Id ?? 0;
            chkFoundWaterDmg.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WaterDamageFoundation")?.Id ?? 0;
            chkIdentityTheftCoverage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "IdentityTheft")?.Id ?? 0;
            chkIncreaseReplacementCostOnDwelling.Tag = defaults.FirstOrDefault(x => x.Field.Name == "IncreaseReplacementCostOnDwelling")?.Id ?? 0;
            chkMediationArbitration.Tag = defaults.FirstOrDefault(x => x.Field.Name == "MediationArbitration")?.Id ?? 0;
            chkOpenWaterExposure.Tag = defaults.FirstOrDefault(x => x.Field.Name == "OpenWaterExposure")?.Id ?? 0;
            chkPersonalPropertyReplacementCost.Tag = defaults.FirstOrDefault(x => x.Field.Name == "OptionalPersonalPropertyReplacementCost")?.Id ?? 0;
            chkOptionalPersonalInjuryCoverage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PersonalInjuryCoverage")?.Id ?? 0;
            // The control name is spelled differently from the matched "RefrigeratedContents";
            // only the string decides the match.
            chkRefridgeratedContentsCoverage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "RefrigeratedContents")?.Id ?? 0;
            chkSmokers.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Smokers")?.Id ?? 0;
            chkServiceLineCoverage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "ServiceLine")?.Id ?? 0;
            chkSinkholeCoverage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "SinkholeCoverage")?.Id ?? 0;
            chkWaterDamageExclusion.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WaterDamageExclusion")?.Id ?? 0;
            chkWoodBurningStove.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WoodBurningStove")?.Id ?? 0;
            cboWaterBackupLimit.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WaterBackupAmount")?.Id ?? 0;
            cboFungusMold.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FungusMold")?.Id ?? 0;
            cboRoofLossSettlement.Tag = defaults.FirstOrDefault(x => x.Field.Name == "RoofLossSettlement")?.Id ?? 0;
            cboLossAssessment.Tag = defaults.FirstOrDefault(x => x.Field.Name == "LossAssessment")?.Id ?? 0;
            cboIncreaseLawOrdinance.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AdditionalLawOrdinance")?.Id ?? 0;
            // The built-after year text box and its amount combo box look up two separate records,
            // so one can be found while the other gets 0.
            txtOrdLawAfterYear.Tag = defaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterYear")?.Id ?? 0;
            cboOrdLawAfterYearAmount.Tag = defaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterAmount")?.Id ?? 0;
            cboKitchen1Type.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Kitchen1Type")?.Id ?? 0;
            cboCentralHeatAir.Tag = defaults.FirstOrDefault(x => x.Field.Name == "CentralHeatAndAir")?.Id ?? 0;
            cboFireplaces.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Fireplaces")?.Id ?? 0;
            cboQualityGrade.Tag = defaults.FirstOrDefault(x => x.Field.Name == "QualityGrade")?.Id ?? 0;
            cboWallHeight.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WallHeight")?.Id ?? 0;
            cboFoundationShape.Tag = defaults.FirstOrDefault(x => x.Field.Name == "FoundationShape")?.Id ?? 0;
            chkSqFtGaragePool.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UseSqftForGarages")?.Id ?? 0;
            // The seven flooring text boxes each map to a record named only by the material, such
            // as "Carpet" or "Tile".
            txtFlooringCarpet.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Carpet")?.Id ?? 0;
            txtFlooringHardwood.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Hardwood")?.Id ?? 0;
            txtFlooringTile.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Tile")?.Id ?? 0;
            txtFlooringVinyl.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Vinyl")?.Id ?? 0;
            txtFlooringMarble.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Marble")?.Id ?? 0;
            txtFlooringLaminate.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Laminate")?.Id ?? 0;
            txtFlooringTerrazzo.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Terrazzo")?.Id ?? 0;
            // A label also gets a Tag here, matched with "PropertyQuoteHistorySliderDefault". This
            // last assignment completes the pass; every lookup in the method rescans the whole
            // list from its start.
            lblQuoteHistorySlider.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PropertyQuoteHistorySliderDefault")?.Id ?? 0;
        }
    }
}
