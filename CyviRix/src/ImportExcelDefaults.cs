/*
 * Holds one set of default values, one property per field, with no logic of its own. Every value
 * is a string except the personal-property replacement cost flag, which is a bool.
 */
namespace CyviRix
{
    class ImportExcelDefaults
    {
        /// <summary>
        /// No format is enforced, so a date of birth or a month count is kept exactly as assigned,
        /// and any property left unset stays null.
        /// </summary>
        public string DateOfBirth { get; set; }
        public string AssumedCreditScore { get; set; }
        public string PhoneNumber { get; set; }
        public string NewPurchase { get; set; }
        public string UsageType { get; set; }
        public string MonthsOccupied { get; set; }
        public string Foundation { get; set; }
        public string RoofShape { get; set; }
        public string RoofMaterial { get; set; }
        public string PoolType { get; set; }
        public string CoverageB { get; set; }
        public string CoverageC { get; set; }
        public string CoverageD { get; set; }
        public string CoverageE { get; set; }
        public string CoverageF { get; set; }
        public string HurricaneDeductible { get; set; }
        public string AllOtherPerils { get; set; }
        public string CurrentlyInsured { get; set; }
        public string Lapses { get; set; }
        public string PreviousClaims { get; set; }
        public string DistanceToStation { get; set; }
        public string DistanceToHydrant { get; set; }
        public string SecuredCommunity { get; set; }
        /// <summary>
        /// This is the only non-string property, so when left unset it reads as false rather than
        /// null.
        /// </summary>
        public bool PersPropReplCost { get; set; }
    }
}
