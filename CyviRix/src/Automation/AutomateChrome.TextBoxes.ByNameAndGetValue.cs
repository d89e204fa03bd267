/*
 * Reads, checks and fills text inputs and textareas in a page driven through `_driver`, a Selenium
 * driver. Most methods build an XPath from an id, name, title or fieldref value, take the first
 * match (or the one at a given index), and then read its value, test its state, or type into it.
 * The string-returning methods share one result scheme: the read value for getters, an empty
 * string after a completed set or when nothing matched, "NoPage" when the exception message points
 * to a lost browser session, and "Failed" for any other exception. The `args` array works as a set
 * of flags tested with `Contains`, so a flag is on just by being present. The setters run a
 * sequence of clear, click, type, blur and Tab, with flags to switch steps on or off, and the
 * "Password" flag masks the logged value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using WebDriverManager;
using WebDriverManager.DriverConfigs.Impl;
using OpenQA.Selenium.Chrome;


namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Returns true only when an input with the given id is found and displayed; any exception,
        /// including a missing element or a timed-out wait, gives false.
        /// </summary>
        public bool TextBoxByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                // "UseRegEx" switches from exact `@id` equality to XPath `contains()`, which is a
                // case-sensitive substring test, not a regular expression; for example, "user"
                // then matches ids "user_email" and "newuser".
                var xpath = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";
                IWebElement el = null;
                if (args != null && args.Contains("WaitVisible"))
                {
                    // The wait length comes from the first flag whose lower-cased text contains
                    // "waittime:", such as "WaitTime:5".
                    var waitTime = CF.ConvertStringToInteger(CF.GetNumbersOnly(args?.FirstOrDefault(t => t.ToLower().Contains("waittime:"))));
                    var wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
                    // `Until` throws when the element is not visible within the wait time, and the
                    // catch below turns that into false.
                    el = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                }
                else
                {
                    // `FindElement` throws when nothing matches, so a missing input also ends in
                    // the catch and returns false.
                    el = _driver.FindElement(By.XPath(xpath));
                }
                return el.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses exact title equality only, and reports `Displayed`, so an input that is present but
        /// hidden gives false.
        /// </summary>
        public bool TextBoxByTitleExists(string identifier, params string[] args)
        {
            try
            {
                var xpath = "//input[@title=\"" + identifier + "\"]";
                var el = _driver.FindElement(By.XPath(xpath));
                return el.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the first input whose name matches, or the first such textarea when no input
        /// matches. It returns "" both after typing and when nothing was found, so only the log
        /// tells those two cases apart.
        /// </summary>
        public string TextBoxByNameSetValue(string identifier, string value, params string[] args)
        {
            try
            {
                // With the "Password" flag the log gets one asterisk per character in place of the
                // real value.
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    var maskVal = "";
                    // For a value of "abc1" the loop builds "****", so the log keeps the length
                    // but not the text.
                    for (int i = 0; i < value.Length; i++) maskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + maskVal, LogFileName);
                }

                // Name matching defaults to a substring test; "NoRegEx" makes it exact, which is
                // the opposite default from `TextBoxByNameExists`.
                var xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                // "CheckType" narrows the match to inputs with `type="text"`, for example to skip
                // a hidden input that shares the name.
                if (args.Contains("CheckType")) xpath += "[@type=\"text\"]";
                var eles = _driver.FindElements(By.XPath(xpath));
                // Textareas are searched only when no input matched, so an input always takes
                // precedence over a textarea with the same name.
                if (eles.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//textarea[@name=\"" + identifier + "\"]" : "//textarea[contains(@name,\"" + identifier + "\")]";
                    if (args.Contains("CheckType")) xpath += "[@type=\"text\"]";
                    eles = _driver.FindElements(By.XPath(xpath));
                }
                if (eles.Count > 0)
                {
                    // With several matches, only the first in document order is filled.
                    var el = eles[0];
                    HighlightElement(el);
                    // The script sets the value to an empty string first, so the `SendKeys` call
                    // below replaces the old text instead of appending to it.
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                    if (!args.Contains("NoClick")) ClickElement(el);

                    // "UseJavaScript" writes the whole value through a script instead of sending
                    // keystrokes.
                    if (!args.Contains("UseJavaScript")) { el.SendKeys(value);                          }
                    else                                 { js.ExecuteScript("arguments[0].value = arguments[1]", el, value);   }

                    // Calling focus and then blur fires the page's focus and blur handlers, as
                    // leaving the field by hand would; "DontBlur" skips this.
                    if (!args.Contains("DontBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);

                    // Tab moves focus off the field as the last step unless "NoTab" is given.
                    if (!args.Contains("NoTab")) el.SendKeys(Keys.Tab);
                }
                else
                {
                    Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three phrases are compared in lower case and the last two as written.
                // A message containing "invalid session id" returns "NoPage", while an
                // element-level error such as a stale reference returns "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || 
                    ex.Message.ToLower().Contains("invalid session id") || 
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
          
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Like `TextBoxByNameSetValue`, but it picks the match at `index` and has no "CheckType"
        /// filter. Blur and Tab always run here, and it can press Enter at the end.
        /// </summary>
        public string TextBoxByNameAndIndexSetValue(string identifier, int index, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    var maskVal = "";
                    for (int i = 0; i < value.Length; i++) maskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + maskVal, LogFileName);
                }

                var xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//textarea[@name=\"" + identifier + "\"]" : "//textarea[contains(@name,\"" + identifier + "\")]";
                    eles = _driver.FindElements(By.XPath(xpath));
                }
                // `index` is zero-based. With three matches, index 2 fills the third field and
                // index 3 takes the not-found branch.
                if (eles.Count > index)
                {
                    var el = eles[index];
                    HighlightElement(el);
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                    if (!args.Contains("NoClick")) ClickElement(el);

                    if (!args.Contains("UseJavaScript")) { el.SendKeys(value); }
                    else { js.ExecuteScript("arguments[0].value = arguments[1]", el, value); }

                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);

                    el.SendKeys(Keys.Tab);
                    
                    // Enter is sent to the same element after the Tab, and "WaitBeforeEnter"
                    // inserts a pause of 1 before it.
                    if (args.Contains("PressEnter"))
                    {
                        if (args.Contains("WaitBeforeEnter")) CF.WaitUsingTicks(1);
                        el.SendKeys(Keys.Enter);
                    }
                }
                else
                {
                    Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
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
                    return "NoPage";

                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Searches inputs only, with no textarea fallback. Unlike the other setters, it sends Tab
        /// before the focus and blur script, and neither step can be switched off.
        /// </summary>
        public string TextBoxByNameTypeText(string identifier, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    var maskVal = "";
                    for (int i = 0; i < value.Length; i++) maskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + maskVal, LogFileName);
                }

                var xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));

                if (eles.Count > 0)
                {
                    var el = eles[0];
                    HighlightElement(el);
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                    if (!args.Contains("NoClick")) ClickElement(el);
   
                    if (!args.Contains("UseJavaScript")) { el.SendKeys(value); }
                    else { js.ExecuteScript("arguments[0].value = arguments[1]", el, value); }

                    el.SendKeys(Keys.Tab);

                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
                }
                else
                {
                    Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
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
                    return "NoPage";

                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Matches names exactly by default, with "UseRegEx" switching to a substring test. It
        /// returns the displayed state of the first match, and false when nothing matches.
        /// </summary>
        public bool TextBoxByNameExists(string identifier, params string[] args)
        {
            try
            {
                var xpath = args.Contains("UseRegEx") ? "//input[contains(@name,\"" + identifier + "\")]" : "//input[@name=\"" + identifier + "\"]";
                var el = _driver.FindElement(By.XPath(xpath));
                return el.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the value attribute of the match at zero-based `index`; with two matches, index
        /// 1 reads the second. When there are too few matches it returns "".
        /// </summary>
        public string TextBoxByIdAndIndexGetValue(string identifier, int index, params string[] args)
        {
            try
            {
                var xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > index)
                {
                    var val = eles[index].GetAttribute("value");
                    // Unlike the setters, this logs the value read without masking.
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an ID of " + identifier + " = " + val, LogFileName);
                    return val;
                }
                else
                {
                    Logging.writeLog("TEXTBOX with an ID of " + identifier + " does not exist", LogFileName);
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
                    return "NoPage";

                return "Failed";
            }
        }

        /// <summary>
        /// Id matching defaults to a substring test, so the value comes from the first input whose
        /// id contains `identifier`; "NoRegEx" makes the match exact.
        /// </summary>
        public string TextBoxByIdGetValue(string identifier, params string[] args)
        {
            try
            {
                var xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    var val = eles[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an ID of " + identifier + " = " + val, LogFileName);
                    return val;
                }
                else 
                {
                    Logging.writeLog("TEXTBOX with an ID of " + identifier + " does not exist", LogFileName);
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
                    return "NoPage";

                return "Failed";
            }
        }

        /// <summary>
        /// Same as `TextBoxByIdGetValue`, but it matches the non-standard `fieldref` attribute.
        /// </summary>
        public string TextBoxByFieldRefGetValue(string identifier, params string[] args)
        {
            try
            {
                var xpath = args.Contains("NoRegEx") ? "//input[@fieldref=\"" + identifier + "\"]" : "//input[contains(@fieldref,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    var val = eles[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an FIELDREF of " + identifier + " = " + val, LogFileName);
                    return val;
                }
                else
                {
                    Logging.writeLog("TEXTBOX with an FIELDREF of " + identifier + " does not exist", LogFileName);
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
                    return "NoPage";
       
                return "Failed";
            }
        }


        /// <summary>
        /// Writes the value into the model that the field's `outerHTML` refers to, through the
        /// page's `$` and `scope().$apply`, instead of typing into the field. When no matching
        /// input exists, it logs every non-empty id of text and password inputs to help find the
        /// right identifier.
        /// </summary>
        public string TextBoxByIdSetByValueWithAngularJS(String Identifier, String Value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + Identifier + " to " + Value, LogFileName);
                }
                else
                {
                    string MaskVal = "";
                    for (int i = 0; i < Value.Length; i++) MaskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + Identifier + " to " + MaskVal, LogFileName);
                }

                var xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + Identifier + "\"]" : "//input[contains(@id, \"" + Identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));

                if (eles.Count > 0)
                {
                    var el = eles[0];
                    // The text taken from the element's markup is used as the property path on the
                    // scope object.
                    var ngModel = ParseHTMLforNGModel(el.GetAttribute("outerHTML"));

                    if (!string.IsNullOrEmpty(ngModel))
                    {
                        // The doubled braces are escaped braces in `string.Format`. For id "email"
                        // and model "user.mail", the script becomes `... $('#email').scope();
                        // ov.$apply(function() {ov.user.mail = v; });`.
                        var l_val = string.Format(@"var v = arguments[0]; var ov = $('#{0}').scope(); ov.$apply(function() {{ov.{1} = v; }});", el.GetAttribute("id"), ngModel);
                        // The value goes in as `arguments[0]` rather than being spliced into the
                        // script text, so quotes in it need no escaping.
                        js.ExecuteScript(l_val, Value);

                        // Highlight and click are opt-in here, while the name-based setters do
                        // them unless told not to.
                        if (args.Contains("Highlight")) HighlightElement(el);
                        if (args.Contains("Click")) ClickElement(el);
                              
                        // The two change-trigger flags are exclusive: when both are given, only
                        // "FireJQChg" takes effect.
                        if (args.Contains("FireJQChg")) js.ExecuteScript("$('#" + el.GetAttribute("id") + "').change();");
                        else if (args.Contains("FireJQWithDialog"))
                        {
                            CF.WaitUsingTicks(1);
                            Eval("$('#" + el.GetAttribute("id") + "').change();");
                        }

                        if (args.Contains("FireJQBlur")) js.ExecuteScript("$('#" + el.GetAttribute("id") + "').blur();");
                        // The focus and blur script runs every time a model was found, after the
                        // optional jQuery triggers.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
                    }
                    // Also reached when the markup yields no model, in which case nothing was
                    // written but the result is still "".
                    return "";
                }
                else
                {
                    Logging.writeLog("TextBox not found with an ID of " + Identifier, LogFileName);
                    Logging.writeLog("*******************************************  ERROR TextBox not found ******************************************* ", LogFileName);
                    StringBuilder log = new StringBuilder();
                    log.AppendLine("Textbox Ids found on Page");
                    xpath = "//input[@type = 'text' or @type = 'password']";
                    eles = _driver.FindElements(By.XPath(xpath));
                    foreach (var el in eles)
                    {
                        var id = el.GetAttribute("id");
                        if (!string.IsNullOrEmpty(id)) log.AppendLine(id);
                    }

                    Logging.writeLog(log.ToString(), LogFileName);
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // Exception classification here goes through `CheckExceptionForNoPage` instead of
                // the inline message checks used elsewhere.
                return CheckExceptionForNoPage(ex);
            }
        }

        /// <summary>
        /// Sets the value by exact element id through script only, with no XPath, click or typing.
        /// It returns "Success" rather than "" when it completes.
        /// </summary>
        public string TextBoxByIdSetValueUsingJS(string identifier, string value, params string[] args)
        {
            List<string> argsList = args.ToList();
            bool isHighlighted = false;
            bool isPasswordTextBox = false;
            // Flags are matched by exact string equality in the switch; only "Highlight" and
            // "Password" are recognised, and any other entry is ignored.
            foreach (string argVal in argsList)
            {
                switch (argVal)
                {
                    case "Highlight":
                        isHighlighted = true;
                        break;
                    case "Password":
                        isPasswordTextBox = true;
                        break;
                    default:
                        break;
                }
            }

            try
            {
                if (!isPasswordTextBox)
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    var maskVal = "";
                    for (int i = 0; i < value.Length; i++) maskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + maskVal, LogFileName);
                }

                // `identifier` is placed inside single quotes in the script. If no element has
                // that id, the script errors and the catch returns "Failed" or "NoPage".
                js.ExecuteScript("document.getElementById('" + identifier + "').value = arguments[0];", value);
                // A "change" event is created with bubbling and cancelable set to true, so
                // listeners on ancestor elements also receive it after the direct value
                // assignment.
                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e);");

                // The yellow background is applied after the value and event, so it marks a field
                // that has already been set.
                if (isHighlighted) js.ExecuteScript("document.getElementById('" + identifier + "').style.background = 'yellow';");
                return "Success";
                
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
             
                return "Failed";
            }
        }

        /// <summary>
        /// Returns the value of the first input whose name contains `identifier`, or whose name is
        /// exact with "NoRegEx", and "" when none match.
        /// </summary>
        public string TextBoxByNameGetValue(string identifier, params string[] args)
        {
            try
            {
                var xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    var val = eles[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with a NAME of " + identifier + " = " + val, LogFileName);
                    return val;
                }
                else
                {
                    Logging.writeLog("TEXTBOX with a NAME of " + identifier + " does not exist", LogFileName);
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
                    return "NoPage";
                
                return "Failed";
            }
        }

        /// <summary>
        /// Uses exact id equality. It returns true only when the first match's `readonly` attribute
        /// reads exactly "true"; no match or an exception gives false.
        /// </summary>
        public bool TextBoxByIdIsReadOnly(string p)
        {
            try
            {
                var xpath = "//input[@id=\"" + p + "\"]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    return eles[0].GetAttribute("readonly") == "true";
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Treats the field as disabled when `disabled` reads "true" or "disabled", or when
        /// `readonly` reads "true", so a read-only field also counts as disabled.
        /// </summary>
        public bool TextBoxByIdIsDisabled(string p)
        {
            try
            {
                var xpath = "//input[@id=\"" + p + "\"]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    return eles[0].GetAttribute("disabled") == "true" || eles[0].GetAttribute("disabled") == "disabled" || eles[0].GetAttribute("readonly") == "true";
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Same test as `TextBoxByIdIsDisabled`, but it matches the name attribute exactly.
        /// </summary>
        public bool TextBoxByNameIsDisabled(string p)
        {
            try
            {
                var xpath = "//input[@name=\"" + p + "\"]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    return eles[0].GetAttribute("disabled") == "true" || eles[0].GetAttribute("disabled") == "disabled" || eles[0].GetAttribute("readonly") == "true";
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Types the value one character at a time with a pause before each, so the page sees
        /// keystrokes at a set pace. It returns "" after typing and when no input matched.
        /// </summary>
        public string TextBoxByIdTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    var maskVal = "";
                    for (int i = 0; i < value.Length; i++) maskVal += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + maskVal, LogFileName);
                }

                // Id matching is exact by default here, and "UseRegEx" switches it to a substring
                // test.
                var xpath = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";
                var eles = _driver.FindElements(By.XPath(xpath));
                if (eles.Count > 0)
                {
                    var el = eles[0];
                    // Highlighting is on unless "NoHighlight" is given.
                    if (!args.Contains("NoHighlight")) HighlightElement(el);
                    js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                    if (!args.Contains("NoClick")) ClickElement(el);

                    // "UseRandom" takes precedence over "UseJavaScript", so keys are always sent
                    // one by one when it is present.
                    if (args.Contains("UseRandom"))
                    {
                        Random rnd = new Random();
                        // Each pause is `WaitTime` times a fraction in [0, 1); with a `WaitTime`
                        // of 0.4 and a draw of 0.25, the pause is 0.1. A new `Random` is created
                        // on each call.
                        foreach (char c in value) { var rndWaitTime = WaitTime*rnd.NextDouble(); CF.WaitUsingTicks(rndWaitTime); el.SendKeys(c.ToString());  }
                    }
                    else
                    {
                        if (!args.Contains("UseJavaScript"))
                        {
                            // A fixed pause of `WaitTime` comes before each character; an empty
                            // value sends no keys and leaves the field cleared.
                            foreach (char c in value) { CF.WaitUsingTicks(WaitTime); el.SendKeys(c.ToString()); }
                        }
                        else { js.ExecuteScript("arguments[0].value = arguments[1]", el, value); }
                    }

                    // The steps after typing run in a fixed order: Tab, blur, an optional second
                    // click, Down plus Enter, and then Enter.
                    if (!args.Contains("NoTab")) el.SendKeys(Keys.Tab);
                    if (!args.Contains("NoBlur")) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);

                    if (args.Contains("ClickAgain")) { ClickElement(el); }

                    // Down then Enter selects the first entry of a suggestion list, if the page
                    // shows one, before any "PressEnter" handling.
                    if (args.Contains("DownAndEnter"))
                    {
                        el.SendKeys(Keys.Down);
                        el.SendKeys(Keys.Enter);
                    }

                    if (args.Contains("PressEnter"))
                    {
                        if (args.Contains("WaitBeforeEnter")) CF.WaitUsingTicks(1);
                        // Both wait flags can apply together, giving pauses of 1 and then 2 before
                        // Enter.
                        if (args.Contains("WaitMoreBeforeEnter")) CF.WaitUsingTicks(2);
                        el.SendKeys(Keys.Enter);
                    }
                    
                }
                else
                {
                    Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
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
                    return "NoPage";
                
                return "Failed";
            }
            return "";
        }
    }
}
