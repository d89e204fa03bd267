/*
 * Drives page elements in a Chrome session through Selenium: it waits on and clicks web elements,
 * finds labels and list items by XPath built from text, id or class, picks entries from an
 * input-and-list drop-down, and sets or clicks controls by id through jQuery scripts. Behaviour is
 * tuned by string flags passed in params args, matched by exact string equality. Most public
 * methods catch exceptions and turn them into return values: a bool, an empty string, or a status
 * string such as "Success", "NoPage", "Failed" or "Error". Callers therefore have to check results
 * rather than catch. The click helpers go through ClickElement, which can first call
 * WaitForElementToBeClickable with the same flags.
 */
namespace CyviRix.Automation
{
    using OpenQA.Selenium;
    using OpenQA.Selenium.Interactions;
    using OpenQA.Selenium.Support.Extensions;
    using OpenQA.Selenium.Support.UI;
    using SeleniumExtras.WaitHelpers;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using static System.Net.WebRequestMethods;

    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {

        #region Selenium Base

        /// <summary>
        /// Picks one wait condition from args, checked in the order "WaitExists", "WaitVisible",
        /// "WaitEnabled". With none of these flags it waits for the element to be interactable. The
        /// wait is bounded by ElementReadyTimeout seconds. Any exception from the wait is logged as
        /// a timeout and swallowed, so the method returns normally whether or not the condition was
        /// met, and callers cannot tell the difference.
        /// </summary>
        public void WaitForElementToBeClickable(IWebElement webElement, params string[] args)
        {
            try
            {
                var wait = new WebElementWait(webElement, TimeSpan.FromSeconds(ElementReadyTimeout));
                if (args.Contains("WaitExists"))
                {
                    wait.Until(ExpectedConditionsExtensions.ElementExists());
                }
                else if (args.Contains("WaitVisible"))
                {
                    wait.Until(ExpectedConditionsExtensions.ElementIsVisible());
                }
                else if (args.Contains("WaitEnabled"))
                {
                    wait.Until(ExpectedConditionsExtensions.ElementIsEnabled());
                }
                else
                {
                    wait.Until(ExpectedConditionsExtensions.ElementIsInteractable());
                }
            }
            catch (Exception e)
            {
                Logging.writeLog($"Chrome Timed out after {ElementReadyTimeout} seconds - {e.Message}", LogFileName);
            }
        }

        /// <summary>
        /// Clicks an element with optional pre-steps and layered fallbacks. "Click Next Sibling"
        /// retargets to the next sibling first. The "SkipWait" flag is passed to
        /// ShouldWeSkipWaitForElementToBeClickAble, and unless that returns true the wait runs with
        /// the same args. "Physical Click First" clicks through the actions chain. "Javascript
        /// Click First" clicks by script and then calls WaitForComplete(10). Otherwise a native
        /// Click is used. No exception leaves this method; failures end in the log.
        /// </summary>
        public void ClickElement(IWebElement e, params string[] args)
        {
            try
            {
                // The retarget happens before the wait, so both the wait and every click attempt
                // below apply to the sibling, not to the element passed in.
                if (args.Contains("Click Next Sibling")) e = NextSibling(e, 1, "");

                if (!ShouldWeSkipWaitForElementToBeClickAble(args.Contains("SkipWait"))) WaitForElementToBeClickable(e, args);


                // A failure in the viewport check or the scroll is only logged here and does not
                // stop the click attempt that follows.
                try
                {
                    // The script returns true only when the element's bounding rectangle lies
                    // wholly inside the viewport: top and left at least 0, and bottom and right no
                    // more than the window's inner height and width, falling back to the document
                    // element's client size. For example, rect.bottom 900 in an 800-pixel-high
                    // window gives false, and the element is scrolled to the top of the view.
                    var elementInView = (bool)js.ExecuteScript("var rect = arguments[0].getBoundingClientRect();" +
                                "return (rect.top >= 0 && rect.left >= 0 && rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) && " +
                                "/* or $(window).height() */rect.right <= (window.innerWidth || document.documentElement.clientWidth) /* or $(window).width() */); ", e);
                    if (!elementInView)
                    {
                        Logging.writeLog("Scrolling element into view", LogFileName);
                        js.ExecuteScript("arguments[0].scrollIntoView(true);", e);
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error scrolling element into view: " + ex.Message, LogFileName);
                }

                CF.WaitUsingTicks(.3);
                // Only one click style runs: "Physical Click First" is checked before "Javascript
                // Click First", so it wins when both flags are present.
                if (args.Contains("Physical Click First")) actions.MoveToElement(e)?.Click().Build().Perform();
                else if (args.Contains("Javascript Click First"))
                {
                    js.ExecuteScript("arguments[0].click();", e); WaitForComplete(10);
                }
                else e.Click();
            }
            catch (Exception ex)
            {
                // Only intercepted-click and not-interactable messages get the retry chain below;
                // any other exception, for example from the sibling lookup or a stale element, is
                // logged and the method returns.
                if (ex.Message.Contains("element click intercepted: Element") || ex.Message.Contains("not interactable")) // Some elements when clicked produce "Element is not clickable at point" errors, they do still click it but may cause errors
                {
                    if (ex.Message.Contains("element click intercepted: Element"))
                    {
                        Logging.writeLog("Element Click Intercepted - " + ex.Message, LogFileName);
                    }
                    else
                    {
                        Logging.writeLog("Element Not Interactable, Trying Click again", LogFileName);
                    }
                    // Fallback chain, each step tried only if the one before threw. First a script
                    // click on the element. Then a scroll and native click on its parent, found
                    // with XPath "./..". Last, an actions-chain click on the element itself. A
                    // failure of that final step is swallowed without logging.
                    try
                    {
                        js.ExecuteScript("arguments[0].click();", e);
                        WaitForComplete(10);
                    }
                    catch (Exception vpe)
                    {
                        Logging.writeLog("ERROR " + vpe.Message, LogFileName);
                        try
                        {
                            IWebElement x = e.FindElement(By.XPath("./.."));
                            js.ExecuteScript("arguments[0].scrollIntoView(true);", x);
                            x.Click();
                        }
                        catch (Exception ve)
                        {
                            Logging.writeLog("ERROR " + ve.Message, LogFileName);
                            try
                            {
                                actions.MoveToElement(e).Click().Build().Perform();
                            }
                            catch { }
                        }
                    }

                }
                else
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                }
            }
        }

        /// <summary>
        ///  Waits for the element to be visible, clickable or, by default, to exist
        /// </summary>
        private bool TryWaitForElement(string xPath, int maxWait, params string[] args)
        {
            // Flags are checked in the order "WaitForVisible", then "WaitForClickable"; anything
            // else falls back to waiting for the element to be present in the DOM. Returns true
            // once the condition holds. It returns false after a timeout or any other exception,
            // which is logged together with maxWait. With maxWait 0 the condition is evaluated
            // once before the zero timeout expires.
            WebDriverWait wait;
            try
            {
                Logging.writeLog($"Waiting for elements for {maxWait} seconds", LogFileName);
                wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(maxWait));
                if (args.Contains("WaitForVisible"))
                {
                    Logging.writeLog("Waiting for element to be visible", LogFileName);
                    wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                    return true;
                }
                if (args.Contains("WaitForClickable"))
                {
                    Logging.writeLog("Waiting for element to be clickable", LogFileName);
                    wait.Until(ExpectedConditions.ElementToBeClickable(By.XPath(xPath)));
                    return true;
                }
                else
                {
                    Logging.writeLog("Waiting for element to exist", LogFileName);
                    wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                    return true;
                }
             }
            catch (Exception ex)
            {
                Logging.writeLog($"ERROR elements could not be found after {maxWait} seconds: {ex.Message}", LogFileName);
                return false;
            }
           
        }
        private void IsElementFound()
        {
            try
            {
            }
            catch (NoSuchElementException ex)
            {
                Logging.writeLog("NoSuchElementException: " + ex.Message, LogFileName);
            }
        }
        private void ElementNotVisibleException()
        {
            try
            {
            }
            catch (ElementNotVisibleException ex)
            {
                Logging.writeLog("ElementNotVisibleException: " + ex.Message, LogFileName);
            }
        }
        private void InvalidSelectorException()
        {
            try
            {
            }
            catch (InvalidSelectorException ex)
            {
                Logging.writeLog("InvalidSelectorException: " + ex.Message, LogFileName);
            }
        }
        private void ElementClickInterceptedException()
        {
            try
            {
            }
            catch (ElementClickInterceptedException ex)
            {
                Logging.writeLog("ElementClickInterceptedException: " + ex.Message, LogFileName);
            }
        }
        private void StaleElementReferenceException()
        {
            try
            {
            }
            catch (StaleElementReferenceException ex)
            {
                Logging.writeLog("StaleElementReferenceException: " + ex.Message, LogFileName);
            }
        }


