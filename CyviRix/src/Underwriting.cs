namespace CyviRix
{
    /// <summary>
    /// Underwriting answers for the property of a lead.
    /// </summary>
    public class Underwriting
    {
        public int Id { get; set; }
        /// <summary>
        /// Lead_Id and PropertyId link these answers to a lead and its property. Nothing in this
        /// class checks that either exists.
        /// </summary>
        public int Lead_Id { get; set; }
        public int PropertyId { get; set; }
        public bool AbandonedVehicle { get; set; }
        public bool Bankruptcy { get; set; }
        public string BankruptcyYears { get; set; }
        public bool CircuitBreakerType { get; set; }
        public bool Conviction { get; set; }
        public bool CrippleWalls { get; set; }
        public bool CrippleWallsBraced { get; set; }
        /// <summary>
        /// BankruptcyYears, DaysVacant, ElectricAmps and RentalTerm are held as text. They carry no
        /// numeric range check and may be null or empty.
        /// </summary>
        public string DaysVacant { get; set; }
        public bool Deadbolts { get; set; }
        public string DogBreeds { get; set; }
        public bool DogWithBiteHistory { get; set; }
        public bool DomesticEmployee { get; set; }
        public string ElectricAmps { get; set; }
        public bool ExistingDamage { get; set; }
        /// <summary>
        /// Each description is paired with its flag, but the two are set independently. Nothing
        /// here keeps them in step.
        /// </summary>
        public string ExoticAnimalDesc { get; set; }
        public bool ExoticAnimals { get; set; }
        public string FarmAnimalDesc { get; set; }
        public bool FarmAnimals { get; set; }
        public bool FireExtinguisher { get; set; }
        public bool FireViolations { get; set; }
        public bool ForSale { get; set; }
        public bool Foreclosure { get; set; }
        public bool FoundationNotSecured { get; set; }
        public bool GarageConverted { get; set; }
        public bool InsuranceCanceled { get; set; }
        public bool MoreThan5Acres { get; set; }
        public bool NearIndustrial { get; set; }
        public bool NotVisible { get; set; }
        public bool OilStorage { get; set; }
        public bool OnCliff { get; set; }
        public bool OverEarthquake { get; set; }
        public bool OverWater { get; set; }
        public bool PropertyConverted { get; set; }
        public string RentalTerm { get; set; }
        public bool Rented { get; set; }
        public bool RoommatesBoarders { get; set; }
        public bool SinkholeActivity { get; set; }
        public bool SkateboardRamp { get; set; }
        public bool Trampoline { get; set; }
        public bool Unoccupied8Weeks { get; set; }
        public bool ViciousDog { get; set; }
        public bool WaterHeaterNotSecured { get; set; }
    }
}
