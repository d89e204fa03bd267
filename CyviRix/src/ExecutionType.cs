/*
 * Four execution modes, numbered 0 to 3 in declaration order.
 */
namespace CyviRix
{
    public enum ExecutionType
    {
        ManualEntry,
        Execute,
        HandsFree,
        Bot
    }
}
