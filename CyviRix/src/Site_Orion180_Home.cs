/*
 * Automates the property carrier's site for home quoting. ScanForPage is the dispatcher. It looks
 * for an open browser and handles a session left open before the first run, either by closing it
 * in hands-free mode or by asking the user. It returns CreateSite when nothing is open on the
 * first run, and LoginPage when the username box shows. LoginPage signs in once, then waits while
 * the LOGIN button remains and handles invalid-credential messages per mode. GetCreateSiteURL can
 * switch to a testing address and latches stagingEnv. PremiumPage saves a quote when a new figure
 * appears, then waits for the figure to change.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class Site_Orion180_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Orion180";
        public override Guid Carrier_Id => new Guid("315872e0-959d-427b-9293-63d5e21dccb5");

        /// <summary>
        /// Set on the first entry, so the question dialog appears once per instance.
        /// </summary>
        bool TemplateVisited = false;


        /// <summary>
        /// Makes maximize and bring-to-front happen only on the first scan that finds the browser.
        /// </summary>
        bool siteMaxed = false;

        /// <summary>
        /// Only ever set to true, never reset, so once it is latched every later call returns the
        /// testing address.
        /// </summary>
        private bool stagingEnv = false;

        protected override string GetCreateSiteURL()
        {
            // The && operator binds tighter than ||. The test is therefore either the company
            // match together with the exact username, or the single QR id match alone.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging.agent@carrier.example"
                || CF.CheckQRIdMatch("QR418747386979")) /*QA1 has no ID to test with, so we generically use QR418747386979 here to test*/
                stagingEnv = true;

            if (stagingEnv)
                return "https://my180-externaltesting.azurewebsites.net/";
            else
                return base.GetCreateSiteURL();
        }

        #region Constructor
        public Site_Orion180_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
        : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
            {

            }
        }
        #endregion

        protected override void OpenPolicyURL(Uri uri)
        {
            // If the site sends the browser to its login form after opening the policy address,
            // the credentials are filled in place.
            base.OpenPolicyURL(uri);
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);

            if (browser.TextBoxByIdExists("lg-username"))
                FillLogin();
        }

        protected override void OpenPolicy(string PolicyID)
        {
        }

        #region Login Page
        protected override string LoginPage()
        {
            // Local to this call, so in interactive mode the credential prompt appears at most
            // once per LoginPage call.
            bool InvalidAlertShown = false;
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);


            if (!LoginVisited)
            {
                LoginVisited = true;

                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // Polls once per pass for as long as the LOGIN button is still shown. The loop ends
            // when sign-in succeeds or a global flag is raised.
            while (browser.ButtonByTextExists("LOGIN") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                /*******************************INVALID LOGIN CHECK**********************/
                // This code checks for invalid username/password
                CF.WaitUsingTicks(1);

                if (browser.DivByTextIsVisible("Invalid username or password"))
                {
                    // Hands-free mode records a zero quote with the reason, marks the run invalid
                    // and closes the browser.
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
                        if (!InvalidAlertShown)
                        {
                            InvalidAlertShown = true;

                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the current login record, lets the credential check and
                            // GetQuotingLogins reload CLI, and compares the two. It refills only
                            // when the username or password changed, so unchanged credentials are
                            // not resubmitted into the same error.
                            CarrierLoginInfo temp = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                            GetQuotingLogins();

                            bool FillAgain = false;
                            if (temp.Username != CLI.Username || temp.Password != CLI.Password)
                                FillAgain = true;

                            if (FillAgain)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("lg-username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("lg-password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            // The "UseRegEx" option is passed when matching the LOGIN button text.
            if (browser.ButtonByTextClick("LOGIN", "Highlight", "UseRegEx") == "NoPage") return;

            CF.WaitUsingTicks(1);

            // Waits for the page to finish loading, so the next scan sees the page after login
            // rather than the form.
            browser.WaitForComplete(10);
        }
        #endregion

        #region TemplatePage() Method
        /// <returns>Returns an empty string, but used as a return to call method completion</returns>
        private string TemplateMethod()
        {
            infoBox.Update(browser.SafehWnd(), "Template Page", LogFileName);

            if (!TemplateVisited)
            {
                TemplateVisited = true;

                //If you need a ComboBox populated with selectable answers
                if (!handsFree)
                {
                    // The dialog is placed at coordinates computed first. ShowDialog blocks until
                    // the user answers.
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Ask Question";
                    CB.cboComboBox.DataSource = new System.Collections.Generic.List<string>()
                        { "Fill with options using browser or List" };

                    CB.lblEntry.Text = "Label for answer";
                    CB.cboComboBox.SelectedItem = "Default answer";

                    CB.TopMost = true;
                    CB.ShowDialog();

                    string WC = CB.cboComboBox.Text;
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                    }
                }
            }

            // Hands-free mode clicks Next itself. Interactive mode asks the user to check the
            // entries and click.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByIdClick("buttonIdGoesHere", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Waits while the submit button is present, or until a global flag stops quoting.
            while (browser.ButtonByNameExists("WhateverIdWeNeedforSubmit")
                && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
        #endregion

        #region Premium Page Method
        /// <returns>Returns an empty string, but used as a return to call method completion</returns>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string temp = "";
            temp = CF.GetNumbersAndDecimalOnly(temp);
            // Saves only when the figure is neither "0" nor equal to wo. wo then takes the new
            // figure, so another pass with the same figure saves nothing.
            if (temp != "0" && temp != wo)
            {
                wo = temp;

                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = "";
                PQ.PremiumText = wo;

                // Hands-free mode saves the quote, logs off, dismisses a possible page dialog and
                // closes the browser. Interactive mode leaves the logout to the user.
                if (handsFree)
                {
                    CreateQuote();

                    browser.LinkByTextClick("Logoff", "HighLight", "NoRegEx", "NoWait");

                    if (CF.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);

                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);

                    CreateQuote();

                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // Keeps the method busy until a global flag is raised or a new non-zero figure differs
            // from wo. The break lets the caller scan again and save the new figure.
            while (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                //Refresh Check and Logging Off
                CF.WaitUsingTicks(1);

                string temp2 = "";
                temp2 = CF.GetNumbersAndDecimalOnly(temp2);
                if (temp2 != wo && temp2 != "0")
                {
                    break;
                }
            }

            return "";
        }
        #endregion

        #region TranslatorCode
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        #endregion
        protected override void GetDefaults()
        {
        }

        #region Methods needed to complete the script
        //MANDATORY METHODS THAT MIGHT BE REMOVED AT SOME POINT
        protected override CyviRix.Automation.WebSiteCarrier.PageCallback ScanForPage()
        {

            // Reset on every scan. Each branch below sets it again before returning.
            pageFound = false;

            // Tries the primary address first and falls back to the secondary one only when no
            // page attaches.
            browser.AttachToPageByURL("homepage.url", AttachToPageTimeoutLength);
            if (!browser.Exists)
                browser.AttachToPageByURL("Secondarypage.url", AttachToPageTimeoutLength);

            // A browser found on the very first scan was opened before this run began.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFREE", LogFileName);
                    browser.LinkByTextClick("Logout");

                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // Answering No logs out and closes the window so a fresh session starts.
                    // Answering Yes reuses the open page.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Logout");

                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // With no browser open, the first scan returns CreateSite to open the site. Later
            // scans return null with pageFound false.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }



                pageFound = true;
                firstRun = false;

                //**Check for DNS errors**
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;

                //**Check for Login Prompt**
                if (browser.TextBoxByIdExists("lg-username"))
                {
                    return LoginPage;
                }
                else //Check For Unexpected Session
                {
                    // In hands-free mode, a session this run did not log into is logged out. If
                    // the login form still does not appear, a zero quote is recorded and the
                    // browser closes.
                    if (!LoginVisited && handsFree)
                    {
                        browser.LinkByTextClick("Logout", LogFileName);
                        CF.WaitUsingTicks(1);
                        if (!browser.TextBoxByIdExists("lg-username", LogFileName))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }
                }
            }

            // Any other page is unrecognised, so null is returned while pageFound stays true.
            return null;
        }
        protected override void GetCurrentCoverages()
        {
        }
        #endregion //** Mandatory Methods */
    }
}
