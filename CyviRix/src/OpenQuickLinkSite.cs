/*
 * Opens a QuickLink site in a Chrome automation session and, when a login name is configured,
 * fills the username, password and an optional third field, then clicks a login control. Each step
 * picks its element lookup from string settings on the QuickLink. Start creates the browser in the
 * static field and clears the old log. It then navigates and works through an optional click right
 * after the page loads, the username, an optional click after the username with an optional
 * consent button, the password, the third field, and the login control. Most failures are logged
 * under siteName and the run moves on, but a "NoPage" result from a browser helper ends it.
 * TextBoxSetValue fills found fields, and the frame helpers search nested frame elements
 * depth-first.
 */
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using System.Web;

namespace CyviRix
{
    /// <summary>
    /// Static holder for the QuickLink login run: all state sits in two static fields, so there is
    /// one browser session per class, not per call.
    /// </summary>
    static class OpenQuickLinkSite
    {
        /// <summary>
        /// Serves as the browser profile name passed to AutomateChrome, the base name of the log
        /// file (QuickLinks.log) and the category for every writeLog call in this class.
        /// </summary>
        private static string siteName = "QuickLinks";
        /// <summary>
        /// Replaced by each Start call; the private helpers below take the driver as a parameter
        /// instead of reading this field.
        /// </summary>
        private static IAutomateBrowser browser;

