using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Clicks the button at a zero-based index among the buttons whose id matches; inputs of
        /// type button or submit are tried when no button element matches.
        /// </summary>
        public string ButtonByIdAndByIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with an ID of " + identifier + " and INDEX of " + index, LogFileName);

                // Without "NoRegEx" the match is XPath contains(), a case-sensitive substring test
                // and not a regular expression. For example, "save" matches id "saveBtn" and
                // "autosave" but not "Save". The identifier is placed inside double quotes in the
                // query.
                string xpath = args.Contains("NoRegEx") ? "//button[@id=\"" + identifier + "\"]" : "//button[contains(@id, \"" + identifier + "\")]";

                var element = _driver.FindElements(By.XPath(xpath));
                // Inputs are searched only when no button matches at all, so a page with two
                // buttons and index 2 never falls through to the inputs.
                if (element.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@id, \"" + identifier + "\")][@type='button' or @type='submit']";
                    element = _driver.FindElements(By.XPath(xpath));
                }
                // The index is zero-based, so Count must exceed it; index 1 needs at least two
                // matches. A missing match returns "" just like a click, and only the log tells
                // the two apart.
                if (element.Count > index)
                {
                    HighlightElement(element[index]);
                    ClickElement(element[index]);
                    return "";
                }
                Logging.writeLog("Button with a ID of " + identifier + " and INDEX of " + index + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // "NoPage" means the browser session or the driver connection is gone, so the
                // caller should stop rather than retry on this page; any other error gives
                // "Failed". The first three phrases are matched against the lower-cased message,
                // the last two case-sensitively as written.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server")) return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Like the name click, but it clicks the match at a zero-based index among the results.
        /// </summary>
        public string ButtonByNameAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK BUTTON with a NAME of " + identifier, LogFileName);

                // The order here is inputs first, then buttons, which is the reverse of
                // ButtonByIdAndByIndexClick.
                string xpath = args.Contains("NoRegEx") ? "//input[@name=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@name, \"" + identifier + "\")][@type='button' or @type='submit']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count > 0)
                {
                    HighlightElement(element[index]);
                    ClickElement(element[index]);
                    return "";
                }
                else
                {
                    xpath = args.Contains("NoRegEx") ? "//button[@name=\"" + identifier + "\"]" : "//button[contains(@name, \"" + identifier + "\")]";
                    element = _driver.FindElements(By.XPath(xpath));
                    if (element.Count > 0)
                    {
                        HighlightElement(element[index]);
                        ClickElement(element[index]);
                    }
                    else
                    {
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
            // Reached only after the button fallback has clicked.
            return "";
        }

        /// <summary>
        /// Ticks the first checkbox whose fieldref matches, only when it is not already ticked. A
        /// disabled or missing box is left alone and gives "".
        /// </summary>
        public string CheckBoxByFieldRefCheck(string identifier, params string[] args)
        {
            return CheckBoxByFieldRefSetChecked(identifier, true, args);
        }

        /// <summary>
        /// Unticks the first checkbox whose fieldref matches, only when it is ticked.
        /// </summary>
        public string CheckBoxByFieldRefUnCheck(string identifier, params string[] args)
        {
            return CheckBoxByFieldRefSetChecked(identifier, false, args);
        }

        /// <summary>
        /// Shared by the check and uncheck entry points; check is the state the box should end in.
        /// A click is made only when the current state differs from it.
        /// </summary>
        private string CheckBoxByFieldRefSetChecked(string identifier, bool check, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK CHECKBOX with an FIELDREF of " + identifier, LogFileName);

                // XPath compares type case-sensitively, so pages that write type="CHECKBOX" are
                // found by the second query.
                string xpath = args.Contains("NoRegEx") ? "//input[@fieldref=\"" + identifier + "\"][@type='checkbox']" : "//input[contains(@fieldref, \"" + identifier + "\")][@type='checkbox']";
                var element = _driver.FindElements(By.XPath(xpath));
                if (element.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//input[@fieldref=\"" + identifier + "\"][@type='CHECKBOX']" : "//input[contains(@fieldref, \"" + identifier + "\")][@type='CHECKBOX']";
                    element = _driver.FindElements(By.XPath(xpath));
                }
                if (element.Count > 0)
                {
                    // Selenium reports boolean attributes as "true" or null, so this tests whether
                    // the attribute is present at all.
                    if (element[0].GetAttribute("disabled") == "true")
                    {
                        Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " is disabled", LogFileName);
                        return "";
                    }

                    // A click flips the state, so it is made only when the box is not yet in the
                    // wanted state.
                    if ((element[0].GetAttribute("checked") == "true") != check)
                    {
                        HighlightElement(element[0]);
                        // "UseJavaScript" clicks through the DOM, so the driver's own click checks
                        // are skipped.
                        if (!args.Contains("UseJavaScript"))
                            ClickElement(element[0]);
                        else
                            js.ExecuteScript("arguments[0].click();", element[0]);
                        // Focus then blur runs handlers bound to those events, such as field
                        // validation, after the state has changed. It runs only when a click was
                        // made.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element[0]);
                    }
                    return "";
                }
                Logging.writeLog("CHECKBOX with an FIELDREF of " + identifier + " not found", LogFileName);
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
        /// The match on value is exact unless "UseRegEx" is given. Hidden boxes count too.
        /// </summary>
        public bool CheckBoxByValueExists(string identifier, params string[] args)
        {
            try
            {
                // Here "UseRegEx" opts in to the substring match, where the click methods use
                // "NoRegEx" to opt out of it.
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@value,\"" + identifier + "\")][@type='checkbox']" : "//input[@value=\"" + identifier + "\"][@type='checkbox']";
                return _driver.FindElements(By.XPath(xpath)).Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Logs which onboarding message was asked for; the messages themselves are shown by the
        /// program, not in the carrier's page.
        /// </summary>
        public void ShowOnboardingMessage(int msgNum)
        {
            Logging.writeLog("Onboarding message " + msgNum + " requested", LogFileName);
        }

        /// <summary>
        /// Returns the text of the selected option of the element with this id, read through
        /// jQuery, or "" when there is none or on any error.
        /// </summary>
        public string ControlByIdReturnSelectionUsingJQuery(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to GET the SELECTION of a ELEMENT with an ID of " + identifier, LogFileName);
            try
            {
                // An attribute selector on id is used instead of "#id", so ids holding characters
                // special to CSS still match. When several elements match, jQuery's text() joins
                // the texts of all their selected options.
                string selection = Eval("$(\"[id='" + identifier + "'] option:selected\").text()");
                Logging.writeLog("Selection Returned = " + selection, LogFileName);
                return selection;
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        /// <summary>
        /// True when the div with this exact class is there and not displayed; a missing div gives
        /// false, as it does in DivByClassIsVisible.
        /// </summary>
        public bool DivByClassIsHidden(string identifier, params string[] args)
        {
            try
            {
                // FindElement throws when nothing matches, and the catch turns that into false.
                // The class must equal identifier exactly, so a div with an extra class is not
                // found.
                var div = _driver.FindElement(By.XPath($"//div[@class=\"{identifier}\"]"));
                return !div.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string DivByTextAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog($"Attempting to CLICK DIV with the TEXT of {identifier} and INDEX of {index}", LogFileName);
                // In XPath 1.0, contains(text(), ...) tests only the first text node of the div,
                // so text split by child elements may not match. The identifier sits inside single
                // quotes.
                string xpath = args.Contains("NoRegEx") ? "//div[text()='" + identifier + "']" : "//div[contains(text(),'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > index)
                {
                    HighlightElement(elements[index]);
                    ClickElement(elements[index]);
                    return "";
                }
                Logging.writeLog($"DIV with a TEXT of {identifier} and INDEX of {index} not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string DivByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK DIV with the TITLE of " + identifier, LogFileName);
                // A single match is clicked even if it is hidden; the displayed test applies only
                // when there are several.
                string xpath = args.Contains("NoRegEx") ? "//div[@title='" + identifier + "']" : "//div[contains(@title,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // With several matches the first displayed one is clicked.
                    if (elements.Count > 1)
                        ClickElement(elements.First(x => x.Displayed));
                    else
                        ClickElement(elements[0]);
                    return "";
                }
                Logging.writeLog("DIV with the TITLE of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string SelectListByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args)
        {
            // The tag limits the search to select elements, while the two methods below accept any
            // tag through "*".
            return SetByValueWithAngularJS("select", Identifier, 0, Value, args);
        }

        public string ElementByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args)
        {
            return SetByValueWithAngularJS("*", Identifier, 0, Value, args);
        }

        public string ElementByIdAndIndexSetByValueWithAngularJS(string Identifier, int index, string Value, params string[] args)
        {
            return SetByValueWithAngularJS("*", Identifier, index, Value, args);
        }

        /// <summary>
        /// Writes Value into the ng-model bound to the tag at a zero-based index among those whose
        /// id matches, as TextBoxByIdSetByValueWithAngularJS does for inputs. Returns "" when the
        /// element is found, "Failed" when it is not, and "NoPage" when the page is gone.
        /// </summary>
        private string SetByValueWithAngularJS(string tag, string Identifier, int index, string Value, params string[] args)
        {
            try
            {
                // "Password" keeps the value out of the log with one star per character; "abc1" is
                // logged as "****".
                if (args.Contains("Password"))
                {
                    string dots = "";
                    for (int i = 0; i < Value.Length; i++)
                        dots = dots + "*";
                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with an ID of " + Identifier + " to " + dots, LogFileName);
                }
                else
                {
                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with an ID of " + Identifier + " to " + Value, LogFileName);
                }

                // The tag is placed into the query unquoted, so it must be an element name or "*".
                string xpath = args.Contains("NoRegEx") ? "//" + tag + "[@id=\"" + Identifier + "\"]" : "//" + tag + "[contains(@id, \"" + Identifier + "\")]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > index)
                {
                    IWebElement el = elements[index];
                    // With no ng-model found nothing is set and no events fire, yet "" is still
                    // returned as for success.
                    string ngmodelvalue = ParseHTMLforNGModel(el.GetAttribute("outerHTML"));
                    if (!string.IsNullOrEmpty(ngmodelvalue))
                    {
                        // The scope is taken from the element found, so a partial id still reaches
                        // the right model.
                        js.ExecuteScript("var v = arguments[0]; var ov = $(arguments[1]).scope(); ov.$apply(function() {ov." + ngmodelvalue + " = v; });", Value, el);

                        // The optional steps run in this order: highlight, click, jQuery change,
                        // jQuery blur, DOM change. Each runs only when its flag is in args.
                        if (args.Contains("Highlight"))
                            HighlightElement(el);

                        if (args.Contains("Click"))
                            ClickElement(el);

                        if (args.Contains("FireJQChg"))
                            js.ExecuteScript("$(arguments[0]).change();", el);
                        if (args.Contains("FireJQBlur"))
                            js.ExecuteScript("$(arguments[0]).blur();", el);
                        if (args.Contains("DispatchChange"))
                            js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);

                        // This always runs last, after any optional events, so blur handlers see
                        // the new model value.
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
                    }
                    return "";
                }
                Logging.writeLog("Element not found with an ID of " + Identifier + " and INDEX of " + index, LogFileName);
                return "Failed";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string LabelByIdGetText(string identifier, params string[] args)
        {
            try
            {
                // "UseRegEx" opts in to the substring match on id; the default is exact.
                string xpath = args.Contains("UseRegEx") ? "//label[contains(@id, '" + identifier + "')]" : "//label[@id='" + identifier + "']";
                ReadOnlyCollection<IWebElement> labels = _driver.FindElements(By.XPath(xpath));
                if (labels.Count > 0)
                {
                    // A "text" attribute with content wins; otherwise the rendered text is used.
                    string attributeValue = labels[0].GetAttribute("text");
                    if (string.IsNullOrWhiteSpace(attributeValue)) return labels[0].Text;
                    return attributeValue;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the "for" attribute, the id of the control the label belongs to, or "" when
        /// nothing matches or on any error.
        /// </summary>
        public string LabelByTextGetFor(string identifier, params string[] args)
        {
            return LabelByTextAndIndexGetFor(identifier, 0, args);
        }

        public string LabelByTextAndIndexGetFor(string identifier, int index, params string[] args)
        {
            try
            {
                // Without "UseRegEx" the text must equal identifier exactly, whitespace included.
                string xpath = args.Contains("UseRegEx") ? "//label[contains(text(), \"" + identifier + "\")]" : "//label[text()=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> labels = _driver.FindElements(By.XPath(xpath));
                // Selenium returns null for a missing attribute, so a label without "for" can give
                // null rather than "".
                if (labels.Count > index) return labels[index].GetAttribute("for");
            }
            catch
            {
                // ignored
            }
            return "";
        }

        /// <summary>
        /// Clicks the first link that holds an image with this alt text ("NoRegEx" for an exact
        /// match).
        /// </summary>
        public void LinkByContainedImageByAltClick(string imageAltText, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with an IMAGE with an ALT of " + imageAltText, LogFileName);
                // ".//img" finds the image at any depth inside the link, not only as a direct
                // child.
                string xpath = args.Contains("NoRegEx") ? "//a[.//img[@alt=\"" + imageAltText + "\"]]" : "//a[.//img[contains(@alt, \"" + imageAltText + "\")]]";
                var elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);
                    ClickElement(elements[0]);
                }
                else
                    Logging.writeLog("LINK with an IMAGE with an ALT of " + imageAltText + " not found", LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
        }

        public bool LinkByContainedImageByAltExists(string imageAltText, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//a[.//img[@alt=\"" + imageAltText + "\"]]" : "//a[.//img[contains(@alt, \"" + imageAltText + "\")]]";
                return _driver.FindElements(By.XPath(xpath)).Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the first link whose id matches has text that contains Value.
        /// </summary>
        public bool LinkByIdContainsText(string identifier, string Value, params string[] args)
        {
            try
            {
                string xpath = args.Contains("NoRegEx") ? "//a[@id=\"" + identifier + "\"]" : "//a[contains(@id, \"" + identifier + "\")]";
                var elements = _driver.FindElements(By.XPath(xpath));
                // Text is the rendered text, so a hidden link gives "" and false unless Value is
                // empty. Contains is case-sensitive.
                return elements.Count > 0 && elements[0].Text.Contains(Value);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string LinkByTitleAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK LINK with a TITLE of " + identifier + " and INDEX of " + index, LogFileName);
                string queryString = args.Contains("NoRegEx") ? "//a[@title=\"" + identifier + "\"]" : "//a[contains(@title, \"" + identifier + "\")]";
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > index)
                {
                    ClickElement(elements[index]);
                    return "";
                }
                Logging.writeLog("Link with a TITLE of " + identifier + " and INDEX of " + index + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Clicks the radio at a zero-based index among those whose fieldref matches. An
        /// intercepted click is tried once more with a fresh lookup.
        /// </summary>
        public string RadioButtonByFieldRefAndIndexClick(string identifier, int index, params string[] args)
        {
            Logging.writeLog("Attempting to CLICK RADIOBUTTON with an FIELDREF of " + identifier, LogFileName);
            string xpath = args.Contains("NoRegEx") ? $"//input[@fieldref=\"{identifier}\"][@type='radio']" : $"//input[contains(@fieldref, \"{identifier}\")][@type='radio']";
            // The loop ends only through a return. An intercepted click on the first attempt
            // repeats the lookup, so a re-rendered radio is found again; a second failure of any
            // kind is classified below.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> radios = _driver.FindElements(By.XPath(xpath));
                    if (radios.Count > index)
                    {
                        HighlightElement(radios[index]);
                        if (!args.Contains("UseJavaScript"))
                            ClickElement(radios[index]);
                        else
                            js.ExecuteScript("arguments[0].click();", radios[index]);
                        // "NoBlur" skips the focus and blur, for pages where blur handlers undo
                        // the choice.
                        if (!args.Contains("NoBlur"))
                            js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", radios[index]);
                        return "";
                    }
                    Logging.writeLog($"RADIOBUTTON with an FIELDREF of {identifier} and INDEX {index} not found", LogFileName);
                    return "";
                }
                catch (Exception e)
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    // Only the first attempt may retry, which bounds the loop at two passes.
                    if (attempt == 0 && e.Message.Contains("element click intercepted: Element"))
                        continue;
                    if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server"))
                        return "NoPage";
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// identifier2 is the zero-based index among the radios whose value matches.
        /// </summary>
        public string RadioButtonByValueAndByIndexClick(string identifier, int identifier2, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a VALUE of " + identifier + " and INDEX of " + identifier2, LogFileName);
                string queryString = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='radio']" : "//input[contains(@value, \"" + identifier + "\")][@type='radio']";
                var elements = _driver.FindElements(By.XPath(queryString));
                if (elements.Count > identifier2)
                {
                    HighlightElement(elements[identifier2]);
                    // args is passed on to the click here, unlike the other click methods in this
                    // file.
                    ClickElement(elements[identifier2], args);
                    return "";
                }
                Logging.writeLog("RADIOBUTTON with a VALUE of " + identifier + " and INDEX of " + identifier2 + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// The option texts of the first select list whose id matches; options whose text is blank
        /// fall back to the DOM "text" property and are skipped when that is blank too.
        /// </summary>
        public List<string> SelectListByIdGetAllSelections2(string identifier, params string[] args)
        {
            List<string> comboBoxValues = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    foreach (var option in new SelectElement(selectLists[0]).Options)
                    {
                        // Text is the rendered text, which is empty for hidden options; the DOM
                        // "text" property still holds theirs.
                        if (!string.IsNullOrWhiteSpace(option.Text)) { comboBoxValues.Add(option.Text); continue; }
                        var textFromAttribute = option.GetAttribute("text");
                        if (!string.IsNullOrWhiteSpace(textFromAttribute)) comboBoxValues.Add(textFromAttribute);
                    }
                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return comboBoxValues;
        }

        /// <summary>
        /// Option texts as keys and option values as values; options missing either are left out.
        /// A repeated text throws, and the entries added before it are returned.
        /// </summary>
        public Dictionary<string, string> SelectListByIdGetAllSelectionsReturnDict(string identifier, params string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with an ID of " + identifier, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > 0)
                {
                    foreach (var option in new SelectElement(selectLists[0]).Options)
                    {
                        // Dictionary.Add throws on a repeated text, and the catch below keeps what
                        // was added before it. For example, options "A", "B", "A" give two
                        // entries.
                        string text = !string.IsNullOrWhiteSpace(option.Text) ? option.Text : option.GetAttribute("text");
                        string value = option.GetAttribute("value");
                        if (!string.IsNullOrWhiteSpace(text) && !string.IsNullOrWhiteSpace(value)) options.Add(text, value);
                    }
                }
                else Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return options;
        }

        /// <summary>
        /// The selected text of the select list at a zero-based index among those whose name
        /// matches.
        /// </summary>
        public string SelectListByNameAndByIndexGetSelection(string identifier, int Index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with a NAME of " + identifier + " and INDEX of " + Index, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > Index)
                {
                    // The "text" property is read instead of Text, so the result does not depend
                    // on the list being displayed. SelectedOption throws when no option is
                    // selected, which gives "".
                    var rtn = new SelectElement(selectLists[Index]).SelectedOption.GetAttribute("text");
                    Logging.writeLog("Selection Returned = " + rtn, LogFileName);
                    return rtn;
                }
                Logging.writeLog("SelectList with a NAME of " + identifier + " and INDEX of " + Index + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "";
            }
        }

        public List<string> SelectListByNameAndIndexGetAllSelectionsReturnList(string identifier, int index, params string[] args)
        {
            List<string> options = new List<string>();
            try
            {
                Logging.writeLog("Attempting to GET the ALL SELECTIONS of a SELECTLIST with a NAME of " + identifier + " and INDEX of " + index, LogFileName);
                // This method matches names exactly unless "UseRegEx" is given, the reverse of
                // SelectListByNameAndByIndexGetSelection.
                string xpath = args.Contains("UseRegEx") ? "//select[contains(@name,\"" + identifier + "\")]" : "//select[@name=\"" + identifier + "\"]";
                var selectLists = _driver.FindElements(By.XPath(xpath));
                if (selectLists.Count > index)
                {
                    // Text is used as is, so hidden or blank options add "" entries; this differs
                    // from SelectListByIdGetAllSelections2.
                    foreach (var rtn in new SelectElement(selectLists[index]).Options)
                        options.Add(rtn.Text);
                }
                else
                    Logging.writeLog("SelectList with a NAME of " + identifier + " and INDEX of " + index + " not found", LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
            return options;
        }

        public string SpanByIdGetTextNoLogging(string identifier, params string[] args)
        {
            try
            {
                // Nothing is logged, even on error, but errors are still classified as "NoPage" or
                // "Failed".
                string xpath = args.Contains("NoRegEx") ? $"//span[@id='{identifier}']" : $"//span[contains(@id,'{identifier}')]";
                var spans = _driver.FindElements(By.XPath(xpath));
                if (spans.Count > 0)
                    return spans[0].Text;
                return "";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string SpanByIdAndByIndexGetText(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog($"Attempting to Get Text of SPAN with an ID of {identifier} and INDEX of {index}", LogFileName);
                string xpath = args.Contains("NoRegEx") ? $"//span[@id='{identifier}']" : $"//span[contains(@id,'{identifier}')]";
                var spans = _driver.FindElements(By.XPath(xpath));
                // A text that happens to read "NoPage" or "Failed" cannot be told apart from the
                // error results.
                if (spans.Count > index)
                    return spans[index].Text;
                Logging.writeLog($"Span with an ID of {identifier} and INDEX of {index} not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Counts the elementName elements whose class is identifier through jQuery ("UseRegEx"
        /// for a class that contains it).
        /// </summary>
        public bool TableByClassExists_JQ(string elementName, string identifier, params string[] args)
        {
            try
            {
                // The selector is placed inside a double-quoted script string, so a double quote
                // in elementName or identifier breaks the script. "UseRegEx" uses the CSS
                // substring match [class*=...].
                string selector = args.Contains("UseRegEx") ? elementName + "[class*='" + identifier + "']" : elementName + "[class='" + identifier + "']";
                string count = Eval("$(\"" + selector + "\").length");
                // Eval gives the count as text; "0" or blank means no match.
                return count != "0" && !string.IsNullOrWhiteSpace(count);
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
                Logging.writeLog("Attempting to CLICK TableCell with a Class of " + identifier + " and INDEX of " + Index, LogFileName);
                string xpath = args.Contains("NoRegEx") ? "//td[@class='" + identifier + "']" : "//td[contains(@class,'" + identifier + "')]";
                ReadOnlyCollection<IWebElement> cells = _driver.FindElements(By.XPath(xpath));
                if (cells.Count > Index)
                {
                    HighlightElement(cells[Index]);
                    ClickElement(cells[Index]);
                    return "";
                }
                Logging.writeLog("TableCell with a class of " + identifier + " and INDEX of " + Index + " not found", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// The default is an exact fieldref match; "UseRegEx" switches to "contains". With
        /// "NotReadOnly", a readonly match counts as absent.
        /// </summary>
        public bool TextBoxByFieldRefExists(string identifier, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//input[contains(@fieldref,\"" + identifier + "\")]" : "//input[@fieldref=\"" + identifier + "\"]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count == 0)
                    return false;
                // Without "NotReadOnly" any match counts. With it, only the first match is tested
                // for the readonly attribute, which Selenium reports as "true" when present.
                return !args.Contains("NotReadOnly") || elements[0].GetAttribute("readonly") != "true";
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string TextBoxByFieldRefGetValue(string identifier, params string[] args)
        {
            try
            {
                // The default here is a substring match, while TextBoxByFieldRefExists defaults to
                // an exact one.
                string xpath = args.Contains("NoRegEx") ? "//input[@fieldref=\"" + identifier + "\"]" : "//input[contains(@fieldref,\"" + identifier + "\")]";
                var elements = _driver.FindElements(By.XPath(xpath));
                if (elements.Count > 0)
                {
                    // "value" gives the current value of the input, including typed text, rather
                    // than only the value written in the markup.
                    var val = elements[0].GetAttribute("value");
                    Logging.writeLog("Returning  VALUE of a TEXTBOX with an FIELDREF of " + identifier + " = " + val, LogFileName);
                    return val;
                }
                Logging.writeLog("TEXTBOX with an FIELDREF of " + identifier + " does not exist", LogFileName);
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Fills the first input, or else textarea, whose fieldref matches; the flags are those of
        /// TextBoxByAttributeSetValue.
        /// </summary>
        public string TextBoxByFieldRefSetValue(string identifier, string value, params string[] args)
        {
            return TextBoxByAttributeSetValue("fieldref", identifier, value, args);
        }

        /// <summary>
        /// The texts of the li items of the ul with this id. "UseRegEx" makes both the check that
        /// the list exists and the item lookup use a partial id match.
        /// </summary>
        public List<string> UnorderedListByGetListItemsText(string id, params string[] args)
        {
            try
            {
                string xpath = args.Contains("UseRegEx") ? "//ul[contains(@id, '" + id + "')]" : "//ul[@id='" + id + "']";
                // "/li" takes only the direct li children, so items of nested lists are left out.
                // A list with no items gives an empty list, the same as a missing list.
                if (_driver.FindElements(By.XPath(xpath)).Count > 0)
                    return _driver.FindElements(By.XPath(xpath + "/li")).Select(el => el.Text).ToList();
            }
            catch
            {
            }
            return new List<string>();
        }

        /// <summary>
        /// Fires a bubbling change event on the element with this id inside the document at
        /// javascriptElementLocation (for example a frame's document).
        /// </summary>
        public string UseJSLocationElementByIdDispatchChange(string javascriptElementLocation, string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with ID of " + identifier + " at " + javascriptElementLocation + ".", LogFileName);
            // javascriptElementLocation is placed into the script as an expression. With
            // "document" and id "x", the script begins "var el = document.getElementById('x');".
            return DispatchChangeByScript("var el = " + javascriptElementLocation + ".getElementById('" + identifier + "');");
        }

        public string UseJSLocationElementByNameDispatchChange(string javascriptElementLocation, string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to Dispatch 'change' Event to Element with NAME of " + identifier + " at " + javascriptElementLocation + ".", LogFileName);
            // Only the first element with the name gets the event.
            return DispatchChangeByScript("var el = " + javascriptElementLocation + ".getElementsByName('" + identifier + "')[0];");
        }

        private string DispatchChangeByScript(string findElementScript)
        {
            try
            {
                // The event is created to bubble and be cancelable, so handlers on ancestors also
                // run. If the element is not found, el is null, dispatchEvent throws, and the
                // result is "Error".
                js.ExecuteScript(findElementScript + " var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                return "";
            }
            catch (Exception ex)
            {
                // This error check uses its own set of messages and returns "Error" rather than
                // "Failed" for other failures. Callers must check for that value and not "Failed".
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") || ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    Logging.writeLog("NoPage " + ex.Message, LogFileName);
                    return "NoPage";
                }
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                return "Error";
            }
        }
    }
}
