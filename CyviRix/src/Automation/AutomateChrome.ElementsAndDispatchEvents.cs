/*
 * Wraps a Selenium driver with lookup, read and click helpers that build an XPath from an
 * identifier, query _driver and turn each outcome into a bool or a status string, so most of the
 * methods never let an exception escape. The lookups follow two flag conventions: the span, Exists
 * and IsDisabled methods match exactly unless args holds 'UseRegEx', while the click and get
 * methods match through XPath contains() unless args holds 'NoRegEx'. Where several elements
 * match, the first one is used, and for clicks it is passed to HighlightElement and then
 * ClickElement. The tag-and-attribute click methods get their XPath from XPathBuilder.Create and
 * can wait through WebDriverWait. The Dispatch methods run a script through js that fires a
 * bubbling, cancelable DOM event on an element found by id. The status strings share one scheme:
 * empty for done or not found, 'NoPage' when the exception message points to a lost browser or
 * session, and 'Failed' or 'Error' for anything else.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {

        /// <summary>
        /// Reports whether any span matches by class; only existence counts, not visibility.
        /// Without 'UseRegEx' the whole class attribute must equal identifier, so 'btn' misses
        /// class="btn active". With 'UseRegEx', contains() makes it a substring test, so 'btn' also
        /// hits "btn-primary".
        /// </summary>
        public bool SpanByClassExists(string identifier, params string[] args)
        {
            try
            {
                // The identifier is placed between single quotes, so an identifier holding an
                // apostrophe gives an invalid XPath; that exception lands in the catch and reads
                // as false.
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//span[contains(@class,'" + identifier + "')]" : "//span[@class='" + identifier + "']";
                // FindElement throws when nothing matches, and that throw is the not-found path;
                // the returned element itself is not used.
                IWebElement webElementSpanXPath = _driver.FindElement(By.XPath(xPath));
                return true;
            }
            catch (Exception)
            {
                // Every failure reads as false here: no match, a bad XPath or a lost session.
                return false;
            }
        }

        /// <summary>
        /// Always matches the id exactly; args is accepted but not read. Returns the element's
        /// Displayed state, so an element that is present but hidden gives false, the same as a
        /// missing one.
        /// </summary>
        public bool SpanByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xPath = "//span[@id=\"" + identifier + "\"]";
                var webElementSpanXPath = _driver.FindElement(By.XPath(xPath));
                return webElementSpanXPath.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same existence test as SpanByClassExists, but on text. In XPath 1.0, text()='x' holds
        /// when any direct text node of the span equals x. contains(text(),'x') looks only at the
        /// first text node, so &lt;span&gt;Hi &lt;b&gt;a&lt;/b&gt; there&lt;/span&gt; fails
        /// contains(text(),'there').
        /// </summary>
        public bool SpanByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//span[contains(text(),'" + identifier + "')]" : "//span[text()='" + identifier + "']";
                IWebElement webElementSpanXPath = _driver.FindElement(By.XPath(xPath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Combines the text match of SpanByTextExists with a Displayed check; a span that exists
        /// but is hidden and a missing span both give false.
        /// </summary>
        public bool SpanByTextIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//span[contains(text(),'" + identifier + "')]" : "//span[text()='" + identifier + "']";
                var webElementSpanXPath = _driver.FindElement(By.XPath(xPath));
                return webElementSpanXPath.Displayed;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the id attribute of the first span whose text matches. It returns an empty
        /// string both when nothing matches and when the lookup throws; only the log tells these
        /// apart.
        /// </summary>
        public string SpanByTextGetId(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                Logging.writeLog("Attempting to Find SPAN with a TEXT of " + identifier, LogFileName);
                xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//span[contains(text(), '" + identifier + "')]" : "//span[text()='" + identifier + "']";
                // FindElements returns an empty collection instead of throwing when nothing
                // matches, so the Count test below is the not-found check.
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));

                if (webElementSpanTextXPath.Count > 0)
                {
                    // Only the first match is read, even when several spans share the text.
                    return webElementSpanTextXPath[0].GetAttribute("id");
                }

                Logging.writeLog("Span with a Text of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Clicks the first element whose id matches. The default is the reverse of the Exists
        /// methods: without 'NoRegEx', contains() matches any id that holds identifier. So 'save'
        /// also hits 'saveDraft', and whichever comes first in document order is clicked.
        /// </summary>
        public string ElementByIdClick(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with an ID of " + identifier, LogFileName);
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@id='" + identifier + "']" : "//*[contains(@id,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    // The element is highlighted before it is clicked, both through helpers of
                    // this class.
                    HighlightElement(webElementSpanTextXPath[0]);
                    ClickElement(webElementSpanTextXPath[0]);
                    return "";
                }

                // A miss returns the same empty string as a successful click; only this log line
                // sets them apart.
                Logging.writeLog("ELEMENT with an ID of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three fragments are compared against the lowercased message and the
                // last two are compared case-sensitively. A match means the browser or the driver
                // connection is gone, and it is reported as 'NoPage', which is kept apart from
                // 'Failed'.
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Same flow as ElementByIdClick, matching on the name attribute instead of id, with the
        /// same three outcomes.
        /// </summary>
        public string ElementByNameClick(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with a NAME of " + identifier, LogFileName);
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@name='" + identifier + "']" : "//*[contains(@name,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    HighlightElement(webElementSpanTextXPath[0]);
                    ClickElement(webElementSpanTextXPath[0]);
                    return "";
                }

                Logging.writeLog("ELEMENT with a NAME of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Returns the class attribute of the first element whose id matches, using contains() by
        /// default and an exact match with 'NoRegEx'. An empty string covers both no match and a
        /// caught exception.
        /// </summary>
        public string ElementByIdGetClass(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                // Unlike the click methods, this one puts the identifier in double quotes, so an
                // apostrophe in it is fine but a double quote is not.
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@id=\"" + identifier + "\"]" : "//*[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute("class");
                    Logging.writeLog("Returning CLASS of a ELEMENT with an ID of " + identifier + " = " + elmValue, LogFileName);
                    return elmValue;
                }

                Logging.writeLog("ELEMENT with an ID of " + identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Name-based twin of ElementByIdGetClass, with the same matching defaults and empty-string
        /// results.
        /// </summary>
        public string ElementByNameGetClass(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@name=\"" + identifier + "\"]" : "//*[contains(@name,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute("class");
                    Logging.writeLog("Returning CLASS of an ELEMENT with a NAME of " + identifier + " = " + elmValue, LogFileName);
                    return elmValue;
                }

                Logging.writeLog("ELEMENT with a NAME of " + identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Reads the element's "text" attribute first and uses Selenium's rendered Text only when
        /// that read is null or empty. So when GetAttribute("text") yields anything, the visible
        /// text is never consulted.
        /// </summary>
        public string ElementByIdGetText(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@id=\"" + identifier + "\"]" : "//*[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute("text");
                    // Example: a div has no "text" property or attribute, so the first read comes
                    // back empty and its visible text is returned instead.
                    if (string.IsNullOrEmpty(elmValue)) elmValue = webElementSpanTextXPath[0].Text;
                    Logging.writeLog("Returning TEXT of a ELEMENT with an ID of " + identifier + " = " + elmValue, LogFileName);
                    return elmValue;
                }

                Logging.writeLog("ELEMENT with an ID of " + identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Name-based twin of ElementByIdGetText, with the same two-step read and fallback.
        /// </summary>
        public string ElementByNameGetText(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@name=\"" + identifier + "\"]" : "//*[contains(@name,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute("text");
                    if (string.IsNullOrEmpty(elmValue)) elmValue = webElementSpanTextXPath[0].Text;
                    Logging.writeLog("Returning TEXT of a ELEMENT with a NAME of " + identifier + " = " + elmValue, LogFileName);
                    return elmValue;
                }

                Logging.writeLog("ELEMENT with a NAME of " + identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Generalises ElementByIdGetClass: the same id lookup and defaults, but it reads whichever
        /// attribute the caller names.
        /// </summary>
        public string ElementByIdGetAttributeValue(string Identifier, string Attribute, params string[] args)
        {

            string xPath;
            try
            {
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[@id=\"" + Identifier + "\"]" : "//*[contains(@id,\"" + Identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    // Attribute is passed straight to GetAttribute, so names such as 'value' or
                    // 'href' work the same way as 'class'.
                    var elmValue = webElementSpanTextXPath[0].GetAttribute(Attribute);
                    Logging.writeLog("Returning CLASS of a ELEMENT with an ID of " + Identifier + " = " + elmValue, LogFileName);
                    return elmValue;
                }

                Logging.writeLog("ELEMENT with an ID of " + Identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Always matches the id exactly, and args is unused. Hidden and missing elements both
        /// return false.
        /// </summary>
        public bool ElementByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xPath = "//*[@id=\"" + identifier + "\"]";
                var webElementXPath = _driver.FindElement(By.XPath(xPath));
                return webElementXPath.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Displayed state of the first match, so an element that is present but hidden
        /// reports false, just as a missing one does. Matching is exact by default and uses
        /// contains() with 'UseRegEx'.
        /// </summary>
        public bool ElementByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//*[contains(@id,\"" + identifier + "\")]" : "//*[@id=\"" + identifier + "\"]";
                var webElementXPath = _driver.FindElement(By.XPath(xPath));
                return webElementXPath.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Name-based twin of ElementByIdExists; it also returns Displayed rather than bare
        /// presence.
        /// </summary>
        public bool ElementByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//*[contains(@name,\"" + identifier + "\")]" : "//*[@name=\"" + identifier + "\"]";
                var webElementXPath = _driver.FindElement(By.XPath(xPath));
                return webElementXPath.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the first matching element has disabled reading "true" or "disabled",
        /// or readonly reading "true". A missing element or any exception gives false, the same as
        /// an enabled field.
        /// </summary>
        public bool ElementByNameIsDisabled(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//*[contains(@name,\"" + identifier + "\")]" : "//*[@name=\"" + identifier + "\"]";
                var webElementXPath = _driver.FindElement(By.XPath(xPath));
                // The comparisons are exact and case-sensitive; any other value, null included,
                // counts as not disabled.
                return webElementXPath.GetAttribute("disabled") == "true" || webElementXPath.GetAttribute("disabled") == "disabled" || webElementXPath.GetAttribute("readonly") == "true";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// An existence test by text with no Displayed check, unlike ElementByIdExists. A miss is
        /// caught by the Count test, logged and returned as false; exceptions are logged and also
        /// give false.
        /// </summary>
        public bool ElementByTextExists(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                xPath = args.Contains("UseRegEx", StringComparison.Ordinal) ? "//*[contains(text(),\"" + identifier + "\")]" : "//*[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    return true;
                }

                Logging.writeLog("ERROR No ELEMENT by TEXT " + identifier + "Exists", LogFileName);
                return false;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Text-based counterpart of ElementByIdClick: contains() by default, exact match with
        /// 'NoRegEx', and the same 'NoPage'/'Failed' mapping. Matching looks at direct text nodes,
        /// so for a button whose label sits in a nested span, the span is what gets found and
        /// clicked.
        /// </summary>
        public string ElementByTextClick(string identifier, params string[] args)
        {

            string xPath;
            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with a TEXT of " + identifier, LogFileName);
                xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[text()=\"" + identifier + "\"]" : "//*[contains(text(), \"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    HighlightElement(webElementSpanTextXPath[0]);
                    ClickElement(webElementSpanTextXPath[0]);
                    return "";
                }

                Logging.writeLog("ELEMENT with a TEXT of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string ElementByIdentifierGetAttributeValue(string identifier1, string identifier2, string identifier3, params string[] args)
        {
            try
            {
                // Only the exact lowercase string "text" maps to text(); any other value becomes
                // an attribute test, so "Text" becomes @Text.
                string identifier1Name = (identifier1 == "text") ? "text()" : "@" + identifier1;
                string xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//*[" + identifier1Name + "=\"" + identifier2 + "\"]" : "//*[contains(" + identifier1Name + ",\"" + identifier2 + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute(identifier3);
                    return elmValue;
                }
                // Unlike the id and name getters, a miss here returns empty without writing a log
                // line.
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        public string ElementByTypeAndIdentifierGetAttributeValue(string type, string identifier1, string identifier2, string identifier3, params string[] args)
        {
            try
            {
                string identifier1Name = (identifier1 == "text") ? "text()" : "@" + identifier1;
                string xPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? "//" + type + "[" + identifier1Name + "=\"" + identifier2 + "\"]" : "//" + type + "[contains(" + identifier1Name + ",\"" + identifier2 + "\")]";
                ReadOnlyCollection<IWebElement> webElementSpanTextXPath = _driver.FindElements(By.XPath(xPath));
                if (webElementSpanTextXPath.Count > 0)
                {
                    var elmValue = webElementSpanTextXPath[0].GetAttribute(identifier3);
                    return elmValue;
                }
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// Finds one element through an XPath from XPathBuilder.Create and clicks it, optionally
        /// waiting first. 'UseRegEx' and 'SkipLog' are passed to the builder, 'WaitExists' or
        /// 'WaitVisible' selects a wait condition, and an entry holding 'waittime:' sets the wait
        /// length. It returns an empty string both after a click and when the element cannot be
        /// found.
        /// </summary>
        public string ElementByTagAndAttributeValueClick(string tag, string attribute, string attributeValue, int index = 0, params string[] args)
        {
            IWebElement webElement = null;
            bool useRegEx = args.Contains("UseRegEx", StringComparison.Ordinal);
            bool skipLog = args.Contains("SkipLog", StringComparison.Ordinal);

            // Each arg is lowercased before the test, so 'WaitTime:10' is picked up. The chosen
            // entry is passed through GetNumbersOnly and ConvertStringToInteger to get the seconds
            // for the wait.
            var waitTime = args.FirstOrDefault(t => t.ToLower().Contains("waittime:")).GetNumbersOnly().ConvertStringToInteger();
            // The wait and the XPath are built before the try, so an exception raised while
            // building them reaches the caller and is not turned into an empty result.
            var waitAmount = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
            var xPath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);

            try
            {
                // WaitExists is tested first, so if both wait flags are given, only presence in
                // the DOM is awaited. Until polls the condition and throws on timeout; the catch
                // turns that into a logged empty result.
                if (args.Contains("WaitExists", StringComparison.Ordinal))
                {
                    webElement = waitAmount.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                else if (args.Contains("WaitVisible", StringComparison.Ordinal))
                {
                    webElement = waitAmount.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                }
                else
                {
                    // With no wait flag, the element must already be present, because FindElement
                    // throws straight away otherwise.
                    webElement = _driver.FindElement(By.XPath(xPath));
                }

            }
            catch (Exception ex)
            {
                if (!skipLog) Logging.writeLog("Issue while trying to get an element by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + ex.Message, LogFileName);
                return "";
            }

            // The click runs after the try and receives args, so an exception from ClickElement
            // reaches the caller instead of becoming an empty result.
            ClickElement(webElement, args);
            return "";
        }

        /// <summary>
        /// Finds and clicks a list-like element the same way as ElementByTagAndAttributeValueClick,
        /// then clicks the li descendant whose Text equals selectOption. Every path that completes
        /// returns an empty string.
        /// </summary>
        public string ElementByTagAndAttributeValueClickLiSelectOption(string tag, string attribute, string attributeValue, string selectOption, int index = 0, params string[] args)
        {

            // Starts as an empty list, so if the li lookup below throws, the list still fails the
            // count check and the method stops.
            List<IWebElement> li = new List<IWebElement>();

            IWebElement webElement = null;

            bool useRegEx = args.Contains("UseRegEx", StringComparison.Ordinal);
            bool skipLog = args.Contains("SkipLog", StringComparison.Ordinal);

            var waitTime = args.FirstOrDefault(t => t.ToLower().Contains("waittime:")).GetNumbersOnly().ConvertStringToInteger();
            var waitAmount = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
            var xPath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);


            try
            {
                if (args.Contains("WaitExists", StringComparison.Ordinal))
                {
                    webElement = waitAmount.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                else if (args.Contains("WaitVisible", StringComparison.Ordinal))
                {
                    webElement = waitAmount.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                }
                else
                {
                    webElement = _driver.FindElement(By.XPath(xPath));
                }

            }
            catch (Exception ex)
            {
                if (!skipLog) Logging.writeLog("Issue while trying to get a select list by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + ex.Message, LogFileName);
                return "";
            }

            // The click comes before the li search, so the search sees the element's descendants
            // as they are after the click.
            ClickElement(webElement, args);

            try
            {
                // FindElements with By.TagName("li") searches all descendants of the element, not
                // only its direct children.
                li = webElement?.FindElements(By.TagName("li"))?.ToList();
            }
            catch (Exception ex)
            {
                if (!skipLog) Logging.writeLog("Issue while trying to get a list of li elements: " + ex.Message, LogFileName);
            }

            // Handles both a null left by the null-conditional chain and an empty result: the miss
            // is logged and the method returns.
            if ((li == null) || li?.Count < 1)
            {
                if (!skipLog) Logging.writeLog("Unable to find any li options", LogFileName);
                return "";
            }

            // The text must equal selectOption exactly, including case and whitespace. The first
            // such li is clicked without the highlight step the id and name click methods use.
            ClickElement(li?.Where(e => e?.Text == selectOption)?.FirstOrDefault());

            return "";
        }

        /// <summary>
        /// Fires a synthetic 'change' event at the element with the given id through
        /// js.ExecuteScript. The id is passed as arguments[0] instead of being written into the
        /// script, so quotes in it need no escaping. Returns "" on success and "NoPage" or "Error"
        /// otherwise.
        /// </summary>
        public string ElementByIdDispatchChange(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // createEvent('HTMLEvents') plus initEvent(type, true, true) makes a plain Event
                // that bubbles and can be cancelled, so listeners on ancestors also receive it. If
                // no element has the id, getElementById returns null, dispatchEvent throws inside
                // the page, and the error arrives here as an exception.
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                // These fragments are read as a lost page or a lost driver connection. The first
                // three are compared against the lowercased message and the last one is compared
                // case-sensitively.
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                // Both fragments must appear. This case is logged as ERROR but still reported as
                // 'NoPage'.
                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                // Any other failure, a missing element included, falls through to 'Error'.
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Same as ElementByIdDispatchChange, but with an 'input' event and the same status
        /// mapping.
        /// </summary>
        public string ElementByIdDispatchInput(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'input' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('input', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Same script with 'blur', made to bubble even though a native blur does not. Being
        /// synthetic, it runs the blur listeners without moving focus away from the element.
        /// </summary>
        public string ElementByIdDispatchBlur(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'blur' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('blur', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Sends 'compositionend' as a plain HTMLEvents Event rather than a CompositionEvent, so
        /// listeners get no composition data such as a data field.
        /// </summary>
        public string ElementByIdDispatchComposition(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'compositionend' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('compositionend', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Creates a KeyboardEvent but initialises it only with initEvent, which sets the type,
        /// bubbling and cancelability. key and code stay at their defaults, so handlers that check
        /// which key was pressed see none.
        /// </summary>
        public string ElementByIdDispatchKeyup(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keyup' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('KeyboardEvent'); e.initEvent('keyup', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Same keyboard setup with 'keypress', and the same status mapping as the other Dispatch
        /// methods.
        /// </summary>
        public string ElementByIdDispatchKeypress(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keypress' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('KeyboardEvent'); e.initEvent('keypress', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Same setup with 'keydown'. Being synthetic, the event only triggers listeners and types
        /// no character into the field.
        /// </summary>
        public string ElementByIdDispatchKeydown(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keydown' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('KeyboardEvent'); e.initEvent('keydown', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }
    }
}
