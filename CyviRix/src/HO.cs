using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyviRix
{
    /// <summary>
    /// Property record of a lead. Fields that have no column of their own are packed into the
    /// Options JSON string for storage (see HO_Options).
    /// </summary>
    public class HO
    {
        /// <summary>
        /// Id identifies this record, and Lead_Id links it to its lead.
        /// </summary>
        public int Id { get; set; }
        public int Lead_Id { get; set; }
        public bool AccreditedBuilder { get; set; }
        public string AccreditedBuilderName { get; set; }
        public string AdditionalLawOrdinance { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string AllOtherPerilsDeductible { get; set; }
        public string AllRisksCustomerId { get; set; }
        public string AllRisksRiskId { get; set; }
        public string AmericanStrategicPolicyId { get; set; }
        public string AMSInsQuoteId { get; set; }
        public string AMSInsured2Id { get; set; }
        public string AMSInsuredId { get; set; }
        public string AnyLapses { get; set; }
        public bool ASIProgressiveAutoDiscount { get; set; }
        public string BasementPercentFinished { get; set; }
        public string BCEG { get; set; }
        public string BillTo { get; set; }
        public string BuildingCode { get; set; }
        public string BuildingCodeDiscount { get; set; }
        public string BurglarAlarm { get; set; }
        public string BusinessOnPremises { get; set; }
        public string Carpet { get; set; }
        public string CentralHeatAndAir { get; set; }
        public string City { get; set; }
        public string Claims { get; set; }
        public string ClaimsInfo { get; set; }
        public string ComputerCoverage { get; set; }
        public string Construction { get; set; }
        public string ConstructionType { get; set; }
        public string County { get; set; }
        public bool CovAFromClient { get; set; }
        public string CoverageA { get; set; }
        public string CoverageB { get; set; }
        public string CoverageBPercent { get; set; }
        public string CoverageC { get; set; }
        public string CoverageCPercent { get; set; }
        public string CoverageD { get; set; }
        public string CoverageDPercent { get; set; }
        public string CoverageE { get; set; }
        public string CoverageF { get; set; }
        public string CurrentAnnualPremium { get; set; }
        public string CurrentCarrier { get; set; }
        public string CurrentlyInsured { get; set; }
        public string CurrentPolicyNumber { get; set; }
        public bool DogLiability { get; set; }
        public string EarthquakeDeductible { get; set; }
        public string EdisonPolicyId { get; set; }
        public string ElectricalType { get; set; }
        public bool EPolicy { get; set; }
        public bool EquipmentBreakdown { get; set; }
        public string Families { get; set; }
        public string FireAlarm { get; set; }
        public string FireHydrant { get; set; }
        public string Fireplaces { get; set; }
        public string FireStation { get; set; }
        public bool FloodEndorsement { get; set; }
        public bool FloodPolicy { get; set; }
        public string FloodZone { get; set; }
        public string Floor { get; set; }
        public string FlPenWSPolicyId { get; set; }
        public string FormType { get; set; }
        public string FoundationShape { get; set; }
        public string FoundationType { get; set; }
        public string FrameConstruction { get; set; }
        public string FullBathCount { get; set; }
        public string FullBathType { get; set; }
        public string FungusMold { get; set; }
        /// <summary>
        /// This starts as an empty list on every new record, so it is not null unless a caller
        /// assigns null. Garages are not packed into Options.
        /// </summary>
        public List<Garages> GarageList { get; set; } = new List<Garages>();
        public string GatedCommunity { get; set; }
        public string HalfBathCount { get; set; }
        public string HalfBathType { get; set; }
        public string Hardwood { get; set; }
        public bool HaveWindMitForm { get; set; }
        public bool HotTub { get; set; }
        public string HurricaneDeductible { get; set; }
        public string IBHS { get; set; }
        public bool IdentityTheft { get; set; }
        public string ImpactResistantRoof { get; set; }
        public bool IncreaseReplacementCostOnDwelling { get; set; }
        public bool Jacuzzi { get; set; }
        public string Kitchen1Count { get; set; }
        public string Kitchen1Type { get; set; }
        public string Laminate { get; set; }
        public string LoggerheadQuoteId { get; set; }
        public string LossAssessment { get; set; }
        public string LuxuryItems { get; set; }
        public string Marble { get; set; }
        public string MasonryConstruction { get; set; }
        public bool MediationArbitration { get; set; }
        public string MilesToCoast { get; set; }
        public string MonarchPolicyId { get; set; }
        public string MonthsOwnerOccupied { get; set; }
        public string Mortgage { get; set; }
        public string NamedStormDeductible { get; set; }
        public string NewPurchase { get; set; }
        public string Notes { get; set; }
        public string OpeningProtection { get; set; }
        public bool OpeningProtectionA3 { get; set; }
        public bool OpenWaterExposure { get; set; }
        public bool OptionalPersonalPropertyReplacementCost { get; set; }
        /// <summary>
        /// This is the JSON text written by FillValuesIntoOptions. The fields it carries also exist
        /// as properties here, and the property values are what the rest of the code reads.
        /// </summary>
        public string Options { get; set; }
        public string OvationPolicyId { get; set; }
        public bool PersonalInjuryCoverage { get; set; }
        public string PlumbingType { get; set; }
        /// <summary>
        /// Dates are kept as strings, so no format is enforced here.
        /// </summary>
        public string PolicyEffectiveDate { get; set; }
        public string Pool { get; set; }
        public bool PoolDivingboardSlide { get; set; }
        public bool PoolFence { get; set; }
        public bool PoolScreenedEnclosure { get; set; }
        public string PorchDeckPatio { get; set; }
        public bool PorchRoofDifferent { get; set; }
        public string PrimaryHeatSource { get; set; }
        public string PriorLiabilityLimits { get; set; }
        public string PropertyCurrentPolicyExpDate { get; set; }
        public bool ProtectedSubdivision { get; set; }
        public string ProtectionClass { get; set; }
        public string PurchaseDate { get; set; }
        public string PurchasePrice { get; set; }
        public string QualityGrade { get; set; }
        public bool RCE { get; set; }
        public string RCEStyle { get; set; }
        public bool RefrigeratedContents { get; set; }
        public string RoofCovering { get; set; }
        public string RoofDeckAttachment { get; set; }
        public string RoofHipPercent { get; set; }
        public string RoofLossSettlement { get; set; }
        public string RoofMaterial { get; set; }
        public bool RoofPortionFlat { get; set; }
        public string RoofShape { get; set; }
        public string RoofWallConnection { get; set; }
        public string SafecoPolicyId { get; set; }
        public string SageSurePolicyId { get; set; }
        public string ScreenedCoverage { get; set; }
        public string ScreenedEnclosureSquareFeet { get; set; }
        public string SecondaryWaterResistance { get; set; }
        public bool ServiceLine { get; set; }
        public bool SinkholeCoverage { get; set; }
        public string SiteAccess { get; set; }
        public string SlideQuoteNumber { get; set; }
        public string SlideRequestID { get; set; }
        public bool Smokers { get; set; }
        public string Sprinklers { get; set; }
        public string SquareFeet { get; set; }
        public string State { get; set; }
        public string Stories { get; set; }
        public string Stoves { get; set; }
        public string StructureType { get; set; }
        public string Subdivision { get; set; }
        public string Terrain { get; set; }
        public string Terrazzo { get; set; }
        public string Territory { get; set; }
        public bool TheftVandalism { get; set; }
        public string Tile { get; set; }
        public string TowerHillPolicyId { get; set; }
        /// <summary>
        /// This holds no value until assigned, and it is not packed into Options.
        /// </summary>
        public Underwriting underwriting { get; set; }
        public bool UnderConstruction { get; set; }
        public bool UnderRenovation { get; set; }
        public string UnitsInBuilding { get; set; }
        public string UnitsInFirewall { get; set; }
        public string UpdateElectricalYear { get; set; }
        public string UpdateHeatingYear { get; set; }
        public string UpdatePlumbingYear { get; set; }
        public string UpdateRoofType { get; set; }
        public string UpdateRoofYear { get; set; }
        public string UsageType { get; set; }
        public string Vinyl { get; set; }
        public string WallHeight { get; set; }
        public bool WaterBackup { get; set; }
        public string WaterBackupAmount { get; set; }
        public bool WaterDamageExclusion { get; set; }
        public bool WaterDamageFoundation { get; set; }
        public string WaterHeaterLocation { get; set; }
        public string WaterHeaterYear { get; set; }
        public string WindHailDeductible { get; set; }
        public string WindMitigationInspectionDate { get; set; }
        public string WindMitInspectionCompany { get; set; }
        public string WindMitInspectorLicenseNumber { get; set; }
        public string WindMitInspectorName { get; set; }
        public string WindOnlyEligible { get; set; }
        public string WindSpeedDesign { get; set; }
        public bool WithinCityLimits { get; set; }
        public bool WoodBurningStove { get; set; }
        public bool WPI8 { get; set; }
        public string MirabexFloodDrpId { get; set; }
        public string MirabexFloodHiscoxPolicyCode { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays distinct from 0 through the Options round trip.
        /// </summary>
        public int? MirabexFloodHiscoxPolicyOccur { get; set; }
        public string MirabexFloodHiscoxPolicyState { get; set; }
        public string MirabexFloodQuoteNumber { get; set; }
        public string YearBuilt { get; set; }
        public string Zip { get; set; }

        /// <summary>
        /// Any non-blank text counts as having the deductible, including "Excluded". For example,
        /// HurricaneDeductible "Excluded" makes this true, while " " makes it false.
        /// </summary>
        public bool HasHurricaneDeductible => !string.IsNullOrWhiteSpace(HurricaneDeductible);
        public bool HasNamedStormDeductible => !string.IsNullOrWhiteSpace(NamedStormDeductible);
        public bool HasWindHailDeductible => !string.IsNullOrWhiteSpace(WindHailDeductible);

        /// <summary>
        /// Serializes the option fields into Options. Call this before saving, or changes to those
        /// fields are lost.
        /// </summary>
        public void FillValuesIntoOptions()
        {
            // This replaces Options wholesale with a fresh HO_Options. Only the fields named in
            // this initializer survive a save. A field added to HO_Options must be copied here and
            // read back in SetValuesFromOptions, or it is dropped on the next save or reload.
            Options = JsonConvert.SerializeObject(new HO_Options()
            {
                WindMitInspectorName = WindMitInspectorName,
                WindMitInspectorLicenseNumber = WindMitInspectorLicenseNumber,
                WaterHeaterYear = WaterHeaterYear,
                WaterHeaterLocation = WaterHeaterLocation,
                SiteAccess = SiteAccess,
                FloodPolicy = FloodPolicy,
                NamedStormDeductible = NamedStormDeductible,
                WindHailDeductible = WindHailDeductible,
                FlPenWSPolicyId = FlPenWSPolicyId,
                EdisonPolicyId = EdisonPolicyId,
                OvationPolicyId = OvationPolicyId,
                CovAFromClient = CovAFromClient,
                WaterBackupAmount = WaterBackupAmount,
                EarthquakeDeductible = EarthquakeDeductible,
                IBHS = IBHS,
                BuildingCodeDiscount = BuildingCodeDiscount,
                UnitsInBuilding = UnitsInBuilding,
                AMSInsuredId = AMSInsuredId,
                AMSInsured2Id = AMSInsured2Id,
                AMSInsQuoteId = AMSInsQuoteId,
                SafecoPolicyId = SafecoPolicyId,
                SageSurePolicyId = SageSurePolicyId,
                TowerHillPolicyId = TowerHillPolicyId,
                MonarchPolicyId = MonarchPolicyId,
                AllRisksCustomerId = AllRisksCustomerId,
                AllRisksRiskId = AllRisksRiskId,
                AmericanStrategicPolicyId = AmericanStrategicPolicyId,
                LoggerheadQuoteId = LoggerheadQuoteId,
                SlideQuoteNumber = SlideQuoteNumber,
                SlideRequestID = SlideRequestID,
                MirabexFloodQuoteNumber = MirabexFloodQuoteNumber,
                MirabexFloodDrpId = MirabexFloodDrpId,
                MirabexFloodHiscoxPolicyState = MirabexFloodHiscoxPolicyState,
                MirabexFloodHiscoxPolicyCode = MirabexFloodHiscoxPolicyCode,
                MirabexFloodHiscoxPolicyOccur = MirabexFloodHiscoxPolicyOccur,
                BillTo = BillTo,
                Mortgage = Mortgage,
                RoofHipPercent = RoofHipPercent,
                ImpactResistantRoof = ImpactResistantRoof,
                WPI8 = WPI8,
                EquipmentBreakdown = EquipmentBreakdown,
                LossAssessment = LossAssessment,
                ComputerCoverage = ComputerCoverage,
                WaterDamageFoundation = WaterDamageFoundation,
                ServiceLine = ServiceLine,
                RefrigeratedContents = RefrigeratedContents,
                FloodEndorsement = FloodEndorsement,
                ASIProgressiveAutoDiscount = ASIProgressiveAutoDiscount,
                TheftVandalism = TheftVandalism,
                PorchRoofDifferent = PorchRoofDifferent,
                RoofLossSettlement = RoofLossSettlement,
                MediationArbitration = MediationArbitration
            });
        }

        /// <summary>
        /// Reverses FillValuesIntoOptions. When Options is null or whitespace, every option field
        /// keeps its current value.
        /// </summary>
        public void SetValuesFromOptions()
        {
            // Only null or whitespace skips the reload. An empty JSON object "{}" still runs every
            // assignment below.
            if (!string.IsNullOrWhiteSpace(Options))
            {
                // Options is expected to hold a JSON object written by FillValuesIntoOptions.
                // Malformed text makes JsonConvert throw before any field below is assigned, so
                // the record is then left unchanged.
                HO_Options ho = JsonConvert.DeserializeObject<HO_Options>(Options);
                // Each assignment overwrites the current value, even with null or false. A key
                // missing from the stored JSON therefore resets the field to whatever a new
                // HO_Options holds, instead of keeping the old value.
                WindMitInspectorName = ho.WindMitInspectorName;
                WindMitInspectorLicenseNumber = ho.WindMitInspectorLicenseNumber;
                WaterHeaterYear = ho.WaterHeaterYear;
                WaterHeaterLocation = ho.WaterHeaterLocation;
                SiteAccess = ho.SiteAccess;
                FloodPolicy = ho.FloodPolicy;
                NamedStormDeductible = ho.NamedStormDeductible;
                WindHailDeductible = ho.WindHailDeductible;
                FlPenWSPolicyId = ho.FlPenWSPolicyId;
                EdisonPolicyId = ho.EdisonPolicyId;
                OvationPolicyId = ho.OvationPolicyId;
                CovAFromClient = ho.CovAFromClient;
                WaterBackupAmount = ho.WaterBackupAmount;
                EarthquakeDeductible = ho.EarthquakeDeductible;
                IBHS = ho.IBHS;
                BuildingCodeDiscount = ho.BuildingCodeDiscount;
                UnitsInBuilding = ho.UnitsInBuilding;
                AMSInsuredId = ho.AMSInsuredId;
                AMSInsured2Id = ho.AMSInsured2Id;
                AMSInsQuoteId = ho.AMSInsQuoteId;
                SafecoPolicyId = ho.SafecoPolicyId;
                SageSurePolicyId = ho.SageSurePolicyId;
                TowerHillPolicyId = ho.TowerHillPolicyId;
                MonarchPolicyId = ho.MonarchPolicyId;
                AllRisksCustomerId = ho.AllRisksCustomerId;
                AllRisksRiskId = ho.AllRisksRiskId;
                AmericanStrategicPolicyId = ho.AmericanStrategicPolicyId;
                LoggerheadQuoteId = ho.LoggerheadQuoteId;
                SlideQuoteNumber = ho.SlideQuoteNumber;
                SlideRequestID = ho.SlideRequestID;
                MirabexFloodQuoteNumber = ho.MirabexFloodQuoteNumber;
                MirabexFloodDrpId = ho.MirabexFloodDrpId;
                MirabexFloodHiscoxPolicyState = ho.MirabexFloodHiscoxPolicyState;
                MirabexFloodHiscoxPolicyCode = ho.MirabexFloodHiscoxPolicyCode;
                MirabexFloodHiscoxPolicyOccur = ho.MirabexFloodHiscoxPolicyOccur;
                BillTo = ho.BillTo;
                Mortgage = ho.Mortgage;
                RoofHipPercent = ho.RoofHipPercent;
                ImpactResistantRoof = ho.ImpactResistantRoof;
                WPI8 = ho.WPI8;
                EquipmentBreakdown = ho.EquipmentBreakdown;
                LossAssessment = ho.LossAssessment;
                ComputerCoverage = ho.ComputerCoverage;
                WaterDamageFoundation = ho.WaterDamageFoundation;
                ServiceLine = ho.ServiceLine;
                RefrigeratedContents = ho.RefrigeratedContents;
                FloodEndorsement = ho.FloodEndorsement;
                ASIProgressiveAutoDiscount = ho.ASIProgressiveAutoDiscount;
                TheftVandalism = ho.TheftVandalism;
                PorchRoofDifferent = ho.PorchRoofDifferent;
                RoofLossSettlement = ho.RoofLossSettlement;
                MediationArbitration = ho.MediationArbitration;
            }
        }

        /// <summary>
        /// Coverage B percent to rate with. A blank or "Custom" percent is worked out from the
        /// entered Coverage B against the given Coverage A.
        /// </summary>
        public string GetValidatedCoverageBPct(string coverageA)
        {
            // The "Custom" check is ordinal and case-sensitive, so "custom" is returned below as a
            // stored percent. The coverageA argument is passed on, not this record's CoverageA
            // property.
            if (string.IsNullOrWhiteSpace(CoverageBPercent) || CoverageBPercent == "Custom")
                return CF.GetCoverageBPercent(coverageA, CoverageB);
            // A chosen percent is returned as stored, including "0% - Excluded".
            return CoverageBPercent;
        }

        /// <summary>
        /// Same rule as GetValidatedCoverageBPct, applied to Coverage C.
        /// </summary>
        public string GetValidatedCoverageCPct(string coverageA)
        {
            // Blank or "Custom" hands the entered CoverageC amount to CF together with the given
            // Coverage A.
            if (string.IsNullOrWhiteSpace(CoverageCPercent) || CoverageCPercent == "Custom")
                return CF.GetCoverageCPercent(coverageA, CoverageC);
            return CoverageCPercent;
        }

        /// <summary>
        /// Same rule as GetValidatedCoverageBPct, applied to Coverage D.
        /// </summary>
        public string GetValidatedCoverageDPct(string coverageA)
        {
            if (string.IsNullOrWhiteSpace(CoverageDPercent) || CoverageDPercent == "Custom")
                return CF.GetCoverageDPercent(coverageA, CoverageD);
            return CoverageDPercent;
        }

        /// <summary>
        /// Coverage B amount to rate with. A blank or "Custom" percent keeps the entered amount;
        /// otherwise the amount follows the percent of the given Coverage A.
        /// </summary>
        public string GetValidatedCoverageBFromPercent(string coverageA)
        {
            // With no usable percent the entered amount is returned as stored, which may itself be
            // null or blank.
            if (string.IsNullOrWhiteSpace(CoverageBPercent) || CoverageBPercent == "Custom")
                return CoverageB;
            // When a percent is chosen it wins over CoverageB. An amount typed earlier is ignored
            // here, not merged.
            return CF.GetCoverageBFromPercent(coverageA, CoverageBPercent);
        }

        /// <summary>
        /// Same rule as GetValidatedCoverageBFromPercent, applied to Coverage C.
        /// </summary>
        public string GetValidatedCoverageCFromPercent(string coverageA)
        {
            // Blank or "Custom" keeps the entered CoverageC amount as stored.
            if (string.IsNullOrWhiteSpace(CoverageCPercent) || CoverageCPercent == "Custom")
                return CoverageC;
            return CF.GetCoverageCByPercent(coverageA, CoverageCPercent);
        }

        /// <summary>
        /// These labels must match the case labels in GetFormTypeAbbreviation character for
        /// character. Editing one here without the other breaks both directions of the mapping.
        /// "DP-3 Dwelling Fire/Renters" has no colon on either side.
        /// </summary>
        public static List<string> GetFormTypeOptions()
        {
            return new List<string>
            {
                "",
                "HO-3: Home Owners Policy",
                "HO-4: Renters Policy. (Renting property and just insuring contents.)",
                "HO-5: Comprehensive Home Owners Policy",
                "HO-6: Condo Owners Policy",
                "HO-8: Actual Cash Value",
                "DP-1: Dwelling Fire (Basic)",
                "DP-3 Dwelling Fire/Renters",
                "MHO: Mobile Home Owners Policy",
                "MDP: Mobile Home Dwelling Fire/Renters"
            };
        }

        /// <summary>
        /// Short code of a form type label, e.g. "HO-3: Home Owners Policy" gives "HO3". Anything
        /// else (a code already, "Auto", "Flood", null) is returned as given.
        /// </summary>
        public static string GetFormTypeAbbreviation(string formType)
        {
            // A string switch is ordinal and case-sensitive. A null formType reaches default and
            // comes back as null.
            switch (formType)
            {
                case "HO-3: Home Owners Policy": return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO4";
                case "HO-5: Comprehensive Home Owners Policy": return "HO5";
                case "HO-6: Condo Owners Policy": return "HO6";
                case "HO-8: Actual Cash Value": return "HO8";
                case "DP-1: Dwelling Fire (Basic)": return "DP1";
                case "DP-3 Dwelling Fire/Renters": return "DP3";
                case "MHO: Mobile Home Owners Policy": return "MHO";
                case "MDP: Mobile Home Dwelling Fire/Renters": return "MDP";
                default: return formType;
            }
        }

        /// <summary>
        /// Reverse of GetFormTypeAbbreviation. Anything that is not a known code is returned as
        /// given.
        /// </summary>
        public static string GetFormTypeFromAbbreviation(string abbreviation)
        {
            // The blank entry is skipped, so it never counts as a match. A null or unknown
            // abbreviation finds nothing and falls through unchanged.
            foreach (string formType in GetFormTypeOptions())
                if (formType != "" && GetFormTypeAbbreviation(formType) == abbreviation)
                    return formType;
            // Returning the input lets callers pass either a code or a full label and get back a
            // label, or the text they gave.
            return abbreviation;
        }

        public static List<string> GetAllOtherPerilsDeductibleOptions(string state)
        {
            // Flat amounts come first, then percents. Callers that sort or parse must handle both
            // "$1,000" and "1%" shapes.
            return new List<string> { "", "$100", "$250", "$500", "$1,000", "$2,500", "$5,000", "1%", "2%", "5%" };
        }

        /// <summary>
        /// Exterior wall choices for a construction type; any other type gets every choice.
        /// </summary>
        public static List<string> GetConstructionOptions(string constructionType)
        {
            // The lists are built on every call, so each caller gets its own copy and may change
            // it freely.
            var frame = new List<string> { "Frame", "Frame - Stucco", "Aluminum Siding", "Vinyl Siding", "Wood Siding", "Hardiplank Siding", "Masonry Veneer", "Brick Veneer", "Stone Veneer", "Logs", "Asbestos" };
            var masonry = new List<string> { "Concrete Block", "Concrete Block - Stucco", "Solid Brick", "Solid Stone", "Superior" };
            var mixed = new List<string> { "Masonry 50% - Frame 50%", "Masonry 67% - Frame 33%", "Masonry 75% - Frame 25%" };
            // The blank choice always comes first, ahead of any type's walls.
            var options = new List<string> { "" };
            switch (constructionType)
            {
                // The match is case-sensitive. A null or unrecognised type goes to default.
                case "Frame":
                    options.AddRange(frame);
                    break;
                case "Masonry":
                    options.AddRange(masonry);
                    break;
                case "Mixed Masonry-Frame":
                    options.AddRange(mixed);
                    break;
                // The combined list puts masonry first, then frame, then mixed, which is not the
                // order of GetConstructionTypeOptions.
                default:
                    options.AddRange(masonry);
                    options.AddRange(frame);
                    options.AddRange(mixed);
                    break;
            }
            return options;
        }

        /// <summary>
        /// "Custom" goes last when requested. Choosing it makes GetValidatedCoverageBPct derive the
        /// percent and GetValidatedCoverageBFromPercent keep the entered amount.
        /// </summary>
        public static List<string> GetCoverageBPercentOptions(bool includeCustom)
        {
            var options = new List<string> { "", "0% - Excluded", "1%", "2%", "5%", "10%", "15%", "20%" };
            // Without includeCustom the list has only fixed percents, so a stored "Custom" value
            // will not appear among the choices.
            if (includeCustom) options.Add("Custom");
            return options;
        }

        public static List<string> GetCoverageCPercentOptions(bool includeCustom)
        {
            var options = new List<string> { "", "0% - Excluded" };
            // Steps of 5 from 20 to 75 inclusive give 12 entries, "20%" through "75%". With the
            // blank and "0% - Excluded" that makes 14 entries, or 15 with "Custom".
            for (int i = 20; i <= 75; i += 5) options.Add(i + "%");
            if (includeCustom) options.Add("Custom");
            return options;
        }

        public static List<string> GetCoverageDPercentOptions(bool includeCustom)
        {
            // The steps are not even: 15% is absent while 20% and 25% are present.
            var options = new List<string> { "", "0% - Excluded", "5%", "10%", "20%", "25%", "30%" };
            if (includeCustom) options.Add("Custom");
            return options;
        }

        /// <summary>
        /// "N/A" is added last when requested, after "Yes" and "No".
        /// </summary>
        public static List<string> GetCurrentlyInsuredOptions(bool includeNotApplicable)
        {
            var options = new List<string> { "", "Yes", "No" };
            if (includeNotApplicable) options.Add("N/A");
            return options;
        }

        /// <summary>
        /// With includeNone, "0" is offered for a property without a garage.
        /// </summary>
        public static List<string> GetGarageCapacityOptions(bool includeNone)
        {
            // "0" sits between the blank and "1" when requested, so index positions shift by one
            // between the two modes.
            var options = new List<string> { "" };
            if (includeNone) options.Add("0");
            options.AddRange(new[] { "1", "1.5", "2", "2.5", "3", "3.5", "4", "4.5", "5" });
            return options;
        }

        public static List<string> GetGarageTypeOptions(bool includeNone)
        {
            var options = new List<string> { "" };
            // "None" goes right after the blank when requested, matching the "0" choice in
            // GetGarageCapacityOptions.
            if (includeNone) options.Add("None");
            options.AddRange(new[] { "Attached", "Detached", "Detached w/ Living Area Above", "Built in", "Carport", "Carport - 1 Wall", "Carport - 1 Wall-Storage 4x6", "Carport - 1 Wall-Storage 4x12", "Carport - 1 Wall-Storage 4x16", "Carport - 1 Wall-Storage 4x20", "Carport - 2 Wall", "Carport - 2 Wall-Storage 4x6" });
            return options;
        }

        /// <summary>
        /// An HO-4 has no Coverage A, so it is offered no percent deductibles.
        /// </summary>
        public static List<string> GetHurricaneDeductibleOptions(string formType)
        {
            var options = new List<string> { "", "Excluded", "$500", "$1,000", "$2,500", "$5,000" };
            // This compares against the code "HO4", not the label. Passing "HO-4: Renters Policy.
            // (Renting property and just insuring contents.)" still adds the five percent choices.
            // Convert the label with GetFormTypeAbbreviation first.
            if (formType != "HO4") options.AddRange(new[] { "1%", "2%", "3%", "5%", "10%" });
            return options;
        }

        /// <summary>
        /// With forBuilding (condo and apartment), the stories of the whole building are offered.
        /// </summary>
        public static List<string> GetStoriesOptions(bool forBuilding)
        {
            var options = new List<string> { "" };
            // Building stories are the whole numbers 1 to 14 as strings. The single-dwelling list
            // also allows half stories and split levels.
            if (forBuilding)
                for (int i = 1; i <= 14; i++) options.Add(i.ToString());
            else
                options.AddRange(new[] { "1", "1.5", "2", "2.5", "3", "4", "Bi-Level", "Tri-Level" });
            return options;
        }

        /// <summary>
        /// formType is a code from GetFormTypeAbbreviation, or "ALL" for every structure.
        /// </summary>
        public static List<string> GetStructureTypeOptions(string formType)
        {
            // A full label such as "HO-6: Condo Owners Policy" is not matched and receives the
            // default list. "ALL" also takes the default.
            switch (formType)
            {
                case "HO6":
                    return new List<string> { "", "Condo", "Apartment", "Townhouse (End Unit)", "Townhouse (Center Unit)", "Rowhouse(End Unit)", "Rowhouse(Center Unit)" };
                case "MHO":
                case "MDP":
                    return new List<string> { "", "Mobile Home" };
                default:
                    // The default list also contains "Condo", "Apartment" and "Mobile Home", so it
                    // covers every structure the narrower lists offer.
                    return new List<string> { "", "Single Family", "Townhouse (End Unit)", "Townhouse (Center Unit)", "Rowhouse(End Unit)", "Rowhouse(Center Unit)", "Duplex", "Triplex", "Quadplex", "Apartment", "Condo", "Mobile Home" };
            }
        }

        /// <summary>
        /// formType is a code from GetFormTypeAbbreviation, or "ALL". Only the dwelling fire forms
        /// (and "ALL") offer Vacant.
        /// </summary>
        public static List<string> GetUsageTypeOptions(string formType)
        {
            var options = new List<string> { "", "Primary", "Secondary", "Seasonal", "Rental" };
            // The comparison is case-sensitive, and only exact codes or "ALL" add "Vacant". A
            // label such as "DP-1: Dwelling Fire (Basic)" does not.
            if (formType == "ALL" || formType == "DP1" || formType == "DP3" || formType == "MDP") options.Add("Vacant");
            return options;
        }

        public static List<string> GetBCEGOptions()
        {
            // Codes are two-character strings, so a stored "1" does not match "01".
            return new List<string> { "", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "98", "99" };
        }

        public static List<string> GetBathroomCountOptions()
        {
            return new List<string> { "", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        }

        public static List<string> GetBathroomSecondaryOptions()
        {
            return new List<string> { "", "Half Basic", "Half Builders Grade", "Half Semi Custom", "Half Custom", "Half Designer", "Three-Quarter Basic", "Three-Quarter Builders Grade", "Three-Quarter Semi Custom", "Three-Quarter Custom", "Three-Quarter Designer" };
        }

        public static List<string> GetBathroomTypeOptions()
        {
            return new List<string> { "", "Full Basic", "Full Builders Grade", "Full Semi Custom", "Full Custom", "Full Designer" };
        }

        public static List<string> GetBillToOptions()
        {
            return new List<string> { "", "Mortgage Billed", "Insured Full Pay", "Insured Pay Plan" };
        }

        public static List<string> GetBurglarAlarmOptions()
        {
            return new List<string> { "", "None", "Local Burglar Alarm", "Rep to Central Station" };
        }

        public static List<string> GetBusinessPremiseOptions()
        {
            return new List<string> { "", "No", "Business", "Daycare" };
        }

        public static List<string> GetCentralHeatAndAirOptions()
        {
            return new List<string> { "", "Yes", "No" };
        }

        public static List<string> GetClaimsOptions()
        {
            return new List<string> { "", "No", "Yes" };
        }

        public static List<string> GetConstructionTypeOptions()
        {
            return new List<string> { "", "Frame", "Masonry", "Mixed Masonry-Frame" };
        }

        public static List<string> GetCoverageEOptions()
        {
            return new List<string> { "", "$100,000", "$200,000", "$300,000", "$400,000", "$500,000", "$1,000,000" };
        }

        public static List<string> GetCoverageFOptions()
        {
            return new List<string> { "", "$0", "$1,000", "$2,000", "$2,500", "$3,000", "$4,000", "$5,000", "$10,000" };
        }

        public static List<string> GetCoverageLOptions()
        {
            return new List<string> { "", "$0", "$100,000", "$200,000", "$300,000", "$400,000", "$500,000", "$1,000,000" };
        }

        public static List<string> GetEarthQuakeDeductibleOptions()
        {
            return new List<string> { "", "No Coverage", "5%", "10%", "15%", "20%", "25%" };
        }

        public static List<string> GetElectricalType()
        {
            return new List<string> { "", "Circuit Breakers", "Fuses", "Knob and Tube" };
        }

        public static List<string> GetFamilyOptions()
        {
            return new List<string> { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        }

        public static List<string> GetFireAlarmOptions()
        {
            return new List<string> { "", "None", "Smoke Alarm", "Local Fire Alarm", "Rep to Central Station" };
        }

        public static List<string> GetFireHydrantDistanceOptions()
        {
            return new List<string> { "", "Within 1000 Feet", "More than 1000 Feet" };
        }

        public static List<string> GetFirePlaceOptions()
        {
            return new List<string> { "", "None", "1", "2", "3" };
        }

        public static List<string> GetFireStationDistanceOptions()
        {
            return new List<string> { "", "Within 5 Miles", "More than 5 Miles" };
        }

        public static List<string> GetFloodZoneOptions()
        {
            // Zone codes are free strings. "A10" follows "A9" in list order, not in sort order.
            return new List<string> { "", "A", "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "A10", "A11", "A12", "A13", "A14", "A15", "A16", "A17", "A18", "A19", "A20", "A21", "A22", "A23", "A24", "A25", "A26", "A27", "A28", "A29", "A30", "A99", "AE", "AH", "AO", "B", "C", "D", "V", "V1", "V2", "V3", "V4", "V5", "V6", "V7", "V8", "V9", "V10", "V11", "V12", "V13", "V14", "V15", "V16", "V17", "V18", "V19", "V20", "V21", "V22", "V23", "V24", "V25", "V26", "V27", "V28", "V29", "V30", "VE", "X" };
        }

        public static List<string> GetFoundationFinishedOptions()
        {
            return new List<string> { "", "0%", "25%", "50%", "75%", "100%" };
        }

        public static List<string> GetFoundationOptions()
        {
            return new List<string> { "", "Slab", "Open Foundation", "Crawl Space (25%)", "Crawl Space (50%)", "Crawl Space (100%)", "Basement", "Piers (elevated)" };
        }

        public static List<string> GetFoundationShapeOptions()
        {
            return new List<string> { "", "4-5 Corners - Square/Rectangle", "6-7 Corners - L Shape", "8-10 Corners - T,U,Z Shape", "11-12 Corners - H or Custom Shape", "13+ Corners - Irregular/Complex" };
        }

        public static List<string> GetGatedCommunityOptions()
        {
            return new List<string> { "", "No", "Single Entry", "Passkey Gate", "24 hr Manned Gate", "24 hr Security" };
        }

        public static List<string> GetHipPercentOptions()
        {
            return new List<string> { "", "0%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%" };
        }

        public static List<string> GetKitchCountOptions()
        {
            return new List<string> { "", "1", "2", "3", "4" };
        }

        public static List<string> GetKitchTypeOptions()
        {
            return new List<string> { "", "Basic", "Builders Grade", "Semi Custom", "Custom", "Designer" };
        }

        public static List<string> GetLapseInCoverageOptions()
        {
            return new List<string> { "", "No", "Yes" };
        }

        public static List<string> GetLawAndOrdinanceOptions()
        {
            return new List<string> { "", "0%", "10%", "25%", "50%" };
        }

        public static List<string> GetLossAssessmentOptions()
        {
            return new List<string> { "", "$0", "$1,000", "$2,000", "$3,000", "$4,000", "$5,000", "$10,000", "$15,000", "$20,000", "$25,000" };
        }

        public static List<string> GetMoldAndFungiOptions()
        {
            return new List<string> { "", "$0", "$10,000", "$25,000", "$50,000" };
        }

        public static List<string> GetMonthsOwnerOccupiedOptions()
        {
            return new List<string> { "", "0 - 3 months", "4 - 8 months", "9 months or more" };
        }

        public static List<string> GetMortgageOptions()
        {
            return new List<string> { "", "Yes", "No" };
        }

        public static List<string> GetNamedStormDeductibleOptions()
        {
            // Unlike GetHurricaneDeductibleOptions, this list has no dollar amounts and does not
            // vary by form type.
            return new List<string> { "", "Excluded", "1%", "2%", "3%", "5%", "10%" };
        }

        public static List<string> GetNewPurchaseOptions()
        {
            return new List<string> { "", "Yes", "No" };
        }

        public static List<string> GetPlumbingType()
        {
            return new List<string> { "", "Copper", "PEX", "PVC", "Galvanized", "Polybutylene" };
        }

        public static List<string> GetPoolOptions()
        {
            return new List<string> { "", "None", "Inground - small < 300 sq. ft.", "Inground - 300 - 600 sq. ft.", "Inground - large > 600 sq. ft.", "Inground - small < 300 sq. ft. - Detached", "Inground - 300 - 600 sq. ft. - Detached", "Inground - large > 600 sq. ft. - Detached", "Above Ground", "Above Ground - Detached" };
        }

        public static List<string> GetPorchDeckPatioOptions()
        {
            return new List<string> { "", "Porch - Open", "Porch - Screened", "Porch - Enclosed - 25%", "Porch - Enclosed - 50%", "Porch - Enclosed - 75%", "Porch - Enclosed - 100%", "Deck - Wood", "Deck - Redwood", "Deck - Composite", "Patio - Open" };
        }

        public static List<string> GetPrimaryHeatSource()
        {
            return new List<string> { "", "Electric", "Gas", "Propane", "Oil tank located inside", "Oil tank located outside above ground", "Oil tank located outside underground", "None" };
        }

        public static List<string> GetPriorLiabilityOptions()
        {
            return new List<string> { "", "No Prior Liability Limit", "First Time Home Buyer", "$100,000", "$200,000", "$300,000", "$400,000", "$500,000" };
        }

        public static List<string> GetProtectionClassOptions()
        {
            return new List<string> { "", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
        }

        public static List<string> GetQualityGradeOptions()
        {
            return new List<string> { "", "Economy", "Standard", "Above Average", "Custom", "Premium" };
        }

        public static List<string> GetRentalTermOptions()
        {
            return new List<string> { "", "Daily", "Weekly", "Monthly", "Quarterly", "Semi-Annual", "Annual" };
        }

        public static List<string> GetRoofLossSettlementOptions()
        {
            return new List<string> { "", "Replacement Cost", "Actual Cash Value" };
        }

        public static List<string> GetRoofMaterialOptions()
        {
            return new List<string> { "", "Architectural Shingles", "Asphalt Shingle", "Composite Shingle", "Wood Shingle", "Barrel Tile", "Clay Tile", "Flat Tile", "Tile", "Tile-Concrete", "Metal", "Poured Concrete", "Superior Construction w/Poured Concrete", "Rolled Roofing", "Rubber", "Tar and Gravel", "Other" };
        }

        public static List<string> GetRoofShapeOptions()
        {
            // "N/A" is a separate choice from blank, so an unanswered field and a not-applicable
            // answer stay distinct.
            return new List<string> { "", "Hip", "Gable", "Flat", "N/A" };
        }

        public static List<string> GetRoofUpdateType()
        {
            return new List<string> { "", "Full", "Partial" };
        }

        public static List<string> GetScreenedEnclosureCoverageOptions()
        {
            return new List<string> { "", "$0", "$5,000", "$10,000", "$15,000", "$20,000", "$25,000", "$30,000", "$40,000", "$50,000" };
        }

        public static List<string> GetSiteAccessOptions()
        {
            return new List<string> { "", "Normal Access", "Island - Bridge Access", "Island - Boat Access", "Rural / Remote" };
        }

        public static List<string> GetSprinklerOptions()
        {
            return new List<string> { "", "None", "Partial", "Full" };
        }

        public static List<string> GetUnitsInFirewallOptions()
        {
            // The last entry "9+" is not a number, so parsing this field as an integer fails for
            // it.
            return new List<string> { "", "1", "2", "3", "4", "5", "6", "7", "8", "9+" };
        }

        public static List<string> GetWallHeightOptions()
        {
            return new List<string> { "", "8", "9", "10", "11", "12" };
        }

        public static List<string> GetWaterBackupOptions()
        {
            return new List<string> { "", "$2,000", "$5,000", "$10,000", "$15,000", "$20,000", "$25,000", "$30,000", "$50,000" };
        }

        public static List<string> GetWaterHeaterLocation()
        {
            return new List<string> { "", "Interior (First Floor)", "Interior (Above First Floor)", "Basement", "Attic", "Garage", "Exterior" };
        }

        public static List<string> GetWindHailDeductibleOptions()
        {
            // Dollar amounts and percents are mixed in one list, and HasWindHailDeductible treats
            // any of them, "Excluded" included, as present.
            return new List<string> { "", "Excluded", "$500", "$1,000", "$2,000", "$2,500", "$5,000", "1%", "2%", "3%", "5%", "10%" };
        }

        public static List<string> GetWoodStoveOptions()
        {
            return new List<string> { "", "0", "1", "2", "3" };
        }
    }
}
