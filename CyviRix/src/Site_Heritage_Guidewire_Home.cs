/*
 * Signs an agent into the carrier's portal through a Chrome WebDriver and, for a given quote id,
 * opens the quote search and submits the id. Login moves through a username page, an optional
 * password-chooser link, a password page and a multi-factor step. In hands-free mode the code
 * picks a phone or email factor itself; otherwise it prompts the user and waits. Element lookups
 * use XPaths from XPathBuilder with short WebDriverWait timeouts whose failures are logged, not
 * thrown, so each step tests for null and then falls back or stops. ClickElement is the click
 * helper used by OpenPolicy, and the constructor loads logins before deciding on the staging host.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
    class Site_Heritage_Guidewire_Home : WebSitePropertyCarrier
    {
        private bool stagingEnviornment;
        private bool surplus;
        public override string CarrierName { get => "Heritage"; }
        public override Guid Carrier_Id { get => new Guid("a0fec4df-33b1-11ea-b9f6-000d3a7ae61a"); }

        public Site_Heritage_Guidewire_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TN = null, BrowserType BrowserType = BrowserType.Chrome, bool staging = false) : base(belmeRo, C, H, HandsFree, TN, BrowserType)
        {
            stagingEnviornment = staging;
            // Loads CLI before the staging check below, because that check reads CLI?.Username.
            // GetQuotingLogins fills CLI only while it is still null.
            GetQuotingLogins();

            // Staging is forced when the company id matches and the test username is in use, or
            // when the separate id matches. Otherwise the staging parameter stands.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "qa.tester@vendor.example") || 
                (CF.CheckQRIdMatch("QR86702944885")))
                stagingEnviornment = true;
        }
        protected override string GetCreateSiteURL()
        {
            if (stagingEnviornment)
                return "https://producer-engage-heritage-gwcpdev-qa3.api.beta3-andromeda.guidewire.net";            
            else
                return "https://heritageext.okta.com";
        }

        protected override void GetDefaults()
        {
        }
        protected override void GetQuotingLogins()
        {
            string usr = CF.GetQuotingAgencyUser()?.EmailAddress;
            // Looks up logins under the more specific carrier name first, and falls back to the
            // plain name only when that returns null. The state is upper-cased and may be null.
            if (CLI == null) CLI = LoginToolBox.GetCarrierLogins("Heritage Guidewire", usr, QuotingState?.ToUpper(), handsFree);
            if (CLI == null) CLI = LoginToolBox.GetCarrierLogins("Heritage", usr, QuotingState?.ToUpper(), handsFree);
        }
        protected override void FillLogin()
        {
            // Every step needs the raw Selenium driver, so for any other browser type the method
            // only does the final wait at the end.
            if (browser is AutomateChrome chrome)
            {
                string usrId = "";
                // The username box is found by its autocomplete attribute. Its id is then read
                // from the element, so the wrapper's id-based setter can fill it.
                string usrXPath = XPathBuilder.Create("username", LogFileName, "input", "autocomplete");
                WebDriverWait usrWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                IWebElement? usrElement = null;

                try
                {
                    usrElement = usrWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(usrXPath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while waiting for username textbox: " + ex.Message, LogFileName);
                }

                try
                {
                    usrId = usrElement?.GetAttribute("id");
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while getting username textbox by id: " + ex.Message, LogFileName);
                }

                // If the wait timed out or the attribute read failed, usrId is empty and the fixed
                // id input28 is tried instead.
                if (string.IsNullOrWhiteSpace(usrId))
                    usrId = "input28";

                infoBox.Update(browser.SafehWnd(), "Entering username");

                if (browser.TextBoxByIdSetValue(usrId, CLI?.Username, "Highlight") == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicking Next");
                // Next is optional: a missing button does not stop the login.
                if (browser.ButtonByValueExists("Next"))
                {
                    if (browser.ButtonByValueClick("Next", "Highlight") == "NoPage") return;
                }

                browser.WaitForComplete(10);

                // Despite its name, this string is an aria-label value. XPathBuilder turns it into
                // an XPath over anchor elements.
                string selectPwdXPath = "Select Password.";
                string selectPwdId = XPathBuilder.Create(selectPwdXPath, LogFileName, "a", "aria-label");
                WebDriverWait selectPwdWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
                IWebElement? selectPwdElement = null;

                try
                {
                    selectPwdElement = selectPwdWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(selectPwdId)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while waiting for Select Password button: " + ex.Message, LogFileName);
                }

                // The chooser link may not appear. A 3 second timeout leaves selectPwdElement
                // null, and the click is skipped.
                if (selectPwdElement != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Select Password");
                    try
                    {
                        chrome.HighlightElement(selectPwdElement);
                        selectPwdElement.Click();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error while trying to click the Select Password button: " + ex.Message, LogFileName);
                    }
                }

                browser.WaitForComplete(10);

                string pwdId = "";
                // The password box is found by its type attribute, and its id is read so the
                // wrapper can fill it by id.
                string pwdXPath = XPathBuilder.Create("password", LogFileName, "input", "type");
                WebDriverWait pwdWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                IWebElement? pwdElement = null;

                try
                {
                    pwdElement = pwdWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(pwdXPath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while waiting for password textbox: " + ex.Message, LogFileName);
                }

                try
                {
                    pwdId = pwdElement?.GetAttribute("id");
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while getting password id: " + ex.Message, LogFileName);
                }

                infoBox.Update(browser.SafehWnd(), "Entering Password");

                if (browser.TextBoxByIdSetValue(pwdId, CLI?.Password, "Highlight", "Password") == "NoPage") return;

                // Verify is clicked only when present. A "NoPage" result ends the login here.
                if (browser.ButtonByValueExists("Verify"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Verify");
                    if (browser.ButtonByValueClick("Verify", "Highlight") == "NoPage") return;
                }

                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);

                
                // These are data-se values of the factor-choice tiles. They are used for XPaths in
                // the hands-free branch and for the plain attribute checks in the manual branch.
                string byianXPath = "phone_number";
                string byemailXPath = "okta_email";
                string phoneXPath = XPathBuilder.Create(byianXPath, LogFileName, "div", "data-se");
                // A 3 second wait. If the phone tile never becomes visible, the timeout is logged
                // and phoneElement stays null.
                WebDriverWait phoneWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
                IWebElement? phoneElement = null;


                try
                {
                    phoneElement = phoneWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(phoneXPath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while waiting for alternative MFA phone button: " + ex.Message, LogFileName);
                }
                // Hands-free mode picks the factor itself: phone first, and email only when no
                // phone tile was found.
                if (handsFree)
                {

                    if (phoneElement != null)
                    {
                        try
                        {
                            chrome.HighlightElement(phoneElement);
                            chrome.ClickElement(phoneElement);
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error while clicking alterenative MFA phone button: " + ex.Message, LogFileName);
                        }
                    }
                    else // check if email option exists if phone doesn't exist
                    {
                        string emailXPath = XPathBuilder.Create(byemailXPath, LogFileName, "div", "data-se");
                        WebDriverWait emailWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
                        IWebElement? emailElement = null;

                        try
                        {
                            emailElement = emailWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(emailXPath)));
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error while waiting for alternative MFA email button: " + ex.Message, LogFileName);
                        }

                        try
                        {
                            chrome.HighlightElement(emailElement);
                            chrome.ClickElement(emailElement);

                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error while clicking alterenative MFA email button: " + ex.Message, LogFileName);
                        }

                    }

                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(2);

                    // After a factor is chosen, the next page may offer SMS or email delivery, and
                    // each button is clicked only when present. For email, "Enter a verification
                    // code instead" is clicked too if it is shown.
                    if (browser.ButtonByValueExists("Receive a code via SMS"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Recieve a code via SMS");
                        if (browser.ButtonByValueClick("Receive a code via SMS", "Highlight") == "NoPage") return;
                    }
                    if (browser.ButtonByValueExists("Send me an email"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Send me an email");
                        if (browser.ButtonByValueClick("Send me an email", "Highlight") == "NoPage") return;
                        CF.WaitUsingTicks(2);
                        browser.WaitForComplete(10);
                        if(browser.ButtonByValueExists("Enter a verification code instead"))
                        {
                            if (browser.ButtonByValueClick("Enter a verification code instead", "Highlight") == "NoPage") return;
                        }
                    }

                    // The hands-free branch does not wait for a code. After delivery is requested,
                    // control goes straight to the final wait of the method.
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    // Manual mode: the user chooses the factor, and the loop waits until the
                    // chosen tile disappears. The phone tile is checked first, and the email tile
                    // only when no phone tile exists.
                    infoBox.Update(browser.SafehWnd(), "Please select your MFA delivery.", LogFileName, true);

                    if (browser.ElementByTagAndAttributeValueExists("div", "data-se", byianXPath))
                    {
                        while (browser.ElementByTagAndAttributeValueExists("div", "data-se", byianXPath) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    else if (browser.ElementByTagAndAttributeValueExists("div", "data-se", byemailXPath))
                    {
                        while (browser.ElementByTagAndAttributeValueExists("div", "data-se", byemailXPath) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }

                    // Once the tile page is gone, the same delivery buttons as in hands-free mode
                    // are clicked for the user.
                    if (browser.ButtonByValueExists("Receive a code via SMS"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Recieve a code via SMS");
                        if (browser.ButtonByValueClick("Receive a code via SMS", "Highlight") == "NoPage") return;
                    }
                    if (browser.ButtonByValueExists("Send me an email"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Send me an email");
                        if (browser.ButtonByValueClick("Send me an email", "Highlight") == "NoPage") return;
                        CF.WaitUsingTicks(2);
                        browser.WaitForComplete(10);
                        if (browser.ButtonByValueExists("Enter a verification code instead"))
                        {
                            if (browser.ButtonByValueClick("Enter a verification code instead", "Highlight") == "NoPage") return;
                        }
                    }

                    // Waits up to 300 seconds while the box named credentials.passcode is still
                    // shown, or until the user skips or cancels. The time is measured on UtcNow,
                    // so local clock shifts do not change it.
                    var MFAstart = DateTime.UtcNow;
                    var MFAmaxWait = TimeSpan.FromSeconds(300);
                    infoBox.Update(browser.SafehWnd(), "Please enter your MFA code", LogFileName, true);
                    while (browser.TextBoxByNameExists("credentials.passcode") && DateTime.UtcNow - MFAstart < MFAmaxWait && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }                
            }
            // Runs for every browser type, so non-Chrome browsers still get this final page wait.
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
        }
        protected override void OpenPolicy(string PolicyID)
        {
            // Only Chrome is driven. For other browsers the method just waits for the page.
            if (browser is AutomateChrome chrome)
            {
                IWebDriver driver = chrome?._driver;

                // First opens the element whose id is gw-expand-more_4. If it does not exist
                // within 10 seconds, the method returns without the final wait.
                string quoteXPath = XPathBuilder.Create("gw-expand-more_4", LogFileName, "*", "@id");
                IWebElement? quoteElement = null;
                try
                {
                    WebDriverWait quoteWait = new WebDriverWait(driver, TimeSpan.FromSeconds(10));
                    quoteElement = quoteWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists(OpenQA.Selenium.By.XPath(quoteXPath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while looking for the search menu: " + ex.Message, LogFileName);
                }
                // Both lookups return early on null, because the next click needs the element.
                if (quoteElement == null) return;

                infoBox.Update(browser.SafehWnd(), "Selected Quote");
                ClickElement(quoteElement, chrome);

                // The Quote entry is found by its text and clicked with forceJava, which skips the
                // normal and mouse clicks.
                string searchXPath = XPathBuilder.Create("Quote", LogFileName, "div", "text");
                IWebElement? searchElement = null;
                try
                {
                    WebDriverWait searchWait = new WebDriverWait(driver, TimeSpan.FromSeconds(10));
                    searchElement = searchWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists(OpenQA.Selenium.By.XPath(searchXPath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while looking for the search menu: " + ex.Message, LogFileName);
                }

                if (searchElement == null) return;

                infoBox.Update(browser.SafehWnd(), "Entering Quote Id: " + PolicyID);
                ClickElement(searchElement, chrome, true);

                // The search box must exist right after the click, or the method returns without
                // the final page wait. When it exists, PolicyID is typed without tabbing out, and
                // Enter submits the search.
                if (!browser.TextBoxByIdExists("firstNameSearchBox_5")) return;
                browser.TextBoxByIdSetValue("firstNameSearchBox_5", PolicyID, "Highlight", "NoTab", "PressEnter");

            }
            browser.WaitForComplete(10);
        }

        /// <summary>
        /// Clicks with escalating methods. It tries a normal Click first; if that is intercepted,
        /// it tries a Selenium Actions move-and-click, and then a script click. A not-interactable
        /// element on the normal click goes to the script click, but on the mouse click it is only
        /// logged. forceJava goes straight to the script click. Script-click failures are only
        /// logged, and exception types not caught here reach the caller.
        /// </summary>
        private void ClickElement(IWebElement element, AutomateChrome chrome, bool forceJava = false)
        {
            bool tryJavaClick = false;

            if (!forceJava)
            {
                try
                {
                    element.Click();
                    Logging.writeLog($"CLICKED element: {element}", LogFileName);
                }
                catch (ElementClickInterceptedException)
                {
                    Logging.writeLog("Click was intercepted, trying a physical click.", LogFileName);
                    try
                    {
                        chrome.actions.MoveToElement(element).Click().Build().Perform();
                        Logging.writeLog($"CLICKED element: {element}", LogFileName);
                        // An element still displayed after the mouse click is taken as a missed
                        // click. Throwing here is caught just below and turns on the script click.
                        if (element.Displayed)
                        {
                            Logging.writeLog($"Element was not clicked: {element}", LogFileName);
                            throw new ElementClickInterceptedException();
                        }
                    }
                    catch (ElementClickInterceptedException)
                    {
                        Logging.writeLog("Physical click was intercepted, trying a javascript click.", LogFileName);
                        tryJavaClick = true;
                    }
                    catch (StaleElementReferenceException)
                    {
                        // A stale reference here means the page changed after the mouse click, so
                        // it is logged and no script click follows.
                        Logging.writeLog($"Element was detached after the physical click: {element}", LogFileName);
                    }
                    catch (ElementNotInteractableException ex)
                    {
                        Logging.writeLog($"Element was not interactable: {ex}", LogFileName);
                    }
                }
                catch (ElementNotInteractableException ex)
                {
                    Logging.writeLog($"Element was not interactable: {ex}", LogFileName);
                    tryJavaClick = true;
                }
            }

            if (tryJavaClick || forceJava)
            {
                try
                {
                    // arguments[0] is the element passed to ExecuteScript. The DOM click method
                    // fires on it directly, whatever overlays it.
                    chrome.js.ExecuteScript("arguments[0].click();", element);
                    Logging.writeLog($"CLICKED element: {element}", LogFileName);
                }
                catch (ElementClickInterceptedException ex)
                {
                    Logging.writeLog("Javascript click was intercepted: " + ex.Message, LogFileName);
                }
                catch (ElementNotInteractableException ex)
                {
                    Logging.writeLog($"Element was not interactable: {ex}", LogFileName);
                }
            }
        }

        /// <summary>
        /// This site is only opened for the agent (OpenWebsite): no lead is translated and no
        /// quote page is scanned.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        protected override PageCallback ScanForPage()
        {
            return null;
        }

        protected override void GetCurrentCoverages()
        {
        }

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited keeps FillLogin to one run, but the Page Completed update is shown on
            // every call.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            return "";
        }
    }
}
