/*
 * Holds one RCE value for a property and site, with its date kept as text.
 */
namespace CyviRix
{
    public class PropertyRCE
    {
     
        public PropertyRCE() { }

        public int Id { get; set; }
        public int Property_Id { get; set; }
        public string SiteName { get; set; }
        public double RCE { get; set; }
        public string RCEDate { get; set; }
       


    }
}
