/*
 * Finds links and table elements in the page that the shared `_driver` has loaded, by XPath built
 * from a caller's identifier, and then clicks them, reads their text, or reports whether they
 * exist. The params `args` flags choose how the identifier matches: some methods match in part
 * unless "NoRegEx" is given, others match exactly unless "UseRegEx" is given, and a few ignore
 * `args`. String-returning actions return "" for success and also for not found, "NoPage" when an
 * error message shows the browser, session or connection is gone, and "Failed" for other errors.
 * Bool checks turn any exception into false, and element or collection helpers return null. The
 * table helpers chain: GetTableById or TableByIdGetRows yield a table or its rows, which
 * TableGetRows and TableRowGetCells break down further.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System.Collections.ObjectModel;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager;
using System.Security.Policy;
using WebDriverManager.Services;
using OpenQA.Selenium.DevTools;


namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        #region Links
        /// <summary>
        /// Clicks an anchor chosen by its direct text. It returns "" after a click and also when
        /// nothing matches, so callers can tell a missed link from a clicked one only through the
        /// log. Errors go to the catch below, which may try a second click before choosing "NoPage"
        /// or "Failed".
        /// </summary>
        public string LinkByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TEXT of " + identifier, LogFileName);

                // "NoRegEx" gives an exact match of a text node, otherwise contains() gives a
                // substring match. No regular expression is involved. The identifier is placed
                // inside double quotes, so one that contains a double quote makes an invalid
                // XPath; the exception then ends in "Failed".
                string xpath = args.Contains("NoRegEx")
                 ? "//a[text()=\"" + identifier + "\"]"
                 : "//a[contains(text(), \"" + identifier + "\")]";

                // FindElements returns an empty collection rather than throwing when nothing
                // matches, which is why the not-found case is handled by the count check and not
                // by the catch.
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    if (elements.Count > 1)
                    {
                        // When several links match, each is tried in document order until one
                        // click succeeds. A click that throws is logged, and the loop moves on to
                        // the next link; an error on the last link is passed to the outer handler.
                        foreach (IWebElement _el in elements)
                        {
                            // This inner try catches the error of each link on its own, so one
                            // failing link does not stop the loop from trying the next.
                            try
                            {
                                HighlightElement(_el);
                                // With "UseJavaScript" the click is sent as a script call on the
                                // element instead of going through ClickElement.
                                if (!args.Contains("UseJavaScript"))
                                    ClickElement(_el);
                                else
                                    js.ExecuteScript("arguments[0].click();", _el);

                                // The first click that succeeds ends the method, so links later in
                                // document order are never touched.
                                return "";
                            }
                            catch (Exception _ex)
                            {
                                Logging.writeLog("ERROR " + _ex.Message, LogFileName);
                                // A failure on the last match is rethrown so the outer catch can
                                // try a click on a parent and classify the error; a failure on any
                                // earlier match only moves on.
                                if (_el == elements[elements.Count - 1]) throw;
                            }
                        }
                    }
                    else
                    {
                        // With a single match there is no per-element retry: any error goes
                        // straight to the outer catch.
                        HighlightElement(elements[0]);
                        if (!args.Contains("UseJavaScript"))
                            ClickElement(elements[0]);
                        else
                            js.ExecuteScript("arguments[0].click();", elements[0]);
                    }
                    // Reached after the single-match click, and after the loop in the case where
                    // no click returned and no error was rethrown.
                    return "";
                }
                else
                {
                    // Logged as not found but still returned as "", the same value as success.
                    Logging.writeLog("LINK with a TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // When another element intercepted the click, the link is searched again and its
                // parent element is clicked instead. This retry always uses ClickElement, even
                // when "UseJavaScript" was passed.
                if (e.Message.Contains("element click intercepted: Element"))
                {
                    try
                    {
                        string xpath = args.Contains("NoRegEx")
                            ? "//a[text()=\"" + identifier + "\"]"
                            : "//a[contains(text(), \"" + identifier + "\")]";
                        ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                        if (elements.Count > 0)
                        {
                            if (elements.Count > 1)
                            {
                                // With several matches, the parent of the first displayed one is
                                // clicked. If none is displayed, First throws; the inner catch
                                // logs that error, and the original message then decides the
                                // return value.
                                IWebElement _el = elements.First(x => x.Displayed).FindElement(By.XPath("./.."));
                                HighlightElement(_el);
                                ClickElement(_el);
                            }
                            else
                            {
                                // With one match its parent is clicked, whether or not it is
                                // displayed.
                                IWebElement _el = elements[0].FindElement(By.XPath("./.."));
                                HighlightElement(_el);
                                ClickElement(_el);
                            }
                            return "";
                        }
                        return "";
                    }
                    catch (Exception _ex)
                    {
                        // If the retry fails, control falls through to the checks on the original
                        // exception `e`, not on this one.
                        Logging.writeLog("ERROR " + _ex.Message, LogFileName);
                    }
                }
                // These messages mean the browser window, session or WebDriver connection is gone.
                // Only the last two are compared with case kept; the rest are lowercased first.
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                // Any other error, including an intercepted click whose retry also failed, ends
                // here.
                return "Failed";
            }
        }
        /// <summary>
        /// Clicks the match at the zero-based position Index, with no per-element retry and no
        /// "UseJavaScript" option. Only an empty result is checked. With 2 matches and Index 2, the
        /// indexer throws, and the catch returns "Failed".
        /// </summary>
        public string LinkByTextAndIndexClick(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TEXT of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//a[text()=\"" + identifier + "\"]"
                 : "//a[contains(text(), \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[Index]);
                    ClickElement(elements[Index]);
                    return "";
                }
                else
                {
                    Logging.writeLog("LINK with a TEXT of " + identifier + " not found", LogFileName);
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
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Clicks the first anchor matching the class, in document order.
        /// </summary>
        public string LinkByClassClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a CLASS of " + identifier, LogFileName);

                // Exact mode compares the whole class attribute. For example, "btn" does not match
                // class="btn primary", while the default contains() matches it and also matches
                // "btn-large".
                string xpath = args.Contains("NoRegEx")
                 ? "//a[@class=\"" + identifier + "\"]"
                 : "//a[contains(@class, \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    IWebElement _el = elements[0];
                    // A disabled first match is not clicked, yet "" is still returned, the same
                    // value as a successful click. Later matches are not tried.
                    if (_el.Enabled)
                    {
                        HighlightElement(_el);
                        ClickElement(_el);
                    }
                    return "";
                }
                else
                {
                    Logging.writeLog("LINK with CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // This list lacks the closed-window message that LinkByTextClick checks, so that
                // error yields "Failed" here.
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                   || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Returns the rendered text of the first matching anchor. An anchor with empty text and a
        /// missing anchor both give "".
        /// </summary>
        public string LinkByClassGetText(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx")
                 ? "//a[@class=\"" + identifier + "\"]"
                 : "//a[contains(@class, \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return elements[0].Text;
                }
                else
                {
                    Logging.writeLog("LINK with CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                   || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Reports whether any anchor matches by id. FindElement throws when nothing matches, and
        /// the catch turns that into false. Unlike the click methods, the match here is exact
        /// unless "UseRegEx" is given.
        /// </summary>
        public bool LinkByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                    ? "//a[contains(@id, \"" + identifier + "\")]"
                    : "//a[@id=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Always an exact match on name; `args` is not read.
        /// </summary>
        public bool LinkByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = "//a[@name=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Always an exact match on the whole class attribute, so a link carrying several classes
        /// is found only by its full class string.
        /// </summary>
        public bool LinkByClassExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = "//a[@class=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Always an exact match on title; `args` is not read.
        /// </summary>
        public bool LinkByTitleExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = "//a[@title=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Text matching here is exact by default and becomes contains() only with "UseRegEx",
        /// which is the reverse of LinkByTextClick's default.
        /// </summary>
        public bool LinkByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                  ? "//a[contains(text(), \"" + identifier + "\")]"
                  : "//a[text()=\"" + identifier + "\"]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The href attribute is compared as it is written in the markup, so a relative link must
        /// be given in its relative form, or matched in part with "UseRegEx".
        /// </summary>
        public bool LinkByHRefExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                    ? "//a[contains(@href, \"" + identifier + "\")]"
                    : "//a[@href=\"" + identifier + "\"]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Clicks the first anchor whose href matches. A disabled first match is skipped silently
        /// and still returns "".
        /// </summary>
        public string LinkByHRefClick(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                    ? "//a[contains(@href, \"" + identifier + "\")]"
                    : "//a[@href=\"" + identifier + "\"]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    IWebElement _el = elements[0];
                    if (_el.Enabled)
                    {
                        HighlightElement(_el);
                        ClickElement(_el);
                    }
                    return "";
                }
                else
                {
                    Logging.writeLog("LINK with HREF of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                   || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        #endregion

        #region "Table"

        /// <summary>
        /// Returns the text of the matched td at position Index, zero-based.
        /// </summary>
        public string TableCellByClassAndByIndexGetText(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TableCell with a Class of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//td[@class='" + identifier + "']"
                 : "//td[contains(@class,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                // Bounds are checked, so an Index past the end returns "". For example, with 3
                // matches, Index 3 gives "" while Index 2 reads the third cell. A negative Index
                // passes this check, and the indexer throws, which gives "Failed".
                if (elements.Count > Index)
                {
                    return elements[Index].Text;
                }
                else
                {
                    Logging.writeLog("TaboleCell with a class of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Returns the text of the cell right after the cell holding TextToFind, for label and
        /// value tables. Unlike the methods above, errors always give "Failed" and never "NoPage".
        /// </summary>
        public string TableCellByTextGetNextSiblingText(string TextToFind, params string[] args)
        {
            try
            {
                // Exact mode puts TextToFind in single quotes and "UseRegEx" mode in double
                // quotes, so the quote that breaks the XPath differs between modes.
                string xpath = args.Contains("UseRegEx")
                    ? "//td[contains(text(), \"" + TextToFind + "\")]"
                    : "//td[text()='" + TextToFind + "']";

                ReadOnlyCollection<IWebElement> parentElements = _driver.FindElements(By.XPath(xpath));
                if (parentElements.Count > 0)
                {
                    // When several cells match, the last one in document order is used.
                    IWebElement _tblCell = parentElements[parentElements.Count - 1];
                    // FindElement takes the first following sibling, which is the next cell in the
                    // same row. If there is none, it throws, and the result is "Failed".
                    IWebElement _childTblCell = _tblCell.FindElement(By.XPath("following-sibling::*"));
                    if (args.Contains("Highlight")) HighlightElement(_childTblCell);
                    return _childTblCell.Text;
                }
                else
                {

                    //Try another Method
                    ReadOnlyCollection<IWebElement> _trs = _driver.FindElements(By.TagName("tr"));
                    // This fallback covers text that text() cannot see, such as text inside nested
                    // tags, because Text is the row's whole rendered text. For example, a row
                    // showing "Total 42" is found for "Total".
                    IWebElement _tr = _trs.FirstOrDefault(t => t.Text.Contains(TextToFind));
                    if (_tr != null)
                    {
                        ReadOnlyCollection<IWebElement> _tds = _tr.FindElements(By.TagName("td"));
                        // Within that row, the first td whose text contains TextToFind is used, or
                        // the first td if none does. In the example, td "Total" is found and its
                        // next sibling "42" is returned. A matching row with no td cells makes
                        // _tds[0] throw, which gives "Failed".
                        ReadOnlyCollection<IWebElement> _followers = (_tds.FirstOrDefault(d => d.Text.Contains(TextToFind)) ?? _tds[0]).FindElements(By.XPath("following-sibling::*"));
                        if (_followers.Count > 0)
                        {
                            if (args.Contains("Highlight")) HighlightElement(_followers[0]);
                            return _followers[0].Text;
                        }
                        else
                        {
                            Logging.writeLog("NEXT SIBLING of TABLE CELL with TEXT of " + TextToFind + " not found.", LogFileName);
                        }
                    }
                    else
                    {
                        Logging.writeLog("NEXT SIBLING of TABLE CELL with TEXT of " + TextToFind + " not found.", LogFileName);
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                Logging.writeLog("Returning Failed", LogFileName);
                // Any exception in either path, including a lost session, is reported as "Failed".
                return "Failed";
            }
            // Reached only when the fallback found no matching row or no following cell.
            return "";
        }
        /// <summary>
        /// Here index picks among the matched cells in the first path, and among the matched rows
        /// in the fallback path.
        /// </summary>
        public string TableCellByTextAndIndexGetNextSiblingText(string TextToFind, int index, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                    ? "//td[contains(text(), \"" + TextToFind + "\")]"
                    : "//td[text()='" + TextToFind + "']";

                ReadOnlyCollection<IWebElement> parentElements = _driver.FindElements(By.XPath(xpath));
                if (parentElements.Count > 0)
                {
                    // Unlike the method above, this uses the cell at position index and not the
                    // last one; an index out of range throws and gives "Failed".
                    IWebElement _tblCell = parentElements[index];
                    IWebElement _childTblCell = _tblCell.FindElement(By.XPath("following-sibling::*"));
                    return _childTblCell.Text;
                }
                else
                {
                    //Try another Method
                    ReadOnlyCollection<IWebElement> _trs = _driver.FindElements(By.TagName("tr"));
                    // ElementAt throws when fewer than index + 1 rows contain the text, so too few
                    // matching rows end in "Failed" rather than in the log line below.
                    IWebElement _tr = _trs.Where(t => t.Text.Contains(TextToFind)).ElementAt(index);
                    if (_tr != null)
                    {
                        ReadOnlyCollection<IWebElement> _tds = _tr.FindElements(By.TagName("td"));
                        // Cell choice within the row works as in
                        // TableCellByTextGetNextSiblingText: first td containing the text, else
                        // the first td.
                        ReadOnlyCollection<IWebElement> _followers = (_tds.FirstOrDefault(d => d.Text.Contains(TextToFind)) ?? _tds[0]).FindElements(By.XPath("following-sibling::*"));
                        if (_followers.Count > 0)
                        {
                            return _followers[0].Text;
                        }
                        else
                        {
                            Logging.writeLog("NEXT SIBLING of TABLE CELL with TEXT of " + TextToFind + " not found.", LogFileName);
                        }
                    }
                    else
                    {
                        Logging.writeLog("NEXT SIBLING of TABLE CELL with TEXT of " + TextToFind + " not found.", LogFileName);
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                Logging.writeLog("Returning Failed", LogFileName);
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Returns the Displayed state of the first matching table, so a table that is present but
        /// hidden counts as absent. GetTableById and TableByIdGetRows rely on this check.
        /// </summary>
        public bool TableByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                     ? "//table[contains(@id, \"" + identifier + "\")]"
                     : "//table[@id=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return _e.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Like TableByIdExists, a hidden table gives false; by default the whole class attribute
        /// must match.
        /// </summary>
        public bool TableByClassExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                     ? "//table[contains(@class, \"" + identifier + "\")]"
                     : "//table[@class=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return _e.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the table checks, a row is reported as present even when it is hidden.
        /// </summary>
        public bool TableRowByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                     ? "//tr[contains(@id, \"" + identifier + "\")]"
                     : "//tr[@id=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// A hidden cell still counts as present.
        /// </summary>
        public bool TableCellByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                    ? "//td[contains(@id, \"" + identifier + "\")]"
                    : "//td[@id=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// A hidden cell still counts as present; by default the whole class attribute must match.
        /// </summary>
        public bool TableCellByClassExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx")
                     ? "//td[contains(@class, \"" + identifier + "\")]"
                     : "//td[@class=\"" + identifier + "\"]";
                IWebElement _e = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the rendered text of the first matching table, which includes the text of all
        /// its rows and cells.
        /// </summary>
        public string TableByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of Table with an ID of " + identifier, LogFileName);

                // Matching here is in part by default and exact with "NoRegEx", the reverse of
                // TableByIdExists.
                string xpath = args.Contains("NoRegEx")
                 ? "//table[@id='" + identifier + "']"
                 : "//table[contains(@id,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return elements[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Returns the text of the first td whose id matches, in part unless "NoRegEx" is given.
        /// </summary>
        public string TableCellByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TABLECELL with an ID of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//td[@id='" + identifier + "']"
                 : "//td[contains(@id,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return elements[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an TABLECELL of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }
        /// <summary>
        /// Returns the text of the first tr whose id matches, in part unless "NoRegEx" is given.
        /// </summary>
        public string TableRowByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TABLEROW with an ID of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//tr[@id='" + identifier + "']"
                 : "//tr[contains(@id,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    return elements[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an TABLEROW of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first td whose direct text matches, in part unless "NoRegEx" is given. There
        /// is no highlight step, and no retry on another match.
        /// </summary>
        public string TableCellByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK TABLECELL with TEXT of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//td[text()='" + identifier + "']"
                 : "//td[contains(text(),'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // Only the first match in document order is clicked; "" is returned after the
                    // click.
                    ClickElement(elements[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("TABLECELL with a TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    e.Message.ToLower().Contains("chrome not reachable")
                    || e.Message.ToLower().Contains("invalid session id")
                    || e.Message.ToLower().Contains("no such window: target window already closed")
                    || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || e.Message.Contains("Unable to connect to the remote server")
                    )
                    return "NoPage";

                return "Failed";
            }
        }

        /// <summary>
        /// Reports whether the first td matching the text is displayed. A hidden first match gives
        /// false even when a later match is visible.
        /// </summary>
        public bool TableCellByTextExists(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to FIND TABLECELL with the TEXT of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx")
                 ? "//td[text()=\"" + identifier + "\"]"
                 : "//td[contains(text(), \"" + identifier + "\")]";

                IWebElement _tc = _driver.FindElement(By.XPath(xpath));
                return _tc.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null both when the table is missing or hidden and when the lookup throws, so
        /// callers must check for null before use.
        /// </summary>
        public IWebElement GetTableById(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Table with an ID of " + identifier, LogFileName);
                // The same args go to TableByIdExists, and both read "UseRegEx", so the lookup
                // matches the id exactly, or in part, as the check did.
                if (TableByIdExists(identifier, args))
                {
                    // The table is searched a second time after the check, and FindElement returns
                    // the first match. In "UseRegEx" mode that can differ from a displayed table
                    // if several ids contain the identifier.
                    string xpath = !args.Contains("UseRegEx")
                     ? "//table[@id='" + identifier + "']"
                     : "//table[contains(@id,'" + identifier + "')]";

                    IWebElement _table = _driver.FindElement(By.XPath(xpath));
                    return _table;
                }
                else
                {
                    Logging.writeLog("Table not found. . .", LogFileName);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR - " + e.Message, LogFileName);
            }
            return null;
        }
        /// <summary>
        /// Returns the tr elements of the table, or null when the table is missing, hidden or the
        /// lookup throws. An empty collection means the table was found but has no rows.
        /// </summary>
        public ReadOnlyCollection<IWebElement> TableByIdGetRows(string identifier, params string[] args)
        {
            try
            {
                if (TableByIdExists(identifier, args))
                {
                    Logging.writeLog("Attempting to Get Rows of Table with an ID of " + identifier, LogFileName);

                    string xpath = !args.Contains("UseRegEx")
                     ? "//table[@id='" + identifier + "']"
                     : "//table[contains(@id,'" + identifier + "')]";

                    IWebElement _table = _driver.FindElement(By.XPath(xpath));
                    // By.TagName searches all descendants, so rows of tables nested inside this
                    // one are included, in document order.
                    ReadOnlyCollection<IWebElement> _rows = _table.FindElements(By.TagName("tr"));
                    if (_rows.Count == 0) Logging.writeLog("No TableRows were found for Table with an ID of " + identifier, LogFileName);
                    return _rows;
                }

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR - " + e.Message, LogFileName);
            }
            // Reached when TableByIdExists is false, since that branch does not log anything.
            return null;
        }
        /// <summary>
        /// Returns the header and data cells below the row together, in document order, or null if
        /// the lookup throws. An empty collection means the row has no cells.
        /// </summary>
        public ReadOnlyCollection<IWebElement> TableRowGetCells(IWebElement tableRow, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get TableCells From a TableRow", LogFileName);
                // The union picks td and th at any depth, so a row that holds a nested table also
                // yields that table's cells.
                ReadOnlyCollection<IWebElement> _cells = tableRow.FindElements(By.XPath(".//td | .//th"));
                if (_cells.Count == 0) Logging.writeLog("No TableCell Headers or TableCells were found in the Submitted TableRow", LogFileName);
                return _cells;
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR - " + e.Message, LogFileName);
            }
            return null;
        }
        /// <summary>
        /// Returns the rows under an element already in hand, such as the one from GetTableById, or
        /// null if the lookup throws. As in TableByIdGetRows, rows of nested tables are included.
        /// </summary>
        public ReadOnlyCollection<IWebElement> TableGetRows(IWebElement table, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get TableRows From a Table", LogFileName);
                ReadOnlyCollection<IWebElement> _rows = table.FindElements(By.TagName("tr"));
                if (_rows.Count == 0) Logging.writeLog("No TableRows were found in the Submitted Table", LogFileName);
                return _rows;
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR - " + e.Message, LogFileName);
            }
            return null;
        }
        #endregion
    }
}
