/*
 * Finds divs, spans and elements of any tag in the page held by _driver, using XPath built from
 * one identifier. It then reads their text, class or inline style, checks that they exist or are
 * shown, or clicks them through ClickElement. Each XPath tests an attribute or the text either for
 * exact equality or with XPath contains(), a substring test; a flag in args picks which, and no
 * regular expression is applied despite the flag names. Bool methods turn any exception into
 * false. String methods return the value or "" on a miss, and the click and span text methods also
 * return "NoPage" or "Failed" from their catch blocks. Nothing is stored between calls, so the
 * methods can run in any order once the driver holds a page.
 */
using OpenQA.Selenium;
using System;
using System.Linq;

namespace CyviRix.Automation {

    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium {
        /// <summary>
        /// Returns the Text of a div found by its text, so a short fragment can fetch the full
        /// wording of the div that holds it. Here a substring match is the default, and only
        /// "NoRegEx" in args requires a text node to equal identifier. With several matches the
        /// first displayed one wins; a single match is used even if hidden. Returns "" when nothing
        /// matches.
        /// </summary>
        public string DivByTextGetFullText(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK DIV with the TEXT of {identifier}", LogFileName);
                string myXpath;

                // In XPath 1.0, contains(text(), x) looks only at the div's first text node, while
                // text()='x' is true when any one of its text nodes equals x. For a div holding
                // "Total: ", then a bold tag, then " items", contains(text(),'items') fails while
                // text()='Total: ' succeeds.
                if (args.Contains("NoRegEx")) {
                    myXpath = $"//div[text()='{identifier}']";
                } else {
                    myXpath = $"//div[contains(text(),'{identifier}')]";
                }

                // FindElements gives an empty list rather than throwing when nothing matches, so a
                // miss reaches the "" return below instead of the catch.
                var divs = _driver.FindElements(By.XPath(myXpath));
                if (divs.Count > 0) {
                    // First(x => x.Displayed) throws when none of several matches is shown, and
                    // the catch then returns "Failed" instead of "".
                    if (divs.Count > 1) {
                        return divs.First(x => x.Displayed).Text;
                    }
                    return divs[0].Text;
                }
                Logging.writeLog($"DIV with the TEXT of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    // "NoPage" lets a caller stop its run, while "Failed" marks any other error,
                    // such as a lookup that throws; both differ from the "" of a plain miss.
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Uses the same lookup and choice of div as DivByTextGetFullText, then returns the Text of
        /// the element that NextSibling gives for the chosen div with 1 and an empty string, such
        /// as a value sitting beside its label. Any exception from NextSibling or from reading its
        /// result ends in the catch, giving "NoPage" or "Failed".
        /// </summary>
        public string DivByTextGetNextSiblingText(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK DIV with the TEXT of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//div[text()='{identifier}']";
                } else {
                    myXpath = $"//div[contains(text(),'{identifier}')]";
                }

                var divs = _driver.FindElements(By.XPath(myXpath));
                if (divs.Count > 0) {
                    if (divs.Count > 1) {
                        // With several matches only a displayed div is passed on; with one match
                        // it is passed on whether shown or not.
                        return NextSibling(divs.First(x => x.Displayed), 1, "").Text;
                    }
                    return NextSibling(divs[0], 1, "").Text;
                }
                Logging.writeLog($"DIV with the TEXT of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        public bool DivByIdExists(string identifier, params string[] args) {
            try {

                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@id, \"{identifier}\")]";
                } else {
                    myXpath = $"//div[@id=\"{identifier}\"]";
                }

                // FindElement takes the first match in document order and throws when there is
                // none; the catch turns that into false.
                var div = _driver.FindElement(By.XPath(myXpath));
                return div.Displayed;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// True when at least one div matches the name test, whether shown or not; only driver or
        /// XPath errors reach the catch.
        /// </summary>
        public bool DivByNameExists(string identifier, params string[] args) {
            try {

                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@name, \"{identifier}\")]";
                } else {
                    myXpath = $"//div[@name=\"{identifier}\"]";
                }

                var divs = _driver.FindElements(By.XPath(myXpath));
                if (divs.Count > 0) {
                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        public bool DivByClassExists(string identifier, params string[] args) {
            try {

                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@class, \"{identifier}\")]";
                } else {
                    myXpath = $"//div[@class=\"{identifier}\"]";
                }

                var divs = _driver.FindElements(By.XPath(myXpath));
                if (divs.Count > 0) {
                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Searches divs first, then header elements with the same text test, and returns true if
        /// either search finds anything; visibility is not checked. Substring matching is the
        /// default, and "NoRegEx" makes it exact.
        /// </summary>
        public bool DivByTextExists(string identifier, params string[] args) {
            try {


                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//div[text()='{identifier}']";
                } else {
                    myXpath = $"//div[contains(text(),'{identifier}')]";
                }

                var divs = _driver.FindElements(By.XPath(myXpath));

                if (divs.Count > 0) {
                    return true;
                }

                // Reached only when no div matched; the header search reuses the divs variable.
                if (args.Contains("NoRegEx"))
                {
                    myXpath = $"//header[text()='{identifier}']";
                }
                else
                {
                    myXpath = $"//header[contains(text(),'{identifier}')]";
                }

                divs = _driver.FindElements(By.XPath(myXpath));

                if (divs.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Returns the Text of the first div in document order that passes the class test. Any
        /// failure gives null, including no match, since FindElement throws then. Callers must
        /// handle null here, while DivByIdGetText and DivByNameGetText return "" in the same case.
        /// </summary>
        public string DivByClassGetText(string identifier, params string[] args) {
            try {

                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@class,\"{identifier}\")]";
                } else {
                    myXpath = $"//div[@class=\"{identifier}\"]";
                }

                var div = _driver.FindElement(By.XPath(myXpath));
                return div.Text;
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Picks the match at a zero-based index among all divs passing the class test, in document
        /// order: with three matches, index 2 is the last.
        /// </summary>
        public string DivByClassAndIndexGetText(string identifier, int index, params string[] args)
        {
            try
            {
                string myXpath;

                if (args.Contains("UseRegEx"))
                {
                    myXpath = $"//div[contains(@class,\"{identifier}\")]";
                }
                else
                {
                    myXpath = $"//div[@class=\"{identifier}\"]";
                }

                // An empty list or an index outside 0 to Count-1 throws here, and the catch
                // returns null.
                var div = _driver.FindElements(By.XPath(myXpath))[index];
                return div.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the Text of the first div passing the id test, or "" when none matches or the
        /// driver fails, so an empty div and a missing one give the same result.
        /// </summary>
        public string DivByIdGetText(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@id,\"{identifier}\")]";
                } else {
                    myXpath = $"//div[@id=\"{identifier}\"]";
                }

                var div = _driver.FindElement(By.XPath(myXpath));
                return div.Text;
            }
            catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Has the same shape as DivByIdGetText, using the name attribute; "" covers a missing div,
        /// an empty one and any exception.
        /// </summary>
        public string DivByNameGetText(string identifier, params string[] args)
        {
            try
            {
                string myXpath;

                if (args.Contains("UseRegEx"))
                {
                    myXpath = $"//div[contains(@name,\"{identifier}\")]";
                }
                else
                {
                    myXpath = $"//div[@name=\"{identifier}\"]";
                }

                var div = _driver.FindElement(By.XPath(myXpath));
                return div.Text;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Only the first matching div in document order is checked. If it is hidden the result is
        /// false even when a later match is shown, and a missing div also gives false.
        /// </summary>
        public bool DivByIdIsVisible(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//div[contains(@id,\"{identifier}\")]";
                } else {
                    myXpath = $"//div[@id=\"{identifier}\"]";
                }

                var div = _driver.FindElement(By.XPath(myXpath));
                if (div.Displayed) {
                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Matches the div by its text: a part of it with "UseRegEx", the whole text otherwise.
        /// </summary>
        public bool DivByTextIsVisible(string identifier, params string[] args)
        {
            try
            {
                string myXpath;

                if (args.Contains("UseRegEx"))
                {
                    myXpath = $"//div[contains(text(),\"{identifier}\")]";
                }
                else
                {
                    myXpath = $"//div[text()=\"{identifier}\"]";
                }

                // Only the first match is tested for Displayed, so a hidden first div gives false
                // even if a later one is shown; a miss throws and also gives false.
                var div = _driver.FindElement(By.XPath(myXpath));
                if (div.Displayed)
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

        /// <summary>
        /// args is ignored here: the class must equal the whole class attribute, with no substring
        /// option. True only when the first such div is shown.
        /// </summary>
        public bool DivByClassIsVisible(string identifier, params string[] args)
        {
            try
            {
                string myXpath;
                myXpath = $"//div[@class=\"{identifier}\"]";

                var div = _driver.FindElement(By.XPath(myXpath));
                if (div.Displayed)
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

        /// <summary>
        /// Reads the whole inline style attribute of the first div whose id equals identifier, for
        /// example "display: none; width: 10px", not only its display part, so the display rule has
        /// to be found within that string. args is ignored, and "" comes back on a miss or any
        /// error.
        /// </summary>
        public string DivByIdGetDisplayValue(string identifier, params string[] args) {
            try {

                var ele = _driver.FindElement(By.XPath($"//div[@id=\"{identifier}\"]"));
                return ele.GetAttribute("style");
            }
            catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Same as DivByIdGetDisplayValue, matched by the exact class attribute, so "btn" does not
        /// find a div with class "btn active".
        /// </summary>
        public string DivByClassGetDisplayValue(string identifier, params string[] args) {
            try {

                var ele = _driver.FindElement(By.XPath($"//div[@class=\"{identifier}\"]"));
                return ele.GetAttribute("style");
            }
            catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Clicks the first matching span in document order through ClickElement, whether or not it
        /// is shown. A substring text match is the default, and "NoRegEx" makes it exact.
        /// </summary>
        public string SpanByTextClick(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK SPAN with a TEXT of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[text()='{identifier}']";
                } else {
                    myXpath = $"//span[contains(text(),'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    // Both a click and a miss return "", so only the log tells them apart; errors
                    // give "NoPage" or "Failed" as in DivByTextGetFullText.
                    ClickElement(spans[0]);
                    return "";
                }
                Logging.writeLog($"Span with a Text of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }
        /// <summary>
        /// index is zero-based among all matching spans in document order. HighlightElement runs on
        /// the span before ClickElement clicks it.
        /// </summary>
        public string SpanByTextAndIndexClick(string identifier, int index, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK SPAN with TEXT of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[text()='{identifier}']";
                } else {
                    myXpath = $"//span[contains(text(), '{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    // The Count check only rules out an empty list: with two matches and index 2,
                    // spans[2] throws and the catch returns "Failed".
                    HighlightElement(spans[index]);
                    ClickElement(spans[index]);
                    return "";
                }
                Logging.writeLog($"Span with a Text of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }
        
        /// <summary>
        /// Same as SpanByTextAndIndexClick, but matches on class: exactly with "NoRegEx" and by
        /// substring otherwise, so "btn" also matches a span with class "btn active".
        /// </summary>
        public string SpanByClassAndByIndexClick(string identifier, int IndexNumber, params string[] args) 
        {
            try
            {
                Logging.writeLog($"Attempting to CLICK SPAN with a CLASS of {identifier} and an Index of {IndexNumber}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx"))
                {
                    myXpath = $"//span[@class='{identifier}']";
                }
                else
                {
                    myXpath = $"//span[contains(@class, '{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0)
                {
                    // An IndexNumber at or beyond the match count throws here and ends as
                    // "Failed", not as the "not found" log entry.
                    HighlightElement(spans[IndexNumber]);
                    ClickElement(spans[IndexNumber]);
                    return "";
                }
                Logging.writeLog($"Span with a CLASS of {identifier} not found.", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                }
                else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Clicks the first span whose id contains identifier, or equals it with "NoRegEx". A
        /// substring such as "name" also hits "username" and "lastname", and whichever comes first
        /// in the page is clicked.
        /// </summary>
        public string SpanByIdClick(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK SPAN with an ID of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[@id='{identifier}']";
                } else {
                    myXpath = $"//span[contains(@id,'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    ClickElement(spans[0]);
                    return "";
                }
                Logging.writeLog($"Span with an ID of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Same as SpanByIdClick, matched on the name attribute, clicking the first match in
        /// document order.
        /// </summary>
        public string SpanByNameClick(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK SPAN with a NAME of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[@name='{identifier}']";
                } else {
                    myXpath = $"//span[contains(@name,'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    ClickElement(spans[0]);
                    return "";
                }
                Logging.writeLog($"Span with an NAME of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Returns the Text of the first span passing the id test. "" covers both no match and an
        /// empty span, and errors give "NoPage" or "Failed".
        /// </summary>
        public string SpanByIdGetText(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to Get Text of SPAN with an ID of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[@id='{identifier}']";
                } else {
                    myXpath = $"//span[contains(@id,'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    return spans[0].Text;
                }
                Logging.writeLog($"Span with an ID of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Same as SpanByIdGetText, matched on the name attribute; substring match unless "NoRegEx"
        /// is given.
        /// </summary>
        public string SpanByNameGetText(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to Get Text of SPAN with an NAME of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[@name='{identifier}']";
                } else {
                    myXpath = $"//span[contains(@name,'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    return spans[0].Text;
                }
                Logging.writeLog($"Span with an NAME of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Same as SpanByIdGetText, matched on the class attribute; without "NoRegEx", "item" also
        /// reads a span with class "item selected".
        /// </summary>
        public string SpanByClassGetText(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to Get Text of SPAN with a CLASS of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//span[@class='{identifier}']";
                } else {
                    myXpath = $"//span[contains(@class,'{identifier}')]";
                }

                var spans = _driver.FindElements(By.XPath(myXpath));
                if (spans.Count > 0) {
                    return spans[0].Text;
                }
                Logging.writeLog($"Span with a CLASS of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// The flag is reversed again: an exact id by default, and a substring only with
        /// "UseRegEx". Visibility is not checked.
        /// </summary>
        public bool SpanByIdExists(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//span[contains(@id,'{identifier}')]";
                } else {
                    myXpath = $"//span[@id='{identifier}']";
                }

                // FindElement throws when no span matches, so reaching the return means one
                // exists; the found span itself is not used.
                var span = _driver.FindElement(By.XPath(myXpath));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// True when any span passes the class test, shown or not. The match is exact by default,
        /// and with "UseRegEx" contains() lets "btn" match "btn active".
        /// </summary>
        public bool SpanByClassExists(string identifier, params string[] args) {
            try {

                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//span[contains(@class,'{identifier}')]";
                } else {
                    myXpath = $"//span[@class='{identifier}']";
                }


                var span = _driver.FindElement(By.XPath(myXpath));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// args is ignored and the id must match exactly. False covers both a hidden first match
        /// and no match at all.
        /// </summary>
        public bool SpanByIdIsVisible(string identifier, params string[] args) {
            try {
                string myXpath;

                myXpath = $"//span[@id=\"{identifier}\"]";

                var span = _driver.FindElement(By.XPath(myXpath));
                return span.Displayed;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// An exact text match is the default here, the reverse of SpanByTextClick, where a
        /// substring is the default; "UseRegEx" switches to contains(), which tests only the first
        /// text node.
        /// </summary>
        public bool SpanByTextExists(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//span[contains(text(),'{identifier}')]";
                } else {
                    myXpath = $"//span[text()='{identifier}']";
                }

                var span = _driver.FindElement(By.XPath(myXpath));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Only the first span in document order passing the text test is checked for Displayed; a
        /// miss throws inside FindElement and gives false.
        /// </summary>
        public bool SpanByTextIsVisible(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("UseRegEx")) {
                    myXpath = $"//span[contains(text(),'{identifier}')]";
                } else {
                    myXpath = $"//span[text()='{identifier}']";
                }

                var span = _driver.FindElement(By.XPath(myXpath));
                return span.Displayed;
            }
            catch (Exception) {
                return false;
            }
        }

        public string ElementByIdClick(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK ELEMENT with an ID of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@id='{identifier}']";
                } else {
                    myXpath = $"//*[contains(@id,'{identifier}')]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    ClickElement(elements[0]);
                    return "";
                }
                Logging.writeLog($"ELEMENT with an ID of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Same as ElementByIdClick, matched on the name attribute of any tag; substring match
        /// unless "NoRegEx" is given.
        /// </summary>
        public string ElementByNameClick(string identifier, params string[] args) {
            try {
                Logging.writeLog($"Attempting to CLICK ELEMENT with a NAME of {identifier}", LogFileName);
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@name='{identifier}']";
                } else {
                    myXpath = $"//*[contains(@name,'{identifier}')]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    ClickElement(elements[0]);
                    return "";
                }
                Logging.writeLog($"ELEMENT with a NAME of {identifier} not found", LogFileName);
                return "";
            } catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server")) {
                    return "NoPage";
                } else {
                    return "Failed";
                }
            }
        }


        /// <summary>
        /// Returns the class attribute of the first element of any tag passing the id test, and
        /// logs the value found. Any exception also gives "", unlike the click methods, so a lost
        /// session looks the same as a missing element.
        /// </summary>
        public string ElementByIdGetClass(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@id=\"{identifier}\"]";
                } else {
                    myXpath = $"//*[contains(@id,\"{identifier}\")]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    // Only the first match is read; other elements matching the same id substring
                    // are ignored.
                    var cls = elements[0].GetAttribute("class");
                    Logging.writeLog($"Returning CLASS of a ELEMENT with an ID of {identifier} = {cls}", LogFileName);
                    return cls;
                }
                Logging.writeLog($"ELEMENT with an ID of {identifier} does not exist", LogFileName);
                return "";
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Same as ElementByIdGetClass, matched on the name attribute; a miss and an exception both
        /// return "".
        /// </summary>
        public string ElementByNameGetClass(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@name=\"{identifier}\"]";
                }
                else {
                    myXpath = $"//*[contains(@name,\"{identifier}\")]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    var cls = elements[0].GetAttribute("class");
                    Logging.writeLog($"Returning CLASS of an ELEMENT with a NAME of {identifier} = {cls}", LogFileName);
                    return cls;
                }
                Logging.writeLog($"ELEMENT with a NAME of {identifier} does not exist", LogFileName);
                return "";
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Returns the text of the first element of any tag passing the id test and logs it. A miss
        /// and an exception both return "", and a lost session is not reported as "NoPage".
        /// </summary>
        public string ElementByIdGetText(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@id=\"{identifier}\"]";
                }
                else {
                    myXpath = $"//*[contains(@id,\"{identifier}\")]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    // GetAttribute("text") reads the element's "text" property or attribute, not
                    // its visible text. It holds a value for elements such as options and anchors
                    // and is null for most others, so the visible text is used then.
                    var cls = elements[0].GetAttribute("text");
                    // An empty value falls back too, not only null, so the result is "" only when
                    // the visible Text is empty as well.
                    if (string.IsNullOrEmpty(cls)) cls = elements[0].Text;
                    Logging.writeLog($"Returning TEXT of a ELEMENT with an ID of {identifier} = {cls}", LogFileName);
                    return cls;
                }
                Logging.writeLog($"ELEMENT with an ID of {identifier} does not exist", LogFileName);
                return "";
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Same lookup and text fallback as ElementByIdGetText, matched on the name attribute of
        /// any tag.
        /// </summary>
        public string ElementByNameGetText(string identifier, params string[] args) {
            try {
                string myXpath;

                if (args.Contains("NoRegEx")) {
                    myXpath = $"//*[@name=\"{identifier}\"]";
                }
                else {
                    myXpath = $"//*[contains(@name,\"{identifier}\")]";
                }

                var elements = _driver.FindElements(By.XPath(myXpath));
                if (elements.Count > 0) {
                    // Takes the "text" property first and uses the visible Text when that is null
                    // or empty, as in ElementByIdGetText.
                    var cls = elements[0].GetAttribute("text");
                    if (string.IsNullOrEmpty(cls)) cls = elements[0].Text;
                    Logging.writeLog($"Returning TEXT of an ELEMENT with a NAME of {identifier} = {cls}", LogFileName);
                    return cls;
                }
                Logging.writeLog($"ELEMENT with a NAME of {identifier} does not exist", LogFileName);
                return "";
            }
            catch (Exception ex) {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }
    }
}
