
/*
 * Holds a flat set of mutable per-record options as auto-properties with no logic of its own;
 * values are stored exactly as assigned, and any reader must handle unset defaults itself.
 */
namespace CyviRix {
    /// <summary>
    /// A new instance starts with every string property null, every bool false and the one nullable
    /// int null, so an unassigned bool cannot be told apart from one set to false.
    /// </summary>
    public class HO_Options {
        public string WindMitInspectorName { get; set; }
        public string WindMitInspectorLicenseNumber { get; set; }
        /// <summary>
        /// Years, counts and percentages here are kept as strings, so nothing is parsed or
        /// range-checked; "2015" and "abc" are both accepted, and any numeric use must convert and
        /// handle failure.
        /// </summary>
        public string WaterHeaterYear { get; set; }
        public string WaterHeaterLocation { get; set; }
        public string SiteAccess {get;set;}
        public bool FloodPolicy {get;set;}
        public string NamedStormDeductible {get;set;}
        public string WindHailDeductible { get; set; }
        public string FlPenWSPolicyId { get; set; }
        public string EdisonPolicyId { get; set; }
        public string OvationPolicyId { get; set; }
        public bool CovAFromClient { get; set; }
        public string WaterBackupAmount {get;set;}
        public string EarthquakeDeductible {get;set;}
        public string IBHS {get;set;}
        public string BuildingCodeDiscount {get;set;}
        public string UnitsInBuilding {get;set;}
        /// <summary>
        /// These id properties are independent strings; none is required and none is checked
        /// against another.
        /// </summary>
        public string AMSInsuredId { get; set; }
        public string AMSInsured2Id { get; set; }
        public string AMSInsQuoteId { get; set; }
        public string SafecoPolicyId { get; set; }
        public string SageSurePolicyId { get; set; }
        public string TowerHillPolicyId { get; set; }
        public string MonarchPolicyId { get; set; }
        public string AllRisksCustomerId { get; set; }
        public string AllRisksRiskId { get; set; }
        public string AmericanStrategicPolicyId { get; set; }
        public string LoggerheadQuoteId { get; set; }
        public string SlideQuoteNumber { get; set; }
        public string SlideRequestID { get; set; }
        public string MirabexFloodQuoteNumber { get; set; }
        public string MirabexFloodDrpId { get; set; }
        public string MirabexFloodHiscoxPolicyState { get; set; }
        public string MirabexFloodHiscoxPolicyCode { get; set; }
        /// <summary>
        /// Unlike the other numeric-looking values this one is int?, so null marks "not set" and
        /// stays distinct from 0.
        /// </summary>
        public int? MirabexFloodHiscoxPolicyOccur { get; set; }
        public string BillTo {get;set;}
        public string Mortgage {get;set;}
        public string RoofHipPercent {get;set;}
        public string ImpactResistantRoof {get;set;}
        public bool WPI8 {get;set;}
        public bool EquipmentBreakdown {get;set;}
        public string LossAssessment {get;set;}
        public string ComputerCoverage { get; set; }
        public bool WaterDamageFoundation {get;set;}
        public bool ServiceLine {get;set;}
        public bool RefrigeratedContents {get;set;}
        public bool FloodEndorsement { get; set; }
        public bool ASIProgressiveAutoDiscount { get; set; }
        public bool TheftVandalism { get; set; }
        public bool PorchRoofDifferent { get; set; }
        public string RoofLossSettlement { get; set; }
        public bool MediationArbitration { get; set; }
    }
}
