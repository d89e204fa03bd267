/*
 * Plain record for one named agency setting: its value, custom name, notes and options, and who
 * changed it. Its dates are kept as strings.
 */
namespace CyviRix
{
    public class AgencyGlobals
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CustomName { get; set; }
        public string Value { get; set; }
        public bool AlwaysUse { get; set; }
        public string ModifiedBy { get; set; }
        public string DateCreated { get; set; }
        public string DateModified { get; set; }
        public string Notes { get; set; }
        public string Options { get; set; }
    }
}
