/*
 * Reads and changes HTML select lists and checkbox inputs on the page open in _driver. Each target
 * is found by an XPath built from an id, name or value, and the args flags choose between a
 * contains() substring match and an exact match. Most methods follow one path: build the XPath,
 * query the driver, act on the first match (or the indexed one), and log through Logging.writeLog
 * to LogFileName. Exceptions raised inside each try are caught. Getters then fall back to an empty
 * string, list, dictionary or false, while the setters map them to "NoPage" for a lost browser
 * session and "Failed" otherwise. The checkbox setters click only an enabled box that is not yet
 * checked, so they only ever tick boxes, and no method keeps state between calls.
 */
using AngleSharp.Text;
using DocumentFormat.OpenXml.Office2010.Excel;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using static CyviRix.Automation.AutomateChrome;
using static System.Net.WebRequestMethods;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {

        #region SELECTLIST
        /// <summary>
        /// Returns the value attribute of the selected option in the first select found by id, or
        /// an empty string. For example, with identifier "country" and no flags, selects with ids
        /// "country" and "billingcountry" both match, and whichever comes first in the document is
        /// read.
        /// </summary>
        public string SelectListByIdGetSelectionValue(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
                // Without "NoRegEx" the id is matched as a substring, so the first select in
                // document order whose id contains the identifier is used.
                var selectXpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";

                // FindElements returns an empty collection instead of throwing when nothing
                // matches, which is why a missing select is handled by the count check below
                // rather than by the catch.
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    // Wrapping each match in SelectElement throws if the element is not a select,
                    // although the XPath already limits matches to select tags.
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    // Only the first wrapped element is used; any later matches are wrapped but
                    // ignored.
                    SelectElement selectBox = selectBoxes[0];
                    // Returns the value attribute of the chosen option, while the by-name getter
                    // below returns its visible text.
                    string resultText = selectBox.SelectedOption.GetAttribute("value");
                    Logging.writeLog("Selection Returned = " + resultText, LogFileName);
                    return resultText;
                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            // An empty string covers not found, no selection and errors alike. SelectedOption
            // throws when nothing is selected, and that error is logged by the catch.
            return "";
        }
        /// <summary>
        /// Uses the same lookup on the name attribute, and "NoRegEx" again switches it to an exact
        /// match, but it returns the selected option's "text" property, its displayed label,
        /// instead of its value.
        /// </summary>
        public string SelectListByNameGetSelection(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with a NAME of " + identifier, LogFileName);
                // With the default contains() test, "qty" matches both "qty" and "qty2", and the
                // first of those in document order is read.
                var selectXpath = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    SelectElement selectBox = selectBoxes[0];
                    // For an option written as <option value="us">United States</option>, this
                    // returns "United States", where the id getter would return "us".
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
            // An empty result covers a name that is not found as well as any logged error,
            // including a select that has no selected option.
            return "";
        }
        /// <summary>
        /// Collects the labels of every option in the first select whose id matches, in option
        /// order, skipping labels that are blank. Its body matches
        /// SelectListByIdGetAllSelectionsReturnList line for line, so the two return the same list
        /// for the same input.
        /// </summary>
        public List<string> SelectListByIdGetAllSelections2(string identifier, params string[] args)
        {
            // The list is created before the try, so callers always get a list, possibly empty or
            // partly filled when an error occurs.
            List<string> comboBoxValues = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                var selectXpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    SelectElement selectBox = selectBoxes[0];
                    // Each option's Text and GetAttribute read is a separate driver command, so a
                    // long list costs one or two calls per option.
                    foreach (var t in selectBox.Options)
                    {
                        // Options hidden from view can report empty Text, so the DOM "text"
                        // property is read as a fallback. Entries that are blank either way are
                        // skipped.
                        if (!string.IsNullOrWhiteSpace(t.Text)) { comboBoxValues.Add(t.Text); continue; }
                        var textFromAttribute = t.GetAttribute("text");
                        if (!string.IsNullOrWhiteSpace(textFromAttribute)) comboBoxValues.Add(textFromAttribute);
                    }

                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return comboBoxValues; ;
        }
        /// <summary>
        /// Returns the labels of the first matching select as one star-joined string. The labels
        /// are taken from the element's whole visible text rather than from its option elements, so
        /// no SelectElement wrapper is built.
        /// </summary>
        public string SelectListByIdGetAllSelections(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                var selectXpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                if (selectBoxElements.Count > 0)
                {
                    StringBuilder str = new StringBuilder();
                    // Splits the element's rendered text on CRLF or LF, so each visible option line
                    // becomes one entry and the result carries a trailing "*" after every item.
                    // For example, options "Yes" and "No" give "Yes*No*".
                    string[] comboBoxValues = selectBoxElements[0].Text.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
                    // StringSplitOptions.None keeps empty pieces. A select whose visible text is
                    // empty yields one empty entry and the method returns "*", and a blank line
                    // between labels adds an extra "*".
                    foreach (string item in comboBoxValues)
                    {
                        str.Append(item + "*");
                    }
                    // A caller splitting "Yes*No*" on "*" gets "Yes", "No" and a final empty
                    // piece, because every item, the last one included, is followed by a star.
                    return str.ToString();

                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Builds a text-to-value map from the options of the first select whose id matches. Each
        /// option is tried with its rendered Text first, and with the DOM text property when Text
        /// is blank. In both branches the value attribute must be non-blank, so &lt;option
        /// value=""&gt;Choose&lt;/option&gt; is left out while &lt;option
        /// value="2"&gt;Two&lt;/option&gt; adds Two mapped to 2.
        /// </summary>
        public Dictionary<string, string> SelectListByIdGetAllSelectionsReturnDict(string identifier, params string[] args)
        {
            // Keys are option texts and values are option values. Options missing either one are
            // left out.
            Dictionary<string, string> _list = new Dictionary<string, string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                var selectXpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    SelectElement selectBox = selectBoxes[0];
                    foreach (var t in selectBox.Options)
                    {
                        // Dictionary.Add throws on a repeated option text, so the catch below logs
                        // the error and the caller receives only the entries added before the
                        // duplicate.
                        if(!string.IsNullOrWhiteSpace(t.Text) && !string.IsNullOrWhiteSpace(t.GetAttribute("value"))) { _list.Add(t.Text, t.GetAttribute("value")); continue; }
                        // Reached when either the rendered Text or the value is blank. A blank
                        // value fails the check below as well, so this fallback only helps options
                        // whose rendered Text is empty.
                        var textFromAttribute = t.GetAttribute("text");
                        var valueFromAttribute = t.GetAttribute("value");
                        // The pair read through attributes is added only when both halves are
                        // non-blank, and a repeated text throws here just as in the first branch.
                        if(!string.IsNullOrWhiteSpace(textFromAttribute) && !string.IsNullOrWhiteSpace(t.GetAttribute("value"))) _list.Add(textFromAttribute, valueFromAttribute);
                    }

                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return _list; ;
        }
        /// <summary>
        /// Returns the non-blank option labels of the first select whose id matches, reading
        /// rendered Text first and the DOM text property when Text is blank.
        /// </summary>
        public List<string> SelectListByIdGetAllSelectionsReturnList(string identifier, params string[] args)
        {
            List<string> comboBoxValues = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                var selectXpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    SelectElement selectBox = selectBoxes[0];
                    foreach (var t in selectBox.Options)
                    {
                        if (!string.IsNullOrWhiteSpace(t.Text)) { comboBoxValues.Add(t.Text); continue; }
                        var textFromAttribute = t.GetAttribute("text");
                        if (!string.IsNullOrWhiteSpace(textFromAttribute)) comboBoxValues.Add(textFromAttribute);
                    }

                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return comboBoxValues; ;
        }
        /// <summary>
        /// Name-based list of every option's rendered Text. A select with no options gives an empty
        /// list; a name that matches nothing also gives an empty list, and is logged.
        /// </summary>
        public List<string> SelectListByNameGetAllSelectionsReturnList(string identifier, params string[] args)
        {
            List<string> comboBoxValues = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with a NAME of " + identifier, LogFileName);
                // Unlike the id lookups, this name lookup matches exactly by default and uses
                // substring matching only when "UseRegEx" is passed.
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                var selectBoxes = new List<SelectElement>();
                foreach (IWebElement ele in selectBoxElements)
                {
                    selectBoxes.Add(new SelectElement(ele));
                }
                if (selectBoxes.Count > 0)
                {
                    // Only the first select matching the name is read, even when "UseRegEx" lets
                    // several match.
                    SelectElement selectBox = selectBoxes[0];
                    // No blank filtering is applied here, so hidden or empty options appear as
                    // empty strings and list positions line up with the option indices.
                    foreach (var t in selectBox.Options)
                        comboBoxValues.Add(t.Text);
                }
                else Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);

            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return comboBoxValues; ;
        }
        /// <summary>
        /// Reports whether any select has the id, without logging. Exact matching is the default
        /// here, while the id getters default to substring matching. A getter called with "NoRegEx"
        /// and this check called with no flags therefore test the same exact id.
        /// </summary>
        public bool SelectListByIdExists(string identifier, params string[] args)
        {
            try
            {
                // The existence and visibility checks also match exactly unless "UseRegEx" is
                // passed.
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@id,\"" + identifier + "\")]" : "//select[@id=\"" + identifier + "\"]";
                var selectBoxElements = _driver.FindElements(By.XPath(selectXpath));
                // Any count above zero counts, so duplicated ids still report true.
                if (selectBoxElements.Count > 0) return true;
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks existence by name without logging, using FindElement instead of counting the
        /// results of FindElements.
        /// </summary>
        public bool SelectListByNameExists(string identifier, params string[] args)
        {
            try
            {
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                // FindElement throws when nothing matches, and the catch turns that into false;
                // one match or several both return true.
                var selectBoxElements = _driver.FindElement(By.XPath(selectXpath));
                // The found element is not inspected; reaching this line only means that at least
                // one select matched.
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the Displayed state of the first select with the id. Displayed reflects
        /// rendering, so a select that is present in the DOM but hidden by styling returns false,
        /// the same as a missing one.
        /// </summary>
        public bool SelectListByIdIsVisible(string identifier, params string[] args)
        {
            try
            {

                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@id,\"" + identifier + "\")]" : "//select[@id=\"" + identifier + "\"]";
                // Only the first match is checked. A missing element throws, and the catch reports
                // it as not visible.
                var selectBoxElements = _driver.FindElement(By.XPath(selectXpath));
                return selectBoxElements.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Name-based counterpart of the id visibility check, with the same exact-by-default
        /// matching and the same false for missing or hidden selects.
        /// </summary>
        public bool SelectListByNameIsVisible(string identifier, params string[] args)
        {
            try
            {
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                // FindElement takes the first match in document order, so a hidden first match
                // returns false even when a later match is visible.
                var selectBoxElements = _driver.FindElement(By.XPath(selectXpath));
                return selectBoxElements.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Takes no flags, so the id is always matched exactly. An error such as a lost session is
        /// logged and read as not disabled.
        /// </summary>
        public bool SelectListByIdIsDisabled(string p)
        {
            try
            {
                var selectXpath = "//select[@id=\"" + p + "\"]";
                var elements = _driver.FindElements(By.XPath(selectXpath));
                if (elements.Count > 0)
                {
                    // Only a "disabled" attribute that reads exactly "true" counts; any other
                    // result, including no match, gives false.
                    return elements[0].GetAttribute("disabled") == "true";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }
        /// <summary>
        /// Name variant that accepts "UseRegEx" for substring matching; like the id version, it
        /// reads the disabled attribute of the first match only.
        /// </summary>
        public bool SelectListByNameIsDisabled(string identifier, params string[] args)
        {
            try
            {
                var selectXpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                var elements = _driver.FindElements(By.XPath(selectXpath));
                if (elements.Count > 0)
                {
                    // Selenium's GetAttribute reports a boolean attribute such as disabled as
                    // "true" when it is present and null when it is absent, so comparing with
                    // "true" covers both states.
                    return elements[0].GetAttribute("disabled") == "true";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }
        /// <summary>
        /// Selects an option by its visible text through page script instead of SelectElement, then
        /// fires a change event, and returns "Success", "NoPage" or "Failed". The element is found
        /// with document.getElementById, so the id must match exactly, and the only flag read from
        /// args is "Highlight". A missing element makes the script fail on a null reference, which
        /// ends in "Failed".
        /// </summary>
        public string SelectListByIdSetBySelectionUsingJS(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                // The option is matched on exact visible text, not on value. If no option matches,
                // the selection is left unchanged and the catch below returns "Failed".
                if (!Equals(js.ExecuteScript("var textToFind = arguments[0];var dd = document.getElementById(arguments[1]); for (var i = 0; i < dd.options.length; i++) {" +
                        "    if (dd.options[i].text === textToFind) " +
                        "    {" +
                        "        dd.selectedIndex = i; " +
                        "        return true; " +
                        "    }" +
                   "}", value, identifier), true))
                    throw new Exception("Option Not Found");



                // Setting selectedIndex from script raises no events, so a bubbling, cancelable
                // change event is dispatched here for page handlers that react to the selection.
                js.ExecuteScript("var el = document.getElementById(arguments[0]); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e);", identifier);
                // Highlighting is optional and runs after the change event, so it cannot affect
                // page handlers.
                if (args.Contains("Highlight")) js.ExecuteScript("document.getElementById(arguments[0]).style.background = 'yellow';", identifier);

                // Reached only after the option was found and the change event was dispatched
                // without an error.
                return "Success";
            }
            catch (Exception e)
            {
                
                // The error is logged first, so every failure is recorded before the result is
                // mapped.
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Driver messages naming a lost browser, a closed window or an unreachable
                // WebDriver server map to "NoPage", so callers can tell a dead session apart from
                // a page-level failure, which maps to "Failed". The first three checks compare
                // lower-cased text; the last two are case-sensitive.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                // Any other error ends here, including the "Option Not Found" raised above and a
                // script error from a missing element.
                return "Failed";
            }
        }
        #endregion

        #region CHECKBOX
        /// <summary>
        /// Ticks the first checkbox input whose id matches. It returns "" when the box was clicked,
        /// already checked, disabled or not found, and "NoPage" or "Failed" when an exception
        /// occurs.
        /// </summary>
        public string CheckBoxByIdCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);
                // The two predicates combine as an AND, so the element must match the id rule and
                // also be a checkbox input; a radio button with the same id is ignored.
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    // A disabled box is logged and skipped with the same empty result as success,
                    // so callers cannot tell the two apart from the return value.
                    if (checkBox.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    // The box is clicked only when it is not already checked, so repeated calls
                    // never untick it.
                    if (checkedValue != "true")
                    {
                        // This path always highlights the box, whereas CheckBoxByNameCheck and
                        // CheckBoxByValueCheck highlight only when "Highlight" is passed.
                        HighlightElement(checkBoxes[0]);
                        // "UseJavaScript" clicks through script, which still works when another
                        // element covers the box; other calls use ClickElement.
                        if (args.Contains("UseJavaScript")) js.ExecuteScript("arguments[0].click();", checkBoxes[0]);
                        else ClickElement(checkBoxes[0]);

                        // Focus followed by blur lets pages that validate or save on blur register
                        // the new checked state.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", checkBoxes[0]);

                        return "";
                    }
                }
                else
                {
                    // Retried with an upper-case type value because XPath attribute comparison is
                    // case-sensitive, so type='checkbox' misses inputs that declare CHECKBOX.
                    selectRegEx = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='CHECKBOX']" : "//input[contains(@id, \"" + identifier + "\")][@type='CHECKBOX']";
                    // Runs only when the lower-case search found nothing, so a page that uses both
                    // spellings is handled by the first search alone. The "NoRegEx" choice still
                    // applies.
                    checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                    if (checkBoxes.Count > 0)
                    {
                        var checkBox = checkBoxes[0];
                        if (checkBox.GetAttribute("disabled") == "true")
                        {
                            Logging.writeLog("CHECKBOX with an ID of " + identifier + " is disabled", LogFileName);
                            return "";
                        }
                        var checkedValue = checkBoxes[0].GetAttribute("checked");
                        if (checkedValue != "true")
                        {
                            HighlightElement(checkBoxes[0]);
                            // On this retry path "UseJavaScript" is not read, so the box is always
                            // clicked through ClickElement.
                            ClickElement(checkBoxes[0]);
                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", checkBoxes[0]);
                            return "";
                        }
                    }
                    else
                    {
                        // Finding neither spelling is logged, but the method still returns "", the
                        // same result as a success.
                        Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                // Reached when the box is already checked; the empty string here means nothing
                // needed doing.
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Applies the same session-loss mapping as the select setter: "NoPage" when the
                // browser or the driver connection is gone, and "Failed" for any other error.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }

        }
        /// <summary>
        /// Ticks the checkbox at the given index among all inputs whose name matches, so boxes in a
        /// same-named group can be addressed one by one. For example, with three boxes named "opt"
        /// and index 2, the third in document order is used.
        /// </summary>
        public string CheckBoxByNameAndIndexCheck(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);
                // Only the lower-case type='checkbox' is searched and there is no upper-case
                // retry, so inputs that declare CHECKBOX fall into the not-found branch.
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    // The index picks among all matches in document order, and it is used without
                    // a bounds check. An out-of-range index throws, and the catch reports it as
                    // "Failed".
                    var checkBox = checkBoxes[index];
                    // The disabled check uses the indexed box itself, so a disabled box at that
                    // index is skipped even when other boxes in the group are enabled.
                    if (checkBox.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a NAME of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    var checkedValue = checkBoxes[index].GetAttribute("checked");
                    if (checkedValue != "true")
                    {
                        HighlightElement(checkBoxes[index]);
                        ClickElement(checkBoxes[index]);
                        // After the click, this runs the same focus-and-blur step as the id
                        // version.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", checkBoxes[index]);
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
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }

            // Reached when the chosen box is already checked, which gives the same "" as a
            // successful click.
            return "";
        }
        /// <summary>
        /// Ticks the first checkbox whose name matches. It differs from the id version in three
        /// ways: it highlights only when "Highlight" is passed, it forwards the caller's args to
        /// ClickElement, and it runs no focus-and-blur step after the click.
        /// </summary>
        public string CheckBoxByNameCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    if (checkBox.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a NAME of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    if (checkedValue != "true")
                    {
                        if (args.Contains("Highlight")) HighlightElement(checkBoxes[0]);
                        // The caller's args are passed on to ClickElement, so the options also
                        // reach the click step.
                        ClickElement(checkBoxes[0], args);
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
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }

            // An already-checked box reaches this return and, like every path that does not throw,
            // gives "".
            return "";
        }
        /// <summary>
        /// Returns whether the first checkbox whose name matches is checked. It only reads the
        /// checked attribute and never clicks.
        /// </summary>
        public bool CheckBoxByNameChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a NAME of " + identifier, LogFileName);
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@name, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    // A box that is not found, or a lookup that throws, reads as unchecked.
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    // Any value other than "true", including null for an unchecked box, gives
                    // false.
                    return checkedValue == "true";
                }
                else
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);

            }

            return false;
        }
        /// <summary>
        /// Reads the checked state of the first checkbox matched by its value attribute, which
        /// tells apart boxes that share a name but carry different values.
        /// </summary>
        public bool CheckBoxByValueChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);
                // Without "NoRegEx" the value is matched as a substring, so the first checkbox
                // whose value contains the identifier is read.
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    return checkedValue == "true";
                }
                else
                    Logging.writeLog("CHECKBOX with a NAME of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);

            }

            return false;
        }
        /// <summary>
        /// Reads the checked state by id. Matching is by substring by default and only the
        /// lower-case type='checkbox' is searched; a box that is not found, or any error, gives
        /// false.
        /// </summary>
        public bool CheckBoxByIdChecked(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an ID of " + identifier, LogFileName);
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@id, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    return checkedValue == "true";
                }
                else
                    Logging.writeLog("CHECKBOX with an ID of " + identifier + " not found", LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);

            }

            return false;
        }
        /// <summary>
        /// Ticks the first checkbox matched by its value and skips disabled or already-checked
        /// boxes like the other setters. It passes no args to ClickElement and runs no
        /// focus-and-blur step afterwards.
        /// </summary>
        public string CheckBoxByValueCheck(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with a VALUE of " + identifier, LogFileName);
                var selectRegEx = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@value, \"" + identifier + "\")][@type='checkbox']";
                var checkBoxes = _driver.FindElements(By.XPath(selectRegEx));
                if (checkBoxes.Count > 0)
                {
                    var checkBox = checkBoxes[0];
                    if (checkBox.GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with a VALUE of " + identifier + " is disabled", LogFileName);
                        return "";
                    }
                    var checkedValue = checkBoxes[0].GetAttribute("checked");
                    if (checkedValue != "true")
                    {
                        if (args.Contains("Highlight")) HighlightElement(checkBoxes[0]);
                        ClickElement(checkBoxes[0]);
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
                // A lost browser or a driver connection that can no longer be reached maps to
                // "NoPage"; every other exception maps to "Failed".
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }

            // Reached when the matched box was already checked, so nothing was clicked.
            return "";
        }
        #endregion


    }


}
