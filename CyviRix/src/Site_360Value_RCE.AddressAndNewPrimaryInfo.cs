/*
 * Fills in the address, address-verification and primary-information pages of a replacement-cost
 * site through the `browser` automation wrapper, and reports each step to `infoBox` under
 * `LogFileName`. Each page method stops at the first browser call that returns "NoPage" and then
 * returns an empty string. The verify and primary-information methods do their input only while
 * the shared flags `firstVisitVerifyAddress` and `firstVisitPrimaryInformation` are still true,
 * and they clear those flags. After clicking, they poll until a known element disappears or
 * `QRGlobals.NextSite` or `QRGlobals.CancelQuoting` is set. `SetCBFieldById` picks a combo-box
 * option by XPath, and it does this only when the browser is Chrome.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System.Security.Cryptography;
using System.Web;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.ChartDrawing;
using DocumentFormat.OpenXml.Presentation;
using WebDriverManager.Helpers;
using DocumentFormat.OpenXml.Spreadsheet;
using System.ServiceModel.Dispatcher;
using System.Net.Http;
using System.Xml.XPath;
using System.Resources;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager;
using WebDriverManager.DriverConfigs;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        /// <summary>
        /// Form variant with field ids of the form "xtolform_w[PRI][...]", set through jQuery with
        /// a "Change" event. Returns "Success" after Next is clicked, or "" as soon as any set or
        /// click reports "NoPage". The name field receives first and last name joined by one space.
        /// </summary>
        private string EnterAddressInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Type of Home", LogFileName);
            if (browser.ControlByIdClickUsingJQuery(typeOfHome, "Highlight", "NoRegEx") == "NoPage") return "";
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NAME].value", client.NameFirst + " " + client.NameLast, "Highlight", "NoRegEx", "Change") == "NoPage") return "";

            // The `IsNullOrEmpty` guard covers the whole condition, so a matching `CarrierName`
            // still needs a non-empty `LogFileName`. When the condition fails, only name and zip
            // are entered on this page.
            if (!string.IsNullOrEmpty(LogFileName) && (LogFileName == "Tower Group" || CarrierName.Contains("Tower") || CarrierName.Contains("Cabrillo") ||
                CarrierName.Contains("Integrity") || CarrierName.Contains("Traditions") || CarrierName.Contains("Heritage") || LogFileName == "360ValueOnly"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_STREET].value", ho.Address, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                // The unit field is left untouched when `Address2` is null or empty.
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_UNIT_NUMBER].value", ho.Address2, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_CITY].value", ho.City, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_STATE].value", ho.State, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
            }

            infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_ZIP].value", ho.Zip, "Highlight", "NoRegEx", "Change") == "NoPage") return "";

            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
            // Next is clicked with "NoWait", so the fixed pause below gives the page time to react
            // before the dialog check.
            if (browser.LinkByIdClick("next_anchor", "NoRegEx", "NoWait") == "NoPage") return "";
            CF.WaitUsingTicks(5);
            // A "Message from webpage" dialog is closed if present, and the method still returns
            // "Success".
            if (browser.DialogBoxExist("Message from webpage"))
            {
                browser.CloseDialogNoTitle();
            }
            return "Success";
        }
        /// <summary>
        /// Newer form variant whose ids use the "PRI-XT_...-VAL" pattern, with a "DispatchChange"
        /// event on text boxes. It returns the same "Success"/"" values as
        /// `EnterAddressInformation`.
        /// </summary>
        private string NewAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
            if (browser.TextBoxByIdSetValue("PRI-XT_STREET-VAL", ho.Address, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
            if (!string.IsNullOrEmpty(ho.Address2))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                if (browser.TextBoxByIdSetValue("PRI-XT_UNIT_NUMBER-VAL", ho.Address2, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
            }
            infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
            if (browser.TextBoxByIdSetValue("PRI-XT_CITY-VAL", ho.City, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
            infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
            // The state control is clicked open, filled through JS, and then a span whose text is
            // a space plus the state is clicked with "UseRegEx". Only the JS set can end the
            // method early; the results of both clicks are ignored.
            browser.ElementByIdClick("PRI-XT_STATE-VAL", "Highlight");
            if (browser.TextBoxByIdSetValueUsingJS("PRI-XT_STATE-VAL", ho.State, "Highlight") == "NoPage") return "";
            browser.SpanByTextClick(" " + ho.State, "UseRegEx");
            infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
            if (browser.TextBoxByIdSetValue("PRI-XT_ZIP-VAL", ho.Zip, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            // Unlike `EnterAddressInformation`, there is no pause between Continue and the dialog
            // check.
            if (browser.ButtonByIdClick("iv360-continue", "NoRegEx") == "NoPage") return "";
            if (browser.DialogBoxExist("Message from webpage"))
            {
                browser.CloseDialogNoTitle();
            }
            return "Success";
        }
        private string VerifyAddress()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Verify Address Page", LogFileName);
            // The flag is cleared before any click, so a later call does nothing even if this
            // visit returned "" on "NoPage".
            if (firstVisitVerifyAddress == true)
            {
                firstVisitVerifyAddress = false;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Selected Address", LogFileName);
                // Chooses the radio named "addrchoice" with value "0".
                if (browser.RadioButtonByNameAndValueClick("addrchoice", "0", "NoRegEx") == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Clicked Confirm", LogFileName);
                if (browser.LinkByIdClick("confirm_anchor", "NoRegEx") == "NoPage") return "";
                // Polls every 0.1 ticks until the confirm link is gone, or until the user skips
                // the site or cancels.
                while (browser.ButtonByIdExists("confirm_anchor") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(.1);
            }
            // Returns null on every path except the "NoPage" returns, which give "".
            return null;
        }
        /// <summary>
        /// Same pattern as `VerifyAddress` for the newer layout. It picks the best-match radio and
        /// waits, polling every 1 tick, until that radio no longer exists.
        /// </summary>
        private string NewVerifyAddress()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Verify Address Page", LogFileName);
            if (firstVisitVerifyAddress == true)
            {
                firstVisitVerifyAddress = false;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Selected Address", LogFileName);
                if (browser.RadioButtonByIdClick("iv360-addressSelectRadio-bestMatch-input", "NoRegEx") == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("iv360-continue", "NoRegEx") == "NoPage") return "";
                while (browser.RadioButtonByIdExists("iv360-addressSelectRadio-bestMatch-input") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            return null;
        }
        private string NewPrimaryInformation()
        {
            if (firstVisitPrimaryInformation == true)
            {
                // Waits for page completion and then pauses before the first visit clears its
                // flag.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
                firstVisitPrimaryInformation = false;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (browser.TextBoxByIdSetValue("PRI-XT_YEAR_BUILT-VAL", ho.YearBuilt, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                // The square-feet value is passed through `CF.GetNumbersOnly` before being typed.
                if (browser.TextBoxByIdSetValue("PRI-XT_USER_TOTAL_SF-VAL", CF.GetNumbersOnly(ho.SquareFeet), "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Quality Grade", LogFileName);
                // The same `qualityGradeIndex` selects the option in all four quality groups; for
                // example, index 2 yields "XT_GENERAL_QUALITY-OPTION_2-input". Only the fourth
                // click passes "DispatchChange".
                if (browser.ElementByIdClick("XT_GENERAL_QUALITY-OPTION_" + qualityGradeIndex + "-input", "Highlight", "NoRegEx") == "NoPage") return "";
                CF.WaitUsingTicks(1);
                if (browser.ElementByIdClick("XT_EXTERIOR_QUALITY-OPTION_" + qualityGradeIndex + "-input", "Highlight", "NoRegEx") == "NoPage") return "";
                CF.WaitUsingTicks(1);
                if (browser.ElementByIdClick("XT_INTERIOR_QUALITY-OPTION_" + qualityGradeIndex + "-input", "Highlight", "NoRegEx") == "NoPage") return "";
                CF.WaitUsingTicks(1);
                if (browser.ElementByIdClick("XT_CC_QUALITY-OPTION_" + qualityGradeIndex + "-input", "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
                CF.WaitUsingTicks(1);
            }
            // In hands-free mode Continue is clicked automatically, and "NoPage" is returned here
            // rather than "". Otherwise the user is prompted to check the entries and continue by
            // hand.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("iv360-continue", "NoRegEx", "Highlight", "NoWait") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Primary Info page complete, verify entries and click Continue.", LogFileName, true);
            }
            // Waits until the year-built box disappears, meaning the page was left. On every pass
            // it calls `CheckForError(out errorMsg, 3)`, and when that returns false the method
            // returns the message it wrote to `errorMsg`.
            while (browser.TextBoxByIdExists("PRI-XT_YEAR_BUILT-VAL") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!CheckForError(out errorMsg, 3)) return errorMsg;
            }
            // An empty string means the page was left normally or the site was skipped or
            // cancelled.
            return "";
        }
        /// <summary>
        /// Works only when `browser` is an `AutomateChrome`; for any other browser only the log
        /// line is written. Any exception is logged and swallowed, so the caller receives no signal
        /// of failure.
        /// </summary>
        private void SetCBFieldById(string id, string value, bool UseRegEx = false)
        {
            Logging.writeLog("Setting ComboBox Field with an id of " + id + " to value: " + value, LogFileName);
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    IWebElement element = chrome._driver.FindElement(By.XPath("//input[@id=\"" + id + "\"]"));
                    chrome.ClickElement(element);
                    // If the input already holds `value`, Tab simply moves focus on; otherwise an
                    // option span is searched for.
                    if (browser.TextBoxByIdGetValue(id) != value)
                    {
                        // Option texts are matched with one space on each side of `value`. With
                        // `UseRegEx` the match is an XPath `contains`, not a regular expression;
                        // without it the text must be equal.
                        var result = UseRegEx ? chrome._driver.FindElements(By.XPath("//span[contains(text(), \" " + value + " \")]")) :
                            chrome._driver.FindElements(By.XPath("//span[text()=\" " + value + " \"]"));
                        // When no option is visible, the parent of " More Options... " is clicked
                        // and the input is reopened. The search is then repeated with exact text
                        // only, even when `UseRegEx` is true. If either search finds nothing,
                        // `result[0]` throws and control goes to the catch below.
                        if (result.Count == 0)
                        {
                            result = chrome._driver.FindElements(By.XPath("//span[text()=\" More Options... \"]"));
                            var parent = result[0].FindElement(By.XPath(".."));
                            chrome.ClickElement(parent);
                            chrome.ClickElement(element);
                            result = chrome._driver.FindElements(By.XPath("//span[text()=\" " + value + " \"]"));
                            parent = result[0].FindElement(By.XPath(".."));
                            chrome.ClickElement(parent);
                        }
                        else
                        {
                            // The parent element of the matching span is clicked, not the span
                            // itself, and Tab then leaves the field.
                            var parent = result[0].FindElement(By.XPath(".."));
                            chrome.ClickElement(parent);
                            element.SendKeys(Keys.Tab);
                        }
                    }
                    else
                    {
                        element.SendKeys(Keys.Tab);
                    }
                    // Short pause after the selection, on every Chrome path that does not throw.
                    CF.WaitUsingTicks(.3);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting ComboBox Field with an id of " + id + " to value: " + value + " - " + ex.Message, LogFileName);
            }
        }
    }
}
