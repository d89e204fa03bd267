/*
 * Carries one string driver identifier and has no behavior of its own.
 */
namespace CyviRix
{
    class Driver_Options
    {
        public string AMSDriverId { get; set; }
    }

}
