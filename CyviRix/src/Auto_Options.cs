/*
 * Holds optional per-vehicle values: a UMPDLimit string, five boolean flags and an AMSAutoId
 * string.
 */
namespace CyviRix
{
    public class Auto_Options
    {
        public string UMPDLimit { get; set; }
        public bool RideShare { get; set; }
        public bool Telematics { get; set; }
        public bool OEMPartsEndorsement { get; set; }
        public bool OriginalOwner { get; set; }
        public bool ExistingDamage { get; set; }
        public string AMSAutoId { get; set; }
    }
}
