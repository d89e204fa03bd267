/*
 * Finds radio buttons, images and links on the current page through the shared _driver, using
 * XPath queries built from one attribute value, and then clicks them, reads their checked state or
 * reports whether they exist or are shown. Each query is either an exact attribute equality or a
 * contains() substring test, chosen by a flag string in args. The click methods use substring
 * matching unless args holds "NoRegEx", while most existence and visibility methods use exact
 * matching unless args holds "UseRegEx". Click methods log to LogFileName and return "" after a
 * click or a miss, "NoPage" when the exception message points to a lost browser session or driver
 * connection, and "Failed" for any other exception. Boolean methods catch every exception and
 * answer false.
 */
using OpenQA.Selenium;
using System;
using System.Linq;

namespace CyviRix.Automation
{
    public partial class AutomateEdge:IAutomateBrowser, IAutomateSelenium
    {
        public string RadioButtonByValueClick(string identifier, params string[] args)
        {
            try
            {
                // The attempt is logged before the query runs, so it appears in the log even when
                // the search itself throws.
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a VALUE of " + identifier, LogFileName);
                string queryString;
                // LINQ Contains compares whole args entries, so "noregex" or "NoRegEx=true" leaves
                // substring matching on.
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//input[@value=\"" + identifier + "\"][@type='radio']";
                }
                else
                {
                    queryString = "//input[contains(@value, \"" + identifier + "\")][@type='radio']";
                }
                // FindElements returns an empty collection rather than throwing when nothing
                // matches, so a miss is handled by the Count test and not by the catch block.
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    // Only the first match in document order is used, and HighlightElement runs
                    // before the click; any further matches are ignored.
                    HighlightElement(elements[0]);
                    ClickElement(elements[0], args);
                    return "";
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with a VALUE of " + identifier + " not found", LogFileName);
                    // A miss returns the same empty string as a successful click, so the caller
                    // can tell the two apart only through the log line above.
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three phrases are compared against a lowercased message and the last
                // two against the message as written, so those two must match in case exactly. Any
                // of them maps to "NoPage", which lets the caller tell a lost browser or driver
                // connection apart from an ordinary element error that yields "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first radio input matched on name through identifier and on value through
        /// identifier2. The flag only switches the name test between equality and contains(); the
        /// value test is always exact equality. args is not passed on to ClickElement here.
        /// </summary>
        public string RadioButtonByNameAndValueClick(string identifier, string identifier2, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    // identifier is placed inside double quotes and identifier2 inside single
                    // quotes, so neither may contain the quote character that encloses it.
                    queryString = "//input[@name=\"" + identifier + "\" and @value='" + identifier2 + "'][@type='radio']";
                }
                else
                {
                    queryString = "//input[contains(@name, \"" + identifier + "\") and @value='" + identifier2 + "'][@type='radio']";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with an NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }


        /// <summary>
        /// Reports whether the first radio input matched by name and exact value is currently
        /// selected, using the same query rules as RadioButtonByNameAndValueClick. It returns false
        /// in three cases the caller cannot separate: no match, a match that is not selected, and
        /// any exception, which is logged first.
        /// </summary>
        public bool RadioButtonByNameAndValueChecked(string identifier, string identifier2, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//input[@name=\"" + identifier + "\" and @value='" + identifier2 + "'][@type='radio']";
                }
                else
                {
                    queryString = "//input[contains(@name, \"" + identifier + "\") and @value='" + identifier2 + "'][@type='radio']";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    // The element is highlighted but not clicked, and Selected reads its current
                    // checked state.
                    HighlightElement(elements[0]);
                    return elements[0].Selected;
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with an NAME of " + identifier + " not found", LogFileName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            // Reached only after the catch block has logged, since both branches of the try
            // return.
            return false;
        }

        /// <summary>
        /// Returns whether a radio input with the given id is displayed. Exact id equality is the
        /// default here, and "UseRegEx" in args switches to a contains() test, which is the reverse
        /// of the flag the click methods use. Nothing is logged.
        /// </summary>
        public bool RadioButtonByIdIsVisible(string identifier, params string[] args)
        {
            try { 
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@id=\"" + identifier + "\"][@type='radio']";
                }
                // FindElement, unlike FindElements, throws when nothing matches, so a missing
                // element reaches the catch and returns false, just as a hidden one does through
                // Displayed.
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same visibility check as RadioButtonByIdIsVisible but keyed on the name attribute. With
        /// several matches FindElement returns the first in document order, so only that element's
        /// display state counts.
        /// </summary>
        public bool RadioButtonByNameIsVisible(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@name, \"" + identifier + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@name=\"" + identifier + "\"][@type='radio']";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Answers true when at least one radio input has the id, whether or not it is displayed.
        /// Because the count test runs on FindElements, a miss returns false without passing
        /// through the catch.
        /// </summary>
        public bool RadioButtonByIdExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@id=\"" + identifier + "\"][@type='radio']";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                return elements.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Uses FindElement as a presence probe: the returned element is not used, and a miss shows
        /// up as the thrown exception that the catch turns into false. Display state is not
        /// checked.
        /// </summary>
        public bool RadioButtonByNameExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@name, \"" + identifier + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@name=\"" + identifier + "\"][@type='radio']";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                // Reached only when FindElement found a match; otherwise it would already have
                // thrown.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The flag switches the name and value tests together, unlike the click and checked
        /// methods where the value is always exact. For name "size" and value "L" with "UseRegEx",
        /// a radio named "shirtsize" with value "XL" counts as present.
        /// </summary>
        public bool RadioButtonByNameAndValueExists(string identifier, string value, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@name, \"" + identifier + "\")][contains(@value, \"" + value + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@name=\"" + identifier + "\"][@value=\"" + value + "\"][@type='radio']";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Presence probe on the value attribute alone, exact unless "UseRegEx" is given. Any radio
        /// on the page with that value satisfies it, whatever its name.
        /// </summary>
        public bool RadioButtonByValueExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//input[contains(@value, \"" + identifier + "\")][@type='radio']";
                }
                else
                {
                    queryString = "//input[@value=\"" + identifier + "\"][@type='radio']";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clicks the first img whose id matches and, when no img matches, falls back to the first
        /// input of type image with a matching id. The img search always runs first, so an img
        /// match wins even if an image input comes earlier on the page. Both searches use the same
        /// NoRegEx rule.
        /// </summary>
        public string ImageByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an ID of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@id=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@id, \"" + identifier + "\")]";
                }
                // First stage: only img elements are searched.
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    // The flag is checked again because queryString has to be rebuilt for the
                    // input element with the same matching mode as the img search.
                    if (args.Contains("NoRegEx"))
                    {
                        queryString = "//input[@type=\"image\"][@id=\"" + identifier + "\"]";
                    }
                    else
                    {
                        queryString = "//input[@type=\"image\"][contains(@id, \"" + identifier + "\")]";
                    }
                    elements = _driver.FindElements(By.XPath(queryString));
                    if (elements.Count > 0)
                    {
                        HighlightElement(elements[0]);
                        ClickElement(elements[0]);
                        return "";
                    }
                    else
                    {
                        // Logged only after both the img search and the image-input search come
                        // back empty.
                        Logging.writeLog("IMAGE with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Same two-stage search as ImageByIdClick, keyed on the name attribute: img elements
        /// first, then input elements of type image.
        /// </summary>
        public string ImageByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an NAME of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@name=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@name, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                    {
                        queryString = "//input[@type=\"image\"][@name=\"" + identifier + "\"]";
                    }
                    else
                    {
                        queryString = "//input[@type=\"image\"][contains(@name, \"" + identifier + "\")]";
                    }
                    elements = _driver.FindElements(By.XPath(queryString));
                    if (elements.Count > 0)
                    {
                        HighlightElement(elements[0]);
                        ClickElement(elements[0]);
                        return "";
                    }
                    else
                    {
                        Logging.writeLog("IMAGE with an NAME of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first img whose title matches, or failing that the first image input. The
        /// catch block adds a recovery step: when the click is reported as intercepted or not
        /// interactable, it clicks the image's parent element instead.
        /// </summary>
        public string ImageByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a TITLE of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@title=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@title, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                    {
                        queryString = "//input[@type=\"image\"][@title=\"" + identifier + "\"]";
                    }
                    else
                    {
                        queryString = "//input[@type=\"image\"][@type=\"image\"][contains(@title, \"" + identifier + "\")]";
                    }
                    elements = _driver.FindElements(By.XPath(queryString));
                    if (elements.Count > 0)
                    {
                        HighlightElement(elements[0]);
                        ClickElement(elements[0]);
                        return "";
                    }
                    
                    else
                    {
                        Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // This test runs before the session-loss test, and both phrases are compared
                // case-sensitively. The retry is tried only for these click failures; every other
                // exception goes straight to the classification below.
                if (ex.Message.Contains("element click intercepted: Element") || ex.Message.Contains("not interactable"))
                {
                    try
                    {
                        string queryString;
                        // The retry searches img elements only. When the failing click came from
                        // the image-input fallback, no img matched at first, so this search
                        // normally finds nothing and the method logs a miss and returns an empty
                        // string.
                        if (args.Contains("NoRegEx"))
                        {
                            queryString = "//img[@title=\"" + identifier + "\"]";
                        }
                        else
                        {
                            queryString = "//img[contains(@title, \"" + identifier + "\")]";
                        }
                        var elements = _driver.FindElements(By.XPath(queryString));
                        if (elements.Count > 0)
                        {
                            // The "./.." XPath steps from the image to its immediate parent
                            // element, which then gets the click with no highlight.
                            IWebElement elementParent = elements[0].FindElement(By.XPath("./.."));
                            ClickElement(elementParent);
                            // A successful parent click returns an empty string, so the caller
                            // sees success and the original exception is left only in the log.
                            return "";
                        }
                        else
                        {
                            Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                            return "";
                        }
                    }
                    catch (Exception ex1)
                    {
                        // If the retry also throws, its message is logged and control falls
                        // through to classify the original exception, not this one.
                        Logging.writeLog("ERROR " + ex1.Message, LogFileName);
                    }
                }
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the match at a zero-based position among img elements whose title matches; there
        /// is no fallback to image inputs. With three matches, index 2 clicks the third and index 3
        /// logs a miss and returns an empty string. A negative index passes the Count test, but the
        /// indexer then throws and the catch reports "Failed".
        /// </summary>
        public string ImageByTitleAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a TITLE of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@title=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@title, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                // The test is Count > index because index is zero-based: with 2 matches only 0 and
                // 1 pass.
                if (elements.Count > index)
                {
                    HighlightElement(elements[index]);
                    ClickElement(elements[index]);
                    return "";
                }
                
                else
                {
                    Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.Contains("element click intercepted: Element") || ex.Message.Contains("not interactable"))
                {
                    try
                    {
                        string queryString;
                        if (args.Contains("NoRegEx"))
                        {
                            queryString = "//img[@title=\"" + identifier + "\"]";
                        }
                        else
                        {
                            queryString = "//img[contains(@title, \"" + identifier + "\")]";
                        }
                        var elements = _driver.FindElements(By.XPath(queryString));
                        // The retry runs the query again and uses the same index on the fresh
                        // result, then clicks that image's parent element.
                        if (elements.Count > index)
                        {
                            IWebElement elementParent = elements[index].FindElement(By.XPath("./.."));
                            ClickElement(elementParent);
                            return "";
                        }
                        else
                        {
                            Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                            return "";
                        }
                    }
                    catch (Exception ex1)
                    {
                        Logging.writeLog("ERROR " + ex1.Message, LogFileName);
                    }
                }
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first img whose alt text matches identifier. Unlike the id, name and title
        /// variants, it has no image-input fallback and no parent-click retry.
        /// </summary>
        public string ImageByAltClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an ALT of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@alt=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@alt, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("IMAGE with an ALT of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first img whose src attribute matches. With the default substring matching a
        /// fragment such as a file name is enough, and the first img in document order whose src
        /// contains it is clicked.
        /// </summary>
        public string ImageBySrcClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a SRC of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@src=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@src, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("IMAGE with a SRC of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        /// <summary>
        /// Returns the Displayed state of the first matching img, not presence alone. A present but
        /// hidden image therefore yields false, and so does no match at all, through the exception
        /// FindElement throws.
        /// </summary>
        public bool ImageBySrcExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//img[contains(@src, \"" + identifier + "\")]";
                }
                else
                {
                    queryString = "//img[@src=\"" + identifier + "\"]";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Index variant of ImageBySrcClick. IndexNumber is zero-based among the img elements whose
        /// src matches, and when the match count is not above it the method logs a miss and returns
        /// an empty string.
        /// </summary>
        public string ImageBySrcAndByIndexClick(string identifier, int IndexNumber, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a SRC of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@src=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@src, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > IndexNumber)
                {
                    HighlightElement(elements[IndexNumber]);
                    ClickElement(elements[IndexNumber]);
                    return "";
                }
                else
                {
                    Logging.writeLog("IMAGE with a SRC of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        /// <summary>
        /// Like ImageBySrcExists, this answers with visibility: true only when the first img with a
        /// matching alt is displayed.
        /// </summary>
        public bool ImageByAltExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//img[contains(@alt, \"" + identifier + "\")]";
                }
                else
                {
                    queryString = "//img[@alt=\"" + identifier + "\"]";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks img elements first and then input elements of type image, the same two stages as
        /// ImageByIdClick, but with exact matching by default and "UseRegEx" to switch to
        /// contains(). It tests presence only, not display state.
        /// </summary>
        public bool ImageByIdExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//img[contains(@id, \"" + identifier + "\")]";
                }
                else
                {
                    queryString = "//img[@id=\"" + identifier + "\"]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                    {
                        queryString = "//input[@type=\"image\"][contains(@id, \"" + identifier + "\")]";
                    }
                    else
                    {
                        queryString = "//input[@type=\"image\"][@id=\"" + identifier + "\"]";
                    }
                    elements = _driver.FindElements(By.XPath(queryString));
                    // At this point the answer rests only on the image-input search, since the img
                    // search already came back empty.
                    return elements.Count > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Follows the click methods' flag convention: contains() by default, exact only with
        /// "NoRegEx". Exact matching compares the whole class attribute, so an img with class "logo
        /// large" is found for "logo" only when substring matching is used.
        /// </summary>
        public bool ImageByClassExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//img[@class=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//img[contains(@class, \"" + identifier + "\")]";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Presence probe on the img name attribute. Image inputs are not searched here, unlike in
        /// ImageByIdExists.
        /// </summary>
        public bool ImageByNameExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//img[contains(@name, \"" + identifier + "\")]";
                }
                else
                {
                    queryString = "//img[@name=\"" + identifier + "\"]";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Presence probe on the img title, exact unless "UseRegEx" is given. A match that is
        /// hidden still returns true.
        /// </summary>
        public bool ImageByTitleExists(string identifier, params string[] args)
        {
            try
            {
                string queryString;
                if (args.Contains("UseRegEx"))
                {
                    queryString = "//img[contains(@title, \"" + identifier + "\")]";
                }
                else
                {
                    queryString = "//img[@title=\"" + identifier + "\"]";
                }
                IWebElement element = _driver.FindElement(By.XPath(queryString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clicks the first anchor element whose id matches, highlighting it first, and returns the
        /// same three-valued status as the other click methods.
        /// </summary>
        public string LinkByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with an ID of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//a[@id=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//a[contains(@id, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("LINK with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        /// <summary>
        /// Zero-based index variant of LinkByIdClick. With substring matching several anchors can
        /// share the fragment, and Index picks among them in document order; an Index at or beyond
        /// the match count logs a miss and returns an empty string.
        /// </summary>
        public string LinkByIdAndIndexClick(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with an ID of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//a[@id=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//a[contains(@id, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > Index)
                {
                    HighlightElement(elements[Index]);
                    ClickElement(elements[Index]);
                    return "";
                }
                else
                {
                    Logging.writeLog("LINK with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first anchor whose name matches, without calling HighlightElement first,
        /// unlike the id-based link methods.
        /// </summary>
        public string LinkByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a NAME of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//a[@name=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//a[contains(@name, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("Link with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        /// <summary>
        /// Title-based counterpart of LinkByNameClick. It also skips the highlight and clicks the
        /// first anchor whose title matches under the same NoRegEx rule.
        /// </summary>
        public string LinkByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TITLE of " + identifier, LogFileName);
                string queryString;
                if (args.Contains("NoRegEx"))
                {
                    queryString = "//a[@title=\"" + identifier + "\"]";
                }
                else
                {
                    queryString = "//a[contains(@title, \"" + identifier + "\")]";
                }
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > 0)
                {
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("Link with a TITLE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }

    }
}
