/*
 * Drives a browser through a carrier's agent quoting site. CarrierSpecificTranslator first turns
 * the client, policy, driver and vehicle data into carrier-specific strings held in the fields
 * below. On each call, ScanForPage identifies the current page from marker elements and returns
 * the handler for it as a PageCallback. Most handlers guard their one-time clicks with a visited
 * flag, so a rescan of the same page doesn't repeat them, and then wait until the page's marker
 * disappears or quoting is cancelled or skipped. In hands-free mode, login and account problems
 * produce a zero quote and close the browser instead of waiting for the user.
 */
namespace CyviRix
{
    using CyviRix.Automation;
    using static CyviRix.Automation.StringAction;
    using CyviRix.EllaNia;
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using OpenQA.Selenium;
    using static CyviRix.CommonFunctions;
    using static System.Byte;
    using static System.Net.Mime.MediaTypeNames;
    using DocumentFormat.OpenXml.Office2013.Excel;
    using static CyviRix.QRGlobals;

    public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Shown in the already-open prompt and passed to the credential check when a login is
        /// rejected.
        /// </summary>
        public override string CarrierName => "Mercury";

        // THE GUID FOR THIS CARRIER, DO NOT CHANGE!
        public override Guid Carrier_Id => new Guid("A0FED8FE-33B1-11EA-B9F6-000D3A7AE61A");

        #region Form-Specific Fields
        private bool TemplateVisited;
        /// <summary>
        /// Set by ScanForPage on the first scan that finds a browser window, so later scans don't
        /// maximize or refocus it again.
        /// </summary>
        private bool siteMaxed;
        /// <summary>
        /// True when any vehicle in autosList has Telematics set; recomputed on each translation.
        /// </summary>
        private bool telematics;
        int violationCounter = 0;
        private bool addressValidationReattempted;

        /// <summary>
        /// Months at the current address, derived from the previous address's last month and year,
        /// or 12 when that address is missing or incomplete.
        /// </summary>
        private int monthsAtAddress;
        private string state;
        /// <summary>
        /// Held as an MM/dd/yyyy string and kept at most about 30 days ahead by
        /// CarrierSpecificTranslator.
        /// </summary>
        private string policyEffectiveDate;
        /// <summary>
        /// Filled by GetDefaults from the carrier defaults; it stays null when no matching default
        /// exists.
        /// </summary>
        private string agency;
        /// <summary>
        /// First non-blank number among the client's home, cell and alternate phones; it stays null
        /// when all three are blank.
        /// </summary>
        private string phoneNumber;
        private string orderCredit;
        /// <summary>
        /// Previous-address parts. They stay null when the client has no previous address on
        /// record.
        /// </summary>
        private string preAddress;
        private string preAddress2;
        private string preCity;
        private string preState;
        private string preZip;
        private string pipClaims;
        private string residenceType;
        /// <summary>
        /// Set, together with priorLiability, only when the applicant reports continuing prior
        /// insurance; otherwise both stay null.
        /// </summary>
        private string currentLengthOfTimeWithCurrentCarrier;
        private string priorLiability;
        private string yearsInsured;
        private string policyTerm;
        /// <summary>
        /// Combined bodily-injury and property-damage choice, which also feeds the uninsured
        /// motorist value.
        /// </summary>
        private string bodilywithPropDamage;
        private string uninsuredMotoristPropertyDamage;
        private string uninsuredMotorist;
        private string stacked;
        private string medicalPayment;
        /// <summary>
        /// Holds the PIP coverage choice for TX and the PIP deductible elsewhere; wageLoss is only
        /// set outside TX.
        /// </summary>
        private string PIP;
        private string wageLoss;
        private string theQuote;
        private string elemIdentity;

        /// <summary>
        /// Both dictionaries are replaced with empty ones on each translation, so a rerun starts
        /// without earlier entries.
        /// </summary>
        private Dictionary<int, Driver> driverDictionary;
        private Dictionary<int, Auto> autoDictionary;

