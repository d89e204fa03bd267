/*
 * Drives a carrier web site through its login and a quote search that opens a given policy id. A
 * test-environment flag picks the login address and can come from the constructor or from
 * GetCreateSiteURL when the QR ids match. OpenWebsite sets things in order: it stores the login
 * info, clears the log, applies browser settings, creates the site and checks that logins exist.
 * It then logs in only when no URI is given, and opens the URI or searches for the policy id.
 * Franchise users in non-enterprise agencies stop before login, and every early return skips
 * saving cookies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;
using CyviRix.EllaNia;

namespace CyviRix
{
    public class Site_QuabeTo_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Once this flag is true it stays true for the instance, because no code here sets it back
        /// to false.
        /// </summary>
        private bool testEnvironment = false;

        public override string CarrierName { get { return "QuabeTo"; } }
        public override Guid Carrier_Id { get => new Guid("3a154431-9b34-46af-ba0d-e18144c2ebc9"); }



        #region CARRIER SPECIFIC TRANSLATOR

        public Site_QuabeTo_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool testEnv = false)
            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            testEnvironment = testEnv;
        }

        /// <summary>
        /// The flag is only ever raised here, so a true value passed to the constructor selects the
        /// test site even when no QR id matches.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // && binds tighter than ||, so the BelmeRo company needs the "belmerouat" username,
            // while the other QR id alone selects the test site.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "belmerouat" || CF.CheckQRIdMatch("QR430750401949"))
                testEnvironment = true;

            if (testEnvironment)
                return "https://stmqa.quicksilversystems.com/account/login";
            else
                return base.GetCreateSiteURL();
        }

        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        protected override void FillLogin()
        {
            // The whole sign-in runs only when the UserEmail box is on the page; without it the
            // method does nothing.
            if (browser.TextBoxByIdExists("UserEmail",NoRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName);
                if (browser.TextBoxByIdSetValue("UserEmail", CLI?.Username, Highlight, NoRegEx) == NoPage) { return; }

                infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName);
                if (browser.TextBoxByIdSetValue("UserPw", CLI?.Password, Highlight, NoRegEx) == NoPage) { return; }

                infoBox.Update(browser.SafehWnd(), "Clicking Sign In", LogFileName);
                if (browser.ButtonByIdClick("BtnSign", Highlight, NoRegEx) == NoPage) { return; }


                // After sign-in, any danger alert is read, and only the invalid-credentials text
                // is logged and shown for three ticks; any other alert text is ignored and no
                // failure is returned.
                if (browser.DivByClassExists("alert-danger", NoRegEx))
                {
                    var strAlert = browser.DivByClassGetText("alert alert-danger", NoRegEx).Trim();

                    //Example: Invalid Username Or Password.
                    if (strAlert.ToLower().Contains("invalid username or password"))
                    {                        
                        Logging.writeLog(strAlert, LogFileName);
                        infoBox.Update(browser.SafehWnd(), "Invalid logins, please update your credentials in Site Manager", LogFileName, true);
                        CF.WaitUsingTicks(3);                        
                    }
                }
            }
        }

        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // The site is marked to stay open, and the info box must exist before the
            // infoBox.Update calls below.
            leaveSiteOpen = true;
            CreateInfoBox();

            CLI = carrierLoginInfo;

            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && QRGlobals.agency.IsEnterprise != true)
                uri = null;

            ClearLogFile();

            SetBrowserSettings();

            CreateSite();

            // With no logins assigned, the message names the current user's email and this
            // carrier, holds for five ticks and returns before any login or cookie save.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
                CF.WaitUsingTicks(5);
                return;
            }

            if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                return;

            // A given URI skips the login form and goes straight to OpenPolicyURL.
            if (uri == null)
                FillLogin();            

            // A URI takes precedence, so PolicyID is used only when no URI remains.
            if (uri != null)
            { OpenPolicyURL(uri); }
            else if (!string.IsNullOrWhiteSpace(PolicyID))
                OpenPolicy(PolicyID);

            SaveSiteCookies();
        }
        #endregion

        protected override void GetDefaults()
        {
        }
        protected override PageCallback ScanForPage()
        {
            return null;
        }
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            return "";
        }
        protected override void OpenPolicy(string PolicyID)
        {
            
            // Nothing happens unless the Auto Quotes span is present; each later click or entry
            // returns early on NoPage.
            if (browser.SpanByTextExists("Auto Quotes",NoRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Auto Quotes", LogFileName);
                if (browser.SpanByTextClick("Auto Quotes", NoRegEx) == NoPage) { return; }
                
                CF.WaitUsingTicks(.5);
                infoBox.Update(browser.SafehWnd(), "Clicked Search for Quote", LogFileName);
                if (browser.SpanByTextClick("Search for Quote", NoRegEx) == NoPage) { return; }

                CF.WaitUsingTicks(.5);
                infoBox.Update(browser.SafehWnd(), "Entered Policy ID", LogFileName);
                // The policy id goes into the box whose aria-controls is DataTableQuotes, and
                // Enter is pressed after a wait.
                if (browser.TextBoxByAttributeSetValue("aria-controls", "DataTableQuotes", PolicyID, NoRegEx, PressEnter, WaitBeforeEnter) == NoPage) { return; }

                CF.WaitUsingTicks(2);

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Results loading...", LogFileName);
                    // This waits up to five seconds for a clickable span whose text matches the
                    // policy id. A timeout, or a browser that isn't AutomateChrome and so fails
                    // the cast, is swallowed by the empty catch and leaves no policy opened.
                    new OpenQA.Selenium.Support.UI.WebDriverWait(((AutomateChrome)browser)._driver, TimeSpan.FromSeconds(5)).Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementToBeClickable(OpenQA.Selenium.By.XPath(XPathBuilder.Create(PolicyID, LogFileName, "span", "text()"))));
                    infoBox.Update(browser.SafehWnd(), "Clicked Policy ID", LogFileName);                    
                    // Unlike the earlier clicks, this click matches the span text with UseRegEx.
                    if (browser.SpanByTextClick(PolicyID, UseRegEx) == NoPage) { return; }
                }
                catch
                {
                }
            }
        }
    }
}
