/*
 * Drives checkboxes and buttons in the browser session held by `_driver` through Selenium. Each
 * action method builds an XPath from the identifier, takes the first match (or the match at a
 * given index), and clicks it through `HighlightElement` and `ClickElement`. When nothing matches,
 * it retries with a different XPath. The action methods return "" when they finish normally,
 * including when nothing is found or a checkbox is disabled or already in the wanted state. They
 * return "NoPage" when the exception text points to a lost browser, session or WebDriver
 * connection, and "Failed" for any other exception. The `Exists` and `IsDisabled` methods answer
 * with a bool and turn every exception into false.
 */
namespace CyviRix.Automation
{
    using System;
    using System.Linq;

    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        #region Check Box Automation

        #region By Field Ref

        /// <summary>
        /// Ticks the first checkbox whose fieldref attribute matches the identifier, and leaves it
        /// alone when it is disabled or already ticked. Recognised flags in args are "NoRegEx"
        /// (exact attribute match) and "UseJavaScript" (click through script instead of
        /// `ClickElement`). The caller gets "" for a click, a skip or a miss, and "NoPage" or
        /// "Failed" only from the catch block.
        /// </summary>
        public string CheckBoxByFieldRefCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an FIELDREF of " + identifier, LogFileName);

                string XPath;

                // Without "NoRegEx", `contains()` does a case-sensitive substring test, not a
                // regular expression. For example, identifier "agree" matches fieldref
                // "agree_terms" and "must_agree" but not "Agree". The identifier sits inside
                // double quotes, so an identifier that itself holds a double quote makes the XPath
                // invalid; the exception that follows is reported as "Failed".
                if (args.Contains("NoRegEx"))
                    XPath = "//input[@fieldref=\"" + identifier + "\"][@type='checkbox']";
                else
                    XPath = "//input[contains(@fieldref, \"" + identifier + "\")][@type='checkbox']";

                // `FindElements` returns an empty collection when nothing matches, so a miss takes
                // the else branch here rather than reaching the catch block.
                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    // Only the first match in document order is acted on when several checkboxes
                    // share the attribute text.
                    var box = Elements[0];

