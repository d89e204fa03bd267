/*
 * Finds buttons and radio buttons on the page held by _driver with XPath queries built from a
 * caller's identifier, then clicks, checks or reports on the first match or the one at a given
 * index. Most button methods search input elements of type button or submit first, and search
 * button elements only when that finds nothing. Flags in args switch between exact equality and
 * XPath contains() substring matching, and some methods default to exact while others default to
 * substring. Click methods return an empty string after a click or a logged miss, "NoPage" when
 * the exception message points to a lost session or unreachable driver, and "Failed" otherwise.
 * Query methods turn any exception into false.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using System.Text.Json;
using OpenQA.Selenium.Support.UI;
using System.Xml.Serialization;
using System.Net.Http;
using System.Collections.ObjectModel;
using OpenQA.Selenium.Support.Extensions;
using System.Drawing;
using System.Text.Json.Serialization;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Interactions;
using System.Xml.Schema;
using System.Security.Cryptography;
using OpenQA.Selenium.DevTools;
using System.Windows.Forms;
using System.Net.Http.Headers;
using CyviRix;
using Point = System.Drawing.Point;
using System.Dynamic;

namespace CyviRix.Automation
{
    //WEB **********************************************************************
    //BROWSER FUNCTIONS
    //DATA FUNCTIONS
    //NAVIGATION FUNCTIONS 
    //WEBTABLE FUNCTIONS
    //WEBEDIT FUNCTIONS 
    //BUTTON FUNCTIONS
    //CHECKBOX FUNCTIONS 
    //DROPDOWN FUNCTIONS 
    //LINK FUNCTIONS 
    //TEXT FUNCTIONS
    //HTML PARSING FUNCTIONS 
    //IFRAME FUNCTIONS
    //RADIOBUTTON FUNCTIONS 

    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        // BUTTON FUNCTIONS ****************************************************************************

        public string ButtonByValueAndByIndexClick(string identifier, Int32 index, params string[] args)
        {
            // Clicks the element at position index among input buttons whose value attribute
            // matches identifier, or among button elements if no input matches. Without "NoRegEx"
            // the value only has to contain identifier, so "Save" matches value "Save Draft". The
            // index must be below the number of matches: with two matches and index 2, buttons[2]
            // throws, and the catch logs it and returns "Failed".
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a VALUE of " + identifier, LogFileName);
                string xpath;
                // identifier is placed inside a double-quoted XPath literal, so it must not
                // contain a double quote itself; if it does, the expression is invalid, the lookup
                // throws and the result is "Failed".
                if (args.Contains("NoRegEx"))
                    xpath = "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    xpath = "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";
                // FindElements returns an empty collection rather than throwing when nothing
                // matches, which is what lets the Count test choose the fallback query.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    // The highlight comes before the click and both use the entry the caller's
                    // index picks; index 0 is the first match returned.
                    HighlightElement(buttons[index]);
                    ClickElement(buttons[index]);
                    // Returning here means the button-element query is skipped once an input
                    // button has been clicked.
                    return "";
                }
                else
                {
                    // The fallback reads the same "NoRegEx" flag as the first query, so exact or
                    // substring matching stays the same across both element kinds.
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[@value=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(@value, \"" + identifier + "\")]";
                    // The index is applied to this second result on its own, so it counts only
                    // button elements and never the input elements tried before.
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[index]);
                        ClickElement(buttons[index]);
                    }

                    else
                    {
                        // A miss is logged but returns the same empty string as a click, so the
                        // return value alone does not tell a caller whether anything was clicked.
                        Logging.writeLog("BUTTON with a VALUE of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                // Reached only after a successful click in the button-element fallback.
                return "";

            }
            catch (Exception e)
            {
                // Every exception is logged before it is classified, including a malformed XPath
                // or an out-of-range index.
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // The first three phrases are tested against the lower-cased message and the last
                // two against the message as it is. Any hit means the browser window, session or
                // driver connection is gone and gives "NoPage"; anything else gives "Failed".
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first button whose text matches identifier, trying input elements of type
        /// button or submit first and then button elements. Because the index is fixed at 0, it
        /// cannot go out of range once a Count test has passed.
        /// </summary>
        public string ButtonByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a TEXT of " + identifier, LogFileName);
                string xpath;
                // contains(text(), ...) in XPath 1.0 looks only at the element's first direct text
                // node, while text()= is true if any direct text node equals identifier. Neither
                // form sees text inside a nested child such as a span.
                if (args.Contains("NoRegEx"))
                    xpath = "//input[text()=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    xpath = "//input[contains(text(), \"" + identifier + "\")][@type='button' or @type='submit']";
                // The matches are only read through Count and buttons[0], so extra matches beyond
                // the first have no effect.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    HighlightElement(buttons[0]);
                    ClickElement(buttons[0]);
                    return "";
                }
                else
                {
                    // Substring matching is the default here, so "OK" also matches a button
                    // reading "OK, continue".
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[text()=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(text(), \"" + identifier + "\")]";
                    // The variable is reused for the fallback result; the earlier empty input
                    // result is no longer needed.
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[0]);
                        ClickElement(buttons[0]);
                    }

                    else
                    {
                        // The miss is logged with the text identifier, and the empty return
                        // matches the click result.
                        Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                return "";

            }
            catch (Exception e)
            {
                // The classification below is the same as in the other click methods, so callers
                // can treat "NoPage" the same way everywhere.
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }


        /// <summary>
        /// Clicks the first button whose title attribute matches identifier. The two queries read
        /// different flags: the input query switches to substring matching only with "UseRegEx",
        /// while the button query switches to exact matching only with "NoRegEx". With no flags, an
        /// input needs an exact title while a button only needs to contain it.
        /// </summary>
        public string ButtonByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a title of " + identifier, LogFileName);

                string xpath;
                // Exact equality is the default for input buttons in this method, unlike
                // ButtonByTextClick and ButtonByValueAndByIndexClick.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@title, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@title=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    HighlightElement(buttons[0]);
                    ClickElement(buttons[0]);
                    return "";
                }
                else
                {
                    // Here the flag test uses "NoRegEx", so passing "UseRegEx" alone gives
                    // substring matching on both queries, and passing both flags gives substring
                    // on input and exact on button elements.
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[@title=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(@title, \"" + identifier + "\")]";
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[0]);
                        ClickElement(buttons[0]);
                    }

                    else
                    {
                        // This miss branch falls through to the shared return instead of returning
                        // itself, and the result is the same empty string.
                        Logging.writeLog("BUTTON with a TITLE of " + identifier + " not found", LogFileName);
                    }
                }

                return "";

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Uses the same text matching as ButtonByTextClick but clicks the match at index. The
        /// index must be below the count from whichever query found elements: three input matches
        /// allow 0 to 2. The button query is tried only when no input matched at all, so an index
        /// beyond the input matches throws and gives "Failed" rather than moving on to button
        /// elements.
        /// </summary>
        public string ButtonByTextAndByIndexClick(string identifier, Int32 index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a TEXT of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                    xpath = "//input[text()=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    xpath = "//input[contains(text(), \"" + identifier + "\")][@type='button' or @type='submit']";
                // Only a count of zero sends control to the fallback; a count smaller than index +
                // 1 does not.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    HighlightElement(buttons[index]);
                    ClickElement(buttons[index]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[text()=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(text(), \"" + identifier + "\")]";
                    // With "NoRegEx" the text must equal identifier in some direct text node;
                    // otherwise only the first text node has to contain it.
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[index]);
                        ClickElement(buttons[index]);
                    }

                    else
                    {
                        // A miss on both queries returns an empty string, the same as a click.
                        Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                return "";

            }
            catch (Exception e)
            {
                // An exception from an index at or past the count is logged here and classified as
                // "Failed".
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Reports whether any button element has text matching identifier, with exact matching by
        /// default and substring matching with "UseRegEx". Input elements are not searched.
        /// </summary>
        public bool ButtonByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;

                // "UseRegEx" opts in to contains(), which is the reverse of the click methods
                // above that opt out with "NoRegEx".
                if (args.Contains("UseRegEx"))
                    xpath = "//button[contains(text(), \"" + identifier + "\")]";
                else
                    xpath = "//button[text()=\"" + identifier + "\"]";

                // An empty result gives false without an exception; the catch handles only
                // failures such as an invalid XPath or a lost session.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                { return true; }
                else
                { return false; }




            }
            catch
            { return false; }
        }

        /// <summary>
        /// Checks input buttons by title through FindElements, and only if none match checks button
        /// elements through FindElement. FindElement throws when nothing matches, and the catch
        /// turns that into false, so the fallback's true is reached only on a real match.
        /// </summary>
        public bool ButtonByTitleExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                // Exact title equality is the default; "UseRegEx" switches both queries to
                // substring matching.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@title, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@title=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return true;
                }
                else
                {
                    // This fallback reads the same "UseRegEx" flag as the input query, so both
                    // element kinds are matched the same way.
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@title, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@title=\"" + identifier + "\"]";
                    // The returned element is not used; getting past this call is what proves a
                    // button exists.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return true;
                }

            }
            catch (Exception e)
            {
                // This catches both a missing button element and any driver error, so false does
                // not separate "absent" from "could not ask".
                return false;
            }

        }

        /// <summary>
        /// Clicks the first button whose class attribute matches identifier. The whole attribute
        /// string is compared, so in exact mode "btn" does not match class "btn primary"; in
        /// substring mode it does, and it also matches "btn-secondary". The input query uses
        /// substring matching only with "UseRegEx", and the button query uses exact matching only
        /// with "NoRegEx".
        /// </summary>
        public string ButtonByClassClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a class of " + identifier, LogFileName);

                string xpath;
                // contains(@class, ...) is a plain substring test on the whole attribute, not a
                // test on separate class tokens.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@class,\"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    HighlightElement(buttons[0]);
                    ClickElement(buttons[0]);
                    return "";
                }
                else
                {
                    // This test uses the opposite flag to the input query, so with no flags an
                    // input needs the full class string and a button needs only a part of it.
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[@class=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(@class, \"" + identifier + "\")]";
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[0]);
                        ClickElement(buttons[0]);
                    }

                    else
                    {
                        // A miss on both queries is logged and returns the empty string used for
                        // success.
                        Logging.writeLog("BUTTON with a CLASS of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                return "";

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Index version of ButtonByClassClick with the same flag handling. The index counts within
        /// whichever query found elements: input buttons if any matched, otherwise button elements.
        /// </summary>
        public string ButtonByClassAndByIndexClick(string identifier, Int32 index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a class of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@class,\"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']";
                // An index past the input matches throws here and gives "Failed"; it does not fall
                // back to button elements.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    HighlightElement(buttons[index]);
                    ClickElement(buttons[index]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        xpath = "//button[@class=\"" + identifier + "\"]";
                    else
                        xpath = "//button[contains(@class, \"" + identifier + "\")]";
                    // Reached only when no input button matched, so the index now counts button
                    // elements alone.
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        HighlightElement(buttons[index]);
                        ClickElement(buttons[index]);
                    }

                    else
                    {
                        // A miss is logged with the class identifier and returns the empty string.
                        Logging.writeLog("BUTTON with a CLASS of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                return "";

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Clicks the button element at position index among all button elements on the page. Input
        /// elements of type button or submit are not counted, so on a page with two input submits
        /// and one button element only index 0 is valid.
        /// </summary>
        public string ButtonByIndexClick(Int32 index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with an index of " + index.ToString(), LogFileName);
                string xpath = "//button";

                // This query has no filter, so every button element on the page is in the list.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    // An index at or past the count throws on access and the catch returns
                    // "Failed"; an empty page instead logs a miss and returns an empty string.
                    HighlightElement(buttons[index]);
                    ClickElement(buttons[index]);
                }

                else
                {
                    // This branch is taken only when the page has no button elements at all.
                    Logging.writeLog("BUTTON with a index of " + index.ToString() + " not found", LogFileName);
                    return "";
                }

                return "";

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Checks by id: input buttons through FindElements first, then button elements through
        /// FindElement, whose throw on no match becomes false in the catch. Exact id equality is
        /// the default, and "UseRegEx" switches both queries to substring matching.
        /// </summary>
        public bool ButtonByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                // In substring mode, "save" also matches ids such as "saveDraft" and "autosave".
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@id, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@id=\"" + identifier + "\"]";
                    // The element is not read; reaching the next line shows a button with this id
                    // exists.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return true;
                }

            }
            catch (Exception e)
            {
                // A missing element and a driver error both end here as false.
                return false;
            }

        }

        /// <summary>
        /// Returns Displayed for the first input button whose id matches, or else for the first
        /// button element. A missing element throws in FindElement and ends in the catch, so false
        /// covers both hidden and absent buttons.
        /// </summary>
        public bool ButtonByIdVisible(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    // Only the first match is tested, so a hidden first match gives false even if
                    // a later match is shown.
                    return buttons[0].Displayed;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@id, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@id=\"" + identifier + "\"]";
                    // FindElement gives the first button element in the page that matches the
                    // query, the same element a FindElements list would put at index 0.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return button.Displayed;
                }

            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Same two-step check as ButtonByIdExists, matching the name attribute instead of the id.
        /// </summary>
        public bool ButtonByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                // Exact name equality is the default, and "UseRegEx" turns on substring matching
                // for both queries.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@name, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@name=\"" + identifier + "\"]";
                    // Throws when no button element has the name, and the catch then gives false.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return true;
                }

            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Tries four queries in turn and returns true at the first that finds anything: input
        /// buttons by value, button elements by value, any input by text, and any button by text.
        /// All four use FindElements, so a complete miss returns false from the last branch rather
        /// than through the catch.
        /// </summary>
        public bool ButtonByValueExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                // Exact equality is the default in all four stages, and "UseRegEx" switches every
                // stage to substring matching.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@value, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@value=\"" + identifier + "\"]";
                    // Searched only when no input button matched by value.
                    buttons = _driver.FindElements(By.XPath(xpath));
                    if (buttons.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        // This stage and the next compare text instead of the value attribute, and
                        // this input query has no type filter, so an input of any type with
                        // matching text also counts.
                        if (args.Contains("UseRegEx"))
                            xpath = "//input[contains(text(), \"" + identifier + "\")]";
                        else
                            xpath = "//input[text()=\"" + identifier + "\"]";
                        buttons = _driver.FindElements(By.XPath(xpath));
                        if (buttons.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            // The last stage matches visible text of button elements, so a button
                            // labelled with identifier counts even if it has no value attribute.
                            if (args.Contains("UseRegEx"))
                                xpath = "//button[contains(text(), \"" + identifier + "\")]";
                            else
                                xpath = "//button[text()=\"" + identifier + "\"]";
                            buttons = _driver.FindElements(By.XPath(xpath));
                            if (buttons.Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                // Reached only when all four queries return empty collections.
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only a driver or XPath error leads here, since none of the four queries throws
                // on an empty result.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same two-step check as ButtonByIdExists, matching the whole class attribute string;
        /// exact by default and substring with "UseRegEx".
        /// </summary>
        public bool ButtonByClassExists(string identifier, params string[] args)
        {
            try
            {
                string xpath;
                // Exact mode needs the full attribute: identifier "btn" does not match class "btn
                // primary" unless "UseRegEx" is passed.
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@class, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    xpath = "//input[@class=\"" + identifier + "\"][@type='button' or @type='submit']";
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return true;
                }
                else
                {
                    if (args.Contains("UseRegEx"))
                        xpath = "//button[contains(@class, \"" + identifier + "\")]";
                    else
                        xpath = "//button[@class=\"" + identifier + "\"]";
                    // Throws when no button element matches, and the catch returns false.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return true;
                }

            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Reports whether the button with this exact id is disabled; this method takes no flags.
        /// It returns the negation of Enabled for the first input button or, failing that, the
        /// first button element. When neither exists, FindElement throws and the catch returns
        /// false, which is the same answer as for an enabled button.
        /// </summary>
        public bool ButtonByIdDisabled(string identifier)
        {
            try
            {
                string xpath;
                xpath = "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                // Input buttons are checked first; the button-element lookup runs only if this
                // list is empty.
                ReadOnlyCollection<IWebElement> buttons = _driver.FindElements(By.XPath(xpath));
                if (buttons.Count > 0)
                {
                    return !(buttons[0].Enabled);
                }
                else
                {
                    xpath = "//button[@id=\"" + identifier + "\"]";
                    // FindElement throws when no button element has this id, and the catch handles
                    // it.
                    IWebElement button = _driver.FindElement(By.XPath(xpath));
                    return !(button.Enabled);
                }

            }
            catch (Exception e)
            {
                return false;
            }

        }

        // RADIOBUTTON FUNCTIONS *******************************************************************

        public string RadioButtonByIdClick(string identifier, params string[] args)
        {
            // Clicks the first radio input whose id matches, using substring matching by default
            // and exact matching with "NoRegEx". Only input elements of type radio are searched,
            // and there is no second element kind to fall back to.
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with an ID of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                    xpath = "//input[@id=\"" + identifier + "\"][@type='radio']";
                else
                    xpath = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                // In substring mode, "yes" also matches ids such as "answer_yes_2", and the first
                // of these in the result is the one clicked.
                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                if (radiobuttons.Count > 0)
                {
                    HighlightElement(radiobuttons[0]);
                    ClickElement(radiobuttons[0]);
                    return "";
                }
                else
                {
                    // A miss is logged and returns the empty string used for a click.
                    Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                // The error is logged before any retry, so the log shows the first failure even if
                // the retry works.
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // When another element intercepts the click, the same query runs again and the
                // radio's parent element is clicked instead. The element from the try block is out
                // of scope here, so it is found again.
                if (e.Message.Contains("element click intercepted: Element"))
                {
                    try
                    {
                        string xpath;
                        if (args.Contains("NoRegEx"))
                            xpath = "//input[@id=\"" + identifier + "\"][@type='radio']";
                        else
                            xpath = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                        // The retry builds the XPath from the same flags as the first attempt, so
                        // it finds the same first radio.
                        ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                        if (radiobuttons.Count > 0)
                        {
                            // ./.. selects the parent node of the matched radio input.
                            IWebElement e1 = radiobuttons[0].FindElement(By.XPath("./.."));
                            HighlightElement(e1);
                            ClickElement(e1);
                            return "";
                        }
                        else
                        {
                            Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                            return "";
                        }
                    }
                    catch (Exception e2)
                    {
                        // A failed retry is only logged; control then falls through to the
                        // classification below, which uses the first exception's message.
                        Logging.writeLog("ERROR " + e2.Message, LogFileName);
                    }
                }

                // For an intercepted click this test fails, because that message contains none of
                // the session phrases, so a retry that fails returns "Failed".
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Returns Selected for the first radio input whose id matches, using substring matching by
        /// default and exact matching with "NoRegEx". A miss and any exception both give false, so
        /// false alone does not show that the radio exists. The method name is logged before the
        /// try, so it is written even if the lookup fails.
        /// </summary>
        public bool RadioButtonByIdChecked(string identifier, params string[] args)
        {
            Logging.writeLog("RadioButtonByIDChecked", LogFileName);
            try
            {
                string xpath;
                // The spaces before [ and around = are ignored by XPath, so this is the same exact
                // test as in the other methods.
                if (args.Contains("NoRegEx"))
                    xpath = "//input [@id =\"" + identifier + "\"][@type='radio']";
                else
                    xpath = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";

                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                if (radiobuttons.Count > 0)
                {
                    // Only the first match is read; with substring matching, that may be a
                    // different radio from the one intended if several ids contain identifier.
                    return radiobuttons[0].Selected;
                }
                else
                {
                    // A missing radio is logged here, which tells it apart from an unchecked radio
                    // in the log though not in the return value.
                    Logging.writeLog("RADIOBUTTON not found with an ID of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Defaults to exact id matching and uses substring matching only with "UseRegEx", the
        /// opposite default from RadioButtonByIdChecked and RadioButtonByIdClick. Returns the
        /// negation of Enabled for the first match. A missing radio and any exception both give
        /// false, the same answer as for an enabled radio.
        /// </summary>
        public bool RadioButtonByIdIsDisabled(string identifier, params string[] args)
        {
            Logging.writeLog("RadioButtonByIdIsDisabled", LogFileName);
            try
            {
                string xpath;
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                else
                    xpath = "//input [@id =\"" + identifier + "\"][@type='radio']";
                // The list is used only for its count and its first entry.
                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                if (radiobuttons.Count > 0)
                {
                    // Enabled is false for a disabled input, so this returns true exactly when the
                    // first match is disabled.
                    return !radiobuttons[0].Enabled;
                }
                else
                {
                    // Logged so that "not found" can be told apart from "enabled" in the log,
                    // although both return false.
                    Logging.writeLog("RADIOBUTTON not found with an ID of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Clicks the first radio input whose name matches, using substring matching by default and
        /// exact matching with "NoRegEx". Radios in one HTML group share a name, so this always
        /// reaches the first option of a group; RadioButtonByNameAndIndexClick reaches the others.
        /// </summary>
        public string RadioButtonByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                    xpath = "//input[@name=\"" + identifier + "\"][@type='radio']";
                else
                    xpath = "//input[contains(@name, \"" + identifier + "\")][@type='radio']";
                // In substring mode, "size" also matches radios named "size_small" and "fontsize",
                // and the first match is clicked.
                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                if (radiobuttons.Count > 0)
                {
                    HighlightElement(radiobuttons[0]);
                    ClickElement(radiobuttons[0]);
                    return "";
                }
                else
                {
                    // A miss is logged and returns the empty string also used for a click.
                    Logging.writeLog("RADIOBUTTON with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                // Unlike RadioButtonByIdClick, there is no retry on an intercepted click here;
                // that error is classified as "Failed".
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Same as RadioButtonByIdIsDisabled but matched on name: exact by default, substring with
        /// "UseRegEx", and it returns the negation of Enabled for the first match. A miss or an
        /// exception gives false.
        /// </summary>
        public bool RadioButtonByNameIsDisabled(string identifier, params string[] args)
        {
            Logging.writeLog("RadioButtonByNameIsDisabled", LogFileName);
            try
            {
                string xpath;
                if (args.Contains("UseRegEx"))
                    xpath = "//input[contains(@name, \"" + identifier + "\")][@type='radio']";
                else
                    xpath = "//input [@name =\"" + identifier + "\"][@type='radio']";
                // For a group of radios sharing one name, only the first option's state is
                // reported.
                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                if (radiobuttons.Count > 0)
                {
                    return !radiobuttons[0].Enabled;
                }
                else
                {
                    // Logged so that a missing radio shows in the log, although the return value
                    // is the same as for an enabled one.
                    Logging.writeLog("RADIOBUTTON not found with a Name of " + identifier, LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Clicks the radio at index among the radio inputs whose name matches, using substring
        /// matching by default and exact matching with "NoRegEx". With three options in group
        /// "size", index 2 clicks the third.
        /// </summary>
        public string RadioButtonByNameAndIndexClick(string identifier, Int32 index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                    xpath = "//input[@name=\"" + identifier + "\"][@type='radio']";
                else
                    xpath = "//input[contains(@name, \"" + identifier + "\")][@type='radio']";
                ReadOnlyCollection<IWebElement> radiobuttons = _driver.FindElements(By.XPath(xpath));
                // Unlike the button index methods, the count is checked against index: with three
                // matches, index 3 logs a miss and returns an empty string instead of throwing. A
                // negative index still passes this test and throws on access, which gives
                // "Failed".
                if (radiobuttons.Count > index)
                {
                    HighlightElement(radiobuttons[index]);
                    ClickElement(radiobuttons[index]);
                    return "";
                }
                else
                {
                    // This branch covers both "no radio with this name" and "too few radios for
                    // index", and the log text does not separate them.
                    Logging.writeLog("RADIOBUTTON with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }
    }
}