        /// <summary>
        /// Each flag marks that its page handler has done its one-time clicks, so the repeated
        /// scans of the same page only wait.
        /// </summary>
        private bool UsersPageVisited;
        private bool PrivatePassengerPageVisited;
        private bool AdministrationPageVisited;
        private bool PolicyInfoPageVisited;
        private bool NewQuotePageVisited;
        private bool DriversPageVisited;
        private bool VehiclePageVisited;
        private bool CoveragesPageVisited;
        private bool DrivingActivityPageVisited;
        private bool NewQuotePageAlreadyRefreshed;

        #endregion

        #region Construction
        /// <summary>
        /// Everything is passed to the base class; the carrier fields are filled later by
        /// GetDefaults and CarrierSpecificTranslator.
        /// </summary>
        public Site_Mercury_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType) { }
        #endregion

        #region Site Functions
        /// <summary>
        /// Looks up an existing policy by typing its ID into the quote search box with Enter, then
        /// clicking the "Go" span at index 1.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);
            // A "NoPage" result means the page is gone, so the click is skipped.
            if (browser.TextBoxByIdSetValue("quoteSearch", PolicyID, Highlight, NoRegEx, PressEnter) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Go", LogFileName);
            if (browser.SpanByTextAndIndexClick("Go", 1, Highlight, NoRegEx) == "NoPage")
            {

            }
        }
        protected override void GetDefaults()
        {
            // The null-conditional yields null instead of throwing when no default with this name
            // is configured.
            agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryAgency")?.DefaultValue;
        }
        protected override bool CarrierSpecificTranslator()
        {
            // Fresh dictionaries so a second translation doesn't keep entries from the first.
            autoDictionary = new Dictionary<int, Auto>();
            driverDictionary = new Dictionary<int, Driver>();

            state = autoPolicy.GarageState;

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
            // Caps the date at today plus 30 days. For example, a requested date 45 days away
            // becomes the date 30 days from now in MM/dd/yyyy form.
            if (GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");

            // Phone priority is home, then cell, then alternate. Each later check also needs
            // phoneNumber still blank, so with home blank and both cell and alternate present the
            // cell number wins.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = client.PhoneNumber;

            if (!string.IsNullOrWhiteSpace(client.PhoneCell) && string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneCell;

            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneNumberAlt;

            orderCredit = "Yes";

            var prevAddress = new PreviousAddress();
            // Fetched by the client's Id. A null result leaves the pre-address fields null and
            // falls back to 12 months.
            prevAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (prevAddress != null)
            {
                preAddress = prevAddress.Address;
                preAddress2 = prevAddress.Address2;
                preCity = prevAddress.City;
                preState = prevAddress.State;
                preZip = prevAddress.Zip;


                var previousMonth = prevAddress.LastMonth;
                var previousYear = prevAddress.LastYear;
                // Address, city, state and zip must all be non-blank for the month and year to be
                // used; Address2 is optional. A missing city alone gives 12 months.
                if (!(string.IsNullOrWhiteSpace(preAddress) || string.IsNullOrWhiteSpace(preCity) || string.IsNullOrWhiteSpace(preState) || string.IsNullOrWhiteSpace(preZip)))
                    monthsAtAddress = GetMonthsAtAddress(previousMonth, previousYear);
                else monthsAtAddress = 12;
            }
            else
            {
                monthsAtAddress = 12;
            }

            pipClaims = "0";
            residenceType = GetResidenceType(autoPolicy.ResidenceType);

            // The two prior-carrier values are only derived for applicants with continuing
            // coverage; "No Prior Insurance" and the 30-day lapse answer leave them null.
            if (autoPolicy.CurrentlyInsured == "No Prior Insurance" || autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months")
            {

            }
            else
            {
                currentLengthOfTimeWithCurrentCarrier = GetContinuouslyInsuredWithCurrentCarrier();
                priorLiability = GetPriorLiability(autoPolicy.PriorLiabilityLimits);
            }
            // Years insured is computed for every applicant, whether or not they report prior
            // coverage.
            yearsInsured = GetYearsContinuouslyInsured();
            policyTerm = GetPolicyTerm(autoPolicy.CurrentPolicyTerm);
            // This must run before GetUninsuredMotorist, which takes the combined limit as its
            // second input.
            bodilywithPropDamage = GetBodilyInjuryPropertyDamage(autoPolicy.PropertyDamage, autoPolicy.BodilyInjury);
            uninsuredMotoristPropertyDamage = GetUninsuredMotoristPropertyDamage(autosList);
            uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, bodilywithPropDamage);
            // Maps the policy's boolean to the site's "Stacked" or "Non-Stacked" wording.
            if (autoPolicy.StackedCoverage)
                stacked = "Stacked";
            else
                stacked = "Non-Stacked";
            medicalPayment = GetMedicalPayment(autoPolicy.MedicalPayments);

            // TX uses the PIP coverage option. Other states use the PIP deductible, and wage loss
            // is derived from it, so that order must hold.
            if (state == "TX")
            {
                PIP = GetPIPCoverage(autoPolicy.PIPCoverge);
            }
            else
            {
                PIP = GetPIPDeduct(autoPolicy.PIPDeductible);
                wageLoss = GetWageLoss(autoPolicy.WageLoss, PIP);
            }

            telematics = false;
            // A single telematics vehicle is enough to turn the flag on for the whole quote.
            if (autosList.Any(x => x.Telematics == true))
                telematics = true;

            // The translation never reports failure here.
            return true;
        }
        protected override PageCallback ScanForPage()
        {
            // Cleared up front so every early return reports "not found" unless a branch sets it.
            pageFound = false;

            // Attaches by a URL fragment. If that fails, a second try uses the longer attach
            // timeout.
            browser.AttachToPageByURL("mercury");

            if (!browser.Exists)
                browser.AttachToPageByURL("mercury", AttachToPageTimeoutLength);           

            // On the first scan an existing window is handled before anything else. Hands-free
            // mode logs out and closes it to start a clean session, while interactive mode asks
            // the user and does the same only on No.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    ClickLogout();
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        ClickLogout();
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // With no window, the first scan returns CreateSite to open one. Later scans return
            // null, so a window closed mid-run is not reopened here.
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

            // browser is only maxed one time.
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

                }
            }            

            // otherwise assume it just set up.
            pageFound = true;
            firstRun = false;

            // Error and login checks come before the others, so a login form is recognised
            // whatever else is on the page.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            else if (browser.TextBoxByNameExists("USER") || browser.TextBoxByIdExists("USER"))
            {
                return LoginPage;
            }
            else
            {
                // In hands-free mode, a site that opens already signed in, without passing through
                // LoginPage, is logged out so the configured credentials get used. If no login
                // field shows up after one wait tick, the run ends with a zero quote.
                if (!LoginVisited && handsFree)
                {
                    browser.LinkByTextClick("Logout");
                    WaitUsingTicks(1);
                    if (!browser.TextBoxByNameExists("USER") && !browser.TextBoxByIdExists("USER"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }

                // Password-change and locked-account pages are checked before the quoting pages,
                // because either one blocks all further work.
                if (browser.TextBoxByNameExists("NEWPASSWORD"))
                    return NewPasswordPage;
                else if (browser.TableCellByTextExists("This account has been locked. Please use the"))
                    return AccountLockedPage;
                else
                {
                    try
                    {
                        // A docked layout can't be driven. The user is told to change the
                        // preference, and the scan waits while the site is still open and quoting
                        // is neither cancelled nor skipped. pageFound is cleared, but the marker
                        // checks below still run afterwards.
                        if (browser.FrameAttachById("dockFrame0"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Disable Docking on Mercury site under Preferences (in top right of site), Close Mercury, and run quote again.", LogFileName, true);

                            pageFound = false;

                            while (browser.GETURL().Contains("mercuryfirst") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                WaitUsingTicks(1);
                        }
                       

                        // Markers are tested in this order and the first match wins, so a page
                        // showing several markers resolves to the earliest one. Two markers each
                        // lead to Vehicle and two to Administration.
                        if (browser.SpanByTextExists("Start New Quote") || browser.ElementByIdExists("newBusiness", NoRegEx))
                            return NewHomePage;

                        else if (browser.SelectListByNameExists("CreateNewQuoteScreen-OrganizationDV-ProducerCode", UseRegEx))
                            return NewQuote;

                        else if (browser.LinkByTextExists("Launch"))
                            return PrivatePassengerPage;

                        else if (browser.LinkByIdExists("Desktop:DesktopMenuActions"))
                            return Administration;

                        else if (browser.TextBoxByIdGetValue("AgentDesktopAssignableQueues:AgentDesktopAssignableQueuesScreen:AgentDesktopAssignableQueuesLV_tb:ActivityType-inputEl") == "Action Required")
                            return Administration;

                        else if (browser.TextBoxByNameExists("SubProducerCode", UseRegEx) || browser.TextBoxByNameExists("EmailIdTxtBox1", UseRegEx))
                            return PolicyInfo;

                        else if (browser.DivByIdExists("DriverLabelColumnDV-addDriver", UseRegEx))
                            return NewDriversPage;

                        else if (browser.RadioButtonByIdExists("isAHHM", UseRegEx))
                            return AdditionalHouseholdMembersPage;

                        else if (browser.DivByIdExists("CustomerPrefillPPADV", UseRegEx))
                            return CustomerPrefillPage;

                        else if (browser.LinkByIdExists("addVehicleTab"))
                            return Vehicle;

                        else if (browser.DivByIdExists("PPAVehicleLabelDV-addVehicle", UseRegEx))
                            return Vehicle;

                        else if (browser.SelectListByNameExists("CovTermPALiabilityInputSet-PackageTermInput", UseRegEx))
                            return Coverages;

                        else if (browser.SelectListByNameExists("EnhancedCovTermInputSet-VehicleRangeCovTermValue", UseRegEx))
                            return NewCoverages;

                        else if (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_PriorLosses_MIGScreen-RiskAnalysisPanelSet-DriverActivityCV-PriorLossTab"))
                            return DrivingActivity;

                        else if (browser.DivByIdExists("QuoteSummaryPanelSet-payplansum-RefreshBilling-refreshBilling", UseRegEx))
                            return NewPremiumPage;

                        else if (browser.TextBoxByIdExists("AdminUserSearchPage:UserSearchScreen:UserSearchDV:Username-inputEl"))
                            return Users;
                    }

                    catch { }


                    // Reached when no marker matched or a browser lookup threw, since exceptions
                    // above are swallowed.
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens a new browser and navigates to the site's start URL. Later calls after the first
        /// only wait for the page to finish loading.
        /// </summary>
        protected override string CreateSite()
        {
            // Admin status and browser type are only logged, as context for later log entries.
            if (CF.ProgramRunningAsAdmin())
            {
                Logging.writeLog("Program Running as Admin", LogFileName);
            }
            else
                Logging.writeLog("***** Program NOT Running as Admin *****", LogFileName);


            if (browser is AutomateChrome)
            {
                Logging.writeLog("Browser used: Chrome", LogFileName);
            }

            infoBox.Update(browser.SafehWnd(), "Creating Site", LogFileName);

            // The instance is only created once per run, even if the scan returns CreateSite
            // again.
            if (!CreateSiteVisited)
            {
                CreateSiteVisited = true;

                // A failed browser start marks the quote invalid and produces a zero quote, and
                // nothing further is attempted here.
                if (!browser.CreateNewInstance(NoAddons))
                {
                    CreateZeroQuote("Error initializing browser, check logfiles for details.");
                    valid = false;
                    pageFound = false;
                    return "";
                }

                // Navigation is tried up to three times. Each failure is logged, and a third
                // failure is only logged before the method goes on to wait.
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Maximizing Page", LogFileName);
                    browser.Maximize();
                    browser.BringToFront();
                    browser.Visible = true;

                    infoBox.Update(browser.SafehWnd(), "Creating Login Page", LogFileName);
                    browser.GoTo(GetCreateSiteURL());
                }
                catch (Exception ex1)
                {
                    Logging.writeLog("Error Creating Site: " + ex1.Message, LogFileName);
                    try
                    {
                        Logging.writeLog("Creating Login Page Again", LogFileName);
                        if (browser != null)
                            browser.GoTo(GetCreateSiteURL());
                    }
                    catch (Exception ex2)
                    {
                        Logging.writeLog("Second Attempt: Error Creating Site: " + ex2.Message, LogFileName);
                        try
                        {
                            Logging.writeLog("Creating Login Page Again", LogFileName);
                            if (browser != null)
                                browser.GoTo(GetCreateSiteURL());
                        }
                        catch (Exception ex3)
                        {
                            Logging.writeLog("Third Attempt: Error Creating Site: " + ex3.Message, LogFileName);
                        }
                    }
                }


                infoBox.Update(browser.SafehWnd(), "Waiting for Page...", LogFileName);
                // Gives the first page a short head start before the load wait that follows.
                WaitUsingTicks(3);
            }

            // Runs on every call, waiting up to 30 for the page to finish loading.
            browser.WaitForComplete(30);

            return "";
        }
        /// <summary>
        /// Fills the login form once, then stays here while the USER field exists, watching for the
        /// site's error message until login succeeds or quoting is cancelled or skipped.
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

            var logInDebounce = false;

            while (browser.TextBoxByNameExists("USER") && !NextSite && !CancelQuoting)
            {
                WaitUsingTicks(1);

                // A visible, non-empty message div is taken as a rejected login.
                if (browser.DivByIdIsVisible("message") && !string.IsNullOrWhiteSpace(browser.DivByIdGetText("message")))
                {
                    // Hands-free runs can't ask for new credentials, so they record "Invalid
                    // Logins", give a zero quote and close the browser.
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
                        // The debounce limits the credential prompt to the first error seen during
                        // this call, so the still-visible message doesn't reopen it on every tick.
                        if (!logInDebounce)
                        {
                            logInDebounce = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the credentials held before the refresh so the ones loaded
                            // afterwards can be compared with them.
                            var loginInfo = CLI;

                            // Prompts for this carrier's credentials for the garage state, then
                            // reloads them into CLI.
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                            GetQuotingLogins();

                            var needUpdateLogins = false;
                            if (loginInfo.Username != CLI.Username || loginInfo.Password != CLI.Password)
                                needUpdateLogins = true;

                            // The form is only refilled when the username or password actually
                            // changed, so unchanged credentials aren't resubmitted.
                            if (needUpdateLogins)
                                FillLogin();

                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// The login form has two layouts. When the content-R3 div exists, the fields are found by
        /// id; otherwise they are found by name. Each step stops on "NoPage" so nothing is typed or
        /// clicked on a vanished page.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.DivByIdExists("content-R3"))
            {
                infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("username", CLI.Username, Highlight, NoRegEx) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
                // The Password option is passed so this value is treated as a password while it is
                // entered.
                if (browser.TextBoxByIdSetValue("password", CLI.Password, Highlight, NoRegEx, Password) == "NoPage")
                    return;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
                if (browser.TextBoxByNameSetValue("username", CLI.Username, Highlight, NoRegEx) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
                if (browser.TextBoxByNameSetValue("password", CLI.Password, Highlight, NoRegEx, Password) == "NoPage")
                    return;
            }

            // Waits one tick between filling the fields and clicking the login button.
            WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            if (browser.ElementByNameClick("login", Highlight, NoRegEx) == "NoPage")
            {

            }
        }
        /// <summary>
        /// Hands-free runs end with "Bad Login" and a zero quote. Interactive runs wait until the
        /// user finishes the change and the NEWPASSWORD field disappears, or until quoting is
        /// cancelled or skipped.
        /// </summary>
        private string NewPasswordPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Change Required", LogFileName);

                CreateZeroQuote("Password Change Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password Change Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);

                while (browser.TextBoxByNameExists("NEWPASSWORD") && !CancelQuoting && !NextSite)
                    WaitUsingTicks(1);
            }

            return "";
        }
        /// <summary>
        /// Handles a locked account the same way as a required password change. The interactive
        /// wait ends when the lock notice is gone.
        /// </summary>
        private string AccountLockedPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Reset Required", LogFileName);

                CreateZeroQuote("Account Locked, Password Change Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Change Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);

                while (browser.TableCellByTextExists("This account has been locked. Please use the") && !CancelQuoting && !NextSite)
                    WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// The New Quote tab is clicked only on the first visit. Every call then waits for the user
        /// search field to disappear, and returns "NoPage" if the click finds no page.
        /// </summary>
        private string Users()
        {
            infoBox.Update(browser.SafehWnd(), "Users Page", LogFileName);

            if (!UsersPageVisited)
            {
                UsersPageVisited = true;

                if (browser.TextBoxByIdExists("AdminUserSearchPage:UserSearchScreen:UserSearchDV:Username-inputEl"))
                {
                    if (browser.LinkByIdClick("TabBar:NewQuoteTab", Highlight) == "NoPage")
                        return "NoPage";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Users Page Completed... New Quote Clicked", LogFileName);

            while (browser.TextBoxByIdExists("AdminUserSearchPage:UserSearchScreen:UserSearchDV:Username-inputEl") && !CancelQuoting && !NextSite)
                WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName);

            return "";
        }
        /// <summary>
        /// On the first visit it clicks Launch with a real click, waits, closes the current window
        /// and attaches to the newly opened policy window by its URL. Attach errors are swallowed,
        /// so the next scan works from whatever window exists.
        /// </summary>
        private string PrivatePassengerPage()
        {
            infoBox.Update(browser.SafehWnd(), "Private Passenger Page Detected", LogFileName);

            if (!PrivatePassengerPageVisited)
            {
                PrivatePassengerPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Launch..Preparing to Run Quote..", LogFileName);
                browser.LinkByTextClick("Launch", Highlight, RealClick);
                WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Launching Policy Center", LogFileName);
                WaitUsingTicks(2);
                browser.Close();

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Attaching to Policy Center", LogFileName);
                    browser.AttachToPageByURL("https://transcendpc.mercuryinsurance.com/pc/PolicyCenter.do");
                    infoBox.Update(browser.SafehWnd(), "Launching Policy Center Completed", LogFileName);
                }
                catch { }
            }

            return "";
        }
        /// <summary>
        /// The first visit maximizes the window, ignoring failures, and clicks the New Quote tab.
        /// Every call ends with a brief wait so the new page can start loading before the next
        /// scan.
        /// </summary>
        private string Administration()
        {
            infoBox.Update(browser.SafehWnd(), "Administration Page", LogFileName);

            if (!AdministrationPageVisited)
            {
                AdministrationPageVisited = true;

                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                } 
                catch { }


                infoBox.Update(browser.SafehWnd(), "Clicked New Quote..", LogFileName);
                if (browser.LinkByIdClick("TabBar:NewQuoteTab", Highlight) == "NoPage")
                    return "NoPage";
            }

            infoBox.Update(browser.SafehWnd(), "Administration Page Complete. Loading New Quote...", LogFileName);

            WaitUsingTicks(.4);

            return "";
        }
        /// <summary>
        /// Has no visited flag, so every call clicks "Start New Quote" again. It waits up to 10 for
        /// the page to load, clicks, and then waits until both the span and the newBusiness element
        /// are gone.
        /// </summary>
        private string NewHomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            browser.WaitForComplete(10);

            WaitUsingTicks(.3);

            infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
            if (browser.SpanByTextClick("Start New Quote", NoRegEx, Highlight) == "NoPage")
                return "NoPage";

            while ((browser.SpanByTextExists("Start New Quote") || browser.ElementByIdExists("newBusiness")) && !NextSite && !CancelQuoting)
                WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        #endregion

        #region Translation Functions      

        #endregion
    }
}
