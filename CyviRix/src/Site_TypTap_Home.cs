/*
 * Fills a carrier's agency quoting website for one homeowners lead and records the resulting quote
 * or refusal. CarrierSpecificTranslator first turns the lead's answers into the string and flag
 * fields held on this instance. ScanForPage then works out which page is showing from its markup
 * and returns the matching handler. Each handler fills its page only on its first visit and then
 * waits until the page changes or quoting is skipped or cancelled. In hands-free runs the handlers
 * click through and close the browser on errors; in manual runs they show prompts and let the user
 * act. Premium, policy id and coverages read back from the site are stored on PQ and saved through
 * CreateQuote or CreateZeroQuote.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using System.Windows.Forms;
using CyviRix;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Sealed carrier automation built on WebSitePropertyCarrier. Its state lives in the private
    /// fields below: CarrierSpecificTranslator and GetDefaults set the lead-derived values, and the
    /// page handlers read them and update some of them while the browser session is open.
    /// </summary>
    public sealed class Site_TypTap_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Set on the first scan that finds an open window, so ScanForPage tries to maximise and
        /// raise the browser only once per run.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// Each PageVisited flag lets its handler fill the page only on the first visit. If a later
        /// scan lands on the same page, the handler goes straight to its wait loop, so entries the
        /// user changed in manual mode are not typed over.
        /// </summary>
        private bool DashboardPageVisited = false;
        private bool PropertyAddressPageVisited = false;
        private bool PolicDetailsPageVisited = false;
        /// <summary>
        /// Phone and email hold the lead's contact details after CarrierSpecificTranslator, with
        /// fixed placeholders used when the lead has none.
        /// </summary>
        private string phoneNumber = "";
        private string emailAddress = "";
        /// <summary>
        /// Text date chosen by CarrierSpecificTranslator and capped at 90 days ahead.
        /// PolicyDetailsPage may move it into the date window the site shows, writing it as
        /// MM/dd/yyyy, before typing its digits.
        /// </summary>
        private string policyEffectiveDate = "";
        /// <summary>
        /// Starts as the saved agent default read in GetDefaults, which is null when no default
        /// exists. PolicyDetailsPage may replace it with the first real dropdown option or with the
        /// user's pick from the prompt.
        /// </summary>
        private string agent = "";
        private bool useAgentEmailAddress = false;
        private bool UnderwritingPageVisited = false;
        /// <summary>
        /// The underwriting answers below are suffixes appended to radio-button ids. For example,
        /// isPropertyRented "Never" clicks the radio whose id ends in "_Never".
        /// </summary>
        private string isPropertyRented = "";
        private string lastClaimFiled = "";
        private string monthsOccupied = "";
        private string business = "";
        private string roofLastReplaced = "";
        private bool CoveragesPageVisited = false;
        /// <summary>
        /// Dwelling limits parsed from the dwelling input's markup by GetCoverageALimits. Both are
        /// cleared by CarrierSpecificTranslator and stay empty if parsing fails, and SetCoverageA
        /// then receives empty text.
        /// </summary>
        private string minCoverageA = "";
        private string maxCoverageA = "";
        /// <summary>
        /// Option suffixes for the coverage radio buttons, chosen by SetCoverages and by the Get
        /// mapping tables lower in the class.
        /// </summary>
        private string coverageBPct = "";
        private string coverageCPct = "";
        private string coverageE = "";
        /// <summary>
        /// Dwelling limit as digits only. CoveragesPage types it and then compares it with the
        /// field's current digits to detect when the site changed or rejected the entry.
        /// </summary>
        private string coverageA = "";
        private string coverageDPct = "";
        private string fungusMold = "";
        private string ordinanceLaw = "";
        private string aopDeductible = "";
        private string hurricaneDeductible = "";
        private string sprinklers = "";
        /// <summary>
        /// Turned into "true" or "false" by ToString().ToLower(), which forms radio ids such as
        /// property.burglarAlarm_true.
        /// </summary>
        private bool burglarAlarm = false;
        private bool fireAlarm = false;
        private bool ErrorPageVisited = false;
        private string fourPointUpdateWithin35Years = "";
        private string roofCovering = "";
        private string roofDeckAttachment = "";
        private string roofToWallConnection = "";
        private string roofGeometry = "";
        private string roofMaterial = "";
        private string secondaryWaterResistance = "";
        private string openingProtection = "";
        /// <summary>
        /// Set by GetErrorsListedAndRequiredPremiunm when the site reports a minimum-premium error.
        /// From then on CoveragesPage prompts with requiredPremium, and ErrorPage no longer takes
        /// its capacity-full shortcut to PremiumPage.
        /// </summary>
        private bool checkingForDifferentPremium = false;
        /// <summary>
        /// Minimum premium text taken from the site's error message; it stays "0" until such an
        /// error has been read.
        /// </summary>
        private string requiredPremium = "0";
        /// <summary>
        /// "HO3" only for the HO-3 lead form; every other form maps to empty text.
        /// PropertyAddressPage selects this value as the product once it has confirmed that HO3 is
        /// offered.
        /// </summary>
        private string formType = "";
        private bool PolicyholderPageVisited = false;
        private string coverageF = "";
        /// <summary>
        /// Allows one retry. The second LoginPage visit refreshes the page and fills the
        /// credentials again; later visits only run the wait-and-check loop.
        /// </summary>
        private bool LoginVisitedSecondAttempt = false;

        /// <summary>
        /// Used in user messages and as the key for the LoginCheck credential lookup in LoginPage.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "TypTap";
            }
        }

        /// <summary>
        /// Built from a constant string on each read. PolicyDetailsPage uses it to tag the saved
        /// agent default.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("a0ff338b-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }

        /// <summary>
        /// Returns a fixed alternate site address only when the login user name equals one specific
        /// value and CF.CheckQRIdMatch matches either the id list in QRGlobals or one fixed id.
        /// Otherwise the base class address is used. ScanForPage also attaches to that alternate
        /// host, so both places must be changed together.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI.Username == "TTIC-21422" && (CF.CheckQRIdMatch(CyviRix.QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR209128626027")))
                return "https://agency.demo-ins.com";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Passes every argument to the base class and adds no setup of its own; the browser type
        /// defaults to Chrome.
        /// </summary>
        public Site_TypTap_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Returns the handler for the page now showing, CreateSite to open a new window, or null
        /// to scan again. The three hosts are tried in a fixed order, stopping at the first one the
        /// browser attaches to; only the last attempt passes AttachToPageTimeoutLength.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            browser.AttachToPageByURL("agency.hciharmony.com");
            if (!browser.Exists)
                browser.AttachToPageByURL("ashton-prod.auth0.com/");
            if (!browser.Exists)
                browser.AttachToPageByURL("agency.demo-ins.com", AttachToPageTimeoutLength);

            // Runs only on the first scan and only when a window is already open. Hands-free mode
            // closes that window; manual mode asks the user whether to reuse it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // The dialog is owned by a new TopMost form so it shows above the browser.
                    // Answering No closes the window, and the check just below then finds no
                    // browser and opens a fresh site.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine +
                                                                 Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // No window found: the first scan returns CreateSite and clears firstRun, so a window
            // that goes missing later returns null and is not reopened.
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


            // Failures while maximising are ignored so page detection still runs. siteMaxed is set
            // before the attempt, so a failed attempt is not repeated.
            if (!siteMaxed)
            {
                siteMaxed = true;
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch
                {
                    // ignored
                }
            }

            // From here a window is known to exist. The checks run in order and the first match
            // decides the result: a DNS error page, then the login form (user name box or "Not
            // your account?" link), then the quoting pages.
            pageFound = true;
            firstRun = false;
            // page resolution here
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            else if (browser.TextBoxByIdExists("username") || browser.LinkByTextExists("Not your account?"))
            {
                return LoginPage;
            }
            else
            {
                // A hands-free run that has not passed through LoginPage but finds a signed-in
                // page logs out first. It then waits for the login form for up to 15 by
                // CF.ElapsedTime. If the form never appears it records a zero quote, closes the
                // window and returns null, so quoting carries on only after a login form has
                // shown.
                if (!LoginVisited && handsFree)
                {
                    CF.WaitUsingTicks(2);
                    browser.SpanByTextClick("Logout");
                    CF.WaitUsingTicks(3);
                    DateTime StartTime = DateTime.Now;
                    while (!browser.TextBoxByNameExists("username") && !browser.LinkByTextExists("Not your account?") && CF.ElapsedTime(StartTime) < 15)
                        CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByNameExists("username") && !browser.LinkByTextExists("Not your account?"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in.Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
                // The dashboard is recognised by a slider container only under AutomateChrome. Any
                // exception is swallowed, so detection falls through to the checks below.
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    try
                    {
                        if (browser.DivByClassExists("slider-container"))
                            return DashboardPage;
                    }
                    catch { }
                }

                // One marker per page, tested in this order; the first marker found picks the
                // handler. The Coverages page accepts either its heading text or the dwelling
                // input id, and the error page accepts any of four texts. Reordering can hand a
                // page to the wrong handler whenever two markers are present together.
                if (browser.TextBoxByNameExists("address"))
                    return PropertyAddressPage;
                else if (browser.TextBoxByNameExists("policyHolders[0].firstName"))
                    return PolicyDetailsPage;
                else if (browser.LabelByTextExists("property ever rented", "UseRegEx"))
                    return UnderwritingPage;
                else if (browser.DivByTextExists("Coverage Limits") || browser.TextBoxByIdExists("coverageLimits.dwelling.value"))
                    return CoveragesPage;
                else if (browser.ElementByTextExists("The following underwriting error(s) have occurred with this quote:")
                    || browser.ElementByTextExists("The following underwriting error(s) have occurred for this quote:")
                    || browser.ElementByTextExists("Property does not qualify for automated quote")
                    || browser.ElementByTextExists("Underwriting Error(s)"))
                    return ErrorPage;
                else if (browser.ListItemByTextExists("Mortgage information"))
                    return PremiumPage;
                else if (browser.DivByTextExists("success", "NoRegEx") && browser.ButtonByTextExists("close"))
                    return EmptyErrorPage;

                // Returning null makes the base class scan again, which is how waits between pages
                // are handled.
                return null;  // null will scan again and fire the closed page rutin if this wasn't attach by url
            }
        }

        /// <summary>
        /// Fills credentials on the first visit, and on the second visit fills them again after a
        /// refresh; from the third visit on it only waits. It returns empty text on every path.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            else
            if (!LoginVisitedSecondAttempt)
            {
                LoginVisitedSecondAttempt = true;
                try
                {
                    browser.Refresh();
                    browser.WaitForComplete(10);
                }
                catch { }
                FillLogin();
            }

            // Clicks a "Return to Dashboard" prompt if one appears after the credentials are
            // submitted.
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            if (browser.ElementByTextExists("Return to Dashboard"))
                browser.ElementByTextClick("Return to Dashboard");


            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            #region Wait or fail on invalid login
            // Limits the manual credential re-check to once per LoginPage call, even though the
            // loop keeps polling while a user name field remains.
            bool once = false;
            // Polls while a user name field is still present and quoting is neither skipped nor
            // cancelled. Each pass looks for the failure texts below, so a successful login ends
            // the loop once the field disappears.
            while ((browser.TextBoxByNameExists("username") || browser.TextBoxByIdExists("username")) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("Wrong username or password.")
                    || browser.ElementByTagAndTextExists("p", "Invalid username or password", "UseRegEx")
                    || browser.ElementByTagAndTextExists("p", "Your account is locked due to multiple failed login attempts.", "UseRegEx")
                    || browser.ButtonByNameExists("resetPassword"))
                {
                    // Hands-free runs record a zero quote, set result to "Invalid Logins", mark
                    // the run not valid and close the browser, so no further attempt is made.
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
                        if (!once)
                        {
                            once = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps a reference to the current login, asks LoginCheck for
                            // credentials for this carrier and the lead's upper-cased state, and
                            // reloads them with GetQuotingLogins. It refills the form only when
                            // the user name or the password differs afterwards.
                            QRFrontDoor.CarrierLoginInfo tempCLI = CLI;  // Call this to see if there is a change
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool changed = false;
                            if (tempCLI.Username != CLI.Username || tempCLI.Password != CLI.Password)
                                changed = true;

                            if (changed)  // Login Was Corrected
                                FillLogin();
                        }
                    }
                }
                // A "Can't be blank" message means a credential did not register on the site.
                // Hands-free runs stop as for invalid logins; manual runs record a zero quote and
                // wait for the user to resolve it.
                if (browser.SpanByTextExists("Can't be blank"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Credentials Can't be blank", LogFileName);
                        CreateZeroQuote("Error setting credentials on site.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();

                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Error setting credentials, resolve or close site to continue.", LogFileName, true);
                        CreateZeroQuote("Error setting credentials on site.");
                        while (browser.SpanByTextExists("Can't be blank<") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            #endregion

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types the credentials and submits them. Every setter and the login click return early
        /// when they report "NoPage", which leaves detection to the next scan.
        /// </summary>
        protected override void FillLogin()
        {
            CF.WaitUsingTicks(1);
            DateTime StartTime = DateTime.Now;
            // Waits for the user name box or the "Not your account?" link, bounded by
            // CF.ElapsedTime reaching 10. A "Retrieve Quote" link seen during the wait returns at
            // once without filling anything.
            while (!browser.TextBoxByIdExists("username") && !browser.LinkByTextExists("Not your account?") && CF.ElapsedTime(StartTime) < 10)
            {
                CF.WaitUsingTicks(1);
                if (browser.LinkByTextExists("Retrieve Quote"))
                    return;
            }

            // Clicks "Not your account?" when it is shown, then pauses before looking for the user
            // name box.
            if (browser.LinkByTextExists("Not your account?"))
            {
                browser.LinkByTextClick("Not your account?");
                CF.WaitUsingTicks(4);
            }

            // The user name is set only when its box exists and is visible; the password step
            // below runs either way.
            if (browser.TextBoxByIdExists("username") && browser.TextBoxByIdIsVisible("username"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx", "Focus", "DispatchChange") == "NoPage")
                    return;
                // A keydown is dispatched on each field after its value is set, in addition to the
                // change event requested through the setter options.
                browser.ElementByIdDispatchKeydown("username");
            }

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "Password", "NoRegEx", "Focus", "DispatchChange") == "NoPage")
                return;

            browser.ElementByIdDispatchKeydown("password");

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("loginBtn", "Highlight", "NoRegEx") == "NoPage")
                return;

            // After submitting, a "Return to Dashboard" link is followed if it appears.
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(4);
            if (browser.LinkByTextExists("Return to Dashboard"))
                browser.LinkByTextClick("Return to Dashboard", "Highlight");
        }

        /// <summary>
        /// Waits for the QUOTES tab, bounded by CF.ElapsedTime reaching 10, then searches by quote
        /// number. It clicks QUOTES even if the wait timed out.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            DateTime StartTime = DateTime.Now;
            while (!browser.SpanByTextExists("QUOTES") && CF.ElapsedTime(StartTime) < 10)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Retrieving Quote. . .", LogFileName);
            browser.SpanByTextClick("QUOTES");
            CF.WaitUsingTicks(1);
            browser.TextBoxByNameSetValue("quoteNumber", PolicyID, "DispatchChange");
            CF.WaitUsingTicks(1);
            browser.SpanByTextClick("Search");
        }

        /// <summary>
        /// On the first visit it returns to the dashboard when needed, checks that new quotes are
        /// allowed and starts one. Every visit then waits while a "New Quote" link is present.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);

            if (!DashboardPageVisited)
            {
                DashboardPageVisited = true;
                // When LoginPage has not run in this session, the logo is clicked first to load
                // the dashboard.
                if (!LoginVisited)
                {
                    if (browser.LinkByIdClick("logo", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                browser.WaitForComplete(30);
                // The New Quote check and the click only run under AutomateChrome. Any exception
                // in the check is swallowed, and the button is still clicked afterwards.
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(1);
                        // The disabled state is read from the class attribute of the parent of the
                        // NEW QUOTE span, not from the span itself.
                        IWebElement element = chrome.Parent(chrome.FindElementByXPath("//span[text()=\"NEW QUOTE\"]"));
                        if (element.GetAttribute("class").Contains("disabled"))
                        {
                            CreateZeroQuote("Start a New Quote button disabled. Unable to quote at this time");
                            // Hands-free: result "Logins Issue", run not valid, then log out and
                            // close. Manual: the user is told and the code waits while a "New
                            // Quote" link shows.
                            if (handsFree)
                            {
                                result = "Logins Issue";
                                valid = false;
                                browser.SpanByTextClick("Logout");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Start a New Quote button disabled. Unable to quote at this time", LogFileName, true);
                                while (browser.LinkByTextExists("New Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    catch { }

                    infoBox.Update(browser.SafehWnd(), "Clicked New Quote Button", LogFileName);
                    if (browser.SpanByTextClick("NEW QUOTE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            while (browser.LinkByTextExists("New Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);  // may have to allow them to make changes.. DO ON ERROR PAGE
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the first quote page: state, product and property address. It then picks the
        /// matching suggestion from the search results, and on every visit waits while a Search
        /// control remains.
        /// </summary>
        private string PropertyAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);
            if (!PropertyAddressPageVisited)
            {
                PropertyAddressPageVisited = true;

                // When the field is present, a fixed value is written into externalEntityId
                // through JavaScript.
                if (browser.TextBoxByIdExists("externalEntityId"))
                {
                    browser.TextBoxByIdSetValue("externalEntityId", "21422", "UseJavaScript");
                }


                if (browser.SelectListByIdExists("state"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // If the state dropdown has options and the lead's state is not among them,
                    // quoting stops with a zero quote. An empty option list skips both the check
                    // and the selection.
                    List<string> availableStates = browser.SelectListByIdGetAllSelectionsReturnList("state");
                    if (availableStates.Count > 0)
                    {
                        if (!availableStates.Contains(ho.State))
                        {
                            CreateZeroQuote("Logins do not have access to quoting in " + ho.State);

                            if (handsFree)
                            {
                                result = "Error";
                                valid = false;
                                browser.SpanByTextClick("Logout");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Logins do not have access to quoting in " + ho.State + ". Resolve issue or close site to continue with the next quote.", LogFileName, true);
                                // Manual runs wait while the Search button is present, leaving the
                                // user to fix the state or close the site.
                                while (browser.ButtonByTextExists("Search") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                        else
                        {
                            if (browser.SelectListByIdSetBySelection("state", ho.State, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                                return "NoPage";
                        }
                    }

                }

                if (browser.SelectListByIdExists("product"))
                {
                    List<string> availableProducts = browser.SelectListByIdGetAllSelectionsReturnList("product");
                    // The product check looks for "HO3" in the list but then selects formType,
                    // which is "HO3" only for HO-3 leads.
                    if (!availableProducts.Contains("HO3"))
                    {
                        CreateZeroQuote("Logins do not have access to quoting HO3.");

                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.SpanByTextClick("Logout");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins do not have access to quoting HO3. Resolve issue or close site to continue with the next quote.", LogFileName, true);
                            while (browser.ButtonByTextExists("Search") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
                        if (browser.SelectListByIdSetBySelection("product", formType, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                            return "NoPage";
                    }

                }

                // The city is computed before the address search, because every matching pass
                // below needs it.
                string cityToCheckFor = GetCityToCheckFor();
                browser.BringToFront();
                if (browser is AutomateChrome)
                {
                    AutomateChrome chromeBrowser = browser as AutomateChrome;
                    // Copies each input's name attribute into its id, so the id-based setter below
                    // can reach the address field, which is otherwise addressed by name.
                    foreach (IWebElement y in chromeBrowser.FindElementsByXPath("//input"))
                    {
                        chromeBrowser.SetAttribute(y, "id", y.GetAttribute("name"));
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                if (browser.TextBoxByIdSetValue("address", ho.Address, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                // Searching and choosing a suggestion only happen under AutomateChrome; other
                // browsers stop after typing the address and wait in the loop at the end.
                if (browser is AutomateChrome)
                {
                    AutomateChrome chromeBrowser = browser as AutomateChrome;

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    if (browser.SpanByTextClick("Search", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // After Search, every link on the page is treated as a possible suggestion. Up
                    // to three passes run, each tried only when the previous one found nothing or
                    // found a link that is not displayed.
                    CF.WaitUsingTicks(3);

                    IWebElement selectedAddress = null;
                    foreach (IWebElement element in chromeBrowser.FindElementsByXPath("//a"))
                    {
                        try
                        {
                            // First pass: the link text must contain the upper-cased street
                            // address, plus either the city from GetCityToCheckFor or the zip.
                            // Links whose text throws on read are skipped.
                            if (!String.IsNullOrWhiteSpace(element.Text) && element.Text.Contains(ho.Address.ToUpper()) && (element.Text.Contains(cityToCheckFor) || element.Text.Contains(ho.Zip)))
                            {
                                selectedAddress = element;
                                break;
                            }
                        }
                        catch
                        { }
                    }
                    if (selectedAddress == null || !selectedAddress.Displayed)
                    {
                        // Second pass: spaces are removed from the address and the city, and the
                        // link text is compared without spaces as well.
                        string addressWithOutSpaces = ho.Address.Replace(" ", "").ToUpper();
                        cityToCheckFor = cityToCheckFor.Replace(" ", "");

                        // Directional words and LOOP are shortened in this copy, so "123 NORTH
                        // MAIN ST" becomes "123NORTHMAINST" and then "123NMAINST". A link may
                        // match either form.
                        string abbAddress = addressWithOutSpaces.Replace("NORTH", "N").Replace("SOUTH", "S").Replace("EAST", "E").Replace("WEST", "W").Replace("LOOP", "LP");
                        foreach (IWebElement element in chromeBrowser.FindElementsByXPath("//a"))
                        {

                            try
                            {
                                if (!String.IsNullOrWhiteSpace(element.Text))
                                {
                                    string elementText = element.Text.Replace(" ", "");
                                    if ((elementText.Contains(addressWithOutSpaces) || elementText.Contains(abbAddress)) && (elementText.Contains(cityToCheckFor) || elementText.Contains(ho.Zip)))
                                    {
                                        selectedAddress = element;
                                        break;
                                    }
                                }
                            }
                            catch
                            { }
                        }
                    }

                    if (selectedAddress == null || !selectedAddress.Displayed)
                    {
                        // Third pass: the city or zip must still appear. CF.GetNumbersOnly of the
                        // spaceless address followed by the zip must equal CF.GetNumbersOnly of
                        // the link text, so it ignores street names and compares only the digits.
                        string addressWithOutSpaces = ho.Address.Replace(" ", "").ToUpper();
                        cityToCheckFor = cityToCheckFor.Replace(" ", "");
                        foreach (IWebElement element in chromeBrowser.FindElementsByXPath("//a"))
                        {

                            try
                            {
                                if (!String.IsNullOrWhiteSpace(element.Text))
                                {
                                    string elementText = element.Text.Replace(" ", "");
                                    if ((elementText.Contains(cityToCheckFor) || elementText.Contains(ho.Zip)) && CF.GetNumbersOnly(addressWithOutSpaces) + ho.Zip == CF.GetNumbersOnly(element.Text))
                                    {
                                        selectedAddress = element;
                                        break;
                                    }
                                }
                            }
                            catch
                            { }
                        }
                    }

                    // The chosen link is clicked even when it is not displayed, as long as one of
                    // the passes returned it.
                    if (selectedAddress != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName);
                        chromeBrowser.ClickElement(selectedAddress);
                    }
                    else
                    {
                        // No match: hands-free runs record a zero quote asking for the address to
                        // be checked, set result "Error", log out and close; manual runs ask the
                        // user to pick the address.
                        if (handsFree)
                        {
                            CreateZeroQuote("Please verify address in TypTap system/quote using TypTap ");
                            result = "Error";
                            valid = false;
                            browser.SpanByTextClick("Logout", "NoRegEx");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "An exact match was not found for the address, click or enter the correct address to continue.", LogFileName, true);
                        }
                    }
                }

            }
            // Waits while a Search button or span is visible. CheckForError on each pass lets a
            // "Field Required" message end the run or prompt the user.
            while ((browser.ButtonByTextExists("Search") || browser.SpanByTextExists("Search", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);  // may have to allow them to make changes.. DO ON ERROR PAGE
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            try
            {
                browser.WaitForComplete(10);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Fills the policyholder name, effective date and agent on the first visit, then clicks
        /// Next in hands-free mode or asks the user to. It waits while the first-name box remains.
        /// </summary>
        private string PolicyDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Details Page", LogFileName);
            if (!PolicDetailsPageVisited)
            {
                PolicDetailsPageVisited = true;

                try
                {
                    browser.WaitForComplete(10);
                }
                catch { }

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("policyHolders[0].firstName", client.NameFirst, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("policyHolders[0].lastName", client.NameLast, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";
                try
                {
                    // The allowed date window is read from a secondary-label span as "start -
                    // end", split on '-'. A quote date before the start is raised to the start,
                    // and one after the end is lowered to the end, with a note added to
                    // pqMessages. If parsing fails for any reason the date is left unchanged.
                    if (browser is AutomateChrome chromeBrowser)
                    {
                        IWebElement element = chromeBrowser.FindElementByXPath("//span[@class=\"secondary-label\"]");
                        string[] parsedRange = element.Text.Split('-');
                        DateTime minimumEffectiveDate = DateTime.Parse(parsedRange[0].Trim());
                        DateTime maxEffectiveDate = DateTime.Parse(parsedRange[1].Trim());
                        DateTime quoteEffectiveDate = DateTime.Parse(policyEffectiveDate);

                        if (quoteEffectiveDate < minimumEffectiveDate)
                        {
                            policyEffectiveDate = minimumEffectiveDate.ToString("MM/dd/yyyy");
                            pqMessages += "Effective date changed to " + policyEffectiveDate + " to meet TypTap effective date window.\r\n";
                        }
                        else if (quoteEffectiveDate > maxEffectiveDate)
                        {
                            policyEffectiveDate = maxEffectiveDate.ToString("MM/dd/yyyy");
                            pqMessages += "Effective date changed to " + policyEffectiveDate + " to meet TypTap effective date window.\r\n";
                        }
                    }
                }
                catch
                {
                }
                
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is typed as CF.GetNumbersOnly of the stored text. The pause
                // afterwards and the wait that follows both give the agent dropdown time to
                // appear.
                if (browser.TextBoxByIdSetValue("effectiveDate", CF.GetNumbersOnly(policyEffectiveDate), "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(7);

                DateTime StartTimer = DateTime.Now;   //Agency field seems to take foreever to show up
                // Polls for the agentCode dropdown, bounded by CF.ElapsedTime reaching 20.
                while (!browser.SelectListByIdExists("agentCode") && CF.ElapsedTime(StartTimer) < 20)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                if (browser.SelectListByIdExists("agentCode"))
                {
                    // selectWithPrompt is true when a saved agent default exists. In that case no
                    // prompt is shown, and the final choice is noted in pqMessages.
                    bool selectWithPrompt = false;
                    bool agentFoundInList = false;
                    if (!String.IsNullOrWhiteSpace(agent))
                        selectWithPrompt = true;

                    List<string> agentNames = browser.SelectListByIdGetAllSelectionsReturnList("agentCode");
                    if (!string.IsNullOrWhiteSpace(agent))
                    {
                        // Both sides are upper-cased and stripped of spaces, and the options also
                        // lose their commas. For example, options "Please Select" and "Office,
                        // Main" give "PLEASESELECTOFFICEMAIN", which contains a saved "Office
                        // Main" as "OFFICEMAIN".
                        String agentLeadValueNoSpaceORComma = String.Join(",", agentNames).Replace(" ", "").Replace(",", "").Trim().ToUpper();
                        String agentNoSpaceAndCommaSetup = agent.Replace(" ", "").Trim().ToUpper(); 
                        if (agentLeadValueNoSpaceORComma.Contains(agentNoSpaceAndCommaSetup))
                        {
                            agentFoundInList = true;
                        }
                    }

                    // When no saved default was found in the list, agent is set to the first real
                    // option. A saved default found in the list is kept and selected without the
                    // prompt.
                    for (int i = 0; i < agentNames.Count && !agentFoundInList; i++)  // get first non blank
                        if (!String.IsNullOrWhiteSpace(agentNames[i]) && !agentNames[i].Contains("Please Select"))
                        {
                            agent = agentNames[i];
                            break;
                        }
                    // Last fallback, used only when the loop found no real option: index 1 is
                    // taken whenever the list has more than one entry.
                    if (!agentFoundInList && agentNames.Count > 1 && String.IsNullOrWhiteSpace(agent))
                        agent = agentNames[1];  // assume 0 is Please select

                    // The prompt appears only in manual runs with no saved default. Whatever text
                    // the combo box holds when the dialog closes becomes the agent.
                    if (!handsFree && !selectWithPrompt)
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select Agent Name";
                        CB.cboComboBox.DataSource = agentNames;
                        CB.lblEntry.Text = "Agent Name: ";
                        // Preselects index 1 when there are at least two options, index 0 being
                        // the "Please Select" entry.
                        CB.cboComboBox.SelectedItem = agentNames.Count > 1 ? agentNames[1] : agent;
                        CB.TopMost = true;
                        CB.ShowDialog();
                        agent = CB.cboComboBox.Text;

                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> carrierDefaultToUpdate = new List<CarrierDefault>();
                            // When "always use" is ticked, the choice is saved as the agent
                            // default. The existing default's Id is reused, or 0 when there is
                            // none.
                            carrierDefaultToUpdate.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TypTapAgent", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "TypTapAgent")?.Id ?? 0 });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultToUpdate);
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Agent to " + agent, LogFileName);
                    if (browser.SelectListByIdSetBySelection("agentCode", agent, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                        return "NoPage";

                    // Only runs that used a saved default get this note in pqMessages.
                    if (selectWithPrompt)
                        pqMessages += " Policy quoted as Agent " + agent + ". \n\r";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "No Agent found.", LogFileName);
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Agent Code Field not found.", LogFileName);
            }

            // Hands-free runs click Next; manual runs only ask the user to check the entries and
            // click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }
            

            // The first-name box stays while the page is open. CheckForError inside the loop
            // handles a "Field Required" message raised by Next.
            while (browser.TextBoxByNameExists("policyHolders[0].firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);  // may have to allow them to make changes.. DO ON ERROR PAGE
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Answers the underwriting questions on the first visit. Questions that appear only for
        /// some policies are answered only when their label text is present.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting property ever rented?", LogFileName);
                // Each radio id is the question prefix plus the mapped answer. For example,
                // lastClaimFiled "3-5 Years" clicks underwritingAnswers.previousClaims.answer_3-5
                // Years.
                browser.RadioButtonByIdClick("underwritingAnswers.rented.answer_" + isPropertyRented, "Highlight", "UseJavaScript");
                infoBox.Update(browser.SafehWnd(), "Setting When was the last claim filed?", LogFileName);
                browser.RadioButtonByIdClick("underwritingAnswers.previousClaims.answer_" + lastClaimFiled, "Highlight", "UseJavaScript");
                infoBox.Update(browser.SafehWnd(), "Setting How many months a year does the owner live in the home?", LogFileName);
                browser.RadioButtonByIdClick("underwritingAnswers.monthsOccupied.answer_" + monthsOccupied, "Highlight", "UseJavaScript");
                infoBox.Update(browser.SafehWnd(), "Setting Is a business conducted on the property?", LogFileName);
                browser.RadioButtonByIdClick("underwritingAnswers.business.answer_" + business, "Highlight", "UseJavaScript");
                infoBox.Update(browser.SafehWnd(), "Setting When was the roof last replaced?", LogFileName);
                // The roof year is typed straight from ho.UpdateRoofYear into the text box, not
                // mapped through the other answer tables.
                browser.TextBoxByIdSetValue("underwritingAnswers.roofLastReplaced.answer", ho.UpdateRoofYear, "Highlight");

                infoBox.Update(browser.SafehWnd(), "Setting Have the wiring, plumbing, and HVAC been updated in the last 35 years?", LogFileName);
                browser.RadioButtonByIdClick("underwritingAnswers.fourPointUpdates.answer_" + fourPointUpdateWithin35Years, "Highlight", "UseJavaScript");

                // Ownership answer: a new purchase gives "New Purchase"; fewer than 6 years since
                // ho.PurchaseDate gives "1-5 Years"; otherwise "5 or more years". A purchase 5
                // years ago therefore answers "1-5 Years", and one 6 years ago answers "5 or more
                // years".
                if (browser.LabelByTextExists("How long have you owned the home?") || browser.LabelByTextExists("When was the home/property purchased?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting How long have you owned the home?", LogFileName);
                    string ownerValue = "";
                    if (ho.NewPurchase == "Yes")
                        ownerValue = "New Purchase";
                    else if (CF.GetYearsDifferenceFromDate(ho.PurchaseDate) < 6)
                        ownerValue = "1-5 Years";
                    else
                        ownerValue = "5 or more years";

                    browser.RadioButtonByIdClick("underwritingAnswers.newPurchase.answer_" + ownerValue, "Highlight", "UseJavaScript");
                }

                if (browser.LabelByTextExists("Is there a Solid Fuel Appliance in the home?"))
                {
                    string woodBurning = ho.WoodBurningStove ? "Yes" : "No";
                    infoBox.Update(browser.SafehWnd(), "Is there a Solid Fuel Appliance in the home?", LogFileName);
                    browser.RadioButtonByIdClick("underwritingAnswers.solidFuel.answer_"+ woodBurning, "Highlight", "UseJavaScript");
                }

                if (browser.LabelByTextExists("Is there a swimming pool?") || browser.LabelByTextExists("Is there a swimming pool on the property?"))
                {
                    // Any pool value other than blank or "None" answers Yes.
                    string swimmingPoolQuestion = !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" ? "Yes" : "No";
                    infoBox.Update(browser.SafehWnd(), "Is there a swimming pool?", LogFileName);
                    browser.RadioButtonByIdClick("underwritingAnswers.pool.answer_" + swimmingPoolQuestion,"UseJavaScript");
                }

                if (browser.LabelByTextExists("What is the roof material?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting What is the roof material", LogFileName);
                    browser.RadioButtonByIdClick("underwritingAnswers.roofMaterial.answer_"+roofMaterial, "UseJavaScript");
                }

                
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Waits while the "property ever rented" label is still present, checking for
            // required-field errors on each pass.
            while (browser.LabelByTextExists("property ever rented", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);  // may have to allow them to make changes.. DO ON ERROR PAGE
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// On the first visit it sets Coverage A, the other coverages, deductibles, wind mitigation
        /// and protection devices. Hands-free runs then recalculate and click Next, and every run
        /// waits while the coverage page remains.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;
                // Limits are read before Coverage A is chosen, because SetCoverageA clamps the
                // lead's value to them.
                GetCoverageALimits();

                // Coverage A
                if (ho.RCE || CF.GetNumbersOnly(ho.CoverageA) == "0")
                {
                    // When RCE is set, or the lead's Coverage A has no non-zero digits, the value
                    // the site already shows is kept. Otherwise the lead's value is clamped to the
                    // site limits and passed through CF.RoundUp with 1000.
                    coverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageLimits.dwelling.value"));
                }
                else
                {
                    coverageA = CF.RoundUp(SetCoverageA(minCoverageA, maxCoverageA), 1000);
                }

                // Runs after coverageA is final, because Custom B, C and D percentages are worked
                // out from it.
                SetCoverages();

                #region Set Coverage A   //Leave Check type as if coverage A is above the max... no rounding and this will throw a negative error


                // The dwelling field is written only when RCE is off. If the digits read back
                // differ, one more write is made; errors are logged, not raised.
                if (!ho.RCE)
                {
                    try
                    {
                        if (browser is AutomateChrome chromeBrowser)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling)", LogFileName);
                            browser.TextBoxByNameSetValue("coverageLimits.dwelling.value", coverageA, "CheckType", "UseJavaScript");
                            CF.WaitUsingTicks(1);
                            if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageLimits.dwelling.value")) != coverageA)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling) Again", LogFileName);
                                browser.TextBoxByNameSetValue("coverageLimits.dwelling.value", coverageA, "CheckType", "UseJavaScript"); //Only one check string to avoid the js setting to min or max
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error setting Coverage A - " + ex.Message, LogFileName);
                    }
                }

                #endregion

                # region Set coverages

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Coverage B (Other Structures)", LogFileName);
                // Each coverage is chosen by clicking the radio whose id ends in the mapped
                // suffix. For example, coverageBPct "2" clicks
                // coverageLimits.otherStructures.value_2.
                browser.RadioButtonByIdClick("coverageLimits.otherStructures.value_" + coverageBPct, "UseJavaScript", "NoBlur"); //UseJavascript for 0 value
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C (Personal Property)", LogFileName);
                browser.RadioButtonByIdClick("coverageLimits.personalProperty.value_" + coverageCPct, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F (Medical)", LogFileName);
                browser.RadioButtonByIdClick("coverageLimits.medicalPayments.value_" + coverageF, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost Coverage", LogFileName);
                browser.RadioButtonByIdClick("coverageOptions.personalPropertyReplacementCost.answer_" + (ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No"), "UseJavaScript", "NoBlur");
                // Loss of use is set only for SC leads, which also use the wind/hail deductible
                // ids further down.
                if (ho.State == "SC")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Living Costs Limit", LogFileName);
                    browser.RadioButtonByIdClick("coverageLimits.lossOfUse.value_" + coverageDPct, "UseJavaScript", "NoBlur");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E (Personal Liability)", LogFileName);
                browser.RadioButtonByIdClick("coverageLimits.personalLiability.value_" + coverageE, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi, Wet or Dry Rot, Yeast or Bacteria Coverage - Property", LogFileName);
                browser.RadioButtonByIdClick("coverageLimits.moldProperty.value_" + fungusMold, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Coverage Limit", LogFileName);
                browser.RadioButtonByIdClick("coverageLimits.ordinanceOrLaw.value_" + ordinanceLaw, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
                // When the lead does not want sinkhole coverage, the input with this data-test is
                // clicked once under AutomateChrome. When the coverage is wanted nothing is
                // clicked, so the site's current state is kept.
                string dataTest = "coverageOptions.sinkholePerilCoverage.answer";
                if (!ho.SinkholeCoverage)
                {
                    if (browser is AutomateChrome chrome)
                    {
                        IWebElement element = chrome.FindElementByXPath("//input[@data-test=\"" + dataTest + "\"]");
                        chrome.HighlightElement(element);
                        chrome.ClickElement(element);
                        CF.WaitUsingTicks(1);
                    }
                }

                // Some pages offer a combined deductible dropdown instead of the two radio groups.
                // Its value is the two parts of CF.GetBestAOPWindCombo joined by a colon, so parts
                // "1000" and "2" give "1000:2".
                if (browser.SelectListByNameExists("customDeductibleInland"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils/Wind Hail Deductible", LogFileName);
                    double[] inlandValues = { 1000, 2500, 1, 2 };
                    double[] inlandWind = { 1000, 2500, 1, 2 };
                    Tuple<string,string> deductibleCombo = CF.GetBestAOPWindCombo(inlandValues, inlandWind, coverageA, aopDeductible, hurricaneDeductible);
                    string cboValue = deductibleCombo.Item1 + ":" + deductibleCombo.Item2;
                    if (browser.SelectListByNameSetByValue("customDeductibleInland", cboValue, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils Deductible", LogFileName);
                    browser.RadioButtonByIdClick("deductibles.allOtherPerils.value_" + aopDeductible, "UseJavaScript", "NoBlur");

                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    // SC uses the windHail radio ids; other states use the hurricane ids with the
                    // same suffix.
                    if (ho.State == "SC")
                        browser.RadioButtonByIdClick("deductibles.windHail.value_" + hurricaneDeductible, "UseJavaScript", "NoBlur");
                    else
                        browser.RadioButtonByIdClick("deductibles.hurricane.value_" + hurricaneDeductible, "UseJavaScript", "NoBlur");
                }

                // Roof covering, deck, wall connection, water resistance and opening protection
                // are set only when the lead has a wind mitigation form; roof geometry is set
                // either way.
                if (ho.HaveWindMitForm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    browser.RadioButtonByIdClick("property.windMitigation.roofCovering_" + roofCovering, "UseJavaScript", "NoBlur");
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    browser.RadioButtonByIdClick("property.windMitigation.roofDeckAttachment_" + roofDeckAttachment, "UseJavaScript", "NoBlur");
                    infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName);
                    browser.RadioButtonByIdClick("property.windMitigation.roofToWallConnection_" + roofToWallConnection, "UseJavaScript", "NoBlur");
                    infoBox.Update(browser.SafehWnd(), "Setting SWR", LogFileName);
                    browser.RadioButtonByIdClick("property.windMitigation.secondaryWaterResistance_" + secondaryWaterResistance, "UseJavaScript", "NoBlur");
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    browser.RadioButtonByIdClick("property.windMitigation.openingProtection_" + openingProtection, "UseJavaScript", "NoBlur");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                browser.RadioButtonByIdClick("property.windMitigation.roofGeometry_" + roofGeometry, "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                browser.RadioButtonByIdClick("property.burglarAlarm_" + burglarAlarm.ToString().ToLower(), "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                browser.RadioButtonByIdClick("property.fireAlarm_" + fireAlarm.ToString().ToLower(), "UseJavaScript", "NoBlur");
                infoBox.Update(browser.SafehWnd(), "Setting Sprinkler", LogFileName);
                // GA sets the sprinkler toggle through DivByDataTestClick, on for any value other
                // than "N"; other states click a radio ending in the mapped letter, or in Yes/No
                // for SC.
                if (ho.State == "GA")
                    DivByDataTestClick("property.sprinkler", sprinklers != "N");
                else
                    browser.RadioButtonByIdClick("property.sprinkler_" + sprinklers, "UseJavaScript", "NoBlur");

                // Final check after all the other clicks: if the dwelling digits no longer equal
                // coverageA, the value is typed key by key.
                if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageLimits.dwelling.value")) != coverageA)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling)", LogFileName);
                    if (browser.TextBoxByNameTypeUsingKeyboard("coverageLimits.dwelling.value", coverageA, .3, "Highlight", "NoRegEx", "DontVerify", "CheckType") == "NoPage")
                        return "NoPage";
                }
                #endregion
            }

            // Hands-free: click Recalculate, read coverages back, then wait while the Recalculate
            // button shows, bounded by CF.ElapsedTime reaching 20.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Recalculate Button", LogFileName);
                if (browser.ButtonByTextClick("recalculate", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                GetCurrentCoverages();

                DateTime StartTimer = DateTime.Now;
                while (browser.ButtonByTextExists("recalculate") && CF.ElapsedTime(StartTimer) < 20 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            else
            {
                // After a minimum-premium error, manual runs show the required premium so the user
                // can raise coverages before recalculating.
                if (checkingForDifferentPremium)
                    infoBox.Update(browser.SafehWnd(), "The Required Premium is $" + requiredPremium + " for the coverages previously selected. Update Coverages and Click Recalculate. Once the premium is met, click Next to save the quote.", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Recalculate", LogFileName, true);
                
                    // Coverages are read before the user recalculates, and the code then waits
                    // with no time limit while the Recalculate button shows.
                    GetCurrentCoverages();
                while (browser.ButtonByTextExists("recalculate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                if (checkingForDifferentPremium)
                    infoBox.Update(browser.SafehWnd(), "The Required Premium is $" + requiredPremium + " for the coverages previously selected. Update Coverages and Click Recalculate. Once the premium is met, click Next to save the quote.", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Premium recalculated. . .Verify Entries and Click Next", LogFileName, true);
            }
            // Waits while the coverage page remains, checking for required-field errors on each
            // pass.
            while ((browser.DivByTextExists("Coverage Limits") || browser.TextBoxByIdExists("coverageLimits.dwelling.value")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);  // may have to allow them to make changes.. DO ON ERROR PAGE
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the premium and, when it is new and not "0", stores it with the quote number and
        /// saves the quote. It then waits on the page until a different non-zero premium appears or
        /// the page changes.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string premiumText = "";
            try
            {
                if (browser.ElementByIdExists("premium"))
                {
                    if (browser is CyviRix.Automation.AutomateChrome chrome)
                    {
                        IWebElement premiumElement = chrome.FindElementByXPath("//*[@id=\"premium\"]");
                        premiumText = CF.GetNumbersAndDecimalOnly(premiumElement.Text);
                        premiumText = CF.GetNumbersAndDecimalOnly(premiumText);
                    }
                }
            }
            catch { }
            // wo keeps the last premium saved, so a rescan that shows the same premium does not
            // save a second quote.
            if (premiumText != "0" && premiumText != wo)
            {
                wo = premiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                try
                {
                    if (browser is AutomateChrome chromeBrowser)
                    {
                        if (browser.ElementByIdExists("quoteDetails"))
                        {
                            IWebElement quoteParent = chromeBrowser.Parent(chromeBrowser.FindElementByXPath("//*[@id=\"quoteDetails\"]"));
                            // The quote number is the fifth descendant, index 4, of the parent of
                            // the quoteDetails element.
                            PQ.PolicyId = quoteParent.FindElements(By.XPath(".//*"))[4].Text;
                        }
                        else
                        {

                            IWebElement quoteDetailElement = chromeBrowser.FindElementByXPath("//section[@class=\"quoteNumber\"]");
                            // The fallback takes the section text after "Quote Number", which is
                            // 12 characters long, and trims it.
                            PQ.PolicyId = quoteDetailElement.Text.Substring(quoteDetailElement.Text.IndexOf("Quote Number")+12).Trim();
                        }
                    }
                }
                catch
                { }

                PQ.PremiumText = wo;
                if (handsFree)
                {
                    CreateQuote();
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();  // All done
                }
                else
                {
                    // If the description carries the underwriting-review message from ErrorPage,
                    // the user is asked to check those messages before adding the entry.
                    if (!String.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Underwriting review is required for binding"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Underwriting messages and Click Add Entry if desired", LogFileName, true);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    }
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            // The loop breaks on a non-zero premium that differs from wo. The handler then
            // returns, and the next scan comes back here to save the recalculated premium.
            while (browser.ListItemByTextExists("Mortgage information") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string checkPremiunText = "";
                try
                {
                    if (browser is CyviRix.Automation.AutomateChrome chrome)
                    {
                        IWebElement premiumElement = chrome.FindElementByXPath("//*[@id=\"premium\"]");
                        checkPremiunText = CF.GetNumbersAndDecimalOnly(premiumElement.Text);
                        checkPremiunText = CF.GetNumbersAndDecimalOnly(checkPremiunText);
                    }
                }
                catch { }
                if (checkPremiunText != wo && checkPremiunText != "0")
                    break;
            }
            return "";
        }

        /// <summary>
        /// Reads the quote number the same two ways PremiumPage does and returns empty text when
        /// neither works or an exception is thrown.
        /// </summary>
        private string GetPolicyId()
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    if (browser.ElementByIdExists("quoteDetails"))
                    {
                        IWebElement quoteParent = chromeBrowser.Parent(chromeBrowser.FindElementByXPath("//*[@id=\"quoteDetails\"]"));
                        return quoteParent.FindElements(By.XPath(".//*"))[4].Text;
                    }
                    else
                    {
                        IWebElement quoteDetailElement = chromeBrowser.FindElementByXPath("//section[@class=\"quoteNumber\"]");
                        return quoteDetailElement.Text.Substring(quoteDetailElement.Text.IndexOf("Quote Number")+12).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return "";

        }

        /// <summary>
        /// Handles two groups of error pages. Listed underwriting errors may still carry a premium,
        /// so a quote or a zero quote is saved; "does not qualify" errors always produce a zero
        /// quote. Exceptions in either branch are swallowed.
        /// </summary>
        private string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {


                    if (browser.ElementByTextExists("The following underwriting error(s) have occurred with this quote:", LogFileName)
                        || browser.ElementByTextExists("The following underwriting error(s) have occurred for this quote:"))
                    {
                        // The error list is found by class "error" first and then by "error
                        // error-list"; only the first list is used, and only if it has items.
                        ReadOnlyCollection<IWebElement> errorList = chromeBrowser.FindElementsByXPath("//ul[@class=\"error\"]");
                        if (errorList.Count == 0)
                            errorList = chromeBrowser.FindElementsByXPath("//ul[@class=\"error error-list\"]");
                        if (errorList.Count > 0 && errorList[0].FindElements(By.XPath(".//li")).Count > 0)
                        {
                            // Collects every listed error into pqMessages and may set
                            // checkingForDifferentPremium and requiredPremium.
                            GetErrorsListedAndRequiredPremiunm(errorList[0]);

                            PQ.PolicyId = GetPolicyId();
                            // A policy id of "-" is cleared to empty text.
                            if (PQ.PolicyId == "-")
                                PQ.PolicyId = "";
                            string errorText = errorList[0].FindElements(By.XPath(".//li"))[0].Text;

                            string premiumText = "";
                            addDesc += errorText;
                            // Capacity-full errors before any minimum-premium error are treated as
                            // quotable. The message goes into pqMessages and PremiumPage saves the
                            // quote straight away.
                            if (errorText == "Capacity for this zip code is currently full. Underwriting review is required for binding." && !checkingForDifferentPremium)
                            {
                                pqMessages += "\n" + errorText + "\n\n";
                                PremiumPage();
                                return "";
                            }
                            // A premium element turns the error into a priced quote; without one
                            // the premium is "0" and a zero quote with the first error text is
                            // saved.
                            ReadOnlyCollection<IWebElement> premiumElementList = chromeBrowser.FindElementsByXPath("//*[@id=\"premium\"]");
                            if (premiumElementList.Count > 0)
                            {
                                premiumText = CF.GetNumbersAndDecimalOnly(premiumElementList[0].Text);
                                PQ.PremiumText = premiumText;
                            }
                            else
                            {
                                premiumText = "0";
                            }

                            if (handsFree)
                            {
                                if (!String.IsNullOrWhiteSpace(premiumText) && premiumText != "0")
                                    CreateQuote();
                                else
                                    CreateZeroQuote(errorText, PQ.PolicyId, pqMessages);

                                browser.SpanByTextClick("Logout", "NoRegEx");
                                CF.WaitUsingTicks(2);
                                if (browser.Exists) browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Underwriting Errors on the page.", LogFileName, true);
                                if (!String.IsNullOrWhiteSpace(premiumText) && premiumText != "0")
                                    CreateQuote();
                                else
                                    CreateZeroQuote(errorText, PQ.PolicyId, pqMessages);

                                infoBox.Update(browser.SafehWnd(), "Click Refresh and Fix errors or close site to continue with the next quote.", LogFileName, true);
                            }
                            // Waits while the first error list stays displayed, so the user can
                            // fix entries and recalculate.
                            while (errorList[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                // may have to allow them to make changes.. DO ON ERROR PAGE
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else if (browser.ElementByTextExists("Property does not qualify for automated quote")
                        || browser.ElementByTextExists("Underwriting Error(s)"))
                    {
                        // This branch looks for class "error-list" first, not "error", then falls
                        // back to "error error-list".
                        ReadOnlyCollection<IWebElement> errorList = chromeBrowser.FindElementsByXPath("//ul[@class=\"error-list\"]");
                        if (errorList.Count == 0)
                            errorList = chromeBrowser.FindElementsByXPath("//ul[@class=\"error error-list\"]");
                        if (errorList.Count > 0 && errorList[0].FindElements(By.XPath(".//li")).Count > 0)
                        {
                            string errorText = errorList[0].FindElements(By.XPath(".//li"))[0].Text;

                            // Every item goes into pqMessages only when there is more than one; a
                            // single error travels only as the zero quote's text.
                            if (errorList[0].FindElements(By.XPath(".//li")).Count > 1)
                            {
                                foreach (IWebElement element in errorList[0].FindElements(By.XPath(".//li")))
                                {
                                    pqMessages += "- " + element.Text + "\n\n";
                                }
                            }
                            string policyId = "";
                            try
                            {
                                IWebElement quoteParent = chromeBrowser.Parent(chromeBrowser.FindElementByXPath("//*[@id=\"quoteDetails\"]"));
                                policyId = quoteParent.FindElements(By.XPath(".//*"))[4].Text;
                            }
                            catch
                            {
                            }
                            // The zero quote is saved in both modes; only hands-free runs then log
                            // out and close.
                            CreateZeroQuote(errorText, policyId, pqMessages);
                            if (handsFree)
                            {
                                result = "Error";
                                valid = false;
                                browser.SpanByTextClick("Logout", "NoRegEx");
                                CF.WaitUsingTicks(5);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }

                            infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with the next quote.", LogFileName, true);
                            while (errorList[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                // may have to allow them to make changes.. DO ON ERROR PAGE
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch { }

            // After either branch, waits while the "with this quote" heading is still shown.
            while (browser.ElementByTextExists("The following underwriting error(s) have occurred with this quote:") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                // may have to allow them to make changes.. DO ON ERROR PAGE
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles a page showing only "success" text and a close button. Hands-free runs close the
        /// dialog, save a zero quote, log out and close; manual runs ask the user, and both then
        /// wait while the dialog remains.
        /// </summary>
        private string EmptyErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            try
            {
                if (handsFree)
                {
                    browser.ButtonByTextClick("close", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    CreateZeroQuote("Site has run into an error, page closed.");

                    browser.SpanByTextClick("Logout", "NoRegEx");
                    CF.WaitUsingTicks(2);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site has run into an error, Fix errors or close site to continue with the next quote.", LogFileName, true);
                }
            }
            catch { }

            while (browser.DivByTextExists("success", "NoRegEx") && browser.ButtonByTextExists("close") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Called from the wait loops. It looks for a "Field Required" span; if the lookup or
        /// anything after it throws, for example because no span exists, the exception is swallowed
        /// and nothing happens.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    IWebElement element = chromeBrowser.FindElementByXPath("//span[text()=\"Field Required\"]");
                    // The missing field's label is read from the element two siblings before the
                    // span.
                    string missingFieldText = chromeBrowser.PreviousSibling(element, 2).Text;
                    // Hands-free runs save a zero quote, mark the run not valid and close. Manual
                    // runs save a zero quote too, then wait while the span stays displayed.
                    if (handsFree)
                    {
                        CreateZeroQuote("Field Required - " + missingFieldText);
                        valid = false;
                        browser.SpanByTextClick("Logout");
                        CF.WaitUsingTicks(2);
                        if (browser.Exists) browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Errors on site, missing fields. Resolve error or close site to continue.", LogFileName, true);
                        CreateZeroQuote("Field Required - " + missingFieldText);
                        while (element.Displayed && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends each listed error to pqMessages. Minimum-premium errors also record the premium
        /// the site returned and the required premium taken from the message.
        /// </summary>
        private void GetErrorsListedAndRequiredPremiunm(IWebElement errors)
        {
            if (browser is AutomateChrome chromeBrowser)
            {

                try
                {
                    foreach (IWebElement element in errors.FindElements(By.XPath(".//li")))
                    {
                        //in case quote is out of bounds, multiple errors this currently states, just to future proof.
                        try
                        {
                            if (element.Text.Contains("Premium must be at least") || element.Text.Contains("Net Premium (before fees) is less than"))
                            {
                                ReadOnlyCollection<IWebElement> premiumElementList = chromeBrowser.FindElementsByXPath("//*[@id=\"premium\"]");
                                string premiumText = "";
                                if (premiumElementList.Count > 0)
                                {
                                    premiumText = CF.GetNumbersAndDecimalOnly(premiumElementList[0].Text);
                                    premiumText = CF.GetNumbersAndDecimalOnly(premiumText);
                                }
                                checkingForDifferentPremium = true;
                                // The text from the first '$' onward goes to
                                // CF.GetNumbersAndDecimalOnly, so "Premium must be at least $500"
                                // yields its amount. Text without '$' makes Substring(-1) throw;
                                // the inner catch then drops that message, though
                                // checkingForDifferentPremium is already set.
                                requiredPremium = CF.GetNumbersAndDecimalOnly(element.Text.Substring(element.Text.IndexOf("$"))); // Guarantee it's a number
                                pqMessages += "- " + element.Text + " Premium returned was: $" + premiumText + ".\n\n";
                            }
                            else
                            {
                                pqMessages += "- " + element.Text + "\n\n";
                            }
                        }
                        catch
                        { }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Brings a data-test toggle div to the wanted state by reading its data-value: it clicks
        /// only when the value is "false" and Submitted is true, or "true" and Submitted is false.
        /// Other values are left alone, and errors are logged.
        /// </summary>
        private void DivByDataTestClick(string dataTestText, bool Submitted)
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    IWebElement element = chromeBrowser.FindElementByXPath("//div[@data-test=\"" + dataTestText + "\"]");
                    string currentValue = element.GetAttribute("data-value");
                    if (Submitted)
                    {
                        if (currentValue == "false")
                        {
                            chromeBrowser.ClickElement(element);
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        if (currentValue == "true")
                        {
                            chromeBrowser.ClickElement(element);
                            CF.WaitUsingTicks(1);
                        }
                    }
                    chromeBrowser.HighlightElement(element);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Clicking Div with a data-test of " + dataTestText + " - " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Returns the text of the first descendant whose outer HTML contains "&lt;output&gt;", if
        /// it is displayed. First throws when there is none; that is logged, and empty text is
        /// returned.
        /// </summary>
        private string DivByDataTestGetOutputValue(string dataTestText)
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    IWebElement element = chromeBrowser.FindElementByXPath("//div[@data-test=\"" + dataTestText + "\"]");
                    IWebElement output = element.FindElements(By.XPath(".//*")).First(x => x.GetAttribute("outerHTML").Contains("<output>"));
                    if (output.Displayed)
                    {
                        return output.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Getting Div with a data-test of " + dataTestText + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Returns the raw data-value attribute of the div with this data-test, or empty text after
        /// a logged error or outside AutomateChrome.
        /// </summary>
        private string DivByDataTestGetDataValue(string dataTestText)
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    IWebElement element = chromeBrowser.FindElementByXPath("//div[@data-test=\"" + dataTestText + "\"]");
                    string currentValue = element.GetAttribute("data-value");
                    return currentValue;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Getting Div with a data-test of " + dataTestText + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// A, B, C, D and F and the replacement-cost flag are read back from the page. E, ordinance
        /// and law, and both deductibles come from the mapped fields, with the deductibles then
        /// formatted by DeductibleFormatter.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageLimits.dwelling.value"));
            PQ.CoverageB = CF.GetNumbersOnly(DivByDataTestGetOutputValue("coverageLimits.otherStructures.value_wrapper"));
            PQ.CoverageC = CF.GetNumbersOnly(DivByDataTestGetOutputValue("coverageLimits.personalProperty.value_wrapper"));
            PQ.CoverageD = CF.GetNumbersOnly(DivByDataTestGetOutputValue("coverageLimits.lossOfUse.value_wrapper"));
            PQ.CoverageE = coverageE;
            PQ.CoverageF = CF.GetNumbersOnly(DivByDataTestGetOutputValue("coverageLimits.medicalPayments.value_wrapper"));
            PQ.AdditionalLawOrdinance = ordinanceLaw;
            PQ.OptionalPersonalPropertyReplacementCost = DivByDataTestGetDataValue("coverageOptions.personalPropertyReplacementCost.answer") == "true";
            PQ.AllOtherPerils = aopDeductible;
            PQ.HurricaneDeductible = hurricaneDeductible;
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// A missing or non-boolean email default leaves useAgentEmailAddress false, because
        /// TryParse sets it to false when parsing fails.
        /// </summary>
        protected override void GetDefaults()
        {
            agent = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "TypTapAgent")?.DefaultValue;
            Boolean.TryParse(CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "TypTapEmail")?.DefaultValue,out useAgentEmailAddress);
        }

        /// <summary>
        /// Turns the lead into the fields the page handlers use. GA and SC leads get a zero quote
        /// and false, which stops this carrier's run; every other lead returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            if (ho.State == "GA" || ho.State == "SC")
            {
                CreateZeroQuote("TypTap is currently paused for quoting in " + ho.State + ". ");
                return false;
            }

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Effective dates more than 90 days away are replaced with today plus 90 days.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 90)
            {
                policyEffectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");
            }

            formType = GetFormType(ho.FormType);

            // Phone numbers are tried in the order main, alternate, cell, taking the first
            // non-blank one; a fixed placeholder is used when none has digits.
            if (!String.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
            else if (!String.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
            else if (!String.IsNullOrWhiteSpace(client.PhoneCell))
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = "5551231234";
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            if (string.IsNullOrWhiteSpace(emailAddress))
                emailAddress = "email@gmail.com";

            // Rental leads answer "Yes" when the owner occupies 9 months or more and
            // "Occasionally" otherwise; all other usage types answer "Never".
            if (ho.UsageType == "Rental")
            {
                if (ho.MonthsOwnerOccupied == "9 months or more")
                {
                    isPropertyRented = "Yes";
                }
                else
                {
                    isPropertyRented = "Occasionally";
                }

            }
            else
            {
                isPropertyRented = "Never";
            }

            #region claims
            List<Claim> claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(CyviRix.QRGlobals.agency.QRId, client.Id);
            if (claims.Count == 0)
            {
                lastClaimFiled = "No claims ever filed";
            }
            else
            {

                // The most recent claim decides the bucket, starting from 99. Claims 4 and 7 years
                // old give 4, which falls into "3-5 Years"; 2 years gives "Less than 3 Years", and
                // 6 or more gives "Over 5 Years".
                int minYears = 99;
                foreach (Claim claim in claims)
                {
                    if (CF.GetYearsDifferenceFromDate(claim.Date) < minYears)
                        minYears = CF.GetYearsDifferenceFromDate(claim.Date);

                }

                if (minYears < 3)
                    lastClaimFiled = "Less than 3 Years";
                else if (minYears <= 5)
                    lastClaimFiled = "3-5 Years";
                else
                    lastClaimFiled = "Over 5 Years";
            }

            #endregion

            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            // Homes 35 or more years old answer No if the electrical, heating or plumbing update
            // is more than 35 years old; younger homes answer Yes without checking the updates.
            if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 35)
            {
                if (CF.GetYearsDifferenceFromYear(CF.GetNumbersOnly(ho.UpdateElectricalYear)) > 35)
                    fourPointUpdateWithin35Years = "No";
                else if (CF.GetYearsDifferenceFromYear(CF.GetNumbersOnly(ho.UpdateHeatingYear)) > 35)
                    fourPointUpdateWithin35Years = "No";
                else if (CF.GetYearsDifferenceFromYear(CF.GetNumbersOnly(ho.UpdatePlumbingYear)) > 35)
                    fourPointUpdateWithin35Years = "No";
                else
                    fourPointUpdateWithin35Years = "Yes";
            }
            else
            {
                fourPointUpdateWithin35Years = "Yes";
            }

            // Only "Business" and "Daycare" count as a business on the premises.
            business = (ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare") ? "Yes" : "No";
            coverageE = GetCoverageE(ho.CoverageE);

            if (ho.State == "GA" || ho.State == "SC")
                coverageF = GetCoverageF(ho.CoverageF);

            fungusMold = GetFungusMold(ho.FungusMold);
            ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            minCoverageA = "";
            maxCoverageA = "";
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            // SC sprinkler radios use Yes/No, so "N" becomes "No" and "A" or "B" becomes "Yes".
            if (ho.State == "SC")
                sprinklers = sprinklers == "N" ? "No" : "Yes";
            if (ho.HaveWindMitForm)
            {
                roofCovering = GetRoofCovering(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofToWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }
            roofGeometry = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            return true;
        }

        /// <summary>
        /// Splits the dwelling input's outer HTML on spaces. Tokens containing "min" give
        /// minCoverageA and the remaining tokens containing "max" give maxCoverageA, through
        /// CF.GetNumbersOnly. A later matching token overwrites an earlier one, and any failure
        /// leaves the values as they were.
        /// </summary>
        private void GetCoverageALimits()
        {
            try
            {
                if (browser is AutomateChrome chromeBrowser)
                {
                    IWebElement element = chromeBrowser.FindElementByXPath("//*[@name=\"coverageLimits.dwelling.value\"]");
                    string[] elements = element.GetAttribute("outerHTML").Split(' ');
                    foreach (string element2 in elements)
                    {
                        if (element2.Contains("min"))
                            minCoverageA = CF.GetNumbersOnly(element2);
                        else if (element2.Contains("max"))
                            maxCoverageA = CF.GetNumbersOnly(element2);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clamps the lead's Coverage A to the site limits and notes any change in addDesc. With
        /// min 150000, max 500000 and a lead value of 120000 it returns "150000"; with 600000 it
        /// returns "500000"; with 300000 it returns the lead's own text unchanged.
        /// </summary>
        private string SetCoverageA(string min, string max)
        {
            int iMin = CF.ConvertStringToInteger(min);
            int iMax = CF.ConvertStringToInteger(max);
            int iCoverageA = CF.ConvertStringToInteger(ho.CoverageA);
            if (iMin > iCoverageA)
            {
                addDesc += "Coverage A Increased to the site minimum of " + min + ". ";
                return min;
            }
            else if (iMax < iCoverageA)
            {
                addDesc += "Coverage A Reduced to the site max of " + max + ". ";
                return max;
            }
            else
            {
                return ho.CoverageA;
            }
        }

        /// <summary>
        /// "Custom" B, C and D amounts are converted to a percentage of coverageA through CF, and
        /// that percentage is then mapped like a preset one; preset percentages are mapped
        /// directly.
        /// </summary>
        private void SetCoverages()
        {
            if (ho.CoverageBPercent == "Custom")
            {
                string CoverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                coverageBPct = GetCoverageBPct(CoverageBPercent);
            }
            else
            {
                coverageBPct = GetCoverageBPct(ho.CoverageBPercent);
            }
            if (ho.CoverageCPercent == "Custom")
            {
                string CoverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                coverageCPct = GetCoverageCPct(CoverageCPercent);
            }
            else
            {
                coverageCPct = GetCoverageCPct(ho.CoverageCPercent);
            }

            if (ho.CoverageDPercent == "Custom")
            {
                string CoverageDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                coverageDPct = GetCoverageDPct(CoverageDPercent);
            }
            else
            {
                coverageDPct = GetCoverageDPct(ho.CoverageDPercent);
            }
        }

        /// <summary>
        /// A leading saint form is removed so the search can match either spelling; "ST CLOUD"
        /// gives "CLOUD". The ST test needs "ST " with a space, and other cities are returned
        /// upper-cased unchanged.
        /// </summary>
        private string GetCityToCheckFor()
        {
            string cityToCheck = ho.City.ToUpper().Contains("ST ") ? ho.City.ToUpper().Replace("ST", "").Trim() : ho.City.ToUpper().Contains("SAINT") ? ho.City.ToUpper().Replace("SAINT", "").Trim() : ho.City.ToUpper().Contains("ST.") ? ho.City.ToUpper().Replace("ST.", "").Trim() : ho.City;

            return cityToCheck.ToUpper();
        }

        /// <summary>
        /// Joins the address as address, optional second line, city, then state and zip separated
        /// by a space.
        /// </summary>
        private string SetFullAddress()
        {
            if (String.IsNullOrWhiteSpace(ho.Address2))
                return ho.Address + ", " + ho.City + ", " + ho.State + " " + ho.Zip;
            else
                return ho.Address + ", " + ho.Address2 + ", " + ho.City + ", " + ho.State + " " + ho.Zip;
        }
        /// <summary>
        /// Hip, Flat and Gable pass through; every other value, including "N/A", becomes "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip": return "Hip";
                case "Flat": return "Flat";
                case "Gable": return "Gable";
                case "N/A": return "Other";

                default: return "Other";
            }
        }
        /// <summary>
        /// Values with no direct match, including the listed unsupported ones, fall to "Slate or
        /// Tile"; only asphalt, wood shingle and metal get other answers.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle": return "Asphalt Shingle";
                case "Superior Construction w/Poured Concrete": return "Slate or Tile";
                case "Wood Shingle": return "Wood Shingles";
                case "Composite Shingle":
                case "Architectural Shingles":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete": return "Slate or Tile";

                case "Metal": return "Metal Decking";
                case "Tar and Gravel": // NOt available
                case "Poured Concrete":
                case "Rubber":
                case "Other":

                default: return "Slate or Tile";
            }
        }
        /// <summary>
        /// Only the HO-3 form yields a product code; every listed and unlisted form gives empty
        /// text.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "";
                case "HO-6: Condo Owners Policy": return "";
                case "HO-8: Actual Cash Value": return "";
                case "DP-1: Dwelling Fire (Basic)": return "";
                case "DP-3 Dwelling Fire/Renters": return "";

                default: return "";
            }
        }
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "";
                case "Secondary": return "";
                case "Seasonal": return "";
                case "Rental": return "";
                default: return "";
            }
        }
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual": return "";
                case "Short-term": return "";

                default: return "";
            }
        }
        /// <summary>
        /// Accepts either a month count or a range label. For example "8" gives "7-9", "4 - 8
        /// months" gives "4-6", and "9 months or more" gives "10+"; anything else gives empty text.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3": return "0-3";
                case "4":
                case "5":
                case "6": return "4-6";
                case "7":
                case "8":
                case "9": return "7-9";
                case "10":
                case "11":
                case "12": return "10+";
                case "9 months or more": return "10+";
                case "4 - 8 months": return "4-6";
                case "0 - 3 months": return "0-3";
                default: return "";
            }
        }
        /// <summary>
        /// Rounds to the site's options: "1%" gives "2", "15%" and "20%" give "10", and unlisted
        /// values such as "3%" give empty text.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded": return "0";
                case "1%":
                case "2%": return "2";
                case "5%": return "5";
                case "10%":
                case "15%":
                case "20%": return "10";

                default: return "";
            }
        }

        /// <summary>
        /// Excluded becomes "25" when replacement cost is wanted and "0" otherwise. For example
        /// "30%" gives "35" and "60%" gives "50".
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    if (ho.OptionalPersonalPropertyReplacementCost)
                        return "25";
                    return "0";
                case "20%":
                case "25%": return "25";
                case "30%":
                case "35%": return "35";
                case "40%":
                case "45%":
                case "50%":
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%": return "50";

                default: return "";
            }
        }

        /// <summary>
        /// Used only for GA and SC leads. "$0" and unlisted values give "1000", and amounts from
        /// $3,000 up to $10,000 give "5000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2000";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5000";

                default: return "1000";
            }
        }
        /// <summary>
        /// "$0" and "$100,000" give "100000"; $200,000 and above give "300000"; unlisted values
        /// give empty text.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "300000";

                default: return "";
            }
        }

        /// <summary>
        /// Every value up to 2%, including "Excluded", gives "2"; only "1%" adds a note to addDesc.
        /// "3%" and "5%" give "5", and "10%" gives "10".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                case "$500":
                case "$1,000":
                case "1%":
                case "2%":
                    if (Submitted == "1%")
                        addDesc += " Quoted with 2% Hurricane Deductible.";
                    return "2";
                case "3%":
                case "5%": return "5";
                case "10%": return "10";

                default: return "";
            }
        }
        /// <summary>
        /// Small flat amounts give "500"; percentages and $1,000 give "1000"; $2,500 and $5,000
        /// give "2500".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$100":
                case "$250":
                case "$500":
                    return "500";
                case "1%":
                case "2%":
                case "5%":
                case "$1,000": return "1000";
                case "$2,500":
                case "$5,000": return "2500";

                default: return "";
            }
        }
        /// <summary>
        /// Both FBC years give "FBC"; everything other than "Non-FBC" gives "Other".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Non-FBC": return "Non-FBC";
                case "Meets FBC 2001":
                case "Meets FBC 1994": return "FBC";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                case "Unknown":
                default: return "Other";
            }
        }

        /// <summary>
        /// Levels A to C give their letter and reinforced concrete gives "Concrete"; every other
        /// value gives "Other".
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Level A": return "A";
                case "Level B": return "B";
                case "Level C": return "C";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck": return "Concrete";
                case "Metal Deck - Type II or III": // NOT available 
                case "Wood Deck - Type II only":
                case "Unknown":
                default: return "Other";
            }
        }
        /// <summary>
        /// The four connection types pass through unchanged; every other value gives "Other".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "N/A":
                case "Unknown":
                case "Structural":
                default: return "Other";
            }
        }
        /// <summary>
        /// "Basic" protection counts as "None" in the four listed counties, compared after
        /// upper-casing ho.County, and as "Basic" elsewhere. Unlisted values give "None".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "None";
                case "Basic":
                    {
                        switch (ho.County.ToUpper())
                        {
                            case "BROWARD":
                            case "MIAMI-DADE":
                            case "DADE":
                            case "PALM BEACH":
                                return "None"; // Will Mitigate 
                            default: return "Basic";
                        }
                    }
                case "Hurricane Protection": return "Hurricane";
                default: return "None"; // Will Mitigate                    
            }
        }
        private string GetOpeningProtectionTX(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "";
                case "All Openings protected": return "";
                case "Only Windows protected": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Only the exact texts "Yes" and "No" pass through; anything else gives "Other".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "Yes";
                case "No": return "No";
                default: return "Other";
            }
        }
        /// <summary>
        /// Only "Rep to Central Station" counts as an alarm; local alarms and unlisted values give
        /// false. GetFireAlarm below follows the same rule.
        /// </summary>
        private bool GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Local Burglar Alarm": return false;
                case "Rep to Central Station": return true;
                default: return false;
            }
        }
        private bool GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm": return false;
                case "Rep to Central Station": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Letters used as radio suffixes: "Partial" gives "A", "Full" gives "B", and everything
        /// else gives "N".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "N";
                case "Partial": return "A";
                case "Full": return "B";
                default: return "N";
            }
        }
        /// <summary>
        /// "10%" and unlisted values give "25", so the site never receives blank text.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%": return "25";  // no 10 available
                case "25%": return "25";
                case "50%": return "50";

                default: return "25";  // default is better than blank.. blank errors the site
            }
        }
        /// <summary>
        /// "$0" and unlisted values give "10000", the smallest amount offered here.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000": return "10000";
                case "$25,000": return "25000";
                case "$50,000": return "50000";

                default: return "10000"; // default is better than blank.. blank errors the site
            }
        }
        /// <summary>
        /// Up to 10% gives "10" and 20–30% gives "20"; unlisted values give "10".
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "5%":
                case "10%": return "10";
                case "20%":
                case "25%":
                case "30%": return "20";

                default: return "10"; // default is better than blank.. blank errors the site
            }
        }
        /// <summary>
        /// Buckets the years since the given year: 3 years gives "0-5 Years", 8 gives "6-10 Years"
        /// and 12 gives "11-15 Years". Anything else, including 16 or more and negative results,
        /// gives "16+ Years".
        /// </summary>
        private string GetRoofLastReplaced(string Submitted)
        {

            int years = CF.GetYearsDifferenceFromYear(Submitted);
            if (years >= 0 && years <= 5)
            {
                return "0-5 Years";
            }
            else if (years >= 6 && years <= 10)
            {
                return "6-10 Years";
            }
            else if (years >= 11 && years <= 15)
            {
                return "11-15 Years";
            }
            else
                return "16+ Years";
        }

    }
}
