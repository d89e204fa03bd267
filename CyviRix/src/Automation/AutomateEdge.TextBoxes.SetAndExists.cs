/*
 * Sets and checks the values of text inputs in the browser session held by _driver, and finds
 * elements by tag plus an id, attribute or text, using XPath strings built from the caller's
 * arguments. Each setter finds a target, optionally highlights it, clears it, writes the value by
 * typing or by assigning through js, and then fires focus, blur, Tab or other keys so page scripts
 * react. Behaviour is tuned by string flags in the params array, matched by exact name. Setters
 * return "" on success or when nothing is found, and "NoPage" or "Failed" after an exception,
 * depending on its message. The existence checks return false rather than throw.
 */
using AngleSharp.Io;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using static System.Collections.Specialized.BitVector32;
using static System.Net.Mime.MediaTypeNames;
using Cookie = OpenQA.Selenium.Cookie;
using MouseButtons = System.Windows.Forms.MouseButtons;
using Environment = System.Environment;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {

        /// <summary>
        /// Returns every Tag element whose id equals Id, or whose id contains Id when "UseRegEx" is
        /// passed; Tag goes straight into the path, so "*" matches any element. Returns an empty
        /// collection, not an exception, when nothing matches.
        /// </summary>
        public ReadOnlyCollection<IWebElement> FindElementsById(string Tag, string Id, params string[] args)
        {
            // Despite its name, "UseRegEx" selects an XPath contains() substring test, not a
            // regular expression: Id "name" matches ids "name", "firstname" and "name_2".
            if (args.Contains("UseRegEx"))
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(@id, \"" + Id + "\")]"));
            }
            else
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[@id=\"" + Id + "\"]"));
            }
        }

        /// <summary>
        /// Same query shape as FindElements, but goes through _driver.FindElement, which throws
        /// when nothing matches instead of returning null. With several matches it returns the
        /// first in document order.
        /// </summary>
        public IWebElement FindElement(string Tag, string Attribute, string Value, params string[] args)
        {
            if (args.Contains("UseRegEx"))
            {
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(@" + Attribute + ", \"" + Value + "\")]"));
            }
            else
            {
                return _driver.FindElement(By.XPath("//" + Tag + "[@" + Attribute + "=\"" + Value + "\"]"));
            }
        }

        /// <summary>
        /// Attribute is written after "@", so the caller passes a bare name such as "title" or
        /// "placeholder". The value is wrapped in double quotes, so a value containing a double
        /// quote breaks the expression.
        /// </summary>
        public ReadOnlyCollection<IWebElement> FindElements(string Tag, string Attribute, string Value, params string[] args)
        {
            if (args.Contains("UseRegEx"))
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(@" + Attribute + ", \"" + Value + "\")]"));
            }
            else
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[@" + Attribute + "=\"" + Value + "\"]"));
            }
        }

        /// <summary>
        /// Matches on text(), the element's own text nodes, so text inside child elements does not
        /// count. The exact form needs a text node equal to Text with no extra whitespace. In XPath
        /// 1.0 the contains() form tests only the first text node.
        /// </summary>
        public IWebElement FindElementByText(string Tag, string Text, params string[] args)
        {
            if (args.Contains("UseRegEx"))
            {
                return _driver.FindElement(By.XPath("//" + Tag + "[contains(text(), \"" + Text + "\")]"));
            }
            else
            {
                return _driver.FindElement(By.XPath("//" + Tag + "[text()=\"" + Text + "\"]"));
            }
        }

        /// <summary>
        /// Collection form of FindElementByText; it returns an empty collection instead of throwing
        /// when nothing matches.
        /// </summary>
        public ReadOnlyCollection<IWebElement> FindElementsByText(string Tag, string Text, params string[] args)
        {
            if (args.Contains("UseRegEx"))
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[contains(text(), \"" + Text + "\")]"));
            }
            else
            {
                return _driver.FindElements(By.XPath("//" + Tag + "[text()=\"" + Text + "\"]"));
            }
        }

        /// <summary>
        /// Fills the first input, or else the first textarea, whose id matches identifier. Returns
        /// "" both when the value was written and when no field was found, so callers cannot tell
        /// those two apart from the result; only the log shows the difference.
        /// </summary>
        public string TextBoxByIdSetValue(string identifier, string value, params string[] args)
        {
            try
            {
                // "Password" changes only the log line: the real value is still typed into the
                // field.
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    // The mask has one asterisk per character, so "abc" is logged as "***" and the
                    // value's length is still visible in the log.
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + hiddenValue, LogFileName);
                }

                // For this setter the default is a substring match and "NoRegEx" asks for an exact
                // id. The Exists methods below invert this and match exactly unless "UseRegEx" is
                // passed.
                var query = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                // Textareas are searched only when no input matched, so an input wins even if a
                // textarea with the same id comes first in the page.
                if (elements.Count == 0)
                {
                    query = args.Contains("NoRegEx") ? "//textarea[@id=\"" + identifier + "\"]" : "//textarea[contains(@id,\"" + identifier + "\")]";
                    elements = _driver.FindElements(By.XPath(query));
                }

                if (elements.Count > 0)
                {
                    // Only the first match is used; further matches are ignored without any log
                    // entry.
                    var element = elements[0];

                    // Runs before any interaction so that SendKeys does not fail on a field that
                    // is still disabled or covered.
                    WaitForElementToBeClickable(element);

                    // "NoHighlight" overrides "Highlight", so passing both means no highlight.
                    if (args.Contains("Highlight") && !args.Contains("NoHighlight")) HighlightElement(element);

                    // The keyboard clear sends real key events that page handlers can see. The
                    // default sets value to "" through script, which fires no input events.
                    if (args.Contains("ClearUsingKeyboard"))
                    {
                        element.SendKeys(Keys.Control + "a");
                        element.SendKeys(Keys.Delete);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                    }

                    // By default the value is typed key by key; "UseJavaScript" assigns it in one
                    // step, which skips key events and input masks but also skips any
                    // per-keystroke handlers.
                    if (!args.Contains("UseJavaScript"))
                    {
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }

                    if (args.Contains("WaitBeforeBlur")) CF.WaitUsingTicks(1);
                    // The focus-then-blur call gives blur listeners (validation, formatting) a
                    // chance to run on a value assigned by script. "NoBlur" skips it.
                    if (!args.Contains("NoBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                    // A change event is dispatched only on request; it is not bubbling because the
                    // Event is built with default options.
                    if (args.Contains("DispatchChange"))
                    {
                        js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                    }
                    // The Tab is sent after the blur, so it goes to the element again and moves
                    // focus onward. "NoTab" is for fields where leaving triggers unwanted
                    // navigation.
                    if (!args.Contains("NoTab")) element.SendKeys(Keys.Tab);

                    // Read-back check, run only when CarrierName equals this exact string. If the
                    // field lost the value, the write is repeated once. A second miss is neither
                    // checked nor reported.
                    if (CarrierName == "Citizens Policy Center")
                    {
                        string actualValue = element.GetAttribute("value");

                        // The check is case-insensitive containment, not equality: value "12 main"
                        // against actual "12 MAIN ST" passes, while a blank or reformatted result
                        // such as "12-MAIN" triggers the retry.
                        if (String.IsNullOrWhiteSpace(actualValue) || !actualValue.ToUpper().Contains(value.ToUpper()))
                        {
                            Logging.writeLog("Textfield with a ID of " + identifier + " has value '" + actualValue + "', attempting to set value again", LogFileName);
                            WaitForElementToBeClickable(element);
                            // The retry always clears through script, even when
                            // "ClearUsingKeyboard" was passed, and it skips "WaitBeforeBlur" and
                            // "Highlight".
                            js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                            if (!args.Contains("UseJavaScript"))
                            {
                                element.SendKeys(value);
                            }
                            else
                            {
                                js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                            }
                            if (!args.Contains("NoBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                            if (args.Contains("DispatchChange"))
                            {
                                js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                            }
                            if (!args.Contains("NoTab")) element.SendKeys(Keys.Tab);

                        }
                    }
                }
                else
                {
                    Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
                    // "Not found" returns the same "" as success; the caller learns of it only
                    // from the log.
                    return "";
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                // Messages that indicate the browser session or WebDriver connection is gone map
                // to "NoPage", so callers can stop instead of retrying the page. Every other
                // exception, including timeouts from WaitForElementToBeClickable, maps to
                // "Failed".
                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            // Reached only after the write path completes, including any retry.
            return "";
        }

        /// <summary>
        /// Same flow as TextBoxByIdSetValue, but the element is matched on any named attribute, and
        /// it adds extra key actions after the Tab. The read-back check can also be switched off.
        /// </summary>
        public string TextBoxByAttributeSetValue(string attribute, string identifier, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an " + attribute + " of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an " + attribute + " of " + identifier + " to " + hiddenValue, LogFileName);
                }

                // attribute is placed after "@" unchanged, so pass a bare name such as "name" or
                // "placeholder". Default is substring match; "NoRegEx" asks for an exact match.
                var query = args.Contains("NoRegEx") ? "//input[@" + attribute + "=\"" + identifier + "\"]" : "//input[contains(@" + attribute + ",\"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                if (elements.Count == 0)
                {
                    query = args.Contains("NoRegEx") ? "//textarea[@" + attribute + "=\"" + identifier + "\"]" : "//textarea[contains(@" + attribute + ",\"" + identifier + "\")]";
                    elements = _driver.FindElements(By.XPath(query));
                }

                if (elements.Count > 0)
                {
                    var element = elements[0];

                    WaitForElementToBeClickable(element);

                    if (args.Contains("Highlight") && !args.Contains("NoHighlight")) HighlightElement(element);

                    if (args.Contains("ClearUsingKeyboard"))
                    {
                        element.SendKeys(Keys.Control + "a");
                        element.SendKeys(Keys.Delete);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                    }

                    if (!args.Contains("UseJavaScript"))
                    {
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }

                    if (args.Contains("WaitBeforeBlur")) CF.WaitUsingTicks(1);
                    if (!args.Contains("NoBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                    if (args.Contains("DispatchChange"))
                    {
                        js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                    }
                    if (!args.Contains("NoTab")) element.SendKeys(Keys.Tab);
                    // Enter is sent after the optional Tab, so by then the element may not hold
                    // focus on the page. It is still delivered to this element because SendKeys
                    // targets it directly.
                    if (args.Contains("PressEnter"))
                    {
                        if (args.Contains("WaitBeforeEnter")) CF.WaitUsingTicks(1);
                        element.SendKeys(Keys.Enter);
                    }
                    // Down then Enter picks the first suggestion of an autocomplete list opened by
                    // the typed text. It can be combined with "PressEnter", which sends a second
                    // Enter earlier.
                    if (args.Contains("DownAndEnter"))
                    {
                        element.SendKeys(Keys.Down);
                        element.SendKeys(Keys.Enter);
                    }
                    // A second Tab, sent after every other key action.
                    if (args.Contains("TabAgain")) element.SendKeys(Keys.Tab);

                    // "RemovePolicyCenterCheck" turns off the read-back retry for this call even
                    // when CarrierName matches. The retry does not repeat PressEnter, DownAndEnter
                    // or TabAgain.
                    if (CarrierName == "Citizens Policy Center" && !args.Contains("RemovePolicyCenterCheck"))
                    {
                        string actualValue = element.GetAttribute("value");

                        if (String.IsNullOrWhiteSpace(actualValue) || !actualValue.ToUpper().Contains(value.ToUpper()))
                        {
                            Logging.writeLog("Textfield with a " + attribute + " of " + identifier + " has value '" + actualValue + "', attempting to set value again", LogFileName);

                            WaitForElementToBeClickable(element);
                            js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                            if (!args.Contains("UseJavaScript"))
                            {
                                element.SendKeys(value);
                            }
                            else
                            {
                                js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                            }
                            if (!args.Contains("NoBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                            if (args.Contains("DispatchChange"))
                            {
                                js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                            }
                            if (!args.Contains("NoTab")) element.SendKeys(Keys.Tab);
                        }
                    }
                }
                else
                {
                    Logging.writeLog("Textfield with a " + attribute + " of " + identifier +" not found", LogFileName);
                    return "";
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            return "";
        }


        /// <summary>
        /// Writes into an element the caller already holds, with no lookup, no clickable wait and
        /// no textarea fallback. A stale or missing element surfaces as an exception and maps to
        /// "NoPage" or "Failed".
        /// </summary>
        public string TextBoxByElementSetValue(IWebElement el, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX to " + value, LogFileName);
                }
                else
                {
                    string hiddenValue = "";
                    for(int i=0;i<value.Length;i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX to " + hiddenValue, LogFileName);
                }


                if (args.Contains("Highlight") && !args.Contains("NoHighlight")) HighlightElement(el);

                // Clearing is always done through script here; "ClearUsingKeyboard" has no effect
                // in this method.
                js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                if (!args.Contains("UseJavaScript"))
                {
                    el.SendKeys(value);
                }
                else
                {
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
                }


                // The focus and blur always run here: "NoBlur", "DispatchChange" and the Enter
                // flags are not read by this method.
                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
                if (!args.Contains("NoTab")) el.SendKeys(Keys.Tab);
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            return "";
        }

        /// <summary>
        /// Targets the index-th input (zero-based) whose id matches. Only inputs are searched, not
        /// textareas. An index beyond the match count raises an exception inside the try and
        /// returns "Failed", not "".
        /// </summary>
        public string TextBoxByIdAndIndexSetValue(string identifier, Int32 index, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + hiddenValue, LogFileName);
                }

                // Default is substring match, with "NoRegEx" for exact, the same as the other
                // setters.
                var query = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                if (elements.Count > 0)
                {
                    // With 3 matches, indexes 0 to 2 are valid; index 3 throws
                    // ArgumentOutOfRangeException, which the catch turns into "Failed".
                    var element = elements[index];

                    // Always highlights; the "Highlight" and "NoHighlight" flags are not read
                    // here.
                    HighlightElement(element);

                    js.ExecuteScript("arguments[0].value = arguments[1]", element, "");

                    // The click comes after the script clear, so a focus handler that refills the
                    // field can restore text before typing starts. "NoClick" skips the click.
                    if (!args.Contains("NoClick")) ClickElement(element);

                    if (!args.Contains("UseJavaScript"))
                    {
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }

                    // Tab and the focus/blur are unconditional here, and the Tab is sent before
                    // the blur, the reverse of the order in TextBoxByIdSetValue.
                    element.SendKeys(Keys.Tab);

                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                }
                else
                {
                    Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                // Same session-loss test as the setters above, written without the repeated "no
                // such window" check; the results are the same.
                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            return "";
        }

        /// <summary>
        /// Same sequence as TextBoxByIdAndIndexSetValue with the index fixed at 0, so a missing
        /// field returns "" here instead of "Failed".
        /// </summary>
        public string TextBoxByIdTypeText(string identifier, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + hiddenValue, LogFileName);
                }

                var query = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                if (elements.Count > 0)
                {
                    var element = elements[0];

                    HighlightElement(element);

                    js.ExecuteScript("arguments[0].value = arguments[1]", element, "");

                    if (!args.Contains("NoClick")) ClickElement(element);

                    if (!args.Contains("UseJavaScript"))
                    {
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }

                    element.SendKeys(Keys.Tab);

                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                }
                else
                {
                    Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            return "";
        }

        /// <summary>
        /// Exact match on the whole class attribute only, with no substring flag: identifier
        /// "form-control" does not match class="form-control wide". Only inputs are searched.
        /// </summary>
        public string TextBoxByClassSetValue(string identifier, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + hiddenValue, LogFileName);
                }


                // The query is built once and does not read "NoRegEx" or "UseRegEx".
                var query = "//input[@class=\"" + identifier + "\"]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                if (elements.Count > 0)
                {
                    var element = elements[0];

                    HighlightElement(element);

                    js.ExecuteScript("arguments[0].value = arguments[1]", element, "");

                    // Like the other typing methods, the click follows the script clear and can be
                    // skipped with "NoClick".
                    if (!args.Contains("NoClick"))  ClickElement(element);

                    if (!args.Contains("UseJavaScript"))
                    {
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }

                    element.SendKeys(Keys.Tab);

                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                }
                else
                {
                    Logging.writeLog("Textfield with a CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("ERROR " + err.Message, LogFileName);

                if (err.Message.ToLower().Contains("chrome not reachable") || err.Message.ToLower().Contains("invalid session id") || err.Message.ToLower().Contains("no such window: target window already closed") || err.Message.Contains("The HTTP request to the remote WebDriver server for URL") || err.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            return "";
        }

        /// <summary>
        /// True when at least one input has a matching id, whether or not it is visible or enabled.
        /// Unlike the setters, the default here is an exact id; "UseRegEx" switches to substring.
        /// </summary>
        public bool TextBoxByIdExists(string identifier, params string[] args)
        {
            try
            {
                var query = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";

                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                // Counting the results avoids the exception FindElement would throw on no match.
                return (elements.Count > 0);

            }
            catch (Exception)
            {
                // Any driver error, including a lost session, reads as "not found".
                return false;
            }
        }

        /// <summary>
        /// Unlike the Id checks, this follows the setters' convention: substring match by default,
        /// exact with "NoRegEx". Textareas are not searched, so it can return false for a field
        /// that TextBoxByAttributeSetValue would fill.
        /// </summary>
        public bool TextBoxByAttributeExists(string attribute, string identifier, params string[] args)
        {
            try
            {
                var query = args.Contains("NoRegEx") ? "//input[@" + attribute + "=\"" + identifier + "\"]" : "//input[contains(@" + attribute + ",\"" + identifier + "\")]";

                ReadOnlyCollection <IWebElement > elements = _driver.FindElements(By.XPath(query));

                return (elements.Count > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Requires the first matching input to be displayed, not just present; a hidden input
        /// returns false.
        /// </summary>
        public bool TextBoxExtendedByIdExists(string identifier, params string[] args)
        {
            try
            {
                var query = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";

                // FindElement throws when nothing matches, and the catch turns that into false.
                IWebElement element = _driver.FindElement(By.XPath(query));
                return (element.Displayed);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True only when the index-th matching input is both displayed and enabled. An index past
        /// the end of the matches throws inside the try, and the empty catch turns that into false.
        /// </summary>
        public bool TextBoxByIdAndIndexExists(string identifier, Int32 index, params string[] args)
        {
            try
            {
                var query = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(query));
                if (elements.Count > 0) {
                    var element = elements[index];
                    // A displayed but disabled input returns false, so this check is stricter than
                    // TextBoxByIdExists.
                    if (element.Displayed && element.Enabled) return true;
                }
            }
            catch (Exception)
            {}
            return false;
        }

        /// <summary>
        /// Same query and check as TextBoxExtendedByIdExists: exact id by default, substring with
        /// "UseRegEx", and only the first match's visibility decides the result.
        /// </summary>
        public bool TextBoxByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                var query = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";

                IWebElement element = _driver.FindElement(By.XPath(query));
                
                return element.Displayed;
            }
            catch (Exception)
            {                
                return false;
            }
        }

        /// <summary>
        /// Exact match on the title attribute with no substring flag; args is not read. The result
        /// is the first match's visibility, so a present but hidden input returns false.
        /// </summary>
        public bool TextBoxByTitleExists(string identifier, params string[] args)
        {
            try
            {
                var query = "//input[@title=\"" + identifier + "\"]";

                IWebElement element = _driver.FindElement(By.XPath(query));

                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }



    }

}
