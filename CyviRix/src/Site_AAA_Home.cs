/*
 * Drives a browser through a carrier's agent portal to fill out a home quote, and in some flows
 * auto details. It works as a page-recognition loop. ScanForPage looks for marker elements on the
 * current page and returns the handler to run. The shown handlers that fill fields set a Visited
 * flag so a repeated call fills the page only once, then wait until the page's marker disappears.
 * The constructor loads the client's auto policy, vehicles and drivers ahead of time, and the
 * private helpers at the end locate fields and set values, logging errors instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using CyviRix.Automation;
using AngleSharp.Text;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier

    {
        #region Variables

        /// <summary>
        /// Shown in the already-open prompt and passed to the credential check when a login is
        /// rejected.
        /// </summary>
        public override string CarrierName => "AAA";

        /// <summary>
        /// Expression-bodied, so a new Guid is built from the same literal on each access; callers
        /// always see an equal value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fece68-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Loaded in the constructor; an Id of 0 means no auto policy exists, and vehicle and
        /// driver lookups are skipped.
        /// </summary>
        private AutoPolicy autoPolicy;
        /// <summary>
        /// These three lists start empty rather than null.
        /// </summary>
        private List<string> porchList = new List<string>();
        private List<string> deckList = new List<string>();
        private List<string> patioList = new List<string>();
        /// <summary>
        /// Stays null if the client is null or the policy lookup throws; otherwise an empty list or
        /// the service result.
        /// </summary>
        private List<Driver> driversList;
        private List<Auto> autosList;
        private string userName;
        private string password;

        /// <summary>
        /// Set the first time the site is found, so maximizing is tried at most once per instance,
        /// even if it fails.
        /// </summary>
        private bool siteMaxed;
        private bool ProductSiteMaxed;

        private string state;
        private string formType;
        private string maritalStatus;
        private string gender;
        private string coAppMaritalStatus;
        private string coAppGender;
        private string suffix;
        private string homeEducationLevel;
        private string yearsAtAddress;
        private string primaryPhoneNumber;
        private string altPhoneNumber;

        private string AAAMember;
        private string priorLiability;
        private string samePriorCarrier;
        private string yearsAtPriorAddress;

        private string usageType;
        private string fireAlarm;
        private string burglarAlarm;
        private string openingProtection;

        private string sprinklers;
        private string gatedCommunity;
        private string roofCovering;
        private string roofWallConnection;
        private string roofDeckAttachment;
        private string secondaryWaterResistance;

        private string foundation;
        private string roofShape;
        private string wallFinish;
        private string construction;

        private string roofMaterial;
        private string frameConstruction;
        private string masonryConstruction;
        private string frameWallFinish;
        private string masonryWallFinish;
        private string bcegs;
        private string structureType;
        private string stories;
        private string halfBathType;

        private string garageSize;
        private string garageType;

        private string coverageA;
        private string fireExtinguisher;
        private string deadbolts;
        private List<string> garageLocation;

        private bool coAppEntered;

        private string lossAssessment;

        private string occupation;

        /// <summary>
        /// Compared against "Yes" in ScanForPage: "Yes" routes to the Quick* page handlers, and any
        /// other value, including null, routes to the full-flow handlers.
        /// </summary>
        private string quickQuote;
        private bool riskIneligible;

        private string porchType;
        private string porchPercentEnclosed;
        private string porchPercentCovered;
        private string porchSqFt;
        private int sqFt;
        private string deckType;
        private string deckSqFt;
        private string patioSqFt;
        private string patioType;
        private string poolSqFt;

        private string coverageB;
        private string covBPct;
        private string covCPct;
        private string coverageC;
        private string coverageE;
        private string coverageF;
        private string aopDeductible;
        private string hurricaneDeductible;
        private string sinkhole;
        private string increaseReplacementCostOnDwelling;
        private string personalPropertyReplacementCost;
        private string screenedCoverage;
        private string ordinanceOrLaw;
        private string dogLiability;
        private string personalInjury;
        private string waterBackup;
        private string restraints;
        private string antiTheft;
        private string antiLockBrakes;

        private string primaryUse;
        private string daysPerWeek;
        private string ownership;
        private string ageLicensed;
        private string licenseStatus;
        private string SR22FR44;
        private string bodilyInjury;
        private string propertyDamage;
        private string medicalPayment;
        private string uninsuredMotorist;
        private string umType;
        private string pipDeductible;
        private string wageLoss;

        private string appliesTo;
        private string rental;

        private string AAAMemberNumber;
        private string AAAMemberDate;

        private string creditPermission;
        private string fungusMold;
        private string primarilyDrives;
        private short driverAge;
        private string protectionClass;
        private string fireHydrant;
        private string relationship;
        private string licenseNumber;

        private bool quickCoveragesVisited;
        private bool noPreFillInfoReturned;
        private bool autoPolicyPreFilled;

        #region Prefill Values

        private string policyEffectiveDate;
        private string priorAddress;
        private string priorAddress2;
        private string priorZip;
        private string priorCity;
        private string priorState;

        #endregion

        /// <summary>
        /// Each flag is set on a handler's first entry, so a later ScanForPage pass that lands on
        /// the same page skips refilling it.
        /// </summary>
        private bool AgentPortalVisited;
        private bool ProductSelectionVisited;
        private bool AccountSearchPageVisited;
        private bool NewQuotePageVisited;
        private bool GeneralVisited;
        private bool DwellingVisited;
        private bool AddAutomobileVisited;
        private bool AutomobileVisited;
        private bool HomeCoverageVisited;
        private bool AddDriverVisited;
        private bool DriverDetailVisited;
        private bool AutoCoveragesVisited;
        private bool DriverIncidentsVisited;
        private bool runPackages;

        //  Co-Applicant
        private string coAppCreditPermission;
        private string phoneType;
        private string coAppFirstName;
        private string coAppLastName;
        private string coAppMiddleName;
        private string coAppDOB;
        private string coAppInsuranceScore;
        /// <summary>
        /// Eight fixed slots, all starting at -1, so any index above 7 would throw.
        /// </summary>
        private int[] vehIndex = new int[8] { -1, -1, -1, -1, -1, -1, -1, -1 };
        private string producerCode;
        private string roofLossACV;

        #endregion

        /// <summary>
        /// The base constructor receives every argument first. Auto data is then fetched here so
        /// later pages don't need to call the service.
        /// </summary>
        public Site_AAA_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            //  ============================================
            //  Constructor sent the active Quote window memory instance, 
            //  a client class with data from BelmeRo, and a new HO class 
            //  defined for the new site.
            //  ============================================
            //  Initializations:  directives for this site
            try
            {
                if (client != null)
                {
                    // Needs the client Id. If the returned policy were null, reading Id below
                    // would throw into the catch, leaving both lists already set to empty.
                    autoPolicy = QRFrontDoorClient.GetAutoPolicy(client.Id);

                    autosList = new List<Auto>();
                    driversList = new List<Driver>();
                    // Only a real policy (non-zero Id) gets its vehicles and drivers loaded;
                    // otherwise both lists stay empty.
                    if (autoPolicy.Id != 0)
                    {
                        autosList = QRFrontDoorClient.GetAutosList(autoPolicy.Id);
                        // The driver lookup also needs the agency's database name, unlike the
                        // vehicle lookup.
                        driversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, autoPolicy.Id);
                    }
                }
            }
            catch (Exception e)
            {
                // Failure is only logged, so the site still runs; the lists keep whatever was
                // assigned before the exception.
                Logging.writeLog("Error getting Auto information - " + e.Message, LogFileName);
            }
        }

        protected override WebSiteCarrier.PageCallback ScanForPage()
        //  This function gets called from the CarrierProcess base class function.  This is  
        //  the main function for each site class.  It calls back to a page handler function
        //  upon success.  If unable to locate the right page in question, it will time out and
        //  try again.  If total time expands QuoteTimeLimit in CarrierProcess, BelmeRo will
        //  give up on the site quote attempt. 
        //
        //  In the first page handler, use this function to initialize variables that are connected
        //  to the class, but may need to be reset for each attempt to get a quote should the agent
        //  decide to retry again.  If this ScanForPage function gets called again, and if that very 
        //  same page is being scanned for, lots of times the process of setting or getting these
        //  flags does not have to be done again.
        {

            // Cleared up front so only a branch that actually identifies a page, or decides to
            // open the site, marks it found.
            pageFound = false;

            //  Browser has not been found yet.  See if we can find it by its parent website.
            browser.AttachToPageByURL("spi.autoclubfl.com", 1, true);
            // Each host is tried with a short timeout of 1; only if neither attaches does the
            // fallback below use the full timeout.
            browser.AttachToPageByURL("aaacarolinasinsurancesolutions.com", 1, true);
            if (!browser.Exists) browser.AttachToPageByURL("autoclubfl.com", AttachToPageTimeoutLength, true);

            //  ===============================================================
            //  Determine if new site needs to be opened 
            //  ===============================================================
            if (firstRun && browser.Exists)  //   there is some of the target site already open
            {
                // In hands-free mode there is no one to ask, so an already-open session is always
                // signed out and a fresh attach is made.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);

                    //   SignOut 
                    infoBox.Update(browser.SafehWnd(), "Clicked Sign Out", LogFileName);
                    // Signs out without waiting, then closes any untitled dialog the sign-out may
                    // raise before re-attaching.
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(.5);
                    browser.CloseDialogNoTitle();

                    // Re-attaches to the public home page after signing out, so the scan below
                    // runs against the new page.
                    browser.AttachToPageByURL("www.autoclubfl.com", AttachToPageTimeoutLength, true);
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else   //   use the open session 
                {
                    //   site might not be the page we need.  but, assume it is
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A new TopMost form is used as the owner so the question appears above the
                    // browser. Yes leaves the open session untouched, and No signs out as in
                    // hands-free mode.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);

                        //   SignOut 
                        infoBox.Update(browser.SafehWnd(), "Clicked Sign Out", LogFileName);
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(.5);
                        browser.CloseDialogNoTitle();

                        browser.AttachToPageByURL("www.autoclubfl.com", AttachToPageTimeoutLength, true);
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }

            // No browser means the site was never opened, or it was closed during the run.
            if (!browser.Exists)
            {
                //  ================================================
                //  if we didn't find it after the first attempt, we probably don't have it open...
                //  Call the function that will bring it up...
                //  Site screen will open in the function it calls to handle the problem...
                if (firstRun)
                {
                    // firstRun is cleared so a second pass that still finds no browser falls to
                    // the null branch instead of opening the site again.
                    firstRun = false;
                    pageFound = true;
                    // CreateSite opens the site. pageFound is set so the caller runs it as a
                    // normal handler.
                    return CreateSite;  //   call this function when page is found, normally
                }
                else
                {
                    //  give it a chance to try again if time allows...
                    pageFound = false;  //  Full time out here, outta time, give up on this carrier...
                    // Returning null with pageFound false tells the caller that no page was
                    // matched on this pass.
                    return null;
                }
            }
            else //   Site screens exist
            {
                //  Maximize first time we find the site...
                if (!siteMaxed)
                {
                    // The flag is set before the calls, and exceptions are swallowed, so a window
                    // that can't be maximized doesn't stop the quote.
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();  //  Brings the browser they way...
                    }
                    catch { }
                }
                //  ================================================
                //  Mark page found and reset first run...
                //  Make determination about what page to use...
                //  These pages are in a chronological order...
                //  ================================================
                pageFound = true;
                firstRun = false;

                // The DNS error page is checked first because none of the site's elements would
                // exist on it.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
                // Both login layouts are recognized: the j_username form, and the Login button or
                // logonIdentifier form.
                if (browser.TextBoxByIdExists("j_username") || browser.ButtonByTextExists("Login") || browser.TextBoxByIdExists("logonIdentifier")) return LoginPage;

                // These pages exist only in the SC flow and are checked before the shared list,
                // because the first match wins.
                if (ho.State == "SC")
                {
                    if (browser.SelectListByNameExists("selectedProducerCode")) return DashboardPage;
                    if (browser.DivByIdExists("existing-account-search")) return AccountSearchPage;
                    if (browser.SelectListByNameExists("ProducerCode")) return NewQuotePage;
                }

                // The checks run in page order and the first match returns. For example, with
                // quickQuote "Yes", an AddAutomobile link is skipped and the scan goes on to the
                // quick automobile check.
                if (browser.LinkByIdExists("NewQuote")) return AgentPortal;
                if (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd")) return ProductSelection;
                if (browser.SelectListByIdExists("BasicPolicy.ProgramCd")) return General;
                if (browser.SelectListByIdExists("InsuredResidentAddr.StateProvCd") && quickQuote == "Yes") return QuickGeneral;
                if (browser.SelectListByIdExists("Building.OccupancyCd")) return Dwelling;
                if (browser.SelectListByIdExists("BuildingLine_OccupancyCd") && quickQuote == "Yes") return QuickDwelling;
                if (browser.LinkByIdExists("AddAutomobile") && quickQuote != "Yes") return AddAutomobile;
                if (browser.SelectListByIdExists("Vehicle.Manufacturer")) return Automobile;
                if (browser.SelectListByIdExists("Vehicle_1_Manufacturer") && quickQuote == "Yes") return QuickAutomobile;
                if (browser.LinkByIdExists("AddDriver") && quickQuote != "Yes") return AddDriver;
                if (browser.SelectListByIdExists("DriverInfo.LicenseStatus")) return DriverDetail;
                if (browser.SelectListByIdExists("DriverInfo_RelationshipToInsuredCd_1") && quickQuote == "Yes") return QuickDriverDetail;
                if (browser.SelectListByIdExists("VehicleLine_BILimit") && quickQuote == "Yes") return QuickCoverages;
                if (browser.SpanByTextExists("Driver Violation List")) return DriverIncidents;
                if (browser.SelectListByIdExists("Line.BILimit")) return AutoCoverages;
                if (browser.TextBoxByIdExists("Building.CovALimit")) return HomeCoverages;
                if (browser.SelectListByIdExists("Line.UmbrellaInd")) return Umbrella;
                if (browser.RadioButtonByIdExists("InsuredOnlyBillingEntityPayPlanCd_1")) return Premium;
                
                // Reached only when no marker matched. A hidden login toggle is opened so the next
                // pass can detect the login form.
                CF.WaitUsingTicks(1);
                if (browser.LinkByIdExists("toggleLogin")) browser.LinkByIdClick("toggleLogin");

                // Null here, with pageFound true, makes the caller scan again instead of giving
                // up.
                return null;  //   if none of these work, recall the function and look again
                //   be careful:  make sure we'll be able to detect this site further along 
                //   otherwise, we'll get a double attach to the same site...
            }
        }

        /// <summary>
        /// Fills credentials once, then polls while either login text box is present, reacting to
        /// timeout, rejected credentials or an expired password. The loop also ends when the user
        /// presses next-site or cancel.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // Limits the credential re-prompt to once per call, so a still-wrong password does not
            // reopen the dialog every second.
            bool invalidUserPass = false;
            DateTime start = DateTime.Now;
            while ((browser.TextBoxByIdExists("j_username") || browser.TextBoxByIdExists("logonIdentifier")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {

                // In hands-free mode, a login still showing after 30 seconds records a zero quote,
                // marks the run invalid and closes the browser.
                if (handsFree && CF.ElapsedTime(start) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Site Error", LogFileName);
                    CreateZeroQuote("Error getting quote. Site has timed out.");
                    valid = false;
                    browser.Close();
                }

                CF.WaitUsingTicks(1);
                // Any of the three rejection messages counts as bad credentials.
                if (browser.DivByTextExists("Invalid account or password", "NoRegEx") || browser.DivByTextExists("Your password is incorrect", LogFileName, "NoRegEx") || browser.DivByTextExists("We can't seem to find your account", "NoRegEx"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!invalidUserPass)
                        {
                            invalidUserPass = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The credentials held before and after the check are compared, and
                            // the form is refilled only when the username or password actually
                            // differs.
                            var oldCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool userPassChange = false;
                            if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password) userPassChange = true;
                            if (userPassChange) FillLogin();
                        }
                    }
                }

                // An expired password can't be handled automatically. Hands-free mode records a
                // zero quote, and otherwise the user is prompted to change it.
                if (browser.DivByTextExists("Password has expired. Please change your password now."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Password has Expired", LogFileName);
                        CreateZeroQuote("Password has expired, please log in to AAA and update your password.");
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        //  Agent has to update password...again...ugh...
                        infoBox.Update(browser.SafehWnd(), "Password has Expired. Update Password and continue or close site to continue with next quote.", LogFileName, true);
                        while ((browser.TextBoxByIdExists("j_username") || browser.ButtonByTextExists("Login") || browser.TextBoxByIdExists("logonIdentifier")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles two login layouts. When a Login button exists, it is a two-step flow: the
        /// username is submitted first, then a second form takes logonIdentifier and password and
        /// is submitted with the next button. Otherwise a single form takes j_username and
        /// j_password and is submitted with SignIn. Any step returning "NoPage" stops the fill.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.ButtonByTextExists("Login"))
            {
                try
                {
                    // The first text input gets a name of "username" so the name-based setter
                    // below can find it. If no input exists, the index throws and is swallowed.
                    if (browser is AutomateChrome chrome)
                    {
                        IWebElement userNameField = chrome.FindElementsByXPath("//input[@type=\"text\"]")[0];
                        chrome.SetAttribute(userNameField, "name", "username");
                    }
                }
                catch { }
                
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Clicked Loin Button", LogFileName);
                if (browser.ButtonByTextClick("Login", "Highlight", "NoRegEx") == "NoPage") return;
                // Gives the second login step time to load before its fields are looked up.
                CF.WaitUsingTicks(2);
                browser.WaitForComplete(10);

                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("logonIdentifier", CLI.Username, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "DispatchChange", "Password") == "NoPage") return;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName);
                if (browser.ButtonByIdClick("next", "Highlight", "NoRegEx") == "NoPage") return;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("j_username", CLI.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("j_password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.LinkByIdClick("SignIn", "Highlight", "NoRegEx") == "NoPage") return;
            }
        }

        /// <summary>
        /// Searches by policy id in whichever search box the page has. The txtSearchCriteria layout
        /// submits through a link clicked with the Chrome wrapper, and the other layout uses the
        /// ToolbarSearch link.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {

            if (browser.TextBoxByIdExists("txtSearchCriteria"))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName);
                if (browser.TextBoxByIdSetValue("txtSearchCriteria", PolicyID, "Highlight", "NoRegEx") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Clicked Go", LogFileName);
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        // Takes the second matching go link. With fewer than two matches the index
                        // throws, it is swallowed, and nothing is clicked.
                        IWebElement goButton = chrome.FindElementsByXPath("//a[@class=\"btngo\"]")[1];
                        chrome.ClickElement(goButton);
                    }
                    catch { }
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName);
                if (browser.TextBoxByIdSetValue("ToolbarSearchText", PolicyID, "Highlight", "NoRegEx") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                browser.LinkByIdClick("ToolbarSearch");
            }
        }

        /// <summary>
        /// Starts a quick quote through the package link when it exists, or else through the new
        /// quick quote link. It then waits for the quoting page to take over.
        /// </summary>
        private string AgentPortal()
        {
            infoBox.Update(browser.SafehWnd(), "Agent Portal Page", LogFileName);
            if (!AgentPortalVisited)
            {
                AgentPortalVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Quick Quote", LogFileName);
                if (browser.LinkByIdExists("PackageQuickQuote"))
                {
                    if (browser.LinkByIdClick("PackageQuickQuote", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.LinkByIdClick("NewQuickQuote", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }



            }
            // Captured before waiting so each loop pass can re-attach to the portal page if the
            // quoting host isn't found yet.
            string url = browser.GETURL();
            // Each pass tries the quoting host and stops as soon as the attached page's URL shows
            // it. Otherwise it falls back to the saved URL and keeps looping while the NewQuote
            // link remains.
            while (browser.LinkByIdExists("NewQuote") && browser.Exists && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("spi.autoclubfl.com", AttachToPageTimeoutLength, true);
                if (browser.Exists && browser.GETURL().Contains("spi.autoclubfl.com")) { break; }
                browser.AttachToPageByURL(url, AttachToPageTimeoutLength, true);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return ""; //   return what needs to be processed from what we found...
        }

        /// <summary>
        /// Fills nothing. It only waits until the producer-code list is gone, which is until the
        /// user moves past the dashboard, skips or cancels.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);

            while (browser.SelectListByNameExists("selectedProducerCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the existing-customer search from the client's name and the address values, once
        /// per run. It then submits the search, or leaves it to the user, and waits for the search
        /// panel to close.
        /// </summary>
        private string AccountSearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Account Search Page", LogFileName);
            if (!AccountSearchPageVisited)
            {
                AccountSearchPageVisited = true;

                // Fields are found through their visible label text because their ids aren't
                // fixed. An empty id comes back when the label isn't found.
                string id = GetFieldIdByLabelText("First Name");
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                TextBoxByIdSetValue(id, client.NameFirst);

                id = GetFieldIdByLabelText("Last Name");
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                // Special characters are removed from the last name before it is entered.
                TextBoxByIdSetValue(id, CF.RemoveSpecialCharacters(client.NameLast));

                id = GetFieldIdByLabelText("City");
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                TextBoxByIdSetValue(id, ho.City);

                id = GetFieldIdByLabelText("ZIP Code");
                infoBox.Update(browser.SafehWnd(), "Setting Cip Code", LogFileName);
                TextBoxByIdSetValue(id, ho.Zip);

                id = GetFieldIdByLabelText("State");
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The list shows full state names, so the abbreviation is converted first; for
                // example, "SC" is expected to become the full name.
                if (browser.SelectListByIdSetBySelection(id, CF.GetStateFromAbrev(ho.State), "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";

            }

            // Hands-free mode clicks Search itself. Otherwise a pop-up asks the user to verify the
            // entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.ButtonByTextClick("Search", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Account Search page complete. Verify Entries and Click Continue", LogFileName, true);   //   put a pop-up up and wait
            }

            // Whenever the new-customer button appears while the search panel is showing, it is
            // clicked, so a lead with no match moves on to a new account.
            while (browser.DivByIdExists("existing-account-search") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.ButtonByTextExists("Continue as a New Customer"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue as a New Customer", LogFileName);
                    if (browser.ButtonByTextClick("Continue as a New Customer", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Logs the attempt and sets the value only when the browser is the Chrome wrapper; other
        /// browsers get the log line and nothing else. Exceptions are logged, not rethrown.
        /// </summary>
        private void TextBoxByIdSetValue(string id, string value)
        {
            try
            {
                Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + id + " to " + value, LogFileName);
                if (browser is AutomateChrome chrome) { browser.TextBoxByIdSetValue(id, value); }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting TEXTBOX value - " + e.Message, LogFileName);
            }
        }

        /// <summary>
        /// The select has no usable name, so it is found by its gw-pl-select attribute and
        /// temporarily given that value as its name. The name-based selector then picks the option,
        /// and the name is blanked again. If the selection throws, the blanking line is skipped and
        /// the temporary name stays.
        /// </summary>
        private void SelectListByHTMLSetBySelection(string htmlValue, string value)
        {
            try
            {
                Logging.writeLog("Attempting to set the VALUE of a SELECTLIST with an HTML text of " + htmlValue + " to " + value, LogFileName);
                if (browser is AutomateChrome chrome)
                {
                    IWebElement element = chrome.FindElementByXPath("//select[@gw-pl-select=\"" + htmlValue + "\"]");
                    chrome.SetAttribute(element, "name", htmlValue);
                    browser.SelectListByNameSetBySelection(htmlValue, value, "Highlight");
                    chrome.SetAttribute(element, "name", "");
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting SELECTLIST selection - " + e.Message, LogFileName);
            }
        }

        /// <summary>
        /// Finds the first element bound to the given ng-model and types into it. SendKeys does not
        /// clear existing text first, so the value is appended to whatever is already there.
        /// </summary>
        private void TextBoxByNgModelSetValue(string ngModel, string value)
        {
            try
            {
                Logging.writeLog("Attempting to set the VALUE of a TEXTFIELD with an ngModel text of " + ngModel + " to " + value, LogFileName);
                if (browser is AutomateChrome chrome)
                {
                    IWebElement element = chrome.FindElementByXPath("//*[@ng-model=\"" + ngModel + "\"]");
                    element.SendKeys(value);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting SELECTLIST selection - " + e.Message, LogFileName);
            }
        }

        /// <summary>
        /// Finds the span whose text exactly matches, moves up through Parent with a level of 1,
        /// and returns that element's "for" attribute as the target field's id. Non-Chrome browsers
        /// and failed lookups both return an empty string.
        /// </summary>
        private string GetFieldIdByLabelText(string text)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    return chrome.Parent(chrome.FindElementByXPath("//span[text()=\"" + text + "\"]"), 1).GetAttribute("for");
                }
            }
            catch { }
            return "";
        }
    }
}
