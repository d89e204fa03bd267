/*
 * Carrier site driver for Loggerhead that logs the agent in through its sign-in page and opens
 * existing policies. Defaults, translation, page scanning and coverages do nothing.
 * GetCreateSiteURL picks a QA, staging or base address. LoginPage fills the form once, then waits
 * on the continue button. If the password is rejected, it closes out a hands-free run; when the
 * user is present, it reloads the credentials once and refills. OpenPolicy and OpenPolicyURL both
 * call CheckForOpenPolicyMFA first, which waits for the policy search box to show up after MFA.
 * MFAPage drives an email verification-code step.
 */
using System;
using System.Collections.Generic;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed class Site_Loggerhead_Home : WebSitePropertyCarrier
    {
        public override string CarrierName { get { return "Loggerhead"; } }
        public override Guid Carrier_Id => new Guid("310209af-a10e-4207-9ffe-7cbac73c173e");

        bool TemplateVisited;
        bool siteMaxed;

        /// <summary>
        /// qaEnv is checked before stagingEnv in GetCreateSiteURL, so it wins when both are set.
        /// </summary>
        bool qaEnv = false;
        bool stagingEnv = false;

        protected override string GetCreateSiteURL()
        {
            // stagingEnv is decided here, at URL time, because it depends on CLI's username as
            // well as the agency QR ID. This code only ever sets it to true.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging.agent@mail.example") || CF.CheckQRIdMatch("QR420115894408"))
            {
                stagingEnv = true;
            }

            if (qaEnv)
            {
                return "https://loggerheadb2cqa.b2clogin.com/loggerheadb2cqa.onmicrosoft.com/oauth2/v2.0/authorize?p=B2C_1A_COMMON_SIGNIN&client_id=YOUR_B2C_CLIENT_ID&nonce=defaultNonce&redirect_uri=https%3A%2F%2Floggerhead-stagingx.unqork.io%2Fauth%2Foidc%2FLH_OIDC_B2C%2Fcb&scope=openid&response_type=id_token&prompt=login";
            }
            else if (stagingEnv)
            {
                return "https://uat-portal.loggerhead.insurance/auth/oidc/LH_OIDC_B2C/";
            }
            else
                return base.GetCreateSiteURL();
        }

        public Site_Loggerhead_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, browserType) { }

        protected override void OpenPolicy(string PolicyID)
        {
            //wait for mfa 
            CheckForOpenPolicyMFA();

            infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName);

            // The ID is typed exactly as given, with no reformatting. A "NoPage" from any helper
            // stops the sequence.
            if (browser.TextBoxByIdSetValue("search", PolicyID, "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            if (browser.ButtonByIdClick("btnSearch", "Highlight", "NoRegEx") == "NoPage")
                return;
            // Waits three ticks for the results to render before looking for a link.
            CF.WaitUsingTicks(3);
            // The result to open is the link whose text matches PolicyID as passed in.
            if (browser.LinkByTextClick(PolicyID, "Highlight", "NoRegEx") == "NoPage")
                return;

            browser.WaitForComplete(10);
        }

        protected override void GetDefaults()
        {

        }

        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            return null;//no longer need Back Button Error Work Around
        }

        protected override void GetCurrentCoverages()
        {

        }

        protected override string LoginPage()
        {
            #region Login Page Code


            //returns "Login Success" when the login page is successful (i.e. it has been filled out)
            infoBox.Update(browser.SafehWnd(),"Login Page", LogFileName);

            // The form is filled only on the first visit to this page in the run.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            //Wait for Continue Button to exit or user to cancel or next site coded
            bool warnUser = false;

            // Polls once per tick while the continue button is on the page. The loop ends when the
            // button disappears or the user picks next site or cancel.
            while (browser.ButtonByIdExists("continue") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // The incorrect-password text is checked on every pass, so the branch below runs
                // each tick while the message stays visible.
                if (browser.ElementByTextExists("Your password is incorrect."))
                {
                    // A hands-free run records a zero quote with the invalid-login message, marks
                    // the result invalid and closes the browser instead of waiting for a person.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);

                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }

                    else
                    {
                        // warnUser limits the credential retry to the first time the error is seen
                        // in this call. Later passes only keep waiting.
                        if (!warnUser)
                        {
                            warnUser = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            //Try other password...
                            CarrierLoginInfo System = CLI;
                            // The CLI taken just above is kept so the logins reloaded after
                            // LoginCheck can be compared with it.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());

                            //Refresh logins
                            GetQuotingLogins();

                            //Check if Logins changed
                            bool loginsChanged = false;
                            // The form is refilled only if the username or password differs after
                            // the reload. Otherwise the page is left as it is and the loop keeps
                            // polling.
                            if (System.Username != CLI.Username || System.Password != CLI.Password)
                                loginsChanged = true;

                            //Fill loging with new info
                            if (loginsChanged)
                                FillLogin();
                        }
                    }
                }
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
            #endregion
        }

        protected override void FillLogin()
        {
            //Login
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            // Fills the sign-in name and password, then clicks the next button. A "NoPage" from
            // any step skips the rest, including the closing waits.
            if (browser.TextBoxByIdSetValue("signInName", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("next", "Highlight", "NoRegEx") == "NoPage")
                return;


            // A fixed three-tick pause, then a wait with a limit of 10 for the document to finish
            // loading.
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(10);
        }

        protected override void OpenPolicyURL(Uri uri)
        {
            // Policy links also sit behind MFA, so the same wait runs before the base class opens
            // the URL.
            CheckForOpenPolicyMFA();

            base.OpenPolicyURL(uri);
        }

        void CheckForOpenPolicyMFA()
        {
            // Prompts the user, then polls each tick for the search box until CF.ElapsedTime
            // reaches 150. The method carries on after the limit whether or not the box appeared.
            infoBox.Update(browser.SafehWnd(), "Complete MFA to continue policy search.", LogFileName, true);

            DateTime OPStart = DateTime.Now;
            while (!browser.TextBoxByIdExists("search") && CF.ElapsedTime(OPStart) < 150)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
        }

        private string MFAPage()
        {
            #region MFA Page
            infoBox.Update(browser.SafehWnd(),"MFA Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Clicked send verification code", LogFileName);
            // Asks the site to send the verification code. Returns "NoPage" if the send button
            // cannot be clicked.
            if (browser.ButtonByIdClick("SignInEmailVerificationControl_but_send_code", "Highlight", "NoRegEx") == "NoPage")
                return "NoPage";

            CF.WaitUsingTicks(3);
            // Only attended runs get the raised prompt. Hands-free runs show just a status line.
            if (!handsFree)
                infoBox.Update(browser.SafehWnd(), "Enter your Verification Code", LogFileName, true);
            else
                infoBox.Update(browser.SafehWnd(), "Waiting for Verification Code", LogFileName);

            DateTime MFAStart = DateTime.Now;
            // Waits while the code field is visible, up to 300 by CF.ElapsedTime, or until next
            // site or cancel is chosen. Continue is clicked whichever condition ended the wait.
            while (browser.TextBoxByIdIsVisible("VerificationCode") && CF.ElapsedTime(MFAStart) < 300 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(3);

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);

            if (browser.ButtonByIdClick("continue", "Highlight", "NoRegEx") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);

            // An empty string means the page was handled. "NoPage" is returned only when a click
            // failed.
            return "";
            #endregion
        }
        private string TemplateMethod()
        {
            #region Template Method CARRIER DOESN'T KEEP PAGE LOADED WHEN GOING BACK HERE

            //Pull down menus that are Date Dependent or change requirements:
            infoBox.Update(browser.SafehWnd(),"Template Page", LogFileName);

            if (!TemplateVisited)
            {
                TemplateVisited = true;

                if (!handsFree)
                {
                    //Gather info for Date Dependent or Changing Elements in a Notifier Window
                    SetCoordinates();

                    //Gather info for user input
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Ask Question";

                    CB.cboComboBox.DataSource = new List<string> { "Fill with options using browser or List" };

                    CB.lblEntry.Text = "Label for answer";
                    CB.cboComboBox.SelectedItem = "Default answer";

                    CB.TopMost = true;
                    CB.ShowDialog();

                    string result = CB.cboComboBox.Text;

                    if (CB.chkbxAlwaysUse.Checked)
                    {
                    }
                }
            }



            if (handsFree)
            {
                //Submit Page
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByIdClick("buttonIdGoesHere", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            else
            {
                //Wait for user to submit page
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }


            //Wait for Continue Button to exit or user to cancel or next site coded
            while (browser.ButtonByNameExists("WhateverIdWeNeedforSubmit") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
            #endregion
        }
    }
}
