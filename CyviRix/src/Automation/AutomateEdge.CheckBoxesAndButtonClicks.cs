/*
 * Provides checkbox and button operations on the browser held in _driver: most methods build an
 * XPath from the identifier, run it through _driver, and act on the first element in document
 * order that matches. Action methods return "" whenever no exception occurs, whether they clicked,
 * found the box already in the wanted state, found it disabled or found nothing. They return
 * "NoPage" when the exception text shows that the browser or session is gone, and "Failed" for any
 * other exception. Query methods return a bool and report false on any exception. Flags passed
 * through params args change the match: "NoRegEx" switches from substring contains() to exact
 * equality, "UseRegEx" does the reverse for the Exists method that reads it, and "Highlight" turns
 * on highlighting in two of the tick methods.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Diagnostics;
using System.Linq;
using WebDriverManager;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager.Helpers;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        #region CheckBoxs
        /// <summary>
        /// Reports whether the first input element of any type whose name exactly equals identifier
        /// has its disabled state set. A missing element, an enabled one and any exception all give
        /// false.
        /// </summary>
        public bool SelectListByNameIsDisabled(string identifier, params string[] args)
        {
            try
            {
                string xpath = "//input[@name=\"" + identifier + "\"]";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    // Only the first match is inspected. Selenium's GetAttribute returns "true"
                    // for a set boolean attribute and null otherwise, so null compares unequal and
                    // reads as not disabled.
                    return element[0].GetAttribute("disabled") == "true";
                }
                return false;
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, and execution falls through to return false,
                // so a failure looks the same to the caller as an enabled element.
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Ticks the first checkbox whose id matches, and leaves it untouched if it is already
        /// ticked or disabled. If the lowercase type query finds nothing, it retries once with an
        /// uppercase type before giving up.
        /// </summary>
        public string CheckBoxByIdCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);

                // Without "NoRegEx" the XPath uses contains(), so identifier "agree" also matches
                // id "agreeTerms"; with it, only an id equal to identifier matches. When several
                // match, the first in document order is used.
                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    // A disabled box is logged and reported as "" without a click, so the caller
                    // sees the same result as a successful tick.
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    // A ticked box gives "true". An unticked one gives null, which also differs
                    // from "true" and so leads to the click below.
                    string ans = element[0].GetAttribute("checked");
                    if (ans != "true")
                    {
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                        // Focusing and then blurring the element after the click lets the page run
                        // any focus or blur handlers bound to it. The script's return value is
                        // ignored.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                        return "";
                    }
                }
                else
                {
                    // Retries with type written as 'CHECKBOX'. XPath string comparison is
                    // case-sensitive, so an input authored as type="CHECKBOX" is missed by the
                    // lowercase query above.
                    xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']" : "//input[contains(@id, \"" + identifier + "\")][@type='CHECKBOX']";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        IWebElement webElement = element[0];
                        if (webElement.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                            return "";
                        }
                        string ans = element[0].GetAttribute("checked");
                        if (ans != "true")
                        {
                            HighlightElement(element[0]);
                            ClickElement(element[0]);
                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                            return "";
                        }
                    }
                    else
                    {
                        // Reached only when both queries come back empty. A missing checkbox is
                        // logged but still reported as "".
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                // Reached when a matching box was found already ticked, so no click was made.
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // The exception message is tested for phrases that signal a closed browser, an
                // invalid session or an unreachable driver server. The first three are compared
                // against the lowercased message and the last two case-sensitively. Any hit
                // returns "NoPage" instead of "Failed", so the caller can tell a lost page from a
                // failed step.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Ticks a checkbox whose name matches, as CheckBoxByNameCheck does, but picks the match at
        /// the given zero-based index instead of the first one.
        /// </summary>
        public string CheckBoxByNameAndIndexCheck(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);

                // Uses the same substring-or-exact choice as the id variant. The index counts the
                // matches in document order, so index 1 with three boxes named "opt" picks the
                // second one.
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    // The index is not compared with element.Count. An index at or beyond the
                    // count, or a negative one, throws ArgumentOutOfRangeException from the
                    // collection, and the catch block reports it as "Failed".
                    IWebElement webElement = element[index];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a NAME of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    // Unlike the id variant, there is no uppercase 'CHECKBOX' retry, so a single
                    // query decides whether the box is found.
                    string ans = webElement.GetAttribute("checked");
                    if (ans != "true")
                    {
                        HighlightElement(webElement);
                        ClickElement(webElement);
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", webElement);
                        return "";
                    }
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
                // Reached when the chosen box was already ticked, so no click was made.
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Ticks the first checkbox whose name matches. Unlike CheckBoxByIdCheck, it highlights
        /// only when args contains "Highlight", runs no focus/blur script after the click, and
        /// makes no uppercase-type retry.
        /// </summary>
        public string CheckBoxByNameCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a NAME of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    string ans = element[0].GetAttribute("checked");
                    if (ans != "true")
                    {
                        if (args.Contains("Highlight")) HighlightElement(element[0]);
                        ClickElement(element[0]);
                        return "";
                    }
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            // Reached when the matched box was already ticked, so no click was made.
            return "";
        }

        /// <summary>
        /// Reads, without clicking, whether the first checkbox whose name matches is ticked. It
        /// returns false for an unticked box, a missing box and any exception, so false alone does
        /// not show that the box exists.
        /// </summary>
        public bool CheckBoxByNameChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    // Selenium's GetAttribute consults the element's live checked property, so a
                    // box ticked after page load by the user or a script reads as "true".
                    string ans = element[0].GetAttribute("checked");
                    return ans == "true";
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Same read as CheckBoxByNameChecked but matched on the value attribute. With contains(),
        /// identifier "1" also matches values "10" and "21", and the first one in document order
        /// decides the result.
        /// </summary>
        public bool CheckBoxByValueChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    string ans = element[0].GetAttribute("checked");
                    return ans == "true";
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Reads the ticked state of the first checkbox whose id matches. Unlike CheckBoxByIdCheck,
        /// it makes no uppercase-type retry, so a box authored with type="CHECKBOX" reads as not
        /// found and gives false.
        /// </summary>
        public bool CheckBoxByIdChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    string ans = element[0].GetAttribute("checked");
                    return ans == "true";
                }
                else
                {
                    Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// Ticks the first checkbox whose value attribute matches. As in CheckBoxByNameCheck,
        /// highlighting depends on the "Highlight" flag and no focus/blur script is run.
        /// </summary>
        public string CheckBoxByValueCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a VALUE of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    string ans = element[0].GetAttribute("checked");
                    if (ans != "true")
                    {
                        if (args.Contains("Highlight")) HighlightElement(element[0]);
                        ClickElement(element[0]);
                        return "";
                    }
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a VALUE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            // Reached when the matched box was already ticked, so no click was made.
            return "";
        }

        /// <summary>
        /// Unticks the first checkbox whose value attribute matches. It always highlights before
        /// clicking and runs the focus/blur script after it.
        /// </summary>
        public string CheckBoxByValueUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    string ans = element[0].GetAttribute("checked");
                    // The test is inverted: the click happens only when the box reports "true". An
                    // unticked box (null) is left alone and the method returns "".
                    if (ans == "true")
                    {
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                        return "";
                    }
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a VALUE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Mirror of CheckBoxByIdCheck that clicks only a ticked box, with the same uppercase
        /// 'CHECKBOX' retry when the first query is empty.
        /// </summary>
        public string CheckBoxByIdUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    string ans = element[0].GetAttribute("checked");
                    if (ans == "true")
                    {
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                        return "";
                    }
                }
                else
                {
                    // This retry runs only when the lowercase query found nothing. If the
                    // lowercase query found an unticked box, there is no retry and the method
                    // falls through to the final return.
                    xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']" : "//input[contains(@id, \"" + identifier + "\")][@type='CHECKBOX']";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        IWebElement webElement = element[0];
                        if (webElement.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                            return "";
                        }
                        string ans = element[0].GetAttribute("checked");
                        if (ans == "true")
                        {
                            HighlightElement(element[0]);
                            ClickElement(element[0]);
                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                            return "";
                        }
                    }
                    else
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Unticks the first checkbox whose name matches. It always highlights, but unlike the id
        /// and value variants it runs no focus/blur script after the click.
        /// </summary>
        public string CheckBoxByNameUnCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    IWebElement webElement = element[0];
                    if (webElement.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    string ans = element[0].GetAttribute("checked");
                    if (ans == "true")
                    {
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                        return "";
                    }
                }
                else
                {
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Reports whether any checkbox with this id exists, without regard to visibility. Its
        /// default is the opposite of the tick methods: exact equality, with substring contains()
        /// only when args contains "UseRegEx".
        /// </summary>
        public bool CheckBoxByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")][@type='checkbox']" : "//input[@id=\"" + identifier + "\"][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    return true;
                }
                else
                {
                    // Uppercase-type retry, run only when the lowercase query is empty. True from
                    // either query ends the check.
                    xpath = args.Contains("UseRegEx") ? "//input[contains(@id,\"" + identifier + "\")][@type='CHECKBOX']" : "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports whether the first checkbox matching by name is both present and displayed.
        /// FindElement throws when nothing matches, and the catch turns that into false, as it does
        /// for a hidden match.
        /// </summary>
        public bool CheckBoxByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@name,\"" + identifier + "\")][@type='checkbox']" : "//input[@name=\"" + identifier + "\"][@type='checkbox']";
                var element = _driver.FindElement(By.XPath(xpath));
                return element.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses an exact id match only, with no substring option and no uppercase retry. It reads
        /// Selenium's Enabled instead of the attribute string. A missing checkbox makes FindElement
        /// throw, which reports false, the same as an enabled box.
        /// </summary>
        public bool CheckBoxByIdIsDisabled(string identifier)
        {
            try
            {
                string xpath = "//input[@id=\"" + identifier + "\"][@type='checkbox']";
                var element = _driver.FindElement(By.XPath(xpath));
                return !element.Enabled;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same as CheckBoxByIdIsDisabled but matched exactly on name. Only the first match is
        /// checked, and not finding one gives false.
        /// </summary>
        public bool CheckBoxByNameIsDisabled(string identifier)
        {
            try
            {
                string xpath = "//input[@name=\"" + identifier + "\"][@type='checkbox']";
                var element = _driver.FindElement(By.XPath(xpath));
                return !element.Enabled;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion


        #region Buttons

        /// <summary>
        /// Clicks the first element matching the id, trying &lt;button&gt; elements first and then
        /// input elements of type button or submit.
        /// </summary>
        public string ButtonByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with an ID of " + identifier, LogFileName);

                // Without "NoRegEx" the id is matched as a substring, so "save" also finds id
                // "saveAll".
                string xpath = args.Contains("NoRegEx") ? "//button[@id=\"" + identifier + "\"]" : "//button[contains(@id, \"" + identifier + "\")]";

                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    // This path falls through to the final return "". Only the input fallback
                    // returns from inside the branch.
                    HighlightElement(element[0]);
                    ClickElement(element[0]);
                }
                else
                {
                    // The fallback accepts only inputs whose type is button or submit, so other
                    // input types with a matching id are ignored.
                    xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        // Sends an empty key sequence to the input before highlighting and
                        // clicking it; no characters are typed. The <button> path above does not
                        // do this.
                        element[0].SendKeys("");
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                        return "";
                    }
                    Logging.writeLog("Button with a ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                // Builds a stack trace with file information so the log can name the line where
                // the exception was thrown. GetFileLineNumber returns 0 when no debug symbols are
                // available.
                var st = new StackTrace(e, true);
                var frame = st.GetFrame(0); // Top StackFrame  
                var line = frame.GetFileLineNumber(); // line number on top trace  
                Logging.writeLog($"AutomateChrome ButtonByIdClick error at line number {line}. {e.Message}", LogFileName);
                // Uses the same message test as the other click methods to choose "NoPage" over
                // "Failed".
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }
        /// <summary>
        /// Returns true when skipWait is already true. Otherwise it returns true when LogFileName
        /// contains any of ten fixed substrings, checked in order. string.Contains is ordinal and
        /// case-sensitive, so each substring must appear with exactly this capitalisation to count.
        /// </summary>
        public bool ShouldWeSkipWaitForElementToBeClickAble(bool skipWait)
        {
            if (skipWait) return true;
            else if (LogFileName.Contains("Policy_Center")) return true;
            else if (LogFileName.Contains("Security_First")) return true;
            else if (LogFileName.Contains("Tower")) return true;
            else if (LogFileName.Contains("True")) return true;
            else if (LogFileName.Contains("Cabrillo")) return true;
            else if (LogFileName.Contains("American_Modern")) return true;
            else if (LogFileName.Contains("National_General")) return true;
            else if (LogFileName.Contains("Edison")) return true;
            else if (LogFileName.Contains("Peninsula")) return true;
            else if (LogFileName.Contains("Applied_Epic")) return true;
            else return false;
        }
        /// <summary>
        /// Waits up to ElementReadyTimeout seconds for a condition on this element. Any exception,
        /// including a timeout, is logged and swallowed, and the method returns normally, so the
        /// caller cannot assume the condition was met.
        /// </summary>
        public void WaitForElementToBeClickable(IWebElement webElement, params string[] args)
        {
            try
            {
                WebElementWait wait = new WebElementWait(webElement, TimeSpan.FromSeconds(ElementReadyTimeout));
                // Only one condition is applied. When several flags are passed, "WaitExists" beats
                // "WaitVisible", which beats "WaitEnabled"; with none, the interactable condition
                // is used.
                if (args.Contains("WaitExists")) wait.Until(ExpectedConditionsExtensions.ElementExists());
                else if (args.Contains("WaitVisible")) wait.Until(ExpectedConditionsExtensions.ElementIsVisible());
                else if (args.Contains("WaitEnabled")) wait.Until(ExpectedConditionsExtensions.ElementIsEnabled());
                else wait.Until(ExpectedConditionsExtensions.ElementIsInteractable());
            }
            catch (Exception e)
            {
                Logging.writeLog($"Chrome Timed out after {ElementReadyTimeout} seconds - {e.Message}", LogFileName);
            }
        }
        /// <summary>
        /// Clicks the first element matching the name. The order is the reverse of ButtonByIdClick:
        /// input elements of type button or submit first, then &lt;button&gt; elements.
        /// </summary>
        public string ButtonByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a NAME of " + identifier, LogFileName);

                // Without "NoRegEx" the name is matched as a substring; with it, only an exact
                // name matches.
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    HighlightElement(element[0]);
                    ClickElement(element[0]);
                    return "";
                }
                else
                {
                    xpath = args.Contains("NoRegEx") ? "//button[@name=\"" + identifier + "\"]" : "//button[contains(@name, \"" + identifier + "\")]";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        HighlightElement(element[0]);
                        // A successful <button> click falls through to the final return "".
                        ClickElement(element[0]);
                    }
                    else
                    {
                        // A button found by neither query is logged and reported as "", the same
                        // result as a click.
                        Logging.writeLog("BUTTON with a NAME of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }

        /// <summary>
        /// Clicks the first element found by four lookups in turn: input button/submit by value,
        /// &lt;button&gt; by value, input by text, then &lt;button&gt; by text. The first non-empty
        /// result is clicked and the later lookups are skipped.
        /// </summary>
        public string ButtonByValueClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a VALUE of " + identifier, LogFileName);

                string xpath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    HighlightElement(element[0]);
                    ClickElement(element[0]);
                    return "";
                }
                else
                {
                    xpath = args.Contains("NoRegEx") ? "//button[@value=\"" + identifier + "\"]" : "//button[contains(@value, \"" + identifier + "\")]";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        HighlightElement(element[0]);
                        ClickElement(element[0]);
                    }
                    else
                    {
                        // text() tests the element's own text-node children. With contains(),
                        // identifier "Save" matches text "Save draft".
                        xpath = args.Contains("NoRegEx") ? "//input[text()=\"" + identifier + "\"]" : "//input[contains(text(), \"" + identifier + "\")]";
                        element = _driver.FindElements(By.XPath(xpath));
                        if (element.Count > 0)
                        {
                            HighlightElement(element[0]);
                            ClickElement(element[0]);
                        }
                        else
                        {
                            // The last fallback matches a <button> by its own text node, the label
                            // written between its tags.
                            xpath = args.Contains("NoRegEx") ? "//button[text()=\"" + identifier + "\"]" : "//button[contains(text(), \"" + identifier + "\")]";
                            element = _driver.FindElements(By.XPath(xpath));
                            if (element.Count > 0)
                            {
                                HighlightElement(element[0]);
                                ClickElement(element[0]);
                            }
                            else
                            {
                                // Reached only when all four lookups are empty. It is logged and
                                // still reported as "".
                                Logging.writeLog("BUTTON with a VALUE of " + identifier + " not found", LogFileName);
                                return "";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
            return "";
        }
        #endregion
    }
}
