/*
 * Carries the values AutoPolicy packs into its Options JSON, so these property names are the keys
 * used in those stored strings.
 */
namespace CyviRix
{
    public class AutoPolicy_Options
    {
        public string CurrentPolicyID { get; set; }
        public string SafecoPolicyId { get; set; }
        public string TheGeneralQuoteId { get; set; }
        public string NationwidePolicyId { get; set; }
        public string AAAQuoteId { get; set; }
        public string PIPMedicalDeductible { get; set; }
        public string PIPMedicalCoverage { get; set; }
        public string PIPCoverge { get; set; }
        public bool CombatTheft { get; set; }
        public bool SpousalLiability { get; set; }
        public bool OBEL { get; set; }
        public string PIPAddlCoverage { get; set; }
        public string GarageState { get; set; }
        public bool EFT { get; set; }
    }
}
