/*
 * Connects the auto-quote runner to a carrier's agent portal: it finds or opens the browser
 * session, recognises the login page, signs in and opens an existing quote by number. ScanForPage
 * is the dispatcher; it returns the handler for the page it recognises, or null when nothing is
 * ready. firstRun, LoginVisited and handsFree control whether an already-open session is reused,
 * closed or logged out. LoginPage fills credentials once, then waits while the submit control is
 * present, handling invalid-login text either by recording a zero quote (hands-free) or by asking
 * the user for updated credentials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class Site_Clearcover_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Makes sure the window is maximised and brought to front only once per run, not on every
        /// scan.
        /// </summary>
        private bool siteMaxed;
        private bool stagingEnv;

        private string state;

        public override string CarrierName
        {
            get { return "Clearcover"; }
        }

        public override Guid Carrier_Id
        {
            get { return new Guid("c5749be3-c991-4c8f-9cab-e27e0014cdc1"); }
        }

        protected override string GetCreateSiteURL()
        {
            // Besides returning the start URL, this sets stagingEnv when the current QR id is in
            // the configured company list.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)) stagingEnv = true;
            return "https://agents.partner.clearcover.systems/";
        }

        public Site_Clearcover_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, Automation.BrowserType browserType = Automation.BrowserType.Chrome)
            : base(belmeRo, C, H, AP, D, A, HandsFree, browserType)
        { }

        /// <summary>
        /// Types the quote number with Enter pressed, then clicks the Continue link to open the
        /// quote; a "NoPage" result stops early.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Searching for quote: " + PolicyID, LogFileName, false);

            if (browser.TextBoxByIdSetValue("quote_number", PolicyID, new[] { "Highlight", "NoTab", "PressEnter", "UseRegEx" }) == "NoPage")
                return;

            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.LinkByTextClick("Continue", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Caches the garage state so LoginPage can use it for the credential lookup when a login
        /// fails.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            state = autoPolicy.GarageState;

            return true;
        }

  

        /// <summary>
        /// Called repeatedly to decide what to do next. On the first run an already-open session is
        /// closed or reused depending on hands-free mode or the user's answer; with no browser, the
        /// first run returns CreateSite and later runs return null. Otherwise it returns LoginPage
        /// when the username box is shown.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            browser.AttachToPageByURL("homepage.url", AttachToPageTimeoutLength);
            // Falls back to a second page match when the first attach finds no browser.
            if (!browser.Exists) browser.AttachToPageByURL("Secondarypage.url", AttachToPageTimeoutLength);

            //The website is already open and needs to be closed out, or the user needs to decide if they want to use the existing session
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);

                    browser.LinkByTextClick("Logout");                
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // Answering No logs out and closes the window, so the check below sees no
                    // browser and starts a fresh site.
                    if (MessageBox.Show((new Form { TopMost = true }), "BelmeRo has detected that you already have " + this.CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", this.CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + this.CarrierName, LogFileName, false);
                        browser.LinkByTextClick("Logout");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                pageFound = false;
                return null;
            }

            if (!siteMaxed)
            {
                siteMaxed = true;
                // Errors from maximising or focusing are ignored, since window state is cosmetic.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch
                {
                }
            }

            pageFound = true;
            firstRun = false;

            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;

         
            if (browser.TextBoxByIdExists("username", LogFileName))
            {
                return LoginPage;
            }
            // In hands-free mode a session that skipped the login page is logged out; if no
            // username box appears afterwards, the current session cannot be checked, so a zero
            // quote is recorded and the window closed.
            if (!LoginVisited && handsFree)
            {
                browser.LinkByTextClick("Logout", LogFileName);                     
                CF.WaitUsingTicks(1);                
                if (!browser.TextBoxByIdExists("username", LogFileName))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills credentials only on the first visit, then loops while the submit control is
        /// present until the user moves to the next site or cancels. Invalid-login text either ends
        /// a hands-free run with a zero quote or, once per call, asks the user to update
        /// credentials.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            var displayedInvalidLoginMessage = false;
            while (browser.ButtonByIdExists("WhateverIdWeNeedforSubmit", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (browser.SpanByTextExists("Sorry, but username or password is invalid.", LogFileName))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!displayedInvalidLoginMessage)
                        {
                            displayedInvalidLoginMessage = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The old credentials are kept so a refill happens only if the user
                            // actually changed the username or password.
                            var oldCarrierLogins = CLI;

                            const string URL = "";
                            LoginCheck.CheckForCredentials(this.CarrierName, true, state.ToUpper(), false, URL);
                            GetQuotingLogins();
                            var loginUpdated = false;
                            //If the login was updated through the Login Manager, the password might be filled in wrong if the website hasn't reloaded, so check for difference and only fill if it has changed
                            if (oldCarrierLogins.Username != CLI.Username || oldCarrierLogins.Password != CLI.Password)
                                loginUpdated = true;
                            if (loginUpdated) FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            //Login button takes you to the next page, no need to return the source
            return "";
        }

        /// <summary>
        /// Signs in as two steps on separate views: the username followed by Continue, then the
        /// password followed by Continue, waiting for the page to finish loading after each click.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("username", CLI?.Username, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByTextClick("Continue", new[] { "NoRegEx" }) == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI?.Password, new[] { "Highlight", "Password", "NoRegEx" }) == "NoPage")
                return;

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByTextClick("Continue", new[] { "NoRegEx" }) == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();


        }

    }
}
