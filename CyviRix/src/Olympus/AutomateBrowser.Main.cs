/*
 * Declares Code, an enum with members Coverage, Limit and Percent.
 */
namespace CyviRix.Olympus
{
    public enum Code
    {
        Coverage,
        Limit,
        Percent,
    }
}
