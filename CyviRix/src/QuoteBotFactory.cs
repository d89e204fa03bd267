// Stand-in: which bot (if any) is queued beside a web-service carrier stands nowhere in this tree.
namespace CyviRix
{
    /// <summary>
    /// The bot queued beside a web-service carrier when the lead is sent to the bots.
    /// </summary>
    internal static class QuoteBotFactory
    {
        /// <summary>
        /// The name of the companion bot of siteName, or null when it has none. No companion bots
        /// are known here, so none is queued.
        /// </summary>
        internal static string GetBot(string siteName, bool isWebSite)
        {
            return null;
        }
    }
}