        #endregion

        #region "Label"
        /// <summary>
        /// Returns true when at least one label matches. FindElement throws when none matches, and
        /// the catch turns that into false. Without "UseRegEx" the label's text must equal
        /// identifier exactly. With it, contains() accepts a substring, so "Name" also matches a
        /// label reading "First Name". Any other exception also gives false.
        /// </summary>
        public bool LabelByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//label[contains(text(), \"" + identifier + "\")]" : "//label[text()=\"" + identifier + "\"]";
                IWebElement label = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Here substring matching is the default, and "NoRegEx" switches to exact text, the
        /// reverse of the other label lookups. Only the first match is highlighted and passed to
        /// ClickElement with no flags. It returns "" both after the click and when no label
        /// matches, which is only logged. ClickElement logs its own failures, so a failed click
        /// also returns "". Exceptions from the lookup map to "NoPage" or "Failed".
        /// </summary>
        public string LabelByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LABEL with a TEXT of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx")
                    ? "//label[text()=\"" + identifier + "\"]"
                    : "//label[contains(text(), \"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    HighlightElement(link[0]);
                    ClickElement(link[0]);
                    return "";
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
                // The first three phrases are matched on the lowercased message. The two remote
                // WebDriver phrases are matched case-sensitively. Any of them means the browser or
                // driver connection is gone, and gives "NoPage".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        /// <summary>
        /// Reads from the first label whose id matches, exactly or, with "UseRegEx", by substring.
        /// GetAttribute("text") is tried first. If that gives null, empty or whitespace, the
        /// element's visible Text is returned instead. No match, or any exception, gives "".
        /// </summary>
        public string LabelByIdGetText(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//label[contains(@id, '" + identifier + "')]" : "//label[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    string attributeValue = link[0].GetAttribute("text");
                    if (string.IsNullOrWhiteSpace(attributeValue)) return link[0].Text;
                    else return attributeValue;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the for attribute of the first label matching by text, that is, the id of the
        /// control it is bound to. No match, or an exception, falls through to "". A matching label
        /// with no for attribute can return null from GetAttribute instead of "".
        /// </summary>
        public string LabelByTextGetFor(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//label[contains(text(), \"" + identifier + "\")]" : "//label[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0) return link[0].GetAttribute("for");
            }
            catch
            {
                // ignored
            }
            return "";
        }
        /// <summary>
        /// Like LabelByTextGetFor, but takes the match at a zero-based index among all matching
        /// labels in document order. The Count &gt; index check means index 2 needs at least three
        /// matches; otherwise "" is returned. A negative index passes that check, throws on the
        /// indexer, and the catch turns it into "".
        /// </summary>
        public string LabelByTextAndIndexGetFor(string identifier, int index, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//label[contains(text(), \"" + identifier + "\")]" : "//label[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > index) return link[index].GetAttribute("for");
            }
            catch
            {
                // ignored
            }
            return "";
        }
        #endregion
        #region "ListItem"
        /// <summary>
        /// Finds li elements by their own text, exactly or with "UseRegEx" by substring, and clicks
        /// the first through ClickElement. It highlights only with "Highlight". When nothing
        /// matches, it logs the text of every li on the page, which shows the identifiers that
        /// would have matched. Returns "" whether clicked or not found. Exceptions map to "NoPage"
        /// for lost-connection messages or a null domContainer argument, and "Error" otherwise.
        /// </summary>
        public string ListItemByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LIST ITEM with a TEXT of " + identifier, LogFileName);
                // text() tests only the li's own text nodes, so an item whose label sits inside a
                // child span or link does not match.
                string xpath = args.Contains("UseRegEx") ? "//li[contains(text(), '" + identifier + "')]" : "//li[text()='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    if (args.Contains("Highlight")) HighlightElement(link[0]);
                    ClickElement(link[0]);
                }
                else
                {
                    Logging.writeLog("ListItem with a TEXT of " + identifier + " not found.", LogFileName);
                    Logging.writeLog("************************************  ERROR List Item not found *****************************************", LogFileName);
                    StringBuilder itemsFound = new StringBuilder();
                    itemsFound.AppendLine("ListItem TEXTs found on Page");
                    foreach (IWebElement e in _driver.FindElements(By.TagName("li")))
                    {
                        // Text returns rendered text, so hidden or empty items are left out of the
                        // dump.
                        if (!string.IsNullOrEmpty(e.Text)) itemsFound.AppendLine(e.Text);
                    }
                    Logging.writeLog(itemsFound.ToString(), LogFileName);
                }
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("interface is unknown") ||
                    ex.Message.ToLower().Contains("rpc server is unavailable") ||
                    ex.Message.ToLower().Contains("object invoked has disconnected") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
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
        /// Same flow as ListItemByTextClick, but it matches on the id attribute and clicks the
        /// first displayed match rather than the first match. If every match is hidden, First
        /// throws InvalidOperationException; its message fits none of the NoPage checks, so "Error"
        /// is returned. The not-found dump lists li ids instead of texts. "Unable to connect to the
        /// remote server" also counts as NoPage here.
        /// </summary>
        public string ListItemByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LIST ITEM with a ID of " + identifier, LogFileName);
                string xpath = args.Contains("UseRegEx") ? "//li[contains(@id, '" + identifier + "')]" : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    // Each First call queries Displayed again, so the highlight and the click each
                    // search separately for the first visible match.
                    if (args.Contains("Highlight"))HighlightElement(link.First(x => x.Displayed));
                    ClickElement(link.First(x => x.Displayed));
                }
                else
                {
                    Logging.writeLog("ListItem with a ID of " + identifier + " not found.", LogFileName);
                    Logging.writeLog("************************************  ERROR List Item not found *****************************************", LogFileName);
                    StringBuilder itemsFound = new StringBuilder();
                    itemsFound.AppendLine("ListItem IDs found on Page");
                    foreach (IWebElement e in _driver.FindElements(By.TagName("li")))
                    {
                        if (!string.IsNullOrEmpty(e.GetAttribute("id"))) itemsFound.AppendLine(e.GetAttribute("id"));
                    }
                    Logging.writeLog(itemsFound.ToString(), LogFileName);
                }
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("interface is unknown") ||
                    ex.Message.ToLower().Contains("rpc server is unavailable") ||
                    ex.Message.ToLower().Contains("object invoked has disconnected") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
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
        /// True when any li's own text matches, exactly or with "UseRegEx" by substring. Any
        /// exception also gives false, so a lost browser and a missing item look the same to the
        /// caller.
        /// </summary>
        public bool ListItemByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//li[contains(text(), '" + identifier + "')]" : "//li[text()='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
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
        public bool ListItemByClassExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//li[contains(@class, '" + identifier + "')]" : "//li[@class='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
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
        /// Reads the first li whose class matches. It prefers GetAttribute("text") and falls back
        /// to the visible Text when that is null or whitespace. No match or an exception gives "".
        /// </summary>
        public string ListItemByClassGetText(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//li[contains(@class, '" + identifier + "')]" : "//li[@class='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    string attributeValue = link[0].GetAttribute("text");
                    if (string.IsNullOrWhiteSpace(attributeValue)) return link[0].Text;
                    else return attributeValue;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Matches on id, exactly or with "UseRegEx" by substring. No match and any exception both
        /// give false.
        /// </summary>
        public bool ListItemByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//li[contains(@id, '" + identifier + "')]" : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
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
        /// Only the first match's Displayed is reported, even when a later match is visible. No
        /// match or an exception gives false.
        /// </summary>
        public bool ListItemByIdDisplayed(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//li[contains(@id, '" + identifier + "')]" : "//li[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> link = _driver.FindElements(By.XPath(xpath));
                if (link.Count > 0)
                {
                    return link[0].Displayed;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the element's visible text, trimmed. It returns null when highlighting or
        /// reading throws, and the error is logged. Callers must treat null separately from an
        /// empty string.
        /// </summary>
        public string GetListItemText(IWebElement e, params string[] args)
        {
            string text = null;
            try
            {
                if (args.Contains("Highlight")) HighlightElement(e);
                text = e.Text.Trim();
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            return text;
        }

        /// <summary>
        /// Selects an entry in a drop-down made of an input and a ul list. It finds inputs for
        /// fieldID through XPathBuilder and GetElementsByxPath, clicks them to open the list, and
        /// reads aria-expanded. It then gets the items through TryGetListItems. The first item
        /// whose text contains value is clicked; if none does, value becomes defaultValue. Nothing
        /// is returned, and every problem is reported only through the log.
        /// </summary>
        public void SetListItem(string fieldID, string value, string defaultValue = "No", int maxWait = 0, params string[] args)
        {
            Logging.writeLog("Attempting to get and set the Li item", LogFileName);
            string xPath = XPathBuilder.Create(fieldID, LogFileName, "input", "@id", 0, false, false);
            ReadOnlyCollection<IWebElement> inputs = GetElementsByxPath(xPath, maxWait, args);
            if (inputs == null || inputs.Count == 0)
            {
                Logging.writeLog("ERROR: could not find input elements", LogFileName);
                return;
            }
            List<string> itemTexts = new List<string>();
            // Only the first input is highlighted and checked for aria-expanded; ClickInputElement
            // receives the whole collection.
            if (!args.Contains("NoHighlight")) HighlightElement(inputs.ElementAt(0));
            ClickInputElement(inputs);
            bool isExpanded = false;
            try
            {
                Logging.writeLog("Getting attribute for aria-expanded", LogFileName);
                // When the attribute is absent, GetAttribute gives null and Contains throws. The
                // catch logs this and leaves isExpanded false, which causes the extra input clicks
                // further down.
                isExpanded = inputs.ElementAt(0).GetAttribute("aria-expanded").Contains("true");
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR: could not find attribute aria-expanded: " + ex.Message, LogFileName);
            }
            IReadOnlyCollection<IWebElement> listItems = TryGetListItems(fieldID, "ul", "@id");
            // A second click and lookup happen only when the first lookup returned null and the
            // input did not report itself expanded. An empty but non-null list does not trigger
            // the retry.
            if (listItems == null && !isExpanded)
            {
                ClickInputElement(inputs);
                listItems = TryGetListItems(fieldID, "ul", "@id");
            }
            if (listItems != null && listItems.Count > 0)
            {
                foreach (IWebElement item in listItems)
                {
                    itemTexts.Add(item.Text);
                    if (item.Text.Contains(value)) break;
                }
                // The match is case-sensitive and substring-based: value "Yes" matches "Yes,
                // please". If nothing matches, for example value "Maybe" against items "Yes" and
                // "No", the default "No" is used.
                if (!listItems.Any(li => li.Text.Contains(value))) value = defaultValue;
                try
                {
                    // When aria-expanded was not true, the input is clicked once more before the
                    // item click. If even defaultValue matches nothing, match is null and Click
                    // throws into the catch.
                    if (!isExpanded) ClickInputElement(inputs);
                    IWebElement match = listItems.FirstOrDefault(li => li.Text.Contains(value));
                    match.Click();
                }
                catch (Exception)
                {
                    // Any exception from the click, including a null match, lands here. The input
                    // is clicked again if not expanded, and the defaultValue item is clicked only
                    // if one exists; the null-conditional otherwise ends the method quietly.
                    Logging.writeLog("Could not find " + value + ", defaulting to " + defaultValue + " value.", LogFileName);
                    if (!isExpanded) ClickInputElement(inputs);
                    value = defaultValue;
                    IWebElement fallback = listItems.FirstOrDefault(li => li.Text.Contains(value));
                    fallback?.Click();
                }
            }
            // "ClickAgain" adds one last click on the input after the selection attempt.
            if (args.Contains("ClickAgain")) ClickInputElement(inputs);
        }
        #endregion
        #region "JQuery"
        /// <summary>
        /// Sets a control's value with jQuery scripts run through Eval. It uses RunScript instead
        /// when Eval fails with a cast error and the control is found as a text box or select list.
        /// Flags are read in one pass; "DispatchChange" is checked later. Returns "" when the id
        /// matches nothing, and returns the count result itself when it is "NoPage" or "Failed". It
        /// returns "Success" otherwise, even if the setting scripts threw. Outer exceptions go
        /// through CheckExceptionForNoPage.
        /// </summary>
        public string ControlByIdSetByValueUsingJQuery(string Identifier, string Value, params string[] args)
        {
            bool highlight = false;
            bool partialMatch = false;
            bool click = false;
            bool enter = false;
            bool blur = false;
            bool useRunScript = false;
            bool isPassword = false;
            foreach (string arg in args)
            {
                switch (arg)
                {
                    case "Highlight": highlight = true; break;
                    case "PartialMatch": partialMatch = true; break;
                    case "Click": click = true; break;
                    case "Enter": enter = true; break;
                    case "Blur": blur = true; break;
                    case "Password": isPassword = true; break;
                }
            }
            try
            {
                if (!isPassword)
                {
                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with a ID of " + Identifier + " to " + Value, LogFileName);
                }
                else
                {
                    // With "Password", the log shows one asterisk per character, so an 8-character
                    // value is logged as "********".
                    string masked = new string('*', Value.Length);
                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with a ID of " + Identifier + " to " + masked, LogFileName);
                }
                string elementCount = "";
                try
                {
                    // The id is matched with the attribute selector [id='...'] rather than #id, so
                    // ids containing characters that CSS treats specially, such as dots or colons,
                    // still match.
                    elementCount = Eval($"$(\"[id='{Identifier}']\").length");
                }
                catch (Exception ex)
                {
                    // On a cast error from Eval, existence is rechecked with TextBoxByIdExists and
                    // SelectListByIdExists. If either finds the control, the count is taken as "1"
                    // and all later exact-match scripts go through RunScript. Any other error
                    // retries the count with .toString() appended. An exception from that retry
                    // reaches the outer catch.
                    if (ex.Message.Contains("Unable to cast COM object of type 'System") || ex.Message.Contains("Unable to cast object of type 'System"))
                    {
                        if (TextBoxByIdExists(Identifier) || SelectListByIdExists(Identifier))
                        {
                            elementCount = "1";
                            useRunScript = true;
                        }
                        else
                        {
                            elementCount = "0";
                        }
                    }
                    else
                    {
                        elementCount = Eval($"$(\"[id='{Identifier}']\").length.toString()");
                    }
                }
                // The count is compared as text, so a count of "2" or more continues, and jQuery's
                // val then sets every element carrying that id.
                if (elementCount == "0")
                {
                    Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);
                    Logging.writeLog("**************************************  ERROR JQuery Control not found **************************************", LogFileName);
                    return "";
                }
                if (elementCount == "NoPage" || elementCount == "Failed") return elementCount;
                if (!partialMatch)
                {
                    try
                    {
                        // The change event always follows the value set. Click, blur, the Enter
                        // keydown and the highlight run only when flagged, in that order. A
                        // failure in any script here is swallowed, and the method still returns
                        // "Success".
                        string setValue = $"$(\"[id='{Identifier}']\").val(\"{Value}\");";
                        string clickScript = $"$(\"[id='{Identifier}']\").click();";
                        string changeScript = $"$(\"[id='{Identifier}']\").change();";
                        string blurScript = $"$(\"[id='{Identifier}']\").blur();";
                        // Builds a jQuery keydown event with which set to 13, the Enter key code,
                        // and triggers it on the element.
                        string enterScript = $"var e = jQuery.Event(\"keydown\"); e.which = 13; $(\"[id='{Identifier}']\").trigger(e);";
                        string highlightScript = $"$(\"[id='{Identifier}']\").css(\"background-color\", \"yellow\");";
                        if (!useRunScript)
                        {
                            Eval(setValue);
                            if (click) Eval(clickScript);
                            Eval(changeScript);
                            if (blur) Eval(blurScript);
                            if (enter) Eval(enterScript);
                            if (highlight) Eval(highlightScript);
                        }
                        else
                        {
                            RunScript(setValue);
                            if (click) RunScript(clickScript);
                            RunScript(changeScript);
                            if (blur) RunScript(blurScript);
                            if (enter) RunScript(enterScript);
                            if (highlight) RunScript(highlightScript);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // With "PartialMatch" the element is treated as a select. Option texts and
                        // values come back joined by a control character and are paired by index.
                        string optionTexts = Eval($"return $.map($('#{Identifier} option'), function(e) {{ return e.text;}}).join('\\u001f');");
                        string optionValues = Eval($"return $.map($('#{Identifier} option'), function(e) {{ return e.value;}}).join('\\u001f');");
                        string[] texts = optionTexts.Split('\u001f');
                        string[] values = optionValues.Split('\u001f');
                        // The first option whose trimmed, upper-cased text contains the trimmed,
                        // upper-cased Value wins: Value "york" picks "New York" over a later
                        // "Yorkshire". The value at the same index is set and change is triggered.
                        // No match leaves the select unchanged. This branch always uses Eval and
                        // ignores the Click, Blur and Enter flags.
                        for (int i = 0; i < texts.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(texts[i]) && texts[i].ToUpper().Trim().Contains(Value.ToUpper().Trim()))
                            {
                                Eval($"$(\"[id='{Identifier}']\").val(\"{values[i]}\");");
                                Eval($"$(\"[id='{Identifier}']\").change();");
                                if (highlight) Eval($"$(\"[id='{Identifier}']\").css(\"background-color\", \"yellow\");");
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (args.Contains("DispatchChange"))
                {
                    try
                    {
                        // Fires a native bubbling, cancelable change event on the element found by
                        // getElementById. It runs after either branch, and its failures are
                        // ignored.
                        Eval("var el = document.getElementById('" + Identifier + "'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                    }
                    catch
                    {
                    }
                }
                return "Success";
            }
            catch (Exception ex)
            {
                // The log entry holds the message followed directly by the stack trace, when there
                // is one.
                StringBuilder error = new StringBuilder();
                error.Append("ERROR " + ex.Message);
                error.Append(ex.StackTrace ?? "");
                Logging.writeLog(error.ToString(), LogFileName);
                return CheckExceptionForNoPage(ex);
            }
        }

        /// <summary>
        /// True when the jQuery length result is neither "0" nor blank. On any exception it returns
        /// false. If the message is exactly "ReferenceError: '$' is undefined", it calls
        /// InjectJQuery before returning false.
        /// </summary>
        public bool ControlByIdExistsUsingJQuery(string Identifier)
        {
            Logging.writeLog("Attempting to find ELEMENT with an ID of " + Identifier, LogFileName);
            try
            {
                string elementCount = Eval($"$(\"[id='{Identifier}']\").length");
                if (elementCount != "0" && !string.IsNullOrWhiteSpace(elementCount))
                {
                    return true;
                }
                Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);
                return false;
            }
            catch (Exception ex)
            {
                if (ex.Message == "ReferenceError: '$' is undefined") InjectJQuery();
                Logging.writeLog("Browser not found", LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Clicks through jQuery only when exactly one element has the id, or regardless of the
        /// count with "ForceClick". With ForceClick on a missing id, the click script matches
        /// nothing and the method still returns "Success". Two or more matches without ForceClick
        /// are logged as not found and give "". Errors from the highlight or click scripts are
        /// swallowed. Errors from the count map to "NoPage" or "Failed".
        /// </summary>
        public string ControlByIdClickUsingJQuery(string Identifier, params string[] args)
        {
            bool highlight = false;
            bool forceClick = false;
            foreach (string arg in args)
            {
                switch (arg)
                {
                    case "Highlight": highlight = true; break;
                    case "ForceClick": forceClick = true; break;
                }
            }
            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with an ID of " + Identifier, LogFileName);
                string elementCount = Eval($"$(\"[id='{Identifier}']\").length");
                if (elementCount == "1" || forceClick)
                {
                    try
                    {
                        if (highlight) Eval($"$(\"[id='{Identifier}']\").css(\"background-color\", \"yellow\");");
                        Eval($"$(\"[id='{Identifier}']\").click();");
                    }
                    catch
                    {
                    }
                    return "Success";
                }
                Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);
                Logging.writeLog("*****************************************  ERROR JQuery Control not found *****************************************", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("interface is unknown") ||
                    ex.Message.ToLower().Contains("rpc server is unavailable") ||
                    ex.Message.ToLower().Contains("object invoked has disconnected") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    return "NoPage";
                }
                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    return "NoPage";
                }
                return "Failed";
            }
        }
        #endregion
    }
}
