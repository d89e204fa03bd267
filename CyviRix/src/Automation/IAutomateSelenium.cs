/*
 * Declares lookups that return Selenium IWebElement objects directly: by tag name, by XPath singly
 * or as a read-only collection, or by XPath with an index. maxWait and index default to 0.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OpenQA.Selenium;

namespace CyviRix.Automation
{
    public interface IAutomateSelenium
    {
        #region Selenium Stuff

        IList<IWebElement> GetListOfElementsByTagName(string tag, params string[] args);

        IWebElement GetElementByxPath(string xPath, int maxWait = 0, params string[] args);

        ReadOnlyCollection<IWebElement> GetElementsByxPath(string xPath, int maxWait = 0, params string[] args);

        IWebElement GetElementByIndex(string xPath, int index = 0, int maxWait = 0, params string[] args);

        #endregion Selenium Stuff
    }
}
