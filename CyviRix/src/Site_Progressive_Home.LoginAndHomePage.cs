/*
 * Drives the carrier's agent portal through login, multi-factor reauthentication, the quoting home
 * page and reopening a saved quote, all through the shared browser helper. FillLogin signs in,
 * first through a staging auth page when stagingEnv is set and that page is open.
 * MultiFactorAuthenticationPage supplies a one-time code, taken either from a pass-through service
 * or typed by the user. Home picks the state and product before clicking start, and CheckForPopups
 * dismisses overlays and error modals along the way. Flags such as
 * MultiFactorAuthenticationPageVisited and firstVisitHome make repeated calls skip work already
 * done. Dead ends record a zero quote, and in handsFree mode most also set valid to false and
 * close the browser, while manual mode waits for the user or for the cancel or next-site flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.MFA;
using CyviRix.EllaNia;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Handles the reauthentication page and always returns an empty string, except "Closed
        /// Unexpectedly" when the resend click finds no page. Callers read the outcome from valid,
        /// result and the browser state rather than from the return value.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);
            // The visited flag makes the whole check run once, so later calls while the page is
            // still loading only show the loading message.
            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;

                // Before anything is typed, the quoting user must have a phone number or email
                // recorded, because the code can't be delivered otherwise.
                if (!AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Progressive needs to reauthenticate your account. You must have a phone number or email address entered in BelmeRo to complete this process automatically.", LogFileName);
                        // pqMessages is appended to, not replaced, so this guidance is added after
                        // any messages gathered earlier.
                        pqMessages += "Progressive needs to reauthenticate your login, to complete this process from BelmeRo please enter a phone number or email address and try again; or update your Progressive credentials in Site Managerwith your Unique ID and password to log in to ForAgentsOnly.com before next time.";

                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Progressive needs to reauthenticate your account. You must have a phone number or email address entered in BelmeRo.", LogFileName);
                    while (browser.ParaByTextExists("Your login needs to be reauthenticated.", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                    valid = false;
                    browser.Close();
                    return "";
                }
                
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Blocks until the pass-through service returns a code for this carrier and
                    // client; an empty or whitespace result means no code arrived.
                    var mfaCode = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(mfaCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    
                    infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName);
                    // Only one of the three inputs (SMS, email or authenticator app) is expected;
                    // the first visible one gets the code. If none is visible nothing is typed,
                    // but the Continue step still runs.
                    if (browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx"))
                    {
                        if (browser.TextBoxByIdSetValue("reauth-sms-otp-input", mfaCode, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage") return "";
                    }
                    else if (browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx"))
                    {
                        if (browser.TextBoxByIdSetValue("reauth-email-otp-input", mfaCode, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage") return "";
                    }
                    else if (browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx"))
                    {
                        if (browser.TextBoxByIdSetValue("reauth-authapp-otp-input", mfaCode, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage") return "";
                    }

                    // The Continue button is clicked only on a Chrome-driven browser; other
                    // browsers go straight to the wait below.
                    if (browser is AutomateChrome)
                    {
                        var _automateChrome = (AutomateChrome) browser;

                        var continueElementCollection = _automateChrome.FindElementsByXPath(XPathBuilder.Create("Continue", LogFileName, "button", "text()"));
                        // Several elements can match the Continue text, so only the first
                        // displayed one is used; hidden copies are skipped.
                        var continueElement = continueElementCollection.FirstOrDefault(x => x.Displayed);

                        if (continueElement != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            _automateChrome.HighlightElement(continueElement);
                            _automateChrome.ClickElement(continueElement);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Unable to Complete Log In. Please try again or contact BelmeRo Support.", LogFileName);
                            CreateZeroQuote("Unable to Complete Log In. Please try again");
                            valid = false;
                            browser.Close();
                            return "";
                        }
                    }

                    // After submitting, the loop below waits while any code input is still visible
                    // and stops once ElapsedTime reaches 10 or a cancel or next-site flag is set.
                    browser.WaitForComplete();

                    CF.WaitUsingTicks(2);
                    var startWaitingForMfaPage = DateTime.Now;
                    while ((browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx")) && (CF.ElapsedTime(startWaitingForMfaPage) < 10) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    
                    // A validation error span after the wait means the code was rejected.
                    if (browser.SpanByClassExists("field-validation-error", "UseRegEx"))
                    {
                        Logging.writeLog("MFA Error: " + browser.SpanByClassGetText("ao-error", "UseRegEx"), LogFileName);

                        // mfaCodeRetries allows one retry. From 0 it becomes 1 and the method runs
                        // again, and a second rejection sees 1 and is not below 1, so it falls
                        // through to the zero quote below.
                        if (mfaCodeRetries < 1)
                        {
                            mfaCodeRetries++;
                            // For SMS or email a new code must be requested before retrying. An
                            // authenticator-app input skips this and retries directly.
                            if (browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx"))
                            {
                                if (browser.ButtonByTextExists("Resend one-time passcode", "NoRegEx"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Resend one-time passcode", LogFileName);
                                    if (browser.ElementByTextClick("Resend one-time passcode", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                                    CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                                    valid = false;
                                    browser.Close();
                                    return "";
                                }
                            }
                            
                            // Clearing the visited flag is what lets the recursive call run the
                            // whole sequence again, including fetching a fresh code from the
                            // pass-through service.
                            MultiFactorAuthenticationPageVisited = false;
                            return MultiFactorAuthenticationPage();
                        }
                        
                        // This is reached when no retry is left, so a second failure ends with a
                        // zero quote and a closed browser.
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
                else
                {
                    // Manual mode leaves entry to the user and waits up to 180 by ElapsedTime for
                    // all code inputs to disappear.
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code and click Continue", LogFileName, true);
                    var startWaitingForMfaPage = DateTime.Now;
                    while ((browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx")) && (CF.ElapsedTime(startWaitingForMfaPage) < 180) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills and submits the login form. The attach call before each form makes the helper
        /// target the right window, and any helper returning "NoPage" stops the method at once.
        /// </summary>
        protected override void FillLogin()
        {
            if (stagingEnv)
            {
                // Only when the staging environment has landed on the staging auth host does an
                // extra login happen before the main one. URL case is ignored by upper-casing.
                if (browser.GETURL().ToUpper().Contains("UAT-AUTH.AMERICANSTRATEGIC.COM"))
                {
                    Logging.writeLog("UAT american strategic detected, getting creds.", LogFileName);

                    CF.WaitUsingTicks(3);
                    browser.AttachToPageByURL("americanstrategic.com", AttachToPageTimeoutLength);
                    // Credentials are looked up by the current user's email and the upper-cased
                    // quoting state. A null state or missing login passes null through instead of
                    // throwing here.
                    var amStratLogin = LoginToolBox.GetCarrierLogins("American Strategic", QRGlobals.User.EmailAddress, QuotingState?.ToUpper());
                    infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("username", amStratLogin?.Username, "Highlight") == "NoPage") return;
                    infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
                    if (browser.TextBoxByIdSetValue("password", amStratLogin?.Password, "Highlight", "Password") == "NoPage") return;
                    infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                    if (browser.ButtonByIdClick("btnLogin", "Highlight") == "NoPage") return;
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete();
                }
            }

            Logging.writeLog("Attaching to page in FillLogin method", LogFileName);
            CF.WaitUsingTicks(3);
            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
            // The main login uses the CLI username and password; the password field gets the
            // "Password" option, unlike the username field.
            if (browser.TextBoxByIdSetValue("user1", CLI.Username, "Highlight") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
            if (browser.TextBoxByIdSetValue("password1", CLI.Password, "Highlight", "Password") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("image1", "Highlight") == "NoPage") return;
            CF.WaitUsingTicks(2);
            browser.WaitForComplete();
        }

        /// <summary>
        /// Reopens a saved quote by number: waits for the Existing Quote tile, opens recent quotes,
        /// fills the quote number and starts the search without waiting for the result.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            CF.WaitUsingTicks(3);
            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            
            var existingQuoteStartTime = DateTime.Now;
            // Waits until ElapsedTime reaches 10 for the Existing Quote div, re-attaching each
            // pass so a newly loaded page is picked up. On timeout the click below is still
            // attempted.
            while (!browser.DivByIdExists("existingQuote") && CF.ElapsedTime(existingQuoteStartTime) < 10)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            }
           
            infoBox.Update(browser.SafehWnd(), "Clicked Existing Quote", LogFileName);
            // Unlike the text box step, these clicks don't check for "NoPage".
            browser.DivByIdClick("existingQuote");
            browser.WaitForComplete();
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Recent Quotes", LogFileName);
            browser.LinkByIdClick("view_recent_quote");
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();

            var quoteControlWaitStartTime = DateTime.Now;
            // The Recent Quotes link is clicked again on each pass until the quote number box
            // exists, with the same 10-unit limit. After that, setting the value is attempted
            // regardless.
            while (!browser.TextBoxByIdExists("QuoteNumber") && CF.ElapsedTime(quoteControlWaitStartTime) < 10)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Recent Quotes Again", LogFileName);
                browser.LinkByIdClick("view_recent_quote");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }

            infoBox.Update(browser.SafehWnd(), "Setting Quote Number", LogFileName);
            if (browser.TextBoxByIdSetValue("QuoteNumber", PolicyID) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Search Quotes", LogFileName);
            browser.ButtonByIdClick("quoteActionSelectButton", "NoWait");
        }

        /// <summary>
        /// Sets up a new quote on the home page. The state and product steps run only until
        /// firstVisitHome is set, and later calls go straight to the start button.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            // firstVisitHome is set only after the "Get Started" check passes. A call that returns
            // early because of that prompt therefore rechecks everything next time.
            if (!firstVisitHome)
            {
                if (browser.ButtonByTextExists("Get Started"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "A one-time user update is required before quoting can occur.", LogFileName);
                        CreateZeroQuote("A one-time user update is required before quoting can occur.");
                        result = "Error";
                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        valid = false;
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "A one-time user update is required before quoting can occur.", LogFileName, true);
                    CreateZeroQuote("A one-time user update is required before quoting can occur.");
                    while (browser.ButtonByTextExists("Get Started") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    return "";
                }

                firstRun = false;
                firstVisitHome = true;
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The list is set by the state abbreviation, with change events dispatched so the
                // page reacts.
                if (browser.SelectListByIdSetByValue("QuoteStateList", ho.State, "Highlight", "Change", "DispatchChange") == "NoPage") return "";

                var quoteState = browser.SelectListByIdGetAllSelectionsReturnList("QuoteStateList");
                // The current selections are read back and compared with the full state name from
                // GetStateFromAbrev. If the logins can't quote that state, the selection doesn't
                // hold and the name is missing from the list.
                if (!quoteState.Contains(CF.GetStateFromAbrev(ho.State)))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + ho.State, LogFileName);
                        CreateZeroQuote(ho.State + " not available for the logins used.");
                        result = "Error";
                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        valid = false;
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + ho.State + ". Close Progressive to continue with next quote", LogFileName, true);
                    CreateZeroQuote(ho.State + " not available for the logins used.");
                    while (browser.SelectListByIdExists("QuoteStateList") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    return "";
                }

                // Two layouts are handled: a product tile panel with a Select Product button, or
                // else the older "Prds" select list.
                if (browser.DivByClassIsVisible("selectProducts") && browser.ButtonByIdExists("selectProductButton"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Select Product", LogFileName);
                    if (browser.ButtonByIdClick("selectProductButton", "Highlight") =="NoPage") return "";
                    CF.WaitUsingTicks(1);

                    try
                    {
                        bool productExists = false;
                        var _automateChrome = browser as AutomateChrome;                        
                        if (_automateChrome != null)
                        {
                            // Tiles are matched by their data-pp-id attribute equal to formType,
                            // and the first match is clicked after popups are cleared.
                            string XPath = $"//a[@data-pp-id='{formType}']";
                            var productCollection = _automateChrome._driver.FindElements(OpenQA.Selenium.By.XPath(XPath));
                            if (productCollection.Count > 0) {
                                productExists = true;
                            }
                            if (productExists)
                            {
                                CF.WaitUsingTicks(1);
                                CheckForPopups();
                                infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
                                productCollection[0].Click();
                            }
                        }

                        // On a browser that isn't AutomateChrome no lookup happens, so
                        // productExists stays false and this branch runs.
                        if (!productExists)
                        {
                            var form = "";
                            // Picks the first true flag in the order HO3, HO4, HO6, DP3 for the
                            // message, with a generic label when none is set.
                            if (HO3) form = "HO3";
                            else if (HO4) form = "HO4";
                            else if (HO6) form = "HO6";
                            else if (DP3) form = "DP3";
                            else form = "The Selected Form Type";
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + form, LogFileName);
                                CreateZeroQuote(form + " not available for the logins used.");
                                result = "Error";
                                browser.LinkByTextClick("Log Out");
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                valid = false;
                                return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + form + ". Close Progressive to continue with next quote", LogFileName, true);
                            CreateZeroQuote(form + " not available for the logins used.");
                            while (browser.SelectListByIdExists("QuoteStateList") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            return "";
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product ", LogFileName);
                    // The product is selected only if it appears in the list; otherwise this is
                    // handled like an unavailable state.
                    if (browser.SelectListByIdGetAllSelectionsReturnList("Prds").Contains(product))
                    {
                        if (browser.SelectListByIdSetBySelection("Prds", product, "Highlight") == "NoPage") return "";
                    }
                    else
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + product + " product", LogFileName);
                            CreateZeroQuote(product + " product not available for the logins used.");
                            result = "Error";
                            browser.LinkByTextClick("Log Out");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            valid = false;
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + product + " product. Close Progressive to continue with next quote", LogFileName, true);
                        CreateZeroQuote(product + " product not available for the logins used.");
                        while (browser.SelectListByIdExists("Prds") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return "";
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Clicking Start Button", LogFileName);
            // The start button is clicked with "NoWait", so control returns before the next page
            // finishes loading.
            if (browser.ButtonByIdClick("quoteActionSelectButton", "Highlight", "NoWait") == "NoPage") return "";
                         
            browser.Close();

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            CF.WaitUsingTicks(3);
            
            return "";
        }


        /// <summary>
        /// Clears overlays on the current page and turns a visible error modal into a zero quote.
        /// maxWait is how long to wait for the modal; with the default of zero the wait times out
        /// unless the modal is already visible, the catch absorbs the timeout, and errorSelector
        /// stays null.
        /// </summary>
        private void CheckForPopups(float maxWait = 0)
        {
            var xclickToClose = false;
            var errorSelectorXpath = XPathBuilder.Create("modal-container", LogFileName, "div", "@class");
            IWebElement errorSelector = null;

            //Verify that we can continue
            var productDeductibleValid = true;

            //Verify that we have validation errors
            try
            {
                var _automateChrome = browser as AutomateChrome;
                if (_automateChrome != null)
                {
                    string XPath = "//div[@class=\"wm-close-button walkme-x-button\"]";
                    var buttons = _automateChrome._driver.FindElements(By.XPath(XPath));
                    // A close button whose parent can be found marks an overlay to dismiss in the
                    // close step further down.
                    xclickToClose = buttons.Count > 0 && buttons[0].FindElements(By.XPath("./..")).Count > 0;

                    var errorSelectorWaiter = new WebDriverWait(_automateChrome._driver, TimeSpan.FromSeconds(maxWait));
                    errorSelector = errorSelectorWaiter.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.XPath(errorSelectorXpath)));
                }
            }
            catch
            {
            }


            if (errorSelector != null)
            {
                // Collects every ul inside the modal; each one's text is treated as one message.
                var li = errorSelector.FindElements(By.TagName("ul"));
                var msg = "There are multiple errors, please check messages for more details.";
                var allMsgs = "";
                if (li.Any())
                {
                    for (var i = 0; i < li.Count; i++)
                    {
                        var popupMessageItem = li[i].Text;
                        // A single message becomes the zero-quote text. The exception is the
                        // all-other-perils deductible message when that coverage list is absent,
                        // which clears productDeductibleValid and sends the modal to the close
                        // step instead.
                        if (li.Count == 1)
                        {
                            if (popupMessageItem.Contains("The deductible selected for all other perils is unavailable") && !browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils")) productDeductibleValid = false;
                            else msg = popupMessageItem;
                        }
                        else
                        {
                            // With several messages msg keeps the generic text, and pqMessages is
                            // replaced by all of them joined. For example, "A" and "B" give
                            // "A\r\nB".
                            allMsgs = allMsgs + popupMessageItem + "\r\n";
                            pqMessages = allMsgs.Trim();
                        }
                    }
                    
                    // This stays true unless the single-message deductible case cleared it, so any
                    // other error marks the quote not eligible.
                    if (productDeductibleValid)
                    {
                        valid = false;
                        result = "Not eligible";
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), msg, LogFileName, true);
                            CreateZeroQuote(msg.Trim());
                            while (errorSelector.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            CreateZeroQuote(msg.Trim());
                            browser.Close();
                        }
                    }
                }
            }

            // Dismisses via a closeBtn-class button if present, otherwise a CONTINUE span. If
            // neither exists nothing is clicked, but the wait still runs.
            if (xclickToClose || browser.DivByTextExists("Get Started", "DontRunSecondCheck") || !productDeductibleValid)
            {
                if (browser.ButtonByClassExists("closeBtn", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                    browser.ButtonByClassClick("closeBtn", "UseRegEx");
                }
                else if (browser.SpanByTextExists("CONTINUE", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    browser.SpanByTextClick("CONTINUE", "NoRegEx");
                }

                CF.WaitUsingTicks(1);
            }


            //is "keep track of your quote" popup appearing?
            if (browser.DivByTextExists("Keep track of your quote progress", "DontRunSecondCheck"))
            {
                try
                {
                    var _automateChrome = browser as AutomateChrome;
                    if (_automateChrome != null)
                    {
                        string XPath = "//div[text()=\"Keep track of your quote progress\"]";
                        var popupText = _automateChrome._driver.FindElements(By.XPath(XPath));
                        if (popupText.Count > 0 && popupText[0].FindElements(By.XPath("./..")).Count > 0)
                        {
                            // The popup is closed by clicking the element just before its text,
                            // the first sibling the XPath query returns. Any failure, such as no
                            // sibling, is swallowed by the catch.
                            var priorSiblings = popupText[0].FindElements(By.XPath("preceding-sibling::*"));
                            priorSiblings[0].Click();
                        }
                    }
                }
                catch
                {
                }                
            }

            try
            {
                var _automateChrome = browser as AutomateChrome;
                if (_automateChrome != null)
                {
                    // A last pass clicks the first displayed div whose whole text is "x", if it
                    // has a parent; errors are ignored so the caller carries on.
                    var closeButton = _automateChrome._driver.FindElements(By.TagName("div")).FirstOrDefault(x => x != null && x.Displayed && x.Text== "x" );
                    if(closeButton != null)
                    {
                        if (closeButton.FindElements(By.XPath("./..")).Count > 0) closeButton.Click();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
