/*
 * Automates a carrier's quoting web site in a browser to produce a homeowners quote for one client
 * and property. CarrierSpecificTranslator turns the client and property data into the site's
 * option text and stores it in private string fields, which the page handlers read; until it runs,
 * most of those fields hold empty strings. ScanForPage finds which page is showing by element IDs
 * and returns the matching handler. Each handler fills its fields once, guarded by a per-page
 * visited flag, then moves to the next tab in hands-free mode or asks the user to, and polls until
 * its page's marker element is gone. The Insured handler ends by calling GetQuote, which reads
 * validation errors and the premium, fills PQ, and saves a quote or a zero quote.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
    /// <summary>
    /// One instance drives one quoting session. The visited flags and translated values below are
    /// per-instance state, so a fresh instance is needed for each lead.
    /// </summary>
    public sealed class Site_WesternWorld_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Set the first time ScanForPage finds a live browser, so the window is maximized and
        /// raised only once per instance; any exception from either call is ignored.
        /// </summary>
        bool siteMaxed = false;
        /// <summary>
        /// Used in progress messages, prompts, zero-quote text and as the key passed to
        /// QRGlobals.GetRCEAmountAll.
        /// </summary>
        public override string CarrierName
        { get { return "Western World"; } }

        /// <summary>
        /// Builds a new Guid from the same fixed string on every call, so all calls compare equal.
        /// </summary>
        public override Guid Carrier_Id
        { get { return new Guid("a0ff31f0-33b1-11ea-b9f6-000d3a7ae61a"); } }

        /// <summary>
        /// Matched by substring against ho.underwriting.DogBreeds in CarrierSpecificTranslator.
        /// string.Contains is ordinal and case-sensitive, so "Pit Bull mix" matches "Pit Bull" and
        /// sets ineligibleDog to "Yes", while "pit bull" matches nothing and gives "No".
        /// </summary>
        private List<string> IneligibleBreedList = new List<string>() { "American Bulldog", "American Staffordshire Terrier", "Chow Chow", "Doberman Pinscher", "German Shepherd", "Pit Bull", "Presa Canario", "Rottweiler", "Staffordshire Bull Terrier", "Wolf" };

        /// <summary>
        /// All arguments are passed straight to the base constructor. Translation happens later, in
        /// CarrierSpecificTranslator, not here.
        /// </summary>
        public Site_WesternWorld_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Each "...Visited" flag is set at the start of its page handler's fill block. If
        /// ScanForPage routes to the same page again (for example after the user goes back), the
        /// handler skips filling and only waits or navigates.
        /// </summary>
        bool InsuredInfoPageVisited = false;
        /// <summary>
        /// Translated values read by InsuredInfoPage and later pages. They start as "" so a handler
        /// run before translation sends empty strings rather than null.
        /// </summary>
        string propertyAddress = ""; string propertyCity = ""; string zipCode = ""; string policyEffectiveDate = ""; string dateOfBirth = ""; string coAppDateOfBirth = ""; string construction = ""; string claddingType = ""; string hydrantDistance = ""; string coverageA = ""; string coverageB = ""; string coverageC = ""; string coverageCPercentage = ""; string coverageBPct = ""; string coverageE = ""; string coverageF = ""; string aopDeductible = ""; string windHailDeductible = ""; string hurricaneDeductible = ""; string usageType = ""; string daysUnoccupied = ""; string stories = ""; string structureType = ""; string openingProtection = ""; string roofShape = "";
        bool GeoCodingPageVisited = false;
        string roofMaterial = "";
        bool CoveragePageVisited = false;
        /// <summary>
        /// Coverage-page percentages and endorsement choices. coverageBPercentage and
        /// coverageDPercentage are set in the translator and may be recalculated by SetCoverages
        /// after an RCE run changes coverageA.
        /// </summary>
        string coverageBPercentage = ""; string coverageDPercentage = ""; string ordinanceOrLaw = ""; string screenCoverage = ""; string fungusMold = ""; string waterBackup = "";  string waterDamage = "";
        bool SchedulePageVisited = false;
        bool StructurePageVisited = false;
        /// <summary>
        /// Structure and WLM page values. All are plain option texts such as "Yes"/"No",
        /// "Closed"/"Open" or a roof-age bucket, produced by the translator helpers further down.
        /// </summary>
        string pool = ""; string plumbingPipeMaterial = ""; string foundationType = ""; string electricalFuseOrKnobAndTube = ""; string unitsInFirewall = ""; string families = ""; string divingBoardSlide = ""; string poolFenced = ""; string gatedCommunity = ""; string burglarAlarm = ""; string fireAlarm = ""; string roofAge = "";
        bool WindMitPageVisited = false;
        bool UnderwritingVisited = false;
        /// <summary>
        /// Underwriting page answers, mostly "Yes"/"No" derived from ho.underwriting flags.
        /// residenceEmployees is "1" or "0" so it can feed either a select list or a numeric text
        /// box.
        /// </summary>
        string propertyPurchaseDate = ""; string currentCarrierVal = ""; string bussinessOnPremises = ""; string residenceEmployees = ""; string canceledCoverage = ""; string sinkholeActivity = ""; string exoticAnimals = ""; string renovationOrConstruction = ""; string trampoline = ""; string skateboardRamp = ""; string permanentHeatSource = ""; string overWater = ""; string convicted = ""; string foreclosure = "";
        bool InsuredVisited = false;
        /// <summary>
        /// Insured-page values. clientTitle and clientSuffix stay blank for prefixes and suffixes
        /// the site does not accept, which makes the Insured page skip those fields.
        /// </summary>
        string clientTitle = ""; string clientSuffix = ""; string maritalStatus = ""; string emailAddress = ""; string phoneNumber = ""; string phoneType = ""; string maritalStatusCoApp = "";
        /// <summary>
        /// GetQuote state. theQuote and pid are cleared at the start of each GetQuote call, and
        /// tries counts premium read attempts, up to three.
        /// </summary>
        string theQuote = ""; int tries = 0; string pid = "";
        /// <summary>
        /// These start as null. formType is set only for FL or TX. altPhone and altPhoneType are
        /// set only when a second phone is available. ineligibleDog is set only when dog breeds are
        /// listed.
        /// </summary>
        string formType; string priorAddress; string priorAddress2; string priorCity; string priorState; string priorZip; string priorOccupancyDate; string altPhone; string altPhoneType; string ineligibleDog;

        /// <summary>
        /// There are no carrier defaults to load; every value comes from CarrierSpecificTranslator.
        /// </summary>
        protected override void GetDefaults() { }

        /// <summary>
        /// Identifies the current page and returns the handler to run. A null return means no known
        /// page was recognised, or the browser is gone after the first run. pageFound and firstRun
        /// are shared with the base class and updated here.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Cleared first so every exit path that does not find a page leaves it false.
            pageFound = false;

            // Attaches to any open window whose address contains the site's host name, waiting up
            // to AttachToPageTimeoutLength.
            browser.AttachToPageByURL("wwi.policyport.com", AttachToPageTimeoutLength, true);

            // Only on the first scan: an already open session may belong to another lead, so it is
            // either closed (hands-free) or offered to the user.
            if (firstRun && browser.Exists) // If attached then ask user if leave it or use it?
            {
                // Hands-free runs never reuse a session. Closing it here makes browser.Exists
                // false, so the block below starts a new site through CreateSite.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // The final true argument flags the message for the user. "No" closes the
                    // window so a clean session is created; "Yes" falls through and keeps the
                    // existing page.
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }
            // With no browser, the first scan returns CreateSite so the base class can open the
            // site. Later scans return null, because the window was closed by the user or by a
            // hands-free exit.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return new PageCallback(CreateSite);
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }


            // Runs once, on the first scan that finds a live window, including a reused session.
            if (!siteMaxed)
            {
                siteMaxed = true;
                try { browser.Maximize(); browser.BringToFront(); } catch { }
            }

            // Reaching this point means a live page is attached, so firstRun is cleared even when
            // no handler matches below.
            pageFound = true;
            firstRun = false;

            // A DNS error page is recognised by its address fragment before any element lookups,
            // which would fail on such a page.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return new PageCallback(DNSErrorPage);

            else if (browser.TextBoxByIdExists("log"))
                return new PageCallback(LoginPage);

            else // already logged in
            {
                // In hands-free mode a session that is already logged in, and was not logged in by
                // this run, is logged out so the configured credentials are used. If the login box
                // does not appear one tick after clicking Logout, the run records a zero quote and
                // closes the browser.
                if (!LoginVisited && handsFree)
                { 
                    browser.LinkByTextClick("Logout");
                    CF.WaitUsingTicks(1);

                    if (!browser.TextBoxByIdExists("log"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }

                // The checks run in this order and the first match wins, so a page carrying
                // markers for two entries is routed to the earlier one. The final else returns
                // null when nothing matches, and the base class sees pageFound true with no
                // handler.
                if (browser.LinkByTitleExists("Workbench"))
                    return new PageCallback(HomePage);
                else if (browser.LinkByIdExists("headerForm:startNewButton"))
                    return new PageCallback(NewQuotePage);
                else if (browser.ButtonByTextExists("New Risk"))
                    return new PageCallback(WorkBenchPage);
                else if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_strNameFirst") || browser.TextBoxByIdExists("q2iForm:general_general-tab-content_insFirstName"))
                    return new PageCallback(InsuredInfoPage);
                else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEHO") || browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageAType"))
                    return new PageCallback(Coverage);
                else if (browser.SelectListByIdExists("q2iForm:schedule_scheduled-property_covDogLiability"))
                    return new PageCallback(Schedule);
                else if (browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_strProtectionDeviceFire") || browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_wlmCentralFireAlarmCombo", "NoRegEx")) 
                    return new PageCallback(Structure);
                else if (browser.SelectListByIdExists("q2iForm:structure_wlm-tab-content_constructionCladding"))
                    return new PageCallback(WLM);
                else if (browser.TextBoxByIdExists("q2iForm:underwriting_underwriting-tab-content_datePurchasedOrLeasedInputDate")) 
                    return new PageCallback(UnderWritingPage);
                else if (browser.TextBoxByIdExists("q2iForm:insured_insured-tab-content_strInsuredDOBInputDate"))
                    return new PageCallback(Insured);
                else if (browser.TextBoxByIdExists("q2iForm:general_geo-content_lngSqFeetTotal"))
                    return new PageCallback(GeoCoding);
                else return null; //Did not find a known page
            }
        }

        /// <summary>
        /// Fills the login form once, then polls while the Login button is still shown. On a
        /// failure message it either ends the run (hands-free) or offers the user one chance to
        /// correct the stored credentials. It always returns "".
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // Repeat visits skip the fill so a failed login is not retried with the same
            // credentials on every scan.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // Limits the credential prompt to one per visit, so a second failure does not reopen
            // the credential check.
            bool CredentialAlert = false;
            // The loop also ends when the user cancels or skips to the next site through the
            // global flags, as well as when the Login button disappears.
            while (browser.ButtonByTextExists("Login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // Any of several failure texts, either in the member message div or as standalone
                // divs, counts as a failed login. "Account locked" is matched as a regular
                // expression.
                if (browser.DivByIdGetText("wpmem_msg").Contains("Login Failed!") || browser.DivByTextExists("Invalid username or password.") || browser.DivByTextExists("Incorrect username or password.") || browser.DivByTextExists("Account locked", "UseRegEx") || browser.DivByTextExists("Password attempts exceeded") || browser.DivByTextExists("Account has been locked for 5 minutes"))
                {
                    // Lock messages and bad-credential messages give different zero-quote text,
                    // but both set result to "Invalid Logins" and valid to false, then close the
                    // browser.
                    if (handsFree)
                    {
                        if (browser.DivByTextExists("Account locked", "UseRegEx") || browser.DivByTextExists("Password attempts exceeded") || browser.DivByTextExists("Account has been locked for 5 minutes"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Account locked", LogFileName);
                            CreateZeroQuote("ACCOUNT ON SITE HAS BEEN LOCKED. Unable to quote at this time, please log in manually and resolve issue to quote.");
                            result = "Invalid Logins";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Invalid Logins";
                        }
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Manual mode: the user is prompted once per visit, and the login is
                        // refilled only if the stored username or password actually changed.
                        if (!CredentialAlert)
                        {
                            CredentialAlert = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Holds the credentials loaded before the check. After
                            // GetQuotingLogins, a difference in username or password means the
                            // user entered new ones.
                            CarrierLoginInfo Original_CLI = CLI;
                            // The state is upper-cased because the credential lookup is keyed by
                            // carrier name and state.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool LoginChange = false;
                            if (Original_CLI.Username != CLI.Username || Original_CLI.Password != CLI.Password)
                                LoginChange = true;
                            
                            if (LoginChange)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types the username and password, then clicks Login. Each step stops early if the browser
        /// reports "NoPage", so a closed window does not raise an error.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("log", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            // The extra "Password" argument is passed only for this box, separating the password
            // entry from the plain username entry above.
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            // The click result is ignored; LoginPage's polling loop decides whether the login
            // worked.
            if (browser.ButtonByTextClick("Login", "Highlight") == "NoPage")
            { }
        }

        /// <summary>
        /// Opens an existing policy from the Workbench search: it searches for the ID and then
        /// clicks a link whose text is exactly that ID.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // The longer suffix must be removed first. For "12345-0000", removing "-0000" gives
            // "12345"; removing "-00" first would leave "1234500".
            PolicyID = PolicyID.Replace("-0000", "").Replace("-00", "");
            
            // The Workbench may open in a new window, so the attach below tries to switch to it; a
            // failed attach is ignored and the current page is used.
            infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName);
            browser.LinkByTitleClick("Workbench", "NoRegEx", "Highlight");
            try { browser.AttachToNewPage("https://wwi.policyport.com/agent-listing-ng"); } catch { }

            // Waits at most 15 seconds for the search box; if it never appears, the set below
            // returns "NoPage" and the method exits.
            DateTime start = DateTime.Now;
            while (!browser.TextBoxByIdExists("dtSearchInput") && CF.ElapsedTime(start) < 15)
                CF.WaitUsingTicks(1);

            // "DispatchChange" fires a change event so the page filters its list for the typed ID.
            if (browser.TextBoxByIdSetValue("dtSearchInput", PolicyID, "DispatchChange") == "NoPage")
                return;

            // A short pause lets the filtered list render before the link with the policy ID is
            // clicked.
            CF.WaitUsingTicks(.5);
            // The click result is ignored; the next scan decides which page is showing.
            if (browser.LinkByTextClick(PolicyID) == "NoPage")
            { }
        }

        #region Site Pages

        /// <summary>
        /// Handles the landing page: it records any bind-restriction notice into addDesc, opens the
        /// Workbench, and then runs NewQuotePage directly instead of waiting for another scan.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            try
            { 
                // Element lookup by text is available only through AutomateChrome. The matched
                // element's full text is appended to addDesc; if no element matches, the lookup
                // throws and the catch leaves addDesc unchanged.
                if (browser is AutomateChrome chrome)
                {
                    IWebElement iwo = chrome.FindElementByText("*", "Bind restrictions due to", "UseRegEx");
                    addDesc = addDesc + " " + iwo.Text;
                }
            }
            catch { }

            infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName);
            // Returns "Closed Unexpectedly" when the Workbench link cannot be clicked because the
            // page is gone.
            if (browser.LinkByTitleClick("Workbench", "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            try
            {
                infoBox.Update(browser.SafehWnd(), "Waiting for Workbench to Load", LogFileName);
                // NewQuotePage's own return value is discarded. Any exception from the attach or
                // the new-quote steps is logged, and the method still returns "".
                WaitForWorkBench(30);
                NewQuotePage();
            }
            catch (Exception e)
            {
                Logging.writeLog("Error connecting to Workbench " + e.Message, LogFileName);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Starts a new risk: it picks the state and then the HO3 product tile, and stays until the
        /// quote screen replaces the Workbench. If the product tile is missing, a zero quote is
        /// recorded and the run ends (hands-free) or waits for the user.
        /// </summary>
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked New Risk", LogFileName);
            if (browser.ButtonByTextClick ("New Risk", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            // The state dropdown needs a moment after New Risk is clicked before it can be used.
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
            // The dropdown is opened by its id, then the state is chosen by clicking the button
            // whose text is the state code, for example "FL".
            if (browser.ButtonByIdClick("ddSelectState", "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";
            if (browser.ButtonByTextClick(ho.State, "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
            // Texas uses a different product tile id. With ho.State "TX" the div is
            // "WWI_TX_VolTexas_HO3"; with "FL" the else branch looks for "WWI_FL_Voluntary_HO3".
            if (ho.State == "TX")
            {
                if (browser.DivByIdExists("WWI_" + ho.State + "_VolTexas_HO3"))
                {
                    if (browser.DivByIdClick("WWI_" + ho.State + "_VolTexas_HO3", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    // No matching product means these credentials cannot quote this state, so the
                    // zero quote carries that explanation before the session ends or waits.
                    CreateZeroQuote(ho.State + " product not found, verify logins have access.");
                    if (handsFree)
                    {
                        valid = false;
                        result = "Product not found";
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Resolved Error or close site to continue.", LogFileName, true);
                        // Manual mode waits while the state dropdown is still present, giving the
                        // user time to choose a product or close the site.
                        while (browser.ButtonByIdExists("ddSelectState") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            else
            {
                if (browser.DivByIdExists("WWI_" + ho.State + "_Voluntary_HO3"))  //Florida Volunteer HO3 with Wind
                {
                    if (browser.DivByIdClick("WWI_" + ho.State + "_Voluntary_HO3", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    CreateZeroQuote(ho.State + " product not found, verify logins have access.");
                    if (handsFree)
                    {
                        valid = false;
                        result = "Product not found";
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Resolve Error or close site to continue.", LogFileName, true);
                        // Unlike the Texas branch, this also waits while a "Workbench" link is
                        // present, so the wait continues until the user leaves both views.
                        while ((browser.ButtonByIdExists("ddSelectState", LogFileName) || browser.LinkByTextExists("Workbench")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }
            }

            // The quote screen opens in another window, so each pass tries to attach to it. The
            // loop ends once the New Risk button is no longer found on the attached page, or when
            // the user cancels or skips.
            while (browser.ButtonByTextExists ("New Risk") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToNewPage("https://wwi.policyport.com/quote2issue-webui/");
            }
            // Lets the first loading spinner on the quote screen appear and clear before the next
            // scan.
            SpinnerWait(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Same steps as NewQuotePage for when the scan lands directly on the Workbench, but it
        /// always clicks the non-Texas product tile and has no missing-product handling. A failed
        /// tile click returns "Closed Unexpectedly".
        /// </summary>
        private string WorkBenchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Workbench Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked New Risk", LogFileName);
            if (browser.ButtonByTextClick("New Risk", "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
            if (browser.ButtonByIdClick("ddSelectState", "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";
            if (browser.ButtonByTextClick(ho.State, "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
            if (browser.DivByIdClick("WWI_" + ho.State + "_Voluntary_HO3", "Highlight") == "NoPage")  //Florida Volunteer HO3 with Wind
                return "Closed Unexpectedly";

            while (browser.ButtonByTextExists("New Risk") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // This attach target is shorter than the one NewQuotePage uses, so it matches a
                // wider set of window addresses.
                browser.AttachToNewPage("https://wwi.policyport.com/quote2issue");
            }
            SpinnerWait(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the first quote tab: name, property address with geocoding checks, date of birth,
        /// the optional RCE valuation, and the general rating fields. It then screens for
        /// eligibility messages on every visit before moving to GeoCoding. Each SpinnerWait lets
        /// the page recalculate before the next field is set.
        /// </summary>
        private string InsuredInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Info Page", LogFileName);

            // The flag is set before any field is filled, so a failure part-way through is not
            // retried on the next visit.
            if (!InsuredInfoPageVisited)
            {
                InsuredInfoPageVisited = true;

                string Element = "q2iForm:general_general-tab-content_strNameFirst";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue(Element, client.NameFirst, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // The middle-name box uses a shorter id than its neighbours and is filled only
                // when a middle name exists.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    Element = "q2iForm:insMidName";
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(Element, client.NameMiddle, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                Element = "q2iForm:general_general-tab-content_strNameLast";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue(Element, client.NameLast, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // propertyAddress already carries " Unit " plus the second address line when one
                // exists, as built in the translator.
                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_strPropertyAddress1", propertyAddress, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                // The brief pause lets the address box's own handling settle before the city is
                // typed.
                CF.WaitUsingTicks(0.5);

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // The city is typed key by key with a 0.02 delay and finished with Tab, which
                // triggers the site's address verification; a plain value set would not fire it.
                if (browser.TextBoxByIdTypeUsingKeyboard("q2iForm:general_general-tab-content_strPropertyCity", propertyCity, 0.02, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                // The order matters: wait for the generic wait modal, pause, then wait while the
                // geocode details dialog is open, so the checks below read the verified address.
                WaitForDivWait(); CF.WaitUsingTicks(2); CheckForAddressVerification();

                // The zip box is used as the sign that the address section is showing. City,
                // county and zip are filled only if verification left them blank, each followed by
                // another verification wait.
                if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_lngPropertyZip"))
                {
                    if (string.IsNullOrWhiteSpace (browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyCity")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        string CityBefore = browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyCity");
                        if (string.IsNullOrWhiteSpace(CityBefore))
                        {
                            // The city is set here with a change event instead of typed, since
                            // verification has already run once.
                            browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_strPropertyCity", propertyCity, "Highlight", "NoRegEx", "Change");
                            WaitForDivWait(); CF.WaitUsingTicks(2); CheckForAddressVerification();
                        }
                    }

                    if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_strPropertyCounty") &&  string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyCounty")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        string CountyBefore = browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyCounty");
                        if (string.IsNullOrWhiteSpace(CountyBefore))
                        {
                            // The county comes straight from ho.County and is typed so the site
                            // reacts as it does to user input.
                            browser.TextBoxByIdTypeUsingKeyboard("q2iForm:general_general-tab-content_strPropertyCounty", ho.County, 0.02, "Highlight", "NoRegEx", "PressTab");
                            WaitForDivWait(); CF.WaitUsingTicks(2); CheckForAddressVerification();
                        }
                    }

                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_lngPropertyZip")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                        string ZipBefore = browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_lngPropertyZip");
                        if (string.IsNullOrWhiteSpace(ZipBefore))
                        {
                            // zipCode was cut to five digits in the translator, so a ZIP+4 such as
                            // "12345-6789" is typed as "12345".
                            browser.TextBoxByIdTypeUsingKeyboard("q2iForm:general_general-tab-content_lngPropertyZip", zipCode, 0.02, "Highlight", "NoRegEx", "PressTab");
                            WaitForDivWait();
                        }
                    }
                }

                // One more verification wait after any backfill, so the geocoding result messages
                // below reflect the final address.
                WaitForDivWait(); CF.WaitUsingTicks(2); CheckForAddressVerification();

                // Either of two geocoding failure messages means this address cannot be rated. A
                // zero quote is recorded and the method returns without filling the remaining
                // fields; because the visited flag is already set, a later visit skips straight to
                // the eligibility screen.
                try
                {
                    string message = "";

                    if (browser is AutomateChrome chrome)
                    {
                        try
                        {
                            ReadOnlyCollection <IWebElement> iwo = chrome.FindElementsByText("td", "Geocoding No Match Found. Please click on this message to access a map to select the property location.");                            
                            if (iwo.Count == 0)
                                iwo = chrome.FindElementsByText("td", "No geocode data found for property address.");

                            if (iwo.Count > 0)
                            {
                                message = "Geocoding No Match Found.  Unable to quote for this address.";

                                infoBox.Update(browser.SafehWnd(), message, LogFileName);
                                CreateZeroQuote(message);
                                // Hands-free sets result to "GeoCoding Error" and valid to false,
                                // then closes. Manual mode waits while the address box is still
                                // shown so the user can close the site or move on.
                                if (handsFree)
                                {
                                    result = "GeoCoding Error";
                                    valid = false;
                                    browser.Close();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                                    while (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_strPropertyAddress1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                }

                                return "";
                            }
                        }
                        catch { }
                    }
                }
                catch { }

                // A short id suffix without "NoRegEx", unlike the full ids used elsewhere on this
                // tab.
                Element = "_strInsuredDOBInputDate";
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue(Element, dateOfBirth, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // When the lead asks for a replacement cost estimate, a stored amount is used if
                // QRGlobals has one. Otherwise the site's RCE tool is run through Site_MSB_RCE and
                // its value is rounded with CF.RoundUp to a multiple of 1000. Either way
                // SetCoverages then recalculates the percentages from the new coverageA.
                if (ho.RCE)
                {
                    string RCEAmount = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);

                    if (string.IsNullOrEmpty(RCEAmount))
                    {
                        // Cleared so a value left from an earlier lead cannot be taken as this
                        // run's result.
                        QRGlobals.RCEValue = "";
                        browser.LinkByIdClick("q2iForm:dwellingRCEButton");
                        CF.WaitUsingTicks(2);

                        // The RCE helper works in the same browser and is disposed when the block
                        // ends. Its exceptions are logged to its own log file and do not stop this
                        // quote.
                        using (var rce = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false))
                        {
                            try { rce.StartRCE(); }
                            catch (Exception e)
                            {
                                Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, rce.LogFileName);
                            }
                        }

                        // coverageA keeps its translated value when the RCE tool produced nothing.
                        if (!string.IsNullOrEmpty(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);

                        // Clicking the completion button returns the site from the RCE tool to the
                        // quote tab.
                        browser.LinkByIdClick("q2iForm:rceEvalCompleteButton");
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        coverageA = RCEAmount;
                    }
                    // Coverage B, C and D percentages depend on coverageA, so they are
                    // recalculated only after coverageA may have changed.
                    SetCoverages();
                }


                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is set with a change event. AjaxWait then blocks until the
                // generic wait modal hides, and it has no cancel check.
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_dateEffectiveInputDate", policyEffectiveDate, "NoRegEx", "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                AjaxWait();

                SpinnerWait(1);

                // Construction must be set before the fields after it, because each change can
                // make the page recalculate; SpinnerWait after each field lets that finish.
                Element = "q2iForm:general_general-tab-content_strConstruction";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, construction, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                Element = "q2iForm:general_general-tab-content_intYearBuilt";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (browser.TextBoxByIdSetValue(Element, ho.YearBuilt, "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_fireHydWithin1k", hydrantDistance) == "NoPage")
                    return "Closed Unexpectedly";

                SpinnerWait(1);
                // Coverage A is entered here only when the tab shows the box; the Coverage page
                // sets it again later.
                if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_lngCoverageGenA"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("_lngCoverageGenA", coverageA, "Highlight", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                // The C value sent is a percentage bucket from GetCoverageCPercentage, for example
                // "45%" becomes "50%".
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_contentsVal", coverageCPercentage, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                SpinnerWait(1);

                Element = "q2iForm:genAOPDed";
                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, aopDeductible, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                // In Florida the translator sets this to "N/A" and puts the amount in
                // hurricaneDeductible; elsewhere the reverse. "ClickThenTab" commits the choice by
                // leaving the list.
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strDedWindstormOrHail", windHailDeductible, "Highlight", "ClickThenTab") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strDedHurricane", hurricaneDeductible, "Highlight", "ClickThenTab") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName);
                // "Focus-Click-Fill-Blur" imitates a user so the site's handlers fire for usage
                // type and days unoccupied.
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strUsageType", usageType, "Highlight", "Change", "Focus-Click-Fill-Blur") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Days Unoccupied", LogFileName);
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_daysUnoccupied", daysUnoccupied, "Highlight", "Change", "Focus-Click-Fill-Blur") == "NoPage")
                    return"Closed Unexpectedly";
                SpinnerWait(1);

                // GetStructureType never returns blank, so after translation this always runs; it
                // is skipped only if translation never ran.
                if (!string.IsNullOrWhiteSpace (structureType))
                {
                    Element = "q2iForm:general_general-tab-content_strStructureType";
                    infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(Element, structureType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Stories is set only when the list is shown. GeoCoding checks it again later.
                if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_intNumStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_intNumStories", stories, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    SpinnerWait(1);
                }

                // "Metal Shutters" or "Unknown", chosen per state in the translator.
                Element = "q2iForm:general_general-tab-content_openingProtection";
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, openingProtection, "Highlight", "NoRegEx", "ClickThenTab") == "NoPage")
                    return "Closed Unexpectedy";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strRoofShape", roofShape, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

            }

            // This runs on every visit, not just the first. Four eligibility messages are searched
            // in turn. iwo holds the last search result and Check holds the last message searched,
            // so after the chain Check names the message that was found.
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    string Check = "We do not write coverage A less than $125,000 in coastal counties.";
                    ReadOnlyCollection<IWebElement> iwo = chrome.FindElementsByText("td", Check);
                    // Hands-free runs raise Coverage A to the 125000 minimum and search again. If
                    // the message is then gone, the chain moves on to the next check.
                    if (iwo.Count > 0 && handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                        if (browser.TextBoxByIdSetValue("_lngCoverageGenA", "125000", "Highlight", "Change") == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                        iwo = chrome.FindElementsByText("td", Check);
                    }
                    
                    // Skipped only when openingProtection is "Hurricane". The translator helpers
                    // here return "Unknown" or "Metal Shutters", so after translation this check
                    // always runs.
                    if ((iwo == null || iwo.Count == 0) && openingProtection != "Hurricane")
                    {
                        Check = "Risks in the High Velocity Hurricane Zone must have Hurricane Opening Protection.";
                        iwo = chrome.FindElementsByText("td", Check);
                    }

                    if (iwo == null || iwo.Count == 0) //Check to see if they have coverage
                    {
                        Check = "We are currently not writing in this zip code";
                        iwo = chrome.FindElementsByText("td", Check);
                    }

                    if (iwo == null || iwo.Count == 0) //Check to see if they have coverage
                    {
                        // The county is upper-cased to match the site's message text, for example
                        // "Broward" is searched as "BROWARD".
                        Check = "Florida Specialty Insurance Company is not currently writing HO3 policies in " + ho.County.ToUpper() + " county.";
                        iwo = chrome.FindElementsByText("td", Check);
                    }

                    // Reached with a non-empty result from any of the four searches. A zero quote
                    // with Check as its text is recorded, and the method returns without clicking
                    // GeoCoding.
                    if (iwo.Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), Check, LogFileName);
                        CreateZeroQuote(Check);
                        if (handsFree)
                        {
                            // Hands-free result codes follow the message text. If the coverage A
                            // message remains after the raise above, Check still holds it and
                            // result becomes "Cov A below minimum".
                            if (Check.Contains("coverage A"))
                                result = "Cov A below minimum";
                            else if (Check.Contains("Hurricane Opening Protection"))
                                result = "Opening Protection Required";
                            else if (Check.Contains("not writing in this zip code"))
                                result = "Zip closed";
                            else if (Check.Contains("Florida Specialty Insurance Company is not currently writing HO3 policies in"))
                                result = ho.County + " closed.";
                            else
                                result = "Not writing wind in area";

                            browser.Close();
                        }
                        else
                        {
                            if (Check.Contains("not writing in this zip"))
                                infoBox.Update(browser.SafehWnd(), "Zip Closed.  Close CarrierName site to continue with next quote", LogFileName, true);
                            else if (Check.Contains("coverage A"))
                                infoBox.Update(browser.SafehWnd(), "Increase Coverage A and Click GeoCoding or Close CarrierName site to continue with next quote", LogFileName, true);
                            else if (Check.Contains("Florida Specialty Insurance Company is not currently writing HO3 policies in"))
                                infoBox.Update(browser.SafehWnd(), "HO-3 policies are not being written to this county. Close CarrierName site to continue with next quote", LogFileName, true);
                            else
                                infoBox.Update(browser.SafehWnd(), "Exclude Wind and Click GeoCoding or Close CarrierName site to continue with next quote", LogFileName, true);

                            // Manual mode waits until the insured first-name box is gone, which
                            // means the user moved to another tab or closed the site.
                            while (browser.ElementByIdExists("q2iForm:general_general-tab-content_strNameFirst") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                        return "";
                    }
                }
            }
            catch { }



            // Only hands-free clicks GeoCoding; manual mode leaves it to the user after they check
            // the entries.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked GeoCoding", LogFileName);
                browser.LinkByIdClick("q2iForm:goToGeoCoding", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Insured Info page complete. Verify Entries and Click GeoCoding", LogFileName, true);
            }

            // Either first-name id means the tab is still showing. The loop ends when both are
            // gone or the user cancels or skips.
            while ((browser.TextBoxByIdExists("q2iForm:general_general-tab-content_strNameFirst") || browser.TextBoxByIdExists("q2iForm:general_general-tab-content_insFirstName")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Checks the geocoded property details the site pre-fills and corrects year built,
        /// stories, square feet and roof material only where they differ from the lead. Matching
        /// fields are just highlighted. Each field has its own try block, so a missing element
        /// skips only that field.
        /// </summary>
        private string GeoCoding()
        {
            infoBox.Update(browser.SafehWnd(), "GeoCoding Page", LogFileName);

            if (!GeoCodingPageVisited)
            {
                GeoCodingPageVisited = true;
                string Element = "";

                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        // The element lookup by tag and id is available only through
                        // AutomateChrome; other browser wrappers skip the whole comparison and go
                        // straight to navigation.
                        IWebElement iwo = chrome.FindElementById("input", "q2iForm:general_geo-content_intYearBuilt");
                        if (iwo.GetAttribute("value") != ho.YearBuilt)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                            Element = "q2iForm:general_geo-content_intYearBuilt";
                            if (browser.TextBoxByIdSetValue(Element, ho.YearBuilt, "Highlight", "Blur", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Year Built Correct", LogFileName);
                            chrome.HighlightElement(iwo);
                        }
                    }
                    catch { }

                    try
                    {
                        // Stories is looked up as an input element by the general-tab id. If that
                        // lookup fails, the catch skips the stories check on this tab.
                        IWebElement iwo = chrome.FindElementById("input", "q2iForm:general_general-tab-content_intNumStories");
                        if (iwo.GetAttribute("value") != stories)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_intNumStories", stories, "Highlight", "Blur", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";

                            SpinnerWait(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Stories Correct", LogFileName);
                            chrome.HighlightElement(iwo);
                        }
                    }
                    catch { }

                    try
                    {
                        IWebElement iwo = chrome.FindElementById("input", "q2iForm:general_geo-content_lngSqFeetTotal");
                        // Square feet is changed only when the lead has a value, so a blank lead
                        // value never clears what the site filled.
                        if (iwo.GetAttribute("value") != ho.SquareFeet && !string.IsNullOrWhiteSpace(ho.SquareFeet))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                            Element = "q2iForm:general_geo-content_lngSqFeetTotal";
                            if (browser.TextBoxByIdSetValue(Element, ho.SquareFeet, "Highlight", "Blur", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Square Feet Correct", LogFileName); ;
                            chrome.HighlightElement(iwo);
                        }
                    }
                    catch { }

                    try
                    {
                        string selector = "q2iForm:general_general-tab-content_geoRoofMaterial";
                        IWebElement iwo = chrome.FindElementById("select", selector);
                        // Selenium's SelectElement reads the visible text of the chosen option,
                        // which is compared with the roofMaterial option text from
                        // GetRoofMaterial.
                        SelectElement selected = new SelectElement(iwo);
                        if (selected.SelectedOption.Text != roofMaterial)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                            if (browser.SelectListByIdSetBySelection(selector, roofMaterial, "Highlight", "Blur", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Roof Material Correct", LogFileName);
                            chrome.HighlightElement(iwo);
                        }
                    }
                    catch { }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Coverage", LogFileName);
                browser.LinkByIdClick("q2iForm:goToCoverage", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "GeoCoding page complete. Verify Entries and Click Coverage Button", LogFileName, true);
            }

            // The square-feet box marks this tab; the loop ends when the user or the click above
            // leaves it.
            while (browser.TextBoxByIdExists("q2iForm:general_geo-content_lngSqFeetTotal") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the coverage limits, deductibles and optional endorsements in a fixed order,
        /// waiting between fields because each change recalculates the dependent lists. On exit it
        /// keeps copying the page's current coverage values into PQ until the tab is left.
        /// </summary>
        private string Coverage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName);

            if (!CoveragePageVisited)
            {
                CoveragePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                // Coverage A is set here without a change event; the wait loop below covers the
                // recalculation.
                if (browser.TextBoxByIdSetValue("q2iForm:coverage_coverage-tab-content_lngCoverageA", coverageA, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // The Coverage B percent list stays disabled while the page rebuilds after a limit
                // change. Before each of the next few fields the code waits up to 20 seconds for
                // that list to become enabled.
                DateTime Start = DateTime.Now;
                while (browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_strCovbPrcnt") && CF.ElapsedTime(Start) < 20) //wait up to 20 seconds for Coverage A to finish constructing
                    CF.WaitUsingTicks(1);
                CF.WaitUsingTicks(0.5);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strCovbPrcnt", coverageBPercentage, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // A short pause plus SpinnerWait after each percentage, so the next list has its
                // new options before it is set.
                CF.WaitUsingTicks(0.5);
                SpinnerWait(1);

                Start = DateTime.Now;
                while (browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_strCovbPrcnt") && CF.ElapsedTime(Start) < 20) //wait up to 20 seconds for Coverage A to finish constructing
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strCovcPrcnt", coverageCPercentage, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.5);
                SpinnerWait(1);

                Start = DateTime.Now;
                while (browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_strCovbPrcnt") && CF.ElapsedTime(Start) < 20) //wait up to 20 seconds for Coverage A to finish constructing
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strCovdPrcnt", coverageDPercentage, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.5);
                SpinnerWait(1);

                Start = DateTime.Now;
                while (browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_strCovbPrcnt") && CF.ElapsedTime(Start) < 20) //wait up to 20 seconds for Coverage A to finish constructing
                    CF.WaitUsingTicks(1);

                string Element = "q2iForm:coverage_coverage-tab-content_coverageEHO";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, coverageE, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                Element = "q2iForm:coverage_coverage-tab-content_covF";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, coverageF, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strDedAOP", aopDeductible, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // Errors is read after the AOP deductible is set. This specific message means the
                // location takes no separate wind or hurricane deductible, so both are switched to
                // "N/A" before being set, and the exclusion is noted in addDesc.
                string eMessages = Errors();
                if (eMessages.Contains("No separate Windstorm or Hail Percentage Deductible is required on properties located in"))
                {
                    addDesc += "Wind Hail/Hurricane Deductible was excluded in order to be eligible.";
                    windHailDeductible = "N/A";
                    hurricaneDeductible = "N/A";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strDedWindstormOrHail", windHailDeductible, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // The hurricane list is set only when the page shows it.
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedHurricane"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_strDedHurricane", hurricaneDeductible, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Replacement cost on contents is set to "No" only when the lead did not ask for
                // it. When it did, the site's current choice is left alone and only highlighted.
                if (!browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_contentsRC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    if (!ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_contentsRC", "No", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                    else
                    {
                        if (browser is AutomateChrome chrome)
                        {
                            try
                            {
                                IWebElement iwo = chrome.FindElementById("select", "q2iForm:coverage_coverage-tab-content_contentsRC");
                                chrome.HighlightElement(iwo);
                            }
                            catch { }
                        }
                    }
                }

                // The screened enclosure choice is set only when the contents replacement-cost
                // list exists. screenCoverage is either "Screened Enclosure and Carport" or
                // "None".
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_contentsRC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Attached Aluminum Screened Enclosure", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_hurrEnclosureCarport", screenCoverage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_covOrdinanceOrLaw", ordinanceOrLaw, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                if (!browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_endFungiProp1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_endFungiProp1", fungusMold, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                    if (fungusMold != "0") //Added to work with coverage option changes
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi Coverage II", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_endFungiProp2", "50,000", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // Personal injury is added at a fixed "50,000" only when the lead asks for it and
                // the list is enabled.
                if (ho.PersonalInjuryCoverage && !browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_prsnlInjury"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_prsnlInjury", "50,000", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Water backup uses the amount mapped by GetWaterBackupAmount, such as "$2,000"
                // becoming "5,000".
                if (ho.WaterBackup && !browser.SelectListByIdIsDisabled("q2iForm:cvoerage_coverage-tab-content_endLimtedWaterBackup"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Back-Up and Sump Discharge", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:cvoerage_coverage-tab-content_endLimtedWaterBackup", waterBackup, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Service line coverage is fixed at "1,000" whenever it is requested and enabled.
                if (ho.ServiceLine && !browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_serviceLine"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_serviceLine", "1,000", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // "Excluded" or "Full", from ho.WaterDamageExclusion.
                if (!browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_waterDamageCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_waterDamageCoverage", waterDamage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Identity theft takes the single option "Included" when requested.
                if (ho.IdentityTheft && !browser.SelectListByIdIsDisabled("q2iForm:coverage_coverage-tab-content_idTheftCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Indentity Theft Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:coverage_coverage-tab-content_idTheftCoverage", "Included", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }
            }
            // Hands-free copies the page's final coverage values into PQ before leaving the tab,
            // so the saved quote matches what the site priced.
            if (handsFree)
            {
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Clicked Schedule", LogFileName);
                browser.LinkByIdClick("q2iForm:goToSchedule", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverage page complete. Verify Entries and Click Schedule", LogFileName, true);
            }

            // The coverage tab shows one of two coverage lists depending on form. While either is
            // present, PQ is refreshed each tick, so edits the user makes in manual mode are
            // captured.
            while ((browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEHO") ||
                    browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageAType")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                GetCurrentCoverages();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Adds dog liability details on the schedule tab when the lead requests it, then moves on
        /// to Structure.
        /// </summary>
        private string Schedule()
        {
            infoBox.Update(browser.SafehWnd(), "Schedule Page", LogFileName);

            if (!SchedulePageVisited)
            {
                SchedulePageVisited = true;

                if (ho.DogLiability && browser.SelectListByIdExists("q2iForm:schedule_scheduled-property_covDogLiability"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:schedule_scheduled-property_covDogLiability", "Yes", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    // Bite history comes from the underwriting flag as "Yes" or "No".
                    string BiteHistory = ho.underwriting.DogWithBiteHistory ? "Yes" : "No";
                    infoBox.Update(browser.SafehWnd(), "Setting Bite History", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:schedule_scheduled-property_biteHistory", BiteHistory, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Type of animal", LogFileName);
                    // ineligibleDog is "Yes" when any listed breed contains an entry of
                    // IneligibleBreedList, "No" otherwise, and stays null when no breeds were
                    // given.
                    if (browser.SelectListByIdSetBySelection("q2iForm:schedule_scheduled-property_prohibitedAnimals", ineligibleDog, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Structure", LogFileName);
                browser.LinkByIdClick("q2iForm:goToStructure", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Schedule page Complete.  Verify Entries and Click Structure", LogFileName, true);
            }

            while (browser.SelectListByIdExists("q2iForm:schedule_scheduled-property_covDogLiability") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //Waits until we hit the Structure Button, only options are the Eligibility to continue or the Structure Page
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills roof, wiring, foundation, plumbing, unit, renovation-year, pool and
        /// protection-device fields. Many fields are set only when the page shows them or the lead
        /// has a value.
        /// </summary>
        private string Structure()
        {
            infoBox.Update(browser.SafehWnd(), "Structure Page", LogFileName);

            if (!StructurePageVisited)
            {
                StructurePageVisited = true;

                string Element = "q2iForm:structure_structure-tab-content_strRoofType";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                // Roof material here uses the same option text as the GeoCoding tab.
                if (browser.SelectListByIdSetBySelection(Element, roofMaterial, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // "Yes" when the lead's electrical type is "Knob and Tube" or "Fuses".
                if (browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_ktali"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Knob and Trube / Fuse Wiring", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:structure_structure-tab-content_ktali", electricalFuseOrKnobAndTube, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                Element = "q2iForm:structure_structure-tab-content_strfoundationType";
                infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName);
                // "Closed" for Slab or Basement foundations, "Open" for every other value,
                // including blank.
                if (browser.SelectListByIdSetBySelection(Element, foundationType, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // GetPlumbing always returns a value, so after translation this runs on every
                // first visit.
                if (!string.IsNullOrWhiteSpace(plumbingPipeMaterial))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:structure_structure-tab-content_plumbingPipeMaterial", plumbingPipeMaterial, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                if (browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_strUnitsInFireDivisions"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units in Fire Division", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:structure_structure-tab-content_strUnitsInFireDivisions", unitsInFirewall, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // This list sits under the property tab id, not the structure tab. families is "1"
                // only when the lead says "1"; any other value sends "2".
                if (browser.SelectListByIdExists("q2iForm:property_property-tab-content_strFamilies")) //not validated as checked experience fee is not present for 2 families.
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:property_property-tab-content_strFamilies", families, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Electrical, plumbing and HVAC renovation years are entered only when the lead
                // has them. The roof year below is entered whenever its box exists, even if blank.
                Element = "q2iForm:structure_structure-tab-content_renoYearWiring";
                if (browser.TextBoxByIdExists(Element) && !string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName);
                    if (browser.TextBoxByIdSetValue (Element, ho.UpdateElectricalYear, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                Element = "q2iForm:structure_structure-tab-content_renoYearPlumbing";
                if (browser.TextBoxByIdExists(Element) && !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(Element, ho.UpdatePlumbingYear, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                Element = "q2iForm:structure_structure-tab-content_renoYearRoof";
                if (browser.TextBoxByIdExists(Element))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(Element, ho.UpdateRoofYear, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                Element = "q2iForm:structure_structure-tab-content_renoYearHvac";
                if (browser.TextBoxByIdExists(Element) && !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting HVAC Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(Element, ho.UpdateHeatingYear, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Pool follow-ups run only for a pool other than "None". Slide and diving board
                // both use divingBoardSlide with partial matching, so one lead flag answers both.
                if (!string.IsNullOrWhiteSpace(pool))
                {
                    Element = "q2iForm:structure_structure-tab-content_strSwimPool";
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.SelectListByIdSetBySelection(Element, pool, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);

                    if (pool != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Slide", LogFileName);

                        if (browser.SelectListByIdSetBySelectionPartialMatch("q2iForm:structure_structure-tab-content_poolSlide", divingBoardSlide, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        SpinnerWait(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Diving Board", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("q2iForm:structure_structure-tab-content_swimPoolHasDivingBoard", divingBoardSlide, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        SpinnerWait(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Fence", LogFileName);
                        Element = "q2iForm:structure_structure-tab-content_swimPoolFenceOverFourFeet";
                        if (browser.SelectListByIdSetBySelection(Element, poolFenced, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                }

                // The unit floor box appears only for some structure types and takes ho.Floor as
                // given.
                Element = "q2iForm:structure_structure-tab-content_intUnitFloorLevel";
                if (browser.TextBoxByIdExists(Element))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Unit is On", LogFileName);
                    if (browser.TextBoxByIdSetValue(Element, ho.Floor, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }

                // Fire and burglar alarms are "Central Monitoring Station" only for a central
                // station alarm; every other choice maps to "None".
                Element = "q2iForm:structure_structure-tab-content_strProtectionDeviceFire";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection(Element, fireAlarm, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:structure_structure-tab-content_strProtectionDeviceBurglar", burglarAlarm, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:structure_structure-tab-content_secured", gatedCommunity, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // A longer spinner wait after the gated-community choice than after the other
                // fields.
                SpinnerWait(3);

                string FireSprinkler = ho.Sprinklers == "Full" ? "Full" : "";  //if none, then we don't have anything
                Element = "q2iForm:structure_structure-tab-content_structFireSprinkler";

                infoBox.Update(browser.SafehWnd(), "Setting Sprinklers Alarm", LogFileName);
                if (!string.IsNullOrWhiteSpace(FireSprinkler))
                {
                    if (browser.SelectListByIdSetBySelection(Element, FireSprinkler, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    SpinnerWait(1);
                }
            }

            // Hands-free clicks through to the wind loss mitigation tab; manual mode waits for the
            // user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked WLM", LogFileName);
                browser.LinkByIdClick("q2iForm:goToWLM", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Structure page complete. Verify Entries and Click WLM", LogFileName, true);
            }

            // Either protection-device id marks this tab; the loop ends when both are gone.
            while ((browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_strProtectionDeviceFire") ||
                    browser.SelectListByIdExists("q2iForm:structure_structure-tab-content_wlmCentralFireAlarmCombo", "NoRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the wind loss mitigation tab: cladding and roof age always, opening protection
        /// only when the lead has a wind mitigation form. It then moves to Underwriting.
        /// </summary>
        private string WLM()
        {
            infoBox.Update(browser.SafehWnd(), "WLM Page", LogFileName);

            if (!WindMitPageVisited)
            {
                WindMitPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Cladding Type", LogFileName);
                // Frame homes get "Vinyl Siding" or "Unknown" from the translator; other
                // constructions get "N/A".
                if (browser.SelectListByIdSetBySelection("q2iForm:structure_wlm-tab-content_constructionCladding", claddingType, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                infoBox.Update(browser.SafehWnd(), "Setting Roof Age", LogFileName);
                // Roof age is a bucket such as "0-5", worked out from the roof update year in the
                // translator.
                if (browser.SelectListByIdSetBySelection("q2iForm:structure_wlm-tab-content_roofAge", roofAge, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                SpinnerWait(1);

                // The opening protection list has one of two ids depending on the page layout;
                // whichever exists is set.
                if (ho.HaveWindMitForm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdExists("q2iForm:structure_wlm-tab-content_strOpeningCoverage"))
                    {
                        if (browser.SelectListByIdSetBySelection("q2iForm:structure_wlm-tab-content_strOpeningCoverage", openingProtection, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("q2iForm:structure_wlm-tab-content_openingProtection", openingProtection, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    SpinnerWait(1);
                }
            }

            if (handsFree)
            {
                DateTime Start = DateTime.Now; //Previous form loads a dialor for consent and it shows next button before wlm dialog load.
                while (!browser.LinkByIdExists("q2iForm:goToUnderwriting") && CF.ElapsedTime(Start) < 15)
                    CF.WaitUsingTicks(.1);

                infoBox.Update(browser.SafehWnd(), "Clicked Underwriting", LogFileName);
                // The click happens even if the link never appeared within the wait.
                browser.LinkByIdClick("q2iForm:goToUnderwriting");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and Click Underwriting", LogFileName, true);
            }

            // The roof-age list marks this tab.
            while (browser.SelectListByIdExists("q2iForm:structure_wlm-tab-content_roofAge") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Answers the underwriting questions: purchase date, prior carrier details, and the
        /// eligibility yes/no items. It then moves to the Insured tab.
        /// </summary>
        private string UnderWritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);

            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                // The purchase date is formatted by CF.DateWithSlash224 in the translator.
                if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_datePurchasedOrLeasedInputDate", propertyPurchaseDate, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // For an uninsured lead "No Prior Carrier" is chosen by partial match. Otherwise
                // the upper-cased carrier name is tried, and "Other" is chosen if the list still
                // shows "Select One". The policy number and expiry date are added when known.
                if (browser.ElementByIdExists("q2iForm:underwriting_underwriting-tab-content_priorCarrier"))
                {
                    if (ho.CurrentlyInsured == "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("q2iForm:underwriting_underwriting-tab-content_priorCarrier", "No Prior Carrier", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("q2iForm:underwriting_underwriting-tab-content_priorCarrier", ho.CurrentCarrier.ToUpper(), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }

                        if (browser.SelectListByIdGetSelection("q2iForm:underwriting_underwriting-tab-content_priorCarrier", "Highlight") == "Select One")
                        {
                            if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_priorCarrier", "Other", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_priorPolicyNumber", ho.CurrentPolicyNumber, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_priorPolicyExpDateInputDate", ho.PropertyCurrentPolicyExpDate, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Business on Premises", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_commercialUse", bussinessOnPremises, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Some layouts show a resident-employee select list, others a full-time employee
                // count box; residenceEmployees ("1" or "0") suits either.
                if (browser.SelectListByIdExists("q2iForm:underwriting_underwriting-tab-content_residenceEmployees"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Resident Employee", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_residenceEmployees", residenceEmployees, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (browser.TextBoxByIdExists("q2iForm:underwriting_underwriting-tab-content_numFullTimeEmployees"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Employees", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_numFullTimeEmployees", residenceEmployees, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Canceled Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_coverageDeclinedCancRenewed", canceledCoverage, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Activity", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_sinkholeCollapse", sinkholeActivity, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Exotic Animals", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_domesticAnimals", exoticAnimals, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // exoticAnimals is "Yes" when the exotic flag is set or any dog breed is listed.
                // The description prefers the breed list and otherwise uses the exotic animal
                // description.
                if (exoticAnimals == "Yes")
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Exotic Animal Description", LogFileName);
                    if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                    {
                        if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_domesticAnimalsDesc", ho.underwriting.DogBreeds, "Highlight", "Focus-Click-Fill-Blur", "FireChange") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue("q2iForm:underwriting_underwriting-tab-content_domesticAnimalsDesc", ho.underwriting.ExoticAnimalDesc, "Highlight", "Focus-Click-Fill-Blur", "FireChange") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Renovation or Construction", LogFileName);
                { if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_onGoingReno", renovationOrConstruction, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly"); }

                infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_trampolineOnPremises", trampoline, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Skateboard Ramp", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_hasSkateboardRamps", skateboardRamp, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Permanent Heat Source", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_hasPermHeat", permanentHeatSource, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Constructed Over Water", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_overWater", overWater, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Conviction", LogFileName);
                // This answer is "Yes" when the lead reports a conviction or a bankruptcy.
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_coverageDeclined", convicted, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Foreclosure", LogFileName);
                // The foreclosure answer goes into the list with the short-sale id.
                if (browser.SelectListByIdSetBySelection("q2iForm:underwriting_underwriting-tab-content_shortSale", foreclosure, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            // Hands-free clicks Insured; manual mode asks the user to check entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Insured", LogFileName);
                browser.LinkByIdClick("q2iForm:goToInsured");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click Insured.", LogFileName, true);
            }
            while (browser.ElementByIdExists("q2iForm:underwriting_underwriting-tab-content_datePurchasedOrLeasedInputDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the named insured's contact details, mailing address, residence date and
        /// co-applicant, then calls GetQuote. Unlike the other handlers, quoting and the wait for
        /// the tab to change happen inside the first-visit block, so a revisit neither refills nor
        /// requotes.
        /// </summary>
        private string Insured()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Page", LogFileName);

            if (!InsuredVisited)
            {
                InsuredVisited = true;

                // A blank title or suffix means GetTitle or GetSuffix found no site option, so the
                // field is skipped.
                if (!string.IsNullOrWhiteSpace(clientTitle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Title", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:title", clientTitle, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(clientSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:suffix", clientSuffix, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_strInsuredMaritalStatus", maritalStatus, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_insEmail", emailAddress, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting phone Number", LogFileName);
                    // "KeyPress" fires key events so the site formats the digits-only number as it
                    // would for typing.
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_insPhone", phoneNumber, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_insPhoneType", phoneType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The second phone uses its own box and type list and is filled only when the
                // translator assigned one.
                if (!string.IsNullOrWhiteSpace(altPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_insAltPhone", altPhone, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_insAltPhoneType", altPhoneType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // An exact string comparison. Any difference between the property and client
                // addresses, even case or spacing, switches the mailing address to "No" and enters
                // the client's address.
                if (ho.Address != client.Address)
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_mailingAddressSame", "No", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_mailingAddr1", client.Address, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_mailingAddr2", client.Address2, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";


                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_mailingCity", client.City, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_strMailingState", client.State, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_lngMailingZip", client.Zip, "Highlight", "KeyPress") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Uses the raw ho.PurchaseDate, not the slash-formatted propertyPurchaseDate used
                // on the Underwriting tab.
                if (browser.TextBoxByIdExists("q2iForm:insured_insured-tab-content_dateAtCurrentResidenceInputDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date at Current Residence", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_dateAtCurrentResidenceInputDate", ho.PurchaseDate, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The co-applicant's names go into one box. First "Ann", middle "B", last "Lee"
                // gives "Ann B Lee"; with no middle name it gives "Ann Lee". Both first and last
                // names are required.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName);
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_insCoAppName", client.CoApplicantNameFirst + " " + client.CoApplicantNameMiddle + " " + client.CoApplicantNameLast, "Highlight", "KeyPress") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_insCoAppName", client.CoApplicantNameFirst + " " + client.CoApplicantNameLast, "Highlight", "KeyPress") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // Gated on the raw client value but sends the translated maritalStatusCoApp,
                    // so "Widowed" is sent as "Widow(er)".
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:insured_insured-tab-content_strCoInsuredMaritalStatus", maritalStatusCoApp, "Highlight", "KeyPress") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // Sends the raw client.CoApplicantDateOfBirth, not the formatted
                    // coAppDateOfBirth.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant DOB", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:insured_insured-tab-content_strCoInsuredDOBInputDate", client.CoApplicantDateOfBirth, "Highlight", "KeyPress") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Reads and saves the premium while still on this tab; the loop after it waits for
                // the user or the save to leave the tab.
                GetQuote();

                while (browser.ElementByIdExists("q2iForm:insured_insured-tab-content_strInsuredDOBInputDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Collects the result: it notes a hurricane-zone message, then either reads the risk ID
        /// and premium and saves a quote, or records the validation errors. It always returns "",
        /// except "Capacity Locked" when the capacity row shows Locked.
        /// </summary>
        private string GetQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);
            // Cleared so an earlier call's premium or risk ID cannot be saved again.
            theQuote = ""; pid = "";

            if (browser is AutomateChrome chrome)
            {
                IWebElement iwo = null;

                try
                {
                    // The note is added to addDesc only if this lookup does not throw, and only
                    // once even if GetQuote runs several times.
                    iwo = chrome.FindElementByText("td", "Risks in the High Velocity Hurricane Zone must have Opening Protection.");
                    if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("Risks in the High Velocity Hurricane Zone must have Opening Protection."))
                        addDesc += " Risks in the High Velocity Hurricane Zone must have Opening Protection.";
                }
                catch { }

                // A blank Errors result is treated as a page that priced without validation
                // errors.
                string Errors = this.Errors();
                if (string.IsNullOrWhiteSpace(Errors)) //if no premium error
                {
                    // The risk ID is the text of the cell next to the "Risk ID:" label; if either
                    // is missing, pid stays "".
                    try { iwo = chrome.FindElementByText("td", "Risk ID:"); pid = chrome.NextSibling(iwo).Text; } catch { }
                    try
                    {
                        // theQuote starts at "0" so the loop runs. Each of at most three passes
                        // reads the first span of the first premium cell, one tick apart, stopping
                        // once CF.GetNumbersOnly gives something other than "0".
                        theQuote = "0"; tries = 0; //jira 359 5/3/18 added while loop try 3 times to check for quote.

                        while (CF.GetNumbersOnly(theQuote) == "0" && tries < 3)
                        {
                            ReadOnlyCollection<IWebElement> prems = chrome.FindElementsByXPath("//td[@class=\"rv-prem2\"]");
                            if (prems.Count > 0)
                            {
                                ReadOnlyCollection<IWebElement> mySpans = prems[0].FindElements(By.XPath(".//span"));
                                theQuote = mySpans[0].Text;
                            }
                            
                            CF.WaitUsingTicks(1);
                            tries++;
                        }

                        // After three passes with no premium, a "Capacity:" value of "Locked"
                        // explains it. Hands-free saves a zero quote with that reason; manual mode
                        // shows it and waits ten ticks before returning.
                        if (tries >= 3 && CF.GetNumbersOnly(theQuote) == "0") //jira save cappacity locked
                        {
                            try
                            {
                                iwo = chrome.FindElementByText("td", "Capacity:");
                                string capacitylocked = chrome.NextSibling(iwo).Text;
                                if (capacitylocked == "Locked")
                                {
                                    if (handsFree)
                                    {
                                        SaveHFQuote("Unable to retrieve premium. Capacity is marked as 'Locked'");
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unable to retrieve premium.Capacity is marked as 'Locked' - Fix if possible or close site to continue with next quote.", LogFileName, true);
                                        CF.WaitUsingTicks(10);
                                    }
                                    return "Capacity Locked";
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }

                    // Fills any PQ coverage fields still blank from the translated values before
                    // the premium is attached.
                    UpdatePQ();
                    // theQuote is set to "0" before polling, so this is skipped only when the
                    // premium span's text was blank.
                    if (!string.IsNullOrWhiteSpace(theQuote))
                    {
                            PQ.PolicyId = pid;
                            // CF.GetNumbersAndDecimalOnly keeps the decimal point, unlike
                            // GetNumbersOnly used for the coverages.
                            PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                            infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                            if (handsFree)
                            {
                                SaveHFQuote("");
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                                CreateQuote();
                                infoBox.Update(browser.SafehWnd(), "Click Actions, Close Application, Save and Close to close site and continue with next quote", LogFileName, true);
                            }
                    }
                }
                else  //errors on page
                {
                    // Hands-free stores the errors as a zero quote. Manual mode re-reads Errors
                    // every tick until the page shows none, then calls GetQuote again to read the
                    // premium.
                    if (handsFree)
                    {
                        SaveHFQuote(Errors);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Errors on Page - Fix if possible or close site to continue with next quote.", LogFileName, true);
                        while (!string.IsNullOrWhiteSpace(Errors))
                        { CF.WaitUsingTicks(1); Errors = this.Errors(); }
                        GetQuote();
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Ends a hands-free run. It saves a quote when errors is blank, otherwise a zero quote
        /// with the errors. It then closes the application, saves and closes the site, and closes
        /// the browser, marking the run not valid in both cases.
        /// </summary>
        private void SaveHFQuote(string errors)
        {
            if (string.IsNullOrWhiteSpace(errors))
            {
                CreateQuote();
            }
            else
            {
                string errorForDescription = "";
                // Trailing newlines are trimmed first so a single error that ends with a line
                // break is not counted twice. "A\r\nB\r\n" gives "Multiple Errors. See Messages.";
                // "A\r\n" gives the full text "A\r\n" as the description.
                if (errors.TrimEnd(Environment.NewLine.ToCharArray()).Contains(Environment.NewLine))
                    errorForDescription = "Multiple Errors. See Messages.";
                else
                    errorForDescription = errors;

                // The full error text is passed as the third argument even when the description is
                // the short summary.
                CreateZeroQuote(errorForDescription, "", errors);
                result = "Errors quoting.";
            }

            valid = false;
            browser.SpanByTextClick("Close Application");
            browser.LinkByIdClick("q2iForm:saveAndCloseButton");
            try { browser.Close(); } catch { }
            // Blocks until the attached browser's address no longer contains either of the site's
            // two host names, so the next site does not start while this one is still closing.
            while (browser.GETURL().ToLower().Contains("wwi.policyport.com") || browser.GETURL().ToLower().Contains("wwi-testb.policyport.com"))
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Fills only PQ fields that are still blank, or "0" for Coverage A, Coverage D, AOP and
        /// hurricane, so values GetCurrentCoverages read from the page take priority. HO-4 forms
        /// get "0" for A and B and "0%" for ordinance or law. It always returns true.
        /// </summary>
        private bool UpdatePQ()
        {
            if (string.IsNullOrWhiteSpace(PQ.CoverageA) || PQ.CoverageA == "0")
            {
                if (!ho.FormType.Contains("HO-4"))
                    PQ.CoverageA = CF.GetNumbersOnly(coverageA);
                else
                    PQ.CoverageA = "0";
            }

            if (string.IsNullOrWhiteSpace(PQ.CoverageB))
            {
                // Coverage B and D come from the lead's own ho values, while A, C, E and F use the
                // translated fields.
                if (!ho.FormType.Contains("HO-4"))
                    PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB);
                else
                    PQ.CoverageB = "0";
            }

            if (string.IsNullOrWhiteSpace(PQ.CoverageC))
                PQ.CoverageC = CF.GetNumbersOnly(coverageC);

            if (string.IsNullOrWhiteSpace(PQ.CoverageD) || PQ.CoverageD == "0")
                PQ.CoverageD = CF.GetNumbersOnly(ho.CoverageD);

            if (string.IsNullOrWhiteSpace(PQ.CoverageE))
                PQ.CoverageE = CF.GetNumbersOnly(coverageE);

            if (string.IsNullOrWhiteSpace(PQ.CoverageF))
                PQ.CoverageF = CF.GetNumbersOnly(coverageF);

            if (string.IsNullOrWhiteSpace(PQ.AllOtherPerils) || PQ.AllOtherPerils == "0")
                PQ.AllOtherPerils = CF.GetNumbersOnly(aopDeductible);

            if (string.IsNullOrWhiteSpace(PQ.HurricaneDeductible) || PQ.HurricaneDeductible == "0")
                PQ.HurricaneDeductible = hurricaneDeductible;

            if (string.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance))
            {
                if (!ho.FormType.Contains("HO-4"))
                    PQ.AdditionalLawOrdinance = ordinanceOrLaw;
                else
                    PQ.AdditionalLawOrdinance = "0%";
            }
            return true;
        }

        /// <summary>
        /// Copies the coverage page's current limits, deductibles and options into PQ. Each field
        /// has one or two possible ids, and CheckGoodValue keeps blank or failed reads from
        /// overwriting PQ.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                // All values are read as strings into Test and cleaned with CF.GetNumbersOnly
                // before storing.
                string Test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageA");
                if (CheckGoodValue(Test)) PQ.CoverageA = CF.GetNumbersOnly(Test);
                if (browser.TextBoxByIdExists("q2iForm:covBinput")) Test = browser.TextBoxByIdGetValue("q2iForm:covBinput");
                else if (browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_covOtherStructsBVal")) Test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_covOtherStructsBVal");
                if (CheckGoodValue(Test))  PQ.CoverageB = CF.GetNumbersOnly(Test);
                Test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_lngCoverageC");
                if (CheckGoodValue(Test)) PQ.CoverageC = CF.GetNumbersOnly(Test);
                if (browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_covD")) Test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_covD");
                else if (browser.TextBoxByIdExists("q2iForm:coverage_coverage-tab-content_covLossOfUseDVal")) Test = browser.TextBoxByIdGetValue("q2iForm:coverage_coverage-tab-content_covLossOfUseDVal");
                if (CheckGoodValue(Test)) PQ.CoverageD = CF.GetNumbersOnly(Test);
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEHO")) Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_coverageEHO");
                else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_coverageEDP")) Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_coverageEDP");
                if (CheckGoodValue(Test))  PQ.CoverageE = CF.GetNumbersOnly(Test);
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_covF"))  Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_covF");
                else if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_covM")) Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_covM");
                if (CheckGoodValue(Test))  PQ.CoverageF = CF.GetNumbersOnly(Test);
                Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strDedAOP");
                if (CheckGoodValue(Test))  PQ.AllOtherPerils = CF.GetNumbersOnly(Test);

                // An excluded hurricane deductible, from the lead or from an addDesc note, is
                // stored as "Excluded" instead of the page's selection.
                if (ho.HurricaneDeductible == "Excluded" || ( !string.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Wind Excluded by CarrierName")))
                {
                     PQ.HurricaneDeductible = "Excluded";
                }
                else
                {
                    Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_strDedHurricane");
                    // Commas are stripped, so "2,500" is stored as "2500".
                    if (CheckGoodValue(Test))  PQ.HurricaneDeductible = Test.Replace(",", "");
                }

                // When no ordinance-or-law list is shown, PQ records "0%".
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_covOrdinanceOrLaw"))
                {
                    Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_covOrdinanceOrLaw");
                    if (CheckGoodValue(Test))  PQ.AdditionalLawOrdinance = Test;
                }
                else
                {
                    PQ.AdditionalLawOrdinance = "0%";
                }

                // The contents replacement-cost flag is true only for "Yes". When the list is
                // absent it is set to false, unless the schedule tab's dog liability list is
                // showing.
                if (browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_contentsRC"))
                {
                    Test = browser.SelectListByIdGetSelection("q2iForm:coverage_coverage-tab-content_contentsRC");
                    if (CheckGoodValue(Test))
                    {
                        if (Test == "Yes")
                            PQ.OptionalPersonalPropertyReplacementCost = true;
                        else
                            PQ.OptionalPersonalPropertyReplacementCost = false;
                    }
                }
                else
                {
                    if (!browser.SelectListByIdExists("q2iForm:schedule_scheduled-property_covDogLiability"))
                        PQ.OptionalPersonalPropertyReplacementCost = false;
                }

            }
            catch { }
            // These lines run even if a read above threw, so the two formatted deductibles use
            // whatever PQ already held.
            PQ.HaveWindMit = ho.HaveWindMitForm;

            // Both deductibles are passed through DeductibleFormatter via String.Format, whether
            // they came from the page or from UpdatePQ.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Collects validation messages from the site's validation table. Rows with the
        /// error-status image, matched by its address on either host, are joined one per line and
        /// logged. A row saying the site has no capacity is returned alone at once. An exception
        /// inside the scan returns "", and a browser that is not AutomateChrome also gets "".
        /// </summary>
        private string Errors()
        {
            if (browser is AutomateChrome chrome)
            {
                IWebElement iwo = chrome.FindElementById("table", "q2iForm:validationTableRndr");
                StringBuilder MyErrors = new StringBuilder();

                try
                {
                    // Each table row is checked image by image, so a row with two matching images
                    // is appended twice.
                    foreach (IWebElement trs in iwo.FindElements(By.XPath(".//tr")))
                    {
                        ReadOnlyCollection<IWebElement> imgs = trs.FindElements(By.XPath(".//img"));
                        
                        if (imgs.Count > 0)
                        {
                            foreach (IWebElement i in imgs)
                            {
                                if ((i.GetAttribute("src") == "https://wwi.policyport.com/quote2issue-webui/images/status/validation-400.png" || i.GetAttribute("src") == "https://wwi-testb.policyport.com/quote2issue-webui/images/status/validation-400.png"))
                                {
                                    MyErrors.AppendLine(trs.Text); Logging.writeLog("Error on page: " + trs.Text, LogFileName);
                                }
                                else if (trs.Text.Contains("we do not have capacity"))
                                {
                                    return trs.Text;
                                }

                            }
                        }
                    }
                    return MyErrors.ToString();
                }
                catch (Exception e) { Logging.writeLog(e.ToString(), LogFileName); return ""; }

            }
            else return "";
        }

        #endregion

        #region Misc

        /// <summary>
        /// Rejects blank text and the wrapper's "NoPage" and "Failed" strings, so only real page
        /// values reach PQ.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrWhiteSpace(test) && test != "NoPage" && test != "Failed")
                return true;
            else return false;
        }

        /// <summary>
        /// Polls while the geocode details dialog header is present. Only the cancel or next-site
        /// flags end the wait early.
        /// </summary>
        private void CheckForAddressVerification()
        {
            while (browser.DivByIdExists("q2iForm:geocode-details-mpHeader") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Attaches to the Workbench window, waiting up to HowLong, then waits for it to finish
        /// loading. The result comes from the current address containing the site host, not from
        /// whether the attach worked; that is only logged.
        /// </summary>
        private bool WaitForWorkBench(int HowLong)
        {
            bool Attached = false;
            try
            {
                browser.AttachToNewPage("wwi.policyport.com", HowLong);
                Attached = true;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10); //Added to open Workbench as this is where the site sends the user.
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR attaching to Workbench!", LogFileName);
                Logging.writeLog(e.Message, LogFileName);
            }

            Logging.writeLog("Returning " + Attached.ToString(), LogFileName);
            return browser.GETURL().Contains("wwi.policyport.com");
        }

        /// <summary>
        /// Waits while the generic wait modal container is displayed. A failed lookup or read is
        /// logged, and the method returns at once.
        /// </summary>
        private void WaitForDivWait()
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    IWebElement iwo = chrome.FindElementById("div", "q2iForm:generic-wait-modalContainer");
                    while (iwo.Displayed && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);
                }
                catch (Exception e) { Logging.writeLog(e.Message, LogFileName); }
            }
        }

        /// <summary>
        /// Two phases. First it waits up to about SecsToWait for the status spinner to appear, so a
        /// spinner that starts late is still seen. Then it waits with no time limit while it stays
        /// visible. Only the cancel or next-site flags shorten either phase, and lookup errors end
        /// it at once.
        /// </summary>
        private void SpinnerWait(int SecsToWait)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    IWebElement iwo = chrome.FindElementById("span", "workbench:status.start");
                    DateTime Start = DateTime.Now;
                    while (!iwo.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        double Elapsed = CF.ElapsedTime(Start);
                        if (Elapsed > SecsToWait)
                        {
                            break;
                        }
                        infoBox.Update(browser.SafehWnd(), "Waiting ...", LogFileName);
                        CF.WaitUsingTicks(1);
                    }

                    while (iwo.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Polls every 0.1 tick while the wait modal is displayed. It has no cancel check, and a
        /// failed lookup is not caught here.
        /// </summary>
        private void AjaxWait()
        {
            if (browser is AutomateChrome chrome)
            {
                IWebElement iwo = chrome.FindElementById("div", "q2iForm:generic-wait-modal");
                while (iwo.Displayed)
                    CF.WaitUsingTicks(.1);
            }
        }

        /// <summary>
        /// Recalculates the percentage choices after coverageA changes, for example from the RCE
        /// tool. Only percentages marked "Custom" are recomputed from the dollar amounts, and
        /// coverageB and coverageC are derived only when still blank.
        /// </summary>
        private void SetCoverages()
        {
            if (ho.CoverageBPercent == "Custom")
            {
                string CovBPercent = "";
                if (ho.CoverageBPercent == "Custom")
                    CovBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                else
                    CovBPercent = ho.CoverageBPercent;

                // coverageBPct and coverageBPercentage both receive the same bucket from
                // GetCoverageBPct.
                coverageBPct = GetCoverageBPct(CovBPercent);
                if (string.IsNullOrWhiteSpace(coverageB))
                    coverageB = CF.GetCoverageBFromPercent(coverageA, CovBPercent);

                coverageBPercentage = GetCoverageBPct(CovBPercent);
            }

            if (ho.CoverageCPercent == "Custom")
            {
                string CovCPercent = "";
                if (ho.CoverageCPercent == "Custom")
                    CovCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                else
                    CovCPercent = ho.CoverageCPercent;

                // The contents percentage depends on whether personal property replacement cost
                // was requested; see GetCoverageCPercentage.
                coverageCPercentage = GetCoverageCPercentage(CovCPercent, ho.OptionalPersonalPropertyReplacementCost);
                if (string.IsNullOrWhiteSpace(coverageC))
                    coverageC = CF.GetCoverageCByPercent(coverageA, CovCPercent);
            }
            if (ho.CoverageDPercent == "Custom")
            {
                string CovDPercent = "";
                if (ho.CoverageDPercent == "Custom")
                    CovDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                else
                    CovDPercent = ho.CoverageDPercent;
                coverageDPercentage = GetCoverageDPct(CovDPercent);

                // The long wait runs only when Coverage D is custom.
                CF.WaitUsingTicks(5); //jira 359 5/3/18 added wait while Cov C in "processing" state

            }
        }

        /// <summary>
        /// Converts the lead into the site's option texts and stores them in the fields read by the
        /// page handlers. Order matters in a few places: pool must be set before GetCoverageE, and
        /// coverageA before the percentage and deductible calculations. It always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            #region Translator

            // formType stays null for any state other than FL or TX.
            if (ho.State == "FL")
                formType = "FL HO3";
            else if (ho.State == "TX")
                formType = "TX HO3";

            // If CF.GetDaysDifferenceFromDate reports more than 60 days, the effective date is
            // replaced with today plus 60 days in MM/dd/yyyy form.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
                policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");

            // A second address line is added as a unit: "12 Main St" with "4B" becomes "12 Main St
            // Unit 4B".
            propertyAddress = ho.Address;
            if (!string.IsNullOrWhiteSpace(ho.Address2))
                propertyAddress = propertyAddress + " Unit " + ho.Address2;

            propertyCity = ho.City;
            // Expands the city abbreviations the site's address verification would not match; see
            // CheckPropertyCity.
            propertyCity = CheckPropertyCity(propertyCity);
            zipCode = ho.Zip;
            // ZIP+4 is cut to five characters: "12345-6789" becomes "12345".
            if (zipCode.Length > 5)
                zipCode = zipCode.Substring(0, 5);
            dateOfBirth = client.DateOfBirth;
            if (!string.IsNullOrWhiteSpace(dateOfBirth))
                dateOfBirth = CF.DateWithSlash224(dateOfBirth);
            coAppDateOfBirth = client.CoApplicantDateOfBirth;
            if (!string.IsNullOrWhiteSpace(coAppDateOfBirth))
                coAppDateOfBirth = CF.DateWithSlash224(coAppDateOfBirth);
            // Cladding depends on the final construction and the raw lead value. "Vinyl Siding"
            // gives Frame and "Vinyl Siding". "Logs" gives Frame and "Unknown". "Masonry 50% -
            // Frame 50%" with a vinyl FrameConstruction gives Frame and "Unknown", because the raw
            // value is not "Vinyl Siding".
            construction = GetConstruction(ho.Construction);
            if (construction == "Frame")
            {
                if (ho.Construction == "Vinyl Siding")
                    claddingType = "Vinyl Siding";
                else
                    claddingType = "Unknown";
            }
            else
            {
                claddingType = "N/A";
            }
            // Only "Within 1000 Feet" counts as a nearby hydrant; any other value, including
            // blank, sends "No".
            hydrantDistance = ho.FireHydrant == "Within 1000 Feet" ? "Yes" : "No";
            usageType = GetUsageType(ho.UsageType);
            daysUnoccupied = GetDaysUnoccupied(ho.MonthsOwnerOccupied);
            structureType = GetStructureType(ho.StructureType);
            stories = GetStories(ho.Stories);
            // Florida and Texas leads use different opening-protection wording, so each state has
            // its own map.
            if (ho.State == "FL")
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
            else
                openingProtection = GetOpeningProtectionTX(ho.OpeningProtection);

            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial); //jira 271

            ordinanceOrLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // CF.GetScreenedEnclosureAmount picks the dollar amount, and GetScreenCoverage turns
            // any listed amount into the single site option.
            screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            fungusMold = GetFungusMold(ho.FungusMold);
            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            waterDamage = ho.WaterDamageExclusion ? "Excluded" : "Full";
            // Both "Knob and Tube" and "Fuses" answer "Yes" to the combined wiring question.
            electricalFuseOrKnobAndTube = ho.ElectricalType == "Knob and Tube" || ho.ElectricalType == "Fuses" ? "Yes" : "No";
            foundationType = ho.FoundationType == "Slab" || ho.FoundationType == "Basement" ? "Closed" : "Open";
            plumbingPipeMaterial = GetPlumbing(ho.PlumbingType);
            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            // Only an exact "1" counts as one family.
            families = ho.Families == "1" ? "1" : "2";
            pool = GetPoolType(ho.Pool);
            poolFenced = ho.PoolFence ? "Yes" : "No";
            divingBoardSlide = ho.PoolDivingboardSlide ? "Yes" : "No";
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);

            // Roof age buckets from the years since the roof update: 5 gives "0-5", 7 gives
            // "6-10", and 11 or more gives "11 year or more".
            int RoofAge = CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear);
            roofAge = RoofAge < 6 ? "0-5" : RoofAge < 11 ? "6-10" : "11 year or more"; //jira 272 fixed bug
            propertyPurchaseDate = CF.DateWithSlash224(ho.PurchaseDate);
            currentCarrierVal = ho.CurrentlyInsured == "Yes" ? "Yes" : "No";
            // Both "Business" and "Daycare" count as business on premises.
            bussinessOnPremises = ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare" ? "Yes" : "No";
            residenceEmployees = ho.underwriting.DomesticEmployee ? "1" : "0";
            canceledCoverage = ho.underwriting.InsuranceCanceled ? "Yes" : "No";
            sinkholeActivity = ho.underwriting.SinkholeActivity ? "Yes" : "No";
            // Any listed dog breed makes this "Yes", which also makes the Underwriting tab fill
            // the animal description.
            exoticAnimals = ho.underwriting.ExoticAnimals || !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds) ? "Yes" : "No";
            trampoline = ho.underwriting.Trampoline ? "Yes" : "No";
            skateboardRamp = ho.underwriting.SkateboardRamp ? "Yes" : "No";
            renovationOrConstruction = ho.UnderConstruction || ho.UnderRenovation ? "Yes" : "No";
            // "No" only when both the primary heat source and fireplaces are "None".
            permanentHeatSource = ho.PrimaryHeatSource == "None" && ho.Fireplaces == "None" ? "No" : "Yes";
            overWater = ho.underwriting.OverWater ? "Yes" : "No";
            convicted = ho.underwriting.Conviction || ho.underwriting.Bankruptcy ? "Yes" : "No"; //jira 272 fixed bug
            foreclosure = ho.underwriting.Foreclosure ? "Yes" : "No";
            clientTitle = GetTitle(client.NamePrefix);
            clientSuffix = GetSuffix(client.NameSuffix);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            maritalStatusCoApp = GetMaritalStatus(client.CoApplicantMaritalStatus);
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // Phones fill in the order home, alternate, cell. With home and cell, the cell becomes
            // the alternate. With home, alternate and cell, the cell is dropped because the
            // alternate type is already "Work". With only a cell, it becomes the primary number.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
                phoneType = "Home";
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                string TestPhoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
                if (string.IsNullOrWhiteSpace(phoneType))
                {
                    phoneNumber = TestPhoneNumber;
                    phoneType = "Work";
                }
                else
                {
                    altPhone = TestPhoneNumber;
                    altPhoneType = "Work";
                }
            }

            if (!string.IsNullOrWhiteSpace(client.PhoneCell))
            {
                string TestPhoneNumber = CF.GetNumbersOnly(client.PhoneCell);
                if (string.IsNullOrWhiteSpace(phoneType))
                {
                    phoneNumber = TestPhoneNumber;
                    phoneType = "Cell";
                }
                else if (string.IsNullOrWhiteSpace(altPhoneType))
                {
                    altPhone = TestPhoneNumber;
                    altPhoneType = "Cell";
                }
            }

            // Dollar amounts are reduced to digits by CF.GetNumbersOnly before the percentage
            // helpers use them.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageB = CF.GetNumbersOnly(ho.CoverageB);
            coverageC = CF.GetNumbersOnly(ho.CoverageC);

            string CovBPercent = "";
            // "Custom" means the lead gave a dollar amount, so the percentage is worked out from
            // it and coverageA; otherwise the lead's percentage is used directly.
            if (ho.CoverageBPercent == "Custom")
                CovBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else
                CovBPercent = ho.CoverageBPercent;

            coverageBPct = GetCoverageBPct(CovBPercent);
            if (string.IsNullOrWhiteSpace(coverageB))
                coverageB = CF.GetCoverageBFromPercent(coverageA, CovBPercent);

            coverageBPercentage = GetCoverageBPct(CovBPercent);


            string CovCPercent = "";
            if (ho.CoverageCPercent == "Custom")
                CovCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else
                CovCPercent = ho.CoverageCPercent;

            // The C percentage is mapped to a site bucket here; coverageC is derived from it only
            // when the lead had no dollar amount.
            coverageCPercentage = GetCoverageCPercentage(CovCPercent, ho.OptionalPersonalPropertyReplacementCost);
            if (string.IsNullOrWhiteSpace(coverageC))
                coverageC = CF.GetCoverageCByPercent(coverageA, CovCPercent);

            string CovDPercent = "";
            if (ho.CoverageDPercent == "Custom")
                CovDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
            else
                CovDPercent = ho.CoverageDPercent;
            coverageDPercentage = GetCoverageDPct(CovDPercent);


            // GetCoverageE reads pool, so pool must already be translated.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // Florida quotes a hurricane deductible and Texas a wind/hail deductible; the other
            // one is "N/A". A dollar deductible is converted to a percentage of coverageA.
            if (ho.State == "FL")
            {
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA);
                windHailDeductible = "N/A";
            }
            else
            {
                windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
                hurricaneDeductible = "N/A";
            }

            // Integer division rounds down, so 1400 days gives 3 and still counts as within three
            // years. Only then is a previous address fetched.
            if (CF.GetDaysDifferenceFromDate(ho.PurchaseDate) / 365 <= 3)
            {
                PreviousAddress PA = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
                if (PA != null && !string.IsNullOrEmpty(PA.Address))
                {
                    priorAddress = PA.Address; priorAddress2 = PA.Address2; priorCity = PA.City; priorState = PA.State; priorZip = PA.Zip;

                    // With a last month and year the occupancy date is "M/01/YYYY". Without them
                    // the purchase date is used, and with neither the prior address is blanked.
                    if (!string.IsNullOrWhiteSpace(PA.LastMonth) && !string.IsNullOrWhiteSpace(PA.LastYear))
                        priorOccupancyDate = PA.LastMonth + "/01/" + PA.LastYear;
                    else if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                        priorOccupancyDate = ho.PurchaseDate;
                    else
                        priorAddress = "";
                }
            }

            //Breed Exclusions
            if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                ineligibleDog = IneligibleBreedList.Any(x => ho.underwriting.DogBreeds.Contains(x)) ? "Yes" : "No";

            #endregion

            // Translation never reports failure; every unknown value falls to a helper default.
            return true;
        }

        /// <summary>
        /// Expands abbreviations in the city name. Only the first matching rule applies, and the
        /// SPGS and PRT rules return the name upper-cased: "Coral Spgs" becomes "CORAL SPRINGS",
        /// and "Prt Spgs" becomes "PRT SPRINGS". Unmatched names keep their original case.
        /// </summary>
        private string CheckPropertyCity(string propertyCity)
        {


            if (propertyCity.ToUpper().Contains("PEMBROKE PNES"))
                return "PEMBROKE PINES";
            else if (propertyCity.ToUpper() == "N FT MYERS")
                return "NORTH FORT MYERS";
            else if (propertyCity.ToUpper().Contains("WEST PALM BCH"))
                return "WEST PALM BEACH";
            else if (propertyCity.ToUpper().Contains("FT LAUDERDALE"))
                return "FORT LAUDERDALE";
            else if (propertyCity.ToUpper().Contains("INDN HBR BCH"))
                return "INDIAN HARBOUR BEACH";
            else if (propertyCity.ToUpper().Contains("SPGS"))
                return propertyCity.ToUpper().Replace("SPGS", "SPRINGS");
            else if (propertyCity.ToUpper().Contains("PRT"))
                return propertyCity.ToUpper().Replace("PRT", "PORT");
            else
                return propertyCity;
        }

        #region Translator Features

        /// <summary>
        /// Passes through the titles the site offers and returns blank for the rest, including
        /// null, which makes the Insured tab skip the title.
        /// </summary>
        private string GetTitle(string Submitted)
        {
            switch (Submitted)
            {
                case ("Mr."):
                case ("Mrs."):
                case ("Ms."):
                    return Submitted;
                case ("Mx."):
                    return "";
                case ("Miss"):
                case ("Rev."):
                case ("Hon."):
                case ("Dr."):
                    return Submitted;
                case ("Father"):
                    return "";
                case ("Prof."):
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only II, III, Sr., Jr. and Esq. are sent; other suffixes become blank and are skipped.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case ("I"):
                    return "";
                case ("II"):
                case ("III"):
                    return Submitted;
                case ("IV"):
                    return "";
                case ("Sr."):
                case ("Jr."):
                case ("Esq."):
                    return Submitted;
                case ("D.D.S."):
                case ("M.D."):
                case ("Ph.D."):
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown or blank usage falls back to "Owner's Residence".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case ("Primary"):
                    return "Owner's Residence";
                case ("Secondary"):
                    return "Secondary";
                case ("Seasonal"):
                    return "Seasonal";
                case ("Rental"):
                    return "Rented to Tenant";
                case ("Vacant"):
                    return "Vacant";
                default:
                    return "Owner's Residence";
            }
        }

        /// <summary>
        /// All in-ground sizes, attached or detached, collapse to "In Ground", and both
        /// above-ground variants to "Above Ground". Anything else is "None", which skips the pool
        /// follow-ups.
        /// </summary>
        private string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case ("None"):
                    return "None";
                case ("Inground - small < 300 sq. ft."):
                case ("Inground - 300 - 600 sq. ft."):
                case ("Inground - large > 600 sq. ft."):
                case ("Inground - small < 300 sq. ft. - Detached"):
                case ("Inground - 300 - 600 sq. ft. - Detached"):
                case ("Inground - large > 600 sq. ft. - Detached"):
                    return "In Ground";
                case ("Above Ground"):
                case ("Above Ground - Detached"):
                    return "Above Ground";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Blank or unknown counts become "1" and "9+" becomes "9"; 1 to 8 pass through unchanged.
        /// </summary>
        private string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case (""):
                    return "1";
                case ("1"):
                case ("2"):
                case ("3"):
                case ("4"):
                case ("5"):
                case ("6"):
                case ("7"):
                case ("8"):
                    return Submitted;
                case ("9+"):
                    return "9";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// PVC and unknown materials map to "Not Listed".
        /// </summary>
        private string GetPlumbing(string Submitted)
        {
            switch (Submitted)
            {
                case ("Copper"):
                    return "Copper";
                case ("Galvanized"):
                    return "Galvanized Steel";
                case ("PEX"):
                    return "PEX";
                case ("Polybutylene"):
                    return "Polybutylene";
                case ("PVC"):
                    return "Not Listed";
                default:
                    return "Not Listed";
            }
        }

        /// <summary>
        /// Rounds the contents percentage up to the site's buckets: "45%" gives "50%" and "75%"
        /// gives "80%". The two tables differ only for "0% - Excluded", which becomes "Excluded"
        /// without replacement cost and "30%" with it. The default is "50%".
        /// </summary>
        private string GetCoverageCPercentage(string Submitted, bool PPRC)
        {
            if (!PPRC)
            {
                switch (Submitted)
                {
                    case ("0% - Excluded"):
                        return "Excluded";
                    case ("20%"):
                    case ("25%"):
                    case ("30%"):
                        return "30%";
                    case ("35%"):
                    case ("40%"):
                        return "40%";
                    case ("45%"):
                    case ("50%"):
                        return "50%";
                    case ("55%"):
                    case ("60%"):
                        return "60%";
                    case ("65%"):
                    case ("70%"):
                        return "70%";
                    case ("75%"):
                        return "80%";
                    default:
                        return "50%";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case ("0% - Excluded"):
                    case ("20%"):
                    case ("25%"):
                    case ("30%"):
                        return "30%";
                    case ("35%"):
                    case ("40%"):
                        return "40%";
                    case ("45%"):
                    case ("50%"):
                        return "50%";
                    case ("55%"):
                    case ("60%"):
                        return "60%";
                    case ("65%"):
                    case ("70%"):
                        return "70%";
                    case ("75%"):
                        return "80%";
                    default:
                        return "50%";
                }
            }
        }

        /// <summary>
        /// Turns months owner-occupied into days unoccupied: 0 gives "365", 3 gives "270", 12 gives
        /// "0". Range answers use fixed values, such as "4 - 8 months" giving "120". Unknown values
        /// give "0".
        /// </summary>
        private string GetDaysUnoccupied(string Submitted)
        {
            switch (Submitted)
            {
                case ("0"):
                    return "365";
                case ("1"):
                    return "334";
                case ("2"):
                    return "300";
                case ("3"):
                    return "270";
                case ("4"):
                    return "240";
                case ("5"):
                    return "210";
                case ("6"):
                    return "180";
                case ("7"):
                    return "150";
                case ("8"):
                    return "120";
                case ("9"):
                    return "90";
                case ("10"):
                    return "60";
                case ("11"):
                    return "30";
                case ("12"):
                    return "0";
                case ("9 months or more"):
                    return "0";
                case ("4 - 8 months"):
                    return "120";
                case ("0 - 3 months"):
                    return "270";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Only townhouse and rowhouse variants get their own type; every other structure, listed
        /// or not, is "Dwelling".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case ("Single Family"):
                    return "Dwelling";
                case ("Townhouse (End Unit)"):
                case ("Townhouse (Center Unit)"):
                    return "Townhouse";
                case ("Rowhouse(End Unit)"):
                case ("Rowhouse(Center Unit)"):
                    return "Rowhouse";
                case ("Duplex"):
                case ("Triplex"):
                case ("Quadplex"):
                case ("Condo"):
                case ("Apartment"):
                case ("Mobile Home"):
                default:
                    return "Dwelling";
            }
        }

        /// <summary>
        /// Half stories round up ("1.5" gives "2"), split levels use their level count, and unknown
        /// values pass through unchanged.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case ("1"):
                    return "1";
                case ("1.5"):
                case ("2"):
                    return "2";
                case ("2.5"):
                case ("3"):
                    return "3";
                case ("4"):
                    return "4";
                case ("Bi-Level"):
                    return "2";
                case ("Tri-Level"):
                    return "3";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Maps the lead's construction to the site's classes, with "Masonry" as the default. Mixed
        /// constructions call this method again on the lead's masonry or frame construction field,
        /// so the result depends on those fields.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case ("Concrete Block"):
                case ("Concrete Block - Stucco"):
                case ("Solid Brick"):
                case ("Solid Stone"):
                    return "Masonry";
                case ("Superior"):
                    return "Superior Construction (Masonry Non-Combustible)";
                case ("Frame"):
                case ("Frame - Stucco"):
                case ("Aluminum Siding"):
                case ("Vinyl Siding"):
                case ("Wood Siding"):
                case ("Hardiplank Siding"):
                    return "Frame";
                case ("Brick Veneer"):
                case ("Stone Veneer"):
                case ("Masonry Veneer"):
                    return "Masonry Veneer";
                case ("Logs"):
                case ("Asbestos"):
                    return "Frame";
                case ("Masonry 75% - Frame 25%"):
                    return GetConstruction(ho.MasonryConstruction);
                case ("Masonry 50% - Frame 50%"):
                case ("Masonry 67% - Frame 33%"):
                    return GetConstruction(ho.FrameConstruction);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Only Hip and Flat are kept; everything else, including "N/A", is "Gable".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case ("Hip"):
                    return "Hip";
                case ("Flat"):
                    return "Flat";
                case ("Gable"):
                case ("N/A"):
                default:
                    return "Gable";
            }
        }

        /// <summary>
        /// Concrete roofs and tar and gravel both map to the built-up option; rubber, other and
        /// unknown map to asphalt shingles.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case ("Wood Shingle"):
                    return "Shingles: Wood or Wood Shake";
                case ("Composite Shingle"):
                case ("Architectural Shingles"):
                case ("Asphalt Shingle"):
                    return "Shingles: Asphalt or Other Composition";
                case ("Tile"):
                case ("Tile-Concrete"):
                case ("Barrel Tile"):
                case ("Flat Tile"):
                    return "Concrete/Clay Tile";
                case ("Poured Concrete"):
                case ("Superior Construction w/Poured Concrete"):
                    return "Built Up/Single Ply With Gutters";
                case ("Metal"):
                    return "Shingles: Metal";
                case ("Tar and Gravel"):
                    return "Built Up/Single Ply With Gutters";
                case ("Rubber"):
                case ("Other"):
                default:
                    return "Shingles: Asphalt or Other Composition";
            }
        }

        /// <summary>
        /// Coverage B percentages round up to "10%" or "20%", "0% - Excluded" gives "0%", and
        /// unknown gives "10%".
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case ("0% - Excluded"):
                    return "0%";
                case ("1%"):
                case ("2%"):
                case ("5%"):
                case ("10%"):
                    return "10%";
                case ("15%"):
                case ("20%"):
                    return "20%";
                default:
                    return "10%";
            }
        }

        /// <summary>
        /// "25%" and "30%" both give "30%"; unknown gives "10%".
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case ("0% - Excluded"):
                    return "0%";
                case ("10%"):
                    return "10%";
                case ("20%"):
                    return "20%";
                case ("25%"):
                case ("30%"):
                    return "30%";
                default:
                    return "10%";
            }
        }

        /// <summary>
        /// Only "Widowed" is reworded; unknown statuses default to "Single".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case ("Single"):
                    return "Single";
                case ("Married"):
                    return "Married";
                case ("Widowed"):
                    return "Widow(er)";
                case ("Divorced"):
                    return "Divorced";
                case ("Separated"):
                    return "Separated";
                default:
                    return "Single";
            }
        }

        /// <summary>
        /// Liability limits round up to the site's options, for example "$200,000" gives "300,000".
        /// A $1,000,000 limit is cut to "500,000" when pool is not "None", and the change is noted
        /// in pqMessages.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case ("$0"):
                    return "0";
                case ("$100,000"):
                    return "100,000";
                case ("$200,000"):
                case ("$300,000"):
                    return "300,000";
                case ("$400,000"):
                case ("$500,000"):
                    return "500,000";
                case ("$1,000,000"):
                    if (pool == "None") { 
                        return "1,000,000";
                    }
                    else
                    {
                        pqMessages = pqMessages + " Personal Liability was reduced to 500k, the max when there is a pool in the premises."; return "500,000";
                    }
                default:
                    return "100,000";
            }
        }

        /// <summary>
        /// "$2,000" maps up to "2,500" and "$3,000" or "$4,000" to "5,000"; unknown gives "1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case ("$0"):
                    return "0";
                case ("$1,000"):
                    return "1,000";
                case ("$2,000"):
                    return "2,500";
                case ("$3,000"):
                case ("$4,000"):
                case ("$5,000"):
                    return "5,000";
                case ("$10,000"):
                    return "10,000";
                default:
                    return "1,000";
            }
        }

        /// <summary>
        /// A dollar deductible becomes a percentage of CovA rounded up to a whole percent, capped
        /// at "10%": $5,000 on 300000 is about 1.67% and gives "2%". Otherwise "Excluded" gives "Ex
        /// Wind", the listed percentages pass through, and anything else is "2%".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double test = (double)((Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100);
                if (test <= 1) return "1%";
                else if (test <= 2) return "2%";
                else if (test <= 3) return "3%";
                else if (test <= 4) return "4%";
                else if (test <= 5) return "5%";
                else if (test <= 6) return "6%";
                else if (test <= 7) return "7%";
                else if (test <= 8) return "8%";
                else if (test <= 9) return "9%";
                else return "10%";
            }
            switch (Submitted)
            {
                case ("Excluded"):
                    return "Ex Wind";
                case ("1%"):
                case ("2%"):
                case ("3%"):
                case ("5%"):
                case ("10%"):
                    return Submitted;
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Same dollar-to-percentage step as the hurricane version, but the steps continue at 15,
        /// 20 and 25 and the cap is "30%": $45,000 on 200000 is 22.5% and gives "25%". An unknown
        /// value gives "N/A" instead of a default percentage.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double test = (double)((Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100);
                if (test <= 1) return "1%";
                else if (test <= 2) return "2%";
                else if (test <= 3) return "3%";
                else if (test <= 4) return "4%";
                else if (test <= 5) return "5%";
                else if (test <= 6) return "6%";
                else if (test <= 7) return "7%";
                else if (test <= 8) return "8%";
                else if (test <= 9) return "9%";
                else if (test <= 10) return "10%";
                else if (test <= 15) return "15%";
                else if (test <= 20) return "20%";
                else if (test <= 25) return "25%";
                else return "30%";
            }
            switch (Submitted)
            {
                case ("Excluded"):
                    return "Ex Wind";
                case ("1%"):
                case ("2%"):
                case ("3%"):
                case ("4%"):
                case ("5%"):
                case ("10%"):
                    return Submitted;
                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// "$100" and "$250" both rise to the "500" option, percentage deductibles pass through,
        /// and unknown values get "2,500".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case ("1%"):
                    return "1%";
                case ("2%"):
                    return "2%";
                case ("5%"):
                    return "5%";
                case ("$100"):
                case ("$250"):
                case ("$500"):
                    return "500";
                case ("$1,000"):
                    return "1,000";
                case ("$2,500"):
                    return "2,500";
                case ("$5,000"):
                    return "5,000";
                default:
                    return "2,500";
            }
        }

        /// <summary>
        /// Florida wording: both "Basic" and "Hurricane Protection" give "Metal Shutters";
        /// everything else is "Unknown".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case ("Unknown or None"):
                    return "Unknown";
                case ("Basic"):
                case ("Hurricane Protection"):
                    return "Metal Shutters";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Texas wording: protecting all openings or only windows both give "Metal Shutters".
        /// </summary>
        private string GetOpeningProtectionTX(string Submitted)
        {
            switch (Submitted)
            {
                case ("Unknown or None"):
                    return "Unknown";
                case ("All Openings protected"):
                case ("Only Windows protected"):
                    return "Metal Shutters";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// A local burglar alarm is sent as "None"; only a central station alarm counts.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case ("None"):
                case ("Local Burglar Alarm"):
                    return "None";
                case ("Rep to Central Station"):
                    return "Central Monitoring Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Smoke and local fire alarms are sent as "None"; only a central station alarm counts.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case ("None"):
                case ("Smoke Alarm"):
                case ("Local Fire Alarm"):
                    return "None";
                case ("Rep to Central Station"):
                    return "Central Monitoring Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Gate types group into the site's two protected options; unknown values give "No".
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case ("No"):
                    return "No";
                case ("Single Entry"):
                case ("24 hr Security"):
                    return "Single Entry or 24 hr Patrol";
                case ("24 hr Manned Gate"):
                case ("Passkey Gate"):
                    return "24 hr Manned or Passkey Gates";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Only 10, 25 and 50 percent are offered; any other value becomes "10%".
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case ("10%"):
                    return "10%";
                case ("25%"):
                    return "25%";
                case ("50%"):
                    return "50%";
                default:
                    return "10%";
            }
        }

        /// <summary>
        /// Any listed enclosure amount from $5,000 to $50,000 selects the same combined option;
        /// other amounts give "None".
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case ("$5,000"):
                case ("$10,000"):
                case ("$15,000"):
                case ("$20,000"):
                case ("$25,000"):
                case ("$30,000"):
                case ("$40,000"):
                case ("$50,000"):
                    return "Screened Enclosure and Carport";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// "$50,000" is reduced to "25,000". A "0" result makes the Coverage tab skip the second
        /// fungi list.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case ("$0"):
                    return "0";
                case ("$10,000"):
                    return "10,000";
                case ("$25,000"):
                case ("$50,000"):
                    return "25,000";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Amounts round to the site's options: "$2,000" gives "5,000", and "$30,000" or "$50,000"
        /// give "25,000". Unknown amounts give "0".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case ("$2,000"):
                case ("$5,000"):
                    return "5,000";
                case ("$10,000"):
                    return "10,000";
                case ("$15,000"):
                    return "15,000";
                case ("$20,000"):
                    return "20,000";
                case ("$25,000"):
                case ("$30,000"):
                case ("$50,000"):
                    return "25,000";
                default:
                    return "0";
            }
        }

        #endregion

        #endregion
    }
}
