using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using System.Linq;
using System.Collections.Concurrent;
using AngleSharp.Text;
using System.Linq.Expressions;
using Keys = OpenQA.Selenium.Keys;
using Point = System.Drawing.Point;

namespace CyviRix.Automation
{
    /// <summary>
    /// The AutomateChrome class is used for automating the Chrome browser
    /// </summary>
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        #region PROPERTIES
        /// <summary>
        /// Instance of driver used to access all Selenium commands <see cref="IWebDriver"/>
        /// </summary>
        public IWebDriver _driver;
        /// <summary>
        /// Instance of IJavaScriptExcutor used to execute JavaScript code through Javascript Executor <see cref="IJavaScriptExecutor"/>
        /// </summary>
        public IJavaScriptExecutor js;
        /// <summary>
        /// Instance of Actions used to simulate user actions through Selenium Driver like pressing ENTER <see cref="Actions"/>
        /// </summary>
        public Actions actions;

        /// <summary>
        /// This is compared to a fixed carrier name to turn on the read-back check in
        /// TextBoxByIdSetValue.
        /// </summary>
        private string CarrierName;

        /// <summary>
        /// This field contains the automations logfile for reference when attaching to different instances
        /// </summary>
        public string LogFileName
        {
            // The log file name can only be set inside this class. Every method writes to it, so
            // it must be assigned before use.
            get;
            private set;
        }
        /// <summary>
        /// This field controls if the browser process is visible
        /// </summary>
        public bool Visible { get; set; }

        #endregion
        #region MAIN PAGE/TAB/IFrame HANDLING

