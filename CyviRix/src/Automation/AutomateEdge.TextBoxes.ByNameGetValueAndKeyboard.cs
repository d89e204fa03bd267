/*
 * Drives text inputs, textareas and one select list in the browser session held in _driver. Each
 * method builds an XPath from the caller's identifier, finds the field by name, id or class, then
 * either runs a fixed write sequence or reads a value or state. The write sequence is clear,
 * optional click, type or assign, then blur and Tab. Behaviour is switched by string flags in args
 * such as NoRegEx, UseRegEx, Password, NoClick and UseJavaScript, matched exactly with LINQ
 * Contains. Setters return "" both on success and when nothing matches, and map exceptions to
 * "NoPage" when the message names a lost browser, session or WebDriver connection, otherwise
 * "Failed"; the boolean checks return false on a missing field or any exception.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Writes value into the first input whose name contains identifier, or equals it with
        /// NoRegEx, and falls back to textareas when no input matches. Password masks the logged
        /// value, CheckType filters on type="text", NoClick, UseJavaScript and DontBlur skip or
        /// swap single steps, and a Tab keystroke always ends the sequence.
        /// </summary>
        public string TextBoxByNameSetValue(string identifier, string value, params string[] args)
        {
            try
            {
                // Flags are compared with exact, case-sensitive string equality, so passing
                // "password" in lowercase would not mask anything.
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    // The log gets one asterisk per character instead of the text, so "abc" is
                    // logged as "***" and only the length shows. A null value throws on
                    // value.Length, and the catch returns "Failed".
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + asterisk, LogFileName);
                }
                // The default is a substring match: identifier "email" builds
                // //input[contains(@name,"email")] and matches names such as "user_email" or
                // "emailConfirm". NoRegEx switches to exact equality.
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                // The appended predicate keeps only elements whose type attribute is literally
                // "text", so an input with no type attribute is excluded.
                if (args.Contains("CheckType"))
                    xpath += "[@type=\"text\"]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                // Textareas are searched only when no input matched, so an input with a matching
                // name always wins over a textarea.
                if (textBoxes.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//textarea[@name=\"" + identifier + "\"]" : "//textarea[contains(@name,\"" + identifier + "\")]";
                    if (args.Contains("CheckType"))
                        xpath += "[@type=\"text\"]";
                    textBoxes = _driver.FindElements(By.XPath(xpath));
                }
                if (textBoxes.Count > 0)
                {
                    // With several matches the first in document order is used;
                    // TextBoxByNameAndIndexSetValue reaches later ones.
                    IWebElement textBox = textBoxes[0];
                    HighlightElement(textBox);
                    // The field is emptied first because SendKeys appends to existing text.
                    // Without it, a prefilled "12" plus value "34" would end as "1234".
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    // The click comes after the clear and before typing, so anything triggered by
                    // the click sees an empty field.
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    // SendKeys produces real keystrokes. With UseJavaScript the value property is
                    // assigned in one step through the script and no keys are typed.
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    // The focus-then-blur script gives blur handlers a chance to run on the new
                    // value; DontBlur skips it.
                    if (!args.Contains("DontBlur"))
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
                    // Sent in every run that found a field, whatever the flags, after the optional
                    // blur.
                    textBox.SendKeys(Keys.Tab);

                }
                else
                {
                    // A missing field returns the same empty string as success, so only the log
                    // tells the two apart.
                    Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are classified by message text. The first three phrases are compared
                // in lowercase and the last two as written. A message containing "invalid session
                // id" yields "NoPage"; any other failure yields "Failed".
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            // Reached only after the write sequence completed without throwing.
            return "";
        }

        /// <summary>
        /// Same sequence as TextBoxByNameSetValue, but picks the match at zero-based position index
        /// among inputs, or among textareas when no input matches. CheckType and DontBlur are not
        /// read here, so the blur script always runs.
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
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + asterisk, LogFileName);
                }
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//textarea[@name=\"" + identifier + "\"]" : "//textarea[contains(@name,\"" + identifier + "\")]";
                    textBoxes = _driver.FindElements(By.XPath(xpath));
                }
                // With three matches, index 1 picks the second. With a single match the check
                // fails and the field is logged as not found. A negative index passes this check,
                // the indexer throws, and the catch returns "Failed".
                if (textBoxes.Count > index)
                {
                    IWebElement textBox = textBoxes[index];
                    HighlightElement(textBox);
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    // Runs unconditionally in this method, before the closing Tab.
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
                    textBox.SendKeys(Keys.Tab);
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }
        /// <summary>
        /// Inputs only: there is no textarea fallback and no CheckType filter.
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
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + asterisk, LogFileName);
                }
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                // Substring match on name by default, exact with NoRegEx, first match used.
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    IWebElement textBox = textBoxes[0];
                    HighlightElement(textBox);
                    // Cleared before typing so SendKeys does not append to prefilled text.
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    // Here Tab is sent before the focus/blur script, the reverse of
                    // TextBoxByNameSetValue. The script therefore refocuses the field after Tab
                    // has moved away, then blurs it again.
                    textBox.SendKeys(Keys.Tab);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Checks visibility, not mere presence: Displayed is false for a hidden input even when it
        /// exists. Matching is exact by default and UseRegEx opts into a substring match, the
        /// reverse of the setters that use NoRegEx.
        /// </summary>
        public bool TextBoxByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@name,\"" + identifier + "\")]" : "//input[@name=\"" + identifier + "\"]";

                // FindElement throws when nothing matches. The catch turns that, and any other
                // error, into false without logging.
                IWebElement textBox = _driver.FindElement(By.XPath(xpath));

                return textBox.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the value of the input at zero-based position index among those whose id contains
        /// identifier, or equals it with NoRegEx. It returns that value, "" when too few inputs
        /// match, or "NoPage"/"Failed" on exceptions, so status codes and field contents share one
        /// string.
        /// </summary>
        public string TextBoxByIdAndIndexGetValue(string identifier, int index, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                // With two matching inputs, index 2 fails this check and returns "" after logging
                // that the textbox does not exist.
                if (textBoxes.Count > index)
                {
                    string value = textBoxes[index].GetAttribute("value");
                    // The value is logged as read; the getters have no Password flag to mask it.
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an ID of " + identifier + " = " + value, LogFileName);
                    return value;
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
                // Same message classification as the setters: lost browser or connection phrases
                // give "NoPage", anything else "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable")
                   || ex.Message.ToLower().Contains("invalid session id")
                   || ex.Message.ToLower().Contains("no such window: target window already closed")
                   || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                   || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Reads the value of the first input whose id contains identifier, or equals it with
        /// NoRegEx. An empty field and a missing field both return "".
        /// </summary>
        public string TextBoxByIdGetValue(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    string value = textBoxes[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an ID of " + identifier + " = " + value, LogFileName);
                    return value;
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                   || ex.Message.ToLower().Contains("invalid session id")
                   || ex.Message.ToLower().Contains("no such window: target window already closed")
                   || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                   || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Name-based counterpart of TextBoxByIdGetValue, with the same substring default,
        /// first-match rule and return codes.
        /// </summary>
        public string TextBoxByNameGetValue(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"]" : "//input[contains(@name,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));

                if (textBoxes.Count > 0)
                {
                    string value = textBoxes[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with a NAME of " + identifier + " = " + value, LogFileName);
                    return value;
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                   || ex.Message.ToLower().Contains("invalid session id")
                   || ex.Message.ToLower().Contains("no such window: target window already closed")
                   || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                   || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }

        /// <summary>
        /// Exact id match, first input only. The readonly attribute text must equal "true" exactly.
        /// No match and any exception both give false, and the exception is logged.
        /// </summary>
        public bool TextBoxByIdIsReadOnly(string p)
        {
            ReadOnlyCollection<IWebElement> textBoxes;
            try
            {
                string xpath = "//input[@id=\"" + p + "\"]";
                textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    return textBoxes[0].GetAttribute("readonly") == "true";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Returns true when either disabled or readonly reads exactly "true", so a read-only field
        /// also counts as disabled here.
        /// </summary>
        public bool TextBoxByIdIsDisabled(string p)
        {
            ReadOnlyCollection<IWebElement> textBoxes;
            try
            {
                string xpath = "//input[@id=\"" + p + "\"]";
                textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    return textBoxes[0].GetAttribute("disabled") == "true" ||
                        textBoxes[0].GetAttribute("readonly") == "true";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Same check as TextBoxByIdIsDisabled, located by exact name instead of id.
        /// </summary>
        public bool TextBoxByNameIsDisabled(string p)
        {
            ReadOnlyCollection<IWebElement> textBoxes;
            try
            {
                string xpath = "//input[@name=\"" + p + "\"]";
                textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    return textBoxes[0].GetAttribute("disabled") == "true" ||
                        textBoxes[0].GetAttribute("readonly") == "true";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Types value into the first input whose id equals identifier, or contains it with
        /// UseRegEx, one character at a time. NoTab, NoBlur and ClickAgain adjust the ending steps.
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
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + asterisk, LogFileName);
                }
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")]" : "//input[@id=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    IWebElement textBox = textBoxes[0];
                    HighlightElement(textBox);
                    // Cleared first so the per-character typing builds the value from empty.
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        string typeAsTextToValue = value;
                        // Each character gets its own SendKeys call, preceded by
                        // CF.WaitUsingTicks(WaitTime). So "abc" makes three waits and three
                        // keystroke calls in order, and an empty value sends nothing.
                        foreach (char _char in typeAsTextToValue)
                        {
                            CF.WaitUsingTicks(WaitTime);
                            textBox.SendKeys(_char + "");
                        }
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    // Tab goes before the focus/blur script here. NoTab and NoBlur each drop one
                    // of the two steps independently.
                    if (!args.Contains("NoTab"))
                        textBox.SendKeys(Keys.Tab);
                    if (!args.Contains("NoBlur"))
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
                    // ClickAgain clicks the field once more after Tab and blur have run, so the
                    // sequence ends with a click on it.
                    if (args.Contains("ClickAgain"))
                    {
                        ClickElement(textBox);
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";

            }
            return "";
        }

        /// <summary>
        /// Sends value in a single SendKeys call. The name match is exact by default, UseRegEx
        /// switches to substring, and CheckType adds the type="text" filter. Tab and then the
        /// focus/blur script always run.
        /// </summary>
        public string TextBoxByNameTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + asterisk, LogFileName);
                }
                // Exact by default here, unlike TextBoxByNameSetValue, where substring matching is
                // the default.
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@name,\"" + identifier + "\")]" : "//input[@name=\"" + identifier + "\"]";
                if (args.Contains("CheckType"))
                    xpath += "[@type=\"text\"]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    IWebElement textBox = textBoxes[0];
                    HighlightElement(textBox);
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);

                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    textBox.SendKeys(Keys.Tab);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";

            }
            return "";
        }

        /// <summary>
        /// Picks the match at zero-based position index and types value in one SendKeys call,
        /// followed by Tab and focus/blur.
        /// </summary>
        public string TextBoxByNameAndIndexTypeUsingKeyboard(string identifier, int index, string value, double WaitTime, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + asterisk, LogFileName);
                }
                // Always a substring match on name; there is no flag for exact matching and no
                // textarea fallback.
                string xpath = "//input[contains(@name,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                // Too few matches is logged as not found and returns "". A negative index reaches
                // the indexer, throws, and ends as "Failed".
                if (textBoxes.Count > index)
                {
                    IWebElement textBox = textBoxes[index];
                    HighlightElement(textBox);
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    textBox.SendKeys(Keys.Tab);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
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
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";

            }
            return "";
        }

        /// <summary>
        /// Class-based variant of the keyboard setter, with the same clear, click, type, Tab and
        /// blur order.
        /// </summary>
        public string TextBoxByClassTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    string asterisk = "";
                    for (int i = 0; i < value.Length; i++)
                        asterisk += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + asterisk, LogFileName);
                }
                // The exact form compares the whole class attribute. Identifier "form-control"
                // does not match class="form-control large", but with UseRegEx the substring form
                // does.
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@class,\"" + identifier + "\")]" : "//input[@class=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> textBoxes = _driver.FindElements(By.XPath(xpath));
                if (textBoxes.Count > 0)
                {
                    IWebElement textBox = textBoxes[0];
                    HighlightElement(textBox);
                    js.ExecuteScript("arguments[0].value = arguments[1]", textBox, "");
                    if (!args.Contains("NoClick"))
                        ClickElement(textBox);
                    if (!args.Contains("UseJavaScript"))
                    {
                        textBox.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", textBox, value);
                    }
                    textBox.SendKeys(Keys.Tab);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", textBox);
                }
                else
                {
                    Logging.writeLog("Textfield with a CLASS of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Selects an option by its visible text in the first select whose id contains identifier,
        /// or equals it with NoRegEx. A failed exact-text selection gets one case-insensitive retry
        /// in the catch block.
        /// </summary>
        public string SelectListByIdSetBySelection(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[0]);
                    SelectElement select = new SelectElement(selectLists[0]);
                    // SelectByText needs the option text to match exactly. Otherwise it throws
                    // with "Cannot locate element with text", the message the catch looks for.
                    select.SelectByText(value);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", select);
                    // DispatchChange passes the caller's identifier on to
                    // ElementByIdDispatchChange after the selection has been made.
                    if (args.Contains("DispatchChange"))
                        ElementByIdDispatchChange(identifier);
                }
                else
                {
                    Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // Only a missing option text triggers the retry; every other exception goes
                // straight to classification.
                if (ex.Message.Contains("Cannot locate element with text"))
                {
                    try
                    {
                        // Called with 1 before the select list is located again.
                        CF.WaitUsingTicks(1);
                        Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                        // The list is found again rather than reused. If it is now gone,
                        // selectLists[0] throws and the empty inner catch swallows it.
                        string xpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                        ReadOnlyCollection<IWebElement> selectLists = _driver.FindElements(By.XPath(xpath));
                        SelectElement selectList = new SelectElement(selectLists[0]);
                        IList<IWebElement> options = selectList.Options;
                        if (options.Count > 0)
                        {
                            for (int i = 0; i < options.Count; i++)
                            {
                                if (options[i] != null)
                                {
                                    string listItem = options[i].Text;
                                    // Both sides are lowercased and trimmed, so value " Texas "
                                    // matches option "texas". SelectByText then receives the
                                    // option's own text, so the exact match succeeds.
                                    if (listItem.ToString().ToLower().Trim() ==
                                        value.ToLower().Trim())
                                    {
                                        selectList.SelectByText(listItem);
                                        // Returns right after the retry selection, so the
                                        // focus/blur script and DispatchChange are not run on this
                                        // path.
                                        return "";
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // Reached when the retry found no option or threw. Since a missing-text message
                // contains none of these phrases, that case returns "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable")
                    || ex.Message.ToLower().Contains("invalid session id")
                    || ex.Message.ToLower().Contains("no such window: target window already closed")
                    || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                    || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            // Reached after a successful first-attempt selection.
            return "";
        }
    }
}
