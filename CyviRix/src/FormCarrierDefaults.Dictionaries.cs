/*
 * Builds two lookup tables for the carrier-defaults form, each keyed by the Name of one of the
 * form's input controls. defaultFieldNames says which setting field a control edits.
 * defaultCarrierIds says, as a Guid, which carrier that setting belongs to; for the two Applied
 * Epic text boxes it is the integration vendor instead. SetDictionaries fills the first table in
 * one collection initializer, then fills the second carrier by carrier, creating one automation
 * object per carrier only to read its id. Every key is read from a control field's Name, so those
 * fields must already be assigned or the method throws a NullReferenceException.
 */
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierDefaults : Form
    {
        /// <summary>
        /// Rebuilds both tables from scratch on every call by assigning new Dictionary instances,
        /// so a second call replaces the earlier contents instead of adding to them, and repeating
        /// the call cannot cause duplicate-key errors. Keys come from each control's Name at run
        /// time, not from string literals, so they always match whatever the controls are called
        /// when this runs. Every insert, including those in the collection initializer, goes
        /// through Dictionary.Add. A control name that appears twice in either table therefore
        /// throws an ArgumentException and stops the method at that point.
        /// </summary>
        private void SetDictionaries()
        {
            // Maps a control's Name to the name of the default setting it edits. Many values are
            // just the control name without its cbo, chk or txt prefix, but not all.
            // chkCentauriHFPackageOnly maps to "CentauriOnePackageOnly",
            // cboSecurityFirstCentralAir to "SecurityFirstCentralAir1", txtMercuryAgency to
            // "MercuryHomeAgency", and the GeoVera and Guard entries drop the carrier name, as in
            // "Lawsuit", "Producer" and "CSR". A value cannot be derived from a control name; read
            // it here. The Dictionary enforces unique keys only, so nothing stops two controls
            // from sharing one value string.
            defaultFieldNames = new Dictionary<string, string>()
            {
                { cboAlliedTrustPackage.Name, "AlliedTrustPackage" },
                { chkAlliedTrustHFPackageOnly.Name, "AlliedTrustHFPackageOnly" },
                { chkAllRisksUAT.Name, "AllRisksUAT" },
                { cboAllstateBroadPolicy.Name, "AllstateBroadPolicy" },
                { cboAllstateAnyAccidents.Name, "AllstateAnyAccidents" },
                { cboAllstateAnyViolations.Name, "AllstateAnyViolations" },
                { chkAllStateSelectExistingCustomer.Name, "AllStateSelectExistingCustomer" },
                { chkAllStateEasyQuote.Name, "AllStateEasyQuote" },
                { cboAllstateMFADeliveryMethod.Name, "AllstateMFADeliveryMethod" },
                { txtAllstateAgentNumber.Name, "AllstateAgentNumber" },
                { chkAllstateExclusiveAgent.Name, "AllstateExclusiveAgent" },
                { cboAmericanIntegrityPackage.Name, "AmericanIntegrityPackage" },
                { cboAmericanIntegrityDP3Package.Name, "AmericanIntegrityDP3Package" },
                { cboAmericanIntegrityRenterHO4.Name, "AmericanIntegrityRenterHO4" },
                { chkAmericanIntegrityPreferCreditsInBelmeRo.Name, "AmericanIntegrityPreferCreditsInBelmeRo" },
                { chkAmericanIntegrityNoDP3Requote.Name, "AmericanIntegrityNoDP3Requote" },
                { chkAmericanIntegrityNoDP1Requote.Name, "AmericanIntegrityNoDP1Requote" },
                { chkAmericanIntegrityUseWebSite.Name, "AmericanIntegrityUseWebSite" },
                { txtAmericanModernAgency.Name, "AmericanModernAgency" },
                { txtAmericanModernSubproducer.Name, "AmericanModernSubproducer" },
                { cboAmericanModernOrg.Name, "AmericanModernOrg" },
                { cboAmericanModernMultiPolicy.Name, "AmericanModernMultiPolicy" },
                { cboAmericanModernAutoPolicy.Name, "AmericanModernAutoPolicy" },
                { cboAmericanModernEnhancedCoverage.Name, "AmericanModernEnhancedCoverage" },
                { cboAmericanRiskDocumentation.Name, "AmericanRiskDocumentation" },
                { cboAmericanRiskAutoCompanion.Name, "AmericanRiskAutoCompanion" },
                { txtAmericanRiskCarrierName.Name, "AmericanRiskCarrierName" },
                { txtAmericanRiskPolicyNumber.Name, "AmericanRiskPolicyNumber" },
                { cboAmericanRiskDPFormType.Name, "AmericanRiskDPFormType" },
                { cboAmwinsAutomaticQuotingOptOut.Name, "AmwinsAutomaticQuotingOptOut" },
                { txtAppliedEpicAgency.Name, "AppliedEpicAgency" },
                { txtAppliedEpicBranch.Name, "AppliedEpicBranch" },
                { chkASIProgressiveRCE.Name, "ASIProgressiveRCE" },
                { cboASIProgressivePackage.Name, "ASIProgressivePackage" },
                { cboASIProgressiveQuoteAuto.Name, "ASIProgressiveQuoteAuto" },
                { chkASIProgressiveHFPackageOnly.Name, "ASIProgressiveHFPackageOnly" },
                { cboASIProgressiveUmbrellaDiscount.Name, "ASIProgressiveUmbrellaDiscount" },
                { chkASIProgressiveUseSite.Name, "ASIProgressiveUseSite" },
                { chkASIProgressivePackageAutoDiscount.Name, "ASIProgressivePackageAutoDiscount" },
                { chkASIProgressiveTNR.Name, "ASIProgressiveTNR" },
                { txtAutoOwnersAgentName.Name, "AutoOwnersAgentName" },
                { cboAutoOwnersFirePlaceType.Name, "AutoOwnersFirePlaceType" },
                { cboCabrilloSurplusLines.Name, "CabrilloSurplusLines" },
                { cboCabrilloHarborMaster.Name, "CabrilloHarborMaster" },
                { cboCabrilloAutoPolicyWithinAgency.Name, "CabrilloAutoPolicyWithinAgency" },
                { cboCabrilloMHOSubDivOwner.Name, "CabrilloMHOSubDivOwner" },
                { txtCabrilloOverFiveAcers.Name, "CabrilloOverFiveAcers" },
                { cboCentauriCircuitBreakers.Name, "CentauriCircuitBreakers" },
                { txtCentauriAgency.Name, "CentauriAgency" },
                { cboCentauriStarPackage.Name, "CentauriStarPackage" },
                { chkCentauriHFPackageOnly.Name, "CentauriOnePackageOnly" },
                { cboCentauriAutoPolicy.Name, "CentauriAutoPolicy" },
                { cboCentauriFloodPolicy.Name, "CentauriFloodPolicy" },
                { cboCentauriUmbrellaPolicy.Name, "CentauriUmbrellaPolicy" },
                { cboCentauriHomePolicy.Name, "CentauriHomePolicy" },
                { txtCitizensAgentName.Name, "CitizensAgentName" },
                { txtCitizensAgentCode.Name, "CitizensAgentCode" },
                { cboCitizensProofOfPrimaryResidency.Name, "CitizensProofOfPrimaryResidency" },
                { cboDP3CitizensProofOfPrimaryResidency.Name, "CitizensDP3ProofOfPrimaryResidency" },
                { chkCitizensPolicyCenterRetryExpiredMFACode.Name, "CitizensPolicyCenterRetryExpiredMFACode" },
                { chkBoxClearinghouseMaxSessionOverride.Name, "ClearinghouseMaxSessionOverride" },
                { txtClearinghouseAgentOfRecord.Name, "ClearinghouseAgentOfRecord" },
                { cboColumbiaLloydsTVCoverage.Name, "ColumbiaLloydsTVCoverage" },
                { cboColumbiaLloydsGlassCoverage.Name, "ColumbiaLloydsGlassCoverage" },
                { cboColumbiaLloydsRoofCosmetic.Name, "ColumbiaLloydsRoofCosmetic" },
                { cboColumbiaLloydsIncreaseLimits.Name, "ColumbiaLloydsIncreaseLimits" },
                { txtColumbiaLloydsTVCoverageAmount.Name, "ColumbiaLloydsTVCoverageAmount" },
                { cboEdisonPackage.Name, "EdisonPackage" },
                { chkEdisonHFPackageOnly.Name, "EdisonHFPackageOnly" },
                { chkEdisonUseWebSite.Name, "EdisonUseWebSite" },
                { chkFloridaPeninsulaUseWebSite.Name, "FloridaPeninsulaUseWebSite" },
                { chkOvationUseWebSite.Name, "OvationUseWebSite" },
                { txtMonarchBurglarAlarmCompany.Name, "MonarchBurglarAlarmCompany" },
                { txtMonarchFireAlarmCompany.Name, "MonarchFireAlarmCompany" },
                { cboMonarchBranchedWiring.Name, "MonarchBranchedWiring" },
                { cboMonarchWiringRemediated.Name, "MonarchWiringRemediated" },
                { cboMonarchPackage.Name, "MonarchPackage" },
                { chkMonarchOnePackageOnly.Name, "MonarchOnePackageOnlyChecked" },
                { cboFloridaFamilyInflationGuard.Name, "FloridaFamilyInflationGuard" },
                { cboBassUnderwritersInflationGuard.Name, "BassUnderwritersInflationGuard" },
                { cboFloridaFamilyPlusPackage.Name, "FloridaFamilyPlus" },
                { chkFloridaFamilyHFPackageOnly.Name, "FloridaFamilyHFPackageOnly" },
                { chkFloridaFamilyUseSite.Name, "FloridaFamilyUseSite" },
                { txtForemostProducer.Name, "ForemostProducer" },
                { cboForemostSCWindHail.Name, "ForemostSCWindHail" },
                { cboFrontlinePackage.Name, "FrontlinePackage" },
                { cboFrontlineInflation.Name, "FrontlineInflation" },
                { cboFrontlineWaterHeaterType.Name, "FrontlineWaterHeaterType" },
                { txtFrontlineProducer.Name, "FrontlineProducerCode" },
                { txtFrontlinePolicyWriter.Name, "FrontlinePolicyWriter" },
                { cboFrontlineStepdownDeductible.Name, "FrontlineStepdownDeductible" },
                { chkFrontlineHFPackageOnly.Name, "FrontlineHFPackageOnly" },
                { chkFrontlineUseWebSite.Name, "FrontlineUseWebSite" },
                { cboGeoVeraLogout.Name, "GeoVeraLogout" },
                { cboGeoVeraYearRoundPond.Name, "YearRoundPond" },
                { cboGeoVeraOtherStructures.Name, "OtherStructures" },
                { cboGeoVeraConvertedBuilding.Name, "ConvertedBuilding" },
                { cboGeoVeraPropertyCondemned.Name, "PropertyCondemned" },
                { cboGeoVeraEletrical.Name, "Electrical" },
                { cboGeoVeraWiring.Name, "Wiring" },
                { cboGeoVeraLawsuit.Name, "Lawsuit" },
                { chkGeoVeraFloodCoverage.Name, "FloodCoverage" },
                { chkGeoVeraRoofAndMoistureDamageExclusion.Name, "RoofAndMoistureDamageExclusion" },
                { chkGeoVeraRunRCE.Name, "GeoVeraRunRCE" },
                { cboGeoVeraCompanionAutoPolicy.Name, "GeoVeraCompanionAutoPolicy" },
                { txtGeoVeraAgency.Name, "GeoVeraAgency" },
                { txtGuardProducerName.Name, "Producer" },
                { txtGuardCsrName.Name, "CSR" },
                { cboGuardInflationGuard.Name, "InflationGuard" },
                { cboGuardPersonalPropertyPlus.Name, "GuardPropertyPlusEndorsement" },
                { chkGuardHFPackageOnly.Name, "GuardHFPackageOnly" },
                { cboGuardMFADeliveryMethod.Name, "GuardMFADeliveryMethod" },
                { cboHeritagePackage.Name, "HeritagePackage" },
                { cboHeritagePreferredCondo.Name, "HeritagePreferredCondo" },
                { chkHeritageUseSite.Name, "HeritageUseSite" },
                { chkHeritageUseNewAPI.Name, "HeritageUseNewAPI" },
                { cboHippoPlan.Name, "HippoPlan" },
                { cboHippoHOA.Name, "HippoHOA" },
                { chkHippoIncludeNewPurchaseDiscount.Name, "HippoIncludeNewPurchaseDiscount" },
                { txtbxHOCAgent.Name, "HOCAgent" },
                { cboHomeownersOfAmericaCoverageExtension.Name, "HOACoverageExtension" },
                { cboLemonadeAutoPolicy.Name, "LemonadeAutoPolicy" },
                { cboLemonadeQualityGrade.Name, "LemonadeQualityGrade" },
                { cboLoggerheadWaterSensor.Name, "LoggerheadWaterSensor" },
                { cboLoggerheadPropManaged.Name, "LoggerheadPropManaged" },
                { cboMercuryPackage.Name, "MercuryPackage" },
                { cboMercuryEnhanced.Name, "MercuryEnhanced" },
                { txtMercuryAgency.Name, "MercuryHomeAgency" },
                { txtNationalGeneralProducer.Name, "NationalGeneralProducer" },
                { cboNationalGeneralHOA.Name, "NationalGeneralHOA" },
                { cboNationalGeneralAutoPolicy.Name, "NationalGeneralAutoPolicy" },
                { cboNationalGeneralLetter.Name, "NationalGeneralLetter" },
                { cboNationalGeneralATV.Name, "NationalGeneralATV" },
                { cboNationalGeneralQuoteType.Name, "NationalGeneralQuoteType" },
                { cboNationalGeneralMFADeliveryMethod.Name, "NationalGeneralMFADeliveryMethod" },
                { cboNationalSummitPackage.Name, "NationalSummitPackage" },
                { chkNationalSummitHFPackageOnly.Name, "NationalSummitHFPackageOnly" },
                { txtOlympusAgency.Name, "OlympusAgency" },
                { cboOlympusQ5.Name, "OlympusQ5" },
                { cboOlympusAutoDiscount.Name, "OlympusAutoDiscount" },
                { cboOlympusPackage.Name, "OlympusPackage" },
                { chkOlympusHFPackageOnly.Name, "OlympusHFPackageOnly" },
                { chkOlympusRunSite.Name, "OlympusUseSite" },
                { cboOrion180AutoCompanion.Name, "Orion180AutoCompanion" },
                { cboOrion180ClaimsFreeParticipation.Name, "Orion180ClaimsFreeParticipation" },
                { cboOrion180CoPay.Name, "Orion180CoPay" },
                { cboOrion180TanklessWaterHeater.Name, "Orion180TanklessWaterHeater" },
                { cboOrion180WaterLeakProtection.Name, "Orion180WaterLeakProtection" },
                { cboOrion180PoolHotTubCoverage.Name, "Orion180PoolHotTubCoverage" },
                { cboOrion180PremiumProtection.Name, "Orion180PremiumProtection" },
                { cboPacificSpecialtyEnhancedHome.Name, "PacificSpecialtyEnhancedHome" },
                { txtPacificSpecialtyProducer.Name, "PacificSpecialtyProducer" },
                { cboPacificSpecialtyPackage.Name, "PacificSpecialtyPackage" },
                { cboPatriotPackages.Name, "PatriotPackages" },
                { chkPatriotSelectUseSite.Name, "PatriotSelectUseSite" },
                { chkPatriotSelectUAT.Name, "PatriotSelectUAT" },
                { txtSafecoAgencyStat.Name, "SafecoAgencyStat" },
                { cboSafecoCoverageLevel.Name, "SafecoCoverageLevel" },
                { cboSafecoOptimum.Name, "SafecoOptimum" },
                { cboSafecoMFADeliveryMethod.Name, "SafecoMFADeliveryMethod" },
                { chkSageSurePlusPackage.Name, "SageSurePlusPackage" },
                { chkSecurityFirstDP3LLC.Name, "SecurityFirstDP3LLC" },
                { chkSecurityFirstHO5.Name, "SecurityFirstHO5" },
                { chkSecurityFirstUseSite.Name, "SecurityFirstUseSite" },
                { chkSecurityFirstUseUAT.Name, "SecurityFirstUseUAT" },
                { cboSecurityFirstHomeStyle.Name, "SecurityFirstHomeStyle" },
                { cboSecurityFirstForcePlacedLiabilityOrWindOnly.Name, "SecurityFirstForcePlacedLiabilityOrWindOnly" },
                { cboSecurityFirstFraudBriberyArson.Name, "SecurityFirstFraudBriberyArson" },
                { cboSecurityFirstLaundryLocation.Name, "SecurityFirstLaundryLocation" },
                { cboSecurityFirstWashingMachineHose.Name, "SecurityFirstWashingMachineHose" },
                { cboSecurityFirstCentralAir.Name, "SecurityFirstCentralAir1" },
                { cboSecurityFirstTanklessWaterHeater.Name, "SecurityFirstTanklessWaterHeater" },
                { cboSecurityFirstCoverageBPct.Name, "SecurityFirstCoverageBPct" },
                { cboSlideVioletPreferredProgramOnViolet.Name, "SlideVioletPreferredProgramOnViolet" },
                { txtSlideVioletDefaultAgency.Name, "SlideVioletDefaultAgency" },
                { txtSlideVioletDefaultProducer.Name, "SlideVioletDefaultProducer" },
                { chkSlideHFPackageOnly.Name, "SlideVioletHFPackageOnly" },
                { chkSlideHO6SpCovAExclude.Name, "SlideHO6SPCovAExclude" },
                { chkSlideUseWebSite.Name, "SlideVioletUseSite" },
                { cboSouthernOakEIFS.Name, "SouthernOakEIFS" },
                { cboSouthernOakLawsuit.Name, "SouthernOakLawsuit" },
                { cboSouthernOakPackage.Name, "SouthernOakPackage" },
                { chkSouthernOakUseWebSite.Name, "SouthernOakUseWebSite" },
                { chkSouthernOakQuoteHW2asHO3.Name, "SouthernOakQuoteHW2asHO3" },
                { chkSouthernOakAdjustEffectiveDate.Name, "SouthernOakAdjustEffectiveDate" },
                { chkSouthernOakQuoteDuckCreekUAT.Name, "SouthernOakQuoteDuckCreekUAT" },
                { cboStillwaterClientAdvised.Name, "StillwaterClientAdvised" },
                { cboStillwaterDiscount.Name, "StillwaterDiscount" },
                { cboStillwaterAgentControlAuto.Name, "StillwaterAgentControlAuto" },
                { cboStillwaterRoofCondition.Name, "StillwaterRoofCondition" },
                { cboStillwaterWaterSource.Name, "StillwaterWaterSource" },
                { cboStillwaterUnusualConstruction.Name, "StillwaterUnusualConstruction" },
                { cboStillwaterFarm.Name, "StillwaterFarm" },
                { cboStillwaterForest.Name, "StillwaterForest" },
                { cboStillwaterATV.Name, "StillwaterATV" },
                { txtTexasFairPlanProducerCode.Name, "TexasFairPlanProducer" },
                { cboTexasFairPlanDwellingCondition.Name, "TexasFairPlanDwellingCondition" },
                { cboTowerHillNumberOfOccupants.Name, "TowerHillNumberOfOccupants" },
                { cboTowerHillNumberOfPropertiesOwned.Name, "TowerHillNumberOfPropertiesOwned" },
                { cboTowerHillFlood.Name, "TowerHillFlood" },
                { cboTowerHillPackage.Name, "TowerHillPackage" },
                { chkTowerHillSurplusLines.Name, "TowerHillSurplusLines" },
                { chkTowerHillNoExcludeWind.Name, "TowerHillNoExcludeWind" },
                { chkTowerHillHFPackageOnly.Name, "TowerHillHFPackageOnly" },
                { cboTowerHillWaterBackupDeductible.Name, "TowerHillWaterBackupDeductible" },
                { cboTowerHillFloodPlus.Name, "TowerHillFloodPlus" },
                { chkTowerHillUseSite.Name, "TowerHillUseSite" },
                { cboTravelersPackage.Name, "TravelersPackage" },
                { cboTravelersSCPackage.Name, "TravelersSCPackage" },
                { chkTravelersHFRunPackageOnly.Name, "TravelersHFPackageOnly" },
                { chkTravelersAdditionalCoverage.Name, "TravelersAdditionalCoverage" },
                { chkTravelersPremierAdditionalCoverage.Name, "TravelersPremierAdditionalCoverage" },
                { chkTravelersDecreasingDeductible.Name, "TravelersDecreasingDeductible" },
                { chkTravelersWaterPackage.Name, "TravelersWaterPackage" },
                { chkTravelersRoofSidingPackage.Name, "TravelersRoofSidingPackage" },
                { chkTravelersSecurityPackage.Name, "TravelersSecurityPackage" },
                { chkTravelersEnhancedPackage.Name, "TravelersEnhancedPackage" },
                { cboTravelersWoodStoveInstalledBy.Name, "TravelersWoodStoveInstalledBy" },
                { txtTravelersAgentCode.Name, "TravelersAutoAgentCode" },
                { cboTridentPackage.Name, "TridentPackage" },
                { cboTridentHVACMaintContract.Name, "TridentHVACMaintContract" },
                { cboTridentSmartHomeWaterDiscount.Name, "TridentSmartHomeWaterDiscount" },
                { chkTridentUAT.Name, "TridentUAT" },
                { txtTwiaAgencyLocation.Name, "AgencyLocation" },
                { txtTypTapAgent.Name, "TypTapAgent" },
                { chkTypTapEmail.Name, "TypTapEmail" },
                { cboUniversalNAAdvantageEndorsement.Name, "UniversalNAAdvantageEndorsement" },
                { cboUniversalNADogLiabilityAmount.Name, "UniversalNADogLiabilityAmount" },
                { cboUniversalNAPerilType.Name, "UniversalNAPerilType" },
                { txtUPCHydrantDistance.Name, "UPCHydrantDistance" },
                { cboUniversalPCRunRCE.Name, "UniversalPCRunRCE" },
                { chkUniversalPCUseWebSite.Name, "UniversalPCUseWebSite" },
                { cboWellingtonProduct.Name, "WellingtonProduct" },
                { cboWellingtonCoverageType.Name, "WellingtonCoverageType" },
                { cboWellingtonAutoPolicy.Name, "WellingtonAutoPolicy" },
            };

            // Assigned empty before any carrier object is built. If a constructor or an Add below
            // throws, this table keeps only the entries added up to that point, while
            // defaultFieldNames is already complete. The keys of the two tables largely overlap,
            // but they are filled separately and nothing here compares the two key sets. A control
            // added to the form therefore needs an entry in the initializer above and an Add in
            // the matching carrier block here before it has both a field name and an id.
            defaultCarrierIds = new Dictionary<string, Guid>();

            // Each carrier block below follows the same steps. It constructs that carrier's
            // automation class with nulls and fixed flags, using Chrome as the browser type, and
            // then reads the instance's Carrier_Id once for each of that carrier's controls. The
            // using block disposes the instance as soon as its controls are recorded. Disposal
            // happens even if an Add inside the block throws, for example on a duplicate control
            // name.
            using (var refAlliedTrust = new Site_AlliedTrust_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                // Every control added inside one block gets its Guid from the same instance. Many
                // keys can therefore share one carrier id, and the table is many-to-one from
                // controls to carriers.
                defaultCarrierIds.Add(cboAlliedTrustPackage.Name, refAlliedTrust.Carrier_Id);
                defaultCarrierIds.Add(chkAlliedTrustHFPackageOnly.Name, refAlliedTrust.Carrier_Id);
            }

            // This block has a single control, the UAT check box, so the instance is created, read
            // once and disposed.
            using (var refAllRisks = new Site_AllRisks_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                // chkAllRisksUAT maps to the field "AllRisksUAT" above. Here it receives the All
                // Risks id.
                defaultCarrierIds.Add(chkAllRisksUAT.Name, refAllRisks.Carrier_Id);
            }

            // The Add calls here follow a different order from the initializer entries for the
            // same eight Allstate controls. The order does not affect lookups, because both tables
            // are looked up by key.
            using (var refAllstate = new Site_Allstate_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                // The Allstate combo boxes and the agent number text box are keyed the same way as
                // the check boxes. Any control type works as a key because only its Name string is
                // used.
                defaultCarrierIds.Add(cboAllstateBroadPolicy.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(cboAllstateAnyAccidents.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(cboAllstateAnyViolations.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(cboAllstateMFADeliveryMethod.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(chkAllStateSelectExistingCustomer.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(chkAllStateEasyQuote.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(txtAllstateAgentNumber.Name, refAllstate.Carrier_Id);
                defaultCarrierIds.Add(chkAllstateExclusiveAgent.Name, refAllstate.Carrier_Id);
            }

            // American Integrity covers seven controls. They include the separate DP3 package and
            // renter HO4 combo boxes and the no-requote check boxes, and all of them get this one
            // instance's id.
            using (var refAmericanIntegrity = new Site_AmericanIntegrity_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboAmericanIntegrityPackage.Name, refAmericanIntegrity.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanIntegrityDP3Package.Name, refAmericanIntegrity.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanIntegrityRenterHO4.Name, refAmericanIntegrity.Carrier_Id);
                // chkAmericanIntegrityPreferCreditsInBelmeRo is used exactly as named. Its field
                // name above repeats the same spelling after the prefix.
                defaultCarrierIds.Add(chkAmericanIntegrityPreferCreditsInBelmeRo.Name, refAmericanIntegrity.Carrier_Id);
                defaultCarrierIds.Add(chkAmericanIntegrityNoDP3Requote.Name, refAmericanIntegrity.Carrier_Id);
                defaultCarrierIds.Add(chkAmericanIntegrityNoDP1Requote.Name, refAmericanIntegrity.Carrier_Id);
                defaultCarrierIds.Add(chkAmericanIntegrityUseWebSite.Name, refAmericanIntegrity.Carrier_Id);
            }

            // American Modern's two text boxes and four combo boxes all receive this instance's
            // Carrier_Id. Text box and combo box entries are handled the same way.
            using (var refAmericanModern = new Site_AmericanModern_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtAmericanModernAgency.Name, refAmericanModern.Carrier_Id);
                defaultCarrierIds.Add(txtAmericanModernSubproducer.Name, refAmericanModern.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanModernOrg.Name, refAmericanModern.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanModernMultiPolicy.Name, refAmericanModern.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanModernAutoPolicy.Name, refAmericanModern.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanModernEnhancedCoverage.Name, refAmericanModern.Carrier_Id);
            }

            // American Risk keys both text boxes, carrier name and policy number, to the American
            // Risk id. Those text boxes hold another policy's details, but their id is still this
            // carrier's, not the id of the carrier named in the text.
            using (var refAmericanRisk = new Site_AmericanRisk_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboAmericanRiskDocumentation.Name, refAmericanRisk.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanRiskAutoCompanion.Name, refAmericanRisk.Carrier_Id);
                defaultCarrierIds.Add(txtAmericanRiskCarrierName.Name, refAmericanRisk.Carrier_Id);
                defaultCarrierIds.Add(txtAmericanRiskPolicyNumber.Name, refAmericanRisk.Carrier_Id);
                defaultCarrierIds.Add(cboAmericanRiskDPFormType.Name, refAmericanRisk.Carrier_Id);
            }

            // Amwins is reached through a Service_ class rather than a Site_ one. Its constructor
            // takes a different argument list, with no browser type, and it is not wrapped in
            // using, so no Dispose call is made on it here. Only its Carrier_Id is read, for the
            // single opt-out combo box.
            var refAmwins = new Service_Amwins_Home(null, null, false, null, false, true);
            defaultCarrierIds.Add(cboAmwinsAutomaticQuotingOptOut.Name, refAmwins.Carrier_Id);

            // Applied Epic is the one block that does not store a carrier id. The Guid recorded
            // for its agency and branch text boxes is IntegrationVendor_Id, so this table holds
            // carrier ids and a vendor id side by side, and the value alone does not tell which
            // kind a key has.
            using (var refAppliedEpic = new Site_AppliedEpic_Export(null, null, BrowserType.Chrome, true, true))
            {
                // Both Applied Epic text boxes get the same vendor Guid, read from the export
                // class constructed just above.
                defaultCarrierIds.Add(txtAppliedEpicAgency.Name, refAppliedEpic.IntegrationVendor_Id);
                defaultCarrierIds.Add(txtAppliedEpicBranch.Name, refAppliedEpic.IntegrationVendor_Id);
            }

            // The ASIProgressive controls take their id from Site_Progressive_Home. That
            // constructor takes more leading null arguments than most and a trailing false. Its
            // eight controls include the RCE, use-site and TNR check boxes.
            using (var refASIProgressive = new Site_Progressive_Home(null, null, null, null, null, null, false, null, BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(chkASIProgressiveRCE.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(cboASIProgressivePackage.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(cboASIProgressiveQuoteAuto.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(chkASIProgressiveHFPackageOnly.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(chkASIProgressiveUseSite.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(cboASIProgressiveUmbrellaDiscount.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(chkASIProgressivePackageAutoDiscount.Name, refASIProgressive.Carrier_Id);
                defaultCarrierIds.Add(chkASIProgressiveTNR.Name, refASIProgressive.Carrier_Id);
            }

            // Auto-Owners has two controls, the agent name text box and the fireplace type combo
            // box, both keyed to this id.
            using (var refAutoOwners = new Site_AutoOwners_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtAutoOwnersAgentName.Name, refAutoOwners.Carrier_Id);
                defaultCarrierIds.Add(cboAutoOwnersFirePlaceType.Name, refAutoOwners.Carrier_Id);
            }

            // Site_Cabrillo_Home takes two extra trailing arguments, null and false, after the
            // browser type. Otherwise it follows the same construct, read and dispose steps.
            using (var refCabrillo = new Site_Cabrillo_Home(null, null, null, false, null, BrowserType.Chrome, null, false))
            {
                defaultCarrierIds.Add(cboCabrilloSurplusLines.Name, refCabrillo.Carrier_Id);
                defaultCarrierIds.Add(cboCabrilloHarborMaster.Name, refCabrillo.Carrier_Id);
                defaultCarrierIds.Add(cboCabrilloAutoPolicyWithinAgency.Name, refCabrillo.Carrier_Id);
                defaultCarrierIds.Add(cboCabrilloMHOSubDivOwner.Name, refCabrillo.Carrier_Id);
                // txtCabrilloOverFiveAcers is used exactly as named, and its field name above
                // keeps the same spelling.
                defaultCarrierIds.Add(txtCabrilloOverFiveAcers.Name, refCabrillo.Carrier_Id);
            }

            // Centauri keys eight controls. Among them are the auto, flood, umbrella and home
            // policy combo boxes, which sit beside the package and agency controls and share the
            // same carrier id.
            using (var refCentauri = new Site_Centauri_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboCentauriCircuitBreakers.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(txtCentauriAgency.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(cboCentauriStarPackage.Name, refCentauri.Carrier_Id);
                // The Centauri HF-package-only check box has field name "CentauriOnePackageOnly"
                // in defaultFieldNames, not a name built from its control name. Code that goes
                // from this key to the setting has to go through that table.
                defaultCarrierIds.Add(chkCentauriHFPackageOnly.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(cboCentauriAutoPolicy.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(cboCentauriFloodPolicy.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(cboCentauriUmbrellaPolicy.Name, refCentauri.Carrier_Id);
                defaultCarrierIds.Add(cboCentauriHomePolicy.Name, refCentauri.Carrier_Id);
            }

            // The Citizens id comes from the PolicyCenter automation class. Both the standard and
            // the DP3 proof-of-primary-residency combo boxes receive it.
            using (var refCitizens = new Site_CitizensPolicyCenter_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtCitizensAgentName.Name, refCitizens.Carrier_Id);
                defaultCarrierIds.Add(txtCitizensAgentCode.Name, refCitizens.Carrier_Id);
                defaultCarrierIds.Add(chkCitizensPolicyCenterRetryExpiredMFACode.Name, refCitizens.Carrier_Id);
                defaultCarrierIds.Add(cboCitizensProofOfPrimaryResidency.Name, refCitizens.Carrier_Id);
                // cboDP3CitizensProofOfPrimaryResidency maps to field
                // "CitizensDP3ProofOfPrimaryResidency", with DP3 moved after the carrier name, but
                // its id is the same Citizens Guid as the non-DP3 combo box.
                defaultCarrierIds.Add(cboDP3CitizensProofOfPrimaryResidency.Name, refCitizens.Carrier_Id);
            }

            // Only the max-session override check box is added for Clearinghouse.
            // txtClearinghouseAgentOfRecord has a field name in defaultFieldNames but is not added
            // to this table, so the two tables' key sets differ here.
            using (var refClearinghouse = new Site_Clearinghouse_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkBoxClearinghouseMaxSessionOverride.Name, refClearinghouse.Carrier_Id);              
            }

            // Columbia Lloyds keys four combo boxes and the TV coverage amount text box. The
            // amount box and the TV coverage combo box are separate keys but share this id.
            using (var refColumbiaLloyds = new Site_ColumbiaLloyds_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboColumbiaLloydsTVCoverage.Name, refColumbiaLloyds.Carrier_Id);
                defaultCarrierIds.Add(cboColumbiaLloydsGlassCoverage.Name, refColumbiaLloyds.Carrier_Id);
                defaultCarrierIds.Add(cboColumbiaLloydsRoofCosmetic.Name, refColumbiaLloyds.Carrier_Id);
                defaultCarrierIds.Add(cboColumbiaLloydsIncreaseLimits.Name, refColumbiaLloyds.Carrier_Id);
                defaultCarrierIds.Add(txtColumbiaLloydsTVCoverageAmount.Name, refColumbiaLloyds.Carrier_Id);
            }

            // Site_EdisonFLPenOvation_Home serves three carriers and takes the carrier's name as
            // its fourth argument. This call passes "Edison" and stores that instance's id for the
            // three Edison controls.
            using (var refEdison = new Site_EdisonFLPenOvation_Home(null, null, null, "Edison", false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboEdisonPackage.Name, refEdison.Carrier_Id);
                defaultCarrierIds.Add(chkEdisonHFPackageOnly.Name, refEdison.Carrier_Id);
                defaultCarrierIds.Add(chkEdisonUseWebSite.Name, refEdison.Carrier_Id);
            }

            // The same class is constructed again with "Florida Peninsula". That instance's
            // Carrier_Id is stored for the Florida Peninsula use-website check box, independently
            // of the Edison instance disposed above.
            using (var refFloridaPeninsula = new Site_EdisonFLPenOvation_Home(null, null, null, "Florida Peninsula", false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkFloridaPeninsulaUseWebSite.Name, refFloridaPeninsula.Carrier_Id);
            }

            // A third instance, built with "Ovation", supplies the id for the Ovation use-website
            // check box. Each of these instances is disposed before the next one is created.
            using (var refOvation = new Site_EdisonFLPenOvation_Home(null, null, null, "Ovation", false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkOvationUseWebSite.Name, refOvation.Carrier_Id);
            }

            // Monarch, like Amwins, uses a Service_ class without a using block, so no Dispose
            // call is made on it here. Its constructor takes two fixed string arguments where the
            // Site_ classes take a browser type.
            var refMonarch = new Service_Monarch_Home(null, null, false, null, "MNIC", "0");
            // The Monarch alarm company text boxes are keyed the same way as its combo boxes and
            // check box, six controls in all, each with refMonarch's id.
            defaultCarrierIds.Add(txtMonarchBurglarAlarmCompany.Name, refMonarch.Carrier_Id);
            defaultCarrierIds.Add(txtMonarchFireAlarmCompany.Name, refMonarch.Carrier_Id);
            defaultCarrierIds.Add(cboMonarchBranchedWiring.Name, refMonarch.Carrier_Id);
            defaultCarrierIds.Add(cboMonarchWiringRemediated.Name, refMonarch.Carrier_Id);
            defaultCarrierIds.Add(cboMonarchPackage.Name, refMonarch.Carrier_Id);
            // chkMonarchOnePackageOnly maps to field "MonarchOnePackageOnlyChecked" above. Its key
            // here is still the control's plain Name.
            defaultCarrierIds.Add(chkMonarchOnePackageOnly.Name, refMonarch.Carrier_Id);

            // Florida Family keys four controls. The plus-package combo box maps to the shorter
            // field name "FloridaFamilyPlus" in the other table.
            using (var refFloridaFamily = new Site_FloridaFamily_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboFloridaFamilyInflationGuard.Name, refFloridaFamily.Carrier_Id);
                defaultCarrierIds.Add(cboFloridaFamilyPlusPackage.Name, refFloridaFamily.Carrier_Id);
                defaultCarrierIds.Add(chkFloridaFamilyHFPackageOnly.Name, refFloridaFamily.Carrier_Id);
                defaultCarrierIds.Add(chkFloridaFamilyUseSite.Name, refFloridaFamily.Carrier_Id);
            }

            // cboBassUnderwritersInflationGuard sits among the Florida Family entries in the
            // initializer, but its id comes from a separate Bass Underwriters instance. The
            // position of an entry in defaultFieldNames does not show which carrier it belongs to;
            // only this table does.
            using (var refBassUnderwriters = new Site_Bass_Underwriters_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboBassUnderwritersInflationGuard.Name, refBassUnderwriters.Carrier_Id);
            }

            // The Foremost controls take their id from Site_ForemostStar_Home. These are the
            // producer text box and the SC wind/hail combo box.
            using (var refForemost = new Site_ForemostStar_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtForemostProducer.Name, refForemost.Carrier_Id);
                defaultCarrierIds.Add(cboForemostSCWindHail.Name, refForemost.Carrier_Id);
            }

            // Frontline keys eight controls. txtFrontlineProducer maps to field
            // "FrontlineProducerCode" in defaultFieldNames, the only Frontline entry whose field
            // name adds a word to the control name.
            using (var refFrontline = new Site_Frontline_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboFrontlinePackage.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(cboFrontlineInflation.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(cboFrontlineWaterHeaterType.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(txtFrontlineProducer.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(txtFrontlinePolicyWriter.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(cboFrontlineStepdownDeductible.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(chkFrontlineHFPackageOnly.Name, refFrontline.Carrier_Id);
                defaultCarrierIds.Add(chkFrontlineUseWebSite.Name, refFrontline.Carrier_Id);
            }

            // The GeoVera class takes a Site_GeoVera_Home.Company value as its fourth argument,
            // here Company.GeoVera, so which company the instance represents is chosen by that
            // enum member.
            using (var refGeoVera = new Site_GeoVera_Home(null, null, null, Site_GeoVera_Home.Company.GeoVera, false, null, BrowserType.Chrome))
            {
                // Most GeoVera field names above have no carrier prefix ("YearRoundPond",
                // "Wiring", "FloodCoverage" and so on). The carrier id stored here is the only
                // part of the two tables that ties those settings to GeoVera.
                defaultCarrierIds.Add(cboGeoVeraLogout.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraYearRoundPond.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraOtherStructures.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraConvertedBuilding.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraPropertyCondemned.Name, refGeoVera.Carrier_Id);
                // cboGeoVeraEletrical is used as named. Its field name above is spelled
                // "Electrical", so the key and the field name differ in more than the prefix.
                defaultCarrierIds.Add(cboGeoVeraEletrical.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraWiring.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraLawsuit.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(chkGeoVeraFloodCoverage.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(chkGeoVeraRoofAndMoistureDamageExclusion.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(chkGeoVeraRunRCE.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(cboGeoVeraCompanionAutoPolicy.Name, refGeoVera.Carrier_Id);
                defaultCarrierIds.Add(txtGeoVeraAgency.Name, refGeoVera.Carrier_Id);
            }

            // Guard's producer and CSR text boxes map to the bare field names "Producer" and
            // "CSR", and its inflation combo box to "InflationGuard". As with GeoVera, this Guid
            // is what ties them to this carrier.
            using (var refGuard = new Site_Guard_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtGuardProducerName.Name, refGuard.Carrier_Id);
                defaultCarrierIds.Add(txtGuardCsrName.Name, refGuard.Carrier_Id);
                defaultCarrierIds.Add(cboGuardInflationGuard.Name, refGuard.Carrier_Id);
                defaultCarrierIds.Add(cboGuardPersonalPropertyPlus.Name, refGuard.Carrier_Id);
                defaultCarrierIds.Add(chkGuardHFPackageOnly.Name, refGuard.Carrier_Id);
                defaultCarrierIds.Add(cboGuardMFADeliveryMethod.Name, refGuard.Carrier_Id);
            }

            // Heritage uses the Majesco automation class, whose constructor takes two more false
            // arguments after the browser type. Its four controls include the use-site and
            // use-new-API check boxes.
            using (var refHeritage = new Site_Heritage_Majesco_Home(null, null, null, false, null, BrowserType.Chrome, false, false))
            {
                defaultCarrierIds.Add(cboHeritagePackage.Name, refHeritage.Carrier_Id);
                defaultCarrierIds.Add(cboHeritagePreferredCondo.Name, refHeritage.Carrier_Id);
                defaultCarrierIds.Add(chkHeritageUseSite.Name, refHeritage.Carrier_Id);
                defaultCarrierIds.Add(chkHeritageUseNewAPI.Name, refHeritage.Carrier_Id);
            }

            // Hippo keys its plan and HOA combo boxes and the new-purchase discount check box to
            // this id.
            using (var refHippo = new Site_Hippo_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboHippoPlan.Name, refHippo.Carrier_Id);
                defaultCarrierIds.Add(cboHippoHOA.Name, refHippo.Carrier_Id);
                defaultCarrierIds.Add(chkHippoIncludeNewPurchaseDiscount.Name, refHippo.Carrier_Id);
            }

            // txtbxHOCAgent carries a txtbx prefix instead of txt. It is still keyed only by its
            // Name, and its field name is "HOCAgent".
            using (var refHOC = new Site_HomeOwnersChoice_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtbxHOCAgent.Name, refHOC.Carrier_Id);
            }

            // The Homeowners of America coverage extension combo box maps to field
            // "HOACoverageExtension" and gets this class's Carrier_Id.
            using (var refHOA = new Site_HomeOwnersOfAmerica_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboHomeownersOfAmericaCoverageExtension.Name, refHOA.Carrier_Id);
            }

            // Lemonade keys two combo boxes, the auto policy and the quality grade, to this id.
            using (var refLemonade = new Site_Lemonade_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboLemonadeAutoPolicy.Name, refLemonade.Carrier_Id);
                defaultCarrierIds.Add(cboLemonadeQualityGrade.Name, refLemonade.Carrier_Id);
            }

            // Loggerhead keys its water sensor and property-managed combo boxes to this id.
            using (var refLoggerhead = new Site_Loggerhead_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboLoggerheadWaterSensor.Name, refLoggerhead.Carrier_Id);
                defaultCarrierIds.Add(cboLoggerheadPropManaged.Name, refLoggerhead.Carrier_Id);
            }

            // The Mercury agency text box maps to field "MercuryHomeAgency" above. Here it shares
            // the Mercury id with the package and enhanced combo boxes.
            using (var refMercury = new Site_Mercury_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboMercuryPackage.Name, refMercury.Carrier_Id);
                defaultCarrierIds.Add(cboMercuryEnhanced.Name, refMercury.Carrier_Id);
                defaultCarrierIds.Add(txtMercuryAgency.Name, refMercury.Carrier_Id);
            }

            // National General keys seven controls, including the MFA delivery method combo box.
            // Allstate and Guard also have an MFA delivery method combo box, and each is a
            // separate key tied to its own carrier's id.
            using (var refNationalGen = new Site_NationalGeneral_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtNationalGeneralProducer.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralHOA.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralAutoPolicy.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralLetter.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralATV.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralQuoteType.Name, refNationalGen.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralMFADeliveryMethod.Name, refNationalGen.Carrier_Id);
            }

            // National Summit keys its package combo box and HF-package-only check box to this id.
            using (var refNationalSummit = new Site_NationalSummit_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboNationalSummitPackage.Name, refNationalSummit.Carrier_Id);
                defaultCarrierIds.Add(chkNationalSummitHFPackageOnly.Name, refNationalSummit.Carrier_Id);
            }

            // chkOlympusRunSite maps to field "OlympusUseSite" in defaultFieldNames. The Olympus
            // block adds six controls in all.
            using (var refOlympus = new Site_Olympus_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtOlympusAgency.Name, refOlympus.Carrier_Id);
                defaultCarrierIds.Add(cboOlympusQ5.Name, refOlympus.Carrier_Id);
                defaultCarrierIds.Add(cboOlympusAutoDiscount.Name, refOlympus.Carrier_Id);
                defaultCarrierIds.Add(cboOlympusPackage.Name, refOlympus.Carrier_Id);
                defaultCarrierIds.Add(chkOlympusHFPackageOnly.Name, refOlympus.Carrier_Id);
                defaultCarrierIds.Add(chkOlympusRunSite.Name, refOlympus.Carrier_Id);
            }

            // Orion180 keys seven combo boxes, from auto companion to premium protection, to the
            // single id of this instance.
            using (var refOrion = new Site_Orion180_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboOrion180AutoCompanion.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180ClaimsFreeParticipation.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180CoPay.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180TanklessWaterHeater.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180WaterLeakProtection.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180PoolHotTubCoverage.Name, refOrion.Carrier_Id);
                defaultCarrierIds.Add(cboOrion180PremiumProtection.Name, refOrion.Carrier_Id);
            }

            // Pacific Specialty keys its enhanced home and package combo boxes and the producer
            // text box to this id.
            using (var refPacificSpecialty = new Site_PacificSpecialty_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboPacificSpecialtyEnhancedHome.Name, refPacificSpecialty.Carrier_Id);
                defaultCarrierIds.Add(txtPacificSpecialtyProducer.Name, refPacificSpecialty.Carrier_Id);
                defaultCarrierIds.Add(cboPacificSpecialtyPackage.Name, refPacificSpecialty.Carrier_Id);
            }

            // Site_PatriotSelect_Home takes a trailing false after the browser type. Its package
            // combo box and the use-site and UAT check boxes get the resulting id.
            using (var refPatriot = new Site_PatriotSelect_Home(null, null, null, false, null, BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(cboPatriotPackages.Name, refPatriot.Carrier_Id);
                defaultCarrierIds.Add(chkPatriotSelectUseSite.Name, refPatriot.Carrier_Id);
                defaultCarrierIds.Add(chkPatriotSelectUAT.Name, refPatriot.Carrier_Id);
            }

            // Three Safeco controls are added here. cboSafecoMFADeliveryMethod has a field name in
            // defaultFieldNames but is not added to this table, so a lookup of its name in
            // defaultCarrierIds finds no entry.
            using (var refSafeco = new Site_Safeco_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtSafecoAgencyStat.Name, refSafeco.Carrier_Id);
                defaultCarrierIds.Add(cboSafecoCoverageLevel.Name, refSafeco.Carrier_Id);
                defaultCarrierIds.Add(cboSafecoOptimum.Name, refSafeco.Carrier_Id);
            }

            // SageSure passes Site_SageSure_Home.Company.FNICTX as its company argument. Only the
            // plus-package check box is keyed to the resulting id.
            using (var refSageSure = new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.FNICTX, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkSageSurePlusPackage.Name, refSageSure.Carrier_Id);
            }

            // Security First uses Site_SecurityFirst_Home2 and keys twelve controls, the most of
            // any carrier here besides Travelers. Among them, cboSecurityFirstCentralAir maps to
            // field "SecurityFirstCentralAir1" in the other table.
            using (var refSecurityFirst = new Site_SecurityFirst_Home2(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkSecurityFirstDP3LLC.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(chkSecurityFirstHO5.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(chkSecurityFirstUseSite.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(chkSecurityFirstUseUAT.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstHomeStyle.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstForcePlacedLiabilityOrWindOnly.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstFraudBriberyArson.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstLaundryLocation.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstWashingMachineHose.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstCentralAir.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstTanklessWaterHeater.Name, refSecurityFirst.Carrier_Id);
                defaultCarrierIds.Add(cboSecurityFirstCoverageBPct.Name, refSecurityFirst.Carrier_Id);
            }

            // The Slide controls take their id from Site_Slide2_Home, which has a trailing false
            // argument. Their field names above use a "SlideViolet" prefix, for example
            // chkSlideUseWebSite maps to "SlideVioletUseSite", while chkSlideHO6SpCovAExclude
            // keeps a "Slide" prefix.
            using (var refSlideViolet = new Site_Slide2_Home(null, null, null, false, null, BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(cboSlideVioletPreferredProgramOnViolet.Name, refSlideViolet.Carrier_Id);
                defaultCarrierIds.Add(txtSlideVioletDefaultAgency.Name, refSlideViolet.Carrier_Id);
                defaultCarrierIds.Add(txtSlideVioletDefaultProducer.Name, refSlideViolet.Carrier_Id);
                defaultCarrierIds.Add(chkSlideHFPackageOnly.Name, refSlideViolet.Carrier_Id);
                defaultCarrierIds.Add(chkSlideHO6SpCovAExclude.Name, refSlideViolet.Carrier_Id);
                defaultCarrierIds.Add(chkSlideUseWebSite.Name, refSlideViolet.Carrier_Id);
            }

            // Southern Oak keys seven controls. Its check boxes are added in a different order
            // from the initializer, which does not matter for keyed lookups.
            using (var refSouthernOak = new Site_SouthernOak_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboSouthernOakEIFS.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(cboSouthernOakLawsuit.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(cboSouthernOakPackage.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(chkSouthernOakUseWebSite.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(chkSouthernOakQuoteHW2asHO3.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(chkSouthernOakQuoteDuckCreekUAT.Name, refSouthernOak.Carrier_Id);
                defaultCarrierIds.Add(chkSouthernOakAdjustEffectiveDate.Name, refSouthernOak.Carrier_Id);
            }

            // Stillwater keys nine combo boxes, from client-advised through ATV, to this id.
            using (var refStillwater = new Site_Stillwater_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboStillwaterClientAdvised.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterDiscount.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterAgentControlAuto.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterRoofCondition.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterWaterSource.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterUnusualConstruction.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterFarm.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterForest.Name, refStillwater.Carrier_Id);
                defaultCarrierIds.Add(cboStillwaterATV.Name, refStillwater.Carrier_Id);
            }

            // txtTexasFairPlanProducerCode maps to field "TexasFairPlanProducer" above. Here it
            // and the dwelling condition combo box get the Texas Fair Plan id.
            using (var refTexasFairPlan = new Site_TexasFairPlan_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtTexasFairPlanProducerCode.Name, refTexasFairPlan.Carrier_Id);
                defaultCarrierIds.Add(cboTexasFairPlanDwellingCondition.Name, refTexasFairPlan.Carrier_Id);
            }

            // Site_TowerHill_Home takes one more leading null than most Site_ classes and a
            // trailing false. Its ten controls mix combo boxes and check boxes, including the
            // surplus lines and no-exclude-wind check boxes.
            using (var refTowerHill = new Site_TowerHill_Home(null, null, null, null, false, null, BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(cboTowerHillNumberOfOccupants.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(cboTowerHillNumberOfPropertiesOwned.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(cboTowerHillFlood.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(cboTowerHillPackage.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(chkTowerHillSurplusLines.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(chkTowerHillNoExcludeWind.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(chkTowerHillHFPackageOnly.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(cboTowerHillWaterBackupDeductible.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(cboTowerHillFloodPlus.Name, refTowerHill.Carrier_Id);
                defaultCarrierIds.Add(chkTowerHillUseSite.Name, refTowerHill.Carrier_Id);
            }

            // Travelers keys twelve controls. chkTravelersHFRunPackageOnly maps to field
            // "TravelersHFPackageOnly", and txtTravelersAgentCode to "TravelersAutoAgentCode", so
            // these keys and field names differ by more than the prefix.
            using (var refTravelers = new Site_Travelers_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboTravelersPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(cboTravelersSCPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersHFRunPackageOnly.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersAdditionalCoverage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersPremierAdditionalCoverage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersDecreasingDeductible.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersWaterPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersRoofSidingPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersSecurityPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(chkTravelersEnhancedPackage.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(cboTravelersWoodStoveInstalledBy.Name, refTravelers.Carrier_Id);
                defaultCarrierIds.Add(txtTravelersAgentCode.Name, refTravelers.Carrier_Id);
            }

            // Trident keys four controls. The smart-home water and HVAC combo boxes are added in
            // the reverse of their initializer order.
            using (var refTrident = new Site_Trident_Home(null, null, null, false, null, BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(cboTridentPackage.Name, refTrident.Carrier_Id);
                defaultCarrierIds.Add(cboTridentSmartHomeWaterDiscount.Name, refTrident.Carrier_Id);
                defaultCarrierIds.Add(cboTridentHVACMaintContract.Name, refTrident.Carrier_Id);
                defaultCarrierIds.Add(chkTridentUAT.Name, refTrident.Carrier_Id);
            }

            // The TWIA agency location text box maps to the bare field name "AgencyLocation". This
            // Guid is what ties it to TWIA.
            using (var refTWIA = new Site_TWIA_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtTwiaAgencyLocation.Name, refTWIA.Carrier_Id);
            }

            // TypTap keys its agent text box and email check box to this id.
            using (var refTypTap = new Site_TypTap_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtTypTapAgent.Name, refTypTap.Carrier_Id);
                defaultCarrierIds.Add(chkTypTapEmail.Name, refTypTap.Carrier_Id);
            }

            // Universal North America keys three combo boxes, advantage endorsement, dog liability
            // amount and peril type, to this id.
            using (var refUniversalNA = new Site_UniversalNorthAmerica_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboUniversalNAAdvantageEndorsement.Name, refUniversalNA.Carrier_Id);
                defaultCarrierIds.Add(cboUniversalNADogLiabilityAmount.Name, refUniversalNA.Carrier_Id);
                defaultCarrierIds.Add(cboUniversalNAPerilType.Name, refUniversalNA.Carrier_Id);
            }

            // The Universal PC id comes from Site_UniversalPC2_Home. txtUPCHydrantDistance uses a
            // UPC prefix but maps to field "UPCHydrantDistance" and gets this carrier's Guid like
            // the other two controls.
            using (var refUniversalPC = new Site_UniversalPC2_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtUPCHydrantDistance.Name, refUniversalPC.Carrier_Id);
                defaultCarrierIds.Add(cboUniversalPCRunRCE.Name, refUniversalPC.Carrier_Id);
                defaultCarrierIds.Add(chkUniversalPCUseWebSite.Name, refUniversalPC.Carrier_Id);
            }

            // Wellington is the last block. Once its instance is disposed, defaultCarrierIds is
            // complete and the method returns with both tables rebuilt.
            using (var refWellington = new Site_Wellington_Home(null, null, null, false, null, BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboWellingtonProduct.Name, refWellington.Carrier_Id);
                defaultCarrierIds.Add(cboWellingtonCoverageType.Name, refWellington.Carrier_Id);
                defaultCarrierIds.Add(cboWellingtonAutoPolicy.Name, refWellington.Carrier_Id);
            }
        }

    }
}
