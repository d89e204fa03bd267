/*
 * Adds a Selenium element extension that reads the element's DOM textContent.
 */
using OpenQA.Selenium;

namespace CyviRix
{
    public static class IWebElementExtensions
    {
        /// <summary>
        /// A null element yields null instead of throwing.
        /// </summary>
        public static string GetText(this IWebElement element) => element?.GetAttribute("textContent");
    }
}
