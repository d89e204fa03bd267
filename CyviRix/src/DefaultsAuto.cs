/*
 * Holds one set of default auto coverage answers, all as plain strings with an integer Id, with no
 * validation or conversion of the values.
 */
namespace CyviRix
{
    class DefaultsAuto
    {
        public int Id { get; set; }

        public string BodilyInjury { get; set; }
        public string UninsuredMotorist { get; set; }
        public string PropertyDamage { get; set; }
        public string MedicalPayments { get; set; }
        public string PIPDeductible { get; set; }
        public string WageLoss { get; set; }
        public string AAAMember { get; set; }
        public string PriorLiabilityLimits { get; set; }
        public string EducationLevel { get; set; }
    }
}
