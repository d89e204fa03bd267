/*
 * Lists the two browser kinds the automation code can choose between.
 */
namespace CyviRix.Automation
{
    public enum BrowserType
    {
        Chrome,
        Edge
    }
}
