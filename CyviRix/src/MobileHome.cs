namespace CyviRix
{
    /// <summary>
    /// Mobile home details of a lead's property.
    /// </summary>
    public class MobileHome
    {
        public int Id { get; set; }
        public int Lead_Id { get; set; }
        public int PropertyId { get; set; }
        public string Manufacturer { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public bool ANSI { get; set; }
        public bool TieDownCompliant { get; set; }
        public string Location { get; set; }
        public string ParkSubdivision { get; set; }
    }
}
