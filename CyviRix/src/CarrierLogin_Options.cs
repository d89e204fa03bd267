/*
 * Holds one boolean flag and two text settings for a carrier login.
 */
namespace CyviRix
{
    public class CarrierLogin_Options
    {
        public bool UseSouthWesternForAmericanModern { get; set; }
        public string ShortFormType { get; set; }
        public string IndividualLoginText { get; set; }
    }
}
