using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        #region Finders

        /// <summary>
        /// FindElement throws NoSuchElementException when nothing matches; the FindElements
        /// variants return an empty collection instead.
        /// </summary>
        public IWebElement FindElementByXPath(string XPath)
        {
            return _driver.FindElement(By.XPath(XPath));
        }

        public ReadOnlyCollection<IWebElement> FindElementsByXPath(string XPath)
        {
            return _driver.FindElements(By.XPath(XPath));
        }

        /// <summary>
        /// With "UseRegEx" the id only has to contain the text; otherwise it must equal it.
        /// </summary>
        public IWebElement FindElementById(string Tag, string Id, params string[] args)
        {
            // "UseRegEx" does not turn on regular expressions; it switches the XPath to
            // contains(), a plain substring test, so Id "ctl" matches "ctl00_main". Without it the
            // id must equal Id. These finders default to the exact match, while the click and read
            // methods below default to contains() and take "NoRegEx" for the exact one.
            if (args.Contains("UseRegEx"))
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(@id, \"" + Id + "\")]"));
            else
                return _driver.FindElement(By.XPath("//" + Tag + "[@id=\"" + Id + "\"]"));
        }

        public ReadOnlyCollection<IWebElement> FindElementsById(string Tag, string Id, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(@id, \"" + Id + "\")]"));
            else
                return _driver.FindElements(By.XPath("//" + Tag + "[@id=\"" + Id + "\"]"));
        }

        public IWebElement FindElementByName(string Tag, string Name, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(@name, \"" + Name + "\")]"));
            else
                return _driver.FindElement(By.XPath("//" + Tag + "[@name=\"" + Name + "\"]"));
        }

        public ReadOnlyCollection<IWebElement> FindElementsByName(string Tag, string Name, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(@name, \"" + Name + "\")]"));
            else
                return _driver.FindElements(By.XPath("//" + Tag + "[@name=\"" + Name + "\"]"));
        }

        /// <summary>
        /// Attribute is placed bare after @, so it must be a plain attribute name; Value is quoted
        /// with double quotes and must not contain one.
        /// </summary>
        public IWebElement FindElement(string Tag, string Attribute, string Value, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(@" + Attribute + ", \"" + Value + "\")]"));
            else
                return _driver.FindElement(By.XPath("//" + Tag + "[@" + Attribute + "=\"" + Value + "\"]"));
        }

        public ReadOnlyCollection<IWebElement> FindElements(string Tag, string Attribute, string Value, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(@" + Attribute + ", \"" + Value + "\")]"));
            else
                return _driver.FindElements(By.XPath("//" + Tag + "[@" + Attribute + "=\"" + Value + "\"]"));
        }

        /// <summary>
        /// text() looks only at the element's own text nodes, so text inside child elements doesn't
        /// count.
        /// </summary>
        public IWebElement FindElementByText(string Tag, string Text, params string[] args)
        {
            // In XPath 1.0 contains() turns text() into the string of the first text node only, so
            // text that follows a child element is not searched.
            if (args.Contains("UseRegEx"))
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(text(), \"" + Text + "\")]"));
            else
                return _driver.FindElement(By.XPath("//" + Tag + "[text()=\"" + Text + "\"]"));
        }

        public ReadOnlyCollection<IWebElement> FindElementsByText(string Tag, string Text, params string[] args)
        {
            if (args.Contains("UseRegEx"))
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(text(), \"" + Text + "\")]"));
            else
                return _driver.FindElements(By.XPath("//" + Tag + "[text()=\"" + Text + "\"]"));
        }

        #endregion

        #region Buttons, CheckBoxes, RadioButtons

        /// <summary>
        /// Clicks the index-th button, or button-like input, whose id matches, counting from zero.
        /// </summary>
        public string ButtonByIdAndByIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with an ID of " + identifier + " at index " + index, LogFileName);

                string XPath;
                // The union takes button elements and input elements of type button or submit as
                // one result list, so index counts across both kinds. By default the id only has
                // to contain identifier; "NoRegEx" requires equality.
                if (args.Contains("NoRegEx"))
                    XPath = "//button[@id=\"" + identifier + "\"] | //input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//button[contains(@id, \"" + identifier + "\")] | //input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                // A negative index passes this test and the indexer then throws, which ends in
                // "Failed".
                if (Elements.Count > index)
                {
                    if (args.Contains("Highlight")) HighlightElement(Elements[index]);
                    this.ClickElement(Elements[index], args);
                }
                else
                {
                    Logging.writeLog("Button with a ID of " + identifier + " not found", LogFileName);
                }
                // "" comes back both after a click and when no button matched; only an exception
                // yields "NoPage" or "Failed".
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three phrases are compared in lower case and the last two as written.
                // Any of them means the browser or session is gone and maps to "NoPage"; every
                // other error maps to "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Errors give false without a log entry.
        /// </summary>
        public bool CheckBoxByValueExists(string identifier, params string[] args)
        {
            try
            {
                string XPath;
                // XPath compares @type case-sensitively, so both spellings are listed; "Checkbox"
                // in mixed case still does not match.
                if (args.Contains("UseRegEx"))
                    XPath = "//input[contains(@value,\"" + identifier + "\")][@type='checkbox' or @type='CHECKBOX']";
                else
                    XPath = "//input[@value=\"" + identifier + "\"][@type='checkbox' or @type='CHECKBOX']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));
                return Elements.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// identifier2 is the zero-based position among the radio buttons whose value matches.
        /// </summary>
        public string RadioButtonByValueAndByIndexClick(string identifier, int identifier2, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a VALUE of " + identifier + " at index " + identifier2, LogFileName);
                // The radio button is highlighted on every click, whether or not "Highlight" is
                // passed. By default the value only has to contain identifier.
                string xPath = args.Contains("NoRegEx") ? ("//input[@value=\"" + identifier + "\"][@type='radio']") : ("//input[contains(@value, \"" + identifier + "\")][@type='radio']");
                ReadOnlyCollection<IWebElement> CollectionOfItems = _driver.FindElements(By.XPath(xPath));

                if (CollectionOfItems.Count > identifier2)
                {
                    HighlightElement(CollectionOfItems[identifier2]);
                    ClickElement(CollectionOfItems[identifier2], args);
                    return "";
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with a VALUE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        #endregion

        #region Links

        public string LinkByTitleAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TITLE of " + identifier + " at index " + index, LogFileName);
                // By default the title only has to contain identifier; "NoRegEx", matched
                // ordinally, requires equality.
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@title=\"{identifier}\"]" : $"//a[contains(@title, \"{identifier}\")]";

                ReadOnlyCollection<IWebElement> links = _driver.FindElements(By.XPath(theXPath));
                if (links.Count > index)
                {
                    if (args.Contains("Highlight")) HighlightElement(links[index]);
                    // Only "Highlight" is read from args here; ClickElement is called without
                    // them, unlike in the button and radio methods.
                    ClickElement(links[index]);
                    return "";
                }
                Logging.writeLog("Link with a TITLE of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the link that holds an image with the given alt text.
        /// </summary>
        public void LinkByContainedImageByAltClick(string imageAltText, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK containing an IMAGE with an ALT of " + imageAltText, LogFileName);
                // .//img looks at images at any depth under the link, not only direct children.
                // Only the first matching link is clicked, and errors are only logged.
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[.//img[@alt=\"{imageAltText}\"]]" : $"//a[.//img[contains(@alt, \"{imageAltText}\")]]";

                ReadOnlyCollection<IWebElement> links = _driver.FindElements(By.XPath(theXPath));
                if (links.Count > 0)
                {
                    if (args.Contains("Highlight")) HighlightElement(links[0]);
                    ClickElement(links[0]);
                    return;
                }
                Logging.writeLog("Link containing an IMAGE with an ALT of " + imageAltText + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
        }

        public bool LinkByContainedImageByAltExists(string imageAltText, params string[] args)
        {
            try
            {
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[.//img[@alt=\"{imageAltText}\"]]" : $"//a[.//img[contains(@alt, \"{imageAltText}\")]]";
                return _driver.FindElements(By.XPath(theXPath)).Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when a link with the given id holds Value in its text.
        /// </summary>
        public bool LinkByIdContainsText(string identifier, string Value, params string[] args)
        {
            try
            {
                string theXPath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//a[@id=\"{identifier}\"]" : $"//a[contains(@id, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> links = _driver.FindElements(By.XPath(theXPath));
                // Only the first matching link is checked, and the text test is ordinal and
                // case-sensitive; an empty Value gives true whenever a link matched.
                return links.Count > 0 && links[0].Text.Contains(Value);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Tables, Divs, Spans

        /// <summary>
        /// elementName is the tag to search and identifier its class, matched through jQuery.
        /// </summary>
        public bool TableByClassExists_JQ(string elementName, string identifier, params string[] args)
        {
            try
            {
                // In jQuery, [class*='x'] is a substring test on the whole class attribute and
                // [class='x'] needs the attribute to equal x, so class="grid wide" does not match
                // "grid" without "UseRegEx". The count comes back from Eval as a string, and "0"
                // means none.
                string selector = args.Contains("UseRegEx") ? $"{elementName}[class*='{identifier}']" : $"{elementName}[class='{identifier}']";
                string elementCount = Eval($"$(\"{selector}\").length");
                // "NoPage" and "Failed" are Eval's error results, not counts, so they are read as
                // not found.
                if (elementCount == "NoPage" || elementCount == "Failed" || string.IsNullOrEmpty(elementCount)) return false;
                return elementCount != "0";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        public string TableCellByClassAndByIndexClick(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK TableCell with a Class of " + identifier + " at index " + Index, LogFileName);

                // The class is quoted with single quotes, so it must not contain an apostrophe.
                // The default contains() test works on the raw attribute, so "row" also matches
                // class="narrow".
                string xpath = args.Contains("NoRegEx")
                 ? "//td[@class='" + identifier + "']"
                 : "//td[contains(@class,'" + identifier + "')]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > Index)
                {
                    if (args.Contains("Highlight")) HighlightElement(elements[Index]);
                    ClickElement(elements[Index], args);
                }
                else
                {
                    Logging.writeLog("TableCell with a class of " + identifier + " not found", LogFileName);
                }
                return "";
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
        /// True when the div is there and not displayed; a missing div gives false, as it does in
        /// DivByClassIsVisible.
        /// </summary>
        public bool DivByClassIsHidden(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//div[contains(@class, \"" + identifier + "\")]" : "//div[@class=\"" + identifier + "\"]";
                // FindElement throws when nothing matches, which lands in the catch and gives
                // false; only the first match is tested.
                IWebElement dataElem = _driver.FindElement(By.XPath(xpath));
                return !dataElem.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Nothing is logged, even on error. "NoPage" and "Failed" come back in place of text, so
        /// callers check for them before using the result.
        /// </summary>
        public string SpanByIdGetTextNoLogging(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//span[@id='" + identifier + "']" : "//span[contains(@id,'" + identifier + "')]";
                var elems = _driver.FindElements(By.XPath(xpath));
                if (elems.Count > 0) { return elems[0].Text; }
                return "";
            }
            catch (Exception ex)
            {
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

        public string SpanByIdAndByIndexGetText(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of SPAN with an ID of " + identifier + " at index " + index, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//span[@id='" + identifier + "']" : "//span[contains(@id,'" + identifier + "')]";
                var elems = _driver.FindElements(By.XPath(xpath));
                // Text is the rendered text, so a hidden span gives "" even when it holds
                // characters.
                if (elems.Count > index) { return elems[index].Text; }

                Logging.writeLog("Span with an ID of " + identifier + " not found", LogFileName);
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

        #endregion

        #region Select Lists

        public string SelectListByNameAndByIndexGetSelection(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with a NAME of " + identifier + " at index " + Index, LogFileName);
                // The name only has to contain identifier by default, and "NoRegEx" makes it
                // exact; the method that returns all options uses the opposite default.
                var selectXpath = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                if (selectBoxElements.Count > Index)
                {
                    SelectElement selectBox = new SelectElement(selectBoxElements[Index]);
                    // SelectedOption throws when no option is selected; the catch logs it and ""
                    // is returned.
                    string resultText = selectBox.SelectedOption.GetAttribute("text");
                    Logging.writeLog("Selection Returned = " + resultText, LogFileName);
                    return resultText;
                }
                else Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            // Every failure here gives "", never "NoPage".
            return "";
        }

        public List<string> SelectListByNameAndIndexGetAllSelectionsReturnList(string identifier, int index, params string[] args)
        {
            List<string> comboBoxValues = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with a NAME of " + identifier + " at index " + index, LogFileName);
                // Unlike SelectListByNameAndByIndexGetSelection, the name match here is exact by
                // default and "UseRegEx" makes it a substring test, so a caller moving between the
                // two methods has to flip the flag as well.
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                if (selectBoxElements.Count > index)
                {
                    SelectElement selectBox = new SelectElement(selectBoxElements[index]);
                    // Options come in document order and Text is their visible text. An exception
                    // part way through leaves the options read so far in the returned list.
                    foreach (var t in selectBox.Options)
                        comboBoxValues.Add(t.Text);
                }
                else Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return comboBoxValues;
        }

        #endregion

        #region Elements

        /// <summary>
        /// Only the first match is read; there is no index here.
        /// </summary>
        public string ElementbyTagAndIdGetText(string Tag, string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of Element with an ID of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//" + Tag + "[@id='" + identifier + "']" : "//" + Tag + "[contains(@id,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                    return elements[0].Text;

                Logging.writeLog("Element with an ID of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        public bool ElementByTagAndTextExists(string Tag, string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Find " + Tag + " with a TEXT of " + identifier, LogFileName);
                // contains(text(), ...) tests only the first own text node. identifier is quoted
                // with single quotes, so it must not hold an apostrophe.
                string xpath = args.Contains("NoRegEx") ? "//" + Tag + "[text()='" + identifier + "']" : "//" + Tag + "[contains(text(),'" + identifier + "')]";
                return _driver.FindElements(By.XPath(xpath)).Count > 0;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// By default the attribute only has to contain value; value is quoted with single quotes.
        /// </summary>
        public bool ElementByTagAndAttributeValueExists(string Tag, string attribute, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get " + Tag + " with a(n) " + attribute + " of " + value, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//" + Tag + "[@" + attribute + "='" + value + "']" : "//" + Tag + "[contains(@" + attribute + ",'" + value + "')]";
                return _driver.FindElements(By.XPath(xpath)).Count > 0;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// The element is looked up as in ElementByTagAndAttributeValueClick ("WaitTime:n",
        /// "WaitExists", "WaitVisible", "UseRegEx", "SkipLog"); its text, or its textContent when
        /// the text is blank, is returned, "" when it is not found.
        /// </summary>
        public string ElementByTagAndAttributeValueGetText(string Tag, string attribute, string value, params string[] args)
        {
            IWebElement webElement = null;
            bool useRegEx = args.Contains("UseRegEx", StringComparison.Ordinal);
            bool skipLog = args.Contains("SkipLog", StringComparison.Ordinal);

            // The "WaitTime:" entry is found case-insensitively anywhere within an arg. The wait
            // is used only with "WaitExists" or "WaitVisible"; otherwise FindElement runs once
            // with no waiting.
            var waitTime = args.FirstOrDefault(t => t.ToLower().Contains("waittime:")).GetNumbersOnly().ConvertStringToInteger();
            var waitAmount = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
            var xPath = XPathBuilder.Create(value, LogFileName, Tag, attribute, 0, useRegEx, skipLog);

            try
            {
                // "WaitExists" is checked before "WaitVisible", so it wins when both are passed.
                // Until throws WebDriverTimeoutException when the time runs out, which ends in "".
                if (args.Contains("WaitExists", StringComparison.Ordinal))
                    webElement = waitAmount.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                else if (args.Contains("WaitVisible", StringComparison.Ordinal))
                    webElement = waitAmount.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                else
                    webElement = _driver.FindElement(By.XPath(xPath));

                string text = webElement.Text;
                if (string.IsNullOrWhiteSpace(text))
                    text = webElement.GetText();
                // The result is never null.
                return text ?? "";
            }
            catch (Exception ex)
            {
                if (!skipLog) Logging.writeLog("Issue while trying to get the text of an element by tag: " + Tag + " attribute: " + attribute + " attributeValue: " + value + " : " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// The element is looked up as in ElementByTagAndAttributeValueClick and filled through
        /// TextBoxByElementSetValue with the same args; "" when it is not found.
        /// </summary>
        public string ElementByTagAndAttributeValueSetText(string tag, string attribute, string attributeValue, string value, int index = 0, params string[] args)
        {
            IWebElement webElement = null;
            bool useRegEx = args.Contains("UseRegEx", StringComparison.Ordinal);
            // "Password" also turns logging off, like "SkipLog".
            bool skipLog = args.Contains("SkipLog", StringComparison.Ordinal) || args.Contains("Password", StringComparison.Ordinal);

            var waitTime = args.FirstOrDefault(t => t.ToLower().Contains("waittime:")).GetNumbersOnly().ConvertStringToInteger();
            var waitAmount = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
            var xPath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);

            try
            {
                if (args.Contains("WaitExists", StringComparison.Ordinal))
                    webElement = waitAmount.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                else if (args.Contains("WaitVisible", StringComparison.Ordinal))
                    webElement = waitAmount.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                else
                    webElement = _driver.FindElement(By.XPath(xPath));
            }
            catch (Exception ex)
            {
                if (!skipLog) Logging.writeLog("Issue while trying to get a text element by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + ex.Message, LogFileName);
                return "";
            }

            // This call is outside the try, so the catch above does not cover it.
            return TextBoxByElementSetValue(webElement, value, args);
        }

        /// <summary>
        /// Reads an attribute of the element whose own text equals identifier. With two matches
        /// the caller picks one by passing "0" or "1"; otherwise a single match is read, and ""
        /// comes back for none or more.
        /// </summary>
        public string ElementGetAttributeByText(string attribute, string identifier, params string[] args)
        {
            string value = "";
            // The text is quoted with single quotes, so an identifier holding an apostrophe makes
            // the expression invalid; the exception is logged and "" is returned.
            string locatorString = "//*[text() = '" + identifier + "']";
            try
            {
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(locatorString));
                if (elements.Count == 1)
                {
                    // GetAttribute gives null when the attribute is absent, so this method can
                    // return null as well as "".
                    value = elements[0].GetAttribute(attribute);
                }
                else if (elements.Count == 2)
                {
                    // With exactly two matches, "0" reads the first and "1" the second. If both
                    // are passed "1" wins because it is assigned last, and if neither is passed ""
                    // comes back. Zero or three or more matches also give "", with no log entry.
                    if (args.Contains("0"))
                        value = elements[0].GetAttribute(attribute);
                    if (args.Contains("1"))
                        value = elements[1].GetAttribute(attribute);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog(e.Message, LogFileName);
            }

            return value;
        }

        #endregion

        #region Dispatch Events

        /// <summary>
        /// Fires a bubbling 'change' event on the first element with this name.
        /// </summary>
        public string ElementByNameDispatchChange(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                // getElementsByName(...)[0] takes the first element with that name. If there is
                // none, el is undefined, the script throws and the result is "Error".
                // initEvent(type, true, true) makes the event bubble and be cancelable.
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)", identifier);
                return "";
            }
            catch (Exception ex)
            {
                // These checks use other phrases than the find and click methods, and an unmatched
                // error gives "Error" rather than "Failed".
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }

                // A message about a null domContainer argument is also treated as a lost page.
                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    return "NoPage";
                }

                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }

        public string ElementByNameDispatchInput(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'input' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('input', true, true); el.dispatchEvent(e)", identifier);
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

        public string ElementByNameDispatchBlur(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'blur' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('blur', true, true); el.dispatchEvent(e)", identifier);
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

        public string ElementByNameDispatchComposition(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'compositionend' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('compositionend', true, true); el.dispatchEvent(e)", identifier);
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

        public string ElementByNameDispatchKeyup(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keyup' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                // initEvent on a KeyboardEvent sets only the type, bubbling and cancelable flags;
                // key and code stay empty, so handlers that read the key see none.
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keyup', true, true); el.dispatchEvent(e)", identifier);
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

        public string ElementByNameDispatchKeypress(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keypress' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keypress', true, true); el.dispatchEvent(e)", identifier);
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

        public string ElementByNameDispatchKeydown(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keydown' Event to Element with NAME of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementsByName(arguments[0])[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keydown', true, true); el.dispatchEvent(e)", identifier);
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
        /// Fires a change event on the element with the given id inside the document that the
        /// script location names (for example a frame's document).
        /// </summary>
        public string UseJSLocationElementByIdDispatchChange(string javascriptElementLocation, string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with ID of " + identifier + " in " + javascriptElementLocation + ".", LogFileName);
            // javascriptElementLocation is pasted into the script as code and must evaluate to a
            // document, for example "document" or an expression for a frame's document. identifier
            // travels as arguments[0], so it needs no quoting.
            return DispatchChangeAtJSLocation("var el = " + javascriptElementLocation + ".getElementById(arguments[0]);", identifier);
        }

        public string UseJSLocationElementByNameDispatchChange(string javascriptElementLocation, string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with NAME of " + identifier + " in " + javascriptElementLocation + ".", LogFileName);
            // Takes the first element with that name in that document.
            return DispatchChangeAtJSLocation("var el = " + javascriptElementLocation + ".getElementsByName(arguments[0])[0];", identifier);
        }

        private string DispatchChangeAtJSLocation(string findElement, string identifier)
        {
            try
            {
                // findElement has to declare el, since this script dispatches on it.
                js.ExecuteScript(findElement + " var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)", identifier);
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

        #endregion

        #region AngularJS

        public string SelectListByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args)
        {
            return SetByValueWithAngularJS("select", "SELECTLIST", Identifier, 0, Value, args);
        }

        public string ElementByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args)
        {
            return SetByValueWithAngularJS("*", "ELEMENT", Identifier, 0, Value, args);
        }

        public string ElementByIdAndIndexSetByValueWithAngularJS(string Identifier, int index, string Value, params string[] args)
        {
            return SetByValueWithAngularJS("*", "ELEMENT", Identifier, index, Value, args);
        }

        /// <summary>
        /// Sets the element's ng-model through its Angular scope, as TextBoxByIdSetByValueWithAngularJS
        /// does for text boxes, for the index-th element of the tag whose id matches.
        /// </summary>
        private string SetByValueWithAngularJS(string tag, string kind, string Identifier, int index, string Value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a " + kind + " with an ID of " + Identifier + " to " + Value, LogFileName);
                }
                else
                {
                    string MaskVal = "";
                    // One asterisk per character, so "abc" is logged as "***" and the length still
                    // shows.
                    for (int i = 0; i < Value.Length; i++) MaskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a " + kind + " with an ID of " + Identifier + " to " + MaskVal, LogFileName);
                }

                var xpath = args.Contains("NoRegEx") ? "//" + tag + "[@id=\"" + Identifier + "\"]" : "//" + tag + "[contains(@id, \"" + Identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));

                if (eles.Count > index)
                {
                    var el = eles[index];
                    // The id is read back from the element, so the jQuery selectors below use the
                    // full id even when Identifier matched only part of it.
                    var id = el.GetAttribute("id");
                    var ngModel = ParseHTMLforNGModel(el.GetAttribute("outerHTML"));

                    // With no ng-model found nothing is set or fired, yet "" is still returned,
                    // the same as on success.
                    if (!string.IsNullOrEmpty(ngModel))
                    {
                        // Value travels as arguments[0] instead of being pasted into the script,
                        // so quotes in it need no escaping. ngModel is pasted in as a property
                        // path: for ng-model="user.name" the script runs ov.user.name = v inside
                        // $apply, which makes Angular run a digest so bound views update. The
                        // doubled braces are string.Format escapes for literal braces.
                        var l_val = string.Format(@"var v = arguments[0]; var ov = $('#{0}').scope(); ov.$apply(function() {{ov.{1} = v; }});", id, ngModel);
                        js.ExecuteScript(l_val, Value);

                        if (args.Contains("Highlight")) HighlightElement(el);
                        if (args.Contains("Click")) ClickElement(el);

                        // Only one of these two runs; "FireJQChg" is checked first, and
                        // "FireJQWithDialog" waits briefly and goes through Eval instead of
                        // ExecuteScript.
                        if (args.Contains("FireJQChg")) js.ExecuteScript("$('#" + id + "').change();");
                        else if (args.Contains("FireJQWithDialog"))
                        {
                            CF.WaitUsingTicks(1);
                            Eval("$('#" + id + "').change();");
                        }

                        if (args.Contains("FireJQBlur")) js.ExecuteScript("$('#" + id + "').blur();");
                        if (args.Contains("DispatchChange")) js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
                        // Focus then blur runs in every case, so blur handlers fire even without
                        // "FireJQBlur".
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
                    }
                    return "";
                }
                else
                {
                    Logging.writeLog(kind + " not found with an ID of " + Identifier, LogFileName);
                    // Not found is "Failed" here, whereas the click methods return "" when nothing
                    // matches.
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return CheckExceptionForNoPage(ex);
            }
        }

        #endregion

        #region jQuery

        /// <summary>
        /// Logs which onboarding message was asked for; the messages themselves are shown by the
        /// program, not in the carrier's page.
        /// </summary>
        public void ShowOnboardingMessage(int msgNum)
        {
            Logging.writeLog("Onboarding message " + msgNum + " requested", LogFileName);
        }

        /// <summary>
        /// The text of the selected option of the control with this id, read through jQuery; ""
        /// when the control is not there.
        /// </summary>
        public string ControlByIdReturnSelectionUsingJQuery(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a ELEMENT with an ID of " + identifier, LogFileName);
                // The [id='...'] attribute selector matches the id exactly even when it holds
                // characters such as '.' or ':' that a '#' selector would read as syntax. Eval
                // returns the count as a string, and its "NoPage" and "Failed" results are passed
                // on to the caller.
                string elementCount = Eval($"$(\"[id='{identifier}']\").length");
                if (elementCount == "NoPage" || elementCount == "Failed") return elementCount;
                if (elementCount == "0" || string.IsNullOrEmpty(elementCount))
                {
                    Logging.writeLog("Element not found with an ID of " + identifier, LogFileName);
                    Logging.writeLog("**************************************  ERROR JQuery Control not found **************************************", LogFileName);
                    return "";
                }
                // For a multi-select, jQuery's text() joins the text of every selected option with
                // nothing between them.
                string resultText = Eval($"$(\"[id='{identifier}'] option:selected\").text()");
                Logging.writeLog("Selection Returned = " + resultText, LogFileName);
                return resultText;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return CheckExceptionForNoPage(ex);
            }
        }

        #endregion
    }
}
