/*
 * Drives a carrier's home-insurance quoting site in a browser, one page at a time. ScanForPage
 * inspects the current URL and distinctive element IDs or visible texts and returns the handler
 * delegate for the page on screen; each handler fills that page or waits on it, then returns so
 * the loop can scan again. Handlers share state through this class's fields: flags such as
 * MultiFactorAuthenticationPageVisited let a page's fill steps run only once, even though the loop
 * may dispatch the same page many times, and the remaining fields carry per-quote values. The
 * login, agency-selection, expired-password and multi-factor handlers branch on handsFree.
 * Unattended runs record a zero quote, mark the quote invalid and close the browser. Interactive
 * runs prompt the user and poll until the page changes or the user moves on or cancels.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.MFA;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Set the first time ScanForPage finds an open browser, so the window is maximized and
        /// brought to front only once per run; failures of either call are ignored.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// Page flags of this kind guard a handler's fill steps. The handler sets its flag on first
        /// entry, as MultiFactorAuthenticationPage does, so later dispatches to the same page only
        /// wait or report.
        /// </summary>
        private bool MainMenuVisited = false;
        private bool NewQuoteVisited = false;
        private bool ClientSearchVisisted = false;
        private bool ClientInformationVisited = false;
        private bool PropertyInformationVisited = false;
        private bool UnderwritingVisited = false;
        private bool CoverageVisited = false;
        private bool PrimaryResidenceInformtaionPopupVisited = false;
        private bool MultiFactorAuthenticationPageVisited = false;

        private string productSelected;
        private string quoteType;
        /// <summary>
        /// Holds "Text Message" or "Email", or stays null or empty until chosen. The interactive
        /// MFA path treats empty as "Email", and the handsFree path treats null or blank the same
        /// way.
        /// </summary>
        private string mfaDeliveryMethod;
        private string producer;
        private string occupation;
        private string education;
        private string coAppOccupation;
        private string coAppMaritalStatus;
        private string primaryPhoneAreaCode;
        private string primaryPhoneFirstThree;
        private string primaryPhoneLastFour;
        private string emailOption;
        private string yearsAtResidence;
        private string formType;
        private string occupancy;
        private string monthsRented;
        private string numberInHousehold;
        private string fireDivisionsInBuilding;
        private string usage;
        private string secondaryUsage;
        private string unoccupied;
        private string maritalStatus;
        private string structureType;
        private string insuredType;
        private string purchaseDate;
        private string families;
        private string construction;
        private string stories;
        private bool garageOrCarport;
        private string viciousOrExoticAnimals;
        private string businessOrDaycare;
        private string visibleToNeighbors;
        private string gatedCommunity;
        private string roofType;
        private string plumbingType;
        private string primaryHeat;
        private string secondaryHeat;
        private string sfbStoves;
        private string centralHeatAndAir;
        private string underConstruction;
        private string poolType;
        private string underRenovation;
        private string smokeDetectorExtinguisher;
        private string deadBolts;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklers;
        private string stormShutters;
        private string hoa;
        private string oilTank;
        private string currentCarrier;
        private string currPolicyExpDate;
        private string priorInsurance;
        private string yearsWithCarrier;
        private string priorLiability;
        private string pool;
        private string divingBoard;
        private string unlockedPool;
        private string autoPolicy;
        private string creditPermission;
        private bool personalPropertyReplacementCost;
        private string milesToCoast;
        private string feetToCoast;
        private string letter;
        private string commercial;
        private string ATV;
        private string employees;
        private string losses;
        private bool differentMailingAddress;
        private string style;
        private string foundation;
        private string finishedBasementOne;
        private string finishedBasementTwo;
        private string finishedBasementOnePct;
        private string finishedBasementTwoPct;
        private string wallConstruction;
        private string roofMaterial;
        private string roofUpdated;
        private string primaryHeatingType;
        private string roofShape;
        private string roofShapeRCE;
        private string kitchenGrade;
        private string airConditioning;
        private string garage;
        private string rceRoofCover;
        private List<string> porchDeckPatioList;
        private string calcRCE;
        private string coverageA;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string employmentIndustry;
        private string interviewOccupation;
        private string coEmploymentIndustry;
        private string coOccupation;
        private string relationshipToInsured;
        private string coverageF;
        private string aopDeductible;
        private string windStormDeductible;
        private string namedStormDeductible;
        private string waterBackUpCvg;
        private string lossAssessment;
        private string ordinanceOrLaw;
        private string earthquakeDeductible;
        private string priorEarthquakeLoss;
        private string masonryVeneerEarthquakeCoverage;
        private string moldCoverage;
        private string title;
        private string businessCoverage;
        private string primaryPhoneType;
        private string secondaryPhoneType;
        private string secondaryPhoneAreaCode;
        private string secondaryPhoneFirstThree;
        private string secondaryPhoneLastFour;
        private string thirdPhoneType;
        private string thirdPhoneAreaCode;
        private string thirdPhoneFirstThree;
        private string thirdPhoneLastFour;
        private string preAddress;
        private string preAddress2;
        private string preCity;
        private string preState;
        private string preZip;
        private string buildingType;
        private string newPurchase;
        private string impactResistantRoof;
        private string galvanizedPlumbing;
        private string propaneTank;
        private string coverageBPct;
        private string coverageCPct;
        private string deductible;
        private string policyEffectiveDate;
        private bool vacancyCorrected;
        private string milesToFireDepartment;
        private string feetToHydrant;

        /// <summary>
        /// Declared with new, so this flag hides the base class member of the same name;
        /// AgencySelectionPage reads and sets only this field.
        /// </summary>
        private new bool AgencySelectionPageVisited = false;
        private string fullAddress;
        private string mailingFullAddress;
        private string productLabel;
        private bool InterviewMarketsPageVisited = false;
        private bool InterviewHomeInformationPageVisited = false;
        private bool InterviewHomePageVisited = false;
        private bool InterviewStructurePageVisited = false;
        private string architecturalStyle;
        private string dwellingType;
        private string distanceToFireHydrant;
        private string distanceToFireStation;
        private string constructionType;
        private bool InterviewFeaturesPageVisited = false;
        private bool InterviewPolicyPageVisited = false;
        private bool InterviewApplicantPageVisited = false;
        /// <summary>
        /// Also hides a base member with new, so code that reaches this object through the base
        /// type sees the base field, not this one.
        /// </summary>
        public new bool InterviewResultsPageVisited = false;
        private string yearsOwnedOrLivedAtProperty;
        private string monthsOwnedOrLivedAtProperty;
        private List<string> claimDate = new List<string>();
        private List<string> claimType = new List<string>();
        private List<string> claimCat = new List<string>();
        private List<string> claimDescription = new List<string>();
        private List<string> claimAmount = new List<string>();
        /// <summary>
        /// Set on the first scan that finds an interview URL, so CarrierSpecificTranslator runs
        /// once per run rather than on every scan.
        /// </summary>
        private bool interviewPage;
        private bool translationsRun = false;
        private string interviewPolicyId;
        private string amountOfDogs;
        private bool poolAsBool;
        private bool divingBoardAsBool;
        private bool slide;
        private bool poolFence;
        private string garageCapacity;
        private Dictionary<string, string> floorList = new Dictionary<string, string>();
        private string undergroundFuelTank;
        private string coverageB;
        private List<string> Dogs = new List<string>();
        private bool heatingUpdated;
        private string heatingUpdateType;
        private bool plumbingUpdated;
        private string plumbingUpdateType;
        private bool electricalUpdated;
        private string electricalUpdateType;
        private bool smokeDetector;
        private string policyCancelled;
        private string mortgagees;
        private string autoCarrier;
        private string addCoApplicant;
        private int covAIndex = 0;
        private int covBIndex = 0;
        private int covCIndex = 0;
        private int covEIndex = 0;
        private int covFIndex = 0;
        private int aopIndex = 0;
        private int windStormIndex = 0;
        private string childrenUnder18;
        private string location;
        private string producerPhone;
        private string shortTimeRental;
        private string marketValue;
        private string coAppGender;
        private string foreclosure;
        private string insuranceFraud;
        private string purchasePrice;
        private string vacancyReason;
        private string mhType;
        private string mhWidth;
        private string mhLength;
        private string mhTiedDown;
        private string mhLocatedInPark;


        /// <summary>
        /// Used as the carrier key in the credential lookups and in the user-facing dialog and
        /// message titles.
        /// </summary>
        public override string CarrierName { get { return "National General"; } }

        /// <summary>
        /// Fixed identifier for the carrier. It is passed to the MFA code pass-through and stored
        /// on any saved carrier default.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("a0fee1fc-33b1-11ea-b9f6-000d3a7ae61a"); } }

        protected override void GetQuotingLogins()
        {
            // Reloads CLI for this carrier, user and insurance line. The ?. passes null rather
            // than throwing when no quoting state is set. LoginPage calls this again after a
            // credential check so it can compare the new logins with the old.
            CLI = LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree, "Home");
        }


        /// <summary>
        /// Only forwards to the base constructor; the page flags start false through their
        /// initializers, and the other fields keep their defaults.
        /// </summary>
        public Site_NationalGeneral_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
            // Parent Constructor Sets All Member Variables
        }

        /// <summary>
        /// Chooses the handler for the current page. It reattaches to the site if needed and
        /// handles an already-open session on the first run. It returns CreateSite to open the
        /// site, or null once the browser is gone. Otherwise it tests pages in a fixed priority:
        /// DNS error, login, expired password, then interview pages when the URL matches, then
        /// main-site pages by element ID. Whenever a browser exists, pageFound is set true, so a
        /// null return then means an unrecognized page rather than a lost browser.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            // Reattaches by matching part of the URL within a timeout, so a site left open by the
            // user or an earlier scan is picked up before the checks below.
            if (!browser.Exists)
            {
                // !!!! This should always be called - it Reattaches QuoteRUSH to the Website
                browser.AttachToPageByURL("natgenagency.com", AttachToPageTimeoutLength);
            }

            // Check for log in page and firstRun
            // Since we close all carrier tabs and popups before running another quote, and most carrier sites remember your session
            // the issue is the automation loop is looking for login fields, and all this will do is refocus the window and continue the loop
            // This will bypass the restart the QUOTE and close and reopen the site. 

            if (firstRun && browser.Exists)
            {
                // Unattended runs never reuse a session: they log out and close the window so the
                // steps below open a fresh site.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByIdClick("lblLogOut");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // Choosing No logs out and closes. Yes keeps the window, and the else branch
                    // below then treats it as the current page, because firstRun is cleared there.
                    if (MessageBox.Show(new Form() { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." +
                    System.Environment.NewLine + System.Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" +
                    System.Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByIdClick("lblLogOut");
                        browser.Close();
                    }
                }
            }


            // Re-tested because the block above may have just closed the browser.
            if (!browser.Exists)
            {
                // Open Site in Browser
                if (firstRun)
                {
                    // Clearing firstRun means CreateSite is returned once. If the browser later
                    // disappears, the next scan takes the else branch and reports no page.
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;;
                    return null;
                }
            }
            else
            {

                if (!siteMaxed)
                {
                    // Set before the calls, so a maximize that throws is not retried on every
                    // scan.
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }

                }

                //Normal Situation
                pageFound = true;
                // Cleared here as well, so the open-session prompt above cannot appear on a later
                // scan of a reused window.
                firstRun = false;

                // The browser's own DNS error page is checked first, because none of the site's
                // elements exist on it.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                {
                    return DNSErrorPage;
                }
                else if (browser.TextBoxByIdExists("txtUserID"))
                {
                    // The login box is tested before the old-password box. If both are present,
                    // LoginPage handles the page.
                    return LoginPage;
                }
                else if (browser.TextBoxByIdExists("txtOldPwd", "UseRegEx"))
                {
                    return ExpiredPasswordPage;
                }

                // Start Interview Section
                if (browser.GETURL().ToString().Contains("https://interview-natgen.boltinc.com/"))
                {
                    // The translator runs on entry to the interview flow, before any interview
                    // page handler is returned.
                    if (!interviewPage)
                    {
                        interviewPage = true;
                        CarrierSpecificTranslator();
                    }

                    // These are text searches anywhere on the page, so order matters. Generic
                    // words like "Policy" and "Applicant" are tested after the more specific
                    // headings. For example, a page showing both "Utilities" and "Policy" goes to
                    // InterviewFeaturesPage. The loading message is tested before "Results". If no
                    // text matches, control falls through to the main-site checks below.
                    if (browser.ElementByTextExists("Product Selection", "NoRegEx"))
                    {
                        return InterviewHomePage;
                    }
                    else if (browser.ElementByTextExists("Available Markets", "NoRegEx"))
                    {
                        return InterviewMarketsPage;
                    }
                    else if (browser.ElementByTextExists("Basic Information", "NoRegEx"))
                    {
                        return InterviewHomeInformationPage;
                    }
                    else if (browser.ElementByTextExists("Building Information", "NoRegEx") || browser.ElementByTextExists("Number of families", "UseRegEx"))
                    {
                        return InterviewStructurePage;
                    }
                    else if (browser.ElementByTextExists("Utilities", "NoRegEx"))
                    {
                        return InterviewFeaturesPage;
                    }
                    else if (browser.ElementByTextExists("Policy", "NoRegEx"))
                    {
                        return InterviewPolicyPage;
                    }
                    else if (browser.ElementByTextExists("Applicant", "NoRegEx"))
                    {
                        return InterviewApplicantPage;
                    }
                    else if (browser.ElementByTextExists("Please do not refresh the page or hit the back button", "NoRegEx"))
                    {
                        return InterviewResultsLoadPage;
                    }
                    else if (browser.ElementByTextExists("Results", "NoRegEx"))
                    {
                        return InterviewResultsPage;
                    }
                }

                // Main-site pages are told apart by control IDs unique to each page. The search
                // box on the main menu is tested first.
                if (browser.TextBoxByIdExists("ctl00_MainContent_wgtMainMenuFindPolicy_txtSearchString"))
                {
                    return MainMenu;
                }
                else if (browser.ElementByTextExists("Agency Location"))
                {
                    return AgencySelectionPage;
                }
                else if (browser.SelectListByIdExists("ctl00_MainContent_MainMenuNewQuote1_ddlState"))
                {
                    return NewQuotePage;
                }
                else if (browser.ButtonByIdExists("MainContent_btnSearch"))
                {
                    return ClientSearchPage;
                }
                else if (browser.ElementByTextExists("Multi-Factor authentication") || browser.ElementByTextExists("Multi-factor authentication"))
                {
                    return MultiFactorAuthenticationPage;
                }

                else if (browser.SelectListByNameExists("ctl00$MainContent$ucGeneralInformation$ddlProducer"))
                {
                    return ClientInformationPage;
                }
                else if (browser.SelectListByIdExists("MainContent_ddlForm"))
                {
                    return PropertyInformationPage;
                }
                else if (browser.SelectListByIdExists("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo"))
                {
                    return UnderwritingPage;
                }
                else if (browser.SpanByIdGetText("lblHeaderPageTitle") == "Loss History")
                {
                    return LossHistoryPage;
                }
                else if (browser.SelectListByIdExists("ddlAllPerils") || browser.SelectListByIdExists("ddlDeductibleOptions"))
                {
                    return CoveragePage;
                }
                else if (browser.SelectListByIdExists("MainContent_ucPaymentMethod_ddlPayMethod"))
                {
                    return PremiumPage;
                }
                else
                {
                    // Nothing matched; pageFound stays true, so the caller sees a live browser on
                    // a page with no handler.
                    return null;
                }
            }
        }


        /// <summary>
        /// Fills the login form once per run, then polls about once per tick while the login link
        /// remains and the user has not moved on or cancelled. Each poll reads the error span,
        /// falling back to the error panel. On a known bad-credential message, unattended runs end
        /// the quote with a zero quote and close the browser. Interactive runs alert once, run the
        /// credential check, reload the logins and refill the form only if the username or password
        /// changed. Returns an empty string to the loop.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;


                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // Ensures the alert, credential check and refill happen at most once per visit, even
            // though the error text stays on screen across polls.
            bool invalidLoginAlerted = false;

            // Keep thread alive until button is clicked to quote next site
            while (browser.LinkByIdExists("btnLogin") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {   

                // check for error messages
                CF.WaitUsingTicks(1);
                // The second error location is read only when the first is empty or whitespace.
                string Msg = browser.SpanByIdGetText("lblLoginError");
                if(string.IsNullOrWhiteSpace(Msg)) Msg = browser.DivByIdGetText("pnlErrorsAllstate");
                if (Msg == "Invalid Password Attempt" ||
                    Msg == "WARNING: You have entered incorrect login credentials. For your security, after too many failed attempts, your account may be locked." ||
                    Msg.Contains("incorrect login credentials") ||
                    Msg.Contains("This login is disabled. Please use individual login credentials.")
                    )
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        this.valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!invalidLoginAlerted)
                        {
                            invalidLoginAlerted = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the old credentials object so its username and password can be
                            // compared after GetQuotingLogins replaces CLI.
                            var CLIOld = CLI;
                            
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();

                            // figure out if the Login Check changed the logins
                            bool updated = false;
                            if(CLIOld.Username != CLI.Username || CLIOld.Password != CLI.Password) updated = true;

                            // if the logins were updated, fill the form again
                            if(updated) FillLogin();
                        }
                    }
                }

            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);


            return "";
        }

        /// <summary>
        /// Works through login forms that may ask for the user name and the password on separate
        /// steps. It fills the first user name box, clicks the login link, then fills the alternate
        /// sign-in user name box if one appears. It finds the password box under one of three IDs
        /// and submits with a Sign In button or, failing that, the login link. Each action that
        /// returns "NoPage" stops the method, because the browser is gone.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.TextBoxByIdExists("txtUserID"))
            {
                // Set User Name
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtUserID", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            }

            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            // Clicked right after the user name, so a form that shows the password on a later step
            // can load. The checks below then act on whichever fields are present.
            if (browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;

            CF.WaitUsingTicks(2);

            // Covers the alternate sign-in form, whose user name box has its own ID. The same
            // username is filled again there.
            if (browser.TextBoxByIdExists("okta-signin-username"))
            {
                // Set User Name
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("okta-signin-username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
                
            }

            // Pass word
            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
            string passwordId = "";

            // The first ID found wins. For example, if both txtPassword and Password exist, only
            // txtPassword is filled.
            if (browser.TextBoxByIdExists("txtPassword"))
            {
                passwordId = "txtPassword";
            }
            else if (browser.TextBoxByIdExists("Password"))
            {
                passwordId = "Password";
            }
            else if (browser.TextBoxByIdExists("okta-signin-password"))
            {
                passwordId = "okta-signin-password";
            }

            if (browser.TextBoxByIdSetValue(passwordId, CLI.Password, "Password", "Highlight", "NoRegEx") == "NoPage") return;


            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);

            string signInValue = "";

            // The exact "Sign In" value is tried first, then a regex check for the upper-case
            // label. The value found is clicked with UseRegEx.
            if (browser.ButtonByValueExists("Sign In"))
            {
                signInValue = "Sign In";
            }
            else if (browser.ButtonByValueExists("SIGN IN", "UseRegEx"))
            {
                signInValue = "SIGN IN";
            }

            if (signInValue != "")
            {
                if (browser.ButtonByValueClick(signInValue, "Highlight", "UseRegEx") == "NoPage") return;
            }
            else
            {
                // When no Sign In button exists, the original login link submits the form instead.
                if (browser.LinkByIdExists("btnLogin"))
                {
                    if (browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
                }
            }

            CF.WaitUsingTicks(2);

        }

        /// <summary>
        /// Runs once per run. It finds the row whose text contains CLI.AgencyId in the first table
        /// on the page and clicks the matching radio button, then clicks the log-in-with-location
        /// link. That link is clicked whenever it exists, even if no row matched. If no row was
        /// selected, unattended runs record a zero quote, log out and close. Interactive runs wait
        /// until the user picks a location and the link disappears, or until they cancel or move
        /// on.
        /// </summary>
        private string AgencySelectionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Agency Selection Page", LogFileName);

            if (!AgencySelectionPageVisited)
            {
                AgencySelectionPageVisited = true;
                // Stays true unless a row is clicked. So a non-Chrome browser, a missing code or
                // any exception caught below all lead to the not-found branch.
                bool valueNotFound = true;
                string value = CLI.AgencyId;

                if (browser.TableCellByTextExists(value))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Agency", LogFileName);
                    try
                    {
                        AutomateChrome C = browser as AutomateChrome;
                        if (C != null)
                        {
                            // get the element by the Agency Code
                            IWebElement cell = C.FindElementByXPath(XPathBuilder.Create(value, LogFileName, "td", "text()"));
                            // now get the table
                            IWebElement tbl = C._driver.FindElements(By.TagName("table"))[0];


                            if (tbl != null)
                            {
                                // get the row index
                                var rows = C.TableGetRows(tbl);

                                int r = 0;
                                while (r < rows.Count)
                                {
                                    IWebElement row = rows[r];

                                    int index = 0;
                                    // The header row is tested first, so a header that also
                                    // happens to contain the agency code is never selected.
                                    if (row.Text.Contains("AGENCY CODE"))
                                    {
                                        // header row, skip
                                    }
                                    else if (row.Text.Contains(value))
                                    {
                                        //NG requires index minus 1 for the row identifier 
                                        index = r = r - 1;

                                        C.RadioButtonByNameAndIndexClick("gvAgencyLocations", index, "Highlight", "UseRegEx");

                                        valueNotFound = false;
                                        break;

                                    }

                                    r++;
                                }
                            }

                            // Clicked even when no row matched. Then the not-found branch below
                            // still runs, but it waits only while this link is still on screen.
                            if (browser.LinkByIdExists("btnLoginWithLocation"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking LogIn", LogFileName);
                                if (browser.LinkByIdClick("btnLoginWithLocation", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // In handsFree runs the code is reported by value, so the user can correct the
                // stored agency code before retrying.
                if (valueNotFound)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Agency with code " + value + " not found", LogFileName, true);
                        this.CreateZeroQuote("Agency with code " + value + " was not found, please update it in QuoteRUSH Site Manager and try again");
                        this.valid = false;
                        result = "Agency code not found";
                        infoBox.Update(browser.SafehWnd(), "Clicking Log Out", LogFileName);
                        if (browser.LinkByIdClick("btnLogOut", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Agency with code " + value + " not found, please select an agency manually to continue and update it in QuoteRUSH Site Manager", LogFileName, true);
                        while (browser.LinkByIdExists("btnLoginWithLocation") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                    }
                }
            }
            return "";

        }

        /// <summary>
        /// Runs on every dispatch of the page, not once. Unattended runs record a zero quote, mark
        /// the quote invalid and close the browser. Interactive runs tell the user to update the
        /// password. Both then poll while the old-password box exists and the user has not moved on
        /// or cancelled.
        /// </summary>
        private string ExpiredPasswordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Expired Password Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Expired - Update Password before quoting with National General", LogFileName);
                this.CreateZeroQuote("Password Expired - Update Password before quoting with National General.");
                result = "Password Expired";
                this.valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password has expired, please update and enter new logins in Site Manager in QuoteRUSH.", LogFileName, true);
            }

            // Keep thread alive until button is clicked to quote next site
            while (browser.TextBoxByIdExists("txtOldPwd", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Runs its steps once per run. Unattended runs need the quoting user to be MFA-ready, pick
        /// the delivery option on screen and wait for the code through the pass-through service.
        /// They then enter the code, tick remember-this-device and verify; an empty code ends the
        /// quote. Interactive runs ask for a delivery method if none is set and the code box is not
        /// yet shown, optionally save that choice as a carrier default, and click the option. Both
        /// paths then poll while a Verify button remains.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);

            string selectedAuthOption = String.Empty;

            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;

                if (handsFree)
                {
                    // Checked before anything is clicked, so a user with no phone number or email
                    // on record gets a zero quote instead of waiting for a code that can never be
                    // delivered.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.", LogFileName);
                        this.CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.");
                        result = "MFA Requires Phone/Email";
                        this.valid = false;
                        browser.Close();
                        return "";
                    }

                    AutomateChrome C = browser as AutomateChrome;
                    if (C != null)
                    {
                        // The delivery choice is offered only when option items are present;
                        // otherwise the page is assumed to already show the code box.
                        if (C._driver.FindElements(By.ClassName("list-group-item-action")).Count > 0)
                        {
                            IWebElement ele = null;
                            // Null or blank mfaDeliveryMethod falls to the email option, matching
                            // the interactive default below.
                            if (mfaDeliveryMethod == "Text Message")
                                ele = C._driver.FindElement(By.XPath("//span[contains(text(), 'Get a text message')]"));
                            else if (string.IsNullOrWhiteSpace(mfaDeliveryMethod) ||
                                mfaDeliveryMethod == "Email")
                                ele = C._driver.FindElement(By.XPath("//span[contains(text(), 'Send code to')]"));

                            // The clickable element is the span's immediate parent, not the span
                            // with the text.
                            IWebElement parentDiv = C.Parent(ele, 1);
                            C.HighlightElement(parentDiv);
                            parentDiv.Click();
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Blocks until the pass-through returns a code for this carrier and client; a
                    // null or blank result is treated as failure.
                    var code = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);

                    if (string.IsNullOrWhiteSpace(code))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        this.CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Error";
                        browser.LinkByIdClick("lblLogOut");
                        this.valid = false;
                        browser.Close();
                        // Returns the failure text rather than an empty string, so the loop
                        // receives "MFA Error" from this handler.
                        return result;
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    // The remember-this-device box and the Verify button below are used only if
                    // present, so a page without them still gets the code entered.
                    if (browser.TextBoxByIdSetValue("TwoFactorCode", code, "Highlight").Equals("NoPage"))  return "Closed Unexpectedly";

                    if (browser.CheckBoxByIdExists("RememberMachine"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checked don't ask again on this device", LogFileName);
                        if (browser.CheckBoxByIdCheck("RememberMachine", "Highlight").Equals("NoPage")) return "Closed Unexpectedly";
                    }

                    if (browser.ButtonByTextExists("Verify"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);
                        if (browser.ButtonByTextClick("Verify", "Highlight").Equals("NoPage")) return "Closed Unexpectedly";
                    }



                }
                else
                {
                    //if we able to set the MFA on the form, set the value in the instance variable else we need to set to Email
                    if (string.IsNullOrEmpty(mfaDeliveryMethod) && !browser.TextBoxByIdExists("TwoFactorCode", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Send code via Email or Text?";
                        CB.cboComboBox.DataSource = new List<string>() { "", "Email", "Text Message" };
                        CB.lblEntry.Text = "Email or Text Message to receive your code?";
                        CB.chkbxAlwaysUse.Text = "Set as Default";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        // Whatever the user picks, including the blank first entry, becomes
                        // mfaDeliveryMethod. A blank pick is turned into "Email" below.
                        selectedAuthOption = CB.cboComboBox.Text;
                        mfaDeliveryMethod = selectedAuthOption;
                        if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(selectedAuthOption))
                        {
                            List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                            carrierDefaults.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "NationalGeneralMFADeliveryMethod",
                                DefaultValue = selectedAuthOption,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.Id ?? 0
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                        }
                    }
                    AutomateChrome C = browser as AutomateChrome;
                    if (C != null)
                    {
                        if (!browser.TextBoxByIdExists("TwoFactorCode", "NoRegEx"))
                        {
                            // The code box is still absent here, so some option must be clicked,
                            // and email is the fallback when the user chose nothing.
                            if (string.IsNullOrEmpty(mfaDeliveryMethod)) mfaDeliveryMethod = "Email";

                            infoBox.Update(browser.SafehWnd(), "Selected to receive code using " + mfaDeliveryMethod, LogFileName);
                            try
                            {
                                IWebElement ele = null;
                                if (mfaDeliveryMethod == "Text Message")
                                    ele = C._driver.FindElement(By.XPath("//span[contains(text(), 'Get a text message')]"));
                                else if (mfaDeliveryMethod == "Email")
                                    ele = C._driver.FindElement(By.XPath("//span[contains(text(), 'Send code to')]"));

                                // An option is clicked only if its span was found. A lookup that
                                // throws is swallowed by the catch, leaving the user to pick an
                                // option by hand.
                                if (ele != null)
                                {
                                    IWebElement parentDiv = C.Parent(ele, 1);
                                    C.HighlightElement(parentDiv);
                                    parentDiv.Click();
                                    infoBox.Update(browser.SafehWnd(), "Enter Authenticati1161on Code and click Verify to continue.", LogFileName, true);
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                        }
                    }
                    
                }

                // Keep thread alive until button is clicked to quote next site
                while (browser.ButtonByValueExists("Verify") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

            }

            return "";
        }
    }
}
