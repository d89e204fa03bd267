/*
 * Finds div and span elements in the page held by _driver by building XPath strings from an
 * identifier. It then clicks them, reads their text, style or following sibling, or reports
 * whether they exist or are displayed. The click methods and the text methods that return a status
 * string return empty both on success and when nothing matched; only the log line tells the two
 * apart. They return NoPage when the exception message points to a lost browser or session, and
 * Failed for any other exception. Every bool method turns any exception into false, and the div
 * text and style getters turn one into an empty string or null. Flags in args change how matching
 * works: the click and span text methods match by substring unless NoRegEx is passed, while most
 * div lookups and SpanByIdExists match exactly unless UseRegEx is passed.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using AngleSharp.Dom;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Interactions;
using ChromeOptions = OpenQA.Selenium.Chrome.ChromeOptions;
using OpenQA.Selenium.Support.Events;
using System.Net.Sockets;
using AngleSharp.Html;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager;
using DocumentFormat.OpenXml.Drawing;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        // Div section start

        //click element
        public string DivByIdClick(string identifier, params string[] args)
        {
            // Clicks a div found by id and, unlike the class variant below, passes args on to
            // ClickElement. An empty string means either a click or no match, so callers can't
            // tell the two apart from the return value alone.
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with an ID of " + identifier, LogFileName);
                // Without NoRegEx, contains() matches substrings, so identifier "Save" gives
                // //div[contains(@id,'Save')] and would also match id "btnSave1". With NoRegEx it
                // gives //div[@id='Save'], which needs the whole id to be equal.
                string xpath = args.Contains("NoRegEx") ? "//div[@id='" + identifier + "']" : "//div[contains(@id,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // With several matches, the first displayed one is chosen. If none is
                    // displayed, First throws InvalidOperationException, which lands in the catch
                    // below and returns Failed.
                    if (elements.Count > 1)
                    {
                        ClickElement(elements.First(x => x.Displayed), args);
                    }
                    else
                    {
                        ClickElement(elements[0], args);
                    }
                    return String.Empty;
                }
                // Not finding the element is logged but still returns an empty string, the same
                // value a successful click returns.
                Logging.writeLog("DIV with an ID of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three checks lower-case the message, so they ignore case; the last two
                // compare as written, so they are case-sensitive. Any match means the browser or
                // session is gone, not just this one element.
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    // NoPage tells the caller the driver session can't be used, as opposed to a
                    // failed lookup on a live page.
                    return "NoPage";
                }

                // Every other exception, including a stale element or a First with no displayed
                // match, is reported as Failed.
                return "Failed";
            }
        }

        //click element
        public string DivByClassClick(string identifier, params string[] args)
        {
            // Clicks the first div whose class matches and never checks whether it is displayed.
            // Here args only choose the match mode; ClickElement gets the element alone.
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with a Class of " + identifier, LogFileName);
                // An exact match compares the whole class attribute, so @class='btn' misses a div
                // with class "btn primary". The default contains() would match it, and it would
                // also match "btn-large".
                string xpath = args.Contains("NoRegEx") ? "//div[@class='" + identifier + "']" : "//div[contains(@class,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    ClickElement(elements[0]);
                    return String.Empty;
                }
                Logging.writeLog("DIV with a CLASS of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // Only three message checks are made here; the two remote-server messages that the
                // other methods treat as NoPage fall through to Failed in this method.
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed"))
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        //click element
        public string DivByTextClick(string identifier, params string[] args)
        {
            // Clicks a div by its text, preferring the first displayed match when there are
            // several, as DivByIdClick does, but without passing args on.
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TEXT of " + identifier, LogFileName);
                // In XPath 1.0, contains(text(),...) reads only the div's first direct text node,
                // so text that sits inside child elements is not searched. The exact form
                // text()='...' is true if any direct text node equals the identifier.
                string xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    if (elements.Count > 1)
                    {
                        // With several matches, First throws when none of them is displayed; the
                        // catch below then returns Failed.
                        ClickElement(elements.First(x => x.Displayed));
                    }
                    else
                    {
                        ClickElement(elements[0]);
                    }
                    return String.Empty;
                }
                Logging.writeLog("DIV with the TEXT of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        //click element
        public string DivByTextAndIndexClick(string identifier, int index, params string[] args)
        {
            // Clicks the match at a zero-based index among the divs whose text matches. The index
            // follows document order as FindElements returns it.
            try
            {
                Logging.writeLog($"Attempting to CLICK DIV with the TEXT of {identifier} and INDEX of {index}", LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                // The Count > index guard keeps the lookup in range. With 3 matches, index 2 is
                // clicked, while index 3 is logged as not found and returns an empty string rather
                // than throwing. A negative index passes this test and throws; the catch then
                // returns Failed.
                if (elements.Count > index)
                {
                   // HighlightElement runs on the same element just before the click; both calls
                   // use elements[index].
                   HighlightElement(elements[index]);
                    ClickElement(elements[index]);
                    return String.Empty;
                }
                Logging.writeLog($"LINK with a TEXT of {identifier} and INDEX of {index} not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Returns the visible text of a div found by its text, which lets a caller read the whole
        /// text of a div from a fragment of it. The same string-status convention applies, so an
        /// element whose text is literally NoPage or Failed can't be told apart from an error.
        /// </summary>
        public string DivByTextGetFullText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TEXT of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    if (elements.Count > 1)
                    {
                       // When more than one div matches, the first displayed one is read; if none
                       // is displayed, First throws and Failed is returned.
                       return elements.First(x => x.Displayed).Text;
                    }
                    else
                    {
                        return elements[0].Text;
                    }

                }
                // Both no match and an element with empty text return an empty string.
                Logging.writeLog("DIV with the TEXT of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Finds a div by its text and returns the text of what NextSibling gives back for it,
        /// called with 1 and an empty string.
        /// </summary>
        public string DivByTextGetNextSiblingText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TEXT of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    if (elements.Count > 1)
                    {
                        // If NextSibling throws, the exception goes through the same catch and
                        // becomes NoPage or Failed.
                        return NextSibling(elements.First(x => x.Displayed),1,"").Text;
                    }
                    else
                    {
                        return NextSibling(elements[0],1,"").Text;
                    }

                }
                Logging.writeLog("DIV with the TEXT of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }
        //click element
        public string DivByTitleClick(string identifier, params string[] args)
        {
            // Clicks a div by its title attribute, choosing the first displayed match when there
            // are several.
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TITLE of " + identifier, LogFileName);
                // The default contains(@title,...) matches a substring of the tooltip text, while
                // NoRegEx needs the whole title to be equal.
                string xpath = args.Contains("NoRegEx") ? "//div[@title='" + identifier + "']" : "//div[contains(@title,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    if (elements.Count > 1)
                    {
                        ClickElement(elements.First(x => x.Displayed));
                    }
                    else
                    {
                        ClickElement(elements[0]);
                    }
                    return String.Empty;
                }
                Logging.writeLog("DIV with the TITLE of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        //Attribute exists
        public bool DivByIdExists(string identifier, params string[] args)
        {
            // Reports whether a div with this id exists. By default it also requires the first
            // match to be displayed.
            try
            {
                // The default here is the reverse of the click methods: the match is exact unless
                // UseRegEx is passed. Double quotes delimit the literal, so an identifier
                // containing a double quote makes the XPath invalid; the catch then returns false.
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@id, \"" + identifier + "\")]" : "//div[@id=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // AnyDisplay skips the visibility test, so a hidden div counts as existing.
                    if (args.Contains("AnyDisplay")) { return true; }
                    // Only the first match is tested. If it is hidden but a later match is shown,
                    // the result is false.
                    return elements[0].Displayed;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Attribute exists
        public bool DivByNameExists(string identifier, params string[] args)
        {
            // Reports whether any div with a matching name attribute exists, visible or not.
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@name, \"" + identifier + "\")]" : "//div[@name=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Attribute exists
        public bool DivByClassExists(string identifier, params string[] args)
        {
            // Reports whether any div with a matching class attribute exists, visible or not.
            // Without UseRegEx the whole class string has to match.
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@class, \"" + identifier + "\")]" : "//div[@class=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Div or header text exists
        public bool DivByTextExists(string identifier, params string[] args)
        {
            // Reports whether a div, or failing that a header element, has matching text. Every
            // lookup error gives false.
            try
            {
                string xpath;
                // If the identifier contains an apostrophe, the literal is wrapped in double
                // quotes instead. For example, "Don't" becomes //div[text()="Don't"], while single
                // quotes would end the literal early.
                if (identifier.Contains("\'"))
                {
                    xpath = args.Contains("NoRegEx") ? "//div[text()=\"" + identifier + "\"]" : "//div[contains(text(), \"" + identifier + "\")]";
                }
                else
                {
                    xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                }

                // A div match returns true right away, so the header search runs only when no div
                // matched.
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return true;
                }

                // The same quoting choice is repeated for the header search because xpath is
                // rebuilt from scratch.
                if (identifier.Contains("\'"))
                {
                     xpath = args.Contains("NoRegEx") ? "//header[text()=\"" + identifier + "\"]" : "//header[contains(text(), \"" + identifier + "\")]";
                }
                else
                {
                    xpath = args.Contains("NoRegEx") ? "//header[text()='" + identifier + "']" : "//header[contains(text(),'" + identifier + "')]";
                }
                // Here the elements variable is reused for the header results; visibility isn't
                // checked for either tag.
                elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Find If DIV exists and get Class Text, //DP91362
        public string DivByClassGetText(string identifier, params string[] args)
        {
            // Returns the text of the first div whose class matches. Without UseRegEx the whole
            // class string must be equal.
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@class,\"" + identifier + "\")]" : "//div[@class=\"" + identifier + "\"]";
                // FindElement throws when nothing matches, so no match ends in the catch.
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                return dataElem.Text;
            }
            catch (Exception)
            {
                // Unlike the id and name getters, which return an empty string, a failure here
                // returns null, so callers must check for null.
                return null;
            }
        }

        //Find If DIV exists and get Class Text, //DP91362
        public string DivByClassAndIndexGetText(string identifier, int index, params string[] args)
        {
            try
            {
                // Uses the same class match as DivByClassGetText, but picks a match by zero-based
                // position.
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@class,\"" + identifier + "\")]" : "//div[@class=\"" + identifier + "\"]";
                // An index outside the matches throws ArgumentOutOfRangeException, which is caught
                // and gives null. For example, with 2 matches, index 2 returns null.
                IWebElement dataElem = _driver.FindElements(By.XPath(xpath))[index];
                return dataElem.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Get div text
        public string DivByIdGetText(string identifier, params string[] args)
        {
            try
            {
                // Without UseRegEx the whole id must match. With it, the first div whose id
                // contains the identifier in document order is read.
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@id,\"" + identifier + "\")]" : "//div[@id=\"" + identifier + "\"]";
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                return dataElem.Text;
            }
            catch (Exception)
            {
                // No match and a failed lookup both give an empty string, the same as a div with
                // no text.
                return "";
            }
        }

        //Get div text
        public string DivByNameGetText(string identifier, params string[] args)
        {
            try
            {
                // Name works the same as the id getter above: exact by default, substring with
                // UseRegEx.
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@name,\"" + identifier + "\")]" : "//div[@name=\"" + identifier + "\"]";
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                return dataElem.Text;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //Is Div visible
        public bool DivByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@id,\"" + identifier + "\")]" : "//div[@id=\"" + identifier + "\"]";
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                // Only the first matching div is tested; if nothing matches, FindElement throws
                // and the catch returns false.
                if (dataElem.Displayed) { return true; } else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Is Div visible
        public bool DivByTextIsVisible(string identifier, params string[] args)
        {
            try
            {
                // The text match here is exact by default and becomes a substring test only with
                // UseRegEx, the reverse of the text click methods.
                string xpath = args.Contains("UseRegEx") ? "//div[contains(text(),\"" + identifier + "\")]" : "//div[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> dataElem = _driver.FindElements(By.XPath(xpath));
                // Any returns true if at least one match is displayed, unlike the id and class
                // checks, which test only the first match.
                if (dataElem.Any(x => x.Displayed)) { return true; } else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Is Div visible
        public bool DivByClassIsVisible(string identifier, params string[] args)
        {
            try
            {
                // This check always needs the whole class string to be equal, and args are never
                // read.
                string xpath = "//div[@class=\"" + identifier + "\"]";
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                if (dataElem.Displayed) { return true; } else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Get div style
        public string DivByIdGetDisplayValue(string identifier, params string[] args)
        {
            try
            {
                // The id must match exactly; args don't change the lookup.
                IWebElement dataElem = _driver.FindElement(By.XPath("//div[@id=\"" + identifier + "\"]"));
                // Returns the whole inline style attribute, not a single display value, so callers
                // must look inside it for the part they need, for example "display: none".
                return dataElem.GetAttribute("style");
            }
            catch (Exception)
            {
                return "";
            }
        }

        //Get div style
        public string DivByClassGetDisplayValue(string identifier, params string[] args)
        {
            try
            {
                // The class must match exactly; args don't change the lookup, and the first match
                // is used.
                IWebElement dataElem = _driver.FindElement(By.XPath("//div[@class=\"" + identifier + "\"]"));
                return dataElem.GetAttribute("style");
            }
            catch (Exception)
            {
                return "";
            }
        }

        //Div section end, SPAN section start

        //find element using Text and click, //DP91362
        public string SpanByTextClick(string identifier, params string[] args)
        {
            // Clicks the first span whose text matches. It never checks whether the span is
            // displayed and passes no args to ClickElement.
            try
            {
                Logging.writeLog("Attempting to CLICK SPAN with a TEXT of " + identifier, LogFileName);
                // As with divs, contains(text(),...) reads only the span's first direct text node.
                string xpath = args.Contains("NoRegEx") ? "//span[text()='" + identifier + "']" : "//span[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {

                    ClickElement(elements[0]);
                    return String.Empty;
                }
                Logging.writeLog("Span with a Text of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the span at a zero-based index among those whose text matches, after
        /// HighlightElement runs on it.
        /// </summary>
        public string SpanByTextAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK SPAN with TEXT of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//span[text()='" + identifier + "']" : "//span[contains(text(), '" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                // Only an empty result is caught by this test. An index of Count or more, or a
                // negative one, throws when the list is read, and the catch returns Failed rather
                // than logging not found.
                if (elements.Count > 0)
                {
                    HighlightElement(elements[index]);
                    ClickElement(elements[index]);
                    return String.Empty;
                }
                Logging.writeLog("Span with a Text of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        //click element
        public string SpanByClassAndByIndexClick(string identifier, int IndexNumber, params string[] args)
        {
            // Clicks the span at a given position among those whose class matches. The index is
            // checked the same way as in SpanByTextAndIndexClick.
            try
            {
                Logging.writeLog("Attempting to CLICK SPAN with a CLASS of " + identifier + " and an Index of " + IndexNumber, LogFileName);
                // Substring matching is the default, so "btn" also picks spans with classes like
                // "btn-large", and that shifts which element sits at a given index.
                string xpath = args.Contains("NoRegEx") ? "//span[@class='" + identifier + "']" : "//span[contains(@class, '" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // With 2 matches, an IndexNumber of 2 throws here and ends as Failed instead
                    // of the not-found log.
                    HighlightElement(elements[IndexNumber]);
                    ClickElement(elements[IndexNumber]);
                    return String.Empty;
                }
                Logging.writeLog("Span with a CLASS of " + identifier + " not found.", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }


        //click element
        public string SpanByIdClick(string identifier, params string[] args)
        {
            // Clicks the first span whose id matches, with no visibility check.
            try
            {
                Logging.writeLog("Attempting to CLICK SPAN with an ID of " + identifier, LogFileName);
                // Without NoRegEx, any span whose id contains the identifier matches, and the
                // first one in document order is clicked.
                string xpath = args.Contains("NoRegEx") ? "//span[@id='" + identifier + "']" : "//span[contains(@id,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {

                    ClickElement(elements[0]);
                    return String.Empty;
                }
                Logging.writeLog("Span with an ID of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        //find element using name and click
        public string SpanByNameClick(string identifier, params string[] args)
        {
            // Clicks the first span whose name attribute matches, by substring unless NoRegEx is
            // passed.
            try
            {
                Logging.writeLog("Attempting to CLICK SPAN with a NAME of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//span[@name='" + identifier + "']" : "//span[contains(@name,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    ClickElement(elements[0]);
                    return String.Empty;
                }
                Logging.writeLog("Span with an NAME of " + identifier + " not found", LogFileName);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Returns the text of the first span whose id matches, following the same status
        /// convention as the click methods.
        /// </summary>
        public string SpanByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of SPAN with an ID of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//span[@id='" + identifier + "']" : "//span[contains(@id,'" + identifier + "')]";
                var elems = _driver.FindElements(By.XPath(xpath));
                // Only the first match is read; if it is hidden, its text is usually empty.
                if (elems.Count > 0) { return elems[0].Text; }

                Logging.writeLog("Span with an ID of " + identifier + " not found", LogFileName);
                // An empty return stands for both no match and a span with no text.
                return "";

            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);

                if (ex.Message.ToLower().Contains("chrome not reachable") || 
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Reads the first span matched by name, with the same returns as SpanByIdGetText.
        /// </summary>
        public string SpanByNameGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of SPAN with an NAME of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//span[@name='" + identifier + "']" : "//span[contains(@name,'" + identifier + "')]";
                var elems = _driver.FindElements(By.XPath(xpath));
                if (elems.Count > 0) { return elems[0].Text; }

                Logging.writeLog("Span with an NAME of " + identifier + " not found", LogFileName);
                return "";

            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);

                if (ex.Message.ToLower().Contains("chrome not reachable") || 
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        /// <summary>
        /// Reads the first span matched by class, with the same returns as SpanByIdGetText.
        /// </summary>
        public string SpanByClassGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of SPAN with a CLASS of " + identifier, LogFileName);
                // Without NoRegEx, contains(@class,...) may match a different span from the one an
                // exact class match would find.
                string xpath = args.Contains("NoRegEx") ? "//span[@class='" + identifier + "']" : "//span[contains(@class,'" + identifier + "')]";
                var elems = _driver.FindElements(By.XPath(xpath));
                if (elems.Count > 0)
                {
                    return elems[0].Text;
                }

                Logging.writeLog("Span with a CLASS of " + identifier + " not found", LogFileName);
                return "";

            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);

                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server")
                    )
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }
        /// <summary>
        /// Reports whether any span matches the id, using an exact match by default and a substring
        /// with UseRegEx.
        /// </summary>
        public bool SpanByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//span[contains(@id,'" + identifier + "')]" : "//span[@id='" + identifier + "']";
                // FindElement throws when no span matches, so reaching the return means at least
                // one exists; whether it is displayed is never checked.
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
