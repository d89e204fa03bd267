namespace CyviRix
{
    /// <summary>
    /// The client's prior address and when they last lived there.
    /// </summary>
    public class PreviousAddress
    {
        public int Id { get; set; }
        public int Lead_Id { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public string LastMonth { get; set; }
        public string LastYear { get; set; }
    }
}
