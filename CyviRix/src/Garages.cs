/*
 * Holds one garage record with a type, a capacity and a square footage, all stored as strings. The
 * public constructors chain to a private one that sets Type. One of them takes a single size and
 * derives the other measure through a CF conversion. Another stores both measures exactly as
 * given.
 */
namespace CyviRix
{
    public class Garages
    {
        public Garages()
        {

        }
        private Garages( string type)
        {
            this.Type = type;          
        }
        public Garages(string type, string size, bool SizeInSquareFeet)
            : this(type )
        {
            // The flag tells which unit size is in. That value is stored as given, and the other
            // one is computed from it.
            if (SizeInSquareFeet)
            {
                this.SquareFeet = size;
                this.Capacity = CF.GarageSqFtToCapacity(size);
            }
            else
            {
                this.Capacity = size;
                this.SquareFeet = CF.GarageCapacityToSqFt(size);
            }
        }
        /// <summary>
        /// Both values are kept as passed, with no conversion or consistency check between them.
        /// </summary>
        public Garages(string type, string capacity, string squarefeet)
            : this(type)
        {
            this.SquareFeet = squarefeet;
            this.Capacity = capacity;
        }
        public int Id { get; set; }
        public int Lead_Id { get; set; }
        public int PropertyId { get; set; }
        public string Type { get; set; }
        public string Capacity { get; set; }
        public string SquareFeet { get; set; }
        public bool Deleted { get; set; }
    }
}
