/*
 * Clicks anchor elements found by id, name or title through XPath in the page held by _driver.
 * Each method returns "" when it clicked or found nothing, "NoPage" when the exception message
 * says the browser or session is gone, and "Failed" for any other exception. Matching uses XPath
 * contains() unless NoRegEx asks for equality. Only the first match, or the match at the given
 * index, is clicked.
 */
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using System;
using System.Linq;
using AngleSharp.Text;

namespace CyviRix.Automation
{
    public partial class AutomateChrome
    {
        #region LINK TEXT ITEMS (Interface) 

        /// <summary>
        /// contains() is case-sensitive, so "save" does not match id "btnSave" but "Save" does. The
        /// match is highlighted before it is clicked.
        /// </summary>
        public string LinkByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with an ID of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS 
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@id=\"{identifier}\"]" : $"//a[contains(@id, \"{identifier}\")]";

                // FindElements yields an empty collection rather than an exception when no anchor
                // matches, so a miss falls through to the log and "" below.
                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXPath));
                if (ListOfRadioLink.Count > 0)
                {
                    HighlightElement(ListOfRadioLink[0]);
                    ClickElement(ListOfRadioLink[0]);
                    return "";
                }
                Logging.writeLog("LINK with an ID of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Three phrases are tested on the lower-cased message and two on the original, so
                // those last two must keep their exact case.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Index is zero-based. With two matches, Index 1 clicks the second and Index 2 logs not
        /// found and returns "". A negative Index passes the test, then throws in the indexer and
        /// ends as "Failed".
        /// </summary>
        public string LinkByIdAndIndexClick(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with an ID of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS 
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@id=\"{identifier}\"]" : $"//a[contains(@id, \"{identifier}\")]";

                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXPath));
                if (ListOfRadioLink.Count > Index)
                {
                    HighlightElement(ListOfRadioLink[Index]);
                    ClickElement(ListOfRadioLink[Index]);
                    return "";
                }
                Logging.writeLog("LINK with an ID of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Unlike the id versions, this clicks without calling HighlightElement first.
        /// </summary>
        public string LinkByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a NAME of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@name=\"{identifier}\"]" : $"//a[contains(@name, \"{identifier}\")]";

                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXPath));
                if (ListOfRadioLink.Count > 0)
                {
                    ClickElement(ListOfRadioLink[0]);
                    return "";
                }
                Logging.writeLog("Link with a NAME of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Title counterpart of LinkByNameClick. It also clicks without highlighting and has no
        /// retry on a blocked click.
        /// </summary>
        public string LinkByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TITLE of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@title=\"{identifier}\"]" : $"//a[contains(@title, \"{identifier}\")]";

                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXPath));
                if (ListOfRadioLink.Count > 0)
                {
                    ClickElement(ListOfRadioLink[0]);
                    return "";
                }
                Logging.writeLog("Link with a TITLE of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        #endregion LINK TEXT ITEMS (Interface)
    }
}
