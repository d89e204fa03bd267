/*
 * Finds links, table parts and divs in the current browser page and clicks them, reads their text
 * or reports whether they exist. Each method builds one XPath from the identifier and a flag in
 * args, queries the shared _driver, and link clicks pass the element to HighlightElement before
 * ClickElement. String methods answer through the return value: an empty string for a click done,
 * text read or nothing found, "NoPage" when the exception message holds one of several
 * lost-session or connection phrases, and "Failed" for other errors. Bool methods return false on
 * any exception. Misses and errors are written to LogFileName through Logging.writeLog.
 */
using AngleSharp.Dom;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;


using System;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;

using Keys = OpenQA.Selenium.Keys;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        #region Ancore and Link Functions
        /// <summary>
        /// Clicks an anchor found by its text. When the click is intercepted by another element, it
        /// retries on the anchor's parent, and it sorts any other exception into "NoPage" or
        /// "Failed".
        /// </summary>
        public string LinkByTextClick(string identifier, params string[] args)
        {
            try
            {

                Logging.writeLog("Attempting to CLICK LINK with a TEXT of " + identifier, LogFileName);
                // With "NoRegEx" the XPath uses text()="…". In XPath 1.0 this is true when any
                // direct text node of the anchor equals the identifier. Otherwise contains(text(),
                // …) does a substring test on the first direct text node only. Text inside a
                // nested span is seen by neither form.
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//a[text()=\"" + identifier + "\"]";
                }
                else
                    cLite = "//a[contains(text(), \"" + identifier + "\")]";

       
                // FindElements returns an empty collection rather than throwing when nothing
                // matches, so the count drives the not-found branch. Exceptions that reach the
                // catch come from the driver, HighlightElement or ClickElement.
                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    // With several matches each is tried in turn and the first click that does not
                    // throw wins; per-element errors are logged and the loop moves on, and an error
                    // on the last one is passed to the outer handler.
                    if (wc.Count > 1)
                    {
                        foreach (IWebElement wce in wc)
                        {
                            try
                            {
                                HighlightElement(wce);
                                ClickElement(wce);
                                return "";      //Success
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                                // The bare throw rethrows the same exception object. This lets the
                                // outer handler still see an intercepted-click message and try the
                                // parent element.
                                if (wce == wc[wc.Count - 1]) throw;
                            }
                        }
                    }
                    else
                    {
                        // A lone match is highlighted and clicked with no check of visibility or
                        // Enabled. Any exception goes straight to the outer handler.
                        HighlightElement(wc[0]);
                        ClickElement(wc[0]);
                    }
                    return "";      //Success
                }
                else
                {
                    // A missing link is logged but returns the same empty string as a successful
                    // click, so the return value alone does not tell the two apart.
                    Logging.writeLog("LINK with a TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }

                  
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // Only this message starts the retry below, which clicks the parent element of a
                // matching anchor (XPath ./..) in place of the anchor.
                if (ex.Message.Contains("element click intercepted: Element"))
                {
                    try
                    {
                       
                        //Click the parent of the link instead
                        string cXpath;
                        if (args.Contains("NoRegEx"))
                        {
                            cXpath = "//a[text()=\"" + identifier + "\"]";
                        }
                        else
                            cXpath = "//a[contains(text(), \"" + identifier + "\")]";

                        // The collection from the try block is out of scope here, so the same
                        // XPath is built and queried again. The page may have changed since the
                        // first query, so the count and order of matches can differ.
                        System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cXpath));
                        if (wc.Count > 0)
                        {
                            if (wc.Count > 1)
                            {
                                // With several matches, the parent of the first displayed anchor
                                // is clicked. If none is displayed, First throws
                                // InvalidOperationException, which the inner catch logs.
                                IWebElement wcParent = wc.First(x => x.Displayed).FindElement(By.XPath("./.."));
                                HighlightElement(wcParent);
                                ClickElement(wcParent);
                            }
                            else
                            {
                                // A single match has its parent clicked whether or not the anchor
                                // itself is displayed.
                                IWebElement wcParent = wc[0].FindElement(By.XPath("./.."));
                                HighlightElement(wcParent);
                                ClickElement(wcParent);
                            }
                           

                            return "";      //Success
                        }
                        else
                        {

                            // If the re-query finds nothing, the method returns an empty string
                            // without logging a miss.
                            return "";
                        }
                    }
                    catch (Exception exk)
                    {
                        // A failed parent click does not return here. Control falls through to the
                        // classification below, which tests the original exception ex, not exk, so
                        // the result depends on the first error's message.
                        Logging.writeLog("ERROR " + exk.Message, LogFileName);
                    }

                }



                // The first three phrases are matched against the lowercased message, and the last
                // two are matched case-sensitively. For example, "Invalid Session ID" lowercases
                // to "invalid session id" and returns "NoPage", while an "element not
                // interactable" message returns "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Clicks the match at zero-based Index in document order. The guard only checks that some
        /// link matched, so Index 2 with two matches makes wc[2] throw ArgumentOutOfRangeException,
        /// which is logged and returns "Failed". Unlike LinkByTextClick, there is no parent-click
        /// retry for intercepted clicks.
        /// </summary>
        public string LinkByTextAndIndexClick(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TEXT of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//a[text()=\"" + identifier + "\"]";
                }
                else
                    cLite = "//a[contains(text(), \"" + identifier + "\")]";


                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    HighlightElement(wc[Index]);
                    ClickElement(wc[Index]);
                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("LINK with a TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }


            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Clicks the first anchor whose class attribute matches. With "NoRegEx" the whole
        /// attribute must equal the identifier, so class="btn primary" does not match "btn".
        /// Without the flag, contains() is a substring test, so "btn" also matches "btn-link" and
        /// "submit-btn".
        /// </summary>
        public string LinkByClassClick(string identifier, params string[] args)
        {
            try
            {

                Logging.writeLog("Attempting to CLICK LINK with a CLASS of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//a[@class=\"" + identifier + "\"]";
                }
                else
                    cLite = "//a[contains(@class, \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {

                    IWebElement wce = wc[0];
                    // Only the first match is considered. If it is not Enabled, it is not clicked,
                    // no later match is tried, and the method still returns an empty string.
                    if (wce.Enabled)
                    {

                        HighlightElement(wce);
                        ClickElement(wce);

                    }

                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("LINK with CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }



            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // This phrase list has no closed-window check, so a "no such window" error returns
                // "Failed" here rather than "NoPage".
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Returns the text of the first anchor matching the class by the same rules as
        /// LinkByClassClick, or "" when none matches. A matched link with no visible text also
        /// yields "", the same as a miss.
        /// </summary>
        public string LinkByClassGetText(string identifier, params string[] args)
        {
            try
            {
                //Selenium
                string cLite;
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//a[@class=\"" + identifier + "\"]";
                }
                else
                    cLite = "//a[contains(@class, \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    // Text is the element's rendered, visible text as Selenium reports it, so a
                    // hidden link returns an empty string.
                    return wc[0].Text;
                }
                else
                {
                    Logging.writeLog("LINK with CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// The flag here is "UseRegEx" and the default is the exact match, the reverse of the click
        /// methods' "NoRegEx". FindElement throws NoSuchElementException when nothing matches, so a
        /// missing link reaches the catch and returns false. Visibility is not checked.
        /// </summary>
        public bool LinkByIdExists(string identifier, params string[] args)
        {
            try
            {

                //Selenium
                string cLite;

                if (args.Contains("UseRegEx"))
                {
                    cLite = "//a[contains(@id, \"" + identifier + "\")]";
                }
                else
                    cLite = "//a[@id=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                if (wce != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Matches the name attribute exactly; args is accepted but not read. Any exception,
        /// including no match, gives false.
        /// </summary>
        public bool LinkByNameExists(string identifier, params string[] args)
        {
            try
            {
                var cLite = "//a[@name=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                if (wce != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The class attribute must equal the identifier as a whole string, so a link with
        /// class="nav active" is not found by "nav". args is not read.
        /// </summary>
        public bool LinkByClassExists(string identifier, params string[] args)
        {
            try
            {

                //Selenium
                var cLite = "//a[@class=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                if (wce != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Exact match on the title attribute; args is not read. A missing element ends in the
        /// catch and returns false.
        /// </summary>
        public bool LinkByTitleExists(string identifier, params string[] args)
        {
            try
            {

                //Selenium
                var cLite = "//a[@title=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                if (wce != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Counts matches with FindElements, so the false case needs no exception, and hidden
        /// anchors count as present. Exact text()= is the default, and "UseRegEx" switches to a
        /// substring test on the first text node.
        /// </summary>
        public bool LinkByTextExists(string identifier, params string[] args)
        {
            try
            {

                //Selenium
                string cLite;

                if (args.Contains("UseRegEx"))
                {
                    cLite = "//a[contains(text(), \"" + identifier + "\")]";
                }
                else
                    cLite = "//a[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool LinkByHRefExists(string identifier, params string[] args)
        {
            try
            {

                string cXpath;
                if (args.Contains("UseRegEx"))
                {
                    cXpath = "//a[contains(@href, \"" + identifier + "\")]";
                }
                else
                    cXpath = "//a[@href=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cXpath));
                if (wc.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clicks the first anchor whose href matches, as in LinkByHRefExists. As in
        /// LinkByClassClick, a first match that is not Enabled is skipped with "" returned, and the
        /// error phrase list has no closed-window check.
        /// </summary>
        public string LinkByHRefClick(string identifier, params string[] args)
        {
            try
            {

                string cXpath;
                if (args.Contains("UseRegEx"))
                {
                    cXpath = "//a[contains(@href, \"" + identifier + "\")]";
                }
                else
                    cXpath = "//a[@href=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cXpath));
                if (wc.Count > 0)
                {


                    IWebElement wce = wc[0];
                    if (wce.Enabled)
                    {

                        HighlightElement(wce);
                        ClickElement(wce);

                    }

                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("LINK with HREF of " + identifier + " not found", LogFileName);
                    return "";
                }



            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }

            }
        }
        #endregion

        #region Table
        /// <summary>
        /// Returns the text of the td at zero-based Index among the cells whose class matches, in
        /// document order. Example: with three matching cells, Index 2 returns the third cell's
        /// text, and Index 3 logs a miss and returns "".
        /// </summary>
        public string TableCellByClassAndByIndexGetText(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TableCell with a Class of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//td[@class='" + identifier + "']";
                }
                else
                    cLite = "//td[contains(@class," + "'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                // Count > Index rejects indexes that are too large. A negative Index passes this
                // test, though: with no matches and Index -1, 0 > -1 holds, wc[-1] throws, and the
                // method returns "Failed".
                if (wc.Count > Index)
                {
                    return wc[Index].Text;
                }
                else
                {
                    Logging.writeLog("TaboleCell with a class of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Returns the text of the element that follows a td found by its text. Here "UseRegEx"
        /// selects the substring test and exact text is the default. When several cells match
        /// directly, the last one in document order is used.
        /// </summary>
        public string TableCellByTextGetNextSiblingText(string TextToFind, params string[] args)
        {
            try
            {
                string cXpath;
                if (args.Contains("UseRegEx"))
                {
                    cXpath = "//td[contains(text(), \"" + TextToFind + "\")]";
                }
                else
                    cXpath = "//td[text()='" + TextToFind + "']";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cXpath));
                if (wc.Count > 0)
                {
                    // following-sibling::* yields all later siblings in document order, and
                    // FindElement takes the first, the adjacent cell. If the matched cell is last
                    // in its row, FindElement throws and the method returns "Failed" without
                    // trying the row fallback.
                    IWebElement wce = wc[wc.Count - 1].FindElement(By.XPath("following-sibling::*"));
                    // Highlighting happens only with the "Highlight" flag and applies to the value
                    // cell, not the cell that holds the searched text.
                    if (args.Contains("Highlight")) HighlightElement(wce);
                    return wce.Text;
                }
                else
                {
                    //Get all ROWS
                    var rows = _driver.FindElements(By.TagName("tr"));

                    // Fallback for labels whose text is split or nested: takes the first row whose
                    // full text contains the label and reads the cell after the cell holding the
                    // label (or after the first cell). A row without cells throws and returns
                    // "Failed".
                    IWebElement row = rows.FirstOrDefault(t => t.Text.Contains(TextToFind));
                    // A row's Text includes the text of any nested table, and rows come in
                    // document order. So an outer row that holds a nested table is found before
                    // the inner rows that contain the label.
                    if (row != null)
                    {
                        // By.TagName("td") searches all descendants, so cells of nested tables are
                        // included in columns as well.
                        var columns = row.FindElements(By.TagName("td"));
                        // String.Contains is case-sensitive, so "Total" does not find a cell
                        // reading "TOTAL". Only later siblings of the chosen cell are read, so a
                        // value placed before the label is never returned.
                        var isHighlightedColumns = (columns.FirstOrDefault(c => c.Text.Contains(TextToFind)) ?? columns[0]).FindElements(By.XPath("following-sibling::*"));
                        if (isHighlightedColumns.Count > 0)
                        {
                            if (args.Contains("Highlight")) HighlightElement(isHighlightedColumns[0]);
                            return isHighlightedColumns[0].Text;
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

                // Reached only after the direct query and the row fallback both found nothing;
                // that miss has already been logged.
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                Logging.writeLog("Returning Failed", LogFileName);
                // Unlike the other string methods, every exception here returns "Failed", so a
                // lost session is not reported as "NoPage".
                return "Failed";
            }
        }

        /// <summary>
        /// Same as above but picks the match at a zero-based index; an index beyond the matches, or
        /// beyond the matching rows in the fallback, throws and returns "Failed".
        /// </summary>
        public string TableCellByTextAndIndexGetNextSiblingText(string TextToFind, int index, params string[] args)
        {
            try
            {
                string cXpath;
                if (args.Contains("UseRegEx"))
                {
                    cXpath = "//td[contains(text(), \"" + TextToFind + "\")]";
                }
                else
                    cXpath = "//td[text()='" + TextToFind + "']";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cXpath));
                if (wc.Count > 0)
                {
                    // The index picks among the direct matches in document order. This method
                    // reads no "Highlight" flag.
                    IWebElement wce = wc[index].FindElement(By.XPath("following-sibling::*"));
                    return wce.Text;
                }
                else
                {
                    //Get all ROWS
                    var rows = _driver.FindElements(By.TagName("tr"));

                    // Where keeps, in document order, the rows whose text contains the label, and
                    // ElementAt(index) takes one. With two such rows, index 2 throws
                    // ArgumentOutOfRangeException and the method returns "Failed".
                    IWebElement row = rows.Where(t => t.Text.Contains(TextToFind)).ElementAt(index);
                    if (row != null)
                    {
                        var columns = row.FindElements(By.TagName("td"));
                        var isHighlightedColumns = (columns.FirstOrDefault(c => c.Text.Contains(TextToFind)) ?? columns[0]).FindElements(By.XPath("following-sibling::*"));
                        if (isHighlightedColumns.Count > 0)
                        {
                            return isHighlightedColumns[0].Text;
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

                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                Logging.writeLog("Returning Failed", LogFileName);
                return "Failed";
            }
        }

        /// <summary>
        /// Returns the element's Displayed state rather than mere presence, so a table that is in
        /// the DOM but not shown gives false. With several matches, FindElement uses the first.
        /// </summary>
        public bool TableByIdExists(string identifier, params string[] args)
        {
            try
            {
                string cLite;
                if (args.Contains("UseRegEx"))
                {
                    cLite = "//table[contains(@id, \"" + identifier + "\")]";
                }
                else
                    cLite = "//table[@id=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                return wce.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same as TableByIdExists but on the class attribute. The exact default compares the whole
        /// attribute value, so one class out of several does not match.
        /// </summary>
        public bool TableByClassExists(string identifier, params string[] args)
        {
            try
            {
                string cLite;
                if (args.Contains("UseRegEx"))
                {
                    cLite = "//table[contains(@class, \"" + identifier + "\")]";
                }
                else
                    cLite = "//table[@class=\"" + identifier + "\"]";

                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                return wce.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Unlike the table checks, this returns true once FindElement finds any matching row,
        /// shown or hidden. Only a miss or another exception gives false.
        /// </summary>
        public bool TableRowByIdExists(string identifier, params string[] args)
        {
            try
            {

                string cLtie;
                if (args.Contains("UseRegEx"))
                {
                    cLtie = "//tr[contains(@id, \"" + identifier + "\")]";
                }
                else
                    cLtie = "//tr[@id=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLtie));

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Presence test for a td by id. It uses the same "UseRegEx" rule as TableRowByIdExists
        /// and, like it, ignores visibility.
        /// </summary>
        public bool TableCellByIdExists(string identifier, params string[] args)
        {
            try
            {
                string cLite;
                if (args.Contains("UseRegEx"))
                {
                    cLite = "//td[contains(@id, \"" + identifier + "\")]";
                }
                else
                    cLite = "//td[@id=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Presence test for a td by class. Without "UseRegEx", the whole class attribute must
        /// equal the identifier.
        /// </summary>
        public bool TableCellByClassExists(string identifier, params string[] args)
        {
            try
            {

                string cLite;
                if (args.Contains("UseRegEx"))
                {
                    cLite = "//td[contains(@class, \"" + identifier + "\")]";
                }
                else
                    cLite = "//td[@class=\"" + identifier + "\"]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the rendered text of the first table whose id matches, covering all of its
        /// visible rows and cells. "NoRegEx" makes the id match exact; without it, "orders" also
        /// matches "orders-archive".
        /// </summary>
        public string TableByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of Table with an ID of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//table[@id='" + identifier + "']";
                }
                else
                    cLite = "//table[contains(@id," + "'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    return wc[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Returns the visible text of the first td whose id matches under the same flag rules, or
        /// "" when none matches.
        /// </summary>
        public string TableCellByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TABLECELL with an ID of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//td[@id='" + identifier + "']";
                }
                else
                    cLite = "//td[contains(@id," + "'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    return wc[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an TABLECELL of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                       ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Returns the visible text of every cell in the first tr whose id matches, under the same
        /// flag rules as TableByIdGetText.
        /// </summary>
        public string TableRowByIdGetText(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of TABLEROW with an ID of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//tr[@id='" + identifier + "']";
                }
                else
                    cLite = "//tr[contains(@id," + "'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    return wc[0].Text;
                }
                else
                {
                    Logging.writeLog("Span with an TABLEROW of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Clicks the first td whose text matches. Unlike the link clicks, it neither highlights
        /// the cell nor tries other matches when the click fails.
        /// </summary>
        public string TableCellByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK TABLECELL with TEXT of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//td[text()='" + identifier + "']";
                }
                else
                    cLite = "//td[contains(text()," + "'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    ClickElement(wc[0]);
                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("TABLECELL with a TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }



            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// This check uses "NoRegEx" for the exact form, unlike the other Exists methods, and
        /// returns Displayed for the first match. A hidden first cell therefore gives false even if
        /// a later matching cell is visible.
        /// </summary>
        public bool TableCellByTextExists(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to FIND TABLECELL with the TEXT of " + identifier, LogFileName);
                //Selenium
                string cLite;
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//td[text()=\"" + identifier + "\"]";
                }
                else
                    cLite = "//td[contains(text(), \"" + identifier + "\")]";
                IWebElement wce = _driver.FindElement(By.XPath(cLite));
                return wce.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Div
        /// <summary>
        /// Clicks the first div whose id matches. The default substring test means "menu" also
        /// matches ids such as "menu-item" or "topmenu", and whichever comes first in document
        /// order is clicked.
        /// </summary>
        public string DivByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with an ID of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//div[@id='" + identifier + "']";
                }
                else
                    cLite = "//div[contains(@id,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    // Clicked without highlighting and without checking visibility; a click error
                    // goes to the catch.
                    ClickElement(wc[0]);

  
                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("DIV with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// Clicks the first div whose class matches. Under the default substring test, one class
        /// name out of several in the attribute is enough.
        /// </summary>
        public string DivByClassClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with a Class of " + identifier, LogFileName);
                string cLite;

                //Selenium
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//div[@class='" + identifier + "']";
                }
                else
                    cLite = "//div[contains(@class,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    ClickElement(wc[0]);


                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("DIV with a CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // Only three phrases are checked here, so messages about the remote WebDriver
                // server or connecting to the remote server return "Failed", not "NoPage".
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed"))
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
        /// Clicks a div matched by its direct text. Exact text()= applies with "NoRegEx"; otherwise
        /// the substring test runs on the first text node.
        /// </summary>
        public string DivByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TEXT of " + identifier, LogFileName);
                //Selenium
                string cLite;
                if (args.Contains("NoRegEx"))
                {
                    cLite = "//div[text()='" + identifier + "']";
                }
                else
                    cLite = "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> wc = _driver.FindElements(By.XPath(cLite));
                if (wc.Count > 0)
                {
                    if (wc.Count > 1)
                    {
                        // With several matches, the first displayed div is clicked. If none is
                        // displayed, First throws InvalidOperationException and the method returns
                        // "Failed". A single match is clicked whether displayed or not.
                        ClickElement(wc.First(x => x.Displayed));
                    }
                    else
                    {
                        ClickElement(wc[0]);
                    }

                    return "";      //Success
                }
                else
                {
                    Logging.writeLog("DIV with the TEXT of " + identifier + " not found", LogFileName);
                    return "";
                }



            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }

            }
        }
        #endregion
    }
}