        /// <summary>
        /// qLink must be non-null. Only URL is needed to open the page; the login steps also read
        /// the element name and type settings, and a missing setting skips that step.
        /// </summary>
        internal static void Start(QuickLink qLink)
        {

            browser = new AutomateChrome(siteName);
            // The log lives in the shared logging folder under the site name, so every QuickLinks
            // run writes to the same file.
            var logFile = System.IO.Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            // The previous run's log is deleted so the file shows only this run; if the delete
            // fails (for example the file is locked), the error is swallowed and the run goes on.
            try
            {
                if (System.IO.File.Exists(logFile))
                {
                    System.IO.File.Delete(logFile);
                }
            }
            catch
            {

            }

            // CreateNewInstance reports success as a bool; on false it is tried once more before
            // the window is used.
            var bl = browser.CreateNewInstance(false);
            if (!bl)
            {
                if (browser is AutomateChrome)
                    bl = browser.CreateNewInstance(false);
            }
            // The window is maximized and raised before navigation so the user sees the page being
            // filled.
            browser.Maximize(); browser.BringToFront();
            // Without a login name nothing is filled: the page is opened without waiting for load,
            // the lack of credentials is logged, and Start ends. A password alone is never used.
            if (string.IsNullOrEmpty(qLink.LoginNameEntry))
            {
                browser.GoToNoWait(qLink.URL);
                Logging.writeLog("No login credentials available for " + qLink.SiteName + " in Quick Links.", siteName);
                return;
            }
            // Only the login path waits for the page: GoTo, then up to 10 for the document to
            // complete, then 3 more ticks so script-built forms can appear before lookups start.
            browser.GoTo(qLink.URL);

            browser.WaitForComplete(10); CF.WaitUsingTicks(3);

            // All field filling needs the Selenium driver inside AutomateChrome; for any other
            // browser type the page is just opened.
            if (browser is CyviRix.Automation.AutomateChrome)
            {
                var chrome = browser as AutomateChrome;
                // A 1-second implicit wait caps how long each empty find call on this driver
                // blocks. For example, an ID login-button lookup that finds nothing tries up to
                // four XPath queries, which costs about four seconds.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // These stay null unless a lookup below finds a match; the null checks later
                // decide which fields are filled and which control is clicked.
                IWebElement UserElement = null, PasswordElement = null, ThirdElement = null;
                // The four Login* elements form one else-if click chain, so only the first one
                // found is clicked. The three Logon* elements are each clicked on their own.
                IWebElement LoginButton = null, LoginImage = null, LoginLink = null, LoginSpan = null, LogonSpanButton = null, LogonImageButton = null, LogonLinkButton = null;
                var clickName = qLink.ClickElementName;
                var clickType = qLink.ClickElementType;
                // ClickElementAfter picks when the extra click happens: "URL" means before the
                // username, "Username" means after it. Any other value skips the extra click.
                var clickAfter = qLink.ClickElementAfter;
                // In this branch clickType is read with no null check and outside any try, so a
                // null ClickElementType throws out of Start.
                if (clickAfter == "URL")
                {
                    // Matching is case-sensitive and ordered: Button, then Div, then Link, then
                    // Span, and within each ID before TEXT before VALUE. For example, "ButtonTEXT"
                    // calls ButtonByTextClick. Div, Link and Span have no VALUE case, so
                    // "DivVALUE" clicks nothing.
                    if (clickType.Contains("Button"))
                    {
                        if (clickType.Contains("ID"))
                        {
                            var rv = browser.ButtonByIdClick(clickName, "Highlight", "NoRegEx");
                            // "NoPage" from a helper means the browser session is gone, so the
                            // whole login is abandoned at this point.
                            if (rv == "NoPage") return;
                        }
                        else if (clickType.Contains("TEXT"))
                        {
                            var rv = browser.ButtonByTextClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                        else if (clickType.Contains("VALUE"))
                        {
                            var rv = browser.ButtonByValueClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                    }
                    else if (clickType.Contains("Div"))
                    {
                        if (clickType.Contains("ID"))
                        {
                            var rv = browser.DivByIdClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                        else if (clickType.Contains("TEXT"))
                        {
                            var rv = browser.DivByTextClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                    }
                    else if (clickType.Contains("Link"))
                    {
                        if (clickType.Contains("ID"))
                        {
                            var rv = browser.LinkByIdClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                        else if (clickType.Contains("TEXT"))
                        {
                            var rv = browser.LinkByTextClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                    }
                    else if (clickType.Contains("Span"))
                    {
                        if (clickType.Contains("ID"))
                        {
                            var rv = browser.SpanByIdClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                        else if (clickType.Contains("TEXT"))
                        {
                            var rv = browser.SpanByTextClick(clickName, "Highlight", "NoRegEx");
                            if (rv == "NoPage") return;
                        }
                    }
                }

                // The type is upper-cased before matching, so "id", "Id" and "ID" all look up by
                // id. Only the first matching input is used. Other types, such as "Placeholder",
                // leave UserElement null and fall to the branches below.
                if (!string.IsNullOrEmpty(qLink.LoginUserElementName) && !string.IsNullOrEmpty(qLink.LoginUserElementType))
                {
                    switch (qLink.LoginUserElementType.ToUpper())
                    {
                        case "ID":
                            { var vv = chrome.FindElementsById("input", qLink.LoginUserElementName); if (vv.Count > 0) UserElement = vv[0]; }
                            break;
                        case "NAME":
                            { var vv = chrome.FindElementsByName("input", qLink.LoginUserElementName); if (vv.Count > 0) UserElement = vv[0]; }
                            break;
                        case "TYPE":
                            { 
                                // TYPE matches the input's type attribute against the configured
                                // name. For example, a name of "email" finds the first input with
                                // type="email".
                                var vv = chrome.FindElements("input", "type", qLink.LoginUserElementName); if (vv.Count > 0) UserElement = vv[0]; 
                            }
                            break;
                    }
                }
                // TextBoxSetValue is called with no flags. It clears the field by script, types
                // the value, focuses and blurs the field, then sends Tab twice. Its return value
                // is ignored, so a lost browser here does not stop the run, and its own errors are
                // caught inside it.
                if (UserElement != null)
                {
                    try
                    {
                        CF.WaitUsingTicks(1);
                        TextBoxSetValue(UserElement, chrome, qLink.LoginNameEntry);
                        // Unlike the password, the username itself is written to the log, along
                        // with the field's id attribute.
                        Logging.writeLog("Entered username of " + qLink.LoginNameEntry + " in field " + UserElement.GetAttribute("id"), siteName);
                        CF.WaitUsingTicks(1);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error setting username:  " + ex.Message, siteName);
                    }
                }
                else if (qLink.LoginUserElementType == "Placeholder")
                {
                    try
                    {
                        // Sets the input whose placeholder attribute equals the configured name; a
                        // "NoPage" result ends the run.
                        var rv = browser.TextBoxByAttributeSetValue("placeholder", qLink.LoginUserElementName, qLink.LoginNameEntry, "Highlight");
                        if (rv == "NoPage") return;
                        CF.WaitUsingTicks(1);
                    }

                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Setting username by Attribute Placeholder:  " + ex.Message, siteName);
                    }
                }
                else if (qLink.LoginUserElementType == "Type")
                {
                    try
                    {
                        var rv = browser.TextBoxByAttributeSetValue("Type", qLink.LoginUserElementName, qLink.LoginNameEntry, "Highlight");
                        if (rv == "NoPage") return;

                        CF.WaitUsingTicks(1);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Setting username by Attribute Type:  " + ex.Message, siteName);
                    }
                }

                // Here clickType is split on '-'. The first part picks the control clicked after
                // the username, and an optional second part picks a consent button. For example,
                // "ButtonTEXT-AgreeTEXT" clicks the button whose text matches clickName, then the
                // button found by text "Agree".
                if (clickAfter == "Username")
                {
                    try
                    {
                        string[] split = clickType.Split('-');
                        // An empty first part skips this whole step, including any consent part.
                        // That happens when clickType is empty, whitespace-only or starts with
                        // '-'.
                        if (!string.IsNullOrWhiteSpace(split[0]))
                        {
                            if (split[0].Contains("Button"))
                            {
                                if (split[0].Contains("ID"))
                                {
                                    var rv = browser.ButtonByIdClick(clickName, "Highlight", "NoRegEx");
                                    if (rv == "NoPage") return;
                                }
                                else if (split[0].Contains("TEXT"))
                                {
                                    var rv = browser.ButtonByTextClick(clickName, "Highlight", "NoRegEx");
                                    if (rv == "NoPage") return;
                                }
                                else if (clickType.Contains("VALUE"))
                                {
                                    var rv = browser.ButtonByValueClick(clickName, "Highlight", "NoRegEx");
                                    if (rv == "NoPage") return;
                                }
                            }
                            else if (split[0].Contains("Span"))
                            {
                                if (split[0].Contains("ID"))
                                {
                                    var rv = browser.SpanByIdClick(clickName, "Highlight", "NoRegEx");
                                    if (rv == "NoPage") return;
                                }
                                else if (split[0].Contains("TEXT"))
                                {
                                    var rv = browser.SpanByTextClick(clickName, "Highlight", "NoRegEx");
                                    if (rv == "NoPage") return;
                                }
                            }
                            // Two ticks let the page react to the first click before any consent
                            // button is looked up.
                            CF.WaitUsingTicks(2);
                            if (split.Count() > 1)
                            {
                                // "Agree" is checked before "Accept", so a second part naming both
                                // uses Agree only.
                                if (split[1].Contains("Agree"))
                                {
                                    if (split[1].Contains("ID"))
                                    {
                                        // Consent buttons are found by the fixed word with
                                        // "UseRegEx", while the configured clickName above is
                                        // always passed with "NoRegEx".
                                        var rv = browser.ButtonByIdClick("Agree", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                    else if (split[1].Contains("TEXT"))
                                    {
                                        var rv = browser.ButtonByTextClick("Agree", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                    else if (split[1].Contains("VALUE"))
                                    {
                                        var rv = browser.ButtonByValueClick("Agree", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                }
                                else if (split[1].Contains("Accept"))
                                {
                                    if (split[1].Contains("ID"))
                                    {
                                        var rv = browser.ButtonByIdClick("Accept", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                    else if (split[1].Contains("TEXT"))
                                    {
                                        var rv = browser.ButtonByTextClick("Accept", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                    else if (split[1].Contains("VALUE"))
                                    {
                                        var rv = browser.ButtonByValueClick("Accept", "Highlight", "UseRegEx");
                                        if (rv == "NoPage") return;
                                    }
                                }
                                // A pause follows any consent click so the dialog can close before
                                // the password field is looked up.
                                CF.WaitUsingTicks(2);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error in this step, including a null clickType, is logged with the
                        // element name and the run goes on to the password.
                        Logging.writeLog("Error clicking button " + clickName + ":  " + ex.Message, siteName);
                    }
                }
                // The password lookup works like the username lookup, with the same ID, NAME and
                // TYPE cases and the first matching input.
                if (!String.IsNullOrEmpty(qLink.LoginPasswordElementName) && !String.IsNullOrEmpty(qLink.LoginPasswordElementType) )
                {
                    switch (qLink.LoginPasswordElementType.ToUpper())
                    {
                        case "ID":
                            { var vv = chrome.FindElementsById("input", qLink.LoginPasswordElementName); if (vv.Count > 0) PasswordElement = vv[0]; }
                            break;
                        case "NAME":
                            { var vv = chrome.FindElementsByName("input", qLink.LoginPasswordElementName); if (vv.Count > 0) PasswordElement = vv[0]; }
                            break;
                        case "TYPE":
                            {
                                var vv = chrome.FindElements("input", "type",qLink.LoginPasswordElementName); if (vv.Count > 0) PasswordElement = vv[0];
                            }
                            break;
                    }
                }
                if (PasswordElement != null)
                {
                    try
                    {
                        // Filled with the same default TextBoxSetValue behaviour as the username:
                        // script clear, typed value, blur and two Tabs.
                        TextBoxSetValue(PasswordElement, chrome, qLink.LoginPasswordEntry);
                        // Only the field's id is logged here, never the password value.
                        Logging.writeLog("Entered password in field " + PasswordElement.GetAttribute("id"), siteName);

                        CF.WaitUsingTicks(1);
                    }

                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Setting Password:  " + ex.Message, siteName);
                    }
                }
                else if (qLink.LoginPasswordElementType == "Placeholder")
                {
                    try
                    {
                        var rv = browser.TextBoxByAttributeSetValue("placeholder", qLink.LoginPasswordElementName, qLink.LoginPasswordEntry, "Highlight");
                        if (rv == "NoPage") return;

                        CF.WaitUsingTicks(1);
                    }

                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Setting Password by Attribute Placeholder:  " + ex.Message, siteName);
                    }
                }
                else if (qLink.LoginPasswordElementType == "Type")
                {
                    try
                    {
                        var rv = browser.TextBoxByAttributeSetValue("Type", qLink.LoginPasswordElementName, qLink.LoginPasswordEntry, "Highlight");
                        if (rv == "NoPage") return;

                        CF.WaitUsingTicks(1);
                    }

                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Setting Password by Attribute Type:  " + ex.Message, siteName);
                    }
                }
                // The third field supports only ID and NAME, and has no placeholder or attribute
                // fallback, so any other type leaves it unfilled.
                if (!String.IsNullOrEmpty(qLink.LoginThirdFieldElementName) && !String.IsNullOrEmpty(qLink.LoginThirdFieldElementType))
                {
                    switch (qLink.LoginThirdFieldElementType.ToUpper())
                    {
                        case "ID":
                            { var vv = chrome.FindElementsById("input", qLink.LoginThirdFieldElementName); if (vv.Count > 0) ThirdElement = vv[0]; }
                            break;
                        case "NAME":
                            { var vv = chrome.FindElementsByName("input", qLink.LoginThirdFieldElementName); if (vv.Count > 0) ThirdElement = vv[0]; }
                            break;
                    }
                }
                if (ThirdElement != null)
                {
                    try
                    {
                        // As with the password, only the third field's id is logged, never the
                        // entered value.
                        TextBoxSetValue(ThirdElement, chrome, qLink.LoginThirdFieldEntry);
                        Logging.writeLog("Entered third field in field " + ThirdElement.GetAttribute("id"), siteName);

                        CF.WaitUsingTicks(1);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error setting Third field:  " + ex.Message, siteName);
                    }
                }
                // Each case builds an XPath by putting the configured name between double quotes.
                // A name that contains a double quote makes the expression invalid; the error is
                // caught and logged below and no login control is clicked.
                if (!String.IsNullOrEmpty(qLink.LoginButtonElementName) && !String.IsNullOrEmpty(qLink.LoginButtonElementType))
                {
                    try
                    {
                        switch (qLink.LoginButtonElementType.ToUpper())
                        {
                            // The ID lookup widens step by step: button or input, then img, then
                            // a, then span. The span query runs whenever no link was found, even
                            // after an image matched, but the click chain below still prefers the
                            // image.
                            case "ID":
                                var vv = chrome.FindElementsByXPath("//button[@id=\"" + qLink.LoginButtonElementName + "\"] | //input[@id=\"" + qLink.LoginButtonElementName + "\"]");
                                if (vv.Count > 0) LoginButton = vv[0];
                                if (LoginButton == null)
                                {
                                    var vn = chrome.FindElementsByXPath("//img[@id=\"" + qLink.LoginButtonElementName + "\"]");
                                    if (vn.Count > 0) LoginImage = vn[0];
                                    if (LoginImage == null)
                                    {
                                        var vj = chrome.FindElementsByXPath("//a[@id=\"" + qLink.LoginButtonElementName + "\"]");
                                        if (vj.Count > 0) LoginLink = vj[0];

                                    }
                                    if (LoginLink == null)
                                    {
                                        var vp = chrome.FindElementsByXPath("//span[@id=\"" + qLink.LoginButtonElementName + "\"]");
                                        if (vp.Count > 0) LoginSpan = vp[0];
                                    }

                                }
                                break;
                            // NAME uses the same widening order as ID but stops at links; it has
                            // no span step.
                            case "NAME":
                                var v2 = chrome.FindElementsByXPath("//button[@name=\"" + qLink.LoginButtonElementName + "\"] | //input[@name=\"" + qLink.LoginButtonElementName + "\"]");
                                if (v2.Count > 0) LoginButton = v2[0];
                                if (LoginButton == null)
                                {
                                    var vb = chrome.FindElementsByXPath("//img[@name=\"" + qLink.LoginButtonElementName + "\"]");
                                    if (vb.Count > 0) LoginImage = vb[0];
                                    if (LoginImage == null)
                                    {
                                        var vs = chrome.FindElementsByXPath("//a[@name=\"" + qLink.LoginButtonElementName + "\"]");
                                        if (vs.Count > 0) LoginLink = vs[0];

                                    }

                                }
                                break;
                            // VALUE matches only button or input elements whose value attribute
                            // equals the name exactly, as on an input type="submit".
                            case "VALUE":
                                var v3 = chrome.FindElementsByXPath("//button[@value=\"" + qLink.LoginButtonElementName + "\"] | //input[@value=\"" + qLink.LoginButtonElementName + "\"]");
                                if (v3.Count > 0) LoginButton = v3[0];
                                break;
                            // XPath text() equality needs a text node exactly equal to the name,
                            // so a label with surrounding spaces or nested markup does not match.
                            // The fallback then tries spans.
                            case "TEXT":
                                var v4 = chrome.FindElementsByXPath("//button[text()=\"" + qLink.LoginButtonElementName + "\"] | //input[text()=\"" + qLink.LoginButtonElementName + "\"]");
                                if (v4.Count > 0) LoginButton = v4[0];
                                else
                                {
                                    var vqv = chrome.FindElementsByXPath("//span[text()=\"" + qLink.LoginButtonElementName + "\"] | //input[text()=\"" + qLink.LoginButtonElementName + "\"]");
                                    if (vqv.Count > 0) LoginSpan = vqv[0];
                                }
                                break;
                            // @class is compared with the whole attribute, so "btn" does not match
                            // an element whose class is "btn primary".
                            case "BUTTONBYCLASS":
                                var vc = chrome.FindElementsByXPath("//button[@class=\"" + qLink.LoginButtonElementName + "\"] | //input[@class=\"" + qLink.LoginButtonElementName + "\"]");
                                if (vc.Count > 0) LoginButton = vc[0];
                                break;
                            // SPANTEXT, LINKBYTEXT and both image cases fill the separate Logon*
                            // variables. These are clicked by their own blocks, outside the Login*
                            // chain.
                            case "SPANTEXT":
                                var vz = chrome.FindElementsByXPath("//span[text()=\"" + qLink.LoginButtonElementName + "\"]");
                                if (vz.Count > 0) LogonSpanButton = vz[0];
                                break;
                            case "LINKBYTEXT":
                                var vq = chrome.FindElementsByXPath("//a[text()=\"" + qLink.LoginButtonElementName + "\"]");
                                if (vq.Count > 0) LogonLinkButton = vq[0];
                                break;
                            case "IMAGEBYID":
                                var vztv = chrome.FindElementsByXPath("//img[@id=\"" + qLink.LoginButtonElementName + "\"]");
                                if (vztv.Count > 0) LogonImageButton = vztv[0];
                                break;
                            // Matches any img whose src or href contains the name as a substring,
                            // so a partial file name such as "login.png" is enough.
                            case "IMAGEBYSRC":
                                var vztc = chrome.FindElementsByXPath("//img[contains(@src, \"" + qLink.LoginButtonElementName + "\")] | //img[contains(@href, \"" + qLink.LoginButtonElementName + "\")]");
                                if (vztc.Count > 0) LogonImageButton = vztc[0];
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error getting login button:  " + ex.Message, siteName);

                    }
                }
                // Only the first non-null element in the order button, image, link, span is
                // clicked. Each switch case sets either Login* or Logon* elements, never both, so
                // a run clicks at most one login control.
                if (LoginButton != null)
                {
                    try
                    {
                        chrome.ClickElement(LoginButton);
                        // The id and visible text are joined with no separator in the log line.
                        Logging.writeLog("Click Login Button:  " + LoginButton.GetAttribute("id") + LoginButton.Text, siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Button:  " + ex.Message, siteName);
                    }
                }
                else if (LoginImage != null)
                {
                    try
                    {
                        chrome.ClickElement(LoginImage);
                        Logging.writeLog("Click Login Image:  " + LoginImage.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Image:  " + ex.Message, siteName);
                    }
                }
                else if (LoginLink != null)
                {
                    try
                    {
                        chrome.ClickElement(LoginLink);
                        Logging.writeLog("Click Login Link:  " + LoginLink.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Link:  " + ex.Message, siteName);
                    }
                }
                else if (LoginSpan != null)
                {
                    try
                    {
                        chrome.ClickElement(LoginSpan);
                        Logging.writeLog("Click Login Span:  " + LoginSpan.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Span:  " + ex.Message, siteName);
                    }
                }

                // These three blocks are independent ifs, but only one switch case can set any of
                // them, so at most one fires.
                if (LogonSpanButton != null)
                {
                    try
                    {
                        chrome.ClickElement(LogonSpanButton);
                        Logging.writeLog("Click Login Span:  " + LogonSpanButton.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Span:  " + ex.Message, siteName);
                    }
                }
                if (LogonImageButton != null)
                {
                    try
                    {
                        chrome.ClickElement(LogonImageButton);
                        Logging.writeLog("Click Login Image Button:  " + LogonImageButton.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error clicking Login Image:  " + ex.Message, siteName);
                    }
                }
                if (LogonLinkButton != null)
                {
                    try
                    {
                        chrome.ClickElement(LogonLinkButton);
                        Logging.writeLog("Click Login Link Button:  " + LogonLinkButton.GetAttribute("id"), siteName);
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged here, with no prefix.
                        Logging.writeLog(ex.Message, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the frames the driver reports and returns the first input whose id matches,
        /// searched depth-first inside each frame; returns null when none match.
        /// </summary>
        private static IWebElement GetTextFieldByIdFromFrame(AutomateChrome chrome, string TextFieldId)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForTextFieldById(f, TextFieldId);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Same search as the id version, but matches the input's name attribute.
        /// </summary>
        private static IWebElement GetTextFieldByNameFromFrame(AutomateChrome chrome, string TextFieldName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForTextFieldByName(f, TextFieldName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Same search, matching the input's type attribute, for example "password".
        /// </summary>
        private static IWebElement GetTextFieldByTypeFromFrame(AutomateChrome chrome, string TextFieldType)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForTextFieldByType(f, TextFieldType);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Returns the first input under f whose id equals the given value. Otherwise it searches
        /// each element from the inner-frame query in turn and returns the first hit, or null when
        /// all are exhausted.
        /// </summary>
        private static IWebElement SearchFramesForTextFieldById(IWebElement f, string TextFieldId)
        {
            var gridList = f.FindElements(By.XPath(".//input[@id=\"" + TextFieldId + "\"]"));
            if (gridList.Count > 0)
                return gridList[0];
            else
            {
                foreach (var innerFrame in f.FindElements(By.XPath("//*[id()=(\"frame\" or \"iframe\")]")))
                {
                    var grid = SearchFramesForTextFieldById(innerFrame, TextFieldId);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Name-matching counterpart of the id search: first the direct match under f, then each
        /// inner element, depth-first.
        /// </summary>
        private static IWebElement SearchFramesForTextFieldByName(IWebElement f, string TextFieldName)
        {
            var gridList = f.FindElements(By.XPath(".//input[@name=\"" + TextFieldName + "\"]"));
            if (gridList.Count > 0)
                return gridList[0];
            else
            {
                foreach (var innerFrame in f.FindElements(By.XPath("//*[name()=(\"frame\" or \"iframe\")]")))
                {
                    var grid = SearchFramesForTextFieldByName(innerFrame, TextFieldName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Type-matching counterpart: the first input under f with that type attribute, else the
        /// first hit found by recursing.
        /// </summary>
        private static IWebElement SearchFramesForTextFieldByType(IWebElement f, string TextFieldType)
        {
            var gridList = f.FindElements(By.XPath(".//input[@type=\"" + TextFieldType + "\"]"));
            if (gridList.Count > 0)
                return gridList[0];
            else
            {
                foreach (var innerFrame in f.FindElements(By.XPath("//*[type()=(\"frame\" or \"iframe\")]")))
                {
                    var grid = SearchFramesForTextFieldByType(innerFrame, TextFieldType);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Searches each frame from the driver for a button or input with the given id and returns
        /// the first found, or null.
        /// </summary>
        private static IWebElement GetButtonByIdFromFrame(AutomateChrome chrome, string ButtonId)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForButtonById(f, ButtonId);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Like the id search, but matches the name attribute on button or input elements.
        /// </summary>
        private static IWebElement GetButtonByNameFromFrame(AutomateChrome chrome, string ButtonName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForButtonByName(f, ButtonName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Matches button or input elements by value attribute; the parameter is named ButtonName
        /// but holds the value text.
        /// </summary>
        private static IWebElement GetButtonByValueFromFrame(AutomateChrome chrome, string ButtonName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForButtonByValue(f, ButtonName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Matches button or input elements whose text node equals the given text exactly.
        /// </summary>
        private static IWebElement GetButtonByTextFromFrame(AutomateChrome chrome, string ButtonName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForButtonByText(f, ButtonName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }

        /// <summary>
        /// Finds an anchor whose text equals LinkName exactly, looking in frames in the order the
        /// driver lists them.
        /// </summary>
        private static IWebElement GetLinkByTextFromFrame(AutomateChrome chrome, string LinkName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForLinkByText(f, LinkName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Finds an img by id across frames; the first frame that holds a match wins.
        /// </summary>
        private static IWebElement GetImageByIdFromFrame(AutomateChrome chrome, string ImageName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForImageById(f, ImageName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }
        /// <summary>
        /// Finds a span by exact text across frames, returning the first match or null.
        /// </summary>
        private static IWebElement GetSpanByTextFromFrame(AutomateChrome chrome, string SpanName)
        {
            IWebElement grid = null;
            var fr = chrome.GetFrames();
            foreach (var f in fr)
            {
                grid = SearchFramesForSpanByText(f, SpanName);
                if (grid != null)
                    return grid;
            }
            return grid;
        }

        /// <summary>
        /// The query uses ".//", so it is relative to f: a button or input with the id under f. If
        /// there is none, each frame or iframe under f is searched in turn, depth-first, and the
        /// first hit is returned.
        /// </summary>
        private static IWebElement SearchFramesForButtonById(IWebElement f, string ButtonId)
        {
            var btnList = f.FindElements(By.XPath(".//button[@id=\"" + ButtonId + "\"] | .//input[@id=\"" + ButtonId + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForButtonById(innerFrame, ButtonId);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns all frame and iframe elements under e in document order. If the query throws,
        /// the error is logged and null is returned instead of a collection.
        /// </summary>
        private static ReadOnlyCollection<IWebElement> GetFrames(IWebElement e, params string[] args)
        {
            try
            {
                var innerFrames = e.FindElements(By.XPath(".//frame | .//iframe"));
                return innerFrames;
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Frames: ' - " + ex.Message, siteName);
                return null;
            }
        }
        /// <summary>
        /// Same depth-first pattern as the id search, matching the name attribute on button or
        /// input.
        /// </summary>
        private static IWebElement SearchFramesForButtonByName(IWebElement f, string ButtonName)
        {
            var btnList = f.FindElements(By.XPath(".//button[@name=\"" + ButtonName + "\"] | .//input[@name=\"" + ButtonName + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForButtonByName(innerFrame, ButtonName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Same pattern, matching the value attribute on button or input.
        /// </summary>
        private static IWebElement SearchFramesForButtonByValue(IWebElement f, string ButtonName)
        {
            var btnList = f.FindElements(By.XPath(".//button[@value=\"" + ButtonName + "\"] | .//input[@value=\"" + ButtonName + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForButtonByValue(innerFrame, ButtonName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Same pattern with exact text() equality, so whitespace around the label stops a match.
        /// </summary>
        private static IWebElement SearchFramesForButtonByText(IWebElement f, string ButtonName)
        {
            var btnList = f.FindElements(By.XPath(".//button[text()=\"" + ButtonName + "\"] | .//input[text()=\"" + ButtonName + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForButtonByText(innerFrame, ButtonName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Depth-first search for an anchor with exact text; the first match at the shallowest
        /// level under f is checked before nested frames.
        /// </summary>
        private static IWebElement SearchFramesForLinkByText(IWebElement f, string LinkName)
        {
            var btnList = f.FindElements(By.XPath(".//a[text()=\"" + LinkName + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForLinkByText(innerFrame, LinkName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Depth-first search for an img with the given id under f and its nested frames.
        /// </summary>
        private static IWebElement SearchFramesForImageById(IWebElement f, string ImageName)
        {
            var btnList = f.FindElements(By.XPath(".//img[@id=\"" + ImageName + "\"]"));
            if (btnList.Count > 0)
                return btnList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForImageById(innerFrame, ImageName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Depth-first search for a span with exact text under f and its nested frames.
        /// </summary>
        private static IWebElement SearchFramesForSpanByText(IWebElement f, string SpanName)
        {
            var spanList = f.FindElements(By.XPath(".//span[text()=\"" + SpanName + "\"]"));
            if (spanList.Count > 0)
                return spanList[0];
            else
            {
                foreach (var innerFrame in GetFrames(f))
                {
                    var grid = SearchFramesForSpanByText(innerFrame, SpanName);
                    if (grid != null)
                        return grid;
                }
                return null;
            }
        }
        /// <summary>
        /// Fills el with value, and flags in args change each step. It returns "" on success,
        /// "NoPage" when the error shows the browser session or driver connection is gone, and
        /// "Failed" for any other error. With no flags it clears by script, types the value,
        /// focuses and blurs the field, and sends Tab twice.
        /// </summary>
        private static string TextBoxSetValue(IWebElement el, AutomateChrome chrome, string value, params string[] args)
        {
            try
            {
                // Waits until the element can be clicked, so typing does not start on a field that
                // is still hidden or disabled.
                chrome.WaitForElementToBeClickable(el);

                // Highlight takes effect only when it is present and NoHighlight is not, so
                // NoHighlight wins if both are passed.
                if (args.Contains("Highlight") && !args.Contains("NoHighlight"))
                    chrome.HighlightElement(el);

                // Clearing by keyboard selects all text and deletes it, which fires the page's key
                // handlers. The script path sets the value to an empty string directly, and that
                // raises no input events.
                if (args.Contains("ClearUsingKeyboard"))
                {
                    el.SendKeys(OpenQA.Selenium.Keys.Control + "a");
                    el.SendKeys(OpenQA.Selenium.Keys.Delete);
                }
                else
                {
                    chrome.js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
                }


                // By default the value is typed key by key, so the page's key and input handlers
                // run. UseJavaScript writes it in one assignment instead, which fires no key
                // events.
                if (!args.Contains("UseJavaScript"))
                {
                    el.SendKeys(value);
                }
                else
                {
                    chrome.js.ExecuteScript("arguments[0].value = arguments[1]", el, value);

                }
                if (args.Contains("WaitBeforeBlur"))
                    CF.WaitUsingTicks(1);

                // Focus then blur is run in the page so blur handlers (often used for validation)
                // fire, unless NoBlur is passed.
                if (!args.Contains("NoBlur"))
                    chrome.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);

                // A change event is dispatched only on request, for pages that watch change and
                // ignore script-set values.
                if (args.Contains("DispatchChange"))
                {
                    chrome.js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
                }

                // This is the first of two Tab presses, and NoTab removes only this one.
                if (!args.Contains("NoTab"))
                    el.SendKeys(OpenQA.Selenium.Keys.Tab);

                // PressEnter submits from the field, with an optional one-tick wait first when
                // WaitBeforeEnter is also passed.
                if (args.Contains("PressEnter"))
                {
                    if (args.Contains("WaitBeforeEnter"))
                        CF.WaitUsingTicks(1);

                    el.SendKeys(OpenQA.Selenium.Keys.Enter);
                }
                // Down then Enter picks the first entry of a suggestion list opened by the typed
                // value.
                if (args.Contains("DownAndEnter"))
                {
                    el.SendKeys(OpenQA.Selenium.Keys.Down);
                    el.SendKeys(OpenQA.Selenium.Keys.Enter);
                }
                // The second Tab is sent unless TabAgain is passed. For example, no flags gives
                // two Tabs, TabAgain alone gives one, and NoTab with TabAgain gives none.
                if (!args.Contains("TabAgain"))
                    el.SendKeys(OpenQA.Selenium.Keys.Tab);
            }
            catch (Exception ex)
            {
                // Every error is logged first, then sorted into "NoPage" or "Failed" by its
                // message text.
                Logging.writeLog("ERROR " + ex.Message, siteName);
                // The first four checks lower-case the message. The last two are case-sensitive
                // matches on driver connection errors; for example, a message containing "invalid
                // session id" yields "NoPage".
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                    ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                // Any other error, such as an element that went stale, is reported as "Failed" so
                // the caller can tell it apart from a lost browser.
                return "Failed";
            }
            // An empty string means every requested step ran without an exception.
            return "";
        }
        /// <summary>
        /// Can be read from outside this class but set only inside it.
        /// </summary>
        public static string password { get; private set; }

    }
}
