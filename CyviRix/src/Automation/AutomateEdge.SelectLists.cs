/*
 * Drives HTML select lists in the page held by _driver through Selenium. It finds a list by its id
 * or name attribute, picks an option by its text, by a fragment of its text or by its value
 * attribute, reads the chosen option or every option, and checks whether a list exists, is shown
 * or is disabled. Each method builds an XPath from the identifier, takes the first match (or the
 * one at a caller-given index) and, for option work, wraps it in SelectElement. Setters answer
 * with strings ("Success" or "" when done, "" when no list matches, "NoPage" or "Failed" on
 * errors), while getters return "" or an empty list and checks return false instead of throwing.
 * Which string in args switches the match mode differs between methods, so each method's own test
 * decides between substring and exact matching.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        #region Select Lists
        /// <summary>
        /// Chooses, in the first list whose id matches, the first option whose text contains value,
        /// ignoring case. For example, value "york" selects "New York" even when "Yorkshire" comes
        /// after it, because the loop returns at the first hit in option order. It is the only
        /// setter here that reports "Success". A miss throws inside the try, so the catch turns it
        /// into "Failed".
        /// </summary>
        public string SelectListByIdSetBySelectionPartialMatch(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                // By default contains(@id, ...) accepts any select list whose id holds identifier
                // as a substring, so "state" finds an id of "form1_state_ddl". Passing "NoRegEx"
                // anywhere in args requires the whole id to be equal instead.
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                // FindElements returns an empty collection rather than throwing when nothing
                // matches, which is why the next line tests Count before indexing.
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[0]);
                    var selectElement = new SelectElement(selectLists[0]);
                    List<string> Options = new List<string>();
                    foreach (var opt in selectElement.Options)
                    {
                        // The empty catch below means that an option whose text read or selection
                        // throws is passed over, and the search goes on with the next option
                        // rather than ending the method.
                        try
                        {
                            // Both sides are upper-cased, so the test is a case-insensitive
                            // substring test. An empty value is contained in every text, so it
                            // picks the first option.
                            if (opt.Text.ToUpper().Contains(value.ToUpper()))
                            {
                                Options.Add(opt.Text);
                                // The second argument false asks SelectByText for an exact text
                                // match. Passing the option's own text makes that exact match
                                // succeed even though value was only a fragment.
                                selectElement.SelectByText(opt.Text, false);
                                // Runs a script that focuses and then blurs arguments[0], so page
                                // handlers tied to those events fire after the new selection.
                                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                                return "Success";
                            }
                        }
                        catch { }
                    }
                    // Reached when no option text contains value, or when every matching option
                    // threw. The message matches none of the session-loss phrases checked below,
                    // so the result is "Failed".
                    throw new Exception("Partial Match Not Found");
                }
                Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
                // A missing list yields "", the same string the other setters give on success, so
                // only the log tells these two cases apart.
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The error is classed as "NoPage" when its message holds any of five phrases that
                // point to a closed window, an ended session or an unreachable driver. The first
                // three are tested on the lower-cased message and the last two against the message
                // as written. Any other error gives "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                         || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                         || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }
        /// <summary>
        /// Works as the id-based partial match does, but tests the name attribute. Its log lines
        /// still say "ID". The first option containing value, compared case-insensitively, is
        /// selected and "Success" is returned.
        /// </summary>
        public string SelectListByNameSetBySelectionPartialMatch(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                // Here "NoRegEx" switches from a substring test on @name to an exact one.
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[0]);
                    var selectElement = new SelectElement(selectLists[0]);
                    List<string> Options = new List<string>();
                    foreach (var opt in selectElement.Options)
                    {
                        try
                        {
                            if (opt.Text.ToUpper().Contains(value.ToUpper()))
                            {
                                Options.Add(opt.Text);
                                selectElement.SelectByText(opt.Text, false);
                                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                                return "Success";
                            }
                        }
                        catch { }
                    }
                    // No option contained value, so the catch reports "Failed".
                    throw new Exception("Partial Match Not Found");
                }
                Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                         || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                         || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
        }
        /// <summary>
        /// IndexNumber picks among all lists whose id matches, counted from 0 in document order.
        /// The Count check only rules out zero matches, so an index past the last match throws and
        /// ends as "Failed". With three matches, index 2 is the last usable one.
        /// </summary>
        public string SelectListByIdAndByIndexSetBySelection(string identifier, string value,int IndexNumber, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[IndexNumber]);
                    var selectElement = new SelectElement(selectLists[IndexNumber]);
                    // Exact text match. When no option has that text, Selenium throws with "Cannot
                    // locate element with text", which this method does not retry, so it returns
                    // "Failed".
                    selectElement.SelectByText(value,false);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement );
                }
                else
                {
                    Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch(Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                       || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                       || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            // Reached after a successful selection, so success returns "".
            return "";
        }
        /// <summary>
        /// Selects, by exact text, an option in the first list whose name matches. There is one
        /// retry when the exact text is not found.
        /// </summary>
        public string SelectListByNameSetBySelection(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[0]);
                    var selectElement = new SelectElement(selectLists[0]);
                    // An exact-text miss throws here and leads to the retry in the catch.
                    selectElement.SelectByText(value,false);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                }
                else
                {
                    Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The retry runs only when the error is a text mismatch. It calls
                // CF.WaitUsingTicks(1), fetches the list again and compares each option's text to
                // value after trimming and lower-casing both. So value " texas" selects the option
                // "Texas". A hit returns "" without the focus and blur script.
                if (ex.Message.Contains("Cannot locate element with text"))
                {
                    try
                    {
                        CF.WaitUsingTicks(1);
                        Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                        string xpath = "";
                        if (args.Contains("NoRegEx"))
                        {
                            xpath = "//select[@name=\"" + identifier + "\"]";
                        }
                        else
                        {
                            xpath = "//select[contains(@name,\"" + identifier + "\")]";
                        }
                        // The list is looked up afresh rather than reusing the earlier match. The
                        // same substring-or-exact rule from args applies.
                        ReadOnlyCollection<IWebElement> TempselectLists = _driver.FindElements(By.XPath(xpath));
                        // Uses the first match only. If no list is found now, indexing throws and
                        // the empty catch below passes control to the classification of the
                        // original error.
                        SelectElement thisSelect = new SelectElement(TempselectLists[0]);
                        // ...and get the list of options
                        IList<IWebElement> selectOptions = thisSelect.Options;
                        // if the list of options is not empty
                        if (selectOptions.Count > 0)
                        {
                            for( int i = 0; i < selectOptions.Count; i++ )
                            {
                                // Options that are null are skipped, so the loop only reads the
                                // text of real elements.
                                if (selectOptions[i] != null)
                                {
                                    string txt = selectOptions[i].Text;
                                    if (txt.ToString().ToLower().Trim() == value.ToLower().Trim())
                                    {
                                        // Selecting by the option's own text, rather than by
                                        // value, makes the exact-match call succeed where value
                                        // differed only in case or surrounding spaces.
                                        thisSelect.SelectByText(txt, false);
                                        return "";
                                    }
                                }
                        
                            }
                        }
                    }catch { }
                }
                // When the second pass selects no option, the method ends here. It returns
                // "NoPage" or "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                     || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                     || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            // Reached after the first attempt succeeds, so a successful selection returns "".
            return "";
        }
        /// <summary>
        /// Its body is the same as SelectListByNameSetBySelection: an exact-text selection on the
        /// first name match, then a trimmed, case-insensitive retry after a text mismatch. It
        /// returns "" on success or when no list is found, and "NoPage" or "Failed" otherwise.
        /// </summary>
        public string SelectListByNameSetBySelectionTowerHill2(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    HighlightElement(selectLists[0]);
                    var selectElement = new SelectElement(selectLists[0]);
                    selectElement.SelectByText(value, false);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                }
                else
                {
                    Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.Contains("Cannot locate element with text"))
                {
                    try
                    {
                        // The retry begins with this call and then repeats the lookup with the
                        // same match rule.
                        CF.WaitUsingTicks(1);
                        Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                        string xpath = "";
                        if (args.Contains("NoRegEx"))
                        {
                            xpath = "//select[@name=\"" + identifier + "\"]";
                        }
                        else
                        {
                            xpath = "//select[contains(@name,\"" + identifier + "\")]";
                        }
                        ReadOnlyCollection<IWebElement> TempselectLists = _driver.FindElements(By.XPath(xpath));
                        SelectElement thisSelect = new SelectElement(TempselectLists[0]);
                        // ...and get the list of options
                        IList<IWebElement> selectOptions = thisSelect.Options;
                        // if the list of options is not empty
                        if (selectOptions.Count > 0)
                        {
                            for (int i = 0; i < selectOptions.Count; i++)
                            {
                                if (selectOptions[i] != null)
                                {
                                    string txt = selectOptions[i].Text;
                                    // For example, option text "Yes " and value "yes" both reduce
                                    // to "yes" and match.
                                    if (txt.ToString().ToLower().Trim() == value.ToLower().Trim())
                                    {
                                        thisSelect.SelectByText(txt, false);
                                        return "";
                                    }
                                }

                            }
                        }
                    }
                    catch { }
                }
                // Reached when the retry did not apply, found no option or threw. The original
                // exception's message decides between "NoPage" and "Failed".
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                     || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                     || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }
        /// <summary>
        /// Selects by exact text in the list at IndexNumber among all name matches. An out-of-range
        /// index throws and returns "Failed", while zero matches returns "".
        /// </summary>
        public string SelectListByNameAndByIndexSetBySelection(string identifier, string value, int IndexNumber, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    // Indexing here is where a too-large IndexNumber throws
                    // ArgumentOutOfRangeException.
                    HighlightElement(selectLists[IndexNumber]);
                    var selectElement = new SelectElement(selectLists[IndexNumber]);
                    selectElement.SelectByText(value, false);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                }
                else
                {
                    Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                     || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                     || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }
        /// <summary>
        /// SelectByValue compares against each option's value attribute, not its visible text. So
        /// value "TX" picks &lt;option value="TX"&gt;Texas&lt;/option&gt;, while "Texas" finds
        /// nothing, throws and returns "Failed".
        /// </summary>
        public string SelectListByIdSetByValue(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                // Only the first matching list is used, even when the substring test matches
                // several.
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    var selectList = selectLists[0];
                    HighlightElement(selectList);
                    var selectElement = new SelectElement(selectList);
                    selectElement.SelectByValue(value);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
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
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                     || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                     || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }
        /// <summary>
        /// Works like the id version, but finds the list by name. The value attribute must equal
        /// value exactly.
        /// </summary>
        public string SelectListByNameSetByValue(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an NAME of " + identifier + " to " + value, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    var selectList = selectLists[0];
                    HighlightElement(selectList);
                    var selectElement = new SelectElement(selectList);
                    // When no option has this value, the call throws and the catch below returns
                    // "Failed".
                    selectElement.SelectByValue(value);
                    js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", selectElement);
                }
                else
                {
                    Logging.writeLog("SelectList with an NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
                     || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                     || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                else
                    return "Failed";
            }
            return "";
        }
        /// <summary>
        /// Returns the rendered text of the selected option in the first list whose id matches. A
        /// missing list, an error, and a list where SelectedOption throws because nothing is
        /// selected all give "". That makes them look the same as a selected option with blank
        /// text.
        /// </summary>
        public string SelectListByIdGetSelection(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                // Every match is wrapped in a SelectElement, though only the first is read. A
                // matching element that cannot be wrapped sends the whole call to the catch.
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList));
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[0];
                    // Text gives only what is rendered, so a hidden list can report an empty
                    // string here.
                    var rtn = selectElement.SelectedOption.Text;
                    Logging.writeLog("Selection Returned = " + rtn, LogFileName);
                    return rtn;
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
                return "";
            }
        }
        /// <summary>
        /// Reads the selected option's text from the list at position index among the id matches.
        /// An out-of-range index throws and returns "" through the catch, the same as a missing
        /// list.
        /// </summary>
        public string SelectListByIdAndIndexGetSelection(string identifier,int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList));
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[index];
                    var rtn = selectElement.SelectedOption.Text;
                    Logging.writeLog("Selection Returned = " + rtn, LogFileName);
                    return rtn;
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
                return "";
            }
        }
        /// <summary>
        /// Returns the value attribute of the selected option, not its text. For &lt;option
        /// value="2"&gt;Two&lt;/option&gt; it gives "2", and it gives "" on a missing list or any
        /// error.
        /// </summary>
        public string SelectListByIdGetSelectionValue(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList));
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[0];
                    var rtn = selectElement.SelectedOption.GetAttribute("value");
                    Logging.writeLog("Selection Returned = " + rtn, LogFileName);
                    return rtn;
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
                return "";
            }
        }
        /// <summary>
        /// Finds the list by name, matched by substring unless "NoRegEx" is given. It reads the
        /// selected option through GetAttribute("text") instead of the Text property used by the id
        /// version.
        /// </summary>
        public string SelectListByNameGetSelection(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with a NAME of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList));
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[0];
                    // GetAttribute("text") returns the option's DOM text property, which is read
                    // whether or not the list is displayed.
                    var rtn = selectElement.SelectedOption.GetAttribute("text");
                    Logging.writeLog("Selection Returned = " + rtn, LogFileName);
                    return rtn;
                }
                else
                {
                    Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }
        /// <summary>
        /// Builds the result from the rendered text of the list, one option per CRLF- or
        /// LF-separated line, with each line followed by "*". For example, options "A" and "B" give "A*B*". A
        /// list that is not found and an error both give "".
        /// </summary>
        public string SelectListByIdGetAllSelections(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // "\r\n" comes before "\n" in the separator list, so a CRLF break splits once
                    // and leaves no empty piece. With StringSplitOptions.None, a blank option line
                    // still adds a lone "*".
                    var options = selectLists[0].Text.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None);
                    foreach (string opt in options)
                    {
                        sb.Append(opt + "*");
                    }
                    return sb.ToString();
                }
                // Logging happens only when no list matches. The method then falls through to the
                // final return.
                Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Returns the text of every option in the first list whose id matches, in document order.
        /// Options whose text is empty or whitespace are left out, so a blank placeholder option
        /// does not appear in the list.
        /// </summary>
        public List<string> SelectListByIdGetAllSelectionsReturnList(string identifier, params string[] args)
        {
            // The list is created outside the try, so an error partway through the options returns
            // the entries gathered so far rather than nothing.
            List<string> tempListOfXX = new List<string> { };
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = "";
                if (args.Contains("NoRegEx"))
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                else
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList) );
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[0];
                    foreach (var rtn in selectElement.Options)
                    {
                        // For a list with a blank first option and then "A" and "B", this gives
                        // ["A", "B"], two entries for three options.
                        if (!string.IsNullOrWhiteSpace(rtn.Text))
                            tempListOfXX.Add(rtn.Text);
                    }
                }
                else
                {
                    Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return tempListOfXX;
        }

        /// <summary>
        /// Returns the text of every option in the first list whose name matches. Unlike the id
        /// version, it keeps blank texts, so the list has one entry per option. Not found or an
        /// error gives an empty or partial list.
        /// </summary>
        public List<string> SelectListByNameGetAllSelectionsReturnList(string identifier, params string[] args)
        {
            List<string> tempListOfXX = new List<string> { };
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with a NAME of " + identifier, LogFileName);
                string xpath = "";
                // Here matching is exact by default, and "UseRegEx" switches to the substring
                // test. This is the reverse of the "NoRegEx" switch used by the methods above.
                if (args.Contains("UseRegEx"))
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                else
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                var selectLists = _driver.FindElements(By.XPath(xpath));
                var selectElements = new List<SelectElement>();
                foreach (var selectList in selectLists)
                    selectElements.Add(new SelectElement(selectList));
                if (selectElements.Count > 0)
                {
                    SelectElement selectElement = selectElements[0];
                    foreach (var rtn in selectElement.Options)
                    {
                        tempListOfXX.Add(rtn.Text);
                    }
                }
                else
                {
                    Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return tempListOfXX;
        }
        /// <summary>
        /// True when at least one select list matches the id. Matching is exact unless "UseRegEx"
        /// is given. An error gives false.
        /// </summary>
        public bool SelectListByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = "";
                if (args.Contains("UseRegEx"))
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                else
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                // FindElements does not throw on zero matches, so the Count test alone decides the
                // answer.
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Uses FindElement, which throws NoSuchElementException when nothing matches. The catch
        /// turns that, or any other error, into false.
        /// </summary>
        public bool SelectListByNameExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = "";
                if (args.Contains("UseRegEx"))
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                else
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                var selectList = _driver.FindElement(By.XPath(xpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reports whether the first list matching the id is displayed. A list that exists but is
        /// hidden gives false, just as a missing list does, because FindElement throws and the
        /// catch returns false.
        /// </summary>
        public bool SelectListByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xpath = "";
                if (args.Contains("UseRegEx"))
                {
                    xpath = "//select[contains(@id,\"" + identifier + "\")]";
                }
                else
                {
                    xpath = "//select[@id=\"" + identifier + "\"]";
                }
                var selectList = _driver.FindElement(By.XPath(xpath));
                return selectList.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Works as the id version does, on the name attribute. Matching is exact unless "UseRegEx"
        /// is given, and it returns false when the list is missing or hidden.
        /// </summary>
        public bool SelectListByNameIsVisible(string identifier, params string[] args)
        {
            try
            {
                string xpath = "";
                if (args.Contains("UseRegEx"))
                {
                    xpath = "//select[contains(@name,\"" + identifier + "\")]";
                }
                else
                {
                    xpath = "//select[@name=\"" + identifier + "\"]";
                }
                var selectList = _driver.FindElement(By.XPath(xpath));
                return selectList.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Only an exact id match is tried, and there are no args. Selenium's GetAttribute returns
        /// "true" for a boolean attribute that is present and null when it is absent, so the result
        /// is true only when the first match carries disabled. No match or an error gives false,
        /// and an error is logged.
        /// </summary>
        public bool SelectListByIdIsDisabled(string p)
        {
            try
            {
                var xpath = "//select[@id=\"" + p + "\"]";
                var elementsFound = _driver.FindElements(By.XPath(xpath));
                if (elementsFound.Count > 0) return elementsFound[0].GetAttribute("disabled") == "true";
                return false;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return false;
            }
        }

        #endregion
    }
}