                    // Selenium reports a present boolean attribute as "true". A disabled box is
                    // logged and the method returns "" without clicking, so the caller cannot tell
                    // this from success.
                    if (box.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " is disabled", LogFileName);
                        return "";
                    }

                    // A ticked box reads "true" here, and an unticked one reads as null. So the
                    // test below clicks for anything that is not "true".
                    var is_checked = Elements[0].GetAttribute("checked");

                    // When the box is already ticked, this block is skipped and control drops to
                    // the final return "", so a repeated call does not untick it.
                    if (is_checked != "true")
                    {
                        HighlightElement(Elements[0]);
                        // With "UseJavaScript", the element's own `click()` is called in the page
                        // instead of going through `ClickElement`.
                        if (!args.Contains("UseJavaScript"))
                            this.ClickElement(Elements[0]);
                        else
                            js.ExecuteScript("arguments[0].click();", Elements[0]);

                        // Focusing and then blurring the box after the click fires the page's
                        // focus and blur handlers on it. The script's return value is not used.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                        return "";
                    }
                }
                else
                {
                    // XPath compares attribute values case-sensitively, so this second search
                    // catches inputs whose type attribute is written as "CHECKBOX". It runs only
                    // when the lowercase search found nothing.
                    if (args.Contains("NoRegEx"))
                        XPath = "//input[@fieldref=\"" + identifier + "\"][@type='CHECKBOX']";
                    else
                        XPath = "//input[contains(@fieldref, \"" + identifier + "\")][@type='CHECKBOX']";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        var box = Elements[0];

                        if (box.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " is disabled", LogFileName);
                            return "";
                        }

                        var is_checked = Elements[0].GetAttribute("checked");

                        if (is_checked != "true")
                        {
                            HighlightElement(Elements[0]);
                            // In this branch the click always goes through `ClickElement`; the
                            // "UseJavaScript" flag is not read here.
                            this.ClickElement(Elements[0]);

                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                            return "";
                        }

                    }
                    else
                    {
                        // When neither spelling of the type matches, the miss is only logged; the
                        // return value is the same "" as a successful click.
                        Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the search, the attribute reads, the click or the script
                // ends up here and is logged with its message only.
                Logging.writeLog("ERROR " + ex.Message, LogFileName);

                // The browser-loss phrases are compared in lower case, while the two WebDriver
                // connection phrases must match with their exact capitalisation. Any other message
                // gives "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }

            // Reached when a matched box is already ticked, in either search branch.
            return "";
        }

        /// <summary>
        /// Mirror of `CheckBoxByFieldRefCheck` that unticks instead. It clicks only when the first
        /// match reads checked "true", and leaves unticked or disabled boxes alone. Only "NoRegEx"
        /// is read from args; every click goes through `ClickElement` followed by the focus/blur
        /// script.
        /// </summary>
        public string CheckBoxByFieldRefUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an FIELDREF of " + identifier, LogFileName);

                string XPath;

                if (args.Contains("NoRegEx"))
                    XPath = "//input[@fieldref=\"" + identifier + "\"][@type='checkbox']";
                else
                    XPath = "//input[contains(@fieldref, \"" + identifier + "\")][@type='checkbox']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    var box = Elements[0];

                    if (box.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " is disabled", LogFileName);
                        return "";
                    }

                    var is_checked = Elements[0].GetAttribute("checked");

                    // Clicking a ticked box toggles it off. An unticked box skips this block and
                    // ends at the final return "".
                    if (is_checked == "true")
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);

                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                        return "";
                    }
                }
                else
                {
                    // Same uppercase "CHECKBOX" retry as in the tick method, used only when the
                    // lowercase search is empty.
                    if (args.Contains("NoRegEx"))
                        XPath = "//input[@fieldref=\"" + identifier + "\"][@type='CHECKBOX']";
                    else
                        XPath = "//input[contains(@fieldref, \"" + identifier + "\")][@type='CHECKBOX']";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        var box = Elements[0];

                        if (box.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " is disabled", LogFileName);
                            return "";
                        }

                        var is_checked = Elements[0].GetAttribute("checked");

                        if (is_checked == "true")
                        {
                            HighlightElement(Elements[0]);
                            this.ClickElement(Elements[0]);

                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                            return "";
                        }

                    }
                    else
                    {
                        Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " not found", LogFileName);
                        // A miss on both type spellings is logged and reported as "", like a
                        // successful untick.
                        return "";
                    }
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

            // Reached when the matched box was already unticked.
            return "";
        }

        #endregion

        #region By Value

        /// <summary>
        /// Unticks the first checkbox whose value attribute matches the identifier, with "NoRegEx"
        /// selecting an exact match. Unlike the fieldref and id versions, it makes a single search:
        /// inputs whose type is written "CHECKBOX" are not retried and fall to the not-found log.
        /// </summary>
        public string CheckBoxByValueUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);

                string XPath;

                if (args.Contains("NoRegEx"))
                    XPath = "//input[@value=\"" + identifier + "\"][@type='checkbox']";
                else
                    XPath = "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    var box = Elements[0];

                    if (box.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }

                    var is_checked = Elements[0].GetAttribute("checked");

                    // Only a box that reads checked "true" is clicked, followed by the focus/blur
                    // script; otherwise control drops to the final return "".
                    if (is_checked == "true")
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);

                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                        return "";
                    }
                }
                else
                {
                    // No match by value is logged and returns "", the same as a completed untick.
                    Logging.writeLog("CHECKBOX with a VALUE of " + identifier + " not found", LogFileName);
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

            return "";
        }

        #endregion

        #region By ID

        /// <summary>
        /// Unticks the first checkbox whose id matches the identifier. It searches lowercase
        /// "checkbox" first and then uppercase "CHECKBOX", exactly like the fieldref untick.
        /// "NoRegEx" switches from substring to exact id matching.
        /// </summary>
        public string CheckBoxByIdUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);

                string XPath;

                if (args.Contains("NoRegEx"))
                    XPath = "//input[@id=\"" + identifier + "\"][@type='checkbox']";
                else
                    XPath = "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    var box = Elements[0];

                    if (box.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }

                    var is_checked = Elements[0].GetAttribute("checked");

                    // A ticked box is clicked once and then focused and blurred; an unticked one
                    // is left as is.
                    if (is_checked == "true")
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);

                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                        return "";
                    }
                }
                else
                {
                    // Uppercase retry, reached only when no lowercase-typed input matched the id.
                    if (args.Contains("NoRegEx"))
                        XPath = "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']";
                    else
                        XPath = "//input[contains(@id, \"" + identifier + "\")][@type='CHECKBOX']";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        var box = Elements[0];

                        if (box.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                            return "";
                        }

                        var is_checked = Elements[0].GetAttribute("checked");

                        if (is_checked == "true")
                        {
                            HighlightElement(Elements[0]);
                            this.ClickElement(Elements[0]);

                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", Elements[0]);
                            return "";
                        }

                    }
                    else
                    {
                        // Both searches empty: logged as not found and reported as "".
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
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

            // Reached when the first matching box, from either search, was already unticked.
            return "";
        }

        #endregion

        #region By Name

        /// <summary>
        /// Unticks the first checkbox whose name matches the identifier, with "NoRegEx" for an
        /// exact name. It makes a single lowercase-type search with no uppercase retry. After
        /// clicking it returns straight away, without running the focus/blur script that the other
        /// untick methods run.
        /// </summary>
        public string CheckBoxByNameUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);

                string XPath;

                if (args.Contains("NoRegEx"))
                    XPath = "//input[@name=\"" + identifier + "\"][@type='checkbox']";
                else
                    XPath = "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    var box = Elements[0];

                    if (box.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    var is_checked = Elements[0].GetAttribute("checked");

                    // Only a box reading checked "true" is clicked; an unticked or disabled one
                    // ends with "" as well.
                    if (is_checked == "true")
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);
                        return "";
                    }
                }
                else
                {
                    // No match by name is logged and reported as "".
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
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

            return "";
        }

        #endregion

        #region Functional Checks

        /// <summary>
        /// Reports whether a checkbox with the given id is on the page. Its flag is the reverse of
        /// the action methods: matching is exact by default, and "UseRegEx" switches to a substring
        /// `contains()` test. Lowercase "checkbox" is tried first, then uppercase "CHECKBOX".
        /// </summary>
        public bool CheckBoxByIdExists(string identifier, params string[] args)
        {
            try
            {
                string XPath;
                if (args.Contains("UseRegEx"))
                    XPath = "//input[contains(@id,\"" + identifier + "\")][@type='checkbox']";
                else
                    XPath = "//input[@id=\"" + identifier + "\"][@type='checkbox']";

                // `FindElements` does not throw on a miss, so an empty result leads to the
                // uppercase retry instead of the catch block.
                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    return true;
                }

                else
                {
                    if (args.Contains("UseRegEx"))
                        XPath = "//input[contains(@id,\"" + identifier + "\")][@type='CHECKBOX']";
                    else
                        XPath = "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        return true;
                    }

                    // Both spellings of the type returned nothing.
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception, such as an invalid XPath or a lost session, is reported as "not
                // present" rather than passed on.
                return false;
            }
        }

        /// <summary>
        /// Reports whether a lowercase-typed checkbox with the given name exists, exact by default
        /// and substring with "UseRegEx". It relies on `FindElement`, which throws when nothing
        /// matches; that exception lands in the catch block and becomes false.
        /// </summary>
        public bool CheckBoxByNameExists(string identifier, params string[] args)
        {
            try
            {
                string XPath;
                if (args.Contains("UseRegEx"))
                    XPath = "//input[contains(@name,\"" + identifier + "\")][@type='checkbox']";
                else
                    XPath = "//input[@name=\"" + identifier + "\"][@type='checkbox']";

                // The element found is not used. Reaching the next line is enough to show that at
                // least one match exists.
                var Element = _driver.FindElement(OpenQA.Selenium.By.XPath(XPath));
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Returns true when the first checkbox whose id exactly equals the identifier is not
        /// enabled. A missing checkbox throws inside `FindElement` and yields false, the same
        /// answer as for an enabled one, so callers that need to tell these apart must call
        /// `CheckBoxByIdExists` first.
        /// </summary>
        public bool CheckBoxByIdIsDisabled(string identifier)
        {
            try
            {
                string XPath;
                XPath = "//input[@id=\"" + identifier + "\"][@type='checkbox']";

                var Element = _driver.FindElement(OpenQA.Selenium.By.XPath(XPath));
                // `Enabled` is Selenium's view of whether the element can be interacted with, and
                // it is inverted to give "disabled".
                return !Element.Enabled;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as `CheckBoxByIdIsDisabled` but matched by exact name. It also returns false both
        /// for an enabled box and for no box at all.
        /// </summary>
        public bool CheckBoxByNameIsDisabled(string identifier)
        {
            try
            {
                string XPath;
                XPath = "//input[@name=\"" + identifier + "\"][@type='checkbox']";

                var Element = _driver.FindElement(OpenQA.Selenium.By.XPath(XPath));
                return !Element.Enabled;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #endregion Check Box Automation

        #region Button Automation

        /// <summary>
        /// Clicks the first button or input button or submit whose id matches the identifier.
        /// Recognised flags are "NoRegEx" for an exact id and "Highlight" to highlight before the
        /// first-branch click. args is also handed on to `ClickElement`. Unlike the other methods
        /// here, its error log includes a line number taken from the exception's stack trace.
        /// </summary>
        public string ButtonByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with an ID of " + identifier, LogFileName);

                string XPath;
                // The `|` union returns `<button>` elements and `<input type="button|submit">`
                // elements together, in document order. So Elements[0] is whichever of them comes
                // first on the page.
                if (args.Contains("NoRegEx"))
                    XPath = "//button[@id=\"" + identifier + "\"] | //input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//button[contains(@id, \"" + identifier + "\")] | //input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    // In this branch the highlight happens only when "Highlight" is passed; the
                    // fallback branch below highlights unconditionally.
                    if (args.Contains("Highlight")) HighlightElement(Elements[0]);

                    // After a click in this branch, control goes on to the return "" that follows
                    // the if/else.
                    this.ClickElement(Elements[0], args);
                }
                else
                {
                    // The fallback searches only the input part of the earlier union, with the
                    // same id test.
                    if (args.Contains("NoRegEx"))
                        XPath = "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']";
                    else
                        XPath = "//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        // An empty key sequence is sent to the input before it is highlighted and
                        // clicked.
                        Elements[0].SendKeys("");
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0], args);
                        return "";
                    }
                    else
                    {
                        // Neither search matched: this is logged as not found, and the method
                        // returns "" as it does after a click.
                        Logging.writeLog("Button with a ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }

                return "";
            }
            catch (Exception ex1)
            {
                // With `fNeedFileInfo` set to true, frame 0 is the innermost frame where the
                // exception was raised. That frame can be inside Selenium itself, and
                // `GetFileLineNumber` gives 0 when no symbol information is available for it.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex1, true);
                System.Diagnostics.StackFrame frame = st.GetFrame(0);
                int line = frame.GetFileLineNumber();
                Logging.writeLog(string.Format("AutomateChrome ButtonByIdClick error at line number {0}. {1}", line, ex1.Message), LogFileName);
                // Same classification as the other methods: browser, session or connection loss
                // gives "NoPage", and anything else gives "Failed".
                if (ex1.Message.ToLower().Contains("chrome not reachable") || ex1.Message.ToLower().Contains("invalid session id") || ex1.Message.ToLower().Contains("no such window: target window already closed") || ex1.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex1.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Clicks the first input button or submit whose name matches the identifier. If there is
        /// none, it clicks the first `&lt;button&gt;` with that name. "NoRegEx" selects exact
        /// matching in both searches. The result is "" for a click or a miss, and "NoPage" or
        /// "Failed" from the catch block.
        /// </summary>
        public string ButtonByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a NAME of " + identifier, LogFileName);

                string XPath;
                if (args.Contains("NoRegEx"))
                    XPath = "//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    HighlightElement(Elements[0]);
                    this.ClickElement(Elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[@name=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(@name, \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        HighlightElement(Elements[0]);
                        // After a click on a `<button>` match, control leaves the if/else and
                        // reaches the return "" at the end of the method.
                        this.ClickElement(Elements[0]);
                    }
                    else
                    {
                        // Neither inputs nor buttons matched the name.
                        Logging.writeLog("BUTTON with a NAME of " + identifier + " not found", LogFileName);
                        return "";
                    }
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
            return "";
        }

        /// <summary>
        /// Like `ButtonByNameClick`, but it clicks the match at position index within whichever
        /// search first returns anything. The inputs are tried first, then the buttons. For
        /// example, with three matching inputs and index 1, the second input in document order is
        /// clicked. Buttons are not searched at all once any input matched.
        /// </summary>
        public string ButtonByNameAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a NAME of " + identifier, LogFileName);

                string XPath;
                if (args.Contains("NoRegEx"))
                    XPath = "//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    // The count check only proves that the list is not empty. An index at or
                    // beyond the count, or a negative one, makes the indexer throw. That exception
                    // is caught below and returns "Failed" rather than "".
                    HighlightElement(Elements[index]);
                    this.ClickElement(Elements[index]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[@name=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(@name, \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        // The same index is applied to the button list, so it must fall within the
                        // number of matching buttons.
                        HighlightElement(Elements[index]);
                        this.ClickElement(Elements[index]);
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a NAME of " + identifier + " not found", LogFileName);
                        return "";
                    }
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
            return "";
        }

        /// <summary>
        /// Looks for a clickable element in four steps, stopping at the first step that finds
        /// anything. The order is input button or submit by value, then `&lt;button&gt;` by value,
        /// then any input by text, then `&lt;button&gt;` by text. "NoRegEx" makes every step an
        /// exact match instead of a substring test. Only the first element of the successful step
        /// is highlighted and clicked.
        /// </summary>
        public string ButtonByValueClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a VALUE of " + identifier, LogFileName);

                string XPath;
                if (args.Contains("NoRegEx"))
                    XPath = "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    HighlightElement(Elements[0]);
                    this.ClickElement(Elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[@value=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(@value, \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);
                    }
                    else
                    {
                        // This third step drops the type filter, so it can match any input, not
                        // only buttons.
                        if (args.Contains("NoRegEx"))
                            XPath = "//input[text()=\"" + identifier + "\"]";
                        else
                            XPath = "//input[contains(text(), \"" + identifier + "\")]";

                        Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                        if (Elements.Count > 0)
                        {
                            HighlightElement(Elements[0]);
                            this.ClickElement(Elements[0]);
                        }
                        else
                        {
                            // Last step: a `<button>` is matched on its direct text node. Text
                            // held inside a child element of the button is not seen by `text()`.
                            if (args.Contains("NoRegEx"))
                                XPath = "//button[text()=\"" + identifier + "\"]";
                            else
                                XPath = "//button[contains(text(), \"" + identifier + "\")]";

                            Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                            if (Elements.Count > 0)
                            {
                                HighlightElement(Elements[0]);
                                this.ClickElement(Elements[0]);
                            }
                            else
                            {
                                // All four searches came back empty. This is logged and reported
                                // as "".
                                Logging.writeLog("BUTTON with a VALUE of " + identifier + " not found", LogFileName);
                                return "";
                            }

                        }
                    }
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
            // Reached after a click in the second, third or fourth search step.
            return "";
        }

        /// <summary>
        /// Value-based counterpart of `ButtonByNameAndIndexClick`. It clicks the element at
        /// position index among input buttons or submits whose value matches. Only when there are
        /// none does it use the matching `&lt;button&gt;` elements. Unlike `ButtonByValueClick`, it
        /// has no text-based steps. An index out of range throws and is reported as "Failed".
        /// </summary>
        public string ButtonByValueAndByIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a VALUE of " + identifier, LogFileName);

                string XPath;
                if (args.Contains("NoRegEx"))
                    XPath = "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    // Position index counts only the input matches from this first search, in
                    // document order.
                    HighlightElement(Elements[index]);
                    this.ClickElement(Elements[index]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[@value=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(@value, \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        HighlightElement(Elements[index]);
                        this.ClickElement(Elements[index]);
                    }
                    else
                    {
                        Logging.writeLog("BUTTON with a VALUE of " + identifier + " not found", LogFileName);
                        return "";
                    }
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
            return "";
        }

        /// <summary>
        /// Clicks the first input button or submit whose text matches, or else the first
        /// `&lt;button&gt;` whose text matches. "NoRegEx" selects exact comparison.
        /// </summary>
        public string ButtonByTextClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a TEXT of " + identifier, LogFileName);

                string XPath;
                // `text()="X"` is true when any direct text node equals X exactly, so surrounding
                // whitespace in the markup prevents an exact match. The `contains()` form only
                // needs X to appear somewhere in the first direct text node.
                if (args.Contains("NoRegEx"))
                    XPath = "//input[text()=\"" + identifier + "\"][@type='button' or @type='submit']";
                else
                    XPath = "//input[contains(text(), \"" + identifier + "\")][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    HighlightElement(Elements[0]);
                    this.ClickElement(Elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[text()=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(text(), \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);
                    }
                    else
                    {
                        // No text match in either search: logged and reported as "".
                        Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                        return "";
                    }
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
            return "";
        }

        /// <summary>
        /// Clicks the first input button or submit, or else the first `&lt;button&gt;`, whose title
        /// matches the identifier.
        /// </summary>
        public string ButtonByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to click BUTTON with a title of " + identifier, LogFileName);

                string XPath;
                // The two searches read different flags. The input search is exact unless
                // "UseRegEx" is given, and the button search uses `contains()` unless "NoRegEx" is
                // given. So with no flags, the input title must equal the identifier exactly,
                // while a button title only has to contain it.
                if (args.Contains("UseRegEx"))
                    XPath = "//input[contains(@title, \"" + identifier + "\")][@type='button' or @type='submit']";
                else
                    XPath = "//input[@title=\"" + identifier + "\"][@type='button' or @type='submit']";

                var Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                if (Elements.Count > 0)
                {
                    HighlightElement(Elements[0]);
                    this.ClickElement(Elements[0]);
                    return "";
                }
                else
                {
                    if (args.Contains("NoRegEx"))
                        XPath = "//button[@title=\"" + identifier + "\"]";
                    else
                        XPath = "//button[contains(@title, \"" + identifier + "\")]";

                    Elements = _driver.FindElements(OpenQA.Selenium.By.XPath(XPath));

                    if (Elements.Count > 0)
                    {
                        HighlightElement(Elements[0]);
                        this.ClickElement(Elements[0]);
                    }
                    else
                    {
                        // On a miss this only logs and does not return here. Control falls through
                        // to the return "" at the end, which gives the same result as the other
                        // methods.
                        Logging.writeLog("BUTTON with a TITLE of " + identifier + " not found", LogFileName);
                    }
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
            // Every path that does not return from inside the try or the catch ends here with "",
            // both after a `<button>` click and after the not-found log.
            return "";
        }

        #endregion Button Automation
    }
}
