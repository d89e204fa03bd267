/*
 * Automates one condo-owner quote on a carrier web portal through the shared browser wrapper, with
 * extra Selenium steps when the browser is Chrome. CarrierSpecificTranslator turns the lead's
 * client and home data into the portal's option texts and stores them in private fields. The page
 * handlers read those fields, so the translator must have run before any page is filled. Each call
 * to ScanForPage identifies the current page by its element IDs and returns one handler. That
 * handler fills its fields on the first visit only, moves forward by itself in hands-free mode or
 * prompts the user, then blocks until the page changes. The Insured handler ends in GetQuote,
 * which saves the quote, reads validation rows through Errors, and records either a premium or a
 * zero quote; in hands-free runs SaveHFQuote then closes the portal and logs out.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using CyviRix.Automation;
using OpenQA.Selenium;
using static CyviRix.QRGlobals;
using CyviRix.EllaNia;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Drives one condo-owner (HO6) quote on the carrier portal: ScanForPage picks a handler from
    /// what is on screen, and each handler fills its page once, then waits until the page goes
    /// away.
    /// </summary>
    public sealed class Site_Spinnaker_Home : WebSitePropertyCarrier, IDisposable
    {
		/// <summary>
		/// This carrier name appears in the already-open prompt, in status text, and in the
		/// credentials lookup that LoginPage runs after a failed login.
		/// </summary>
		public override string CarrierName { get => "Spinnaker"; }
		/// <summary>
		/// A new Guid is parsed from the same literal on every read, so each call returns an equal
		/// value.
		/// </summary>
		public override Guid Carrier_Id { get => new Guid("a0ff3265-33b1-11ea-b9f6-000d3a7ae61a"); }

		/// <summary>
		/// Set by the first scan that finds a window, so the maximize and bring-to-front step runs
		/// at most once per instance.
		/// </summary>
		bool siteMaxed = false;
        /// <summary>
        /// Each per-page Visited flag is set the first time its handler runs. Later visits skip the
        /// field filling but still run that handler's forward click and wait loop.
        /// </summary>
        bool GeneralInfoPageVisited = false;
        /// <summary>
        /// The string fields from here on hold portal-ready texts that CarrierSpecificTranslator
        /// produces. They stay null until it runs, and page handlers pass them to the setters
        /// unchanged.
        /// </summary>
        string policyEffectiveDate = null;
        string construction = null;
        string hydrantDistance = null;
        string windSpeedDesign = null;
        string propertyPurchaseDate = null;
        /// <summary>
        /// Holds "Yes" or "No"; the translator starts it at "No" and changes it only for a purchase
        /// date inside its 45-day test.
        /// </summary>
        string recentPurchase = null;
        string rented3Days = null;
        string coverageDeclined = null;
        string sinkholeActivity = null;
        string exoticAnimals = null;
        string underRenovation = null;
        string existingDamage = null;
        string overWater = null;
        string heatSource = null;
        string foreclosure = null;
        string arsonFraud = null;
        /// <summary>
        /// Holds the lead's claims as returned by the claims service call in the translator;
        /// UnderWritingPage loops over it only when anyLosses is true.
        /// </summary>
        List<Claim> losses = null;
        /// <summary>
        /// Holds Coverage A after the state limits are applied, as text; for an in-range value this
        /// is the lead's own text.
        /// </summary>
        string coverageA = null;
        string coverageC = null;
        /// <summary>
        /// Set only for FL and SC leads. In FL it follows the hurricane deductible; in SC it comes
        /// from the lead's AOP value.
        /// </summary>
        string aopDeductible = null;
        /// <summary>
        /// Set only for FL leads, so it stays null for any other state; the General Info page sets
        /// it only when the portal shows the hurricane select.
        /// </summary>
        string hurricaneDeductible = null;
        string usageType = null;
        /// <summary>
        /// A day count as text, computed by GetDaysUnoccupied from the lead's months of owner
        /// occupancy.
        /// </summary>
        string daysUnoccupied = null;
        string structureType = null;
        string stories = null;
        string openingProtection = null;
        string roofShape = null;
        bool GeoCodingPageVisited = false;
        string roofMaterial = null;
        bool CoveragePageVisited = false;
        string coverageE = null;
        string PPRC = null;
        string sinkhole = null;
        string sprinklers = null;
        string fungusMold = null;
        string lossAssessment = null;
        string lawOrdinance = null;
        bool StructurePageVisited = false;
        string knobTube = null;
        string families = null;
        string fireAlarm = null;
        string burglarAlarm = null;
        string roofCover = null;
        string roofWallAttachment = null;
        string roofDeckAttachment = null;
        string secondaryWaterResistance = null;
        bool UnderwritingVisited = false;
        bool InsuredVisited = false;
        string clientTitle = null;
        string clientSuffix = null;
        string emailAddress = null;
        string maritalStatus = null;
        string phoneNumber = null;
        string phoneType = null;
        string maritalStatusCoApp = null;
        /// <summary>
        /// Holds the premium as digits and a decimal point. GetQuote clears it at the start of each
        /// pass and compares it with the live premium while it waits.
        /// </summary>
        string theQuote = "";
        /// <summary>
        /// Holds the trimmed text of the cell after the "Risk ID:" label, read only after a save
        /// with no errors.
        /// </summary>
        string pid = "";
        /// <summary>
        /// True when at least one claim is dated within 3 years; it gates the whole loss-entry
        /// block on the Underwriting page.
        /// </summary>
        bool anyLosses = false;
        /// <summary>
        /// Only the SC branch of the Structure page reads this value.
        /// </summary>
        string buildingCodeDiscount = null;
        /// <summary>
        /// Set before the Workbench click, so a second arrival at the home page goes to the error
        /// branch of HomePage.
        /// </summary>
        private bool HomePageVisited = false;

        /// <summary>
        /// All setup is passed to the base class; the private fields get their values later from
        /// CarrierSpecificTranslator.
        /// </summary>
        public Site_Spinnaker_Home(
            FormBelmeRo belmeRo,
            Client C,
            HO H,
            bool HandsFree = false,
            TreeNodeClass TreeNode = null,
            BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {

        }

        /**************************************************************************/
        protected override void OpenPolicy(string PolicyID)
        {
            // Policy IDs are searched without their zero-suffix segments, so "-0000" is stripped
            // before "-00"; in the other order, "-0000" would lose only its first "-00" and leave
            // "00" behind.
            PolicyID = PolicyID.Replace("-0000", "").Replace("-00", "");
            // Opening an existing policy starts from the Workbench link, and the result of this
            // click is not checked.
            infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName, false);
            browser.LinkByTitleClick("Workbench", new[] { "NoRegEx", "Highlight" });
            try
            {
                infoBox.Update(browser.SafehWnd(), "Waiting for Workbench to Load", LogFileName, false);
                // A failed Workbench wait is not fatal here, because the loop below still waits up
                // to 15 seconds for the search box.
                WaitForWorkBench(30);
            }
            catch { }
            // WaitTime is taken after the Workbench wait, so the 15-second limit covers only the
            // search box appearing.
            DateTime WaitTime = DateTime.Now;
            while (!browser.TextBoxByIdExists("dtSearchInput")
                && CF.ElapsedTime(WaitTime) < 15)
                CF.WaitUsingTicks(1);
            // DispatchChange and PressEnter are both sent so the page's script sees the value and
            // runs the search.
            if (browser.TextBoxByIdSetValue("dtSearchInput", PolicyID,
                new[] { "DispatchChange", "PressEnter" }) == "NoPage")
                return;
            // The Chrome-only steps sit in a try block, so a missing element or driver error ends
            // OpenPolicy quietly instead of stopping the run.
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome ChromeBrowser = browser as AutomateChrome;
                    // On Chrome, Enter is sent a second time straight to the element, and then the
                    // result row matching the ID is clicked.
                    ChromeBrowser.FindElementById("input", "dtSearchInput").SendKeys(OpenQA.Selenium.Keys.Enter);
                    CF.WaitUsingTicks(.5);
                    // The row is found by its text using the wrapper's regex option, with the ID
                    // in the form left after the suffixes were stripped above.
                    if (browser.DivByTextClick(PolicyID, new[] { "UseRegEx" }) == "NoPage")
                        return;
                }
            }
            catch { }
        }
        /**************************************************************************/
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Each scan starts with pageFound cleared, so a closed browser reports no page unless
            // this is the first run.
            pageFound = false;
            // Attaches to any window on the portal host, waiting up to AttachToPageTimeoutLength;
            // browser.Exists below shows whether one was found.
            browser.AttachToPageByURL("mcd.policyport.com", AttachToPageTimeoutLength);
            // An already-open portal is only checked on the first scan. In hands-free mode it is
            // always closed, so the run starts from a known login state.
            if (firstRun && browser.Exists)
            {
                // Hands-free runs do not ask the user, so an open session is always closed on the
                // first scan.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);                   
                    infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A new TopMost form owns the message box, so the question appears above the
                    // browser window rather than behind it.
                    if (MessageBox.Show(new Form() { TopMost = true },
                        "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                        "(No will close window and start a new session)", CarrierName + " Already Open",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // After this close, the existence check below finds no window, and because
                        // firstRun is still true the scan returns CreateSite.
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }
            // The window is checked again here because the block above may have just closed it.
            if (!browser.Exists)
            {
                // On the first run with no window open, a new session is created. On later scans,
                // a missing browser means the user or the code closed it, and the run ends.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    // Returns the base class's CreateSite as the handler; pageFound was set just
                    // above so the caller sees that a handler was chosen.
                    return CreateSite;
                }

                pageFound = false;
                return null;
            }
            // The window is maximized only once, so later scans do not fight a user who resizes
            // it.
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
            // From here on a window exists. pageFound is set before the page checks, so it stays
            // true even when no marker matches and null is returned.
            pageFound = true;
            firstRun = false;
            // The page checks run in order and the first match wins, so a page that shows markers
            // for two handlers goes to the earlier one.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            else if (browser.TextBoxByIdExists("log"))
            {
                // The login page is recognised by its username box, before any hands-free logout
                // check, so a fresh login screen is never logged out of.
                return LoginPage;
            }
            else
            {
                // In hands-free mode, reaching any page other than login without having logged in
                // means an old session is still live. The code logs it out so quotes are never run
                // under someone else's login.
                if (!LoginVisited && handsFree)
                {
                    // Logout is clicked by link text with default options, then one second is
                    // allowed for the login box to appear.
                    browser.LinkByTextClick("Logout");
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("log"))
                    {
                        // still logged in after attempting to log out, skip site with zero quote.
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        // Returns null after closing, so the next scan finds no window and, with
                        // firstRun already false, returns null again and the run ends.
                        browser.Close();
                        return null;
                    }
                }
                // HomePageVisited stops the home handler from running again while the Workbench
                // link stays in the page header.
                if (browser.LinkByTitleExists("Workbench") && !HomePageVisited)
                    return HomePage;
                else if (browser.LinkByIdExists("headerForm:startNewButton"))
                    return NewQuotePage;
                else if (browser.ButtonByTextExists("New Risk", new[] { "UseRegEx" }))
                    return WorkBenchPage;
                else if (browser.TextBoxByIdExists("General.Basic.namedInsured.firstName"))
                    return GeneralInfoPage;
                else if (browser.SelectListByIdExists("Coverages.Basic.coverageE") || browser.SelectListByIdExists("Coverages.Optional.lossAssessmentCoverage"))
                    return CoveragesPage;
                else if (browser.SelectListByIdExists("Structure.protectionDeviceFire") || browser.SelectListByIdExists("Structure.Basic.protectionDeviceFire"))
                    return Structure;
                else if (browser.SelectListByIdExists("Underwriting.recentPurchase"))
                    return UnderWritingPage;
                else if (browser.TextBoxByIdExists("Insured.insuredDOB"))
                    return Insured;
                else if (browser.TextBoxByIdExists("General.Geo.squareFootage"))
                    return GeoCodingPage;
                else
                    return null;
            }
        }

        /**************************************************************************/
        protected override string LoginPage()
        {
            // LoginPage returns empty text on every path; the outcome is carried by result, valid,
            // the zero quote or the window state.
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // Credentials are typed only once. After that the loop only watches for the result, so
            // a failed login is not retried with the same values over and over.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            // BadLoginAlerted is local, so it resets each time LoginPage is entered, and a later
            // visit can prompt the user again.
            bool BadLoginAlerted = false;
            // The loop runs while the Login button is still shown. It ends when the login
            // succeeds, the window closes, or the user skips or cancels.
            while (browser.ButtonByTextExists("Login")
                && NextSite == false
                && CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                // The auth message is read once per pass and reused by the failure test and the
                // lockout test below.
                string loginMessage = browser.DivByIdGetText("focustech-auth-login-msg");
                // Three different failure texts are checked because the login page can report a
                // bad password in more than one place.
                if (browser.DivByIdGetText("wpmem_msg").Contains("Login Failed!")
                    || browser.DivByTextExists("Invalid username or password.")
                    || loginMessage.Contains("Incorrect username or password"))
                {
                    // Closing the browser lets the next scan find no window and end the run after
                    // the zero quote has been recorded.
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
                        // In attended mode the user is asked for new credentials only once per
                        // page. The form is refilled only if the username or password actually
                        // changed.
                        if (!BadLoginAlerted)
                        {
                            BadLoginAlerted = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            CarrierLoginInfo previousLogin = CLI;
                            // Asks the user to check or enter credentials for this carrier, with
                            // the lead's state in upper case; GetQuotingLogins then reloads CLI.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool credentialsChanged = false;
                            if (previousLogin.Username != CLI.Username ||
                                previousLogin.Password != CLI.Password)
                                credentialsChanged = true;
                            if (credentialsChanged)
                                FillLogin();
                        }
                    }
                }
                else if (!(String.IsNullOrEmpty(loginMessage)) && (loginMessage.Contains("Account has been locked for 5 minutes") || loginMessage.Contains("Password reset required for the user")))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), loginMessage, LogFileName, false);
                        CreateZeroQuote(loginMessage);
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // In attended mode the lockout zero quote is recorded once per visit, and
                        // the loop keeps waiting until the user closes the site, skips or cancels.
                        if (!BadLoginAlerted)
                        {
                            CreateZeroQuote(loginMessage);
                            infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, true);
                            BadLoginAlerted = true;
                        }
                    }
                }
            }
            // Reached when the Login button is gone or the run was skipped or cancelled; the next
            // scan decides which page follows.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        protected override void FillLogin()
        {
            // Each step stops the rest when the wrapper reports NoPage, so a closed window does
            // not lead to further lookups.
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("log", CLI.Username,
                new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            // The password is set with the wrapper's Password option and no DispatchChange, unlike
            // most fields in later pages.
            if (browser.TextBoxByIdSetValue("password", CLI.Password,
                new[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            // The Login button is found by its text; LoginPage's loop then watches for it to
            // disappear.
            if (browser.ButtonByTextClick("Login", new[] { "Highlight" }) == "NoPage")
                return;
        }

        /**************************************************************************/
        private string HomePage()
        {
            // HomePage runs the Workbench switch once; any later arrival is treated as a failure
            // to start a quote.
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomePageVisited)
            {
                // The flag is set before the click, so even if the click or the wait fails, the
                // next arrival goes to the else branch below.
                HomePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName, false);
                // NoWait is used because the Workbench may open in another window, and
                // WaitForWorkBench below re-attaches to it.
                if (browser.LinkByTitleClick("Workbench", new[] { "NoRegEx", "Highlight", "NoWait" }) == "NoPage")
                    return "Closed Unexpectedly";
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Waiting for Workbench to Load", LogFileName, false);
                    bool workbenchLoaded = WaitForWorkBench(30);

                    // The checks below run only if a window is still attached after
                    // WaitForWorkBench, which may have closed one and attached to another.
                    if (browser.Exists)
                    {
                        // An error title after switching to the Workbench ends the quote with a
                        // zero quote.
                        if (browser.Title.Contains("Internal Server Error"))
                        {
                            CreateZeroQuote("Internal Server Error in Spinnaker");
                            // Hands-free mode closes the windows and logs out; attended mode
                            // leaves the error on screen for the user.
                            if (handsFree)
                            {
                                browser.Close();
                                browser.LinkByTextClick("Logout");
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Internal Server Error, resolve error or close site to continue", LogFileName, true);
                            }
                            // Waits while the browser is back on the login page after the error,
                            // so a scan does not start during the logout.
                            while (browser.Title == "Login")
                                CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            // make sure the user has the network role to create quotes
                            if (!browser.LinkByIdExists("headerForm:startNewButton"))
                            {
                                // Without the start-new link the quote cannot be started, so both
                                // modes record a zero quote with the same reason.
                                if (handsFree)
                                {
                                    CreateZeroQuote("The agent does not have the ability to create new quotes.");
                                    browser.Close();
                                    // Close comes before Logout; the Logout click is aimed at
                                    // whatever window the browser attaches to next.
                                    browser.LinkByTextClick("Logout");
                                    if (browser.Exists)
                                        browser.Close();
                                }
                                else
                                {
                                    // In attended mode the window stays open, so the user can
                                    // carry on by hand and the scans keep matching pages.
                                    infoBox.Update(browser.SafehWnd(), "Start new quote button not found, the agent may not have the ability to create new quotes, continue quote by hand until page is found or close site to continue", LogFileName, true);
                                    CreateZeroQuote("The agent does not have the ability to create new quotes.");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the Workbench steps are logged and swallowed, so the handler
                    // still returns and the next scan decides the page.
                    Logging.writeLog("Error connecting to Workbench " + ex.Message, LogFileName);
                }
            }
            else
            {
                // Reaching the home page a second time means starting the quote did not move off
                // it, so this is treated as a site error.
                CreateZeroQuote("Error on Spinnaker site when starting a quote. Please verify logins have access and site is working properly.");
                // Hands-free mode closes this window, logs out of whatever window is attached
                // next, and closes any portal window still open.
                if (handsFree)
                {
                    browser.Close();
                    browser.LinkByTextClick("Logout");
                    // Re-attaches to any remaining portal window so it can be closed as well.
                    browser.AttachToPageByURL("mcd.policyport.com", 2);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    // Attended mode shows the same status text as the server-error branch above
                    // and leaves the window to the user.
                    infoBox.Update(browser.SafehWnd(), "Internal Server Error, resolve error or close site to continue", LogFileName, true);
                }
                while (browser.Title == "Login")
                    CF.WaitUsingTicks(1);
            }
            // Both branches end here with empty text, including after the zero quote, so the next
            // scan decides what to do.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string WorkBenchPage()
        {
            // WorkBenchPage starts a new risk for the lead's state and then follows the quote into
            // its classic window.
            infoBox.Update(browser.SafehWnd(), "Workbench Page", LogFileName, false);
            infoBox.Update(browser.SafehWnd(), "Clicked New Risk", LogFileName, false);
            // Each click stops the handler with "Closed Unexpectedly" when the wrapper reports
            // NoPage, leaving later steps unrun.
            if (browser.ButtonByTextClick("New Risk", new[] { "Highlight" }) == "NoPage")
                return "Closed Unexpectedly";
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName, false);
            // The state dropdown is opened by ID before the state is picked by its button text.
            if (browser.ButtonByIdClick("ddSelectState", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                return "Closed Unexpectedly";
            // The state is picked by its button text. The policy-type tile ID is built from the
            // state code, e.g. "FL" gives MCD_FL_Voluntary_HO6.
            if (browser.ButtonByTextClick(ho.State, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                return "Closed Unexpectedly";
            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
            if (browser.DivByIdClick("MCD_" + ho.State + "_Voluntary_HO6", new[] { "Highlight" }) == "NoPage")
                return "Closed Unexpectedly";
            // New Risk may open a quick-quote window. That window is switched to Classic Quote,
            // and any window that has already reached the classic app is closed. The loop repeats
            // until the Workbench button is gone.
            while (browser.ButtonByTextExists("New Risk", new[] { "UseRegEx" })
                && NextSite == false
                && CancelQuoting == false)
            {
                // currentURL is taken before switching windows, so this pass can return to the
                // window it started from.
                string currentURL = browser.GETURL();
                CF.WaitUsingTicks(1);
                // Looks for a quick-quote window; when none is found, browser.Exists is false and
                // the Classic Quote click is skipped for this pass.
                browser.AttachToPageByURL("https://mcd.policyport.com/quick-quote-ng/", AttachToPageTimeoutLength);
                if (browser.Exists)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Classic Quote", LogFileName, false);
                    if (browser.ButtonByTextClick("Classic Quote", new[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
                // A second attach looks for a window already in the classic quote app; the URL
                // check guards against the attach leaving another window selected.
                browser.AttachToPageByURL("https://mcd.policyport.com/q2i-ng5/", AttachToPageTimeoutLength);
                if (browser.Exists && browser.GETURL().Contains("https://mcd.policyport.com/q2i-ng5/"))
                {
                    // Goes back to the window that was active at the start of this pass before
                    // closing. This closes that window and leaves the classic quote window open.
                    browser.AttachToPageByURL(currentURL, AttachToPageTimeoutLength, false);
                    browser.Close();
                }
            }
            // One spinner wait of up to 30 seconds before the next scan looks at the page.
            WaitForSpinner(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Picks the state's HO6 form if the dropdown is shown, clicks Start New, then waits until
        /// the start link is gone or a quote window opens.
        /// </summary>
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            // The dropdown is optional; when absent, the default form on the page is used.
            if (browser.SelectListByIdExists("headerForm:polFormDropDown"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
                // The dropdown text is built from the state code, e.g. "FL HO6 Voluntary".
                if (browser.SelectListByIdSetBySelection("headerForm:polFormDropDown", ho.State + " HO6 Voluntary", new[] { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            // The start link is clicked only when present, so a page already past this step goes
            // straight to the wait loop.
            if (browser.LinkByIdExists("headerForm:startNewButton"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Start New", LogFileName, false);
                if (browser.LinkByIdClick("headerForm:startNewButton", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            // The quote may open in a separate q2i-ng5 window. That window is closed and the loop
            // stops; otherwise the code re-attaches to the current page and polls again.
            while (browser.LinkByIdExists("headerForm:startNewButton")
                && NextSite == false
                && CancelQuoting == false)
            {
                // currentURL is taken at the start of each pass so the loop can return to this
                // window if no quote window is found.
                string currentURL = browser.GETURL();
                CF.WaitUsingTicks(1);
                // A one-second attach timeout keeps each pass short while the new window is still
                // opening.
                browser.AttachToPageByURL("https://mcd.policyport.com/q2i-ng5/", 1);
                if (browser.Exists && browser.GETURL().Contains("https://mcd.policyport.com/q2i-ng5/"))
                {
                    // Only a window whose URL really is in the quote app is closed, and the loop
                    // ends right away.
                    browser.Close();
                    break;
                }
                // Returns to the window from the start of the pass before the start link is
                // checked again.
                browser.AttachToPageByURL(currentURL, 1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string GeneralInfoPage()
        {
            // GeneralInfoPage fills the named insured, property address and basic rating fields,
            // then moves on to Geo.
            infoBox.Update(browser.SafehWnd(), "Insured Info Page", LogFileName, false);
            // The fields are filled only on the first visit, so a return to this page keeps the
            // user's edits. The navigate-and-wait part below still runs every time.
            if (!GeneralInfoPageVisited)
            { 
                GeneralInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.firstName", client.NameFirst,
                new[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                // Sends input and blur events after each value so the page's framework commits the
                // field, not just the DOM value.
                DispatchInputBlur("General.Basic.namedInsured.firstName");
                // Optional name and address parts are skipped when blank, so the portal's own
                // field content is left as it is.
                if (!String.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.middleName", client.NameMiddle,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.namedInsured.middleName");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.lastName", client.NameLast,
                new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.namedInsured.lastName");
                // Date of birth is set only when the portal shows the box on this page; the
                // Insured page checks for its own DOB box as well.
                if (browser.TextBoxByIdExists("General.Basic.insuredDOB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.insuredDOB", client.DateOfBirth,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.insuredDOB");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.address1", ho.Address,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.propertyAddress.address1");
                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.address2", ho.Address2,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.propertyAddress.address2");
                }
                // The spinner wait lets the portal's address lookup finish before the city box is
                // read.
                WaitForSpinner(1);
                // The city is filled only if address lookup has not already filled it. Note that
                // the check reads a different ID from the one it sets.
                if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("General.Basic.addressCity")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.addressCity", ho.City,
                        new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.propertyAddress.addressCity");
                }
                WaitForSpinner(1);
                // The address-dialog steps are Chrome-only and fully wrapped; FindElement failing
                // when no dialog is on screen lands in the catch.
                try
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome browserChrome = browser as AutomateChrome;
                        // After the address is entered, the portal may show address matches. The
                        // first match is taken; if there are none, the first button of the map
                        // dialog accepts the address as typed. A missing dialog is ignored.
                        IWebElement theDiv = browserChrome.FindElement("div", "class", "address-info");

                        if (theDiv.Displayed)
                        {
                            ReadOnlyCollection<IWebElement> theUL = browserChrome.FindElements("ul", "class", "found-addresses");
                            // Both the list and at least one li item must exist before the first
                            // item's first button is clicked.
                            if (theUL.Count > 0 && theUL[0].FindElements(By.XPath(".//li")).Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Address Found", LogFileName, false);
                                theUL[0].FindElements(By.XPath(".//li"))[0].FindElements(By.XPath(".//button"))[0].Click();
                            }
                            else
                            {
                                // The map dialog is searched again by its own class, and its first
                                // button is clicked without checking its text.
                                theDiv = browserChrome.FindElement("div", "class", "mapSpotting-dialogue");
                                infoBox.Update(browser.SafehWnd(), "Selecting Address Entered", LogFileName, false);
                                theDiv.FindElements(By.XPath(".//button"))[0].Click();
                            }
                            WaitForSpinner(1);
                        }
                    }
                }
                catch { }
                // Gives the page up to 10 seconds to finish loading after the address dialog
                // before polling for the county box.
                browser.WaitForComplete(10);
                DateTime WaitTime = DateTime.Now;
                // Waits up to 20 seconds for the county box, which appears only after the address
                // has been resolved.
                while (!browser.TextBoxByIdExists("General.Basic.county") && CF.ElapsedTime(WaitTime) < 20)
                    CF.WaitUsingTicks(1);

                // County and zip are set only when address lookup left them blank, so values the
                // portal filled from the address are kept.
                if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("General.Basic.county")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.county", ho.County,
                        new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.county");
                }
                if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("General.Basic.propertyAddress.addressZip")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.addressZip", ho.Zip,
                        new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.propertyAddress.addressZip");
                }
                WaitForSpinner(1);
                // A further one-second pause before the effective date, whose value is compared as
                // exact text.
                CF.WaitUsingTicks(1);
                // The effective date is set only when it differs, because each change triggers a
                // page update that the spinner waits below cover.
                if (browser.TextBoxByIdGetValue("General.Basic.effectiveDate") != policyEffectiveDate)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.effectiveDate", policyEffectiveDate,
                        new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.effectiveDate");
                    WaitForSpinner(1);
                    CF.WaitUsingTicks(1);
                }
                // Select lists get DispatchChange from the setter and then only a blur, while text
                // boxes also get an input event through DispatchInputBlur.
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.construction", construction,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.construction");
                WaitForSpinner(1);
                // Year built is sent from the lead as given; the Geo page later compares it with
                // the geocoded value.
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.yearBuilt", ho.YearBuilt,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.yearBuilt");
                WaitForSpinner(1);
                // hydrantDistance is "Yes" or "No"; an unknown hydrant distance maps to "Yes" in
                // GetFireHydrant.
                infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.fireHydrantWithin1000feet", hydrantDistance,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.fireHydrantWithin1000feet");
                WaitForSpinner(1);
                infoBox.Update(browser.SafehWnd(), "Setting Dwelling (Coverage A)", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.coverageA", coverageA,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.coverageA");
                // Coverage A triggers a longer recalculation, so the spinner is awaited twice.
                WaitForSpinner(1);
                WaitForSpinner(1);
                // coverageC may have been raised to 25000 for a 2% FL hurricane deductible, and it
                // was clamped to the state's limits.
                infoBox.Update(browser.SafehWnd(), "Setting Contents (Coverage C)", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.coverageC", coverageC,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.coverageC");
                WaitForSpinner(1);
                // The AOP deductible select is filled without a spinner wait, unlike the coverage
                // boxes above it.
                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.aopDeductible", aopDeductible,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.aopDeductible");
                // The hurricane deductible select only exists for some states, so it is set only
                // when present.
                if (browser.SelectListByIdExists("General.Basic.hurricaneDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("General.Basic.hurricaneDeductible", hurricaneDeductible,
                        new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchBlur("General.Basic.hurricaneDeductible");
                }
                // usageType is the portal's wording, e.g. "Primary" becomes "Owner's Residence".
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.usageType", usageType,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.usageType");
                // daysUnoccupied is a day count, e.g. a lead with "12" months owner-occupied sends
                // "0".
                infoBox.Update(browser.SafehWnd(), "Setting Days Unoccupied", LogFileName, false);
                if (browser.TextBoxByIdSetValue("General.Basic.daysUnoccupied", daysUnoccupied,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("General.Basic.daysUnoccupied");
                // structureType depends on the state, e.g. "Single Family" becomes "Dwelling" in
                // FL and "Condo" in SC.
                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.structureType", structureType,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.structureType");
                // Stories are typed only if the box is shown; the Geo page compares the same
                // translated value with its own stories box.
                if (browser.TextBoxByIdExists("General.Basic.numberOfStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.numberOfStories", stories,
                        new[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Basic.numberOfStories");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                // openingProtection is the state-specific text from GetOpeningProtection, e.g.
                // "Hurricane" in FL.
                if (browser.SelectListByIdSetBySelection("General.Basic.openingProtection", openingProtection,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.openingProtection");
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("General.Basic.roofShape", roofShape,
                    new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchBlur("General.Basic.roofShape");
            }
            // Hands-free mode clicks the Geo link by ID; attended mode only shows a prompt and
            // leaves the click to the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Geo", LogFileName, false);
                browser.LinkByIdClick("general.geo", new[] { "Highlight" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Insured Info page complete. Verify Entries and Click Geo", LogFileName, true);
            }
            // Waits for the page to change, whether the code clicked Geo or the user did.
            while (browser.TextBoxByIdExists("General.Basic.namedInsured.firstName")
                && NextSite == false
                && CancelQuoting == false)
                CF.WaitUsingTicks(1);
            // Runs on every visit, after the first-name box is gone or the run was skipped or
            // cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Many fields only register a value after an input event followed by a blur, so the two
        /// are always sent together.
        /// </summary>
        private void DispatchInputBlur(string id)
        {
            // The input event is sent before the blur, in the same order as a user typing and then
            // leaving the field.
            browser.ElementByIdDispatchInput(id);
            browser.ElementByIdDispatchBlur(id);
        }

        /// <summary>
        /// GeoCodingPage checks the portal's geocoded values against the lead and changes only
        /// those that differ.
        /// </summary>
        private string GeoCodingPage()
        {
            infoBox.Update(browser.SafehWnd(), "GeoCoding Page", LogFileName, false);
            // Each Geo field is compared before setting, so values the portal got from geocoding
            // are kept when they already match. Each field is in its own try block, so one missing
            // field does not skip the rest.
            if (!GeoCodingPageVisited)
            { 
                // The flag is set before any field work, so a NoPage return part way through is
                // not followed by a refill on the next visit.
                GeoCodingPageVisited = true;

                try
                {
                    if (browser.TextBoxByIdExists("General.Geo.yearBuilt"))
                    {
                        // The comparison is exact text, so any difference in formatting between
                        // the portal and the lead causes a rewrite.
                        if (browser.TextBoxByIdGetValue("General.Geo.yearBuilt") != ho.YearBuilt)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("General.Geo.yearBuilt", ho.YearBuilt,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("General.Geo.yearBuilt");
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Year Built Correct", LogFileName, false);
                        }
                    }
                }
                catch { }
                try
                {
                    if (browser.TextBoxByIdExists("General.Geo.squareFootage"))
                    {
                        if (browser.TextBoxByIdGetValue("General.Geo.squareFootage") != ho.SquareFeet)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("General.Geo.squareFootage", ho.SquareFeet,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("General.Geo.squareFootage");
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Square Feet Correct", LogFileName, false);
                        }
                    }
                }
                catch { }
                try
                {
                    // The select ID is kept in one variable because it is used for the check, the
                    // set and the events.
                    string SelectionID = "General.Geo.roofMaterial";
                    if (browser.SelectListByIdExists(SelectionID))
                    {
                        // Compares the visible selection text with the translated roof material,
                        // e.g. "Asphalt Shingle" on the lead is compared as "Shingles: Asphalt or
                        // Composition".
                        if (browser.SelectListByIdGetSelection(SelectionID) != roofMaterial)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(SelectionID, roofMaterial,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur(SelectionID);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Roof Material Correct", LogFileName, false);
                        }
                    }
                }
                catch { }
                // The wind pool answer is set only while it is still unanswered. "Yes" is used
                // only when the lead says it is wind-only eligible; anything else becomes "No".
                if (browser.SelectListByIdGetSelection("General.Geo.windClass") == "Select One")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windpool", LogFileName, false);
                    // Any WindOnlyEligible value other than exactly "Yes", including null, sends
                    // "No".
                    if (browser.SelectListByIdSetBySelection("General.Geo.windClass", ho.WindOnlyEligible == "Yes" ? "Yes" : "No",
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Geo.windClass");
                }
                try
                {
                    if (browser.TextBoxByIdExists("General.Geo.numberOfStories"))
                    {
                        // Compared with the translated stories, e.g. a "Bi-Level" lead is compared
                        // as "2".
                        if (browser.TextBoxByIdGetValue("General.Geo.numberOfStories") != stories)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("General.Geo.numberOfStories", stories,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("General.Geo.numberOfStories");
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Stories Correct", LogFileName, false);
                        }
                    }
                }
                catch { }
            }
            // Hands-free mode clicks Coverages by link text; attended mode only prompts the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName, false);
                browser.LinkByTextClick("Coverages", new[] { "Highlight" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "GeoCoding page complete. Verify Entries and Click Coverages", LogFileName, true);
            }
            // Local to this visit, so a later visit to the Geo page allows one more retry.
            bool yearBuiltRetried = false;
            // While still on Geo, the code watches the error list. A "Missing year built" error
            // gets one more entry of the year and one more click; yearBuiltRetried stops further
            // retries.
            while (browser.TextBoxByIdExists("General.Geo.territory")
                && NextSite == false
                && CancelQuoting == false)
            {
                // Errors are read each second while the territory box is shown; an empty result
                // from a failed lookup means no retry happens.
                string strErrors = Errors();
                if (strErrors.Contains("Missing year built") && !yearBuiltRetried)
                {
                    yearBuiltRetried = true;
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built Again", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Geo.yearBuilt", ho.YearBuilt,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("General.Geo.yearBuilt");
                    // After the retry the same forward action is repeated, so hands-free mode
                    // clicks Coverages a second time.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName, false);
                        browser.LinkByTextClick("Coverages", new[] { "Highlight" });
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Year Built entered again, Verify Entries and Click Coverages", LogFileName, true);
                    }
                }
                // One-second polling interval for the territory box and the error list.
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string CoveragesPage()
        {
            // CoveragesPage sets the chosen coverages once, records the coverage amounts and two
            // option results, then moves to Structure.
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName, false);
            if (!CoveragePageVisited)
            { 
                CoveragePageVisited = true;

                // coverageE is a state tier, e.g. "$200,000" in FL becomes "300,000".
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Coverages.Basic.coverageE", coverageE,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Coverages.Basic.coverageE");
                // Coverages are read right after Coverage E is set, before the optional fields
                // change the page.
                GetCurrentCoverages();
                // expand optional if needed
                if (browser.LinkByIdExists("coverages.optional"))
                {
                    // The optional section is opened before the optional selects below are checked
                    // or set.
                    browser.LinkByIdClick("coverages.optional");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                // PPRC is "Yes" or "No" from the lead's replacement-cost flag.
                if (browser.SelectListByIdSetBySelection("Coverages.Basic.personalPropertyReplacementCost", PPRC,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Coverages.Basic.personalPropertyReplacementCost");
                // Ordinance or law is set only when its select exists; lawOrdinance defaults to
                // "10%" for any unlisted lead value.
                if (browser.SelectListByIdExists("Coverages.Optional.ordinanceOrLaw"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.ordinanceOrLaw", lawOrdinance,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Optional.ordinanceOrLaw");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                // lossAssessment is a state tier, e.g. "$5,000" becomes "3,000" in FL and "10,000"
                // in SC.
                if (browser.SelectListByIdSetBySelection("Coverages.Basic.lossAssessmentCoverage", lossAssessment,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Coverages.Basic.lossAssessmentCoverage");
                // The disabled check reads the "Optional" ID but the value is set on the "Basic"
                // ID. The special-coverage block below follows the same pattern.
                if (!browser.SelectListByIdIsDisabled("Coverages.Optional.limitedFungiCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi Coverage - Section I", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Basic.limitedFungiCoverage", fungusMold,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Basic.limitedFungiCoverage");
                }

                if (!browser.SelectListByIdIsDisabled("Coverages.Optional.specialCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A Special Coverage", LogFileName, false);
                    // Special coverage is set to "Yes" whenever its select is enabled, whatever
                    // the lead says.
                    if (browser.SelectListByIdSetBySelection("Coverages.Basic.specialCoverage", "Yes",
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Basic.specialCoverage");
                }
                // Rented-to-others is set only for rental leads, and only when the portal shows
                // the field enabled.
                if (ho.UsageType == "Rental" &&
                     browser.SelectListByIdExists("Coverages.Optional.rented") &&
                     !browser.SelectListByIdIsDisabled("Coverages.Optional.rented"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Rented to Others", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.rented", "Yes",
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Optional.rented");
                }

                if (browser.SelectListByIdExists("Coverages.Basic.sinkhole"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName, false);
                    // sinkhole is always "Excluded" from the translator, whatever the lead asked
                    // for.
                    if (browser.SelectListByIdSetBySelection("Coverages.Basic.sinkhole", sinkhole,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Basic.sinkhole");
                }
                // Flood is added only when the lead asks for the endorsement and the portal offers
                // it.
                if (ho.FloodEndorsement && browser.SelectListByIdExists("Coverages.Optional.floodCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage", LogFileName, false);
                    // The flood select is set to the fixed text "Included".
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.floodCoverage", "Included",
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Coverages.Optional.floodCoverage");
                }
            }

            // The ordinance-or-law and replacement-cost results are read every time, so changes
            // made by hand are recorded too.
            PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("Coverages.Basic.ordinanceOrLaw");
            // The result is true only for exactly "Yes"; when the select is absent the earlier PQ
            // value is kept.
            if (browser.SelectListByIdExists("Coverages.Optional.personalPropertyReplacementCost"))
                PQ.OptionalPersonalPropertyReplacementCost = browser.SelectListByIdGetSelection("Coverages.Optional.personalPropertyReplacementCost") == "Yes";
            // Hands-free mode clicks Structure by link text; attended mode prompts the user
            // instead.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Structure", LogFileName, false);
                browser.LinkByTextClick("Structure", new[] { "Highlight", "NoRegEx" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverage page complete. Verify Entries and Click Structure", LogFileName, true);
            }
            // Either select still present means the Coverages page is still shown.
            while ((browser.SelectListByIdExists("Coverages.Optional.personalPropertyReplacementCost") || browser.SelectListByIdExists("Coverages.Basic.coverageE"))
                && NextSite == false
                && CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
            }
            // Reached once both Coverages markers are gone or the run was skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string Structure()
        {
            // Structure fills the building and protection fields once, then corrects a rejected
            // deck attachment before moving on.
            infoBox.Update(browser.SafehWnd(), "Structure Page", LogFileName, false);
            if (!StructurePageVisited)
            {
                StructurePageVisited = true;

                // Roof material is optional on this page; it is the same translated value that the
                // Geo page compares.
                if (browser.SelectListByIdExists("Structure.Basic.roofMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.roofMaterial", roofMaterial,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Structure.Basic.roofMaterial");
                    // A second roof material select appears once the first is set; it is set to
                    // "None".
                    if (browser.SelectListByIdExists("Structure.Basic.roofMaterial2"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Roof Material", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.roofMaterial2", "None",
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.roofMaterial2");
                    }
                }
                if (browser.SelectListByIdExists("Structure.Basic.knobAndTubeOrAluminumWiring"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Knob and Trube / Fuse Wiring", LogFileName, false);
                    // knobTube is "Yes" only when the lead's electrical type is exactly "Knob and
                    // Tube".
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.knobAndTubeOrAluminumWiring", knobTube,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Structure.Basic.knobAndTubeOrAluminumWiring");
                }
                if (browser.SelectListByIdExists("Structure.Basic.numFamilies"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
                    // families is "1" or "2"; any lead count from 2 to 9 is sent as "2".
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.numFamilies", families,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Structure.Basic.numFamilies");
                }
                // The unit floor and stories are entered from the raw lead values, not the
                // translated ones.
                infoBox.Update(browser.SafehWnd(), "Setting Unit Floor Level", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Structure.Basic.unitFloor", ho.Floor,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Structure.Basic.unitFloor");
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                // fireAlarm maps both "Smoke Alarm" and "Local Fire Alarm" to "Local".
                if (browser.SelectListByIdSetBySelection("Structure.Basic.protectionDeviceFire", fireAlarm,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Structure.Basic.protectionDeviceFire");
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                // burglarAlarm maps "Rep to Central Station" to "Central Monitoring Station" and
                // unlisted values to "None".
                if (browser.SelectListByIdSetBySelection("Structure.Basic.protectionDeviceBurglar", burglarAlarm,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Structure.Basic.protectionDeviceBurglar");
                infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Structure.Basic.fireSprinkler", sprinklers,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Structure.Basic.fireSprinkler");
                infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Structure.Basic.numberOfStories", ho.Stories,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Structure.Basic.numberOfStories");
                // One-second pause after the stories box, before the state-specific fields.
                CF.WaitUsingTicks(1);
                // Wind-mitigation fields apply to FL only. With a mitigation form, every field is
                // set; without one, only defaults the portal leaves blank or "N/A" are filled,
                // plus the concrete-deck case.
                if (ho.State == "FL")
                {
                    // With a mitigation form every wind field is written from the translated
                    // values, even when the portal already shows a value.
                    if (ho.HaveWindMitForm)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.roofCover", roofCover,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.roofCover");
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.roofDeckAttachment", roofDeckAttachment,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.roofDeckAttachment");
                        infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.roofToWallAttachment", roofWallAttachment,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.roofToWallAttachment");
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.openingProtection", openingProtection,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.openingProtection");
                        // Wind speed is skipped when the lead value was not 100, 110 or 120,
                        // because GetWindDesign returns empty text then.
                        if (!String.IsNullOrWhiteSpace(windSpeedDesign))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed Design", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("Structure.Basic.windSpeedDesign", windSpeedDesign,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("Structure.Basic.windSpeedDesign");
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Structure.Basic.secWaterResistance", secondaryWaterResistance,
                            new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Structure.Basic.secWaterResistance");
                    }
                    else
                    {
                        // Without a form, wind speed is written only when the portal shows "N/A"
                        // and a mapped value exists.
                        if (browser.SelectListByIdExists("Structure.Basic.windSpeedDesign") && browser.SelectListByIdGetSelection("Structure.Basic.windSpeedDesign") == "N/A" && !String.IsNullOrWhiteSpace(windSpeedDesign))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed Design", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("Structure.Basic.windSpeedDesign", windSpeedDesign,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("Structure.Basic.windSpeedDesign");
                        }
                        // The deck attachment is filled only when the portal left the select
                        // blank.
                        if(browser.SelectListByIdExists("Structure.Basic.roofDeckAttachment") &&
                            String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Structure.Basic.roofDeckAttachment")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("Structure.Basic.roofDeckAttachment", roofDeckAttachment,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("Structure.Basic.roofDeckAttachment");
                        }
                        // A concrete-deck roof is the only case that needs cover, wall attachment
                        // and water resistance set without a mitigation form. The translator sets
                        // the last two to "N/A" in that case.
                        if (roofCover == "Reinforced Concrete Roof Deck")
                        {
                            // Roof cover is written only in the concrete case; other roofs keep
                            // the portal's own cover value.
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("Structure.Basic.roofCover", roofCover,
                                new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("Structure.Basic.roofCover");
                            if (roofWallAttachment == "N/A")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("Structure.Basic.roofToWallAttachment", roofWallAttachment,
                                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                DispatchInputBlur("Structure.Basic.roofToWallAttachment");
                            }
                            if (secondaryWaterResistance == "N/A")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("Structure.Basic.secWaterResistance", secondaryWaterResistance,
                                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                DispatchInputBlur("Structure.Basic.secWaterResistance");
                            }
                        }
                    }
                }
                else if (ho.State == "SC")
                {
                    // SC sets building-code compliance from the lead: "Yes" gives "Compliant",
                    // "No" gives "Non-Compliant", and blank or other values give "Unknown".
                    infoBox.Update(browser.SafehWnd(), "Setting International Building Code", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.complianceBuildingCode", buildingCodeDiscount,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Structure.Basic.complianceBuildingCode");
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.", openingProtection,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Structure.Basic.");
                }
            }

            // Errors are read on every visit, including revisits, so a deck-attachment rejection
            // can be corrected before leaving the page.
            string errors = Errors();
            // If the portal rejects the deck attachment, it is set again. When no value was
            // mapped, the option with value "A" is chosen.
            if (handsFree && errors.Contains("The Roof Deck Attachment value can only be"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                // A mapped value is used when there is one; every mapping returns non-empty text,
                // so the blank case arises only if the translator did not run.
                if (!String.IsNullOrWhiteSpace(roofDeckAttachment))
                {
                    if (browser.SelectListByIdSetBySelection("Structure.Basic.roofDeckAttachment", roofDeckAttachment,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // This setter matches the option's value attribute instead of its text.
                    if (browser.SelectListByIdSetByValue("Structure.Basic.roofDeckAttachment", "A",
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                }
                DispatchInputBlur("Structure.Basic.roofDeckAttachment");

            }

            // Hands-free mode clicks the Underwriting link; attended mode prompts the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Underwriting", LogFileName, false);
                browser.LinkByTextClick("Underwriting", new[] { "Highlight" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Structure page complete. Verify Entries and Click Underwriting", LogFileName, true);
            }
            // Either fire-alarm select ID means the Structure page is still shown.
            while ((browser.SelectListByIdExists("Structure.protectionDeviceFire") || browser.SelectListByIdExists("Structure.Basic.protectionDeviceFire"))
                && NextSite == false
                && CancelQuoting == false)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string UnderWritingPage()
        {
            // UnderWritingPage answers the eligibility questions, enters recent losses, then moves
            // to the Insured page.
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);
            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Recent Purchase", LogFileName, false);
                // recentPurchase is "Yes" only when the translator's 45-day test on the purchase
                // date passed.
                if (browser.SelectListByIdSetBySelection("Underwriting.recentPurchase", recentPurchase,
                    new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                DispatchInputBlur("Underwriting.recentPurchase");
                if (browser.SelectListByIdExists("Underwriting.recentCoverage"))
                {
                    // A currently-insured answer of "N/A" is sent as "No"; other values go to the
                    // select unchanged.
                    string userinput = ho.CurrentlyInsured == "N/A" ? "No" : ho.CurrentlyInsured;
                    infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.recentCoverage", userinput,
                        new[] { "Highlight", "Blur", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.recentCoverage");
                }
                // Only losses dated within the last 3 years are entered; this uses the same test
                // the translator uses to set anyLosses. Each loss opens a new row with the plus
                // button.
                if (anyLosses)
                {
                    // losses cannot be null here, because anyLosses is set only inside the
                    // translator's loop over the same list.
                    foreach (Claim claim in losses)
                    {
                        if (String.IsNullOrEmpty(claim.Date) == false
                            && CF.GetYearsDifferenceFromDate(claim.Date) <= 3)
                        {
                            // click the plus button
                            try
                            {
                                // The plus button is Chrome-only and wrapped, so a missing button
                                // is ignored and the fields below are filled anyway.
                                if (browser is AutomateChrome)
                                {
                                    AutomateChrome browserChrome = browser as AutomateChrome;
                                    IWebElement plusButton = browserChrome.FindElement("button", "class", "bt-add-interest", "UseRegEx");
                                    browserChrome.ClickElement(plusButton);
                                }
                            }
                            catch { }

                            // The lead's claim text is mapped to the portal's loss type, e.g.
                            // "Plumbing" becomes "Water Damage".
                            string claimDetail = GetClaimDetail(claim.ClaimDetail);
                            infoBox.Update(browser.SafehWnd(), "Setting Type of Loss", LogFileName, false);
                            // The loss type is typed without blur or tab so the autocomplete list
                            // stays open. The last span matching the text is then clicked to pick
                            // the option.
                            if (browser.TextBoxByIdSetValue("lossHistory[0].typeLoss", claimDetail,
                                new[] { "Highlight", "NoBlur", "NoTab", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("lossHistory[0].typeLoss");
                            //Select option from dropdown
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome browserChrome = browser as AutomateChrome;
                                try
                                {
                                    // Last() picks the final matching span; if none match it
                                    // throws and the catch skips the pick.
                                    IWebElement clickMe = browserChrome.FindElementsByText("span", claimDetail).Last();
                                    browserChrome.ClickElement(clickMe);
                                }
                                catch { }
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Date", LogFileName, false);
                            // Every loss is written to these same fixed IDs, with the date under
                            // index 0, the description under index 1, and CAT and amount under
                            // index 2.
                            if (browser.TextBoxByIdSetValue("lossHistory[0].dateLossIncurred", claim.Date,
                                new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("lossHistory[0].dateLossIncurred");
                            infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("lossHistory[1].descriptionLoss", claim.ClaimDetail,
                                new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("lossHistory[1].descriptionLoss");
                            infoBox.Update(browser.SafehWnd(), "Setting CAT", LogFileName, false);
                            // CAT is "Yes" or "No" from the claim's catastrophic flag.
                            if (browser.TextBoxByIdSetValue("lossHistory[2].catId", (claim.CatastrophicLoss ? "Yes" : "No"),
                                new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("lossHistory[2].catId");
                            infoBox.Update(browser.SafehWnd(), "Setting Amount", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("lossHistory[2].formattedAmountLoss", claim.Amount,
                                new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            DispatchInputBlur("lossHistory[2].formattedAmountLoss");
                            try
                            {
                                if (browser is AutomateChrome)
                                {
                                    AutomateChrome browserChrome = browser as AutomateChrome;
                                    // The first element whose class matches fa-check is clicked;
                                    // any failure to find or click it is ignored.
                                    IWebElement checkButton = browserChrome.FindElement("*", "class", "fa-check", "UseRegEx");
                                    browserChrome.ClickElement(checkButton);
                                }
                            }
                            catch { }
                            // One-second pause before the next loss is entered.
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                // Each question is answered only when its select exists, so questions the portal
                // does not show for a state are skipped.
                if (browser.SelectListByIdExists("Underwriting.rentedLessThan3Days"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit rented out for periods of less than 3 days", LogFileName, false);
                    // rented3Days is "Yes" only for a rental with a daily term; weekly rentals
                    // answer "No" here.
                    if (browser.SelectListByIdSetBySelection("Underwriting.rentedLessThan3Days", rented3Days,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.rentedLessThan3Days");
                }
                if (browser.SelectListByIdExists("Underwriting.condotel"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is unit designated or advertised as a 'condotel'", LogFileName, false);
                    // Condotel, mold growth, condemned, lead paint and assisted living are
                    // answered "No" whenever shown, with no lead value involved.
                    if (browser.SelectListByIdSetBySelection("Underwriting.condotel", "No",
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.condotel");
                }
                if (browser.SelectListByIdExists("Underwriting.coverageDeclinedCancRenewed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Canceled Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.coverageDeclinedCancRenewed", coverageDeclined,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.coverageDeclinedCancRenewed");
                }
                if (browser.SelectListByIdExists("Underwriting.sinkholeCollapse"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Activity", LogFileName, false);
                    // sinkholeActivity comes from the lead's underwriting answers, separate from
                    // the sinkhole coverage choice.
                    if (browser.SelectListByIdSetBySelection("Underwriting.sinkholeCollapse", sinkholeActivity,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.sinkholeCollapse");
                }
                if (browser.SelectListByIdExists("Underwriting.moldGrowth"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mold Growth", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.moldGrowth", "No",
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.moldGrowth");
                }
                if (browser.SelectListByIdExists("Underwriting.animalsOrExoticPets"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exotic Animals", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.animalsOrExoticPets", exoticAnimals,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.animalsOrExoticPets");
                }
                // The description box is filled whenever the answer is Yes, even if the question
                // select was not found.
                if (exoticAnimals == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exotic Animal Description", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Underwriting.domesticAnimalsDesc", ho.underwriting.ExoticAnimalDesc,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.domesticAnimalsDesc");
                }
                if (browser.SelectListByIdExists("Underwriting.onGoingReno"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Renovation or Construction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.onGoingReno", underRenovation,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.onGoingReno");
                }
                if (browser.SelectListByIdExists("Underwriting.structureOverWater"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the building located partially or entirely over water", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.structureOverWater", overWater,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.structureOverWater");
                }
                if (browser.SelectListByIdExists("Underwriting.hasPermHeat"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Permanent Heat Source", LogFileName, false);
                    // heatSource is "Yes" only when the primary heat is "None" and a fireplace or
                    // wood stove exists.
                    if (browser.SelectListByIdSetBySelection("Underwriting.hasPermHeat", heatSource,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.hasPermHeat");
                }
                if (browser.SelectListByIdExists("Underwriting.applicantForeclosure"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foreclosure", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.applicantForeclosure", foreclosure,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.applicantForeclosure");
                }
                if (browser.SelectListByIdExists("Underwriting.cancNonRenFraud"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Conviction", LogFileName, false);
                    // arsonFraud comes from the lead's conviction answer.
                    if (browser.SelectListByIdSetBySelection("Underwriting.cancNonRenFraud", arsonFraud,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.cancNonRenFraud");
                }
                if (browser.SelectListByIdExists("Underwriting.existingDamageOrDisrepair"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any existing unrepaired damage", LogFileName, false);
                    // existingDamage comes from the lead's underwriting answer on existing damage.
                    if (browser.SelectListByIdSetBySelection("Underwriting.existingDamageOrDisrepair", existingDamage,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.existingDamageOrDisrepair");
                }
                if (browser.SelectListByIdExists("Underwriting.condemned"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is property or any portion of property condemned", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.condemned", "No",
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.condemned");
                }
                if (browser.SelectListByIdExists("Underwriting.leadPaintHazard"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does building have any lead based paint", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.leadPaintHazard", "No",
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.leadPaintHazard");
                }
                if (browser.SelectListByIdExists("Underwriting.assistedLivingFacility"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is unit in an Assisted Living Facility", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Underwriting.assistedLivingFacility", "No",
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Underwriting.assistedLivingFacility");
                }
            }
            // Hands-free mode clicks the Insured link; attended mode prompts the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Insured", LogFileName, false);
                browser.LinkByTextClick("Insured");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click Insured.", LogFileName, true);
            }
            // The recent-purchase select marks the page as still shown.
            while (browser.SelectListByIdExists("Underwriting.recentPurchase")
                && NextSite == false
                && CancelQuoting == false)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string Insured()
        {
            // Insured fills the applicant's contact and mailing details once, then saves through
            // GetQuote and stays until the page changes.
            infoBox.Update(browser.SafehWnd(), "Insured Page", LogFileName, false);
            if (!InsuredVisited)
            {
                InsuredVisited = true;
                // Title and suffix are skipped when the mapping returned empty text, e.g. "Prof."
                // or "M.D.".
                if (!String.IsNullOrWhiteSpace(clientTitle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Title", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.namedInsured.title", clientTitle,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.namedInsured.title");
                }
                if (!String.IsNullOrWhiteSpace(clientSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.namedInsured.suffix", clientSuffix,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.namedInsured.suffix");
                }
                if (browser.TextBoxByIdExists("Insured.insuredDOB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.insuredDOB", client.DateOfBirth,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.insuredDOB");
                }
                // maritalStatus is mapped, so "Separated" is sent as "Divorced" and an unknown
                // status as "Single".
                if (browser.SelectListByIdExists("Insured.insuredMaritalStatus"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.insuredMaritalStatus", maritalStatus,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.insuredMaritalStatus");
                }
                // emailAddress comes from CF.GetValidEMail; a blank result skips the box.
                if (!String.IsNullOrWhiteSpace(emailAddress) && browser.TextBoxByIdExists("Insured.namedInsured.emailid"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.emailid", emailAddress,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.namedInsured.emailid");
                }
                // The phone type is set only together with a number, using the type picked in the
                // translator, e.g. "Work" for the alternate phone.
                if (!String.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.phone", phoneNumber,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.namedInsured.phone");
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.insPhoneType", phoneType,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.insPhoneType");
                }
                if (browser.TextBoxByIdExists("Insured.dateAtCurrentResidence"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date at Current Residence", LogFileName, false);
                    // Date at current residence uses the lead's raw purchase date.
                    if (browser.TextBoxByIdSetValue("Insured.dateAtCurrentResidence", ho.PurchaseDate,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.dateAtCurrentResidence");
                }
                // The mailing address is entered only when the lead address and the property
                // address differ both as text and in their digits. This avoids entering a second
                // copy that differs only in spelling.
                if (client.Address != ho.Address
                    & CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.mailingAddressSame", "No",
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.mailingAddressSame");
                    // Answering "No" reveals the mailing-address fields, so the code pauses to let
                    // them render.
                    CF.WaitUsingTicks(3);
                    // The mailing fields take the client's own address parts, not the property's.
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.mailingAddress.address1", client.Address,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.mailingAddress.address1");
                    if (!String.IsNullOrWhiteSpace(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.mailingAddress.address2", client.Address2,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.mailingAddress.address2");
                    }
                    if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("General.Basic.addressCity")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.mailingAddress.addressCity", client.City,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.mailingAddress.addressCity");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome browserChrome = browser as AutomateChrome;
                            // The state is typed without blur so the suggestion list stays open,
                            // and then the matching suggestion is clicked.
                            if (browser.TextBoxByIdSetValue("Insured.mailingAddress.state", client.State,
                                    new[] { "NoBlur", "NoTab", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                            if (browser.SpanByTextClick(client.State, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    catch { }
                    // Waits for any page update triggered by the state pick before the zip box is
                    // read.
                    WaitForSpinner(1);
                    // Zip is filled only when the box is still blank after that wait.
                    if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Insured.mailingAddress.addressZip")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.mailingAddress.addressZip", client.Zip,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.mailingAddress.addressZip");
                    }
                }
                CF.WaitUsingTicks(1);
                string CoApp = "";
                // Co-applicant fields are entered only when both first and last names are present.
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName, false);
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.coInsured.firstName", client.CoApplicantNameFirst,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.coInsured.firstName");
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.coInsured.middleName", client.CoApplicantNameMiddle,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.coInsured.middleName");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Insured.coInsured.lastName", client.CoApplicantNameLast,
                    new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    DispatchInputBlur("Insured.coInsured.lastName");
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant DOB", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.coInsured.coInsuredDOB", client.CoApplicantDateOfBirth,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.coInsured.coInsuredDOB");
                    }
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName, false);
                        // The check reads the raw co-applicant status, but the value set is the
                        // mapped one, e.g. "Separated" is sent as "Divorced".
                        if (browser.SelectListByIdSetBySelection("Insured.coInsuredMaritalStatus", maritalStatusCoApp,
                        new[] { "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                        DispatchInputBlur("Insured.coInsuredMaritalStatus");
                    }
                }
                // One-second pause before saving, after the last field events.
                CF.WaitUsingTicks(1);
                // The quote is saved from the Insured page, and the page is then kept open until
                // the title field goes away.
                GetQuote();
                while (browser.ElementByIdExists(CoApp + ".namedInsured.title")
                    && NextSite == false
                    && CancelQuoting == false)
                    CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /**************************************************************************/
        private string GetQuote()
        {
            // GetQuote saves the quote, reads the result or the errors, and records a quote or a
            // zero quote.
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            // The quote fields are cleared on each pass, because GetQuote calls itself again after
            // errors are fixed by hand.
            theQuote = "";
            pid = "";
            // Save is clicked by button text; the spinner wait then covers the portal's
            // validation.
            browser.ButtonByTextClick("Save");
            WaitForSpinner(1);
            string strErrors = Errors();
            // The first save can report a mailing-address error before the address is committed,
            // so the code saves once more and reads the errors again.
            if (strErrors.Contains("Complete mailing address for insured is required"))
            {
                strErrors = "";
                browser.ButtonByTextClick("Save");
                WaitForSpinner(1);
                strErrors = Errors();
            }
            // Empty error text is the success case; a capacity notice from Errors counts as an
            // error here.
            if (String.IsNullOrWhiteSpace(strErrors))

            {
                // Risk ID and premium are each read from the table cell after their label cell.
                pid = browser.TableCellByTextGetNextSiblingText("Risk ID:").Trim();
                // The premium is reduced to digits and decimal point, e.g. "$1,234.56" becomes
                // "1234.56".
                theQuote = CF.GetNumbersAndDecimalOnly(browser.TableCellByTextGetNextSiblingText("Premium:"));
                // A blank premium records nothing and falls through to the final return.
                if (!String.IsNullOrWhiteSpace(theQuote))
                {
                    PQ.PolicyId = pid;
                    PQ.PremiumText = theQuote;
                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                    if (handsFree)
                    {
                            // With empty errors SaveHFQuote creates the quote, then closes the
                            // portal and logs out.
                            SaveHFQuote("");                      
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        // In attended mode the quote is created after the user is told to adjust
                        // the description; the user then saves and closes the site.
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Click Save and close the site to continue with the next quote", LogFileName, true);
                    }
                    // Waits while the user stays on the quote. The wait stops early if the premium
                    // changes to a non-zero amount, meaning the quote was repriced.
                    while (browser.TextBoxByIdExists("Insured.namedInsured.firstName")
                        && NextSite == false
                        && CancelQuoting == false)
                    {
                        CF.WaitUsingTicks(1);
                        string repriceValue = CF.GetNumbersAndDecimalOnly(browser.TableCellByTextGetNextSiblingText("Premium:"));
                        // A premium of "0" does not end the wait, so a premium cleared during
                        // recalculation is ignored.
                        if (repriceValue != theQuote && repriceValue != "0")
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                if (handsFree)
                {
                    // The error text goes to SaveHFQuote, which records a zero quote and closes
                    // the portal.
                    SaveHFQuote(strErrors);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Errors on Page - Fix if possible or close site to continue with next quote.", LogFileName, true);
                    // In attended mode the code waits for the user to clear every error, then
                    // saves and reads the quote again.
                    while(!String.IsNullOrWhiteSpace(strErrors))
                    {
                        CF.WaitUsingTicks(1);
                        strErrors = Errors();
                    }
                    // The recursive call saves again, and each new round of errors adds one more
                    // call level.
                    GetQuote();
                }
            }
            return "";
        }

        /**************************************************************************/
        private string Errors()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome browserChrome = browser as AutomateChrome;
                    // Validation rows are the rows in the first table of RVtable that carry the
                    // validation status icon; their text is joined one row per line. A capacity
                    // notice is returned alone so the reason shown is that message. Any failure is
                    // logged and treated as no errors.
                    IWebElement theTable = browserChrome.FindElementById("div", "RVtable").FindElements(By.XPath(".//table"))[0];
                    // Collects the text of each validation row, one per line, in page order.
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (IWebElement element in theTable.FindElements(By.XPath(".//tr")).ToList())
                    {
                        // Only rows with at least one image are checked, so plain rows without a
                        // status icon are skipped.
                        if (element.FindElements(By.XPath(".//img")).Count > 0)
                        {
                            if (element.FindElements(By.XPath(".//img[contains(@src,\"assets/images/status/validation-400.png\")]")).Count > 0 ||
                                element.FindElements(By.XPath(".//img[contains(@src,\"assets/images/status/validation-400.png\")]")).Count > 0)
                            {
                                stringBuilder.AppendLine(element.Text);
                                Logging.writeLog("Error on page: " + element.Text, LogFileName);
                            }
                            else if(element.Text.Contains("we do not have capacity"))
                            {
                                return element.Text;
                            }

                        }
                    }
                    // Empty text means no validation rows were found.
                    return stringBuilder.ToString();
                }
            }
            catch (Exception ex)
            { 
                Logging.writeLog(ex.ToString(), LogFileName);
                return "";
            }
            // Non-Chrome browsers always get empty text, so they see no page errors through this
            // method.
            return "";
        }


        /// <summary>
        /// Ends a hands-free run: records a quote or a zero quote, closes the application, logs out
        /// and waits until no portal window is attached.
        /// </summary>
        private void SaveHFQuote(string errors)
        {
            // Empty or whitespace error text means success, so the quote is created from the
            // values GetQuote stored in PQ.
            if (String.IsNullOrWhiteSpace(errors))
            {
                CreateQuote();
            }
            else
            {
                string displayError = "";
                // More than one line, once the trailing newline is trimmed, is summed up as
                // "Multiple Errors". The full text is still kept in the zero quote.
                if (errors.TrimEnd(Environment.NewLine.ToCharArray()).Contains(Environment.NewLine))
                    displayError = "Multiple Errors. See Messages.";
                else
                    displayError = errors;
                // For example "A\r\nB\r\n" trims to "A\r\nB", which still contains a newline, so
                // the short text is "Multiple Errors. See Messages." and the full text goes in the
                // third argument.
                CreateZeroQuote(displayError, "", errors);
                result = "Errors quoting.";
            }
            // valid is cleared in both branches, so later steps do not treat the site as still
            // running.
            valid = false;
            // Close Application and Save and Close are clicked only when present on the attached
            // page.
            if (browser.SpanByTextExists("Close Application")) browser.SpanByTextClick("Close Application");
            if (browser.LinkByIdExists("q2iForm:saveAndCloseButton")) browser.LinkByIdClick("q2iForm:saveAndCloseButton");
            try
            {
                browser.Close();
                try
                {
                    // Re-attaches to the CMS window, if any, to log out there too; its own try
                    // block keeps a failure there from reaching the outer catch.
                    browser.AttachToPageByURL("mcd.policyport.com/cms/", 1);
                    if (browser.Exists)
                    {
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                    }
                }
                catch { }

            }
            catch { }
            // Blocks until no window on either portal host is attached, so the next carrier does
            // not start on this portal's pages.
            while (browser.GETURL().ToLower().Contains("mcd.policyport.com") || browser.GETURL().ToLower().Contains("mcd-testb.policyport.com"))
                CF.WaitUsingTicks(1);
        }

        /**************************************************************************/
        protected override void GetCurrentCoverages()
        {
            // All reads share one try block, so the first failure skips the rest and leaves the
            // earlier PQ values set.
            try
            {
                // The amounts are kept as digits only, e.g. "$300,000" becomes "300000".
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages.Basic.coverageA"));
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages.Basic.coverageC"));
                PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages.Basic.coverageD"));
                // Coverage E and F are read from select text, e.g. "300,000" becomes "300000".
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages.Basic.coverageE"));
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages.Basic.coverageF"));
                PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages.Basic.aopDeductible"));
                if (ho.State == "FL")
                {
                    string deductible = browser.SelectListByIdGetSelection("Coverages.Basic.hurricaneDeductible");
                    // An "Ex Wind" hurricane deductible is recorded as "Excluded", not as a
                    // number.
                    PQ.HurricaneDeductible = deductible == "Ex Wind" ? "Excluded" : CF.GetNumbersOnly(deductible);
                }
                else if (ho.State == "SC")
                {
                    // SC has no separate hurricane deductible, so the wind/hail deductible is
                    // recorded as the AOP amount.
                    PQ.WindHailDeductible = PQ.AllOtherPerils;
                }
            }
            catch { }
            // Copied from the lead outside the try block, so it is set even when reading the page
            // failed.
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // The deductibles are formatted outside the try block, so values are formatted even
            // when reading them failed part way.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /**************************************************************************/
        protected override void GetDefaults()
        {
        }

        /**************************************************************************/
        protected override bool CarrierSpecificTranslator()
        {
            // The lead's effective date is normalized by the helper before the 90-day cap below is
            // applied.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Effective dates more than 90 days out are moved to today plus 90 days.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 90)
                policyEffectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");
            // Prefix and suffix map to empty text when the portal has no matching option.
            clientTitle = GetTitle(client.NamePrefix);
            clientSuffix = GetSuffix(client.NameSuffix);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            // The co-applicant status is mapped even when no co-applicant exists; an empty status
            // becomes "Single".
            maritalStatusCoApp = GetMaritalStatus(client.CoApplicantMaritalStatus);
            // The email helper's result is used as is; the Insured page skips the box when it is
            // blank.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // The phone is picked in order: home, then alternate (entered as Work), then cell. The
            // first non-blank one wins.
            if (!String.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
                phoneType = "Home";
            }
            else if (!String.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
                phoneType = "Work";
            }
            else if (!String.IsNullOrWhiteSpace(client.PhoneCell))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
                phoneType = "Cell";
            }
            // construction resolves mixed wall types through the lead's frame or masonry part,
            // e.g. "Masonry 75% - Frame 25%" uses the masonry part.
            construction = GetConstruction(ho.Construction);
            hydrantDistance = GetFireHydrant(ho.FireHydrant);
            usageType = GetUsageType(ho.UsageType);
            // Months owner-occupied become days unoccupied, e.g. "6" gives 180.
            daysUnoccupied = GetDaysUnoccupied(ho.MonthsOwnerOccupied);
            structureType = GetStructureType(ho.StructureType);
            // Split-level stories become level counts, e.g. "Tri-Level" gives "3".
            stories = GetStories(ho.Stories);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            buildingCodeDiscount = GetBuildingCodeDiscount(ho.BuildingCodeDiscount);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // PPRC is "Yes" or "No" from the lead's replacement-cost flag.
            PPRC = GetYesOrNo(ho.OptionalPersonalPropertyReplacementCost);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            fungusMold = GetFungusMold(ho.FungusMold);
            // Yes only for the exact text "Knob and Tube"; any other wiring answers "No".
            knobTube = GetYesOrNo(ho.ElectricalType == "Knob and Tube");
            families = GetFamilies(ho.Families);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            // Any concrete roof indication sets the wind-mitigation fields to the concrete-deck
            // values. The cover is concrete only for townhouse, rowhouse or condo types; otherwise
            // it is "Non FBC Equivalent".
            if (ho.RoofDeckAttachment == "Reinforced Concrete Roof Deck" ||
                ho.RoofDeckAttachment == "Reinf Concrete Roof Deck" ||
                ho.RoofCovering == "Reinforced Concrete Roof Deck" ||
                ho.RoofCovering == "Reinf Concrete Roof Deck" ||
                ho.RoofMaterial == "Poured Concrete" || ho.RoofMaterial == "Superior Construction w/Poured Concrete")
            {
                // structureType is already mapped here and is never null, since GetStructureType
                // returns text on every path.
                if (structureType == "Townhouse" ||
                    structureType == "Rowhouse" ||
                    structureType.Contains("Condo"))
                    roofCover = "Reinforced Concrete Roof Deck";
                else
                    roofCover = "Non FBC Equivalent";
                // Concrete roofs get fixed wall-attachment, deck and water-resistance values; the
                // Structure page checks for these exact texts.
                roofWallAttachment = "N/A";
                roofDeckAttachment = "Reinforced Concrete Roof Deck";
                secondaryWaterResistance = "N/A";
            }
            else
            {
                // Without a concrete indication each wind-mitigation value goes through its own
                // mapping, e.g. "Level B" becomes the B option text.
                roofCover = GetRoofCovering(ho.RoofCovering);
                roofWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            }
            // A concrete deck always forces a concrete cover and an "N/A" water resistance, even
            // when it came from the regular mapping.
            if (roofDeckAttachment == "Reinforced Concrete Roof Deck")
            {
                roofCover = "Reinforced Concrete Roof Deck";
                secondaryWaterResistance = "N/A";
            }
            // Empty text when the lead's wind speed is not 100, 110 or 120.
            windSpeedDesign = GetWindDesign(ho.WindSpeedDesign);
            propertyPurchaseDate = CF.DateWithSlash224(ho.PurchaseDate);
            // Starts at "No" and changes only when the test below passes.
            recentPurchase = "No";
            int temp = CF.GetDaysDifferenceFromDate(ho.PurchaseDate);
            // A purchase date counts as recent when its day difference is greater than -45, e.g. a
            // purchase 30 days ago gives -30 and is recent. This assumes past dates come back
            // negative.
            if (!String.IsNullOrEmpty(ho.PurchaseDate) && CF.GetDaysDifferenceFromDate(ho.PurchaseDate) > -45)
            {
                recentPurchase = "Yes";
            }
            // Daily rentals only; weekly rentals count as under one month in GetUsageType but give
            // "No" here.
            rented3Days = GetYesOrNo(ho.UsageType == "Rental" && ho.underwriting.RentalTerm == "Daily");
            coverageDeclined = GetYesOrNo(ho.underwriting.InsuranceCanceled);
            sinkholeActivity = GetYesOrNo(ho.underwriting.SinkholeActivity);
            exoticAnimals = GetYesOrNo(ho.underwriting.ExoticAnimals);
            underRenovation = GetYesOrNo(ho.UnderRenovation);
            existingDamage = GetYesOrNo(ho.underwriting.ExistingDamage);
            overWater = GetYesOrNo(ho.underwriting.OverWater);
            // A permanent heat source is reported as "Yes" only when the primary heat is "None"
            // but a fireplace or wood stove exists.
            heatSource = GetYesOrNo(ho.PrimaryHeatSource == "None" && (ho.Fireplaces != "None" || ho.WoodBurningStove));
            foreclosure = GetYesOrNo(ho.underwriting.Foreclosure);
            arsonFraud = GetYesOrNo(ho.underwriting.Conviction);
            // Losses are fetched for the lead here; anyLosses becomes true if at least one of them
            // is dated within 3 years.
            losses = QRFrontDoorClient.GetPropertyClaimsByLeadId(agency.QRId, client.Id);
            // The scan stops at the first recent loss; UnderWritingPage later repeats the same
            // test for each loss it enters.
            foreach (Claim singleLoss in losses)
            {
                if (String.IsNullOrEmpty(singleLoss.Date) == false
                        && CF.GetYearsDifferenceFromDate(singleLoss.Date) <= 3)
                {
                    anyLosses = true;
                    break;
                }
            }

            // Coverages A and C are clamped to the state limits, with a message added for each
            // change.
            coverageA = GetValidCoverageA(ho.CoverageA);
            coverageC = GetValidCoverageC(ho.CoverageC);
            // Coverage E tiers differ by state, e.g. "$100,000" stays "100,000" in FL but becomes
            // "300,000" in SC.
            coverageE = GetCoverageE(ho.CoverageE);
            if (ho.State == "FL")
            {
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                // In FL the AOP deductible follows the hurricane deductible. With 2% it is 500;
                // with an excluded wind deductible the lead's AOP value is mapped; otherwise it
                // copies the hurricane value, e.g. "1,000".
                if (hurricaneDeductible == "2%")
                    aopDeductible = "500";
                else if (hurricaneDeductible == "Ex Wind")
                    aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                else
                    aopDeductible = hurricaneDeductible;
                // A 2% hurricane deductible needs Coverage C of at least 25000, so lower amounts
                // are raised and the user is told.
                if (hurricaneDeductible == "2%" & CF.ConvertStringToInteger(coverageC) < 25000)
                {
                    // For example, Coverage C of "15000" with a 2% hurricane deductible becomes
                    // "25000" and the message is appended.
                    coverageC = "25000";
                    pqMessages += "Hurricane Deductible of 2% is not available when Coverage C is less than $25,000. (Coverage C was increased to 25k)\n";
                }
                
            }
            else if(ho.State == "SC")
            {
                // SC maps the lead's AOP deductible directly, and hurricaneDeductible stays null.
                aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            }
            // Sinkhole is always quoted as excluded. If the lead asked for it, a message says to
            // add it by endorsement later.
            sinkhole = "Excluded";
            if (ho.SinkholeCoverage)
                pqMessages = pqMessages + "Quotes must be submitted with Sinkhole Coverage Excluded. Please request Sinkhole Coverage by endorsement once the policy has been issued. \n";

            // Returns true on every path; every problem found is reported through pqMessages
            // instead.
            return true;
        }

        /**************************************************************************/
        private string GetValidCoverageA(string CovA)
        {
            // Limits by state: FL is 25000 to 10000000; SC is 5000 to 100000. Values outside are
            // clamped with a message, e.g. 150000 in SC becomes 100000.
            int TooLow = 0;
            // For a state other than FL or SC the range is 0 to 10000000.
            int TooHigh = 10000000;
            int TestCov = CF.ConvertStringToInteger(CovA);
            if (ho.State == "FL")
            {
                TooLow = 25000;
            }
            else if (ho.State == "SC")
            {
                TooLow = 5000;
                TooHigh = 100000;
            }
            // The low check comes first, e.g. 20000 in FL becomes "25000" with a message appended.
            if (TestCov < TooLow)
            {
                pqMessages = pqMessages + "Coverage A increased to the site's minimum of " + TooLow.ToString() + ".\n";
                return TooLow.ToString();
            }
            if (TestCov > TooHigh)
            {
                pqMessages = pqMessages + "Coverage A reduced to the site's max of " + TooHigh.ToString() + ".\n";
                return TooHigh.ToString();
            }
            // In-range values are returned as given, not reformatted from the parsed number.
            return CovA;
        }


        private string GetValidCoverageC(string CovC)
        {
            // Limits by state: FL is 10000 to 10000000; SC is 10000 to 200000.
            int TooLow = 0;
            // For a state other than FL or SC the range is 0 to 10000000.
            int TooHigh = 10000000;
            int TestCov = CF.ConvertStringToInteger(CovC);
            if (ho.State == "FL")
            {
                TooLow = 10000;
            }
            else if (ho.State == "SC")
            {
                TooLow = 10000;
                TooHigh = 200000;
            }
            // For example 5000 in FL becomes "10000", and 250000 in SC becomes "200000", each with
            // a message.
            if (TestCov < TooLow)
            {
                pqMessages = pqMessages + "Coverage C increased to the site's minimum of " + TooLow.ToString() + ".\n";
                return TooLow.ToString();
            }
            if (TestCov > TooHigh)
            {
                pqMessages = pqMessages + "Coverage C reduced to the site's max of " + TooHigh.ToString() + ".\n";
                return TooHigh.ToString();
            }
            // In-range values are returned as given, not reformatted.
            return CovC;
        }

        private string GetYesOrNo(bool Submitted)
        {
            // Maps a flag to the portal's "Yes" or "No" select text.
            if (Submitted)
                return "Yes";
            return "No";
        }

        /// <summary>
        /// Titles the portal does not list map to empty text, so the title select is skipped.
        /// </summary>
        private string GetTitle(string Submitted)
        {
            // Every state shares one branch, so all states use the same title table; unlisted
            // titles fall out to empty text.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Mr.":
                            return "Mr.";
                        case "Mrs.":
                            return "Mrs.";
                        case "Ms.":
                            return "Ms.";
                        case "Mx.":
                            return "";
                        case "Miss":
                            return "Miss";
                        case "Rev.":
                            return "Rev.";
                        case "Hon.":
                            return "Hon.";
                        case "Dr.":
                            return "Dr.";
                        case "Father":
                            return "";
                        case "Prof.":
                            return "";
                    }
                    break;
            }
            return "";
        }

        private string GetSuffix(string Submitted)
        {
            // Every state shares one branch; "I" and the degree suffixes map to empty text, so the
            // suffix select is skipped for them.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "I":
                            return "";
                        case "II":
                            return "II";
                        case "III":
                            return "III";
                        case "IV":
                            return "IV";
                        case "Sr.":
                            return "Sr.";
                        case "Jr.":
                            return "Jr.";
                        case "D.D.S.":
                            return "";
                        case "Esq.":
                            return "Esq.";
                        case "M.D.":
                            return "";
                        case "Ph.D.":
                            return "";
                    }
                    break;
            }
            return "";
        }

        /// <summary>
        /// Separated is sent as Divorced, and an unknown status as Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            // Every state shares one branch, so the same mapping applies to any state.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Single":
                            return "Single";
                        case "Married":
                            return "Married";
                        case "Widowed":
                            return "Widowed";
                        case "Divorced":
                        case "Separated":
                            return "Divorced";
                    }
                    break;
            }
            return "Single";
        }

        private string GetUsageType(string Submitted)
        {
            // Every state shares one branch; unlisted usage types default to owner's residence.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Primary":
                            return "Owner's Residence";
                        case "Secondary":
                            return "Secondary";
                        case "Seasonal":
                            return "Seasonal";
                        case "Rental":
                            // Daily or weekly rentals count as rentals of under one month; any
                            // other rental term counts as one month or more.
                            if (ho.underwriting.RentalTerm == "Daily" || ho.underwriting.RentalTerm == "Weekly")
                                return "Rented To Others (< 1 Month Per Rental)";
                            return "Rented To Others (1+ Months Per Rental)";
                        case "Vacant":
                            return "Vacant";
                        default:
                            return "Owner's Residence";
                    }
            }
        }

        private int GetAgeOfHomeNum(string YearBuilt)
        {
            // Age is the current year minus the parsed year built, e.g. a home built 40 years
            // before the current year gives 40.
            int YB = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - YB;
        }

        private string GetWindDesign(string Submitted)
        {
            // Only 100, 110 and 120 map; anything else gives empty text, which the Structure page
            // treats as no value.
            switch (Submitted)
            {
                case "100":
                    return "100 mph";
                case "110":
                    return "110 mph";
                case "120":
                    return "120 mph or greater";
            }
            return "";
        }

        private string GetStructureType(string Submitted)
        {
            // SC sends every type except townhouses and rowhouses as "Condo"; FL and any other
            // state send house types as "Dwelling".
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "Single Family":
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                        case "Mobile Home":
                            return "Condo";
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            return "Townhouse";
                        case "Apartment":
                        case "Condo":
                            return "Condo";
                        default:
                            return "Condo";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Single Family":
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                        case "Mobile Home":
                            return "Dwelling";
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            return "Townhouse";
                        case "Apartment":
                        case "Condo":
                            return "Condo";
                        default:
                            return "Dwelling";
                    }
            }
        }

        private string GetFamilies(string Submitted)
        {
            // Any lead count from 2 to 9 becomes "2"; "1" and unlisted values become "1".
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "1":
                            return "1";
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                            return "2";
                        default:
                            return "1";
                    }
            }
        }

        private string GetStories(string Submitted)
        {
            // Split-level homes are sent as their level count; any other value is passed through
            // as given.
            switch (Submitted)
            {
                case "1":
                case "1.5":
                case "2":
                case "2.5":
                case "3":
                case "4":
                    return Submitted;
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// A month count n is sent as days unoccupied, (12 - n) * 30, e.g. "9" gives 90. The range
        /// labels map to fixed days, and anything else gives 0.
        /// </summary>
        private string GetDaysUnoccupied(string Submitted)
        {
            // Whole-month counts go through the formula; the three range labels and any other text
            // take fixed values.
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    // For example "0" gives 360 and "12" gives 0.
                    return ((12 - CF.ConvertStringToInteger(Submitted)) * 30).ToString();
                case "9 months or more":
                    return "0";
                case "4 - 8 months":
                    return "120";
                case "0 - 3 months":
                    return "270";
                default:
                    return "0";
            }
        }

        private string GetConstruction(string Submitted)
        {
            // Every state shares one branch; unlisted wall types default to "Frame".
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                            return "Masonry";
                        case "Superior":
                            return "Superior";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return "Masonry Veneer";
                        case "Logs":
                        case "Asbestos":
                            return "Frame";
                        // A mixed wall type is resolved again from the matching part: 50/50 uses
                        // the frame part, and masonry-heavy mixes use the masonry part.
                        case "Masonry 50% - Frame 50%":
                            // The 50/50 case is resolved again from the lead's frame part.
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 67% - Frame 33%":
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Frame";
                    }
            }
        }

        private string GetRoofShape(string Submitted)
        {
            // Every state shares one branch; "N/A" and unlisted shapes default to "Gable".
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Hip":
                            return "Hip";
                        case "Flat":
                            return "Flat";
                        case "Gable":
                        case "N/A":
                        default:
                            return "Gable";
                    }
            }
        }

        private string GetRoofMaterial(string Submitted)
        {
            // Every state shares one branch; unlisted materials default to "Other".
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Wood Shingle":
                            return "Shingles: Wood or Wood Shake";
                        case "Composite Shingle":
                        case "Architectural Shingles":
                        case "Asphalt Shingle":
                            return "Shingles: Asphalt or Composition";
                        case "Tile":
                        case "Tile-Concrete":
                        case "Flat Tile":
                            return "Tile: Flat Concrete, Clay or Composite";
                        case "Barrel Tile":
                            return "Tile: S Curve Concrete, Clay or Composite";
                        case "Poured Concrete":
                        case "Superior Construction w/Poured Concrete":
                            return "Built-Up: Concrete Fill";
                        case "Metal":
                            return "Shingles: Metal";
                        case "Tar and Gravel":
                        case "Rubber":
                        case "Other":
                        default:
                            return "Other";
                    }
            }
        }

        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    // Coverage E is rounded to the portal's allowed tiers, e.g. in SC "$200,000"
                    // becomes "300,000".
                    switch (Submitted)
                    {
                        case "$0":
                        case "$100,000":
                        case "$200,000":
                        case "$300,000":
                            return "300,000";
                        case "$400,000":
                        case "$500,000":
                            return "500,000";
                        case "$1,000,000":
                            return "1,000,000";
                        default:
                            return "300,000";
                    }
                case "FL":
                default:
                    // In FL the largest amounts are capped at the "500,000" tier, e.g.
                    // "$1,000,000" gives "500,000".
                    switch (Submitted)
                    {
                        case "$0":
                        case "$100,000":
                            return "100,000";
                        case "$200,000":
                        case "$300,000":
                            return "300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "500,000";
                        default:
                            return "100,000";
                    }
            }
        }

        private string GetHurricaneDeductible(string Submitted)
        {
            // The translator calls this only for FL leads; "Excluded" becomes "Ex Wind", which the
            // AOP and coverage code test for.
            switch (Submitted)
            {
                case "Excluded":
                    return "Ex Wind";
                case "$500":
                    return "500";
                case "$1,000":
                    return "1,000";
                case "1%":
                case "2%":
                case "3%":
                case "5%":
                case "10%":
                default:
                    // Every percentage becomes 2%. Only 1% adds a note, because it is the only one
                    // that was lowered.
                    if(Submitted == "1%")
                        addDesc += " Quoted with 2% Hurricane Deductible.";
                    return "2%";
            }
        }

        private string GetAOPDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    // For example "$250" gives "500", "1%" gives "1,000", and unlisted values give
                    // "2,500".
                    switch (Submitted)
                    {
                        case "$100":
                        case "$250":
                        case "$500":
                            return "500";
                        case "$1,000":
                        case "1%":
                            return "1,000";
                        case "$2,500":
                        case "$5,000":
                        default:
                            return "2,500";
                    }
            }
        }

        private string GetRoofWallConnection(string Submitted)
        {
            // "Structural" is sent as "Toe Nails"; "Unknown" and unlisted values become "N/A".
            switch (Submitted)
            {
                case "Unknown":
                    return "N/A";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "N/A":
                    return "N/A";
                case "Structural":
                    return "Toe Nails";
                default:
                    return "N/A";
            }
        }

        private string GetRoofDeckAttachment(string Submitted)
        {
            // "Unknown" and unlisted values fall to the same A option text as "Level A".
            switch (Submitted)
            {
                case "Unknown":
                    return "A - 6d@6\"/12\"";
                case "Level A":
                    return "A - 6d@6\"/12\"";
                case "Level B":
                    return "B - 8d@6\"/12\"";
                case "Level C":
                    return "C - 8d@6\"/6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                default:
                    return "A - 6d@6\"/12\"";
            }
        }

        private string GetRoofCovering(string Submitted)
        {
            // "Unknown" and unlisted coverings become "Non FBC Equivalent"; both FBC years give
            // "FBC Equivalent".
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "Non FBC Equivalent";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC Equivalent";
                case "Reinf Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                default:
                    return "Non FBC Equivalent";
            }
        }

        private string GetOpeningProtection(string Submitted)
        {
            // In SC, an unknown opening protection falls out of the switch and returns "Unknown";
            // FL defaults to "None".
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "Unknown or None":
                            return "Unknown";
                        case "Basic":
                            return "Simple Plywood Shutters";
                        case "Hurricane Protection":
                            return "Engineered Shutters";
                    }
                    break;
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Unknown or None":
                            return "None";
                        case "Basic":
                            return "Basic";
                        case "Hurricane Protection":
                            return "Hurricane";
                        default:
                            return "None";
                    }
            }
            return "Unknown";
            
        }

        private string GetBuildingCodeDiscount(string Submitted)
        {
            // Every state shares one branch; only exact "Yes" and "No" map to a compliance answer.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "Unknown";
                        case "No":
                            return "Non-Compliant";
                        case "Yes":
                            return "Compliant";
                        default:
                            return "Unknown";
                    }
            }
        }

        private string GetSecondaryWaterResistance(string Submitted)
        {
            // Only an exact "Yes" is kept; anything else, including null, gives "No".
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";
                case "No":
                default:
                    return "No";
            }
        }
        private string GetBurglarAlarm(string Submitted)
        {
            // Every state shares one branch; unlisted alarms default to "None".
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "None";
                        case "Rep to Central Station":
                            return "Central Monitoring Station";
                        case "Local Burglar Alarm":
                            return "Local";
                        default:
                            return "None";
                    }
            }
        }

        private string GetFireAlarm(string Submitted)
        {
            // Every state shares one branch; smoke and local fire alarms both become "Local".
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "None";
                        case "Smoke Alarm":
                        case "Local Fire Alarm":
                            return "Local";
                        case "Rep to Central Station":
                            return "Central Monitoring Station";
                        default:
                            return "None";
                    }
            }
        }

        private string GetSprinklers(string Submitted)
        {
            // Every state shares one branch; unlisted values default to "None".
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "None";
                        case "Partial":
                            return "Partial";
                        case "Full":
                            return "Full";
                        default:
                            return "None";
                    }
            }
        }

        private string GetFireHydrant(string Submitted)
        {
            // Every state shares one branch; an unknown distance is answered "Yes".
            switch (ho.State)
            {
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Within 1000 Feet":
                            return "Yes";
                        case "More than 1000 Feet":
                            return "No";
                        default:
                            return "Yes";
                    }
            }
        }

        private string GetAdditionalLawAndOrd(string Submitted)
        {
            // Every state shares one branch; unlisted percentages default to "10%".
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "10%":
                            return "10%";
                        case "25%":
                            return "25%";
                        case "50%":
                            return "50%";
                        default:
                            return "10%";
                    }
            }
        }

        private string GetFungusMold(string Submitted)
        {
            // Every state shares one branch; "$50,000" is lowered to the "25,000" tier.
            switch (ho.State)
            {
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "$0":
                        case "$10,000":
                            return "10,000";
                        case "$25,000":
                        case "$50,000":
                            return "25,000";
                        default:
                            return "10,000";
                    }
            }
        }

        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                // In SC "$0" and amounts up to "$10,000" give "10,000", while unlisted values give
                // "5,000".
                case "SC":
                    switch (Submitted)
                    {
                        case "$0":
                        case "$1,000":
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            return "15,000";
                        default:
                            return "5,000";
                    }
                // In FL amounts of $3,000 or more all give "3,000", and "$0" and unlisted values
                // give "2,000".
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "$0":
                            return "2,000";
                        case "$1,000":
                        case "$2,000":
                            return "2,000";
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            return "3,000";
                        default:
                            return "2,000";
                    }
            }
        }
        private string GetClaimDetail(string Submitted)
        {
            // Lead claim types without a portal match, such as "Tornado" or "Glass", become "Not
            // Listed".
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Falling Objects";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                    return "Wind";
                case "Hurricane":
                    return "Hurricane";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Not Listed";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Not Listed";
                case "Sinkhole":
                    return "Sinkhole Damage";
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "Loss Assessment";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "Fire";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Liability - Bodily Injury";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Liability  - Property Damage";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Glass":
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Other Personal Property":
                    return "Not Listed";
                case "Watercraft Liability":
                case "Watercraft Physical Damage":
                    return "Watercraft";
                case "Theft":
                    return "Theft, Burglary, Robbery";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water Damage";
                case "Credit Card":
                    return "Credit Card Loss";
                case "Explosion":
                    return "Explosion";
                case "Falling Trees":
                    return "Falling Trees";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism and Malicious Mischief";
                case "Rot/Mold/Fungi":
                    return "Mold";
                case "Other Physical Damage":
                    return "Not Listed";
                default:
                    return "Not Listed";
            }
        }

        /// <summary>
        /// Returns true only when a portal window was found. The CMS window is closed first on
        /// Chrome. Otherwise the code goes back to the page it started on.
        /// </summary>
        private bool WaitForWorkBench(int HowLong)
        {
            // returnValue stays false unless a portal window is attached after the CMS close.
            bool returnValue = false;
            // currentURL is the fallback target when no portal window is found or an error occurs.
            string currentURL = browser.GETURL();
            try
            {
                if (browser is AutomateChrome)
                {
                    // On Chrome the CMS window is attached with a two-second timeout and closed
                    // before the search below.
                    browser.AttachToPageByURL("mcd.policyport.com/cms/", 2);
                    browser.Close();
                }

                // Any window on the portal host is attached with a two-second timeout.
                browser.AttachToPageByURL("mcd.policyport.com", 2);
                if (browser.Exists && browser.GETURL().Contains("mcd.policyport.com"))
                {
                    returnValue = true;
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }
                else
                    browser.AttachToPageByURL(currentURL, HowLong);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR attaching to Workbench!", LogFileName);
                Logging.writeLog(ex.Message, LogFileName);
                // if an error was generated for some reason connecting, reconnect to the agent main screen and continue at user discretion
                browser.AttachToPageByURL(currentURL, HowLong);
            }
            // The result is logged on every path, whether the attach succeeded, fell back or
            // failed.
            Logging.writeLog("Returning " + returnValue.ToString(), LogFileName);
            return returnValue;
        }

        /// <summary>
        /// Polls the loading overlay every waitTime seconds for at most 30 seconds.
        /// </summary>
        private void WaitForSpinner(int waitTime)
        {
            // Updates the status text before every wait, even when no spinner is showing.
            infoBox.Update(browser.SafehWnd(), "Page Loading. . .", LogFileName, false);
            // For example waitTime 1 checks about once a second for up to about 30 checks; the
            // loop ends as soon as the cover is hidden.
            DateTime StartTime = DateTime.Now;
            while (browser.DivByClassIsVisible("spinnerCover")
                && CF.ElapsedTime(StartTime) < 30) CF.WaitUsingTicks(waitTime);
        }
    }
}
