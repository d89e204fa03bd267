/*
 * Pairs a Client with an HO object as one lead record; both start as null until they are assigned.
 */
namespace CyviRix
{
    public class Lead
    {
        public Client Client { get; set; }
        public HO HO { get; set; }
    }
}
