namespace CyviRix
{
    /// <summary>
    /// Used to hold instances of a driver violation
    /// </summary>
    public class DriverViolation
    {
        /// <summary>
        /// The unique identifier of the driver violation
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The driver associated with the violation
        /// </summary>
        public int Driver_Id { get; set; }

        /// <summary>
        /// The name of the violation
        /// </summary>
        public string Violation { get; set; }

        /// <summary>
        /// The date the violation occured
        /// </summary>
        public string ViolationDate { get; set; }

        /// <summary>
        /// Value of the claim
        /// </summary>
        public string ClaimAmount { get; set; }

        /// <summary>
        /// details of the claim
        /// </summary>
        public string CompDetail { get; set; }

        /// <summary>
        /// Claim amount of the BI
        /// </summary>
        public string ClaimAmountBI { get; set; }

        /// <summary>
        /// the claim amount of the PD
        /// </summary>
        public string ClaimAmountPD { get; set; }

        /// <summary>
        /// flags this violation as deleted
        /// </summary>
        public bool Deleted { get; set; } = false;
    }
}
