/*
 * Automates a home-insurance quote on a carrier's agent web portal by recognising which portal
 * page is showing and running the matching handler. ScanForPage attaches to one of the portal's
 * hosts, goes down into nested frames when needed, and returns the handler delegate for the first
 * page whose marker (an id, name, title or text) it finds, or null when nothing matches. The page
 * handlers share the many private fields below: quote answers waiting to be entered, plus per-page
 * "Visited" flags that keep a page from being filled twice. LoginPage and FillLogin enter the
 * stored credentials, then react to timeouts and rejected-credential messages. In hands-free runs
 * a failure ends the quote with a zero quote and closes the browser. In interactive runs the code
 * waits for the user to fix the problem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Io;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {

        /// <summary>
        /// Display name, also built into the "site already open" prompt text in ScanForPage.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "Travelers";
            }
        }

        /// <summary>
        /// Fixed identifier for this carrier, assigned once per instance from a constant string, so
        /// every instance reports the same value.
        /// </summary>
        public override Guid Carrier_Id { get; } = new Guid("a0fecc10-33b1-11ea-b9f6-000d3a7ae61a");


        /// <summary>
        /// Starts true, so the frame descent in ScanForPage runs until something clears this flag.
        /// </summary>
        private bool frameNeeded = true;

        /// <summary>
        /// Breed names held as a plain list; internal so other types in the assembly can read it.
        /// </summary>
        internal List<string> viciousDogList = new List<string>() {
            "Akita", "Alaskan Malamute", "American Staffordshire Terrier", "Bullmastiff", "Chow Chow", "Doberman Pinscher",
            "Pit Bull","Presa Canario", "Rottweiler", "Staffordshire Bull Terrier", "Wolf" };

        /// <summary>
        /// The two answer values allowed for who installed a wood stove.
        /// </summary>
        internal List<string> woodStoveInstalledByList = new List<string>() { "Contractor", "Other" };

        #region Properties
        /// <summary>
        /// Set by ScanForPage the first time it finds a browser, so that maximizing and bringing
        /// the window to the front happen only once per instance.
        /// </summary>
        bool siteMaxed = false;
        string theQuote;

        string policyEffectiveDate;

        string phoneNumber;

        string policyType;

        string emailAddress;

        string dateOfBirth;

        string assumedScore;

        PreviousAddress pa;

        /// <summary>
        /// Starts false; pairs with pa and the previousStreet fields that hold a prior address.
        /// </summary>
        bool fillPA = false;
        string previousStreetNumber;

        string previousStreet;

        string fireAlarm;

        string gatedCommunity;

        string burglarAlarm;

        string sprinklers;

        string swimmingPool;

        string insuranceStatus;

        string insuranceCanceled;

        string homeVacantForSale;

        string foreclosure;

        string businessOnPremises;

        string viciousDog;

        string viciousDogBreed;

        string currentCarrier;

        string fireHydrant;

        string milesToFireStation;

        string occupancy;

        string purchaseDate;

        string primaryHeatSource;

        string stories;

        string roofMaterial;

        string circuitBreakersValue;

        string usageTypeValue;

        string underConstruction;

        string unitsInFirewall;

        string construction;

        string sidingType;

        string roofYear;

        string coverageA;

        string coverageB;

        string coverageC;

        string coverageD;

        string coverageE;

        string coverageF;

        string floodZone;

        string aopDeductible;

        string specialHurricaneDeductible;

        string windHailDeductible;

        string hurricaneDeductible;

        string additionalLawOrdinance;

        string earthquakeDeductible;

        string waterBackupAmount;

        string garageType;

        string garageSize;

        string structureType;

        string foundation;

        string foundationFinishedPercent;

        /// <summary>
        /// Room counts are kept both as ints (kitchen, fullBath, halfBath) and as strings
        /// (fullBathCount, halfBathCount), so a handler can read whichever form a page field needs.
        /// </summary>
        int kitchen;

        int fullBath = 0;

        int halfBath = 0;

        string fullBathCount;

        string halfBathCount;

        /// <summary>
        /// Square footage of outdoor areas as ints starting at zero, alongside the string fields
        /// deck, screenPorch and openPorch.
        /// </summary>
        int deckSqFt = 0;

        int screenPorchSqFt = 0;

        int openPorchSqFt = 0;

        string deck;

        string screenPorch;

        string openPorch;

        string centralAir;
        #endregion
        string fireplaces;


        /// <summary>
        /// Claims from the lead, typed by QRFrontDoor.Claim; claimDetail, claimStatus and
        /// catastrophe hold per-claim answers.
        /// </summary>
        List<QRFrontDoor.Claim> clList;

        string claimDetail;

        string claimStatus;

        string catastrophe;

        /// <summary>
        /// Starts false, so package handling is not limited to a single package unless this flag is
        /// set.
        /// </summary>
        bool onePackageOnly = false;

        string floor;

        string installedBy;

        bool additionalCoverage = false;

        bool premierAdditionalCoverage = false;

        string monthsUnoccupied;

        string seasonalDwellingValue;

        string lossAssessment;

        string numberOfEmployees;




        string numberOfMortgages;

        #region SiteBooleans
        /// <summary>
        /// Per-page flags. Each one starts false and lets a page handler tell a first visit from a
        /// revisit.
        /// </summary>
        bool CustomerInfoVisited = false;
        bool PolicyInfoVisited = false;
        bool insuranceScoreSet = false;

        /// <summary>
        /// Set by LoginError. LoginPage also refills credentials whenever this is true, so after a
        /// login error the next login page visit always retries.
        /// </summary>
        bool LoginErrorVisited = false;

        /// <summary>
        /// ScanForPage routes to Home only while this is false. Once it is set, the Personal
        /// Insurance link no longer matches and scanning falls through to the frame pages.
        /// </summary>
        bool HomeVisited = false;
        bool AddCustomerVisited = false;
        bool RouterPageVisited = false;
        bool UnderwritingVisited = false;
        bool ResidenceVisited = false;
        bool LossesVisited = false;
        bool CoveragesVisited = false;
        bool NamedInsuredVisited = false;
        #endregion

        #region NewCarrierProperties 11 - 06 - 2019
        /// <summary>
        /// Held as a plain object, starting null.
        /// </summary>
        private object newoIE = null;


        string bathCount;

        string roofShape;

        string hailResistantRoof;

        string openingProtection;

        string windMitigation;

        string coverageLevel;

        bool decreasingDeductiblePackage = false;

        bool enhancedWaterPackage = false;

        bool roofSidingMatching = false;

        bool enhancedSecurityPackage = false;

        bool enhancedHomePackage = false;

        string agentCode;

        bool catMessageAdded = false;


        bool PremiumVisited = false;


        /// <summary>
        /// Separate flags per coverage package, so each package's premium run can be tracked on its
        /// own.
        /// </summary>
        bool travelersProtectRun = false;
        bool travelersProtectPlusRun = false;
        bool travelersProtectPremierRun = false;

        /// <summary>
        /// Starts false and distinguishes the first premium page from later ones; goldPackageRan
        /// and platinumPackageRan play the same role for other packages.
        /// </summary>
        bool notFirstPremium = false;
        string activeFloodPolicy;
        string highRiskFloodZone;


        string formType;

        bool alertsAdded = false;



        private string cellPhone;


        private string package;
        private List<string> coveragePackageList;
        private string windPoolEligible;

        string kitchenCount;

        string slabFoundationPercent;
        string crawlSpaceFoundationPercent;
        string basementFoundationPercent;

        bool EndorsementsVisited = false;
        string style;

        bool SCPremiumTab = false;

        bool goldPackageRan = false;
        bool platinumPackageRan = false;
        bool premiumMessagesAdded = false;

        string rentedWeekly;

        string controlId;


        /// <summary>
        /// Counts page refreshes in ScanForPage's fallback branch; once it reaches 3, no more
        /// refreshes are made.
        /// </summary>
        int refreshAttemptedCount = 0;
        #endregion


        /// <summary>
        /// First-visit flag for the identity-verification page.
        /// </summary>
        bool VerificationRequiredPageVisited = false;


        //constructor
        public Site_Travelers_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {

        }

        #region FirstPage


        /// <summary>
        /// Handles the identity-verification step and then searches for the client's record. It
        /// asks the site to send a code, waits for the user to enter it, and then fills last name,
        /// zip and state before clicking Search. Any step that returns "NoPage" ends the method
        /// early, leaving the remaining fields untouched.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // The site may show either a "Send code" link or a "Send Code" button, so the link is
            // checked first and the button is only the fallback.
            if (browser.LinkByTextExists("Send code"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                if (browser.LinkByTextClick("Send code") == "NoPage") return;
            }
            else if (browser.ButtonByValueExists("Send Code"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                if (browser.ButtonByValueClick("Send Code") == "NoPage") return;
            }

            // The user types the code by hand; the loop polls once per tick while the Verify
            // button is still shown, giving up once the elapsed value reaches 60.
            DateTime startTime = DateTime.Now;
            infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email and click Verify", LogFileName, true);
            while (CF.ElapsedTime(startTime) < 60 && browser.ButtonByValueExists("Verify", "NoRegEx"))
                CF.WaitUsingTicks(1);

            // After verification, waits at most 6 for the lastName search box, so the fills below
            // do not start on a page that is still loading.
            startTime = DateTime.Now;
            while (!browser.TextBoxByNameExists("lastName") && CF.ElapsedTime(startTime) < 6)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
            // The search values come from QRGlobals.client, not from the C and H objects passed to
            // the constructor.
            if (browser.TextBoxByNameSetValue("lastName", QRGlobals.client.NameLast, "Focus", "Highlight", "DontVerify", "DontBlur") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
            if (browser.TextBoxByNameSetValue("zip", QRGlobals.client.Zip, "Focus", "Highlight", "DontVerify", "DontBlur") == "NoPage") return;


            // Short pauses before selecting the state and before clicking Search give the page
            // time to react to the previous field.
            CF.WaitUsingTicks(.5);
            infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
            if (browser.SelectListByNameSetBySelection("state", QRGlobals.client.State, "DontBlur", "Focus", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return;


            CF.WaitUsingTicks(.5);
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.ButtonByIdClick("search-button-name", "NoRegEx", "Highlight") == "NoPage")
            {
            }
        }

        //this routine determines where we are and returns the callback to that page
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Cleared at the start of each scan and set back to true only when a page is
            // recognised or CreateSite is returned.
            pageFound = false;

            // Tries the portal's sub-hosts one after another, each with a timeout of 1, and only
            // then the bare domain with the longer AttachToPageTimeoutLength. Each later attempt
            // runs only if the earlier ones found no browser.
            browser.AttachToPageByURL("plagt.travelers.com", 1, true);
            if (!browser.Exists) browser.AttachToPageByURL("agenthq.travelers.com", 1, true);
            if (!browser.Exists) browser.AttachToPageByURL("logon.travelers.com", 1, true);
            if (!browser.Exists) browser.AttachToPageByURL("foragents.travelers.com", 1, true);
            if (!browser.Exists) browser.AttachToPageByURL("travelers.com", AttachToPageTimeoutLength, true);

            // On the first scan, a window that is already open is either reused or closed.
            // Hands-free runs always close it, so they start from a fresh session.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.Close();

                }
                else
                {
                    // A TopMost owner form keeps the Yes/No prompt above the browser window.
                    // Answering No closes the site, and Yes keeps the existing page for filling.
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " site open.\r\n\r\nIf this is the same lead you are running now, would you like to fill the existing page?  \r\n" +
                        "(No will close window and start a new session)", CarrierName + " Site Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }


            // With no browser, the first scan returns CreateSite and clears firstRun. Any later
            // scan that still finds no browser returns null with pageFound false.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    //this section set up so that upon automation starting, if browser does not exist, it starts the site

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

                // Maximize and BringToFront failures are ignored, since they only affect window
                // placement.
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

                // From here a browser exists. Pages that can appear on the top-level document (DNS
                // error, login, verification, login error, password expiry, security questions,
                // Home) are checked first and in this order, before any frame is entered.
                pageFound = true;
                firstRun = false;

                //these are pages that could show up in just about any state
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;

                else if (browser.TextBoxByIdExists("username", "UseRegEx")
                     || (browser.TextBoxByNameExists("Username")))
                    return LoginPage;

                else if (browser.LinkByTextExists("Send Code", "NoRegEx") ||
                         browser.LinkByTextExists("Send code", "NoRegEx") ||
                         browser.ElementByTextExists("We need to verify your identity", "NoRegEx"))
                    return VerificationRequiredPage;


                else if (browser.LinkByIdExists("aProblemsLoggingInForgotPw"))
                    return LoginError;

                else if (browser.TextBoxByNameExists("currentPassword"))
                    return PasswordAboutToExpire;

                else if (browser.ElementByTextExists("You must answer the following security question before resetting your password."))
                    return VerifyIdentityPage;

                else if ((browser.ListItemByTextExists("Personal Insurance", "NoRegEx") || browser.LinkByTextExists("Personal Insurance", "UseRegEx")) &&
                         !HomeVisited)
                    return Home;

                else if (browser.SelectListByIdExists("secQuestion1"))
                    return SecurityQuestion;

                else
                {

                    // Frame pages live inside an "ifr" iframe that holds a "Main" frame. Attaching
                    // to them switches which document later checks run against. AddCustomer is
                    // recognised by the page title together with the txtFirstName box.
                    if (frameNeeded)
                    {
                        ///check for Iframe/frames info needed to get to these pages
                        //we have to check if the Iframe exists, if it does attach to it (at which point the "real" interactive page/document is accessible via the browser object)
                        if (browser.CheckFrameExistsByName("ifr"))
                        {
                            browser.FrameAttachByName("ifr");

                            // Main can load after ifr, so the code polls for it, giving up once
                            // the elapsed value reaches 10, before attaching.
                            DateTime tmStart = DateTime.Now;
                            while (!browser.CheckFrameExistsByName("Main") && CF.ElapsedTime(tmStart) < 10)
                                CF.WaitUsingTicks(1);

                            //check for main frame and attach to it if it exists
                            if (browser.CheckFrameExistsByName("Main")) browser.FrameAttachByName("Main");

                            if ((browser.Title == "AddCustomer" || browser.Title.Contains("CustomerSearch")) &&
                                browser.TextBoxByIdExists("txtFirstName"))
                            {
                                return AddCustomer;
                            }
                            CF.WaitUsingTicks(1);
                        }
                        // Checked again outside the ifr branch, so a Main frame found at the
                        // current level is also recognised as AccountList or Router.
                        if (browser.CheckFrameExistsByName("Main"))
                        {
                            browser.FrameAttachByName("Main");
                            if (browser.SpanByIdExists("NewQuoteTitleForAgent"))
                                return AccountList;
                            else if (browser.SelectListByIdExists("LineOfBusinessValue"))
                                return Router;
                        }

                        //reattach to page in case we accidently wander off IE object.  This call should not change anything if it was on proper object already
                        //when we attach to page we can use http or https in front of our partial url string
                        browser.AttachToPageByURL("plagt.travelers.com", 1, true);
                        if (!browser.Exists) browser.AttachToPageByURL("agenthq.travelers.com", 1, true);
                        if (!browser.Exists) browser.AttachToPageByURL("logon.travelers.com", 1, true);
                        if (!browser.Exists) browser.AttachToPageByURL("foragents.travelers.com", 1, true);
                        if (!browser.Exists) browser.AttachToPageByURL("travelers.com", AttachToPageTimeoutLength, true);
                    }


                    // The remaining checks run in a fixed order and the first match wins, so
                    // putting a check earlier changes which handler a page gets. Losses is
                    // excluded when portfolioHome is visible. Premium is chosen when the
                    // displayPremiumAmt span text, after CF.GetNumbersOnly, is anything but "0",
                    // or when a homePremium span exists. The technical-problem message sends the
                    // flow to Coverages.
                    if (browser.DivByIdIsVisible("accountDetailsContainer"))
                        return CustomerInfo;

                    else if (browser.SelectListByIdExists("PolicyTypes"))
                        return NamedInsured;

                    else if (browser.DivByIdIsVisible("aboutPolicyContainer"))
                        return PolicyInfo;

                    else if (browser.DivByIdIsVisible("homeUnderwritingContainer"))
                        return Underwriting;

                    else if (browser.DivByIdIsVisible("eligibilityQuestions"))
                        return SCUnderwriting;

                    else if (browser.DivByIdIsVisible("residenceContainer"))
                        return Residence;

                    else if (browser.DivByIdIsVisible("CssResidence_ECALPER"))
                        return SCResidence;

                    else if ((browser.DivByIdIsVisible("lossesViolations") || browser.DivByIdIsVisible("ClaimLosses") || browser.DivByIdIsVisible("lossControl")) && !browser.DivByIdIsVisible("portfolioHome"))
                        return Losses;

                    else if (CF.GetNumbersOnly(browser.SpanByClassGetText("displayPremiumAmt")) != "0" || browser.SpanByIdExists("homePremium"))
                        return Premium;

                    else if (browser.DivByIdIsVisible("homeCoverageContainer") || browser.DivByIdIsVisible("cssCoverage_1"))
                        return Coverages;

                    else if (browser.DivByTextExists("Personal Injury") || browser.DivByTextExists("Valuable Items"))
                        return Endorsements;
                    else if (browser.ElementByTextExists(
                       "We have experienced an unexpected technical problem. Analert has been sent to our technical support team notifying them of thisproblem and we expect to have this situation resolved as quickly as possible.Please give us the privilege to serve you at a later time. We apologize for theinconvenience."))
                        return Coverages;

                    else if (browser.TableByIdExists("problemlogTable"))
                        return ErrorPage;

                    else if (browser.DivByTextExists("The system is currently unavailable. Please try again later or contact the Travelers Agency Administration at 866.889.0356 for assistance."))
                        return SystemUnavailablePage;

                    else
                    {

                        // Fallback for unrecognised pages. It first handles the "0 - undefined"
                        // processing error and then may refresh the landing page.
                        if (browser.SpanByTextExists("Sorry, an error occurred while processing your request: 0 - undefined"))
                        {
                            // A zero quote carrying the site's message is recorded before the
                            // branch below, so it exists whether or not the run is hands-free.
                            CreateZeroQuote("Sorry, an error occurred while processing your request: 0 - undefined");
                            if (handsFree)
                            {
                                // Hands-free: marks the result as Error, clicks save-and-close,
                                // marks the quote invalid, and closes the browser before returning
                                // null.
                                result = "Error";
                                browser.LinkByIdClick("saveCloseButton");
                                valid = false;
                                browser.Close();
                                return null;
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);

                                // Interactive: blocks until the error text goes away or the user
                                // moves to the next site or cancels quoting.
                                while (browser.SpanByTextExists("Sorry, an error occurred while processing your request: 0 - undefined") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
						// When the link first opens, it defaults to this URL. This fills out a form to try and bring them to the fillout form, so we refresh the page untill they do.
						if ((browser.GETURL().Contains("plagt.travelers.com/TravelersPIStrategicUIWeb") || browser.GETURL().Contains("plagt.travelers.com/ASRVPortalMain")) && refreshAttemptedCount < 3)
                        {
							// The landing URLs can be refreshed up to three times:
							// refreshAttemptedCount values 0, 1 and 2 each allow one refresh, and
							// at 3 the page is left as is.
							refreshAttemptedCount++;
                            browser.Refresh();
							browser.WaitForComplete(10);
						}
						// null means no handler matched on this scan, so the caller gets nothing
						// to run for this pass.
						return null;
                    }
                }
            }
        }

        #endregion


        #region Site Pages

        /// <summary>
        /// Fills the login form on the first visit, or again after LoginError has run, then polls
        /// while the username box remains. Hands-free runs retry and finally give up; interactive
        /// runs wait for the user. Every path returns "".
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            browser.WaitForComplete(20);

            // LoginVisited blocks a second fill on revisits, but LoginErrorVisited overrides it so
            // that credentials are entered again after a login error.
            if (!LoginVisited || LoginErrorVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName);

            // DialogFound limits the credential-reload prompt to once per call. The local
            // LoginError flag (separate from the LoginError method) limits the hands-free retry to
            // once.
            bool DialogFound = false;
            bool LoginError = false;
            DateTime tmStart = DateTime.Now;
            // The loop ends when the username box is gone (login went through) or when the user
            // moves on or cancels. Each pass waits 3 ticks before checking.
            while (browser.TextBoxByIdExists("username") && !QRGlobals.NextSite
                && !QRGlobals.CancelQuoting)
            {
                // Any exception inside a pass is swallowed by the catch below, and the loop simply
                // polls again.
                CF.WaitUsingTicks(3);
                try
                {
                    // Hands-free timeline: once the elapsed value passes 30 the form is filled one
                    // more time, and past 60 the quote becomes a zero quote with result "Error
                    // Logging in" and the browser is closed.
                    if (!LoginError && handsFree && CF.ElapsedTime(tmStart) > 30)
                    {
                        FillLogin();
                        LoginError = true;
                    }
                    if (handsFree && CF.ElapsedTime(tmStart) > 60)
                    {
                        infoBox.Update(browser.SafehWnd(), "Error Logging in.", LogFileName);
                        CreateZeroQuote("Error logging in. Verify credentials and try again.");
                        result = "Error Logging in";
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    // Rejected credentials: hands-free records a "Bad Login" zero quote and closes
                    // the browser. Interactive prompts once and reloads the stored logins.
                    if (browser.ElementByTextExists("Sorry, we couldn't find an account with that User ID and/or Password.", "UseRegEx"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Bad Login";
                            valid = false;
                            browser.Close();

                        }
                        else
                        {
                            if (!DialogFound)
                            {
                                DialogFound = true;
                                infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                                // CLIOriginal is read before the reload so that, after LoginCheck
                                // and GetQuotingLogins, the username and password can be compared.
                                // The form is refilled only when one of them differs from CLI, so
                                // unchanged credentials are not submitted again.
                                CyviRix.EllaNia.CarrierLoginInfo CLIOriginal = CLI;
                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                GetQuotingLogins();
                                bool passwordChanged = false;
                                if (!(CLIOriginal.Username == CLI.Username && CLIOriginal.Password == CLI.Password))
                                    passwordChanged = true;

                                if (passwordChanged)
                                    FillLogin();


                            }
                        }
                    }

                    // Empty-field validation messages. Hands-free gives up with a zero quote;
                    // interactive waits until both messages are gone or the user moves on or
                    // cancels.
                    if (browser.ElementByTextExists("Password is required") || browser.ElementByTextExists("User ID is required"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Error entering Login Fields.", LogFileName);
                            CreateZeroQuote("Error setting Login fields.");
                            result = "Bad Login";
                            valid = false;
                            browser.Close();

                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Error entering Login Fields. Log in manually to continue.", LogFileName, true);
                            while ((browser.ElementByTextExists("Password is required") || browser.ElementByTextExists("User ID is required")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch { }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Enters the stored username and password into whichever login layout is showing, submits
        /// it, and then handles rejection messages, a browser dialog and a line-of-business choice.
        /// The method may call itself once more after credentials are reloaded.
        /// </summary>
        protected override void FillLogin()
        {
            // Layout 1 is recognised by the exact login URL: fields found by name, then Logon
            // clicked. The code then waits, giving up at 15, for the Logon button to disappear.
            if (browser.GETURL().Contains("https://logon.travelers.com/travelerslogin.asp"))
            {

                ////fill the user/password fields
                infoBox.Update(browser.SafehWnd(), "Setting User Name ", LogFileName);
                if (browser.TextBoxByNameSetValue("Username", CLI.Username, "Highlight") == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByNameSetValue("Password", CLI.Password, "Highlight") == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                if (browser.ButtonByValueClick("Logon") == "NoPage") return;


                DateTime dtNow = DateTime.Now;
                while (browser.ButtonByValueExists("Logon") && CF.ElapsedTime(dtNow) < 15)
                    CF.WaitUsingTicks(1);
            }
            else
            {
                // Layout 2 is recognised by a second username box (index 1): fields found by id
                // and index, then Logon clicked and the same wait applied.
                if (browser.TextBoxByIdAndIndexExists("username", 1))
                {
                    ////fill the user/password fields
                    infoBox.Update(browser.SafehWnd(), "Setting User Name ", LogFileName);
                    if (browser.TextBoxByIdAndIndexSetValue("username", 1, CLI.Username, "Change", "Highlight") == "NoPage") return;

                    infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                    if (browser.TextBoxByIdAndIndexSetValue("password", 1, CLI.Password, "Password", "Change", "Highlight") == "NoPage") return;


                    infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                    if (browser.ButtonByValueClick("Logon") == "NoPage") return;


                    DateTime dtNow = DateTime.Now;
                    while (browser.ButtonByValueExists("Logon") && CF.ElapsedTime(dtNow) < 15)
                        CF.WaitUsingTicks(1);

                }
                else
                {
                    // Layout 3 opens the hosted sign-in form from the header button and waits,
                    // giving up at 15, for its username box before filling both fields.
                    if (browser.ButtonByIdClick("hdr-login-btn", "Highlight") == "NoPage") return;

                    DateTime dtNow = DateTime.Now;
                    while (!browser.TextBoxByIdExists("okta-signin-username", "NoRegEx") && CF.ElapsedTime(dtNow) < 15)
                        CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting User Name ", LogFileName);
                    if (browser.TextBoxByIdSetValue("okta-signin-username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

                    infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                    if (browser.TextBoxByIdSetValue("okta-signin-password", CLI.Password, "Password", "Highlight", "NoRegEx") == "NoPage") return;
                    browser.RunScript("function un(){ }");
                }
                // With the Chrome driver, the signin button is clicked through Selenium. This runs
                // after either of the two non-URL layouts, and any exception here is ignored.
                if (browser is AutomateChrome browserObj)
                {
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                        var buttonElement = browserObj._driver.FindElement(By.Id("signin"));
                        buttonElement.Click();
                        CF.WaitUsingTicks(2);

                        // If the signin button is still present after the pause, every paragraph
                        // is scanned for either wording of the account-not-found message.
                        if (browserObj._driver.FindElements(By.Id("signin")).Count > 0)
                        {
                            var pTags = browserObj._driver.FindElements(By.TagName("p"));
                            for (int i = 0; i < pTags.Count; i++)
                            {
                                if (pTags[i].Text.Contains("Sorry, we couldn't find an account with that User ID and/or Password.") || pTags[i].Text.Contains("couldn't find an account matching the provided User ID or Password"))
                                {
                                    var tempTxt = "Sorry, we couldn't find an account with that User ID and/or Password.";
                                    // Hands-free records a "Bad Login" zero quote and closes the
                                    // browser. Interactive waits while the paragraph text is still
                                    // shown and the user has not moved on or cancelled.
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Could Not Find an Account with that User ID and/or Password.", LogFileName);
                                        CreateZeroQuote(tempTxt);
                                        result = "Bad Login";
                                        valid = false;
                                        browser.Close();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Could Not Find an Account with that User ID and/or Password. Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                                        while (browser.ElementByTextExists(pTags[i].Text, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                    }
                                }
                            }
                        }

                    }
                    catch { }
                }
            }

            // Fixed pause so any rejection message has time to render before the XPath check
            // below.
            CF.WaitUsingTicks(3);
            bool DialogFound = false;
            if (browser is AutomateChrome browserObj2)
            {
                try
                {
                    // Matches any element whose text contains the invalid-ID message. It follows
                    // the same hands-free and interactive split as LoginPage, refilling by
                    // recursion only when the reloaded username or password differs.
                    if (browserObj2._driver.FindElements(By.XPath("//*[contains(text(), 'Invalid ID or Password. Please try again.')]")).Count > 0)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to login at this time.");
                            result = "Invalid Logins";
                            valid = false;
                            browser.Close();

                        }
                        else
                        {
                            if (!DialogFound)
                            {
                                DialogFound = true;
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                CyviRix.EllaNia.CarrierLoginInfo CLIOriginal = CLI;
                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                GetQuotingLogins();
                                bool passwordChanged = false;
                                if (!(CLIOriginal.Username == CLI.Username && CLIOriginal.Password == CLI.Password))
                                    passwordChanged = true;

                                if (passwordChanged)
                                    FillLogin();


                            }
                        }
                    }
                }
                catch { }
            }


            // A "Message from webpage" dialog, either a password-expiry notice or any other
            // message, needs the user's answer. The code waits while it exists, giving up at 60,
            // and closes it without a title only if it went away before that limit.
            if (CF.DialogBoxExist("Message from webpage"))
            {
                if (browser.GetDialogText(browser.Title).Contains("expiring")) //handle the password expiration dialog window
                    infoBox.Update(browser.SafehWnd(), "Password Expiring....select whether to change it or not", LogFileName, true);
                else infoBox.Update(browser.SafehWnd(), "Answer Dialog to continue", LogFileName, true);

                DateTime tmStart = DateTime.Now;
                while (browser.DialogBoxExist("Message from webpage") && CF.ElapsedTime(tmStart) < 60)
                    CF.WaitUsingTicks(1);

                if (CF.ElapsedTime(tmStart) < 60) browser.CloseDialogNoTitle();
            }
            // Some login paths then ask for a line of business: the personal-insurance radio
            // button is chosen and Logon is clicked again.
            if (browser.RadioButtonByIdExists("txtLOBPersonal"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Personal Insurance", LogFileName);
                if (browser.RadioButtonByIdClick("txtLOBPersonal") == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                if (browser.ButtonByValueClick("Logon") == "NoPage") return;
            }


        }



        /// <summary>
        /// Handles the page that shows the forgot-password link after a failed login, acting only
        /// on the first visit. Setting LoginErrorVisited also makes LoginPage refill credentials on
        /// its next visit.
        /// </summary>
        string LoginError()
        {
            infoBox.Update(browser.SafehWnd(), "Login Error Page", LogFileName);
            if (!LoginErrorVisited)
            {
                LoginErrorVisited = true;
                // Hands-free ends the quote with a "Bad Login" zero quote and closes the browser.
                // Interactive waits while the forgot-password link is shown and the user has not
                // moved on or cancelled.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                    CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                    result = "Bad Login";
                    valid = false;
                    browser.Close();

                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    while (browser.LinkByIdExists("aProblemsLoggingInForgotPw") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);

                }
            }
            // Always returns "", the same as LoginPage.
            return "";
        }
        #endregion


    }
}
