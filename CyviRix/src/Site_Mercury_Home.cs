/*
 * Drives a browser session on an insurance carrier's home-quote web site, handling one page at a
 * time. ScanForPage attaches to the carrier's browser window and, on the first scan, decides
 * whether to reuse or close a session that is already open. It then probes the page for fields
 * unique to each step and returns a callback for the first match, or null when nothing matches.
 * Each page handler fills in or waits on its page and returns. The next scan then picks up
 * whatever page the site shows. Flags such as LoginVisited and AdministrationVisited are instance
 * state that survives across scans, so their one-time actions are not repeated when the same page
 * is scanned again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CyviRix.Automation;
using DocumentFormat.OpenXml.Bibliography;
using CyviRix.EllaNia;
using DocumentFormat.OpenXml.InkML;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
    {
        public override string CarrierName => "Mercury";
        /// <summary>
        /// A new Guid is parsed from the same fixed text on every read, so callers always get an
        /// equal value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fed8fe-33b1-11ea-b9f6-000d3a7ae61a");

        bool TemplateVisited;
        bool HomePageVisited;

        bool PolicyInfoVisited;
        bool CoveragesVisited;
        string controlId;
        string rememberTheQuote = "";
        string formType;
        string propertyOccupancy;
        string occupancyType;
        string monthsUnoccupied;
        string underConstructionUnoccupiedOrForSale;
        string closeToWater;
        List<Claim> claims;
        string waterMoldClaim;
        string anyDogs;
        string daycare;
        string ramps;
        string poolOrHotTub;
        string farm;
        string constructionUWValid;
        string poolFenced;
        string anyIneligibleDogBreeds;
        string bitingHistory;
        bool PolicyInfo2Visited;
        bool movedWithin6Months;
        string preAddress;
        string preAddress2;
        string preCity;
        string preState;
        string preZip;
        string relationship;
        string estimatedCredit;
        bool DwellingVisited;
        string structureType;
        string woodStove;
        bool autoPolicyWithMercury;
        string insuranceCancelled;
        string solarPanels;
        string anyHomeownersAssociation;
        string mortgage;
        bool umbrellaPolicyWithMercury;
        string previouslyInsuredWithMercury;
        string foreclosed;
        string propertyRented;
        string smokeAlarms;
        string fireAlarm;
        string sprinklers;
        string waterLeakDetection;
        string securityGuard;
        string burglarAlarm;
        bool DwellingConstructionVisited;
        string construction;
        string garage;
        string foundation;
        string finishedBasementPercent;
        string roofMaterial;
        string hailResistantRoof;
        string hydrantDistance;
        string fullBathsFieldID;
        string halfBathsFieldID;
        string fullBathCount;
        string halfBathCount;
        string kitchenFieldID;
        string kitchenCount;
        string heatingUpdated;
        string plumbingUpdated;
        string roofUpdated;
        string wiringPanel;
        string centralHeating;
        string plumbingSystem;
        string stories;
        string wiringUpdated;
        string windHail;
        string hurricaneDeductible;
        string AOP;
        string coverageA;
        string coverageB;
        string coverageC;
        string coverageD;
        string coverageF;
        string coverageE;
        string waterBackup;
        string lossAssessment;
        string lawOrdinance;
        bool LossesVisited;
        string package;
        string packageId;
        string enhancedHome;
        string enhancedHomeId;
        string unitsInBuilding;
        string unitFloor;
        string primaryPolicy;
        string stormShutters;
        bool secondTryToFixCountyError;
        string shingles;
        bool secondTryToFixProductError;
        bool thirdTryToFixProductError;
        bool QuickQuoteVisited;
        bool OwnershipPageVisited;
        string phoneNumber;
        string phoneType;
        string theQuote;
        string distanceToFireStation;
        bool RCEAlreadyRan;
        string gender;
        string maritalStatus;

        /// <summary>
        /// Ten breed names held per instance; each carrier object builds its own copy of the list.
        /// </summary>
        List<string> ineligibleDogs = new List<string>()
        {
            "Akitas",
            "Bull Terriers",
            "Chow",
            "Doberman Pinscher",
            "German Shepherd",
            "Presa Canario",
            "Pit Bull",
            "Rottweiler",
            "Staffordshire Bull Terrier",
            "Wolf"
        };

        /// <summary>
        /// All arguments go straight to the base class; by default the run is interactive
        /// (HandsFree false) and uses Chrome.
        /// </summary>
        public Site_Mercury_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) :
            base(belmeRo, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Set once the window has been maximized, so later scans do not resize or refocus it
        /// again.
        /// </summary>
        bool siteMaxed;
        protected override PageCallback ScanForPage()
        {
            // Cleared on every scan so that a scan which matches nothing reports that no page was
            // found.
            pageFound = false;

            browser.AttachToPageByURL("mercury", AttachToPageTimeoutLength);
            // A second attach attempt is made only when the first found no window.
            if (!browser.Exists) browser.AttachToPageByURL("mercury", AttachToPageTimeoutLength);

            // An already-open window is only questioned on the first scan; later scans treat any
            // window as this run's own session.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // Closing sequence: log out, and if the window is still there, save the quote
                    // as a draft, pause, force the window shut and dismiss any leftover "Message
                    // from webpage" dialog.
                    browser.LinkByTextClick("Logout");
                    if (browser.Exists)
                    {
                        browser.SpanByTextClick("Save Draft");
                        CF.WaitUsingTicks(5);
                        browser.ForceClose();
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // Answering Yes keeps the window, and the scan goes on to identify its current
                    // page; No closes it with the same sequence used in hands-free mode.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Logout");
                        if (browser.Exists)
                        {
                            browser.SpanByTextClick("Save Draft");
                            CF.WaitUsingTicks(5);
                            browser.ForceClose();
                            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                        }
                    }
                }
            }
            if (!browser.Exists)
            {
                // With no window, only the first scan opens the site through CreateSite, and
                // firstRun is cleared so that this happens once; later scans report nothing found.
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
            else
            {
                if(!siteMaxed)
                {
                    // The flag is set before the try, so a failed maximize is not retried, and
                    // swallowing the exception keeps the scan going.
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

                // The browser's DNS error page is checked before any site field, because none of
                // the site's probes would match it.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return new PageCallback(DNSErrorPage);
                else if (browser.TextBoxByNameExists("USER"))
                {
                    return new PageCallback(LoginPage);
                }
                else
                {
                    // In hands-free mode, a window that is past the login form before this run has
                    // logged in belongs to an unknown session. It is closed and CreateSiteVisited
                    // is cleared so CreateSite really opens a new one. If no USER box then
                    // appears, the run ends with a zero quote; otherwise the next scan routes to
                    // LoginPage.
                    if (!LoginVisited && handsFree)
                    {
                        browser.Close();
                        CreateSiteVisited = false;
                        CreateSite();
                        CF.WaitUsingTicks(3);
                        if (!browser.TextBoxByNameExists("USER"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    // Password-change and locked-account screens are checked before the quote
                    // pages so that these blocking states are handled first.
                    if (browser.TextBoxByNameExists("NEWPASSWORD")) return new PageCallback(NewPasswordPage);
                    else if (browser.TableCellByTextExists("This account has been locked. Please use the")) return new PageCallback(AccountLockedPage);

                    // Any exception thrown while probing is swallowed, and the scan falls through
                    // to return null.
                    try
                    {
                        // A docked frame makes the pages unreachable, so the user is told to turn
                        // docking off. The scan then blocks while the URL still contains
                        // "mercuryfirst", unless quoting is cancelled or skipped, and returns null
                        // afterwards.
                        if (browser.CheckFrameExistsById("dockFrame0"))
                        {
                            bool frameAttached = browser.FrameAttachById("dockFrame0");
                            if (frameAttached)
                            {
                                infoBox.Update(browser.SafehWnd(), "Disable Docking under Preferences, Close Mercury, and Rerun.", LogFileName, true);
                                pageFound = false;
                                while (browser.GETURL().Contains("mercuryfirst") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                            }
                        }
                        else
                        {
                            // Order matters because the first match wins; for example, a page
                            // showing "Start New Quote" goes to HomePage even if it also holds
                            // other probed fields. Dwelling and Ownership match on either a radio
                            // button or their title-bar text, and Coverages on either of two
                            // deductible list names.
                            if (browser.SpanByTextExists("Start New Quote", new string[] { "NoRegEx" })) return new PageCallback(HomePage);
                            else if (browser.SelectListByNameExists("CreateNewQuoteScreen-OrganizationDV-ProducerCode", new string[] { "UseRegEx" })) return new PageCallback(QuotePage);
                            else if (browser.SelectListByNameExists("HOQualificationQuestionsDV-ResidenceType", new string[] { "UseRegEx" }))
                                return new PageCallback(PolicyInfoPage);
                            else if (browser.RadioButtonByIdExists("SelfEmploymentCheck_1", new string[] { "UseRegEx" }))
                                return new PageCallback(PolicyInfoPage2);
                            else if (browser.TextBoxByNameExists("DateOfBirth", new string[] { "UseRegEx" }))
                                return new PageCallback(QuickQuotePage);
                            else if (browser.RadioButtonByIdExists("propertyPreviouslyInsured_1", new string[] { "UseRegEx" }) ||
                                    browser.DivByIdGetText("SubmissionWizard-LineWizardStepSet-DwellingMIGScreen-ttlBar") == "Dwelling") return new PageCallback(DwellingPage);
                            else if (browser.SelectListByNameExists("DwellingConstructionDetailsPanelSet-ResidenceType", new string[] { "UseRegEx" }))
                                return new PageCallback(DwellingConstructionPage);
                            else if (browser.RadioButtonByIdExists("OwnershipScreen-OwnershipPanelSet-MortgageeDV-isMortgagee_1", new string[] { "UseRegEx" }) ||
                                    browser.DivByIdGetText("SubmissionWizard-LineWizardStepSet-OwnershipScreen-ttlBar") == "Ownership") return new PageCallback(OwnershipPage);
                            else if (browser.DivByIdExists("PolicyPremium-TotalPremium", new string[] { "UseRegEx" }))
                                return new PageCallback(PremiumPage);
                            else if (browser.SelectListByNameExists("ovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", new string[] { "UseRegEx" }) ||
                                    browser.SelectListByNameExists("sectionINoDeductibles-2-1-modalCell1-CovTermInput-DirectTermInput", new string[] { "UseRegEx" }))
                                return new PageCallback(CoveragesPage);
                            else if (browser.DivByIdExists("PriorLossesLV_tb-Add", new string[] { "UseRegEx" }))
                                return new PageCallback(LossesPage);
                            else if (browser.TableCellByTextExists("Note: This quote will require underwriting approval. Please proceed to UW Issues."))
                                return new PageCallback(UnderwritingErrorPage);
                        }
                    }
                    catch { }

                    // Null means that no known page is showing on this scan.
                    return null;
                }
            }
        }

        string state;
        string policyEffectiveDate;
        string agency;
        /// <summary>
        /// Fills the login form only on the first visit, then polls each tick while the USER box
        /// remains and quoting is neither cancelled nor skipped. A visible "message" div means the
        /// login was rejected: hands-free runs record a zero quote, set result to "Invalid Logins",
        /// mark the run invalid and close the browser, while interactive runs re-ask for
        /// credentials. Always returns an empty string.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page");
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed");
            // Limits the credential re-prompt to one time per call; after that the loop just keeps
            // waiting for the user to log in by hand.
            bool badLogins = false;
            while (browser.TextBoxByNameExists("USER") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (browser.DivByIdIsVisible("message"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials");
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!badLogins)
                        {
                            badLogins = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The previous credentials are kept so that the form is refilled only
                            // when the re-prompt actually changed the username or password.
                            CarrierLoginInfo old = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool badLoginsChanged = false;
                            if (old.Username != CLI.Username || old.Password != CLI.Password) badLoginsChanged = true;
                            if (badLoginsChanged) FillLogin();
                        }
                    }
                }
            }
            
            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }

        /// <summary>
        /// Waits while the username box is absent, bounded by CF.ElapsedTime reaching 5, then fills
        /// username and password and clicks login. Each step stops early when the browser reports
        /// "NoPage", meaning the page went away.
        /// </summary>
        protected override void FillLogin()
        {
            DateTime start = DateTime.Now;
            while (!browser.TextBoxByIdExists("username") && CF.ElapsedTime(start) < 5) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Setting User Name");
            if (browser.TextBoxByIdSetValue("username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Password");
            if (browser.TextBoxByIdSetValue("password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button");
            if (browser.ElementByNameClick("login", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
        }

        /// <summary>
        /// Hands-free runs cannot change a password, so they end with a zero quote and "Bad Login".
        /// Interactive runs block until the NEWPASSWORD box is gone or quoting is cancelled or
        /// skipped.
        /// </summary>
        private string NewPasswordPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Change Required");
                CreateZeroQuote("Password Change Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password Change Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);
                while (browser.TextBoxByNameExists("NEWPASSWORD") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Same pattern as NewPasswordPage, except that the interactive wait lasts while the
        /// locked-account text is still on the page.
        /// </summary>
        private string AccountLockedPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Reset Required");
                CreateZeroQuote("Account Locked, Password Change Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Change Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);
                while (browser.TableCellByTextExists("This account has been locked. Please use the") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            }
            return "";
        }

        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID");
            // PressEnter submits the search straight after typing the policy ID, and a "NoPage"
            // result ends the method early.
            if (browser.TextBoxByIdSetValue("quoteSearch", PolicyID, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage") return;
        }

        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page");
            infoBox.Update(browser.SafehWnd(), "Clicked New Quote");
            // Returns "NoPage" when the click finds no page, then waits until the newBusiness
            // element disappears, which shows the new-quote screen has replaced the home page.
            if (browser.SpanByTextClick("Start New Quote", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
            while (browser.ElementByIdExists("newBusiness") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }

        bool NewQuoteVisited;
        bool NewQuotePageRetried;
        /// <summary>
        /// The New Quote tab is clicked only on the first visit, guarded by AdministrationVisited;
        /// every visit then pauses briefly and returns an empty string, unless the click reports
        /// "NoPage".
        /// </summary>
        private string AdministrationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Administration Page");
            if (!AdministrationVisited)
            {
                AdministrationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote..");
                if (browser.LinkByIdClick("TabBar:NewQuoteTab", new string[] { "Highlight" }) == "NoPage") return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Administration Page Complete. Loading New Quote...");
            CF.WaitUsingTicks(0.4);
            return "";
        }
        bool AdministrationVisited;
    }
}
