/*
 * Locates elements on the page driven by _driver by id, name, visible text, tag or attribute, then
 * reads attributes, tests presence or visibility, clicks, or fires DOM events on them. Most
 * methods build an XPath string, run FindElements or FindElement, and act on the first match.
 * Every exception becomes a neutral value (false or an empty string) or a status string such as
 * "NoPage", "Failed" or "Error", and outcomes are logged to LogFileName. Flag strings in args set
 * the matching mode: some methods match exactly and switch to XPath contains() on "UseRegEx",
 * while others use contains() and switch to equality on "NoRegEx". Clicks and highlights go
 * through ClickElement and HighlightElement, and script work goes through the js executor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using SeleniumExtras.WaitHelpers;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        public string ElementByIdGetAttributeValue(string Identifier, string Attribute, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("NoRegEx")
                    ? "//*[@id=\"" + Identifier + "\"]"
                    : "//*[contains(@id,\"" + Identifier + "\")]";

                // FindElements returns an empty collection rather than throwing when nothing
                // matches, so the Count check handles the missing case and the catch only sees
                // driver or attribute failures.
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    string Text = oElements[0].GetAttribute(Attribute);
                    Logging.writeLog("Returning CLASS of a ELEMENT with an ID of " + Identifier + " = " + Text, LogFileName);
                    return Text;
                }
                else
                {
                    Logging.writeLog("ELEMENT with an ID of " + Identifier + " does not exist", LogFileName);
                    // Same empty string the catch returns; only the log shows whether the element
                    // was missing or an exception occurred.
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return "";
            }
        }
        /// <summary>
        /// Exact id match only; args is not read. FindElement throws NoSuchElementException when
        /// nothing matches, and the catch turns that into false, so a missing element and a hidden
        /// one both give false.
        /// </summary>
        public bool ElementByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                string locatorString = "//*[@id=\"" + identifier + "\"]";
                IWebElement element = _driver.FindElement(By.XPath(locatorString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The result is the first match's Displayed flag, not mere presence: an element in the DOM
        /// but hidden yields false, and a missing one throws in FindElement and yields false
        /// through the catch. Matching is exact by default; "UseRegEx" switches to a contains()
        /// substring match.
        /// </summary>
        public bool ElementByIdExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//*[contains(@id,\"" + identifier + "\")]"
                    : "//*[@id=\"" + identifier + "\"]";

                IWebElement element = _driver.FindElement(By.XPath(locatorString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same shape as ElementByIdExists but on the name attribute: exact by default, contains()
        /// with "UseRegEx", and true only when the first match is displayed.
        /// </summary>
        public bool ElementByNameExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//*[contains(@name,\"" + identifier + "\")]"
                    : "//*[@name=\"" + identifier + "\"]";

                IWebElement element = _driver.FindElement(By.XPath(locatorString));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Treats the first name match as disabled when its disabled attribute reads "true" or
        /// "disabled", or its readonly attribute reads "true". Any other value, including null,
        /// gives false. A missing element also gives false through the catch, so false does not
        /// prove the field exists.
        /// </summary>
        public bool ElementByNameIsDisabled(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//*[contains(@name,\"" + identifier + "\")]"
                    : "//*[@name=\"" + identifier + "\"]";

                IWebElement element = _driver.FindElement(By.XPath(locatorString));
                return element.GetAttribute("disabled") == "true" || element.GetAttribute("disabled") == "disabled" || element.GetAttribute("readonly") == "true";
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// An exact match compares the direct text node with text()=. "UseRegEx" switches to
        /// contains(text(), ...), which under XPath 1.0 checks only the element's first text node,
        /// so text split by child tags may not match. Unlike the click methods, this one logs when
        /// nothing is found.
        /// </summary>
        public bool ElementByTextExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//*[contains(text(),\"" + identifier + "\")]"
                    : "//*[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));

                if (oElements.Count > 0)
                {
                    return true;
                }
                else
                {
                    Logging.writeLog("ERROR No ELEMENT by TEXT " + identifier + "Exists", LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }

            // Reached only after the catch has logged an exception.
            return false;
        }
        /// <summary>
        /// Clicks the first element whose text contains identifier; "NoRegEx" forces an exact
        /// text() match. Returns an empty string after a click and also when nothing matched, and
        /// returns a status string only when an exception escapes. Example: identifier "Next" with
        /// no flags matches "Next page" as well as "Next".
        /// </summary>
        public string ElementByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with a TEXT of " + identifier, LogFileName);

                string locatorString = args.Contains("NoRegEx")
                    ? "//*[text()=\"" + identifier + "\"]"
                    : "//*[contains(text(), \"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    // HighlightElement runs before the click, so if it throws, control goes to the
                    // catch and the click is skipped.
                    HighlightElement(oElements[0]);
                    ClickElement(oElements[0]);
                }
                else
                {
                    Logging.writeLog("ELEMENT with a TEXT of " + identifier + " not found", LogFileName);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Session-loss messages map to "NoPage" and every other exception to "Failed", so
                // callers can tell a lost browser or driver connection from an ordinary failure.
                // The first three checks lower-case the message and compare it with lower-case
                // text; the last two are case-sensitive.
                if (
                    (e.Message.ToLower().Contains("chrome not reachable"))
                 || (e.Message.ToLower().Contains("invalid session id"))
                 || (e.Message.ToLower().Contains("no such window: target window already closed"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 || (e.Message.Contains("Unable to connect to the remote server"))
                 )
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }

            return "";
        }
        /// <summary>
        /// Generic lookup: identifier1 names what to match on, identifier2 is the value to match,
        /// and identifier3 is the attribute read from the first match. Unlike the id variant,
        /// nothing is logged when no element matches.
        /// </summary>
        public string ElementByIdentifierGetAttributeValue(string identifier1, string identifier2, string identifier3, params string[] args)
        {
            try
            {
                string trueIdentifier = identifier1 == "text" ? "text()" : "@" + identifier1;
                string locatorString = args.Contains("NoRegEx") ? "//*[" + trueIdentifier + "=\"" + identifier2 + "\"]" : "//*[contains(" + trueIdentifier + ",\"" + identifier2 + "\")]";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    string Text = oElements[0].GetAttribute(identifier3);
                    return Text;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return "";
            }
        }
        /// <summary>
        /// Same as ElementByIdentifierGetAttributeValue, but the element tag is narrowed to type
        /// instead of *. Example: ("a", "text", "Help", "href", "NoRegEx") builds
        /// //a[text()="Help"].
        /// </summary>
        public string ElementByTypeAndIdentifierGetAttributeValue(string type, string identifier1, string identifier2, string identifier3, params string[] args)
        {
            try
            {
                string trueIdentifier = identifier1 == "text" ? "text()" : "@" + identifier1;
                string locatorString = args.Contains("NoRegEx") ? "//" + type + "[" + trueIdentifier + "=\"" + identifier2 + "\"]" : "//" + type + "[contains(" + trueIdentifier + ",\"" + identifier2 + "\")]";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    string Text = oElements[0].GetAttribute(identifier3);
                    return Text;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                return "";
            }
        }
        /// <summary>
        /// Finds one element through a locator from XPathBuilder.Create and clicks it, optionally
        /// waiting first. "WaitExists" waits for DOM presence and "WaitVisible" for visibility;
        /// "WaitExists" wins when both are given, and with neither the lookup is immediate. Returns
        /// an empty string whether or not the click happened, so only the log records a miss, and
        /// "SkipLog" silences that log.
        /// </summary>
        public string ElementByTagAndAttributeValueClick(string tag, string attribute, string attributeValue, int index = 0, params string[] args)
        {
            IWebElement element = null;
            bool useRegEx = args.Contains("UseRegEx") ? true : false;
            bool skipLog = args.Contains("SkipLog") ? true : false;
            // The wait length comes from the first argument containing "waittime:" in any letter
            // case, such as "WaitTime:10". It matters only when a wait flag is present, because
            // the plain FindElement path does not use the WebDriverWait.
            int seconds = CF.ConvertStringToInteger(CF.GetNumbersOnly(args.FirstOrDefault(t => t.ToLower().Contains("waittime:"))));
            var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(_driver, TimeSpan.FromSeconds(seconds));
            string locatorString = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);
            try
            {
                if (args.Contains("WaitExists"))
                {
                    // wait.Until polls until the condition yields an element and throws a timeout
                    // exception when the time runs out; that exception lands in the catch below.
                    element = wait.Until(ExpectedConditions.ElementExists(By.XPath(locatorString)));
                }
                else if (args.Contains("WaitVisible"))
                {
                    element = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(locatorString)));
                }
                else
                {
                    element = _driver.FindElement(By.XPath(locatorString));
                }
            }
            catch (Exception e)
            {
                if (!skipLog)
                    Logging.writeLog("Issue while trying to get an element by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + e.Message, LogFileName);
                return "";
            }

            // Outside the try, so exceptions from ClickElement are not caught here; args is passed
            // on to it unchanged.
            ClickElement(element, args);

            return "";
        }
        /// <summary>
        /// Clicks the element found the same way as in ElementByTagAndAttributeValueClick, then
        /// clicks the li descendant whose visible text equals selectOption exactly. The li search
        /// runs after that first click, so options that only appear once the element is clicked are
        /// included.
        /// </summary>
        public string ElementByTagAndAttributeValueClickLiSelectOption(string tag, string attribute, string attributeValue, string selectOption, int index = 0, params string[] args)
        {
            List<IWebElement> liElements = new List<IWebElement>();
            IWebElement element = null;
            bool useRegEx = args.Contains("UseRegEx") ? true : false;
            bool skipLog = args.Contains("SkipLog") ? true : false;
            int seconds = CF.ConvertStringToInteger(CF.GetNumbersOnly(args.FirstOrDefault(t => t.ToLower().Contains("waittime:"))));
            var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(_driver, TimeSpan.FromSeconds(seconds));
            string locatorString = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);
            try
            {
                if (args.Contains("WaitExists"))
                {
                    element = wait.Until(ExpectedConditions.ElementExists(By.XPath(locatorString)));
                }
                else if (args.Contains("WaitVisible"))
                {
                    element = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(locatorString)));
                }
                else
                {
                    element = _driver.FindElement(By.XPath(locatorString));
                }
            }
            catch (Exception e)
            {
                if (!skipLog)
                    Logging.writeLog("Issue while trying to get a select list by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + e.Message, LogFileName);
                return "";
            }

            ClickElement(element, args);

            try
            {
                // FindElements called on the element searches only its descendants, not the whole
                // page.
                liElements = element?.FindElements(By.TagName("li"))?.ToList();
            }
            catch (Exception e)
            {
                if (!skipLog)
                    Logging.writeLog("Issue while trying to get a list of li elements: " + e.Message, LogFileName);
            }

            // An element with no li children ends the method here, after the opening click has
            // already been made.
            if (liElements == null || liElements?.Count < 1)
            {
                if (!skipLog)
                    Logging.writeLog("Unable to find any li options", LogFileName);
                return "";
            }

            // Where keeps options whose Text equals selectOption exactly, including letter case,
            // and only the first of several matches is clicked. If none match, FirstOrDefault
            // yields null, and that null is what ClickElement receives.
            ClickElement(liElements?.Where(e => e?.Text == selectOption)?.FirstOrDefault());

            return "";
        }
        /// <summary>
        /// True when FindElement finds a label. Presence alone counts, so a hidden label still
        /// returns true, unlike ElementByIdExists. A miss throws NoSuchElementException, which
        /// becomes false.
        /// </summary>
        public bool LabelByTextExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//label[contains(text(), \"" + identifier + "\")]"
                    : "//label[text()=\"" + identifier + "\"]";
                IWebElement oElement = _driver.FindElement(By.XPath(locatorString));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Clicks the first label whose text contains identifier, or equals it with "NoRegEx".
        /// Result codes follow ElementByTextClick: an empty string after a click or a miss,
        /// "NoPage" for session-loss messages and "Failed" for any other exception.
        /// </summary>
        public string LabelByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LABEL with a TEXT of " + identifier, LogFileName);

                string locatorString = args.Contains("NoRegEx")
                    ? "//label[text()=\"" + identifier + "\"]"
                    : "//label[contains(text(), \"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    HighlightElement(oElements[0]);
                    ClickElement(oElements[0]);
                }
                else
                {
                    Logging.writeLog("LINK with a TEXT of " + identifier + " not found", LogFileName);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (
                    (e.Message.ToLower().Contains("chrome not reachable"))
                 || (e.Message.ToLower().Contains("invalid session id"))
                 || (e.Message.ToLower().Contains("no such window: target window already closed"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 || (e.Message.Contains("Unable to connect to the remote server"))
                 )
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }

            return "";
        }
        /// <summary>
        /// Returns the named attribute of an element whose text equals identifier exactly, but only
        /// when the page has one or two matches. With one match it is used directly; with two, an
        /// args entry "0" or "1" picks the first or second, and "1" wins if both are given because
        /// it is checked last. Zero matches, three or more, or two matches with no index flag all
        /// return the empty initial value.
        /// </summary>
        public string ElementGetAttributeByText(string attribute, string identifier, params string[] args)
        {
            string value = "";
            // Single quotes delimit the text here, where the other text lookups in this class use
            // double quotes.
            string locatorString = "//*[text() = '" + identifier + "']";
            try
            {
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(locatorString));
                if (elements.Count == 1)
                {
                    IWebElement element = elements[0];
                    value = element.GetAttribute(attribute);
                }
                else if (elements.Count == 2)
                {
                    if (args.Contains("0"))
                    {
                        IWebElement element = elements[0];
                        value = element.GetAttribute(attribute);
                    }
                    if (args.Contains("1"))
                    {
                        IWebElement element = elements[1];
                        value = element.GetAttribute(attribute);
                    }
                }
            }
            catch (NoSuchElementException e)
            {
                Logging.writeLog(e.Message, LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog(e.Message, LogFileName);
            }

            return value;
        }
        /// <summary>
        /// Clicks the first li whose text equals identifier, or contains it with "UseRegEx"; the
        /// element is highlighted only when "Highlight" is in args. Returns an empty string after a
        /// click and after a miss, "NoPage" for the message patterns in the catch, and "Error"
        /// otherwise.
        /// </summary>
        public string ListItemByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LIST ITEM with a TEXT of " + identifier, LogFileName);

                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(text(), '" + identifier + "')]"
                    : "//li[text()='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    if (args.Contains("Highlight")) HighlightElement(oElements[0]);
                    ClickElement(oElements[0]);
                }
                else
                {
                    // On a miss, the log gets a banner plus every non-empty li text on the page,
                    // one per line, so the identifier can be compared with what is actually there.
                    // Example: items "Home", "", "Settings" log "ListItem TEXTs found on Page"
                    // followed by Home and Settings.
                    Logging.writeLog("ListItem with a TEXT of " + identifier + " not found.", LogFileName);
                    Logging.writeLog("************************************  ERROR List Item not found *****************************************", LogFileName);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("ListItem TEXTs found on Page");
                    ReadOnlyCollection<IWebElement> listItems = _driver.FindElements(By.TagName("li"));
                    foreach(IWebElement element in listItems)
                    {
                        if (string.IsNullOrEmpty(element.Text))
                            continue;

                        sb.AppendLine(element.Text);
                    }
                    Logging.writeLog(sb.ToString(), LogFileName);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // "NoPage" covers connection and RPC failure messages here and, in the next
                // branch, the null domContainer error, which needs both phrases present. The first
                // three checks ignore case; the last does not. Unlike ElementByTextClick, the
                // fallback result here is "Error" rather than "Failed".
                if (
                     (e.Message.ToLower().Contains("interface is unknown"))
                  || (e.Message.ToLower().Contains("rpc server is unavailable"))
                  || (e.Message.ToLower().Contains("object invoked has disconnected"))
                  || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                  )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                   (e.Message.Contains("Value cannot be null."))
                && (e.Message.Contains("Parameter name: domContainer"))
                )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "Error";
                }
            }

            return "";
        }
        public string ListItemByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LIST ITEM with a ID of " + identifier, LogFileName);

                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(@id, '" + identifier + "')]"
                    : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    if (args.Contains("Highlight")) HighlightElement(oElements[0]);
                    ClickElement(oElements[0]);
                }
                else
                {
                    // On a miss, logs the id of every li that has a non-empty id, so the expected
                    // id can be checked against the live page.
                    Logging.writeLog("ListItem with a ID of " + identifier + " not found.", LogFileName);
                    Logging.writeLog("************************************  ERROR List Item not found *****************************************", LogFileName);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("ListItem IDs found on Page");
                    ReadOnlyCollection<IWebElement> listItems = _driver.FindElements(By.TagName("li"));
                    foreach (IWebElement element in listItems)
                    {
                        if (string.IsNullOrEmpty(element.GetAttribute("id")))
                            continue;

                        sb.AppendLine(element.GetAttribute("id"));
                    }
                    Logging.writeLog(sb.ToString(), LogFileName);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Same classification as ListItemByTextClick, with "Unable to connect to the
                // remote server" also counted as "NoPage".
                if (
                     (e.Message.ToLower().Contains("interface is unknown"))
                  || (e.Message.ToLower().Contains("rpc server is unavailable"))
                  || (e.Message.ToLower().Contains("object invoked has disconnected"))
                  || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                    || (e.Message.Contains("Unable to connect to the remote server"))
                    )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                   (e.Message.Contains("Value cannot be null."))
                && (e.Message.Contains("Parameter name: domContainer"))
                )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "Error";
                }
            }

            return "";
        }
        /// <summary>
        /// True when at least one li's direct text equals identifier, or contains it with
        /// "UseRegEx". Any exception becomes false, and nothing is logged.
        /// </summary>
        public bool ListItemByTextExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(text(), '" + identifier + "')]"
                    : "//li[text()='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch {
                return false;
            }
        }
        /// <summary>
        /// The exact form compares the whole class attribute string, so an li with class "item
        /// active" does not match "active". "UseRegEx" switches to a substring test, which also
        /// matches "inactive".
        /// </summary>
        public bool ListItemByClassExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(@class, '" + identifier + "')]"
                    : "//li[@class='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Finds li elements the same way as ListItemByClassExists and reads the first one's "text"
        /// attribute, falling back to the Text property when that is null, empty or whitespace. No
        /// match or any exception returns an empty string.
        /// </summary>
        public string ListItemByClassGetText(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(@class, '" + identifier + "')]"
                    : "//li[@class='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    string returnText = oElements[0].GetAttribute("text");
                    if (string.IsNullOrWhiteSpace(returnText))
                        returnText = oElements[0].Text;
                    return returnText;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Tests whether an li with this id exists, using the same exact and "UseRegEx" matching as
        /// ListItemByIdClick; visibility is not checked.
        /// </summary>
        public bool ListItemByIdExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(@id, '" + identifier + "')]"
                    : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks only the first matching li, so with "UseRegEx" a hidden first match gives false
        /// even when a later match is visible. No match and any exception also give false.
        /// </summary>
        public bool ListItemByIdDisplayed(string identifier, params string[] args)
        {
            try
            {
                string locatorString = args.Contains("UseRegEx")
                    ? "//li[contains(@id, '" + identifier + "')]"
                    : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    return oElements[0].Displayed;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exact id match on form elements only; args is not read.
        /// </summary>
        public bool FormByIdExists(string identifier, params string[] args)
        {
            try
            {
                string locatorString = "//form[@id=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> oElements = _driver.FindElements(By.XPath(locatorString));
                if (oElements.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Frame 0 of a stack trace built from the exception is where it was thrown.
                // GetFileLineNumber returns 0 when no debug symbols are available, so the logged
                // number can be 0.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(ex, true);
                System.Diagnostics.StackFrame frame = trace.GetFrame(0);
                int lineNumber = frame.GetFileLineNumber();
                Logging.writeLog(String.Format("AutomateChrome FormByIdExists error at line number {0}. {1}", lineNumber, ex.Message), LogFileName);
                return false;
            }
        }
        /// <summary>
        /// Runs the script through the js executor with no arguments, discards any return value and
        /// swallows every exception. The result is always an empty string, whether or not the
        /// script ran.
        /// </summary>
        public string RunScript(string script, params string[] args)
        {
            try
            {
                js.ExecuteScript(script);
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Fires a bubbling, cancelable "change" event on the element with the given id, so page
        /// handlers see it as they would a user-made change. The id is passed as arguments[0]
        /// rather than pasted into the script text. If no element has that id, getElementById
        /// returns null, the dispatchEvent call fails in the browser, and the resulting exception
        /// is classified below.
        /// </summary>
        public string ElementByIdDispatchChange(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception e)
            {
                // Same message classification as ListItemByTextClick: connection and RPC failures
                // and the null domContainer error give "NoPage", and anything else gives "Error".
                // Success returns an empty string.
                if (
                    (e.Message.ToLower().Contains("interface is unknown"))
                 || (e.Message.ToLower().Contains("rpc server is unavailable"))
                 || (e.Message.ToLower().Contains("object invoked has disconnected"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                    (e.Message.Contains("Value cannot be null."))
                 && (e.Message.Contains("Parameter name: domContainer"))
                 )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "Error";
                }
            }
        }
        /// <summary>
        /// Same as ElementByIdDispatchChange but dispatches an "input" event, the event the browser
        /// raises on each edit of a field's value.
        /// </summary>
        public string ElementByIdDispatchInput(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'input' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('input', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception e)
            {
                if (
                    (e.Message.ToLower().Contains("interface is unknown"))
                 || (e.Message.ToLower().Contains("rpc server is unavailable"))
                 || (e.Message.ToLower().Contains("object invoked has disconnected"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                    (e.Message.Contains("Value cannot be null."))
                 && (e.Message.Contains("Parameter name: domContainer"))
                 )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);

                    return "Error";
                }
            }
        }
        /// <summary>
        /// Dispatches a "blur" event built as a generic HTMLEvents event with bubbles set to true,
        /// unlike a native blur, which does not bubble. Focus itself is not moved.
        /// </summary>
        public string ElementByIdDispatchBlur(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'blur' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('blur', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception e)
            {
                if (
                    (e.Message.ToLower().Contains("interface is unknown"))
                 || (e.Message.ToLower().Contains("rpc server is unavailable"))
                 || (e.Message.ToLower().Contains("object invoked has disconnected"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                    (e.Message.Contains("Value cannot be null."))
                 && (e.Message.Contains("Parameter name: domContainer"))
                 )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "Error";
                }
            }
        }
        /// <summary>
        /// Dispatches "compositionend" as a plain HTMLEvents event, so it carries no
        /// CompositionEvent data property, and handlers reading that field see undefined.
        /// </summary>
        public string ElementByIdDispatchComposition(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'compositionend' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('compositionend', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception e)
            {
                if (
                    (e.Message.ToLower().Contains("interface is unknown"))
                 || (e.Message.ToLower().Contains("rpc server is unavailable"))
                 || (e.Message.ToLower().Contains("object invoked has disconnected"))
                 || (e.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                 )
                {
                    Logging.writeLog("NoPage " + e.Message, LogFileName);
                    return "NoPage";
                }
                else if (
                    (e.Message.Contains("Value cannot be null."))
                 && (e.Message.Contains("Parameter name: domContainer"))
                 )
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    return "Error";
                }
            }
        }
    }
}
