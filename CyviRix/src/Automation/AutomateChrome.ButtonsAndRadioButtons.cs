/*
 * Finds buttons and radio buttons in the page driven by the shared Selenium driver _driver, and
 * then clicks them, reports whether they exist or are visible, disabled or checked, or reads an
 * attribute. Most methods build an XPath from the caller's identifier and the option flags in
 * args, then query with FindElements. For buttons they usually try input elements of type button
 * or submit first and button elements second. Clicks go through the shared HighlightElement and
 * ClickElement helpers, or through the js executor when UseJavaScript is passed. Progress and
 * errors are written through Logging.writeLog to LogFileName. Click methods return an empty string
 * both on success and when nothing matched, "NoPage" when the exception message points to a lost
 * browser session or connection, and "Failed" for any other exception; the bool methods turn every
 * exception into false.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using WebDriverManager.DriverConfigs.Impl;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {

        // Start - Methods working with buttons based on TEXT provided

        public string ButtonByTextAndByIndexClick(string identifier, int index, params string[] args) // Clicks a button with text provided at index provided using Chrome
        {
            // Text matching defaults to substring: with identifier "Save", contains(text(),
            // "Save") also matches a button reading "Save draft", and passing "NoRegEx" switches
            // both queries to exact text()=. The index is zero-based in document order and is
            // applied only after a non-empty result. With two matches, an index of 2 throws inside
            // the try, and the method returns "Failed" rather than the not-found empty string.
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a TEXT of " + identifier, LogFileName);
                // Input elements of type button or submit are tried first, and the button-element
                // query below runs only when this one finds nothing, so an input match always wins
                // even if a button also matches.
                string xPath = args.Contains("NoRegEx") ? ("//input[text()=\"" + identifier + "\"][@type='button' or @type='submit']") : ("//input[contains(text(), \"" + identifier + "\")][@type='button' or @type='submit']");
                var CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[index]);
                    ClickElement(CollectionOfItems[index]);

                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    // This second query looks at button elements alone, with no type filter, and
                    // uses the same NoRegEx switch as the input query.
                    xPath = args.Contains("NoRegEx") ? ("//button[text()=\"" + identifier + "\"]") : ("//button[contains(text(), \"" + identifier + "\")]"); // Look for button
                    CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        HighlightElement(CollectionOfItems[index]);
                        // After a successful click on a button element, control leaves the try and
                        // reaches the final return, which also yields the empty success string.
                        ClickElement(CollectionOfItems[index]);
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                        // A caller cannot tell this not-found result from a successful click by
                        // the return value; only the log line differs.
                        return ""; //Return empty string since button was not found
                    }
                }
            }
            catch (Exception wow2)
            {
                // Every exception message is logged before it is classified.
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                // Errors meaning the browser or its driver connection is gone map to "NoPage". The
                // first three tests lower-case the message, while the last two compare against
                // text with fixed capitalisation and match only when the message has exactly that
                // case.
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
            return ""; // ended up using this.

        }

        /// <summary>
        /// Without "Fallback", only button elements are checked, by exact text unless "UseRegEx" is
        /// passed, and input elements are not considered. With "Fallback", the search widens to any
        /// element whose text contains the identifier, which is placed inside single quotes in the
        /// XPath. The flag tests are case-sensitive, so "fallback" takes the normal branch.
        /// </summary>
        public bool ButtonByTextExists(string identifier, params string[] args) // Check if button with text provided exists using Chrome
        {
            try
            {
                if (args.Contains("Fallback", StringComparison.Ordinal))
                {
                    // If this wide contains query finds nothing, the Fallback branch skips its
                    // inner checks and ends at the final return false.
                    if (_driver.FindElements(By.XPath("//*[contains(text(),'" + identifier + "')]")).Count > 0)
                    {
                        // The same query is run a second time to obtain the collection. Because it
                        // just returned matches, the count is normally non-zero, and the else
                        // branch logs and returns true; the inner exact-text check runs only if
                        // this second query comes back empty.
                        var CollectionOfItems = _driver.FindElements(By.XPath("//*[contains(text(),'" + identifier + "')]"));

                        if (CollectionOfItems.Count == 0)
                        {
                            // This is an exact text match on any element type, tried only when the
                            // second contains query came back empty.
                            if (_driver.FindElements(By.XPath("//*[text()='" + identifier + "']")).Count > 0)
                            {
                                Logging.writeLog("Button by TEXT: " + identifier + " was found using FALLBACK Argument", LogFileName);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            Logging.writeLog("Button by TEXT: " + identifier + " was found using FALLBACK Argument", LogFileName);
                            return true;
                        }
                    }
                }
                else
                {
                    // Here the default is exact text and "UseRegEx" opts into substring matching,
                    // the reverse of ButtonByTextAndByIndexClick, where substring is the default
                    // and "NoRegEx" opts out.
                    string xPath = args.Contains("UseRegEx") ? ("//button[contains(text(), \"" + identifier + "\")]") : ("//button[text()=\"" + identifier + "\"]");
                    ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Any driver exception, including a lost session, is reported as the button not
                // existing.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Tries input elements of type button or submit by their title attribute, then button
        /// elements. Matching is exact unless "UseRegEx" switches both queries to contains.
        /// </summary>
        public bool ButtonByTitleExists(string identifier, params string[] args) // Check if button with title provided exists using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@title, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@title=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return true;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@title, \"" + identifier + "\")]") : ("//button[@title=\"" + identifier + "\"]");
                    // FindElement, unlike FindElements, throws NoSuchElementException when nothing
                    // matches. Reaching the next line therefore means a button exists, and a miss
                    // is turned into false by the catch below.
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return true;
                }
            }
            catch (Exception)
            {
                // Found out that if this elements do not exists it crashes.
                return false;
            }
        }

        /// <summary>
        /// Always acts on the first match. The input query is exact unless "UseRegEx" is passed,
        /// while the button query below is substring unless "NoRegEx" is passed. Passing neither
        /// flag therefore gives exact matching on inputs and contains matching on buttons.
        /// </summary>
        public string ButtonByClassClick(string identifier, params string[] args) // Clicks a button with class provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a class of " + identifier, LogFileName);
                // An exact @class= test compares the whole attribute string, so an element with
                // class "btn primary" matches only the identifier "btn primary", while
                // contains(@class, "btn") would also match it.
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@class,\"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[0]);
                    ClickElement(CollectionOfItems[0]);

                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    xPath = args.Contains("NoRegEx") ? ("//button[@class=\"" + identifier + "\"]") : ("//button[contains(@class, \"" + identifier + "\")]");
                    CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        HighlightElement(CollectionOfItems[0]);
                        // As in the text-based click, success on the button branch falls through
                        // to the final empty-string return.
                        ClickElement(CollectionOfItems[0]);
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a CLASS of " + identifier + " not found", LogFileName);
                        return ""; //Return empty string since button was not found
                    }
                }
            }
            catch (Exception wow2)
            {
                // Same classification as the other click methods: a lost browser, session or
                // connection gives "NoPage", and anything else gives "Failed".
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
            return ""; // ended up using this.
        }

        /// <summary>
        /// Uses the same two-stage class search and flag handling as ButtonByClassClick, but clicks
        /// the match at the zero-based index. A non-empty result with an index past its end throws
        /// and comes back as "Failed", whereas an empty result is logged and comes back as the
        /// empty string.
        /// </summary>
        public string ButtonByClassAndByIndexClick(string identifier, int index, params string[] args) // Clicks a button with class provided at index provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a class of " + identifier, LogFileName);
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@class,\"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[index]);
                    ClickElement(CollectionOfItems[index]);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    xPath = args.Contains("NoRegEx") ? ("//button[@class=\"" + identifier + "\"]") : ("//button[contains(@class, \"" + identifier + "\")]");
                    CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        HighlightElement(CollectionOfItems[index]);
                        ClickElement(CollectionOfItems[index]);
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a CLASS of " + identifier + " not found", LogFileName);
                        return ""; //Return empty string since button was not found
                    }
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
            return ""; // ended up using this.
        }

        /// <summary>
        /// Counts every button element in the document, in document order, with no identifier
        /// filter and no input elements. With four buttons on the page, index 3 clicks the last
        /// one, and index 4 throws and returns "Failed".
        /// </summary>
        public string ButtonByIndexClick(int index, params string[] args) // Clicks a button with index provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with an index of " + index, LogFileName);
                string xPath = "//button";
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[index]);
                    ClickElement(CollectionOfItems[index]);
                }
                else
                {
                    Logging.writeLog("BUTTON with a index of " + index + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
            return ""; // ended up using this.
        }

        /// <summary>
        /// Same structure as ButtonByTitleExists but on the id attribute: input buttons are checked
        /// first with FindElements, then a single button element with FindElement, whose throw on
        /// no match becomes false.
        /// </summary>
        public bool ButtonByIdExists(string identifier, params string[] args) // Check if button with id provided exists using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return true;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@id, \"" + identifier + "\")]") : ("//button[@id=\"" + identifier + "\"]");
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports the Displayed state of the first matching input button, or else of the first
        /// matching button element. A missing element gives false through the catch, so false means
        /// either hidden or absent.
        /// </summary>
        public bool ButtonByIdVisible(string identifier, params string[] args) // Check if button with id provided is visible using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    // Only the first match is inspected. With substring id matching under
                    // "UseRegEx", a hidden first match gives false even if a later match is
                    // visible.
                    return CollectionOfItems[0].Displayed;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@id, \"" + identifier + "\")]") : ("//button[@id=\"" + identifier + "\"]");
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return element.Displayed;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Name-based existence check with the same input-then-button order and the same
        /// exact-unless-UseRegEx rule as the id and title checks.
        /// </summary>
        public bool ButtonByNameExists(string identifier, params string[] args) // Check if button with name provided exists using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return true;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@name, \"" + identifier + "\")]") : ("//button[@name=\"" + identifier + "\"]");
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks in four places in turn and returns true at the first hit: input buttons by value,
        /// button elements by value, any input by text, then button elements by text. If all four
        /// come back empty, control leaves the try and reaches the final return false.
        /// </summary>
        public bool ButtonByValueExists(string identifier, params string[] args) // Check if button with value provided exists using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return true;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@value, \"" + identifier + "\")]") : ("//button[@value=\"" + identifier + "\"]");
                    CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        // This third query drops the button or submit type filter, so any input
                        // element with matching text counts.
                        xPath = args.Contains("UseRegEx") ? ("//input[contains(text(), \"" + identifier + "\")]") : ("//input[text()=\"" + identifier + "\"]");
                        CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                        if (CollectionOfItems.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            xPath = args.Contains("UseRegEx") ? ("//button[contains(text(), \"" + identifier + "\")]") : ("//button[text()=\"" + identifier + "\"]");
                            CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                            if (CollectionOfItems.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike ButtonByClassClick, both queries here follow one rule: exact unless "UseRegEx" is
        /// passed. A missing button element makes FindElement throw, which the catch turns into
        /// false.
        /// </summary>
        public bool ButtonByClassExists(string identifier, params string[] args) // Check if button with class provided exists using Chrome
        {
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@class, \"" + identifier + "\")][@type='button' or @type='submit']") : ("//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return true;
                }
                else
                {
                    xPath = args.Contains("UseRegEx") ? ("//button[contains(@class, \"" + identifier + "\")]") : ("//button[@class=\"" + identifier + "\"]");
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return true;
                }
            }
            catch (Exception)
            {
                // Found out that if this elements do not exists it crashes.
                return false;
            }
        }

        /// <summary>
        /// Takes no flags and always matches the id exactly. Returns the negation of Enabled for
        /// the first input button, or for the button element found. When neither exists,
        /// FindElement throws, the empty catch swallows it, and the method returns false, the same
        /// answer as for an enabled button.
        /// </summary>
        public bool ButtonByIdDisabled(string identifier) // Check if button with id provided is disabled using Chrome
        {
            try
            {
                string xPath = "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return !CollectionOfItems[0].Enabled;
                }
                else
                {
                    xPath = "//button[@id=\"" + identifier + "\"]";
                    IWebElement element = _driver.FindElement(By.XPath(xPath));
                    return !element.Enabled;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Searches input buttons by their value attribute rather than by text, then button
        /// elements by text, with substring matching unless "NoRegEx" is passed. The result is the
        /// attribute value, null when the element is found but the attribute is missing or empty,
        /// the empty string when no element matched, or "NoPage" or "Failed" on an exception.
        /// </summary>
        public string ButtonByTextGetAttribute(string identifier, string attribute, params string[] args)
        {
            // Stays null unless a non-empty attribute value is read, so a found element whose
            // attribute is empty yields null, not the empty string.
            string returnAttribute = null;

            try
            {
                Logging.writeLog("Attempting to GET ATTIBUTE of BUTTON with a TEXT of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']"  : "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    // GetAttribute is called twice on the same element, once to test for null or
                    // empty and once to read the value that is returned.
                    HighlightElement(CollectionOfItems[0]);
                    // Will retrieve the attribute if found
                    if (!string.IsNullOrEmpty(CollectionOfItems[0].GetAttribute(attribute)))
                    {
                        returnAttribute = CollectionOfItems[0].GetAttribute(attribute);
                    }
                    return returnAttribute;
                }
                else
                {
                    xPath = args.Contains("NoRegEx") ? "//button[text()=\"" + identifier + "\"]" : "//button[contains(text(), \"" + identifier + "\")]";
                    CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                    if (CollectionOfItems.Count > 0)
                    {
                        HighlightElement(CollectionOfItems[0]);
                        // Will retrieve the attribute if found
                        if (!string.IsNullOrEmpty(CollectionOfItems[0].GetAttribute(attribute)))
                        {
                            returnAttribute = CollectionOfItems[0].GetAttribute(attribute);
                        }
                        return returnAttribute;
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                        return ""; //Return empty string since button was not found
                    }
                }
            }
            catch (Exception wow2)
            {
                // A caller cannot tell "NoPage" or "Failed" apart by type from an attribute value
                // holding the same text.
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }
        
        // Start - Methods working with radio buttons

        public string RadioButtonByIdClick(string identifier, params string[] args) // Clicks a radio button with id provided using Chrome
        {
            // Clicks the first radio input whose id contains the identifier, or equals it when
            // "NoRegEx" is passed. "UseJavaScript" replaces the ClickElement helper with a script
            // click on the element. Unless "NoBlur" is passed, the element is then focused and
            // blurred by script, which fires the page's focus and blur handlers after the click.
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with an ID of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? ("//input[@id=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@id, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[0]);

                    if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
                        ClickElement(CollectionOfItems[0]);
                    else
                        js.ExecuteScript("arguments[0].click();", CollectionOfItems[0]);

                    // The focus and blur step runs after either click path, and only when a radio
                    // was found.
                    if (!args.Contains("NoBlur", StringComparison.Ordinal))
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", CollectionOfItems[0]);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                // When another element intercepted the click, the lookup and click are repeated
                // once with fresh elements from a new FindElements call. If the retry succeeds it
                // returns the empty string. If the retry throws, that error is logged and the
                // original exception is still classified below by its own message.
                if (wow2.Message.Contains("element click intercepted: Element"))
                {
                    try
                    {
                        string xPath = args.Contains("NoRegEx") ? ("//input[@id=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@id, \"" + identifier + "\")][@type='radio']");
                        ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                        if (CollectionOfItems.Count > 0)
                        {
                            HighlightElement(CollectionOfItems[0]);

                            if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
                                ClickElement(CollectionOfItems[0]);
                            else
                                js.ExecuteScript("arguments[0].click();", CollectionOfItems[0]);

                            if (!args.Contains("NoBlur", StringComparison.Ordinal))
                                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", CollectionOfItems[0]);
                            return ""; //Return empty string since click completed successfully
                        }
                        else
                        {
                            Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                            return ""; //Return empty string since button was not found
                        }
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("ERROR " + e.Message, LogFileName);
                    }

                }
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }

        public bool RadioButtonByIdChecked(string identifier, params string[] args) // Check if radio button with id provided is checked using Chrome
        {
            // Logs the method name on entry, before any lookup.
            Logging.writeLog("RadioButtonByIDChecked", LogFileName);
            try
            {
                // The default is substring id matching and "NoRegEx" gives exact matching. The
                // spaces in "//input [@id =" are ignored by XPath, so this form behaves like the
                // compact one used elsewhere.
                string xPath = args.Contains("NoRegEx") ? ("//input [@id =\"" + identifier + "\"][@type='radio']") : ("//input[contains(@id, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    // Selected reports the checked state of the first match only. A missing radio
                    // and any exception both give false, the same answer as unchecked.
                    return CollectionOfItems[0].Selected;
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON not found with an ID of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Unlike RadioButtonByIdChecked, the default here is exact id matching, and "UseRegEx"
        /// opts into contains. Returns the negation of Enabled for the first match; when nothing
        /// matches or an exception occurs the result is false, which reads as enabled.
        /// </summary>
        public bool RadioButtonByIdIsDisabled(string identifier, params string[] args) // Check if radio button with id provided is disabled using Chrome
        {
            Logging.writeLog("RadioButtonByIdIsDisabled", LogFileName);
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@id, \"" + identifier + "\")][@type='radio']") : ("//input [@id =\"" + identifier + "\"][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return !CollectionOfItems[0].Enabled;
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON not found with an ID of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Clicks the first radio input whose name contains the identifier, or equals it with
        /// "NoRegEx". Radios in one group share a name, so with a three-option group this clicks
        /// the first option in document order. RadioButtonByNameAndIndexClick and
        /// RadioButtonByNameAndValueClick pick a different option.
        /// </summary>
        public string RadioButtonByNameClick(string identifier, params string[] args) // Clicks a radio button with name provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? ("//input[@name=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@name, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[0]);
                    ClickElement(CollectionOfItems[0]);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with a NAME of " + identifier + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Same as RadioButtonByIdIsDisabled but on the name attribute: exact unless "UseRegEx" is
        /// passed, the result comes from the first match, and the answer is false when the radio is
        /// absent or on error.
        /// </summary>
        public bool RadioButtonByNameIsDisabled(string identifier, params string[] args) // Check if radio button with name provided is disabled using Chrome
        {
            Logging.writeLog("RadioButtonByNameIsDisabled", LogFileName);
            try
            {
                string xPath = args.Contains("UseRegEx") ? ("//input[contains(@name, \"" + identifier + "\")][@type='radio']") : ("//input [@name =\"" + identifier + "\"][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    return !CollectionOfItems[0].Enabled;
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON not found with a Name of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Matches radios by name, substring unless "NoRegEx" is passed, and clicks the one at the
        /// zero-based index.
        /// </summary>
        public string RadioButtonByNameAndIndexClick(string identifier, int index, params string[] args) // Clicks a radio button with name provided at index provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? ("//input[@name=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@name, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                // Unlike the button index methods, the count is compared with the index before
                // use. With three matches, indexes 0 to 2 click, and index 3 is logged as not
                // found and returns the empty string instead of throwing. A negative index still
                // passes this check, throws, and returns "Failed".
                if (CollectionOfItems.Count > index)
                {
                    HighlightElement(CollectionOfItems[index]);
                    ClickElement(CollectionOfItems[index]);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with a NAME of " + identifier + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Matches radios by value, substring unless "NoRegEx" is passed, and hands the caller's
        /// args to ClickElement along with the first match, so the helper receives the same flags.
        /// </summary>
        public string RadioButtonByValueClick(string identifier, params string[] args) // Clicks a radio button with value provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a VALUE of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? ("//input[@value=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@value, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[0]);
                    ClickElement(CollectionOfItems[0], args);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with a VALUE of " + identifier + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// identifier is matched against the name, by contains unless "NoRegEx" is passed, while
        /// identifier2 must always equal the value attribute exactly. For name "size" and value
        /// "L", the default query selects a radio whose name contains "size" and whose value is
        /// exactly "L".
        /// </summary>
        public string RadioButtonByNameAndValueClick(string identifier, string identifier2, params string[] args) // Clicks a radio button with name and value provided using Chrome
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string xPath = args.Contains("NoRegEx") ? ("//input[@name=\"" + identifier + "\" and @value='" + identifier2 + "'][@type='radio']") : ("//input[contains(@name, \"" + identifier + "\") and @value='" + identifier2 + "'][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > 0)
                {
                    HighlightElement(CollectionOfItems[0]);
                    // "UseJavaScript" switches to a script click as in RadioButtonByIdClick, but
                    // no focus and blur step follows here.
                    if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
                        ClickElement(CollectionOfItems[0]);
                    else
                        js.ExecuteScript("arguments[0].click();", CollectionOfItems[0]);
                    return ""; //Return empty string since click completed successfully
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with an NAME of " + identifier + " not found", LogFileName);
                    return ""; //Return empty string since button was not found
                }
            }
            catch (Exception wow2)
            {
                Logging.writeLog("ERROR " + wow2.Message, LogFileName);
                if ((wow2.Message.ToLower().Contains("chrome not reachable")) ||
                    (wow2.Message.ToLower().Contains("invalid session id")) ||
                    (wow2.Message.ToLower().Contains("no such window: target window already closed")) ||
                    (wow2.Message.Contains("The HTTP request to the remote WebDriver server for URL")) ||
                    (wow2.Message.Contains("Unable to connect to the remote server")))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }
        // End - Methods working with radio buttons
    }
}
