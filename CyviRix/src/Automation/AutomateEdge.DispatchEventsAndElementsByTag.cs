/*
 * Adds Selenium helpers to the Edge automation class. They fire synthetic DOM events on elements
 * found by id or name, set textbox values through keystrokes, script assignment or an AngularJS
 * scope, test whether elements exist by tag with given text or attribute, and read element text.
 * Most string-returning methods report their outcome instead of throwing: "" means success,
 * "NoPage" means the exception message looks like a lost browser or session, and "Error" or
 * "Failed" covers other failures; the existence checks return false on any exception. Behaviour is
 * chosen by flags in the params args array. These must be exact entries, except the substring
 * "waittime:". ElementByTagAndAttributeValueSetText finds an element and passes it on to
 * CheckStandardTextboxArgumentsAndSendText, TextBoxByIdSetByValueWithAngularJS depends on
 * ParseHTMLforNGModel, and all of them share the class's _driver, js and LogFileName fields.
 */
using OpenQA.Selenium;
using CyviRix.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using Cookie = OpenQA.Selenium.Cookie;
using Keys = OpenQA.Selenium.Keys;
using ScreenOrientation = OpenQA.Selenium.ScreenOrientation;
using Point = System.Drawing.Point;
using RestSharp;
using SeleniumExtras.WaitHelpers;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        #region SELENIUM

        /// <summary>
        /// Fires a bare keyup event on the element whose id equals identifier, returning "" on
        /// success or a status string chosen in the catch block from the exception message.
        /// </summary>
        public string ElementByIdDispatchKeyup(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keyup' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // initEvent sets only type, bubbles and cancelable, so this KeyboardEvent carries
                // no key or keyCode and handlers that read them see defaults. bubbles=true lets
                // listeners on ancestors receive it. If no element has this id, getElementById
                // gives null, dispatchEvent throws inside the script, and that error arrives here
                // as an exception.
                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('KeyboardEvent'); e.initEvent('keyup', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                // The first three phrases are matched case-insensitively via ToLower and the
                // WebDriver HTTP phrase case-sensitively. Any of them is taken to mean the browser
                // or page is gone and yields "NoPage", so callers can tell a lost session from a
                // failed step.
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
                    // A null domContainer argument error also maps to "NoPage" but is logged with
                    // the ERROR prefix; every other message falls through to "Error".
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

        /// <summary>
        /// Same pattern as the id-based keyup dispatcher, with type keypress. The dispatchers
        /// return "Error" for general failures, while the textbox setters below use "Failed", so
        /// callers must check for both words.
        /// </summary>
        public string ElementByIdDispatchKeypress(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keypress' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('KeyboardEvent'); e.initEvent('keypress', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        /// <summary>
        /// Id-based keydown dispatcher; like the other keyboard variants, the event has no key
        /// data, so it only triggers handlers that react to the event type alone.
        /// </summary>
        public string ElementByIdDispatchKeydown(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keydown' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('KeyboardEvent'); e.initEvent('keydown', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        /// <summary>
        /// Name lookups use getElementsByName(...)[0], so only the first element in document order
        /// with that name gets the event. With no match, [0] is undefined and dispatchEvent throws,
        /// which ends in the catch like any other script error.
        /// </summary>
        public string ElementByNameDispatchChange(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // HTMLEvents yields a plain Event. Dispatching change only signals; it does not
                // alter the element's value, so the value has to be set before this is called for
                // change handlers to see it.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchInput(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'input' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // Dispatching input leaves the field's value as it is; listeners that sync a model
                // on input read whatever value is already in the element.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('input', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchBlur(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'blur' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // A dispatched blur does not move focus. Because bubbles is true, this synthetic
                // blur also reaches ancestor listeners, which a native blur does not.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('blur', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchComposition(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'compositionend' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // Created through HTMLEvents, so this is a plain Event rather than a
                // CompositionEvent and has no data property for handlers to read.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('HTMLEvents'); e.initEvent('compositionend', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchKeyup(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keyup' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // Name-based keyup: the first element with that name receives a bubbling,
                // cancelable keyup with no key information.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keyup', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchKeydown(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keydown' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // Name-based keydown, built the same way as the keyup variant above.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keydown', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        public string ElementByNameDispatchKeypress(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'keypress' Event to Element with ID of " + identifier + ".", LogFileName);
            try
            {
                // Name-based keypress, built the same way as the keyup variant above.
                js.ExecuteScript("var el = document.getElementsByName('" + identifier + "')[0]; var e = document.createEvent('KeyboardEvent'); e.initEvent('keypress', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                else
                {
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

        /// <summary>
        /// Writes Value into the AngularJS scope property bound by the input's ng-model instead of
        /// typing it. It returns "" once a matching input is found, "Failed" when none matches or
        /// on most errors, and "NoPage" on disconnection messages.
        /// </summary>
        public string TextBoxByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args)
        {
            try
            {
                string xpath;
                // The Password flag masks the logged value with one * per character, e.g. "abc1"
                // logs as "****". The loop reads Value.Length, so a null Value throws here and the
                // catch returns "Failed".
                if (args.Contains("Password"))
                {
                    string dots = "";
                    for (int i = 0; i < Value.Length; i++)
                        dots = dots + "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + Identifier + " to " + dots, LogFileName);
                }
                else
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + Identifier + " to " + Value, LogFileName);
                }

                if (args.Contains("NoRegEx"))
                { // Sometimes, our element IDs can overlap using the ContainOperator method, causing our textboxes to mistakenly attach to other parent objects
                    xpath = "//input[@id=\"" + Identifier + "\"]";
                }
                else
                {
                    // By default, contains() on the id means Identifier "txtName" also matches an
                    // id like "txtName_12"; only the first match in document order is used below.
                    xpath = "//input[contains(@id, \"" + Identifier + "\")]";
                }

                ReadOnlyCollection<IWebElement> elementsByName = _driver.FindElements(By.XPath(xpath));
                if (elementsByName.Count > 0)
                {
                    IWebElement el = elementsByName[0];
                    // The ng-model expression is parsed from the element's outerHTML text. An
                    // empty result means none was found; then no value is written, but the method
                    // still returns "" because the input exists.
                    string ngmodelvalue = ParseHTMLforNGModel(el.GetAttribute("outerHTML"));
                    if (!string.IsNullOrEmpty(ngmodelvalue))
                    {
                        // The scope lookup uses the full id of the element found by XPath, which
                        // with the default contains() match may be longer than Identifier.
                        string jscriptngmodel = "var v = arguments[0]; var ov = $('#" + el.GetAttribute("id") + "').scope(); ov.$apply(function() {ov." + ngmodelvalue + " = v; });";
                        // Value goes in as a script argument rather than being spliced into the
                        // text, while the ng-model expression is spliced after "ov.". For example,
                        // ng-model="user.name" becomes ov.user.name = v inside $apply, which runs
                        // an AngularJS digest so bindings refresh. The script depends on jQuery
                        // and AngularJS's scope() being present on the page.
                        js.ExecuteScript(jscriptngmodel, Value);

                        if (args.Contains("Highlight"))
                            HighlightElement(el);

                        if (args.Contains("Click"))
                            ClickElement(el);


                        // FireJQChg and FireJQWithDialog are exclusive: if both are passed, only
                        // FireJQChg runs. The dialog variant calls CF.WaitUsingTicks(1) and then
                        // goes through Eval instead of ExecuteScript.
                        if (args.Contains("FireJQChg"))
                            js.ExecuteScript("$('#" + el.GetAttribute("id") + "').change();");
                        else if (args.Contains("FireJQWithDialog"))
                        {
                            CF.WaitUsingTicks(1);
                            Eval("$('#" + el.GetAttribute("id") + "').change();");
                        }
                        if (args.Contains("FireJQBlur"))
                            js.ExecuteScript("$('#" + el.GetAttribute("id") + "').blur();");


                        // Runs on every successful binding whatever the flags are, so blur
                        // handlers fire after the scope change.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


                    }
                    return ""; //We found our textbox!
                }
                else
                {
                    // Logs the ids of every text and password input on the page to help pick the
                    // right Identifier; inputs without an id are left out of the list.
                    Logging.writeLog("TextBox not found with an ID of " + Identifier, LogFileName);
                    Logging.writeLog("*******************************************  ERROR TextBox not found ******************************************* ", LogFileName);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Textbox Ids found on Page");
                    xpath = "//input[@type = 'text' or @type = 'password']";
                    elementsByName = _driver.FindElements(By.XPath(xpath));
                    foreach (IWebElement webElement in elementsByName)
                    {
                        var nname = webElement.GetAttribute("id");
                        if (!string.IsNullOrEmpty(nname))
                            sb.AppendLine(nname);
                    }
                    Logging.writeLog(sb.ToString(), LogFileName);
                    return "Failed"; //Our textbox was not found
                }
            }
            catch (Exception ex)
            {
                // Unlike the dispatchers, this logs the message before classifying it, and its
                // fallback result is "Failed" rather than "Error".
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                    return "NoPage";
                else
                {
                    if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                        return "NoPage";
                    else
                        return "Failed";
                }
            }
        }

        /// <summary>
        /// Finds one element by tag, attribute and value and hands it with the same args to
        /// CheckStandardTextboxArgumentsAndSendText. Returns "Failed" if the lookup fails,
        /// otherwise that method's result.
        /// </summary>
        public string ElementByTagAndAttributeValueSetText(string tag, string attribute, string attributeValue, string value, int index = 0, params string[] args)
        {
            IWebElement el = null;
            bool useRegEx = args.Contains("UseRegEx");
            // Password implies SkipLog, so a failed lookup for a password field writes no log
            // line.
            var skipLog = args.Contains("SkipLog") || args.Contains("Password");
            // The timeout comes from the first arg containing "waittime:", matched
            // case-insensitively as a substring, unlike the exact flag checks. The parsed tt is
            // used as seconds for the WebDriverWait, which only matters with WaitExists or
            // WaitVisible.
            int tt = CF.ConvertStringToInteger(CF.GetNumbersOnly(args.FirstOrDefault(t => t.ToLower().Contains("waittime:"))));
            var driverwaiter = new OpenQA.Selenium.Support.UI.WebDriverWait(_driver, TimeSpan.FromSeconds(tt));
            string xpath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, index, useRegEx, skipLog);

            // Only the Password case writes an attempt line, masked with one * per character of
            // value; other calls log nothing unless the lookup fails.
            if (args.Contains("Password"))
            {
                string dots = "";
                for (int i = 0; i < value.Length; i++)
                    dots = dots + "*";
                Logging.writeLog("Attempting to set the VALUE of a " + tag + " with an ATTRIBUTE of " + attribute + " and ATTRIBUTE VALUE " + attributeValue + " to " + dots, LogFileName);
            }

            try
            {
                // WaitExists and WaitVisible poll until the element is in the DOM or displayed,
                // and throw WebDriverTimeoutException after tt seconds. Without either flag,
                // FindElement is tried once and throws if nothing matches. Any of these exceptions
                // ends in the catch and yields "Failed".
                if (args.Contains("WaitExists"))
                {
                    el = driverwaiter.Until(ExpectedConditions.ElementExists(By.XPath(xpath)));
                }
                else if (args.Contains("WaitVisible"))
                {
                    el = driverwaiter.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                }
                else
                {
                    el = _driver.FindElement(By.XPath(xpath));
                }
            }
            catch (Exception ex)
            {
                if (!skipLog)
                    Logging.writeLog("Issue while trying to get a text element by tag: " + tag + " attribute: " + attribute + " attributeValue: " + attributeValue + " : " + ex.Message, LogFileName);
                return "Failed";
            }

            string ret = CheckStandardTextboxArgumentsAndSendText(value, el, args);
            return ret;
        }

        /// <summary>
        /// Pulls the value of the first ng-model attribute out of raw element markup by string
        /// slicing, returning "" whenever the markup does not fit the expected shape.
        /// </summary>
        public string ParseHTMLforNGModel(string OuterHtml)
        {
            string ret;
            try
            {
                // If "ng-model" is absent, IndexOf returns -1 and Remove(0, -1) throws. The catch
                // turns that, a null OuterHtml, or a missing quote (Split then gives one piece and
                // [1] throws) into "".
                int idx = OuterHtml.IndexOf("ng-model");
                string temp = OuterHtml.Remove(0, idx);
                idx = temp.IndexOf(" ");
                // Example: for 'ng-model="user.name" class="x">' (31 chars), the first space is at
                // 20 and Remove(20, 10) leaves 'ng-model="user.name">'. The final character
                // survives, which does no harm because only the first quoted segment is read next.
                if (!(idx == -1))
                    temp = temp.Remove(idx, (temp.Length - 1 - idx));
                // Quotes become * so that Split('*')[1] is the text between the first pair of
                // quotes: user.name in the example above.
                temp = temp.Replace("\"", "*");
                temp = temp.Split('*')[1];
                ret = temp;
            }
            catch
            {
                ret = "";
            }
            return ret;
        }


        /// <summary>
        /// Returns true when at least one Tag element's text matches identifier. Any exception,
        /// including a lost session, also gives false, so false does not prove the element is
        /// absent.
        /// </summary>
        public bool ElementByTagAndTextExists(string Tag, string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of Element with an ID of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                { // Sometimes, our element IDs can overlap using the ContainOperator method, causing our textboxes to mistakenly attach to other parent objects
                    // text()='x' is true if any direct text node of the element equals x exactly;
                    // text inside child elements is not considered.
                    xpath = "//" + Tag + "[text()='" + identifier + "']";
                }
                else
                { //Build an XPath to our ID attribute using a Contains Operator, since our IDs tend to have trailing random numbers
                    // In XPath 1.0, contains(text(), ...) looks only at the element's first direct
                    // text node, so text that follows a child element is not searched.
                    xpath = "//" + Tag + "[contains(text(),'" + identifier + "')]";
                }
                ReadOnlyCollection<IWebElement> elementsByName = _driver.FindElements(By.XPath(xpath));
                return (elementsByName.Count > 0);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Returns true when any Tag element has the attribute matching value; as with the text
        /// check, every exception also yields false.
        /// </summary>
        public bool ElementByTagAndAttributeValueExists(string Tag, string attribute, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get " + Tag + " with a(n) " + attribute + " of " + value, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                { // Sometimes, our element IDs can overlap using the ContainOperator method, causing our textboxes to mistakenly attach to other parent objects
                    // Exact match on the whole attribute value; the default branch instead accepts
                    // any attribute value that contains value as a substring.
                    xpath = "//" + Tag + "[@" + attribute + "='" + value + "']";
                }
                else
                { //Build an XPath to our ID attribute using a Contains Operator, since our IDs tend to have trailing random numbers
                    xpath = "//" + Tag + "[contains(@" + attribute + ",'" + value + "')]";
                }
                ReadOnlyCollection<IWebElement> elementsByName = _driver.FindElements(By.XPath(xpath));
                return (elementsByName.Count > 0);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Returns the Text of the first Tag element whose id matches. Gives "" both when none
        /// matches and when the match has no visible text, so callers cannot tell those apart.
        /// </summary>
        public string ElementbyTagAndIdGetText(string Tag, string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Get Text of Element with an ID of " + identifier, LogFileName);
                string xpath;
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//" + Tag + "[@id='" + identifier + "']";
                }
                else
                { //Build an XPath to our ID attribute using a Contains Operator, since our IDs tend to have trailing random numbers
                    xpath = "//" + Tag + "[contains(@id,'" + identifier + "')]";
                }
                ReadOnlyCollection<IWebElement> elementsByName = _driver.FindElements(By.XPath(xpath));
                if (elementsByName.Count > 0)
                {
                    return elementsByName[0].Text;
                }
                else
                {
                    Logging.writeLog("Element with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }

            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // This checks a different set of disconnection phrases than the dispatchers:
                // chrome not reachable, invalid session id, closed window and connection failures.
                // A match gives "NoPage", anything else "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Reads the text of the first element matching tag, attribute and value. It tries
        /// Selenium's Text first and then the GetText fallback, and returns "" when no element can
        /// be found.
        /// </summary>
        public string ElementByTagAndAttributeValueGetText(string Tag, string attribute, string value, params string[] args)
        {
            string text = "";
            bool useRegEx = args.Contains("UseRegEx");
            bool skipLog = args.Contains("SkipLog");
            string xpath = XPathBuilder.Create(value, LogFileName, Tag, attribute, 0, useRegEx, skipLog);
            IWebElement el = null;
            // Waits use ElementReadyTimeout seconds; this method reads no waittime: argument.
            OpenQA.Selenium.Support.UI.WebDriverWait driverwaiter = new OpenQA.Selenium.Support.UI.WebDriverWait(_driver, TimeSpan.FromSeconds(ElementReadyTimeout));
            try
            {
                // SkipWait looks once; WaitExist (spelled without the trailing s used by the
                // setter's WaitExists) waits for DOM presence; the default waits for visibility.
                if (args.Contains("SkipWait"))
                {
                    el = _driver.FindElement(By.XPath(xpath));
                }
                else if (args.Contains("WaitExist"))
                {
                    el = driverwaiter.Until(ExpectedConditions.ElementExists(By.XPath(xpath)));
                }
                else
                {
                    el = driverwaiter.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                }
            }
            catch (Exception ex)
            {
                // Timeouts are not logged, only other failures. Either way, one immediate
                // FindElement follows, so an element that exists but never became visible is still
                // picked up. If that also fails, el stays null and the method returns "".
                if (!(ex is OpenQA.Selenium.WebDriverTimeoutException))
                {
                    if (!skipLog)
                    {
                        Logging.writeLog(("Element with a tag of " + Tag + ", Attribute of " + attribute + ", and value of " + value + " not found: " + ex.Message), LogFileName);
                    }
                }

                try
                {
                    el = _driver.FindElement(By.XPath(xpath));
                }
                catch (Exception ex2)
                {
                    if (!skipLog)
                    {
                        Logging.writeLog(("Element with a tag of " + Tag + ", Attribute of " + attribute + ", and value of " + value + " not found: " + ex2.Message), LogFileName);
                    }
                }
            }

            if (el == null)
                return "";

            try
            {
                // Selenium's Text returns only rendered text, so a hidden element usually yields
                // "" here and moves on to the GetText fallback.
                text = el?.Text;
            }
            catch (Exception ex)
            {
                if (!skipLog)
                    Logging.writeLog("Could not find text for an element with a tag of " + Tag + ", Attribute of " + attribute + ", and value of " + value + ": " + ex.Message, LogFileName);
            }

            // Whitespace-only text counts as empty and also triggers the fallback.
            if (!string.IsNullOrWhiteSpace(text))
                return text;

            try
            {
                text = el?.GetText();
            }
            catch (Exception ex)
            {
                if (!skipLog)
                    Logging.writeLog("Could not find text for an element with a tag of " + Tag + ", Attribute of " + attribute + ", and value of " + value + ": " + ex.Message, LogFileName);
            }


            // If the fallback throws, text keeps whatever Text produced: "" when Text itself
            // threw, or the whitespace it returned.
            return text;
        }

        /// <summary>
        /// Steps run in a fixed order: click, highlight, clear, type, blur, change, keydown, Tab,
        /// Enter, Down+Enter, and a second Tab. Any exception stops the remaining steps, is logged
        /// and gives "Failed"; "" when every step ran.
        /// </summary>
        public string CheckStandardTextboxArgumentsAndSendText(string value, IWebElement el, params string[] args)
        {
            // Flags are matched with Enumerable.Contains, so each one must be an exact,
            // case-sensitive entry in args; ClickElement receives the full args as well.
            try
            {
                //Click on the element before attempting to send keys, as some seem to give the java-script error "cannot read property 'style' of undefined" if you don't click on them first
                if (!args.Contains("NoClick"))
                    ClickElement(el, args);

                // Highlighting replaces the element's inline style before typing, so styles the
                // page set inline on the field are gone for the rest of the steps.
                if (args.Contains("Highlight"))
                    HighlightElement(el);


                // ClearUsingKeyboard takes precedence over NoClear. The script path sets value to
                // "" directly and fires no input or change events; the keyboard path selects all
                // and deletes, which produces real key events.
                if (args.Contains("ClearUsingKeyboard"))
                {
                    el.SendKeys(Keys.Control + "a");
                    el.SendKeys(Keys.Delete);
                }
                else if (!args.Contains("NoClear"))
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, "");

                // UseJavaScript writes the value in one assignment with no key events, so keydown
                // and input listeners see nothing. SendKeys types the value and appends it to any
                // text that NoClear left in place.
                if (!args.Contains("UseJavaScript"))
                    el.SendKeys(value);
                else
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, value);

                if (args.Contains("WaitBeforeBlur"))
                    CF.WaitUsingTicks(1);

                // Focusing and then blurring makes blur handlers run before the Tab below is sent.
                if (!args.Contains("NoBlur"))
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


                if (args.Contains("DispatchChange"))
                { //Needed for the new Dates on certain percentages
                    // new Event('change') defaults to bubbles=false, so only listeners on the
                    // element itself receive it, unlike the bubbling change sent by
                    // ElementByNameDispatchChange.
                    js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
                }

                if (args.Contains("KeydownJS"))
                { // From Javascript: Needed for Metal Roofing percentages
                    // A plain Event named keydown, non-bubbling and without key data, so only
                    // handlers that ignore the key pressed respond to it.
                    string Eventval = "const event = new Event(\"keydown\");arguments[0].dispatchEvent(event);";
                    js.ExecuteScript(Eventval, el);
                }
                // Tab is sent by default; pass NoTab to leave focus in the field.
                if (!args.Contains("NoTab"))
                    el.SendKeys(Keys.Tab);

                if (args.Contains("PressEnter"))
                { //Sends an ENTER key after sending our keys
                    if (args.Contains("WaitBeforeEnter"))
                        CF.WaitUsingTicks(1);
                    el.SendKeys(Keys.Enter);
                }
                // Independent of PressEnter: passing both sends two Enters, the second one after
                // Down.
                if (args.Contains("DownAndEnter"))
                {
                    el.SendKeys(Keys.Down);
                    el.SendKeys(Keys.Enter);
                }

                if (args.Contains("TabAgain"))
                    el.SendKeys(Keys.Tab);
            }
            catch (Exception ex)
            {
                // The first failing step aborts the rest. SkipLog suppresses only the log line,
                // not the "Failed" result.
                if (!args.Contains("SkipLog"))
                {
                    Logging.writeLog("Issue while setting textbox arguments: " + ex.Message, LogFileName);
                }
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Replaces the whole style attribute, so existing inline styles on the element are lost.
        /// Every error is swallowed, so highlighting never changes the result of the calling
        /// method.
        /// </summary>
        public void HighlightElement(IWebElement el)
        {
            try
            {
                js.ExecuteScript("arguments[0].setAttribute('style', 'background: yellow; border: 1px solid yellow;');", el);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the id attribute of the first span whose text matches, or "" when none matches
        /// or on any exception.
        /// </summary>
        public string SpanByTextGetId(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to Find SPAN with a TEXT of " + identifier, LogFileName);
                string xpath;
                // Here the default is an exact text match and UseRegEx switches to contains(), the
                // reverse of the NoRegEx flag used by the lookups above.
                if (args.Contains("UseRegEx"))
                { //Build an XPath to our ID attribute using a Contains Operator, since our IDs tend to have trailing random numbers
                    xpath = "//span[contains(text(), '" + identifier + "')]";
                }
                else
                {
                    xpath = "//span[text()='" + identifier + "']";
                }
                ReadOnlyCollection<IWebElement> elementsByName = _driver.FindElements(By.XPath(xpath));
                if (elementsByName.Count > 0)
                {
                    return elementsByName[0].GetAttribute("id");
                }
                else
                {
                    Logging.writeLog("Span with a Text of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        #endregion
    }
}
