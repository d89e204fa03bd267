/*
 * Drives a browser session that logs into a carrier's agent portal and fills homeowners quotes.
 * The constructor records whether the run was chained from another auto or home flow and takes the
 * shared driver and auto lists. OpenWebsite either hands a policy lookup to a temporary
 * Site_Progressive_Home or logs in itself. ScanForPage is called repeatedly; it inspects the
 * attached browser and returns the handler for the page shown, such as login, home, plan
 * selection, insured info or premiums. Handlers share the private fields as cross-page state, and
 * the *Visited flags guard one-time work. GetCurrentCoverages scrapes the result tables into PQ,
 * and GetDefaults reads the carrier defaults that steer packaging and RCE filling.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using Logging = CyviRix.Logging;

namespace CyviRix {


    /// <summary>
    /// Combined site for American Strategic and Progressive
    /// </summary>
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier {
        /// <summary>
        /// Dog breeds held as ineligible; it is a plain instance list of exact strings, some in
        /// plural form, created fresh for each site object.
        /// </summary>
        List<string> IneligibleBreedList = new List<string> { "Akita", "American Bulldog", "Bullmastiff", "Beauceron", "Belgian Malinois", "Caucasian Mountain Dog", "Chow Chow", "Doberman Pinschers", "German Shepherd Dog", "Great Danes", "Keeshond", "Pit Bull", "Rottweiler", "Rhodesian Ridgeback", "Staffordshire Bull Terrier" };
        /// <summary>
        /// Set only in the constructor. When either flag is set, LoginsAreEmpty never reports empty
        /// and ScanForPage skips the already-open prompt and the forced hands-free logout.
        /// </summary>
        readonly bool fromProgressiveAuto;
        /// <summary>
        /// Also decides whether ClearLogFile deletes the log and whether the constructor adds the
        /// underwriting note to pqMessages.
        /// </summary>
        readonly bool fromProgressiveHome;
        /// <summary>
        /// Fixed at construction; Company.ArkRoyal takes priority over every other branch in
        /// CarrierName and Carrier_Id.
        /// </summary>
        private readonly Company company;

        /// <summary>
        /// A three-way choice. Company.ArkRoyal wins first; otherwise useNewName or
        /// fromProgressiveHome selects the second name, and if neither is set the default name is
        /// used. The constructor sets useNewName from both from* flags, so any chained launch that
        /// is not ArkRoyal gets the second name.
        /// </summary>
        public override string CarrierName => company == Company.ArkRoyal ? "ASI-Ark Royal" : (useNewName || fromProgressiveHome) ? "Progressive" : "American Strategic";

        /// <summary>
        /// Follows the same branching as CarrierName. The ArkRoyal branch and the fallback branch
        /// parse the same GUID string, so only the useNewName/fromProgressiveHome case yields a
        /// distinct identifier. A new Guid is parsed on every read.
        /// </summary>
        public override Guid Carrier_Id => company == Company.ArkRoyal ? new Guid("a0febe6a-33b1-11ea-b9f6-000d3a7ae61a") : ((useNewName || fromProgressiveHome) ? new Guid ("a0feda9e-33b1-11ea-b9f6-000d3a7ae61a") : new Guid ("a0febe6a-33b1-11ea-b9f6-000d3a7ae61a")) ;

        private Flood flood = new Flood();
        /// <summary>
        /// Starts empty, but the constructor replaces it with whatever QRGlobals.DriversList
        /// returns.
        /// </summary>
        private List<Driver> driversList = new List<Driver>();
        /// <summary>
        /// Starts empty, but the constructor replaces it with whatever QRGlobals.AutosList returns.
        /// </summary>
        private List<Auto> autosList = new List<Auto>();
        private List<string> porchList = new List<string>();
        private List<string> deckList = new List<string>();
        private List<string> patioList = new List<string>();

        private string maritalStatus;
        private string smokers;
        private string bathroomGrade;
        private string garage;
        private string kitchenGrade;
        private string earthquakeDeductible;
        private string earthquakeFoundation;
        private string foundation;
        private string roofMaterial;
        private string familyUnits;
        private string businessOccupancy;
        private string chosenCompany;
        private string wallheight;
        /// <summary>
        /// Set by GetDefaults from the ASIProgressiveRCE default. It stays false when that default
        /// is missing or is not a boolean string, because Boolean.TryParse writes false when it
        /// fails.
        /// </summary>
        private bool ASIFillRCE;
        private string rceOpenPorchSqFeet;
        private string fireplace;
        private string fireplaceCount;
        private string airCooling;
        private string airHeating;
        private string deckType;
        private string floorCovering1;
        private string floorCovering1Percent;
        private string floorCovering2;
        private string floorCovering2Percent;
        private string floorCovering3;
        private string floorCovering3Percent;
        private string floorCovering4;
        private string floorCovering4Percent;
        private string rceScreenedPorchSquareFeet;
        private string planTypeId;
        private string coverageCPct;
        /// <summary>
        /// Lets ScanForPage maximise the window and bring it to the front only on the first scan
        /// that finds a browser; it stays true afterward.
        /// </summary>
        private bool siteMaxed;
        /// <summary>
        /// First-visit guard for the quote-creation page, so repeated scans that land on the same
        /// page do not redo one-time work.
        /// </summary>
        private bool createQuoteVisited;
        private bool PlanAndResidenceTypeVisited;
        private string planType;
        private string residenceType;
        private string monthsOccupiedbyTenant;
        private string leaseAgreement;
        private string pc;
        /// <summary>
        /// First-visit guard for the policy documents page, which ScanForPage selects when the
        /// lblTotalPrem span exists.
        /// </summary>
        private bool PolicyDocumentsFirstVisit;
        private string testError;
        private bool closed;
        private string covBPct;
        private string covCPct;
        private string screenedCoverage;
        private bool newConstruction;
        private bool business;
        private bool daycare;
        private string unitsInFirewall;
        private string rentalTerms;
        private bool siteInfoUpdated;
        private string creditPermission;
        private string preAddress;
        private string preAddress2;
        private string preCity;
        private string preState;
        private string preZip;
        private string lastMonth;
        private string lastYear;
        private string yearsAtAddress;
        private string protectedSubdivision;
        private string excludeWind;
        /// <summary>
        /// Package default read by GetDefaults; it is null when no ASIProgressivePackage default
        /// exists.
        /// </summary>
        private string package;
        private bool runPackages;
        private string floodDeductible;
        private string floodElevation;
        /// <summary>
        /// Read by GetDefaults from ASIProgressiveQuoteAuto; it is null when that default is
        /// absent.
        /// </summary>
        private string quoteAuto;
        /// <summary>
        /// Read by GetDefaults from ASIProgressiveHFPackageOnly; it is false when that default is
        /// missing or unparsable.
        /// </summary>
        private bool onePackageOnly;
        private string homeConstruction;
        private string roofDesign;
        private string exteriorWalls;
        private string halfBathCount;
        private string coverageFormType;
        private string coverageA;
        private string coverageC;
        private string homeStructureType;
        private string homeStories;
        private bool centralBurglarAlarm;
        private bool centralFireAlarm;
        private string pool;
        private string rceCoveredPorchSqFeet;
        private string rceDeckSqFeet;
        private string effectiveDate;
        private string occupation;
        private string dateOfBirth;
        private string phoneHome;
        private string updateRoofYear;
        private string purchaseDate;
        private string purchasePrice;
        private string isNewPurchase;
        private string claims;
        private string roofCovering;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string openingProtection;
        private string allOtherPerils;
        private string BCEG;
        private string coverageBPctVal;
        /// <summary>
        /// GetCurrentCoverages compares this against "A" to choose the Coverage F value for DP
        /// forms.
        /// </summary>
        private string coverageE;
        private string coverageF;
        private string monthsOwnerOccupied;
        private string hurricaneDeductible;
        private string fireAlarm;
        private string burglarAlarm;
        private string gatedCommunity;
        private string ordinanceLaw;
        private string fungusMold;
        private bool priorLiability;
        private bool trampoline;
        private bool existingDamage;
        private bool ineligibleDog;
        private bool canceledNonRenewed;
        private bool fiveAcresOrMore;
        private bool twoOrMoreClaims;
        private bool residentEmployee;
        private bool hailLossLimitation;
        private string priorLiabilityAmount;
        private string coverageD;
        private bool woodburningStove;
        private string windHailDeductible;
        private bool waterBackup;
        private bool increaseReplacementCostOnDwelling;
        private bool personalPropertyReplacementCost;
        private bool personalInjury;
        private bool animalLiability;
        private string waterBackupAmount;
        private string floorsAboveUnit;
        private string billTo;
        private string garageType;
        private string garageCapacity;
        private string lossAssessment;
        private bool packageAdded;
        /// <summary>
        /// Per-page first-visit flags; each one lets the matching handler do its filling once, even
        /// though ScanForPage may route to that handler many times.
        /// </summary>
        private bool HomePageVisited;
        private bool InsuredInfoVisited;
        private bool ISOVisited;
        private bool SelectPlan2Visited;
        private bool SelectPlanVisited;
        private string quoteWithProgressiveAuto;
        private string floodEndorsement;
        private string floodLoss;
        private string buildingCoverage;
        private string contentsCoverage;
        private string companyName;
        private string occupancy;
        private bool priorFloodClainm;
        private string homeUpdateDiscount;
        private string homeUpdateDiscountPermitYear;
        private string sprinklers;
        private string progressiveAutoDiscount;
        /// <summary>
        /// First-visit guard for the chained carrier's login step.
        /// </summary>
        private bool ProgressiveLoginVisited;
        /// <summary>
        /// Computed in the constructor as fromProgressiveAuto || fromProgressiveHome; it drives the
        /// name and identifier choices in CarrierName and Carrier_Id.
        /// </summary>
        private bool useNewName;
        private string buildingCodeDiscount;

        /// <summary>
        /// Passes the client, home data, hands-free flag, tree node and browser type to the base.
        /// The two from* fields must be assigned before useNewName, because useNewName is computed
        /// from them.
        /// </summary>
        public Site_AmericanStrategic_Home(FormQuoteRush quoteRush, Client C, HO H, Company Company, bool HandsFree = false, TreeNodeClass TreeNode = null, bool FromProgressiveAuto = false, bool FromProgressiveHome = false, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H , HandsFree, TreeNode, BrowserType) {
            this.fromProgressiveAuto = FromProgressiveAuto;
            this.fromProgressiveHome = FromProgressiveHome;
            useNewName = fromProgressiveAuto || fromProgressiveHome;

            // A home run chained from the other flow appends an underwriting note to pqMessages,
            // after whatever text it already holds.
            if (fromProgressiveHome) pqMessages += "Quote underwritten by American Strategic.\n\n";
            company = Company;

            // These lines replace the empty lists from the field initialisers with the globally
            // held driver and auto lists.
            driversList = QRGlobals.DriversList;
            autosList = QRGlobals.AutosList;
        }

        /// <summary>
        /// Full path of this site's log: the global logging folder plus LogFileName and ".log".
        /// ClearLogFile uses it.
        /// </summary>
        private string LogFileLocation => Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");

        /// <summary>
        /// Joins the client's last name (spaces turned to hyphens), a fixed carrier tag and
        /// logDateTime, and adds "HF_" in front for hands-free runs. Trim('_') removes only outer
        /// underscores: with a null last name the result begins "_ASI_Progressive_" and loses that
        /// leading underscore, but "HF_" + null gives "HF__ASI_..." with the double underscore kept
        /// inside.
        /// </summary>
        protected override string GetLogFileName() {
            if (handsFree)
                return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + "ASI_Progressive".Replace(" ", "_") + "_" + logDateTime).Trim('_');
            else
                return (client?.NameLast?.Replace(" ", "-") + "_" + "ASI_Progressive".Replace(" ", "_") + "_" + logDateTime).Trim('_');
        }
        
        /// <summary>
        /// Deletes an existing log only when the run is not chained from the home flow, so a
        /// chained run keeps what is already in the file. Any exception from the existence check or
        /// the delete is swallowed.
        /// </summary>
        protected override void ClearLogFile() {
            try {
                 if (!fromProgressiveHome) {
                    if (File.Exists(LogFileLocation))
                        File.Delete(LogFileLocation);
                }
            }
            catch { }
        }

        /// <summary>
        /// Chained runs always report logins as present, so OpenWebsite's empty-login check never
        /// stops them; all other runs use the base check.
        /// </summary>
        protected override bool LoginsAreEmpty() {
            if (fromProgressiveAuto || fromProgressiveHome) 
                return false;

            return base.LoginsAreEmpty();
        }

        /// <summary>
        /// With a uri, and when the access list is not FRANCHISE or the agency is enterprise, the
        /// lookup goes to a temporary Site_Progressive_Home and nothing else here runs. Otherwise
        /// this site sets itself up and logs in.
        /// </summary>
        public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null) {
            // CLI is stored first because the FRANCHISE checks below and FillLogin read it.
            CLI = carrierLoginInfo;
            // Take into consideration the logins for the agent can be different with ASI
            if (uri != null && ((CLI?.UserAccessList == "FRANCHISE" && QRGlobals.agency.IsEnterprise) || CLI?.UserAccessList != "FRANCHISE")) {
                // Open ASI policy
                using (Site_Progressive_Home progressiveHome = new Site_Progressive_Home(quoteRush, QRGlobals.client , QRGlobals.ho, QRGlobals.autoPolicy, QRGlobals.DriversList, QRGlobals.AutosList)) {
                    try {
                        // Only the local parameter is reassigned here; CLI keeps the logins passed
                        // in. The delegated site gets logins looked up by the user's email and the
                        // upper-cased quoting state.
                        carrierLoginInfo = LoginToolBox.GetCarrierLogins("Progressive", QRGlobals.User.EmailAddress, QuotingState?.ToUpper());
                        progressiveHome.OpenWebsite(carrierLoginInfo, PolicyID, uri);
                    }
                    catch (Exception ex) {
                        // A failure writes a short pointer to the main "QuoteRush" log and the
                        // full message and stack trace to the delegated site's own log.
                        CyviRix.Logging.writeLog("Error occurred in " + progressiveHome.CarrierName + " and recorded to the " + progressiveHome.LogFileName + " Log File", "QuoteRush");
                        CyviRix.Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, progressiveHome.LogFileName);
                    }
                }
                // The using block disposes the delegated site before this return, so this site
                // never creates its own browser for a delegated lookup.
                return;
            }

            // Setup order matters: the info box must exist before the login checks below report
            // through it, and the log is cleared before the browser and site are created.
            leaveSiteOpen = true;
            CreateInfoBox();
            ClearLogFile();
            SetBrowserSettings();
            CreateSite();

            // With no logins, the message stays up for five wait ticks and the method returns
            // before any login.
            if (LoginsAreEmpty()) {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in QuoteRush.", LogFileName, true);
                CF.WaitUsingTicks(5);
                return;
            }

            // A non-enterprise FRANCHISE user gets an open site but no automatic login or policy
            // lookup.
            if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) {
                return;
            }

            FillLogin();

            // The policy lookup runs only after FillLogin has submitted the form, and only for a
            // non-blank PolicyID.
            if (!string.IsNullOrWhiteSpace(PolicyID)) {
                OpenPolicy(PolicyID);
            }
        }

        /// <summary>
        /// Looks up PolicyID through the portal's lookup form. If that lands on the chained
        /// carrier's login (the user1 box), it fills the login and opens the recent-quotes list.
        /// Any "NoPage" result ends the method early.
        /// </summary>
        protected override void OpenPolicy(string PolicyID) {
            // Quick Quote
            if (browser.TableCellByTextClick("Rating & Policy Lookup", "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(2);
            // PolicyID Textbox
            if (browser.TextBoxByIdSetValue("txtPolicyID", PolicyID, "Highlight", "NoRegEx") == "NoPage") return;
            // The lookup button is clicked without waiting, so a fixed three-tick pause follows
            // before the browser is reattached by URL.
            browser.ButtonByIdClick("btnLookup", "Highlight", "NoRegEx", "NoWait");
            CF.WaitUsingTicks(3);

            // ASI login box
            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, true);

            if (browser.Exists && browser.TextBoxByIdExists("user1")) {
                // CLI is overwritten with the chained carrier's logins for the quoting state, so
                // later code on this site sees those credentials rather than the original ones.
                CLI = LoginToolBox.GetCarrierLogins("Progressive", QRGlobals.User.EmailAddress, QuotingState?.ToUpper());
                // Nothing happens after the login page appears unless both username and password
                // are non-blank.
                if (CLI != null && !string.IsNullOrWhiteSpace(CLI.Username) && !string.IsNullOrWhiteSpace(CLI.Password)) {
                    infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("user1", CLI.Username, "Highlight") == "NoPage") return;

                    infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("password1", CLI.Password, "Highlight", "Password") == "NoPage") return;

                    infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
                    if (browser.ButtonByIdClick("image1", "Highlight") == "NoPage") return;
                    CF.WaitUsingTicks(3);

                    browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, true);
                    // Polls once per tick for the existingQuote div until CF.ElapsedTime reaches
                    // 10. The clicks below run even if the div never appears.
                    var startTime = DateTime.Now;
                    while (!browser.DivByIdExists("existingQuote") && CF.ElapsedTime(startTime) < 10)
                        CF.WaitUsingTicks(1);
                    
                    infoBox.Update(browser.SafehWnd(), "Clicked Existing Quote", LogFileName, false);
                    browser.DivByIdClick("existingQuote");
                    // A short half-tick pause gives the existing-quote panel time to open before
                    // its recent-quotes link is clicked.
                    CF.WaitUsingTicks(.5);

                    infoBox.Update(browser.SafehWnd(), "Clicked View Recent Quotes", LogFileName, false);
                    browser.LinkByIdClick("QuotePanel1_view_recent_quote");
                }
            }
        }

        /// <summary>
        /// Returns the handler for the page being shown, or null when there is no browser after the
        /// first scan or nothing matches. pageFound tells the caller which case happened. Checks
        /// run in a fixed order, so earlier matches win: a page titled "agency portal" that also
        /// has txtPolicyID goes to Home, not CreateQuotePage.
        /// </summary>
        protected override PageCallback ScanForPage() {
            pageFound = false;
            // Gets the correct browser, if it's open and the page we want
            browser.AttachToPageByURL("americanstrategic.com", AttachToPageTimeoutLength, true);

            // Session already open
            if (firstRun && browser.Exists && !fromProgressiveAuto && !fromProgressiveHome) {
                // Hands-free runs always log out and close the existing window without asking.
                if (handsFree) {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName, false);
                    browser.DivByTitleClick("Logout");
                    browser.Close();
                }
                else {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // Because this message box pops in front of quote rush make sure it's visible by doing the following
                    if (MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open.\r\n\r\nIf this is the same lead you are running now, would you like to fill the existing page?\r\n(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.DivByTitleClick("Logout");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }

            // With no browser, the first scan clears firstRun and returns CreateSite so a site
            // gets opened. Later scans without a browser return null with pageFound false.
            if (!browser.Exists) {
                if (firstRun) {
                    firstRun = false;
                    pageFound = true;

                    return CreateSite;
                }
                pageFound = false;
                return null;
            }

            pageFound = true;

            // Any exception from maximising or raising the window is ignored, and siteMaxed is
            // already true, so no retry happens.
            if (!siteMaxed) {
                siteMaxed = true;
                try {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }

            pageFound = true;
            firstRun = false;

            // DNS error page
            if ((browser.GETURL()).Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;



            // The username box means the portal's login form is showing; this is checked before
            // any title check.
            if (browser.TextBoxByIdExists("username")) {
                return LoginPage;
            }

            // In hands-free mode a session that is already logged in is forced through logout and
            // back to the Agents login, so this run enters its own credentials. If no login box
            // appears, the run records a zero quote, closes the browser and stops scanning. After
            // LoginPage sets LoginVisited, this block no longer runs.
            if (!LoginVisited && handsFree && !fromProgressiveAuto && !fromProgressiveHome) {
                browser.DivByTitleClick("Logout");
                CF.WaitUsingTicks(6.5);
                browser.LinkByTextClick("Agents");

                if (!browser.TextBoxByIdExists("username")) {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                    return null;
                }
            }

            // The title checks lower-case the browser title and compare the whole string, so a
            // partial or changed title falls through to the element checks below.
            if (browser.Title.ToLower() == "agency portal") {
                return Home;
            }
            if (browser.TextBoxByIdExists("txtPolicyID")) {
                return CreateQuotePage;
            }

            if (browser.Title.ToLower() == "plan selection page") {
                return SelectPlan;
            }
            if (browser.Title.ToLower() == "company and plan selection") {
                return SelectPlan2;
            }
            if (browser.TextBoxByIdExists("Form_PLMaster_EffectiveDate")) {
                return InsuredInfo;
            }
            if (browser.LinkByTextExists("Choicepoint Denial Letter")) {
                return DenialLetter;
            }
            if (browser.Title.ToLower() == "policy rating page 2") {
                return ISO;
            }
            if (browser.Title.ToLower() == "policy premiums") {
                return Premium;
            }
            if (browser.SelectListByIdExists("ddPPC")) {
                return ProtectionClass;
            }
            if (browser.SelectListByIdExists("ddlAvailablePlans")) {
                return PlanAndResidenceType;
            }
            if (browser.SpanByIdExists("lblTotalPrem")) {
                return PolicyDocuments;
            }

            // An unknown page returns null while pageFound stays true, so the caller knows a
            // browser exists but no handler applies.
            return null;
        }

        /// <summary>
        /// Fills the form only on the first visit. It then waits while the password box is still
        /// visible and quoting has not been cancelled or moved to the next site.
        /// </summary>
        protected override string LoginPage() {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited) {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Login page complete.", LogFileName, false);
            // Limits the invalid-credentials prompt and the login re-fetch to one time per stay on
            // this page.
            var invalidErrorDisplayed = false;
            // Wait if invalid and handle infobox update
            while (browser.TextBoxByIdExists("password") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                CF.WaitUsingTicks(1);
#pragma warning disable CA1031 // Do not catch general exception types
                // Only Chrome automation can read the error banner; with any other browser the
                // loop only waits. Any exception from the banner lookup is swallowed and the loop
                // tries again after the next tick.
                try {
                    if (browser is AutomateChrome chrome) {
                        var errorText = chrome.FindElementByXPath("//div[@class=\"alert alert-danger ng-binding\"]");
                        if (!string.IsNullOrWhiteSpace(errorText.Text) && 
                            (errorText.Text.Contains("Error:") || errorText.Text.Contains("Invalid username") || 
                            errorText.Text.Contains("Your username is currently inactive"))) {
                            // A hands-free run cannot ask the user, so it records a zero quote,
                            // sets result, closes the browser and marks the run invalid before
                            // returning.
                            if (handsFree) {
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                                CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                result = "Invalid Logins";
                                browser.Close();
                                valid = false;
                                return "";
                            }
                            else {
                                // Get new logins and refill the login form if they changed
                                if (!invalidErrorDisplayed) {
                                    invalidErrorDisplayed = true;
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    // The old logins are kept to compare with those fetched after
                                    // the user is asked to update them. Only a changed username or
                                    // password refills the form; otherwise the loop keeps waiting.
                                    var origLogins = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                    GetQuotingLogins();
                                    var changedLogins = false;
                                    if (origLogins.Username != CLI.Username || origLogins.Password != CLI.Password) changedLogins = true;
                                    if (changedLogins) FillLogin();
                                    CF.WaitUsingTicks(1);
                                }
                            }
                        }
                    }
                }
                catch {
                }
#pragma warning restore CA1031 // Do not catch general exception types
            }

            // Password expired
            if (browser.TextBoxByIdExists("PasswordConfirm", "NoRegEx")) {
                // Interactive runs poll every 0.1 tick until the user saves a new password, closes
                // the site, or quoting is cancelled or skipped.
                if (!handsFree) {
                    infoBox.Update(browser.SafehWnd(), "Password Expired. Update Password and click Save or close site to continue with next quote.", LogFileName, true);
                    while (!QRGlobals.CancelQuoting && !QRGlobals.NextSite && browser.TextBoxByIdExists("PasswordConfirm", "NoRegEx"))
                        CF.WaitUsingTicks(.1);
                }
                else {
                    // A hands-free run with an expired password ends the same way as invalid
                    // credentials, with a zero quote and the browser closed.
                    infoBox.Update(browser.SafehWnd(), "Expired Login Credentials", LogFileName, false);
                    CreateZeroQuote("Password Expired. Unable to quote at this time.");
                    result = "Expired Password";
                    browser.Close();
                    valid = false;
                    return "";
                }
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // Every path returns an empty string; the outcome is reported through result, valid
            // and the browser's state.
            return "";
        }

        /// <summary>
        /// Opens the login dropdown, chooses Agents, sets username and password with the
        /// AngularJS-aware setter, then clicks the submit button. A "NoPage" result from any step
        /// before the last stops it. CLI must already be set, because its Username and Password are
        /// read directly.
        /// </summary>
        protected override void FillLogin() {
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.LinkByClassClick("nav-link dropdown-toggle dropdown-toggle-login fw-bold ml-auto","Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Agents", LogFileName, false);
            if (browser.LinkByTextClick("Agents", "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
            if (browser.TextBoxByIdSetByValueWithAngularJS("username", CLI.Username, "Highlight") == "NoPage") return;


            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName, false);
            if (browser.TextBoxByIdSetByValueWithAngularJS("password", CLI.Password, "Highlight", "Password") == "NoPage") return;


            
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            // The return value of the submit click is not checked; LoginPage's wait loop deals
            // with what follows.
            browser.ButtonByClassClick("btn btn--secondary", "Highlight");
        }

        /// <summary>
        /// Fills PQ from two result tables: first coverage amounts, then deductibles and options.
        /// It then applies state and home-data overrides and formats the three deductibles.
        /// Scraping needs Chrome automation; with other browsers only the defaults and overrides
        /// below apply.
        /// </summary>
        protected override void GetCurrentCoverages() {
            //Scrape values
#pragma warning disable CA1031 // Do not catch general exception types

            try {
                try {
                    if (browser is AutomateChrome chrome) {
                        var table = chrome.GetTableById("dgIncludedCoverages");
                        if (table != null) {
                            var rows = chrome.TableByIdGetRows("dgIncludedCoverages");
                            foreach (var row in rows) {
                                var cells = chrome.TableRowGetCells(row);
                                // Rows need at least three cells and a non-blank label. Labels are
                                // matched exactly or by substring in a fixed order, and only the
                                // digits of the second cell are kept.
                                if (cells.Count >= 3 && !string.IsNullOrWhiteSpace(cells[0].Text)) {
                                    if (cells[0].Text == "Dwelling Coverage") {
                                        PQ.CoverageA = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (cells[0].Text.Contains("Other Structures")) {
                                        PQ.CoverageB = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (cells[0].Text == "Personal Property" || cells[0].Text == "Contents Coverage") {
                                        PQ.CoverageC = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (cells[0].Text == "Loss of Use" || cells[0].Text.Contains("Loss of Rents")) {
                                        PQ.CoverageD = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (cells[0].Text.Contains("Personal Liability") || cells[0].Text.Contains("Liability Limit")) {
                                        PQ.CoverageE = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (cells[0].Text.Contains("Medical Payments") && !cells[0].Text.Contains("Liability")) {
                                        PQ.CoverageF = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                }
                            }
                        }
                    }
                }
                catch {

                }
                #region DP-1 Coverage E & F don't exist 
                // For any form type containing "DP", Coverage F is overwritten: 1000 when
                // coverageE is "A", otherwise 5000. A null FormType throws here, and the outer
                // catch then skips the second table as well.
                if ((ho.FormType).Contains("DP")) {
                    if (coverageE == "A") {
                        PQ.CoverageF = "1000";
                    }
                    else {
                        PQ.CoverageF = "5000";
                    }
                }
                #endregion

                // Blank Coverage B and F become "0" so the saved quote never holds an empty amount
                // for them.
                if (String.IsNullOrWhiteSpace(PQ.CoverageB)) PQ.CoverageB = "0";

                if (String.IsNullOrWhiteSpace(PQ.CoverageF)) PQ.CoverageF = "0";

                try {
                    if (browser is AutomateChrome chrome) {
                        // Second coverage table: deductibles, Ordinance or Law, Replacement Cost on Contents
                        var table = chrome.GetTableById("dgCoverageData");
                        // Cleared before the scan, even when the table is missing, so only a
                        // matching row can turn replacement cost on.
                        PQ.OptionalPersonalPropertyReplacementCost = false;

                        if (table != null) {
                            var rows = chrome.TableByIdGetRows("dgCoverageData");
                            foreach (var row in rows) {
                                var cells = chrome.TableRowGetCells(row);
                                if (cells.Count >= 3 && !string.IsNullOrWhiteSpace(cells[0].Text)) {
                                    var type = cells[0].Text.Trim();
                                    if (type == "HUR Deductible" || type == "HUR Deductibles") {
                                        // The hurricane amount is turned into a percentage of the
                                        // scraped Coverage A, and any ".00" is removed.
                                        PQ.HurricaneDeductible = ConvertHurricaneToPct(PQ.CoverageA, CF.GetNumbersOnly(cells[1].Text)).Replace(".00", "");
                                    }
                                    else if (type == "Windstorm, Hurricane & Hail Exclusion") {
                                        PQ.HurricaneDeductible = "Excluded";
                                    }
                                    else if (type == "NHR Deductible" || type == "All Perils Deductible" || type == "All Other Perils Deductible" || type == "Other Perils Deductible") {
                                        PQ.AllOtherPerils = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                    else if (type == "Ordinance or Law") {
                                        // The option code in the third cell maps to a percentage:
                                        // A to 25%, B to 50% and 1 to 10%. Any other code gives
                                        // "0".
                                        switch (cells[2].Text.Trim()) {
                                            case "A":
                                                PQ.AdditionalLawOrdinance = "25%";
                                                break;
                                            case "B":
                                                PQ.AdditionalLawOrdinance = "50%";
                                                break;
                                            case "1":
                                                PQ.AdditionalLawOrdinance = "10%";
                                                break;
                                            default:
                                                PQ.AdditionalLawOrdinance = "0";
                                                break;
                                        }
                                    }
                                    else if (type.Contains("Replacement Cost on Contents") || type.Contains("Personal Prop Replmnt Cost") || type.Contains("Replacement Cost Contents")) {
                                        if (cells[2].Text.Trim().Contains("A")) PQ.OptionalPersonalPropertyReplacementCost = true;
                                    }
                                    else if (type.Contains("HomeShield")) {
                                        PQ.OptionalPersonalPropertyReplacementCost = true;
                                        if (PQ.AdditionalLawOrdinance == null || PQ.AdditionalLawOrdinance == "0")
                                            PQ.AdditionalLawOrdinance = "25%";
                                    }
                                    else if ((type.Contains("Wind Hail") || type.Contains("Wind/Hail")) && !type.Contains("Screened Encl")) {
                                        PQ.WindHailDeductible = CF.GetNumbersOnly(cells[1].Text);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            catch { }
#pragma warning restore CA1031 // Do not catch general exception types

            // The wind-mitigation flag is copied only for FL homes.
            if (ho.State == "FL") PQ.HaveWindMit = ho.HaveWindMitForm;

            // An exclusion recorded in the home data overrides any scraped hurricane deductible.
            if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";
            // Null means no ordinance row or HomeShield row was found, so the default is 10%. A
            // scraped unknown code stays "0".
            if (PQ.AdditionalLawOrdinance == null) PQ.AdditionalLawOrdinance = "10%";

            // All three deductibles go through DeductibleFormatter with a plain "{0}" format, so
            // their final text depends entirely on that formatter.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /// <summary>
        /// Reads four named carrier defaults. Missing entries leave package and quoteAuto null, and
        /// the two booleans become false because TryParse writes false when it fails.
        /// </summary>
        protected override void GetDefaults() {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressivePackage")?.DefaultValue;
            quoteAuto = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressiveQuoteAuto")?.DefaultValue;
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressiveRCE")?.DefaultValue, out ASIFillRCE);
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressiveHFPackageOnly")?.DefaultValue, out onePackageOnly);
        }

    }
}