        /// <summary>
        /// This method Attempts to locate a page by URL, if successful, it will leave the driver attached to new page and close the old page if specified
        /// </summary>
        /// <param name="URL">This is the URL of the page you are trying to attach to.</param>
        /// <param name="TimeOut">This is the Time passed on when attaching to the pages.</param>
        /// <param name="CloseOldSite">If true, this parameter will close the old page, if found.</param>
        /// <param name="args">Additional options.</param>
        public bool AttachToNewPage(string URL, int TimeOut = 10, bool UseRegEx = true, bool CloseOldSite = false, params string[] args)
        {
            bool result = false;
            // This captures the starting URL before any switching, because AttachToPageByURL may
            // move the driver to another tab.
            string currentURL = GETURL();
            // A short pause is taken before searching the tabs, giving a newly opened tab time to
            // register its handle.
            CF.WaitUsingTicks(1);
            AttachToPageByURL(URL, TimeOut, true);
            try
            {
                // Success means the active tab's URL contains the requested URL, even when the
                // search above fell back to another tab. Any exception here leaves the result
                // false.
                if (Exists && GETURL().Contains((URL)))
                {
                    result = true;
                    // Close acts on whichever tab the driver is on, so the driver returns to the
                    // starting URL first. That way the old page closes, not the new one.
                    AttachToPageByURL(currentURL, TimeOut, false); 
                    if (CloseOldSite)
                        Close();
                    // The driver reattaches to the new page after the close, so the method ends on
                    // the new page even when CloseOldSite is false.
                    AttachToPageByURL(URL, TimeOut, true); 
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Attaches the driver to the specified webpage via URL. By default the page's URL only has to contain the given URL; UseRegEx false asks for an exact URL
        /// </summary>
        /// <param name="URL">This is the URL of the page you are trying to attach to.</param>
        /// <param name="TimeOut">This is the Time to attempt to connect to this page.</param>
        /// <param name="args">If you add "partial" then it will accept a partialmatch.</param>
        public void AttachToPageByURL(string URL, int TimeOut = 10, bool UseRegEx = true, params string[] args)
        {
            // This logs the requested URL before any switching, so each attach attempt is recorded
            // even if the driver is null.
            Logging.writeLog("AttachToPageByURL, " + URL, LogFileName);
            if (_driver != null)
            {
                try
                {
                    _driver.SwitchTo().DefaultContent();
                }
                catch (Exception ex)
                {
                    // Only these connection-failure messages end the session. Any other error
                    // while leaving frames falls through, and the tab search runs anyway.
                    if (ex.Message.Contains("chrome not reachable") || ex.Message.Contains("Unable to connect to the remote server") || ex.Message.Contains("exception was encountered sending an HTTP request to the remote WebDriver server"))
                    {
                        _driver.Quit();
                        _driver = null;
                        return;
                    }

                }
                try
                {
                    if (args.Contains("partial") | UseRegEx)
                    {
                        if (this._driver.Url.Contains(URL))
                        {
                            // The driver is already on a matching page, so no tabs are switched.
                            Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                            return;
                        }
                    }
                    else if (_driver.Url == URL)
                    {
                        Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                }
                try
                {
                    // The first pass skips the current tab and switches back to it after each
                    // miss. If nothing matches, the driver ends on the tab it started on.
                    string windowHandle = _driver.CurrentWindowHandle;
                    List<string> windows = new List<string>(_driver.WindowHandles);
                    foreach (string window in windows)
                    {
                        if (window != windowHandle)
                        {
                            _driver.SwitchTo().Window(window);
                            if (args.Contains("partial") | UseRegEx)
                            {
                                if (this._driver.Url.Contains(URL))
                                {
                                    Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                                    return;
                                }
                                else
                                {
                                    Logging.writeLog("Page not found, switching to default window with URL of " + GETURL(), LogFileName);
                                    _driver.SwitchTo().Window(windowHandle);
                                }
                            }
                            else
                            {
                                if (_driver.Url == URL)
                                {
                                    Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                                    return;
                                }
                                else
                                {
                                    _driver.SwitchTo().Window(windowHandle);
                                    Logging.writeLog("Page not found, switching to default window with URL of " + GETURL(), LogFileName);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                    try
                    {
                        // The fallback pass includes every tab and does not switch back on a miss.
                        // If nothing matches, the driver is left on the last handle in the list.
                        List<string> windows = new List<string>(_driver.WindowHandles);
                        foreach (string window in windows)
                        {
                            _driver.SwitchTo().Window(window);
                            if (args.Contains("partial") | UseRegEx)
                            {
                                if (this._driver.Url.Contains(URL))
                                {
                                    Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                                    return;
                                }
                            }
                            else
                            {
                                if (_driver.Url == URL)
                                {
                                    Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        // Once the driver is nulled, every AttachTo method skips its body through
                        // the null check. Callers must create a new driver to continue.
                        _driver = null;
                        Logging.writeLog(e2.Message ?? "", LogFileName);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Attaches the driver to the specified webpage via Page Title. The comparison will be to an exact Title
        /// </summary>
        /// <param name="Title">This is the Title of the page you are trying to attach to.</param>
        /// <param name="Timeout">This is the Time to attempt to connect to this page.</param>
        /// <param name="UseRegEx">Not used for the comparison.</param>
        public void AttachToPageByTitle(string Title, int Timeout, bool UseRegEx = false)
        {
            if (_driver != null)
            {
                try
                {
                    if (_driver.Title == Title)
                    {
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                }
                try
                {
                    string window = _driver.CurrentWindowHandle;
                    List<string> windows = new List<string>(_driver.WindowHandles);
                    foreach (string handle in windows)
                    {
                        if (handle != window)
                        {
                            _driver.SwitchTo().Window(handle);
                            // Titles are compared exactly and case-sensitively. UseRegEx and
                            // Timeout play no part in this comparison.
                            if (_driver.Title == Title)
                            {
                                return;
                            }
                            else
                            {
                                _driver.SwitchTo().Window(window);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                    try
                    {
                        // As in the URL version, this retry leaves the driver on the last tab when
                        // no title matches.
                        List<string> windows = new List<string>(_driver.WindowHandles);
                        foreach (string handle in windows)
                        {
                            _driver.SwitchTo().Window(handle);
                            if (_driver.Title == Title)
                            {
                                return;
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        _driver = null;
                        Logging.writeLog(e2.Message ?? "", LogFileName);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Finds a frame on the current webpage using the ID passed and switches to it. If UseRegEx is in the args, it will use contains instead of an exact match with a FrameID
        /// </summary>
        /// <param name="identifier">The frame ID</param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool FrameAttachById(string identifier, params string[] args)
        {
            Logging.writeLog("Attempting to FrameAttachById with an ID of " + identifier, LogFileName);

            // With "UseRegEx", the frame id is matched by substring. An iframe is tried first,
            // then a classic frame, and only the first match is used.
            if (args.Contains("UseRegEx"))
            {
                try
                {
                    IWebElement frame = _driver.FindElement(By.XPath("//iframe[contains(@id,'" + identifier + "')]"));
                    _driver.SwitchTo().Frame(frame);
                    return true;
                }
                catch (Exception e)
                {
                    // The frame-tag retry runs only when the iframe lookup reported "no such
                    // element". Other errors skip it and log the original message.
                    if (e.Message.Contains("no such element"))
                    {
                        try
                        {
                            IWebElement frame = _driver.FindElement(By.XPath("//frame[contains(@id,'" + identifier + "')]"));
                            _driver.SwitchTo().Frame(frame);
                            return true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Logging.writeLog("Not able to attach to FRAME with ID of '" + identifier + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
            else
            {
                try
                {
                    // Selenium's string overload of Frame accepts either a name or an id, so an
                    // exact name also works here.
                    _driver.SwitchTo().Frame(identifier);
                    return true;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Not able to attach to FRAME with ID of '" + identifier + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
        }
        /// <summary>
        /// Finds a frame on the current webpage using the name passed and switches to it. If UseRegEx is in the args, it will use contains instead of an exact match with a Name
        /// </summary>
        /// <param name="frameName">The frame name</param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool FrameAttachByName(string frameName, params string[] args)
        {
            Logging.writeLog("Attempting to FrameAttachByName with a NAME of " + frameName, LogFileName);
            if (args.Contains("UseRegEx"))
            {
                try
                {
                    IWebElement frame = _driver.FindElement(By.XPath("//iframe[contains(@name,'" + frameName + "')]"));
                    _driver.SwitchTo().Frame(frame);
                    return true;
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("no such element"))
                    {
                        try
                        {
                            IWebElement frame = _driver.FindElement(By.XPath("//frame[contains(@name,'" + frameName + "')]"));
                            _driver.SwitchTo().Frame(frame);
                            return true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Logging.writeLog("Not able to attach to FRAME with NAME of '" + frameName + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
            else
            {
                try
                {
                    // The same string overload is used, so an element whose id equals frameName
                    // also matches.
                    _driver.SwitchTo().Frame(frameName);
                    return true;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Not able to attach to FRAME with NAME of '" + frameName + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
        }
        /// <summary>
        /// Finds a frame on the current webpage using the src/url passed and switches to it. If UseRegEx is in the args, it will use contains instead of an exact match with a src
        /// </summary>
        /// <param name="frameSrc">The frame src</param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool FrameAttachBySrc(string frameSrc, params string[] args)
        {
            Logging.writeLog("Attempting to FrameAttachBySrc with a SRC of " + frameSrc, LogFileName);
            if (args.Contains("UseRegEx"))
            {
                try
                {
                    IWebElement frame = _driver.FindElement(By.XPath("//iframe[contains(@src,'" + frameSrc + "')]"));
                    _driver.SwitchTo().Frame(frame);
                    return true;
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("no such element"))
                    {
                        try
                        {
                            IWebElement frame = _driver.FindElement(By.XPath("//frame[contains(@src,'" + frameSrc + "')]"));
                            _driver.SwitchTo().Frame(frame);
                            return true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Logging.writeLog("Not able to attach to FRAME with SRC of '" + frameSrc + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
            else
            {
                try
                {
                    // find the element. 
                    IWebElement element = _driver.FindElement(By.XPath("//iframe[@src='" + frameSrc + "']"));
                    _driver.SwitchTo().Frame(element);
                    return true;
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("no such element"))
                    {
                        try
                        {
                            IWebElement frame = _driver.FindElement(By.XPath("//frame[@src='" + frameSrc + "']"));
                            _driver.SwitchTo().Frame(frame);
                            return true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Logging.writeLog("Not able to attach to FRAME with SRC of '" + frameSrc + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
        }
        /// <summary>
        /// Finds a frame on the current webpage using the url(src) passed and switches to it. If UseRegEx is in the args, it will use contains instead of an exact match with a URL(src)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool FrameFindByURL(string url, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to FrameFindByURL with a URL of " + url, LogFileName);
                // This works the same way as FrameAttachBySrc, with one try/catch that covers both
                // the iframe and the frame lookups.
                IWebElement frame = args.Contains("UseRegEx") ? _driver.FindElement(By.XPath("//iframe[contains(@src,'" + url + "')]"))
                   : _driver.FindElement(By.XPath("//iframe[@src='" + url + "']"));
                _driver.SwitchTo().Frame(frame);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("no such element"))
                {
                    try
                    {
                        IWebElement frame = args.Contains("UseRegEx") ? _driver.FindElement(By.XPath("//frame[contains(@src,'" + url + "')]"))
                            : _driver.FindElement(By.XPath("//frame[@src='" + url + "']"));
                        _driver.SwitchTo().Frame(frame);
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
                Logging.writeLog("Not able to attach to FRAME with URL of '" + url + "' - " + e.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Checks if a FRAME with the ID passed, exist in the current Webseite. If UseRegEx is in the args, it will use contains instead of an exact match with a frameID
        /// </summary>
        /// <param name="frameId"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool CheckFrameExistsById(string frameId, params string[] args)
        {
            if (_driver != null)
            {
                try
                {
                    // These lookups only count matches and never switch frames, so the driver's
                    // current frame is unchanged. Unlike the attach methods, this one returns
                    // false when the driver is null.
                    ReadOnlyCollection<IWebElement> listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//iframe[contains(@id,\"" + frameId + "\")]")) : _driver.FindElements(By.XPath("//iframe[@id=\"" + frameId + "\"]"));
                    if (listofFrames.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//frame[contains(@id,\"" + frameId + "\")]")) : _driver.FindElements(By.XPath("//frame[@id=\"" + frameId + "\"]"));
                        if (listofFrames.Count > 0)
                        {
                            return true;
                        }
                        else return false;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Not able to find a FRAME with ID of '" + frameId + "' - " + e.Message, LogFileName);
                    return false;
                }
            }
            else return false;
        }
        /// <summary>
        /// Checks if a FRAME with the NAME passed, exist in the current Webseite. If UseRegEx is in the args, it will use contains instead of an exact match with a name
        /// </summary>
        /// <param name="frameName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool CheckFrameExistsByName(string frameName, params string[] args)
        {
            try
            {
                // There is no null-driver check here, so a null driver ends up in the catch and
                // returns false.
                ReadOnlyCollection<IWebElement> listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//iframe[contains(@name,\"" + frameName + "\")]")) : _driver.FindElements(By.XPath("//iframe[@name=\"" + frameName + "\"]"));
                if (listofFrames.Count > 0)
                {
                    return true;
                }
                else
                {
                    listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//frame[contains(@name,\"" + frameName + "\")]")) : _driver.FindElements(By.XPath("//frame[@name=\"" + frameName + "\"]"));
                    if (listofFrames.Count > 0)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Not able to find a FRAME with NAME of '" + frameName + "' - " + e.Message, LogFileName);
                return false;
            }
        }
        /// <summary>
        /// Checks if a FRAME with the SRC passed, exist in the current Websiete. If UseRegEx is in the args, it will use contains instead of an exact match with a src
        /// </summary>
        /// <param name="frameSrc"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool CheckFrameExistsBySrc(string frameSrc, params string[] args)
        {
            try
            {
                ReadOnlyCollection<IWebElement> listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//iframe[contains(@src,\"" + frameSrc + "\")]")) : _driver.FindElements(By.XPath("//iframe[@src=\"" + frameSrc + "\"]"));
                if (listofFrames.Count > 0)
                {
                    return true;
                }
                else
                {
                    listofFrames = args.Contains("UseRegEx") ? _driver.FindElements(By.XPath("//frame[contains(@src,\"" + frameSrc + "\")]")) : _driver.FindElements(By.XPath("//frame[@src=\"" + frameSrc + "\"]"));
                    if (listofFrames.Count > 0)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Not able to find a FRAME with SRC of '" + frameSrc + "' - " + e.Message, LogFileName);
                return false;
            }
        }

        public ReadOnlyCollection<IWebElement> GetFrames(params string[] args)
        {
            Logging.writeLog("Getting all frames. . .", LogFileName);
            try
            {
                // This returns an empty collection when the page has no frames, and null only when
                // the lookup throws. Callers must handle both.
                return _driver.FindElements(By.XPath("//frame | //iframe"));
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting Frames: ' - " + e.Message, LogFileName);
                return null;
            }
        }

        public ReadOnlyCollection<IWebElement> GetFrames(IWebElement e, params string[] args)
        {
            Logging.writeLog("Getting frames from element", LogFileName);
            try
            {
                // The leading "." limits the search to descendants of e, not the whole document.
                return e.FindElements(By.XPath(".//frame | .//iframe"));
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Frames: ' - " + ex.Message, LogFileName);
                return null;
            }
        }

        /// <summary>
        /// This method will first locate the specified textbox by Id (Case Sensitive) and then set its value.
        /// </summary>
        /// <param name="identifier">The textbox Identifier</param>
        /// <param name="value">The text the textbox will be set to</param>
        /// <returns></returns>
        public string TextBoxByIdSetValue(string identifier, string value, params string[] args)
        {
            try
            {
                if (!args.Contains("Password"))
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    // The log shows one asterisk per character, so the password's length is still
                    // visible in the log.
                    string hiddenValue = "";
                    for (int i = 0; i < value.Length; i++)
                        hiddenValue += "*";
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + hiddenValue, LogFileName);
                }
                // Text boxes use the opposite default from the frame methods. Substring matching
                // is used unless "NoRegEx" is given, and "NoRegEx" requests an exact id.
                string xpath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"]" : "//input[contains(@id,\"" + identifier + "\")]";
                ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(xpath));
                // A textarea is searched only when no input matched, so an input always wins over
                // a textarea with a similar id.
                if (elements.Count == 0)
                {
                    xpath = args.Contains("NoRegEx") ? "//textarea[@id=\"" + identifier + "\"]" : "//textarea[contains(@id,\"" + identifier + "\")]";
                    elements = _driver.FindElements(By.XPath(xpath));
                }
                if (elements.Count > 0)
                {
                    // Only the first match in document order is filled. A substring id may hit an
                    // earlier, unrelated field.
                    IWebElement element = elements[0];
                    if (!args.Contains("DontWaitForClickable"))
                        WaitForElementToBeClickable(element);
                    // "NoHighlight" overrides "Highlight" when both are passed.
                    if (args.Contains("Highlight") && !args.Contains("NoHighlight"))
                        HighlightElement(element);
                    if (args.Contains("ClearUsingKeyboard"))
                    {
                        element.SendKeys(Keys.Control + "a");
                        element.SendKeys(Keys.Delete);
                    }
                    else
                    {
                        // By default the old value is cleared through script, which fires no key
                        // events. "ClearUsingKeyboard" sends Ctrl+A and Delete for pages that need
                        // real keystrokes.
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                    }

                    if (!args.Contains("UseJavaScript"))
                    {
                        // SendKeys types each character and raises key events. "UseJavaScript"
                        // sets the value directly, and no input events fire.
                        element.SendKeys(value);
                    }
                    else
                    {
                        js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                    }
                    if (args.Contains("WaitBeforeBlur"))
                        CF.WaitUsingTicks(1);
                    if (!args.Contains("NoBlur"))
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                    if (args.Contains("DispatchChange"))
                    {
                        // A change event is dispatched only on request, because a value set by
                        // script does not raise one by itself.
                        js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                    }
                    if (args.Contains("KeydownJS"))
                    {
                        string script = "const event = new Event(\"keydown\");arguments[0].dispatchEvent(event);";
                        js.ExecuteScript(script, element);
                    }
                    // A Tab is sent by default to move focus out of the field, which can trigger
                    // further handlers. "NoTab" suppresses it.
                    if (!args.Contains("NoTab"))
                        element.SendKeys(Keys.Tab);
                    if (args.Contains("PressEnter"))
                    {
                        if (args.Contains("WaitBeforeEnter"))
                            CF.WaitUsingTicks(1);
                        element.SendKeys(Keys.Enter);
                    }
                    // Down then Enter picks the first entry of an autocomplete list shown under
                    // the field.
                    if (args.Contains("DownAndEnter"))
                    {
                        element.SendKeys(Keys.Down);
                        element.SendKeys(Keys.Enter);
                    }
                    if (args.Contains("TabAgain"))
                        element.SendKeys(Keys.Tab);
                    // For this carrier the value is read back and written once more if it did not
                    // stick. There is only one retry, and its result is not checked again.
                    if (CarrierName == "Citizens Policy Center" && !args.Contains("RemovePolicyCenterCheck"))
                    {
                        string val = element.GetAttribute("value");
                        // The check is a case-insensitive substring test. For example, typing
                        // "abc" passes when the field shows "ABC123", and fails when the field is
                        // empty.
                        if (String.IsNullOrWhiteSpace(val) || !val.ToUpper().Contains(value.ToUpper()))
                        {
                            Logging.writeLog("Textfield with a ID of " + identifier + " has value '" + val + "', attempting to set value again", LogFileName);
                            WaitForElementToBeClickable(element);
                            js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
                            // The retry repeats the clear, fill, blur, change and Tab steps. It
                            // does not repeat keydown, Enter, Down or TabAgain.
                            if (!args.Contains("UseJavaScript"))
                            {
                                element.SendKeys(value);
                            }
                            else
                            {
                                js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
                            }
                            if (!args.Contains("NoBlur"))
                                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
                            if (args.Contains("DispatchChange"))
                            {
                                js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", element);
                            }
                            if (!args.Contains("NoTab"))
                                element.SendKeys(Keys.Tab);
                        }
                    }

                }
                else
                {
                    Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
                    // An empty string means both success and "field not found". Only the log tells
                    // them apart.
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // "NoPage" marks a lost browser or session, so callers can stop or reattach. Every
                // other error returns "Failed".
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") || e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
            return "";
        }
        #endregion

    }
}
