/*
 * Logs an agent into the vendor's web portal through the shared browser wrapper, and handles an
 * email-verification page if one appears. FillLogin opens the login link, waits for the sign-in
 * box, types the stored username and password, and submits. A page-level error is shown to the
 * user, and two known messages are replaced by a setup note. It then probes for the
 * email-verification button through WaitForElementById. If the button is there, it hands off to
 * NewMFAPage, which sends the code and waits for the user to enter it. GetDefaults and
 * PerformIntegration do nothing here.
 */
using CyviRix.Automation;
using OpenQA.Selenium.Support.UI;
using System;

namespace CyviRix
{
    public sealed class Site_FMAP : WebSiteIntegrationVendor
    {
        public override string IntegrationVendorName { get => "FMAP"; }
        /// <summary>
        /// The Guid is rebuilt from the same constant on each read, so every call returns an equal
        /// value.
        /// </summary>
        public override Guid IntegrationVendor_Id { get => new Guid("48355e0b-b4be-4db6-9a69-cffa913f3c5d"); }

        public Site_FMAP(BrowserType BrowserType = BrowserType.Chrome) : base(BrowserType)
        {

        }

        protected override string GetCreateSiteURL()
        {
            return "https://fmap.org";
        }
        protected override void FillLogin()
        {
            // A "NoPage" result from the wrapper ends the login before anything is typed.
            if (browser.LinkByTextClick("Login") == "NoPage") return;

            CF.WaitUsingTicks(2);
            DateTime start = DateTime.Now;
            while (!browser.TextBoxByIdExists("signInName") && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(10);

            infoBox.Update(browser.SafehWnd(), "Entering Username");
            browser.TextBoxByIdSetValue("signInName", CLI.Username, "Highlight");
            infoBox.Update(browser.SafehWnd(), "Entering Password");
            browser.TextBoxByIdSetValue("password", CLI.Password, "Password", "Highlight");
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In");
            browser.ButtonByIdClick("next", "Highlight");
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            // Checked only once, right after submitting. The user gets the text with
            // UserInputNeeded set, and the method still goes on to the verification check below.
            if (browser.DivByClassIsVisible("error pageLevel"))
            {
                string errMsg = browser.DivByClassGetText("error pageLevel");
                Logging.writeLog("MFA Page Login Error: " + errMsg, LogFileName);
                // The account-not-found text and the wrong-password text both map to the same
                // setup message.
                if (errMsg.Contains("We can't seem to find your account") || errMsg.Contains("password is incorrect"))
                {
                    errMsg = "Citizens Policy Center's new portal doesn't recognize your account. You may need to set up the account. Please check Messages for a URL for assistance or reach out to Citizens for help.";
                }
                infoBox.Update(browser.SafehWnd(), errMsg, UserInputNeeded: true);
            }

            //New MFA Page - requires email verification
            var id = "readOnlyEmail_ver_but_send";
            // Gives the verification button up to 3 seconds to appear. A timeout is only logged,
            // so the ButtonByIdExists check that follows decides the branch.
            WaitForElementById(id, 3);

            if (browser.ButtonByIdExists(id))
                NewMFAPage();

            while (browser.TextBoxByIdExists("signInName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(2);
            if (browser.SpanByTextClick("Login") == "NoPage") { }
        }
        protected override void GetDefaults()
        {
        }
        protected override void PerformIntegration()
        {
        }
        /// <summary>
        /// Code to navigate Citizen's new MFA page, which requires Email verification.
        /// </summary>
        private string NewMFAPage()
        {
            // Re-checked here, so the send click is skipped if the button is gone. The input wait
            // below runs in either case.
            if (browser.ButtonByIdExists("readOnlyEmail_ver_but_send"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked send verification email code");
                browser.ButtonByIdClick("readOnlyEmail_ver_but_send", "Highlight");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
            }
            var id = "readOnlyEmail_ver_input";
            WaitForElementById(id, 3);
            infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email", UserInputNeeded: true);

            DateTime start = DateTime.Now;
            int maxWait = 180;
            // Waits up to 180 on CF.ElapsedTime while the code input is still on the page. It ends
            // early when the user moves to the next site or cancels.
            while (browser.TextBoxByIdExists("readOnlyEmail_ver_input") && CF.ElapsedTime(start) < maxWait && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            id = "continue";
            WaitForElementById(id, 3);
            // The continue step is optional: if the button never shows up, the method just
            // returns.
            if (browser.ButtonByIdExists(id))
            {
                browser.ButtonByIdClick(id, "Highlight");
                CF.WaitUsingTicks(4);
                browser.WaitForComplete(10);
            }
            return "";
        }

        /// <summary>
        /// Uses a Selenium WebDriverWait on the Chrome driver to block until an element with the id
        /// exists or maxWait seconds pass. For any other browser type the switch matches nothing
        /// and it returns at once. A timeout or any other exception is logged and swallowed, so
        /// callers must test for the element themselves afterwards.
        /// </summary>
        private void WaitForElementById(string id, int maxWait = 3)
        {
            try
            {
                switch (browser)
                {
                    case AutomateChrome chrome:
                        WebDriverWait webDriverWait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxWait));
                        webDriverWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists(OpenQA.Selenium.By.Id(id)));
                        break;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue while waiting for element by id: " + ex.Message, LogFileName);
            }
        }
    }
}
