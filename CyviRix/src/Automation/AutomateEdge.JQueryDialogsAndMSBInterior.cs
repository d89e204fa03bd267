/*
 * Drives a page in a Selenium-controlled browser. Text boxes and select lists are set by id
 * through the JavaScript executor js, and elements are set, found and clicked through jQuery
 * snippets passed to Eval or RunScript. Alerts are read, accepted or dismissed through
 * _driver.SwitchTo().Alert(). The string-returning methods log their intent to LogFileName and
 * report the outcome instead of throwing: "Success", "Failed", "NoPage" when the error text points
 * to a lost browser or driver connection, or "" when a jQuery lookup counted no element. The
 * jQuery methods need $ on the page, and ControlByIdExistsUsingJQuery calls InjectJQuery when $ is
 * undefined; the MSB_Fill methods fill material rows on a form whose layout is chosen by the
 * carrier string, swallowing any exception.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Chrome;
using System.Drawing.Imaging;
using System.Text;
using System.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Management;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Sets the element's value property through the js executor rather than by typing, then
        /// raises a change event. "Highlight" in args paints the background yellow, and "Password"
        /// masks the value in the log. Returns "Success", "NoPage" when the exception message
        /// matches one of the lost-browser phrases below, and "Failed" for any other exception.
        /// </summary>
        public string TextBoxByIdSetValueUsingJS(string identifier, string value, params string[] args)
        {
            List<string> argsList = args.ToList();
            bool Highlight = false;
            bool isPassword = false;

            // Matching is exact and case-sensitive: "highlight" sets nothing, and unknown strings
            // fall through the switch and are ignored.
            foreach (string arg in argsList)
            {
                switch (arg)
                {
                    case "Highlight":
                        Highlight = true;
                        break;
                    case "Password":
                        isPassword = true;
                        break;
                }
            }

            try
            {
                if (!isPassword)
                {
                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
                }
                else
                {
                    // Writes one asterisk per character, so the log keeps the length but not the
                    // text; for example "abc" is logged as "***". A null value throws here inside
                    // the try and ends as "Failed".
                    string rep = "";
                    for (int i = 0; i < value.Length; i++)
                    {
                        rep += "*";
                    }

                    Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + rep, LogFileName);
                }


                // The value is passed to the script as an argument, so quotes or backslashes in it
                // are kept as text.
                js.ExecuteScript("document.getElementById('" + identifier + "').value = arguments[0];", value);
                // Runs after the assignment so listeners read the new value; the event bubbles and
                // is cancelable. A missing id already makes the first script throw, so control
                // reaches the catch before this line.
                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e);");
                if (Highlight)
                {
                    js.ExecuteScript("document.getElementById('" + identifier + "').style.background = 'yellow';");
                }

                return "Success";
            }
            catch (Exception ex)
            {
                // Every failure is logged before it is classified, so the log shows the raw
                // message even when "NoPage" is returned.
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                // The first three phrases are compared in lower case; the WebDriver HTTP and
                // connection phrases are matched with their exact case.
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }

                return "Failed";
            }

        }

        /// <summary>
        /// Selects the first option whose visible text equals value exactly, with no trimming and
        /// case-sensitive, then dispatches a change event. If no option matches, selectedIndex
        /// stays as it was, but the change event still fires and "Success" is returned.
        /// </summary>
        public string SelectListByIdSetBySelectionUsingJS(string identifier, string value, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);

                // The break stops at the first hit, so when two options share the same text the
                // lower index wins.
                js.ExecuteScript("var textToFind = '" + value + "';" +
                    "var dd = document.getElementById('" + identifier + "');" +
                    " for (var i = 0; i < dd.options.length; i++) {" +
                    "    if (dd.options[i].text === textToFind) " +
                    "    {" +
                    "        dd.selectedIndex = i; " +
                    "         break;" +
                    "     }" +
                    "}");

                js.ExecuteScript("var el = document.getElementById('" + identifier + "'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e);");

                // Only "Highlight" is looked at here; any other arg has no effect on this method.
                if (args.Contains("Highlight"))
                {
                    js.ExecuteScript("document.getElementById('" + identifier + "').style.background = 'yellow';");
                }

                return "Success";
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }

                return "Failed";
            }

        }

        /// <summary>
        /// Sets an element's value with jQuery, after counting the elements that carry the id.
        /// Recognised args are Highlight, PartialMatch, Click, Enter, Blur, Password and
        /// DispatchChange. Returns "Success" when the count is anything but "0", "" when it is "0",
        /// "NoPage" for the connection-type messages below, and "Failed" for other exceptions that
        /// reach the outer catch.
        /// </summary>
        public string ControlByIdSetByValueUsingJQuery(string Identifier, string Value, params string[] args)
        {
            bool Highlight = false;
            bool PartialMatch = false;
            bool Click = false;
            bool Enter = false;
            bool Blur = false;

            bool isSelectList = false;
            bool isPassword = false;

            foreach (var arg in args)
            {
                switch (arg)
                {
                    case "Highlight":
                        Highlight = true;
                        break;
                    case "PartialMatch":
                        PartialMatch = true;
                        break;
                    case "Click":
                        Click = true;
                        break;
                    case "Enter":
                        Enter = true;
                        break;
                    case "Blur":
                        Blur = true;
                        break;
                    case "Password":
                        isPassword = true;
                        break;
                }
            }

            try
            {
                if (!isPassword)
                {
                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with a ID of " + Identifier + " to " + Value, LogFileName);
                }
                else
                {
                    string rep = "";
                    for (int i = 0; i < Value.Length; i++)
                    {
                        rep += "*";
                    }

                    Logging.writeLog("Attempting to set the VALUE of a ELEMENT with a ID of " + Identifier + " to " + rep, LogFileName);
                }

                // count holds Eval's result as text and is compared only as a string further down.
                string count = "";

                try
                {
                    // The attribute selector [id='...'] matches the id literally, so an id such as
                    // "a.b" finds the element with that id, whereas "#a.b" would be read as id a
                    // with class b.
                    count = Eval("$(\"[id='" + Identifier + "']\").length");
                }
                catch (Exception ex)
                {
                    // A cast error means the length did not come back as a string. The method then
                    // checks for a text box or select list with that id. If either is found it
                    // forces count "1" and sets isSelectList, which routes the later calls through
                    // RunScript. isSelectList is set whichever of the two checks succeeded.
                    if (ex.Message.Contains("Unable to cast COM object of type 'System") || ex.Message.Contains("Unable to cast object of type 'System"))
                    {
                        if (TextBoxByIdExists(Identifier) || SelectListByIdExists(Identifier))
                        {
                            count = "1";
                            isSelectList = true;
                        }
                        else
                        {
                            count = "0";
                        }
                    }
                    else
                    {
                        // Any other error retries once with the length converted to a string in
                        // the page; if that retry throws too, the outer catch handles it.
                        count = Eval("$(\"[id='" + Identifier + "']\").length.toString()");
                    }
                }

                // Any result other than the exact text "0" counts as found, including an empty
                // result.
                if (count != "0")
                {

                    // The order is: set the value, click if asked, always trigger change, then
                    // blur, Enter keydown and highlight if asked. This runs change handlers after
                    // any click handler has seen the new value.
                    if (!PartialMatch)
                    {

                        // Errors inside this block are swallowed, and the method still goes on to
                        // return "Success".
                        try
                        {
                            if (!isSelectList)
                            {
                                Eval("$(\"[id='" + Identifier + "']\").val(\"" + Value + "\");");

                                if (Click)
                                {
                                    Eval("$(\"[id='" + Identifier + "']\").click();");
                                }

                                Eval("$(\"[id='" + Identifier + "']\").change();");

                                if (Blur)
                                {
                                    Eval("$(\"[id='" + Identifier + "']\").blur();");
                                }

                                if (Enter)
                                {
                                    // Fires a jQuery keydown event with which set to 13, the
                                    // Enter key.
                                    Eval("var e = jQuery.Event(\"keydown\"); e.which = 13; $(\"[id='" + Identifier + "']\").trigger(e);");
                                }

                                if (Highlight)
                                {
                                    Eval("$(\"[id='" + Identifier + "']\").css(\"background-color\", \"yellow\");");
                                }
                            }
                            else
                            {
                                // Same sequence as above, sent through RunScript for the fallback
                                // path chosen in the cast-error branch.
                                RunScript("$(\"[id='" + Identifier + "']\").val(\"" + Value + "\");");

                                if (Click)
                                {
                                    RunScript("$(\"[id='" + Identifier + "']\").click();");
                                }

                                RunScript("$(\"[id='" + Identifier + "']\").change();");

                                if (Blur)
                                {
                                    RunScript("$(\"[id='" + Identifier + "']\").blur();");
                                }

                                if (Enter)
                                {
                                    RunScript("var e = jQuery.Event(\"keydown\"); e.which = 13; $(\"[id='" + Identifier + "']\").trigger(e);");
                                }

                                if (Highlight)
                                {
                                    RunScript("$(\"[id='" + Identifier + "']\").css(\"background-color\", \"yellow\");");
                                }
                            }
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        // Chooses the first option whose text, upper-cased and trimmed, contains
                        // Value upper-cased and trimmed, and sets the select to the option value
                        // at the same index. For example, with options "Wood Floor"/"WF" and
                        // "Tile"/"T", Value "tile" matches at index 1 and .val("T") is applied.
                        // This path uses a '#' selector rather than [id='...'].
                        try
                        {
                            // PartialMatch reads all option texts and values as two lists
                            // joined by a control character and pairs them up by position.
                            string JSMap = Eval("return $.map($('#" + Identifier + " option'), function(e) { return e.text;}).join('\\u001f');");

                            string JSMapValue = Eval("return $.map($('#" + Identifier + " option'), function(e) { return e.value;}).join('\\u001f');");

                            // The control character does not occur in option texts or values,
                            // so commas in them do not shift the pairs.
                            string[] Contents = JSMap.Split(new Char[] { '\u001f' });
                            string[] CodeValues = JSMapValue.Split(new Char[] { '\u001f' });


                            if (Contents.Count() > 0)
                            {
                                // An empty Value is contained in every text, so it selects the
                                // first option whose text is not empty.
                                for (int k = 0; k < Contents.Count(); k++)
                                {
                                    // Options with empty text are skipped, so a blank option is
                                    // never picked.
                                    if (!string.IsNullOrEmpty(Contents[k]))
                                    {
                                        if (Contents[k].ToUpper().Trim().Contains(Value.ToUpper().Trim()))
                                        {
                                            // The value is taken from the parallel list by the
                                            // same index k, which relies on both maps listing the
                                            // options in the same order.
                                            Eval("$(\"[id='" + Identifier + "']\").val(\"" + CodeValues[k] + "\");");
                                            Eval("$(\"[id='" + Identifier + "']\").change();");

                                            if (Highlight)
                                            {
                                                Eval("$(\"[id='" + Identifier + "']\").css(\"background-color\", \"yellow\");");
                                            }

                                            // Only the first match is applied. When nothing
                                            // matches, the select is left unchanged and the method
                                            // still reports "Success".
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                     }

                     // Adds a DOM change event built with document.createEvent after the jQuery
                     // trigger. This applies to both the exact and partial paths, and any error it
                     // raises is ignored.
                     if (args.Contains("DispatchChange"))
                    {
                        try
                        {
                            Eval("var el = document.getElementById('" + Identifier + "'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                        }
                        catch
                        {

                        }
                    }


                    return "Success";
                }
                else
                {
                    // Returning "" rather than "Failed" lets callers tell "no such element" apart
                    // from an error.
                    Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);

                    Logging.writeLog("**************************************  ERROR JQuery Control not found **************************************", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                // The stack trace is appended directly after the message, with no separator, in
                // the logged text.
                StringBuilder ErrorMessage = new StringBuilder();
                ErrorMessage.Append("ERROR " + ex.Message);
                ErrorMessage.Append(ex.StackTrace);

                Logging.writeLog(ErrorMessage.ToString(), LogFileName);

                // This method checks a different phrase set from the js-executor methods:
                // COM/RPC-style messages plus the WebDriver HTTP message.
                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") ||
                    ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    return "NoPage";
                }

                // Both phrases must appear in the message for this case to return "NoPage".
                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }



        /// <summary>
        /// Returns true when Eval's length text is neither blank nor "0". Any exception returns
        /// false. When the message is exactly the "$ is undefined" ReferenceError, InjectJQuery
        /// runs first so that a later call can find jQuery. Script tags added that way load
        /// asynchronously, so this call still returns false.
        /// </summary>
        public bool ControlByIdExistsUsingJQuery(string Identifier)
        {
            Logging.writeLog("Attempting to find ELEMENT with an ID of " + Identifier, LogFileName);

            try
            {
                string EvalValue = Eval("$(\"[id='" + Identifier + "']\").length");

                if (EvalValue != "0" && !string.IsNullOrWhiteSpace(EvalValue))
                {
                    return true;
                }
                else
                {
                    Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);

                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message == "ReferenceError: '$' is undefined")
                {
                    InjectJQuery();
                }

                // This text is logged for every exception, including the case where jQuery was
                // just injected.
                Logging.writeLog("Browser not found", LogFileName);
                return false;
            }

        }


        /// <summary>
        /// Clicks through jQuery when exactly one element carries the id, or whenever "ForceClick"
        /// is passed. Highlight is applied before the click. Errors in the click are swallowed and
        /// still return "Success"; a count of "0" or "2" without ForceClick returns "".
        /// </summary>
        public string ControlByIdClickUsingJQuery(string Identifier, params string[] args)
        {
            bool Highlight = false;
            bool ForceClick = false;


            foreach (var arg in args)
            {
                switch (arg)
                {
                    case "Highlight":
                        Highlight = true;
                        break;
                    case "ForceClick":
                        ForceClick = true;
                        break;
                }
            }



            try
            {
                Logging.writeLog("Attempting to CLICK ELEMENT with an ID of " + Identifier, LogFileName);

                string count = Eval("$(\"[id='" + Identifier + "']\").length");

                // The single | evaluates both operands, but with bool values the result is the
                // same as ||. For example, count "3" with ForceClick set still clicks every
                // matched element.
                if (count == "1" | ForceClick == true)
                {
                    try
                    {
                        if (Highlight)
                        {
                            Eval("$(\"[id='" + Identifier + "']\").css(\"background-color\", \"yellow\");");
                        }

                        Eval("$(\"[id='" + Identifier + "']\").click();");
                    }
                    catch
                    {

                    }
                    return "Success";
                }
                else
                {
                    Logging.writeLog("Element not found with an ID of " + Identifier, LogFileName);

                    Logging.writeLog("*****************************************  ERROR JQuery Control not found *****************************************", LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);

                if (ex.Message.ToLower().Contains("interface is unknown") || ex.Message.ToLower().Contains("rpc server is unavailable") ||
                    ex.Message.ToLower().Contains("object invoked has disconnected") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL"))
                {
                    return "NoPage";
                }

                if (ex.Message.Contains("Value cannot be null.") && ex.Message.Contains("Parameter name: domContainer"))
                {
                    return "NoPage";
                }

                return "Failed";
            }
        }

        #region Alerts

        /// <summary>
        /// Returns true when the driver can switch to an alert. SwitchTo().Alert() throws
        /// NoAlertPresentException when there is none. Only that exception type is caught, so any
        /// other driver error propagates to the caller.
        /// </summary>
        public bool DialogBoxExist(string Title = "Message from webpage", params string[] args)
        {
            Logging.writeLog("Checking to see if Dialog Box/Alert exists", LogFileName);

            try
            {
                _driver.SwitchTo().Alert();
                return true;
            }   // try 
            catch (NoAlertPresentException Ex)
            {
                Logging.writeLog("NoAlertPresentException in Method IsAlertPresent: " + Ex.Message, LogFileName);
                return false;
            }   // catch 
        }

        /// <summary>
        /// Accepts the open alert, which is the OK action. A missing alert or any other error is
        /// logged and not rethrown.
        /// </summary>
        public void CloseDialogNoTitle(params string[] args)
        {
            Logging.writeLog("Attempting to accept Dialog Box/Alert", LogFileName);

            try
            {
                _driver.SwitchTo().Alert().Accept();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error dismissing alert: " + ex.Message, LogFileName);
            }

        }

        /// <summary>
        /// Dismisses the open alert, which is the cancel action for a confirm dialog. Errors are
        /// logged only.
        /// </summary>
        public void DismissDialogBox()
        {
            Logging.writeLog("Attempting to dismiss Dialog Box/Alert", LogFileName);

            try
            {
                _driver.SwitchTo().Alert().Dismiss();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error dismissing alert: " + ex.Message, LogFileName);
            }

        }

        /// <summary>
        /// Waits up to waitTime seconds (4 by default) for an alert, then accepts it. A timeout is
        /// only logged, and the accept is still attempted; with no alert present, that attempt logs
        /// "Error closing alert" instead.
        /// </summary>
        public void WaitForDialogBoxAndClose(int waitTime = 4)
        {
            Logging.writeLog("Waiting for Dialog Box/Alert", LogFileName);

            try
            {
                WebDriverWait wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime));
                wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.AlertIsPresent());
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error waiting for alert: " + ex.Message, LogFileName);
            }

            Logging.writeLog("Attempting to accept Dialog Box/Alert", LogFileName);

            try
            {
                _driver.SwitchTo().Alert().Accept();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error closing alert: " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Reads the alert text without closing the alert, so a later accept or dismiss is still
        /// needed. Returns "" when no alert is open or any error occurs.
        /// </summary>
        public string GetDialogText(string title = "", params string[] args)
        {
            Logging.writeLog("Attempting to get text for Dialog Box/Alert", LogFileName);

            try
            {
                return _driver.SwitchTo().Alert().Text;
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting alert text: " + ex.Message, LogFileName);
            }

            return "";
        }

        #endregion Alerts

        /// <summary>
        /// Appends two script tags to the page head, jQuery first and then jQuery UI, both loaded
        /// from a remote library host. Tags added this way load asynchronously, so $ is not defined
        /// the moment this returns. Any error, such as a page without a head element, is swallowed.
        /// </summary>
        public void InjectJQuery()
        {
            try
            {
                // Replace removes CRLF pairs so the script is sent as one line; the statements
                // still parse because each ends in a semicolon or brace.
                string stringScript = @"
               function loadScript(scriptUrl) 
               {
                   var head =  document.getElementsByTagName('head')[0];
                   var script = document.createElement('script');
                   script.type = 'text/javascript';
                   script.src = scriptUrl;
                   head.appendChild(script);
               }
               loadScript('https://ajax.googleapis.com/ajax/libs/jquery/1.7.1/jquery.js');
               loadScript('https://ajax.googleapis.com/ajax/libs/jqueryui/1.8.16/jquery-ui.js');
               ".Replace("\r\n", "");

                try
                {
                    RunScript(stringScript);
                }
                catch
                {

                }

            }
            catch (Exception ex)
            {
                string des = ex.Message;
            }
        }


        /// <summary>
        /// Expects at least five entries: [0] material name, [1] section id, [2] engine map code,
        /// [3] amount for the first fireplace row, and [4] amount for a wood stove row. The carrier
        /// picks one of two page layouts. A carrier in neither list does nothing. Any exception,
        /// including an index error from a shorter array, is swallowed, and steps already run stay
        /// applied.
        /// </summary>
        public void MSB_FillFireplacesAndStoves(string[] fireplaceStoveData, string carrier)
        {
            try
            {
                switch (carrier)
                {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":


                        // A blank value or the text "None" skips this row. [3] is tested with
                        // IsNullOrWhiteSpace while [4] below uses IsNullOrEmpty, so a
                        // whitespace-only [4] still adds a wood stove row.
                        if (!string.IsNullOrWhiteSpace(fireplaceStoveData[3]) && fireplaceStoveData[3] != "None")
                        {
                            // Opens the material panel. It finds the link whose text exactly
                            // equals the section name, goes up to its tbody, and clicks the image
                            // in the next tbody. Only this branch opens the panel; the wood stove
                            // branch below does not.
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Fireplaces & Wood Stoves' }).closest(\"tbody\").next().find(\"img\").click();");

                            // Fills the panel's fields directly rather than through its search.
                            // The same name goes into the first input and the materialName field.
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + fireplaceStoveData[0] + "\");");

                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + fireplaceStoveData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + fireplaceStoveData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FireplaceStove\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + fireplaceStoveData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"count\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fireplaceStoveData[3] + "\");");
                            // Removing the disabled attribute before the click lets the Add button
                            // act even though no search has enabled it.
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");

                        }

                        if (!string.IsNullOrEmpty(fireplaceStoveData[4]) && fireplaceStoveData[4] != "None")
                        {
                            // The wood stove row uses a fixed name, section id and engine map
                            // code; only the amount comes from [4].
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"Wood Stove, Free Standing\");");

                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"1422002\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"Wood Stove, Free Standing\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FireplaceStove\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"055204\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"count\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fireplaceStoveData[4] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }

                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // First clicks the section table's images and Delete spans, which removes
                        // existing rows, and then rebuilds the section from the data.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Fireplaces & Wood Stoves' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Fireplaces & Wood Stoves' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");

                        if ((!string.IsNullOrWhiteSpace(fireplaceStoveData[3]) && fireplaceStoveData[3] != "None") || (!string.IsNullOrEmpty(fireplaceStoveData[4]) && fireplaceStoveData[4] != "None"))
                        {
                            // count is the index of the next emc/amount input pair. With both
                            // amounts present, the fireplace goes to :eq(0) and the wood stove to
                            // :eq(1); with only [4] present, the wood stove goes to :eq(0).
                            int count = 0;
                            if (!string.IsNullOrWhiteSpace(fireplaceStoveData[3]) && fireplaceStoveData[3] != "None")
                            {
                                // Each click on the add link comes before the fills, so the new
                                // row's inputs exist at index count when they are written.
                                Eval("$(\"a[title = 'Add a feature or material']\").click();");
                                Eval("$(\"input[name = 'emc']:eq(" + count + ")\").val(\"" + fireplaceStoveData[2] + "\");");
                                Eval("$(\"input[name = 'amount']:eq(" + count + ")\").val(\"" + fireplaceStoveData[3] + "\");");
                                count++;
                            }

                            if (!string.IsNullOrEmpty(fireplaceStoveData[4]) && fireplaceStoveData[4] != "None")
                            {
                                Eval("$(\"a[title = 'Add a feature or material']\").click();");
                                Eval("$(\"input[name = 'emc']:eq(" + count + ")\").val(\"055204\");");
                                Eval("$(\"input[name = 'amount']:eq(" + count + ")\").val(\"" + fireplaceStoveData[4] + "\");");
                            }

                            // Saves only when at least one row was added; otherwise the else
                            // branch clicks the save image found by its src.
                            ImageByTitleClick("Save");
                        }
                        else
                        {
                            try
                            {
                                ImageBySrcClick("msbexpress.net/preferred/Content/images/save.png", new string[] { LogFileName });
                            }
                            catch (Exception ex)
                            {
                                string error = ex.Message;
                            }
                        }
                        break;
                }



            }
            catch (Exception Ex)
            {
                string errMessage = Ex.Message;
            }


        }


        /// <summary>
        /// Each array holds [0] name, [1] section id, [2] engine map code and [3] amount. In the
        /// first layout the panel is opened once, and then each floor is filled and added in turn.
        /// In the second layout the section is cleared, one row is added per floor, and the form is
        /// saved. An empty list only opens the panel in the first layout, and only clears and saves
        /// in the second.
        /// </summary>
        public void MSB_FillFloors(List<string[]> floorDataList, string carrier)
        {
            try
            {
                switch (carrier)
                {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":

                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Floor Coverings' }).closest(\"tbody\").next().find(\"img\").click();");

                        foreach (string[] floorData in floorDataList)
                        {
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + floorData[0] + "\");");

                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + floorData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + floorData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FloorCoverings\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + floorData[2] + "\");");
                            // The unit label is "%" here, unlike "count" for fireplaces and
                            // "Count" for baths and the kitchen.
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + floorData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }


                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Stillwater":
                    case "Security First":

                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Floor Coverings' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Floor Coverings' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                        // Row i is filled through the :eq(i) inputs right after its add click. For
                        // example, three floors fill rows 0, 1 and 2 in list order, which assumes
                        // the Delete step left no earlier rows.
                        for (int i = 0; i < floorDataList.Count; i++)
                        {
                            Eval("$(\"a[title = 'Add a feature or material']\").click();");
                            Eval("$(\"input[name = 'emc']:eq(" + i + ")\").val(\"" + floorDataList[i][2] + "\");");
                            Eval("$(\"input[name = 'amount']:eq(" + i + ")\").val(\"" + floorDataList[i][3] + "\");");

                        }


                        ImageByTitleClick("Save");


                        break;
                }



            }
            catch (Exception Ex)
            {
                string errMessage = Ex.Message;
            }


        }

        /// <summary>
        /// Each array holds [0] name, [1] section id, [2] engine map code and [3] amount; a null
        /// array skips that bath. In the first layout, existing bath rows are deleted only when
        /// fullBathData is given, and CF.WaitUsingTicks calls sit between the later steps. In the
        /// second layout, [0] holds the type and quality separated by a comma.
        /// </summary>
        public void MSB_FillBaths(string[] fullBathData, string[] halfBathData, string carrier)
        {
            try
            {
                switch (carrier)
                {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":


                        if (fullBathData != null)
                        {
                            // Clicks Delete on every tr.bathItem row before adding, so the full
                            // and half rows added here are the ones left afterwards.
                            Eval("$(\"tr.bathItem\").find(\"img[alt = 'Delete']\").click();");
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + fullBathData[0] + "\");");

                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + fullBathData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + fullBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Baths\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + fullBathData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fullBathData[3] + "\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                            CF.WaitUsingTicks(0.5);
                        }

                        if (halfBathData != null)
                        {
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + halfBathData[0] + "\");");

                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + halfBathData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + halfBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Baths\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + halfBathData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + halfBathData[3] + "\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                            CF.WaitUsingTicks(0.5);
                        }

                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Stillwater":
                    case "Security First":

                        if (fullBathData != null)
                        {
                            // Splits on the comma and trims each part. For example, "Full,
                            // Standard" gives "Full" for the type select and "Standard" for the
                            // quality select. A value without a comma leaves index 1 missing,
                            // which throws and is swallowed.
                            string[] valuesToFind = fullBathData[0].Split(new Char[] { ',' });
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Bathroom' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Bathroom' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                            Eval("$(\"a[title = 'Add a feature or material']\").click();");

                            // The type is set and its change triggered before the quality select
                            // is written.
                            Eval("$(\"select.btype\").val(\"" + valuesToFind[0].Trim() + "\").change();");

                            CF.WaitUsingTicks(0.5);

                            Eval("$(\"select.bquality\").val(\"" + valuesToFind[1].Trim() + "\").change();");
                            // This unindexed selector writes every input.amount present at this
                            // point; only the new full-bath row exists then.
                            Eval("$(\"input.amount\").val(\"" + fullBathData[3] + "\");");
                        }

                        if (halfBathData != null)
                        {
                            string[] valuesToFind = halfBathData[0].Split(new Char[] { ',' });

                            Eval("$(\"a[title = 'Add a feature or material']\").click();");

                            // The half bath writes the second type, quality and amount controls
                            // (:eq(1)), which assumes the full-bath row was added first at index
                            // 0.
                            Eval("$(\"select.btype:eq(1)\").val(\"" + valuesToFind[0].Trim() + "\").change();");

                            CF.WaitUsingTicks(0.5);

                            Eval("$(\"select.bquality:eq(1)\").val(\"" + valuesToFind[1].Trim() + "\").change();");
                            Eval("$(\"input.amount[name='amount']:eq(1)\").val(\"" + halfBathData[3] + "\");");
                        }

                        // Save is clicked whether or not either bath was given.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Bathroom' }).closest(\"table\").find(\"input[title = 'Save']\").click();");

                        CF.WaitUsingTicks(1);

                        break;
                }



            }
            catch (Exception Ex)
            {
                string errMessage = Ex.Message;
            }


        }

        /// <summary>
        /// Expects [0] name, [1] section id, [2] engine map code and [3] amount. In the first
        /// layout, the row whose name cell contains "Kitchen" is deleted, and a new row is added
        /// through the panel. In the second layout the section is cleared, one row is added whose
        /// type select takes [2] and whose amount takes [3], and the form is saved; [0] and [1] are
        /// not read there.
        /// </summary>
        public void MSB_FillKitchen(string[] kitchenInfo, string carrier)
        {
            try
            {
                switch (carrier)
                {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":

                        // :contains matches substrings, so any name cell containing "Kitchen" has
                        // its row's Delete image clicked.
                        Eval("$(\"td.mat-kitbath-name:contains(Kitchen)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");

                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + kitchenInfo[0] + "\");");

                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + kitchenInfo[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + kitchenInfo[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Kitchen\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + kitchenInfo[2] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + kitchenInfo[3] + "\");");
                        // Triggers blur on the Amount field after setting it, a step the other
                        // sections in this layout leave out, before the Add button is enabled and
                        // clicked.
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").trigger(\"blur\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");

                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":

                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Kitchen' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Kitchen' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                        Eval("$(\"a[title = 'Add a feature or material']\").click();");

                        // The type select is given the engine map code from [2] as its option
                        // value, and its change is triggered.
                        Eval("$(\"select.ktype\").val(\"" + kitchenInfo[2] + "\").change();");
                        Eval("$(\"input.amount\").val(\"" + kitchenInfo[3] + "\");");

                        // Save is looked up inside the Kitchen section's own table, so a Save
                        // control elsewhere on the page is not the one clicked.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Kitchen' }).closest(\"table\").find(\"input[title = 'Save']\").click();");
                        CF.WaitUsingTicks(1);


                        break;
                }



            }
            catch (Exception Ex)
            {
                string errMessage = Ex.Message;
            }


        }


    }
}
