/*
 * One service entry on an Agency. Agency's capability flags match on Name, so the text must be
 * exact.
 */
using System;

namespace CyviRix
{
    public class AgencyService
    {
        public int Id { get; set; }

        public Guid Service_Id { get; set; } // Guid in Database, Not In Use
        public string Name { get; set; }
        public string Alias { get; set; }
        public decimal Cost { get; set; }
        public int Quantity { get; set; }
        public DateTime Added { get; set; }

    }
}
