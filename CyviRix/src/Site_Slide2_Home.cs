/*
 * Drives a browser through a carrier's homeowners quoting portal. ScanForPage attaches to the
 * portal window and identifies the current page by its login fields, its dashboard text or the
 * text of the pageTitle div. It then returns the matching handler as a PageCallback, or null when
 * nothing matches. Each handler uses a per-page Visited flag so that one-time actions, such as
 * filling the login or clicking Start a New Quote, run only on the first visit; after that it
 * polls until the page changes. Carrier defaults and the many quote fields are kept as instance
 * state that the handlers share.
 */
using AngleSharp.Dom;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Automation;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Starts false and can be set by the constructor's testing argument. GetCreateSiteURL may
        /// also switch it on, but nothing shown switches it back off. When true, the fixed
        /// testingUrl replaces the base create URL.
        /// </summary>
        bool testingEnv = false;

        // Default values found in the site_carrierdefaults table
        string producer;
        string agency;
        bool excludeSpCovA;
        bool onePackageOnly;
        /// <summary>
        /// Ensures the attached window is maximized and brought to front only on the first
        /// successful attach in ScanForPage.
        /// </summary>
        bool siteMaxed = false;
        /// <summary>
        /// These Visited flags make each page handler do its one-time work on its first call only.
        /// Later calls just wait for the page to go away.
        /// </summary>
        bool DashboardPageVisited;
        bool NewQuotePageVisited;
        bool ApplicantPageVisited;
        bool DwellingInformationPageVisited;
        string fieldId;
        string effectiveDate;
        string product;
        string formType;
        bool errorFound;
        bool EstimatedPremiumPageVisited;
        string clientSuffix;
        string dateOfBirth;
        string radioButtonValue;
        bool screenedEnclosure;
        string screenEnclosureCoverage;
        string nonStormClaims3years;
        bool HO6;
        string coverageC;
        string county;
        string roofYear;
        string roofMaterial;

        
        string roofShape;
        string construction;
        string stories;
        string coverageA;
        string coverageCPct;
        string coverageD;
        string coverageE;
        string coverageF;
        string aopDeductible;
        string hurricaneDeductible;
        string phoneNumber;
        string phoneNumberType;
        string maritalStatus;
 
        bool isTrust;
        bool atAddressLessThan5Years;
        string priorAddress;
        string priorCity;
        string priorState;
        string priorZip;
        string mailingSameAsProperty;
        /// <summary>
        /// Returned by GetCreateSiteURL in place of the base URL whenever testingEnv is true.
        /// </summary>
        readonly string testingUrl = "https://ueu292.duckcreekondemand.com/Policy/default.aspx";
        string ePolicy;
        bool coApplicant;
        string coApplicantSuffix;
        string coApplicantDateOfBirth;
        string coApplicantPhone;
        string previousCarrier;
        string priorPremium;
        string priorExpirationDate;
        /// <summary>
        /// Starts empty per instance, so claims never carry over between separate site objects.
        /// </summary>
        List<Claim> claimsList = new List<Claim>();
        string unitsAboveOrBelow;
        string unitFloor;
        string numFloorsAboveUnit;
        string poolOnPremises;
        string poolSize;
        string screenedEnclosureSqFt;
        string screenedEnclosureHeight;
        string plumbingType;
        string occupancyType;
        string fireAlarm;
        string sprinkler;
        string burglarAlarm;
        string policyEverRejected;
        string dwellingType;
        string wallFinish;
        string foundationType;
        string openFoundation;
        string coolingHeatingYear;
        string plumbingYear;
        string electricalYear;
        string waterHeaterYear;
        bool waterHeaterInGarage;
        
        string distanceToFireHydrant;
        string distanceToFireStation;
        
        string roofCover;
        string openingProtection;
        string secondaryWaterResistance;
        string roofDeckAttachment;
        string roofWallConnection;
        string windMitInspectionDate;
        bool LossHistoryPageVisited;
        bool CoveragesPageVisited;
        bool OptionalCoveragePageVisited;
        string package;
        bool waterDamageExclusion;
        bool limitedWaterDamage;
        string ordinanceOrLaw;
        string lossAssessment;
        string fungiMold;
        bool packageAdded;
        bool HO3;
        bool runPackage;
        bool DP3;
        string structureUsage;
        string monthOccupied;
        string securedCommunity;
        bool isCondo;
        string coverageBPct;
        string numberOfUnits;
        string originalAddDesc;
        string protectionClass;
        string bceg;
        string distanceToCoast;
        string screenOverPool;
        /// <summary>
        /// Read-only list of carrier names held for the whole session; nothing in this code changes
        /// it.
        /// </summary>
        readonly List<string> masterCarrierList = new List<string> {
            "AAA",
            "AIG",
            "Allstate",
            "American Integrity",
            "American Traditions",
            "Argus",
            "ASI",
            "Auto Owners",
            "Bankers",
            "Chubb",
            "Citizens",
            "Cotton States",
            "Cypress",
            "Edison",
            "Encompass",
            "Farm Bureau",
            "Farmers",
            "Firemans Fund",
            "First Home",
            "Florida Family",
            "Florida Peninsula",
            "Foremost",
            "Frontline",
            "Grange",
            "Hanover",
            "Hartford",
            "Heritage",
            "Homeowners Choice",
            "Homeowners of America",
            "Homewise",
            "Kemper",
            "Kin",
            "Lexington",
            "Liberty Mutual",
            "Loggerhead",
            "Magnolia",
            "Metropolitan",
            "Monarch",
            "National Grange",
            "Nationwide",
            "Northern Capital",
            "Old Dominion",
            "Olympus",
            "Orchid",
            "Orion180",
            "Peoples Trust",
            "Pure",
            "Safeco",
            "Safepoint",
            "Sagesure",
            "Scottsdale",
            "Security First",
            "Slide",
            "Southern Oak",
            "State Farm",
            "SURE",
            "Tower Hill",
            "Travelers",
            "True",
            "TypTap",
            "United Property & Casualty",
            "Universal North America",
            "Universal Property & Casualty",
            "USAA",
            "Vault",
            "Vyrd",
            "Wilshire"
        };
        /// <summary>
        /// Also passed to LoginCheck.CheckForCredentials in LoginPage when invalid credentials are
        /// detected.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "Slide";
            }
        }
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("049251a0-bf03-496a-b591-2d67f31e2722");
            }
        }
        /// <summary>
        /// Decides between the testing URL and the base class URL. testingEnv is checked after the
        /// condition below, so a true value from the constructor wins even when the condition
        /// fails.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // Because && binds tighter than ||, this reads as (company QR match and one specific
            // username) or (one specific QR id and any username but one specific account). Either
            // case alone turns testing on.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "portal.tester@mail.example" ||
                CF.CheckQRIdMatch("QR371561620741") && CLI?.Username != "house.account@company.example")
                testingEnv = true;
            if (testingEnv)
                return testingUrl;
            else
                return base.GetCreateSiteURL();
        }
        /// <summary>
        /// Matches the tail of input element ids, as in quickSearchTextId-inputEl used by
        /// OpenPolicy.
        /// </summary>
        readonly string fieldIdSuffix = "-inputEl";
        readonly string unorderedListIdSuffix = "-picker-listEl";
        public Site_Slide2_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, bool testing = false) : 
            base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            // Runs after the base constructor, so the caller's value overrides the field's initial
            // false.
            testingEnv = testing;
        }
        /// <summary>
        /// Works only when the browser is an AutomateChrome; for other browser types it just shows
        /// the status message and returns. It waits up to five seconds for the quick search box,
        /// types the policy ID and clicks the search link. If the box never appears, the timeout is
        /// only logged and no search is attempted.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Searching for " + PolicyID, LogFileName);
            string ID = PolicyID;
            if (browser is AutomateChrome)
            {
                bool foundSearchSite = false;
                try
                {
                    AutomateChrome c = (AutomateChrome)browser;
                    // WebDriverWait.Until throws a WebDriverTimeoutException when the element is
                    // still missing after five seconds. The catch below turns that into a log
                    // entry and leaves foundSearchSite false.
                    WebDriverWait wait = new WebDriverWait(c._driver, TimeSpan.FromSeconds(5));
                    wait.Until(ExpectedConditions.ElementExists(By.Id("quickSearchTextId-inputEl")));
                    foundSearchSite = true;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while waiting for the quick search text box: " + ex.Message, LogFileName);
                }
                if (foundSearchSite)
                {
                    // A "NoPage" result means the page is gone, so the search link is not clicked.
                    if (browser.TextBoxByIdSetValue("quickSearchTextId-inputEl", ID, new string[] { "Highlight" }) == "NoPage") return;
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    if (browser.LinkByIdClick("id_quickSearch") == "NoPage") return;
                }
            }
        }
        /// <summary>
        /// Looks up each default by name; FirstOrDefault with ?. yields null when a row is missing.
        /// bool.TryParse on null or on unparsable text returns false and sets the out field to
        /// false. So absent boolean defaults mean excludeSpCovA and onePackageOnly are off, while
        /// package, producer and agency stay null.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideVioletPreferredProgramOnViolet")?.DefaultValue;                // Violet Preferred Program
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideVioletDefaultProducer")?.DefaultValue;                // Person Code for the Producer
            agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideVioletDefaultAgency")?.DefaultValue;                    // Agency Abbreviation
            // For example, a default value of "True" or "true" sets onePackageOnly to true, while
            // "yes" leaves it false.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideVioletHFPackageOnly")?.DefaultValue, out onePackageOnly);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideHO6SPCovAExclude")?.DefaultValue, out excludeSpCovA);
        }
        protected override PageCallback ScanForPage()
        {
            // Reset on every scan so a stale true from an earlier call never reports a page that
            // is no longer there.
            pageFound = false;
            // Tries the primary portal host first and only falls back to the second host when no
            // window was attached.
            browser.AttachToPageByURL("duckcreekondemand.com", AttachToPageTimeoutLength);
            if (!browser.Exists)
            {
                browser.AttachToPageByURL("myslideinsurance.com", AttachToPageTimeoutLength);
            }
            if (!browser.Exists)
            {
                // On the very first scan with no window, CreateSite is returned to open the site.
                // On later scans a missing window means it was closed, so null is returned and no
                // handler runs.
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
                    // Failures to maximize or focus are ignored, and siteMaxed is already true, so
                    // this is never retried.
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }
                pageFound = true;                
                firstRun = false;
                if (browser is AutomateChrome)
                {
                    AutomateChrome c = (AutomateChrome)browser;
                    // Dismisses a visible "Show me" prompt by clicking the first matching span, so
                    // the prompt does not cover the page checked below. A hidden match is left
                    // alone.
                    if (c._driver.FindElements(By.XPath("//span[contains(text(), 'Show me')]")).Count > 0 && c._driver.FindElements(By.XPath("//span[contains(text(), 'Show me')]"))[0].Displayed)
                    {
                        c._driver.FindElements(By.XPath("//span[contains(text(), 'Show me')]"))[0].Click();
                    }
                }
                // Order matters: login fields are checked before anything else, then dashboard
                // text, then the pageTitle text. The error-report span is checked last, so any
                // page with a recognized title is handled as that page first.
                if (browser.TextBoxByIdExists("username") ||
                    browser.TextBoxByIdExists("password")) return LoginPage;
                else if (browser.DivByTextExists("Recent History")) return DashboardPage;
                else if (browser.DivByIdGetText("pageTitle") == "New Quote") return NewQuotePage;
                else if (browser.DivByIdGetText("pageTitle") == "Estimated Premium") return EstimatedPremiumPage;
                else if (browser.DivByIdGetText("pageTitle") == "Applicant") return ApplicantPage;
                else if (browser.DivByIdGetText("pageTitle") == "Dwelling Information") return DwellingInformationPage;
                else if (browser.DivByIdGetText("pageTitle") == "Loss History") return LossHistoryPage;
                else if (browser.DivByIdGetText("pageTitle") == "Coverages") return CoveragesPage;
                else if (browser.DivByIdGetText("pageTitle") == "Optional Coverages") return OptionalCoveragePage;
                else if (browser.SpanByTextExists("Submit Error Report")) return ErrorReportPage;
            }
            // Reached when the window is attached but no known page is shown; pageFound stays true
            // in that case.
            return null;
        }

        #region Login Page
        /// <summary>
        /// Fills credentials on the first visit only, then polls once per tick while either login
        /// field is still present. The loop also ends when the user skips the site or cancels
        /// quoting. It watches for field error spans and for a message box, which cover bad
        /// credentials and a locked account.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            bool alertedCredentials = false;
            while ((browser.TextBoxByIdExists("username") || browser.TextBoxByIdExists("password")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.SpanByIdExists("error-element-username") || browser.SpanByIdExists("error-element-password"))
                {
                    // In hands-free mode, bad credentials end the site at once with a zero quote
                    // and an "Invalid Logins" result, and the handler returns without waiting
                    // further.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        browser.Close();
                        valid = false;
                        return "";
                    }
                    else
                    {
                        // Interactively, the user is prompted for credentials only once per call.
                        // Logins are then reloaded, and the form is refilled only when the
                        // username or password differs from what was used before. This avoids
                        // resubmitting the same failed pair.
                        if (!alertedCredentials)
                        {
                            alertedCredentials = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            CarrierLoginInfo origCreds = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool credsChanged = false;
                            if (origCreds.Username != CLI.Username || origCreds.Password != CLI.Password)
                                credsChanged = true;
                            if (credsChanged)
                                FillLogin();
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                if (browser is AutomateChrome)
                {
                    // Looks for the element with id messagebox-1001, passing 3 as the wait
                    // argument. When it is absent the loop goes back to polling the login fields.
                    if (!TryGetElementByTagAndAttributeValue("messagebox-1001", out IWebElement WE, "*", "id", false, 3))
                        continue;
                    ((AutomateChrome)browser).js.ExecuteScript("window.stop();");
                    string message = "";
                    try
                    {
                        message = WE.Text;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Issue getting the alert text: " + ex.Message, LogFileName);
                    }

                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        // A locked-account message creates a zero quote asking the user to retry
                        // later, marks the run invalid and closes the browser.
                        if (message.Contains("The System admin has locked this account."))
                        {
                            infoBox.Update(browser.SafehWnd(), "Login issues detected, exiting site.", LogFileName);
                            Logging.writeLog("Admin has locked account error detected, Slide may have an outage", LogFileName);
                            CreateZeroQuote("Slide is having an issue with the site, please try again later or contact the carrier to resolve this issue.");
                            valid = false;
                            result = "Invalid Logins";
                            browser.Close();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Login takes two steps on the same form: username then Continue, followed by password
        /// then Log In. Both buttons are found by the name "action". After each click it waits up
        /// to 35 for the loading mask and up to 10 for the page to complete. A "NoPage" result on
        /// either field stops the sequence early.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("username", CLI?.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            browser.ButtonByNameClick("action", new string[] { "Highlights" });
            WaitForPageLoadingMask(35);
            browser.WaitForComplete(10);

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI?.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;

            // Pauses before the second click so the password entry is in place when Log In is
            // pressed.
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In", LogFileName);
            browser.ButtonByNameClick("action", new string[] { "Highlights" });
            WaitForPageLoadingMask(35);
            browser.WaitForComplete(10);
        }
        #endregion 
        /// <summary>
        /// On the first visit it waits for the loading mask and then checks for the Start a New
        /// Quote span. If the span is missing, a zero quote records that these logins cannot quote.
        /// Hands-free runs then log out, mark the run invalid and return "No Authority", while
        /// interactive runs ask the user to close the site. If the span is present, it is clicked,
        /// and "Closed Unexpectedly" is returned when the page vanishes during the click.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);
            if (!DashboardPageVisited)
            {
                DashboardPageVisited = true;
                WaitForPageLoadingMask(35);
                // Some logins will not have the ability to start a new quote; a 0 quote is created saying so.
                if (!browser.SpanByTextExists("Start a New Quote", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Logins do not have ability to start a new quote.", LogFileName);
                    CreateZeroQuote("Logins do not have ability to start a new quote");
                    if (handsFree)
                    {
                        valid = false;
                        LogoutAndClose(3);
                        return "No Authority";
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), "Close Site to continue with next quote.", LogFileName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Start a New Quote", LogFileName);
                    if (browser.SpanByTextClick("Start a New Quote", new string[] { "UseRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask(35);
                }
            }
            // Wait until the dashboard is gone
            while (browser.DivByTextExists("Recent History") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
