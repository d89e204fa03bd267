/*
 * Fills in form controls on a carrier web page through a Chrome automation wrapper, and opens the
 * site by logging in and then going to a given address or policy. Most helpers first check that
 * `browser` is an `AutomateChrome`, build an XPath from a name and from option flags passed as
 * `params` strings ("NoRegEx", "UseRegEx", "Highlight", "WaitForLoading" and others), act on the
 * first or indexed match, and return an empty string whether or not anything matched. Failures are
 * swallowed: some helpers return "Close Unexpectedly", and others write to `LogFileName` and
 * return "". `WaitForLoadingMask`, optionally preceded by `WaitForDotLoader`, is the shared step
 * that lets the page settle after an input changes. `OpenWebsite` sets up the info box, browser
 * and site, handles the login, multi-factor and agency pages as they appear, and then navigates.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Events;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using CyviRix.Automation;
using AngleSharp.Text;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        #region Methods


        /// <summary>
        /// Returns the id of the first text input in the table row that holds the first `td`
        /// matching `Submitted`. It returns "" when the browser is not Chrome, when no cell
        /// matches, or when anything throws.
        /// </summary>
        private string GetTextfieldIDByTableCellText(string Submitted)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    var row = newBrowser.FindElementsByText("td", Submitted);
                    if (row.Count > 0)
                    {
                        var trow = newBrowser.ContainingTableRow(row[0]);
                        // Indexing `[0]` throws when the row has no text input, and the catch
                        // turns that into "".
                        return trow.FindElements(By.XPath($".//input[@type='text']"))[0].GetAttribute("id");
                    }
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Gets the `for` attribute of a label, which names the control the label belongs to. It
        /// first scans every label in document order for an ordinal, case-sensitive substring match
        /// on its visible text, and the first hit wins.
        /// </summary>
        private string GetSelectListIdByLabelFor(string labelText)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> labels = newBrowser._driver.FindElements(By.TagName("label"));
                    for(int i = 0; i < labels.Count; i++)
                    {
                        if(labels[i].Text.Contains(labelText))
                        {
                            string s = labels[i].GetAttribute("for");
                            return s;
                        }
                    }
                    // The regex search runs only when no label's text contains `labelText`, and
                    // its first match is used only if it is displayed.
                    var row = newBrowser.FindElementsByText("label", labelText, "UseRegEx");
                    if (row.Count > 0 && row[0].Displayed)
                    {
                        var trow = newBrowser.ContainingTableRow(row[0]);
                        return row[0].GetAttribute("for");
                    }
                    
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR getting Label for " + labelText + ": " + e.Message, LogFileName);
            }
            // This is reached after a caught exception too, so a failure writes two log lines. A
            // non-Chrome browser also ends here and is logged as not found.
            Logging.writeLog("ERROR - LABEL NOT FOUND: " + labelText, LogFileName);
            return "";
        }

        /// <summary>
        /// Reports whether the first `li` with the given id is displayed. It gives false when there
        /// is no match, when the browser is not Chrome, or when anything throws.
        /// </summary>
        private bool ListItemByIdIsVisible(string ID)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> list = newBrowser.FindElementsById("li", ID);
                    if(list.Count > 0)
                    {
                        return list[0].Displayed;
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Maps a roof update type to the site's wording, and only when both the type and the year
        /// are non-empty. For example, ("Full", any non-empty year) gives "Complete Update", while
        /// ("Full", "") and ("full", a year) both give "Not Updated", because `Equals` is
        /// case-sensitive.
        /// </summary>
        private string GetRoofUpdated(string updateRoofType, string updateRoofYear)
        {
            if (!String.IsNullOrEmpty(updateRoofType) && !String.IsNullOrEmpty(updateRoofYear))
            {
                if (updateRoofType.Equals("Partial"))
                    return "Partial Update";
                else if (updateRoofType.Equals("Full"))
                    return "Complete Update";
                else
                    return "Not Updated";
            }

            else
                return "Not Updated";
        }

        /// <summary>
        /// Sets the `index`-th input found under parents that match `name`, counting across all
        /// matching parents. Every path returns "", including an `index` out of range, which throws
        /// and is caught.
        /// </summary>
        private string InputByParentNameAndIndexSetValue(string parentTag, string name, string text, int index, params string[] args)
        {
            try
            {
                if(browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    // By default the name is matched by substring, and "NoRegEx" makes it an exact
                    // match. For example, tag "text-input" with name "zip" gives
                    // `//text-input[contains(@name, "zip")]//child::input`, and `//child::input`
                    // reaches inputs at any depth below the parent.
                    String regEx = args.Contains("NoRegEx") ? "//" + parentTag + "[@name=\"" + name + "\"]" : "//" + parentTag + "[contains(@name, \"" + name + "\")]";
                    String xpath;
                    xpath = regEx;
                    xpath += "//child::input";
                    var elements = newBrowser.FindElementsByXPath(xpath);
                    if (elements.Count > 0)
                    {
                        IWebElement element = elements[index];
                        if (element != null)
                        {
                            // The value is cleared through script before typing, because
                            // `SendKeys` adds to whatever is already in the field. An empty `text`
                            // therefore leaves the field blank.
                            newBrowser.js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                            newBrowser.WaitForElementToBeClickable(element);
                            // Highlighting happens only when "Highlight" is passed and
                            // "NoHighlight" is not.
                            if (args.Contains("Highlight") && !args.Contains("NoHighlight")) newBrowser.HighlightElement(element);
                            if (!String.IsNullOrEmpty(text))
                            {
                                if (args.Contains("UseJavascript")) newBrowser.js.ExecuteScript("arguments[0].value = arguments[1]", element, text);
                                else
                                {
                                    element.SendKeys(text);
                                    // Tab moves focus off the field after typing, which the
                                    // JavaScript path does not do.
                                    element.SendKeys(Keys.Tab);
                                }
                                if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                                
                            }
                            return "";
                        }
                    }
                }
            }
            catch { }
            return "";
        }
        
        /// <summary>
        /// Sets the first input under a parent that matches `name`. Unlike the indexed version, a
        /// miss throws and is logged here. The steps run in this order: wait until clickable,
        /// highlight, clear, enter the text, then blur, dispatch change, press Tab and wait for
        /// loading, each controlled by its flag.
        /// </summary>
        private string InputByParentNameSetValue(string parentTag, string name, string text, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    String regEx = args.Contains("NoRegEx") ? "//" + parentTag + "[@name=\"" + name + "\"]" : "//" + parentTag + "[contains(@name, \"" + name + "\")]";
                    String xpath;
                    xpath = regEx;
                    xpath += "//child::input";
                    var elements = newBrowser.FindElementsByXPath(xpath);
                    if (elements.Count > 0)
                    {
                        IWebElement element = elements[0];
                        if (element != null)
                        {
                            newBrowser.WaitForElementToBeClickable(element);
                            if (args.Contains("Highlight") && !args.Contains("NoHighlight")) newBrowser.HighlightElement(element);
                            if(args.Contains("ClearUsingKeyboard"))
                            {
                                // "ClearUsingKeyboard" clears with real key events (select all,
                                // then Delete) instead of assigning the value through script.
                                element.SendKeys(Keys.Control + "a");
                                element.SendKeys(Keys.Delete);
                            }
                            else
                            {
                                //Reset element value first to try and run events
                                newBrowser.js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                            }

                            if (!string.IsNullOrEmpty(text))
                            {
                                // "UseJavascript" sets the value with no key events, so pairing it
                                // with "DispatchChange" is the way to fire a change event after
                                // setting it.
                                if (args.Contains("UseJavascript"))
                                {
                                    newBrowser.js.ExecuteScript("arguments[0].value = arguments[1]", element, text);
                                }
                                else if (args.Contains("TypeUsingKeyboard"))
                                {
                                    // Sends one character at a time, pausing before each key.
                                    foreach (char c in text)
                                    {
                                        CF.WaitUsingTicks(.5);
                                        element.SendKeys(c.ToString());
                                    }
                                }
                                else
                                {
                                    element.SendKeys(text);
                                }
                            }
                            // Focus followed by blur happens by default, and "NoBlur" skips it.
                            // Tab is then still sent unless "NoTab" is also given.
                            if (!args.Contains("NoBlur")) newBrowser.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                            if (args.Contains("DispatchChange")) newBrowser.js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                            if (!args.Contains("NoTab")) element.SendKeys(Keys.Tab);
                            if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                            return "";
                        }
                    }
                    else
                    {
                        // The catch just below logs this exception, so a missing element ends as a
                        // logged error and a return of "".
                        throw new NullReferenceException("Error: Element " + parentTag + " with name " + name + " was not found");
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR: Unable to set the value " + text + " in the " + parentTag + " element with name " + name + " - " + e.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Reads the first matching input's `value` attribute, and falls back to its visible text
        /// when that is null or empty. A miss or an exception is logged, and "" is returned.
        /// </summary>
        private string InputByParentNameGetValue(string parentTag, string name, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    String regEx = args.Contains("NoRegEx") ? "//" + parentTag + "[@name=\"" + name + "\"]" : "//" + parentTag + "[contains(@name, \"" + name + "\")]";
                    String xpath;
                    xpath = regEx;
                    xpath += "//child::input";
                    var elements = newBrowser.FindElementsByXPath(xpath);
                    if (elements.Count > 0)
                    {
                        IWebElement element = elements[0];
                        if (element != null)
                        {
                            String value = element.GetAttribute("value");
                            if (String.IsNullOrEmpty(value)) value = element.Text;
                            return value;
                        }
                    }
                    else
                    {
                        throw new NullReferenceException("Error: Element " + parentTag + " with name " + name + " was not found");
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR: Unable to get value from the " + parentTag + " element with name " + name + " - " + e.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Opens the first custom dropdown that matches `name` and clicks the div whose text equals
        /// `value`. Here "UseRegEx" switches to substring matching, so the default is an exact name
        /// match, which is the reverse of the input helpers.
        /// </summary>
        private string InputSetValueByCustomDropdownName(string name, string value, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    string XPath = args.Contains("UseRegEx") ? "//custom-dropdown[contains(@name,\"" + name + "\")]" : "//custom-dropdown[@name=\"" + name + "\"]";
                    var customDropdownElements = newBrowser._driver.FindElements(By.XPath(XPath));
                    if (customDropdownElements.Count > 0)
                    {
                        var customDropdown = customDropdownElements[0];
                        if (customDropdown != null)
                        {
                            newBrowser.ClickElement(customDropdown);
                            newBrowser.HighlightElement(customDropdown);
                            if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                            // When no div with that text exists, the dropdown has been clicked but
                            // no option is chosen, and "" is returned.
                            if (browser.DivByTextExists(value))
                            {
                                String retVal = browser.DivByTextClick(value, "Highlight", "NoRegEx");
                                if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                                return retVal;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a failed click or option lookup, is reported as "Close
                // Unexpectedly".
                return "Close Unexpectedly";
            }
            return "";
        }
        
        /// <summary>
        /// Works like `InputSetValueByCustomDropdownName`, but picks the dropdown at `index` among
        /// the matches. An `index` out of range throws and returns "Close Unexpectedly".
        /// </summary>
        private string InputSetValueByCustomDropdownNameAndIndex(string name, string value,int index,  params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    string XPath = args.Contains("UseRegEx") ? "//custom-dropdown[contains(@name,\"" + name + "\")]" : "//custom-dropdown[@name=\"" + name + "\"]";
                    var customDropdownElements = newBrowser._driver.FindElements(By.XPath(XPath));
                    if (customDropdownElements.Count > 0)
                    {
                        var customDropdown = customDropdownElements[index];
                        if (customDropdown != null)
                        {
                            newBrowser.ClickElement(customDropdown);
                            newBrowser.HighlightElement(customDropdown);
                            // This version has no optional loading wait between opening the
                            // dropdown and looking for the option. It waits only after the option
                            // is clicked.
                            if (browser.DivByTextExists(value))
                            {
                                String retVal = browser.DivByTextClick(value, "Highlight", "NoRegEx");
                                if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                                return retVal;
                            }
                        }
                    }
                }
            }
            catch
            {
                return "Close Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Matches the stepper by exact name only, and clicks the first button inside it whose
        /// class contains "plus-button".
        /// </summary>
        private string NumericStepperByNameSetValue(string numericStepperName, string value)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    var plusButton = newBrowser.FindElementByXPath("//numeric-stepper[@name = \"" + numericStepperName + "\"]//button[contains(@class, \"plus-button\")]");
                    if (plusButton != null)
                    {
                        // The stepper only counts up. It reads the input again on each pass and
                        // clicks plus until the value reaches the target; for example, from 1 to a
                        // target of 3 it clicks twice. A value already at or above the target is
                        // left as it is. The loop stops when the input is not an integer or after
                        // 15 seconds (a target above the stepper's max, or a click that doesn't
                        // count), and a non-numeric target throws and returns "Close Unexpectedly".
                        DateTime startTime = DateTime.Now;
                        while (Int32.TryParse(newBrowser.FindElementByXPath("//numeric-stepper[@name = \"" + numericStepperName + "\"]//input").GetAttribute("value"), out int currentValue) && currentValue < Int32.Parse(value) && CF.ElapsedTime(startTime) < 15.0)
                        {
                            newBrowser.ClickElement(plusButton);
                        }
                    }
                }
            }
            catch
            {
                return "Close Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Clicks the first matching checkbox without reading its current state, so the click
        /// toggles it. Calling this twice returns the checkbox to its starting state.
        /// </summary>
        private string CheckboxByNameClick(string checkboxName, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    string xPath = args.Contains("UseRegEx") ? "//checkbox[contains(@name,\"" + checkboxName + "\")]" : "//checkbox[@name=\"" + checkboxName + "\"]";
                    var clickables = newBrowser._driver.FindElements(By.XPath(xPath));
                    if (clickables.Count > 0)
                    {
                        var clickable = clickables[0];
                        if (clickable != null)
                        {
                            newBrowser.ClickElement(clickable);
                            newBrowser.HighlightElement(clickable);
                            if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                        }
                    }

                }
            }
            catch
            {
                return "Close Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Clicks the span with the chosen text inside a yes-no control. In exact mode both the
        /// name and the span text must match exactly. With "UseRegEx", both are substring matches,
        /// so a selection of "Yes" also matches any span whose text contains "Yes".
        /// </summary>
        private string YesNoButtonByNameClickSpan(string buttonName, string selection, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    string xPath = args.Contains("UseRegEx") ? "//yes-no[contains(@name,\"" + buttonName + "\")]//span[contains(text(),\"" + selection + "\")]" : "//yes-no[@name=\"" + buttonName + "\"]//span[text()=\"" + selection + "\"]";
                    var clickables = newBrowser._driver.FindElements(By.XPath(xPath));
                    if (clickables.Count > 0)
                    {
                        var clickable = clickables[0];
                        if (clickable != null)
                        {
                            newBrowser.ClickElement(clickable);
                            newBrowser.HighlightElement(clickable);
                            if (args.Contains("WaitForLoading")) WaitForLoadingMask(true);
                        }
                    }
                    
                }
            }
            catch
            {
                return "Close Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// `//following::span` matches any span later in the document, not only inside the radio
        /// element, and the first match is taken. In exact mode, a later span with that text can
        /// therefore be clicked when this radio group has none. This helper has no loading-wait
        /// flag.
        /// </summary>
        private string RadioButtonClickByParentName(string parentName, string selection, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome newBrowser = browser as AutomateChrome;
                    string xPath = args.Contains("UseRegEx") ? "//radio[contains(@name,\"" + parentName + "\")]//following::span[contains(text(),\"" + selection + "\")]" : "//radio[@name=\"" + parentName + "\"]//following::span[text()=\"" + selection + "\"]";
                    var clickables = newBrowser._driver.FindElements(By.XPath(xPath));
                    if (clickables.Count > 0)
                    {
                        var clickable = clickables[0];
                        if (clickable != null)
                        {
                            newBrowser.ClickElement(clickable);
                            newBrowser.HighlightElement(clickable);
                        }
                    }
                }
            }
            catch
            {
                return "Close Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Shows "Page Loading..." and, when a "Loading ..." div is present, waits up to 4 seconds
        /// for it to become invisible and then waits for the page to complete. A timeout throws out
        /// of `Until`, so the completion wait is skipped, and the exception is swallowed.
        /// </summary>
        private void WaitForLoadingMask(Boolean waitForDotLoader = false)
        {
            if(browser is AutomateChrome)
            {
                AutomateChrome newBrowser = browser as AutomateChrome;
                try
                {
                    // The dot loader is waited on first, so a call with `true` can block for up to
                    // 10 seconds there before the mask check begins.
                    if (waitForDotLoader) WaitForDotLoader();
                    infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                    if (browser.DivByTextExists("Loading ...", "UseRegEx"))
                    {
                        WebDriverWait wait = new WebDriverWait(newBrowser._driver, TimeSpan.FromSeconds(4));
                        wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(XPathBuilder.Create("Loading ...", LogFileName, "div", "text()"))));
                        browser.WaitForComplete(10);
                    } 
                }
                catch { }
            }
        }

        /// <summary>
        /// Waits up to 10 seconds for the div whose class matches "remote-loader" to become
        /// invisible or be absent. If the wait times out, the page-complete wait is skipped and the
        /// error is swallowed.
        /// </summary>
        private void WaitForDotLoader()
        {
            if(browser is AutomateChrome)
            {
                AutomateChrome newBrowser = browser as AutomateChrome;
                try
                {
                    WebDriverWait wait = new WebDriverWait(newBrowser._driver, TimeSpan.FromSeconds(10));
                    wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(XPathBuilder.Create("remote-loader", LogFileName, "div", "class"))));
                    browser.WaitForComplete(10);
                }
                catch { }
            }
        }

        /// <summary>
        /// Types the policy or quote number into the main menu's find-policy box and submits it
        /// with Enter.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);

            // A result of "NoPage" from the textbox helper stops here, before the search message
            // and the 30-second page wait.
            if (browser.TextBoxByIdSetValue("ctl00_MainContent_wgtMainMenuFindPolicy_txtSearchString", PolicyID, "Highlight", "NoRegEx", "PressEnter") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Searching Policy", LogFileName);
            browser.WaitForComplete(30);
        }

        /// <summary>
        /// Order matters here: `CLI` is set before the access check, and the info box is created
        /// before any `infoBox.Update`. The site is created before the login checks.
        /// `leaveSiteOpen` is set to true at the start.
        /// </summary>
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            leaveSiteOpen = true;
            CreateInfoBox();
            CLI = carrierLoginInfo;
            // For franchise access outside an enterprise agency, the target address is dropped.
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;
            ClearLogFile();
            SetBrowserSettings();
            CreateSite();
            // With no logins assigned, the message is shown with the error flag and a pause, and
            // no login or navigation follows.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
                CF.WaitUsingTicks(5);
            }
            else
            {
                // Franchise access outside an enterprise agency stops here, after the site is
                // created, so no login, page handling or navigation takes place.
                if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) return;
                // Each page check runs once, in this order, against whatever page the previous
                // step left. A step runs only when its marker (the user-id box or the page text)
                // is present.
                if (browser.TextBoxByIdExists("txtUserID")) FillLogin();
                if (browser.ElementByTextExists("Multi-Factor authentication")) MultiFactorAuthenticationPage();
                if (browser.ElementByTextExists("Agency Location")) AgencySelectionPage();
                // A given address takes priority over `PolicyID`. A pause and a wait of up to 30
                // seconds for the page to complete come before the jump.
                if (uri != null)
                {
                    CF.WaitUsingTicks(5);
                    browser.WaitForComplete(30);
                    browser.GoTo(uri);
                }
                else if (!string.IsNullOrWhiteSpace(PolicyID))
                {
                    // A `PolicyID` that is blank or whitespace opens nothing after login.
                    OpenPolicy(PolicyID);
                }
            }
        }

        #endregion
    }
}
