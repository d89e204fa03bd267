using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;



namespace CyviRix
{
    /// <summary>
    /// Members such as browser, infoBox, ho, client, PQ, handsFree, result, valid and addDesc are
    /// not declared in this class, so they come from the base class; this class supplies the page
    /// handlers, the lead-to-site translation and the carrier-specific lookups.
    /// </summary>
    public sealed class Site_AtlasGeneral_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Hands every argument straight to the base. HandsFree defaults to false, so unless a
        /// caller sets it, each page stops and asks the user to check the entries and click forward
        /// instead of submitting on its own.
        /// </summary>
        public Site_AtlasGeneral_Home(FormBelmeRo belmeRo, Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null, CyviRix.Automation.BrowserType BrowserType = Automation.BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Used inside user-facing prompts and status messages such as the already-open question
        /// and the final logout hint in Premium.
        /// </summary>
        public override string CarrierName => "Atlas General";
        /// <summary>
        /// A fixed identifier; a new Guid is built from the same literal on every read, so each
        /// read compares equal.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0ff3405-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Set the first time a browser is found, so maximize and bring-to-front run at most once
        /// per instance and a user who later minimizes the window is not overridden.
        /// </summary>
        private bool siteMaxed;

        /// <summary>
        /// Like the other ...Visited flags, this is set as the first statement of its page's fill
        /// block, before any field is written. A page that is scanned again, or that returned early
        /// from a lost page, therefore skips the fill and only runs its waiting steps.
        /// </summary>
        private bool HomePageVisited;

        /// <summary>
        /// Output of CF.GetValidEMail for the client's address; the application page writes it only
        /// when it is not blank.
        /// </summary>
        private string email;

        /// <summary>
        /// Line of business chosen by GetFormType: "Homeowners", "Tenant/Condo", "Dwelling Fire",
        /// or an empty string for an unmapped form. It is clicked as link text on the home page,
        /// and it steers the deductible, discount and endorsement branches in CoveragesPage and the
        /// coverage clamping in the translator.
        /// </summary>
        private string formType;

        private bool CoveragesPageVisited;

        /// <summary>
        /// Output of GetWindHailDeductible. Homeowners writes it to the wind/hail list, and
        /// Dwelling Fire reuses it for the EC deductible on the same list.
        /// </summary>
        private string windHail;

        /// <summary>
        /// Set only when formType is not Homeowners, from GetHO6Deductible; it goes into the third
        /// deductible list used by the tenant/condo branch.
        /// </summary>
        private string ho6Deductible;

        /// <summary>
        /// Copied unchanged from the lead; it is the base for the Coverage B and C percentages
        /// computed in SetCoverageB and SetCoverageC.
        /// </summary>
        private string coverageA;

        /// <summary>
        /// Assigned only for Homeowners after clamping to 10–80% of Coverage A; for other forms it
        /// stays null and is written only if its text box exists.
        /// </summary>
        private string coverageB;

        /// <summary>
        /// For Homeowners, the clamped or percentage-derived amount from SetCoverageC; for other
        /// forms, the lead's Coverage C as given.
        /// </summary>
        private string coverageC;

        private string coverageD;

        private string aop;

        /// <summary>
        /// Liability option text from GetCoverageE; lead amounts above the site's top option are
        /// lowered to it, and unmapped amounts give an empty string.
        /// </summary>
        private string coverageE;

        /// <summary>
        /// Medical payments option text from GetCoverageF; as with coverageE, an unmapped amount
        /// yields an empty string.
        /// </summary>
        private string coverageF;

        /// <summary>
        /// Hydrant distance option text for the address form's select list, from GetFireHydrant.
        /// </summary>
        private string fireHydrantDistance;

        /// <summary>
        /// Fire station distance typed into a text box on the address form, from GetFireStation.
        /// </summary>
        private string fireStationDistance;

        /// <summary>
        /// Element id of the trampoline Yes or No radio button, chosen in the translator from the
        /// underwriting answer.
        /// </summary>
        private string trampolineRadioId;

        /// <summary>
        /// True when the fire alarm mentions central monitoring or the burglar alarm mentions
        /// burglar; it drives both the monitored-alarm checkbox and the premise certification
        /// choice in the discounts dialog.
        /// </summary>
        private bool alarmCredit;

        /// <summary>
        /// Site option text from GetImpactResistantRoof, e.g. "Class3"; blank and unknown lead
        /// values give "None".
        /// </summary>
        private string hailResistantRoof;

        /// <summary>
        /// Site usage option from GetUsageType; it is computed after formType because seasonal use
        /// is mapped differently for tenant/condo.
        /// </summary>
        private string usage;

        /// <summary>
        /// Construction option text: stucco or brick veneer from the construction description take
        /// priority over the construction type mapping.
        /// </summary>
        private string construction;

        /// <summary>
        /// Structure option from GetStructureType; it also picks which loss assessment endorsement
        /// is added on the coverages page.
        /// </summary>
        private string structureType;

        /// <summary>
        /// Billing option from GetBillTo, selected on the coverages page.
        /// </summary>
        private string paymentPlan;

        /// <summary>
        /// Effective date string from the lead, moved to today plus 120 days when it lies further
        /// out; it is written on both the address form and the coverages page.
        /// </summary>
        private string policyEffectiveDate;

        /// <summary>
        /// Besides guarding the client page fill, this flag decides whether the rating loop in
        /// CoveragesPage records a premium or first saves the quote.
        /// </summary>
        private bool ClientInfoPageVisited;

        /// <summary>
        /// Digits of the on-page policy total, read by the rating loop; "0" means no rated total
        /// yet, and Premium compares it with wo to record each new value once.
        /// </summary>
        private string theQuote;

        private bool fillOutClientInfo;

        private bool UnderwritingPageVisited;

        /// <summary>
        /// Count of weather-related claims as text, capped at "3" by the translator.
        /// </summary>
        private string numberOfClaims;

        /// <summary>
        /// "Tenant" for rental usage, otherwise "Owner"; it is used on the coverages page for
        /// dwelling fire and again on the home info page.
        /// </summary>
        private string occupancy;

        /// <summary>
        /// "Yes" when at least one plumbing claim exists; it also decides whether the count and
        /// amount boxes are filled on the underwriting page.
        /// </summary>
        private string plumbingLosses;

        private string secondaryResidence;

        /// <summary>
        /// "Yes" when the roof update year is more than 15 years back.
        /// </summary>
        private string roofAgeGreaterThan15Years;

        /// <summary>
        /// "Yes" only for composite or architectural shingle; it also forces roofMaterial to
        /// "Composition".
        /// </summary>
        private string roofingMaterialCompositionShingle;

        /// <summary>
        /// Number of claims whose detail is exactly "Plumbing"; reset to 0 on each translation.
        /// </summary>
        private int plumbingLossesCount;

        /// <summary>
        /// Sum of the plumbing claim amounts after CF.ConvertStringToInteger; reset to 0 on each
        /// translation.
        /// </summary>
        private int plumbingLossesAmount;

        /// <summary>
        /// True when any listed dog breed exactly matches an entry in the restricted list built in
        /// the translator.
        /// </summary>
        private bool restrictedDog;

        /// <summary>
        /// Home info page roof option: "Composition", "Metal", "Wood" or "Other".
        /// </summary>
        private string roofMaterial;

        /// <summary>
        /// Stories option from GetStories; an unmapped value gives an empty string.
        /// </summary>
        private string stories;

        /// <summary>
        /// "Yes" unless usage is vacant, in which case the option "Vacant" is used.
        /// </summary>
        private string occupiedDaily;

        /// <summary>
        /// True when a pool, jacuzzi or hot tub is present and no pool fence is recorded.
        /// </summary>
        private bool poolUnfenced;

        private bool ApplicationPageVisited;

        /// <summary>
        /// Parsed property address; it is filled on the address form and parsed again from the same
        /// lead address on the application page.
        /// </summary>
        private StreetAddress propertyAddress;

        /// <summary>
        /// Applicant marital option from GetMaritalStatus; only "Married" is kept and everything
        /// else becomes "Single".
        /// </summary>
        private string maritalStatus;

        private bool HomeInfoPageVisited;

        /// <summary>
        /// Radio id for the pool question; the pool sub-questions are answered only when it holds
        /// the Yes id "SwimmingPoolSpaHotTub".
        /// </summary>
        private string poolRadioID;

        /// <summary>
        /// Fence radio id; the suffix "1" marks the No button, as with the diving board, slide and
        /// updates ids below.
        /// </summary>
        private string fenceID;

        private string divingBoardID;

        private string slideID;

        /// <summary>
        /// Either "UpdateProperty" or "UpdateProperty1"; only the former leads the home info page
        /// to fill the update years.
        /// </summary>
        private string anyUpdatesID;

        /// <summary>
        /// This and the plumbing and heating years are assigned only when the lead value is not
        /// blank; otherwise they stay null and the home info page skips them.
        /// </summary>
        private string wiringUpdate;

        private string plumbingUpdate;

        private string heatingUpdate;

        private bool AddressVerificationPageVisited;

        protected override void GetDefaults()
        {
        }

        protected override void OpenPolicy(string PolicyID)
        {
        }
        /// <summary>
        /// Chooses the next page handler. On the first call it attaches to any open window of the
        /// site. In hands-free mode it logs out of that window and closes it; otherwise it asks the
        /// user whether to reuse it. With no window it returns CreateSite on the first run and null
        /// afterwards. With a window it returns the DNS error or login handler, or, after the
        /// hands-free session check, the first page whose marker element is present. Because the
        /// first match wins, the order of the probes matters.
        /// </summary>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            //if site already exist, check to see if we are ready to start
            pageFound = false;
            // Takes control of an existing window whose URL contains the site's domain; if none is
            // found within the timeout, browser.Exists stays false and the no-browser branch below
            // runs.
            browser.AttachToPageByURL("atlasgeneral.com", AttachToPageTimeoutLength);//take control of page
            // Runs only on the first scan, so a window opened by this run is never questioned
            // again.
            if (firstRun && browser.Exists)
            {
                //make sure we want to use this site if it already exists
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // Logging out before closing ends the server session. If the logout alone
                    // closed the window, Exists is false and Close is skipped.
                    browser.LinkByTextClick("Logout");
                    if (browser.Exists)
                    { browser.Close(); }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A fresh TopMost form is used as the owner so the question appears above the
                    // browser. Answering No logs out and closes, while Yes leaves the session open
                    // for the handlers to fill.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Logout");
                        if (browser.Exists)
                        { browser.Close(); }
                    }
                }

            }
            // Reached when no window was found or the one found was closed just above.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    // Clearing firstRun makes CreateSite come back only once. Any later scan that
                    // finds no window returns null with pageFound false, which ends the handler
                    // chain for this site.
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
            else//if browser exist check page
            {
                // Maximize and BringToFront errors are swallowed because a window that cannot be
                // resized can still be filled.
                if (!siteMaxed)
                {
                    siteMaxed = true;//only try and maximize one time allowing the customer to continue minimize if they so desire.
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }

                pageFound = true;
                firstRun = false;

                // The DNS error URL is checked before any element probes, because the error page
                // holds none of the site's markers.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                { return DNSErrorPage; }
                else if (browser.LinkByTextExists("Agent Login"))
                {
                    // An Agent Login link means the site is logged out, so the login handler runs
                    // even if LoginVisited is already true.
                    return LoginPage;
                }
                else
                {
                    // In hands-free mode, a logged-in session that this run did not reach through
                    // LoginPage is logged out first. If the Agent Login link does not appear
                    // within one wait tick, the run cannot confirm whose session it is, so it
                    // records a zero quote and closes.
                    if (!LoginVisited && handsFree)
                    {
                        browser.LinkByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        if (!browser.LinkByTextExists("Agent Login"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }
                    // Marker probes in priority order. Any page that still shows the Get A Quote
                    // link is treated as the home page, and the coverages page is recognised by
                    // the contents amount box before the client, underwriting, application and
                    // home info markers are tried.
                    if (browser.LinkByTextExists("Get A Quote"))
                    { return HomePage; }
                    else if (browser.TextBoxByIdExists("m_amountUPP"))
                    { return CoveragesPage; }
                    else if (browser.TextBoxByIdExists("m_cltFirstName1"))
                    { return ClientInfoPage; }
                    else if (browser.SelectListByIdExists("Question1DropDown"))
                    { return UnderwritingPage; }
                    else if (browser.TextBoxByIdExists("AppAddressEmail"))
                    { return ApplicationInfoPage; }
                    else if (browser.TextBoxByIdExists("PurchaseDate"))
                    { return HomeInfoPage; }
                    else
                    {
                        // An unrecognised page returns null with pageFound true, so the window
                        // stays open without a handler.
                        return null;
                    }
                }


            }
        }
        /// <summary>
        /// Submits the login form once per run, then polls until the Login button is gone, the Get
        /// A Quote link appears, or the run is skipped or cancelled. On an invalid-credentials
        /// message it either records a zero quote and closes (hands-free), or prompts once for new
        /// credentials and resubmits them if they changed. It returns an empty string on every
        /// path.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            // LoginVisited is also read by ScanForPage, where a logged-in page without it triggers
            // the hands-free logout check.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
            // Limits the credentials prompt to once per call; after a second rejection the loop
            // only waits for the user to log in by hand.
            bool invalidRegistered = false;
            //waiting for customer to be advanced to Agent Login Page
            while (browser.ButtonByValueExists("Login") && !browser.LinkByTextExists("Get A Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                //waiting for us to get forwarded to the next page
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Invalid Login Credentials"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        // result and valid are set so the failed login is reported as invalid
                        // credentials rather than as a missing quote.
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        //customer will need to validate the new username and password and click login again.

                        if (!invalidRegistered)
                        {
                            invalidRegistered = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Holds the credentials used before the prompt, so the comparison
                            // below can tell whether the user entered different ones.
                            CarrierLoginInfo oldCLI = CLI;
                            // Get User NamePassword
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            //got new credentials
                            bool newPass = false;
                            // FillLogin is rerun only when the username or password differs, so
                            // unchanged credentials are not submitted again while the error is
                            // still shown.
                            if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)
                                newPass = true;

                            if (newPass)
                                FillLogin();

                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Opens the login dropdown, chooses agent login, and submits the username and password,
        /// locating the two inputs by their type attribute. Each step checks for a "NoPage" result,
        /// which means the page was lost, and stops without filling the rest. The result of the
        /// final sign-in click is not acted on; LoginPage's wait loop detects whether the login
        /// succeeded.
        /// </summary>
        protected override void FillLogin()
        {
            bool ConfigLoginPageCheck = false;
            infoBox.Update(browser.SafehWnd(), "Clicked Agent Login Button", LogFileName);
            if (browser.LinkByIdClick("loginBtn") == "NoPage")
            { return; }
            // The dropdown needs time to render before its Agent Login entry can be clicked.
            CF.WaitUsingTicks(2);//waiting for the login dropdown
            if (browser.LinkByTextClick("Agent Login", "Highlight", "NoRegEx") == "NoPage")
            { return; }
            if (browser.ButtonByTextClick("Login", "Highlight", "UseRegEx") == "NoPage")
            { return; }
            //waiting for Login Page
            CF.WaitUsingTicks(2);

            // The inputs are found by type "email" and "password" rather than by id, so any other
            // input of the same type on the page could match first.
            if (browser.TextBoxByAttributeSetValue("type", "email", CLI.Username) == "NoPage")
            { return; }

            if (browser.TextBoxByAttributeSetValue("type", "password", CLI.Password) == "NoPage")
            { return; }

            infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
            if (browser.ButtonByIdClick("login-btn") == "NoPage")
            {
            }

        }
        /// <summary>
        /// Starts a new quote and fills the property address form. The Get A Quote, company and
        /// line-of-business clicks run once per run. The address block has no visited guard, so it
        /// runs whenever the house number box is visible. A lost page returns "Closed
        /// Unexpectedly"; every other path returns an empty string.
        /// </summary>
        string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            //navigate through the New Quote Pages to "Client Foundation"
            if (!HomePageVisited)
            {
                HomePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Get A Quote", LogFileName);
                if (browser.LinkByTextClick("Get A Quote", "NoRegEx", "Highlight") == "NoPage")
                { return "Closed Unexpectedly"; }
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Company", LogFileName);
                // Uses the company link found by title when the page shows it; otherwise it falls
                // back to a second company link found by its text.
                if (browser.LinkByTitleExists("Statewide"))
                {
                    if (browser.LinkByTitleClick("Statewide", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    if (browser.LinkByTextClick("Spinnaker Insurance", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Line of Business", LogFileName);
                // formType is matched as exact link text, so the values from GetFormType must
                // match the site's line-of-business labels.
                if (browser.LinkByTextClick(formType, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // In hands-free mode the quote button is clicked here; otherwise the user checks
                // the choices and clicks it, and the wait below covers both cases.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName);
                    if (browser.LinkByClassClick("quote_Button", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Information and Click Quote", LogFileName, true);
                }
                CF.WaitUsingTicks(1);
            }
            // Waits while the line-of-business link is still shown and the address form has not
            // appeared. Each tick checks for two blocking messages: the county restriction and the
            // no-new-business notice.
            while (browser.LinkByTextExists(formType) && !browser.TextBoxByIdIsVisible("houseNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                //15OCT2020-ADD error checking for zip code errors
                if (browser.DivByTextExists("quoting is available in FORT BEND and HARRIS counties only", "UseRegEx"))
                {
                    // The full message text becomes the zero-quote description, so the recorded
                    // reason shows the site's own wording.
                    string Message = browser.DivByTextGetFullText("quoting is available in FORT BEND and HARRIS counties only", "UseRegEx");
                    if (handsFree)
                    {
                        // In hands-free mode a blocking message ends the run: zero quote, error
                        // result, logout and close, and the status line is cleared.
                        CreateZeroQuote(Message);
                        result = "Error";
                        valid = false;
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                    {
                        // For an interactive run the code waits until the message is gone, for
                        // example after the user changes the ZIP, and then continues the outer
                        // wait.
                        infoBox.Update(browser.SafehWnd(), Message + " Resolve issue or close site.", LogFileName, true);
                        while (browser.DivByTextExists("quoting is available in FORT BEND and HARRIS counties only", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                // Handled the same way as the county message, with the site's own text as the
                // reason.
                if (browser.DivByTextExists("No New Business In", "UseRegEx"))
                {
                    string Message = browser.DivByTextGetFullText("No New Business In", "UseRegEx");
                    if (handsFree)
                    {
                        CreateZeroQuote(Message);
                        result = "Error";
                        valid = false;
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), Message + " Resolve issue or close site.", LogFileName, true);
                        while (browser.DivByTextExists("No New Business In", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            // Fills the address form whenever it is visible; without a visited guard, a scan that
            // returns here refills the same fields.
            if (browser.TextBoxByIdIsVisible("houseNumber"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is set on this form and again on the coverages page, in each
                // case from the capped policyEffectiveDate.
                if (browser.TextBoxByIdSetValue("q_efftDate", policyEffectiveDate, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // Parsed here and kept in propertyAddress; only the number, post-direction, street
                // name and type are taken from the parse, while city, state and ZIP come straight
                // from the lead.
                propertyAddress = CF.ParseAddress(ho.Address);

                // The unit field is written only when the lead has a second address line.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("unitnumber", ho.Address2, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName);
                if (browser.TextBoxByIdSetValue("houseNumber", propertyAddress.StreetNumber, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // Only the direction after the street name is sent. For example, a parsed "NW"
                // becomes "NorthWest", while blank or unmapped values skip the field.
                string streetDirection = GetStreetDirection(propertyAddress.PostStreetDirection);
                if (!string.IsNullOrWhiteSpace(streetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Direction", LogFileName);
                    if (browser.TextBoxByIdSetValue("streetDirection", streetDirection, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                if (browser.TextBoxByIdSetValue("street", propertyAddress.StreetName, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // For example, "Blvd" becomes "BOULEVARD" after upper-casing. Types that map to an
                // empty string, such as "CV", leave the field untouched.
                string streetTYpe = GetStreetType(propertyAddress.StreetType);
                if (!string.IsNullOrWhiteSpace(streetTYpe))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName);
                    if (browser.TextBoxByIdSetValue("streetType", streetTYpe, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("city", ho.City, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // The state box is written only while it is enabled.
                if (!browser.TextBoxByIdIsDisabled("state"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.TextBoxByIdSetValue("state", ho.State, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("zipcode", ho.Zip, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Dist to Hydrant", LogFileName);
                // The hydrant distance is a select list and the fire station distance is a text
                // box, hence the different calls.
                if (browser.SelectListByIdSetBySelection("m_distHydrant", fireHydrantDistance, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                if (browser.TextBoxByIdSetValue("m_distFireStation", fireStationDistance, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // The same Next button either is clicked here or left for the user; the wait below
                // stops once the form is replaced.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByIdClick("order", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
                }
                // Blocks until the house number box is no longer visible or the run is skipped or
                // cancelled.
                while (browser.TextBoxByIdIsVisible("houseNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            // Gives the address suggestion list time to appear before it is checked for.
            CF.WaitUsingTicks(2);
            // The address selector radio marks a suggestion list. In hands-free mode the
            // suggestion is accepted by clicking the Next button at index 1 among those with that
            // text; the wait then lasts until the selector is gone.
            if (browser.RadioButtonByIdExists("addrselector"))
            {
                if (handsFree)
                {

                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByTextAndByIndexClick("Next", 1, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Address and Click Next", LogFileName, true);
                }

                while (browser.RadioButtonByIdExists("addrselector") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        string AddressVerificationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Verification Page", LogFileName);
            if (!AddressVerificationPageVisited)
            {
                AddressVerificationPageVisited = true;
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByTextClick("Next", "NoRegEx", "Highlight") == "NoPage")
                { return "Closed Unexpectedly"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Address and Click Next", LogFileName, true);
            }
            while (browser.RadioButtonByIdExists("addrselector") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";


        }
        /// <summary>
        /// Fills the coverages form once, submits it for rating, clears the follow-up dialogs, and
        /// then runs a rating loop. That loop reads the policy total while the Rate Quote button is
        /// shown: it saves the quote before the client page has run, and records the premium
        /// afterwards. A lost page returns "Closed Unexpectedly"; the hands-free failure branches
        /// close the site and return an empty string.
        /// </summary>
        string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;
                // The effective date is written again here because the coverages form has its own
                // date field.
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("m_efftDate", policyEffectiveDate, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Payment Plan", LogFileName);
                if (browser.SelectListByIdSetBySelection("m_billMode", paymentPlan, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("SquareFeet", ho.SquareFeet, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (browser.TextBoxByIdSetValue("m_yearBuild", ho.YearBuilt, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // For dwelling fire, any lead form type containing "DP-3" selects D3; everything
                // else, e.g. "DP-1: Dwelling Fire (Basic)", selects D1.
                if (formType == "Dwelling Fire")
                {
                    string FormTypeValue = ho.FormType.Contains("DP-3") ? "D3" : "D1";

                    infoBox.Update(browser.SafehWnd(), "Setting Building", LogFileName);
                    if (browser.SelectListByIdSetByValue("m_formType", FormTypeValue, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                    // Changing the form type repopulates the occupancy list, so the list is given
                    // a tick to fill before the occupancy is chosen.
                    CF.WaitUsingTicks(1);//wait for Occupancy Field to be populated

                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_occupancyType", occupancy, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
                if (browser.SelectListByIdSetBySelection("m_useAge", usage, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
                if (browser.SelectListByIdSetBySelection("m_structType", construction, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("m_dwellType", structureType, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // Homeowners fills the wind/hail and all-other-perils lists. Dwelling fire puts
                // windHail into the first list as the EC deductible. The remaining case,
                // tenant/condo or an unmapped form, uses the third list with ho6Deductible.
                if (formType == "Homeowners")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitDed1", windHail, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitDed2", aop, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else if (formType == "Dwelling Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting EC Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitDed1", windHail, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitDed3", ho6Deductible, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // Liability, medical, Coverage A and Coverage B are written only when their
                // controls exist, because some forms do not show them. Coverage C is written
                // unconditionally.
                if (browser.SelectListByIdExists("m_limitLiab"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitLiab", coverageE, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                if (browser.SelectListByIdExists("m_limitMed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_limitMed", coverageF, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                if (browser.TextBoxByIdExists("m_amountDWG"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Amt (Coverage A)", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_amountDWG", coverageA, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Contents Amt (Coverage C)", LogFileName);
                if (browser.TextBoxByIdSetValue("m_amountUPP", coverageC, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                if (browser.TextBoxByIdExists("m_amountOTS"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures (Coverage B)", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_amountOTS", coverageB, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // Catches an underwriting popup raised by the year built. The suffix is appended
                // to the zero-quote text, e.g. "Call Underwriter for Approval" becomes "Call
                // Underwriter for Approval (Year Built)".
                CheckForDialogue(" (Year Built)");

                // Roof year is filled when the box exists, and any popup it triggers is handled
                // straight away with no suffix.
                if (browser.TextBoxByIdExists("m_yearOfRoof"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_yearOfRoof", ho.UpdateRoofYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    CheckForDialogue();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName);
                // Weather claims count selected as "0" to "3"; the translator caps higher counts
                // at 3.
                if (browser.SelectListByIdSetBySelection("m_numWthClaim", numberOfClaims, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                if (browser.RadioButtonByIdClick(trampolineRadioId, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Clicked Territory Lookup", LogFileName);
                // The territory lookup must run before rating. Its result can be a single match,
                // several matches, an info dialog, or an empty table, and the steps below handle
                // each.
                if (browser.ButtonByIdClick("territory-lookup", "NoRegEx", "Highlight") == "NoPage")
                { return "Closed Unexpectedly"; }

                CF.WaitUsingTicks(1);
                // With several matches, the download icon is clicked to lock the first territory.
                // This is tried only through the Selenium driver, and any failure is ignored so
                // the later checks still run.
                if (browser.ElementByTextExists("MULTIPLE RESULTS FOUND"))
                {
                    //Click the Floppy Disk Icon to lock the Territory
                    try
                    { 
                        if (browser is Automation.AutomateChrome driver) { 
                            infoBox.Update(browser.SafehWnd(), "Clicking Territory", LogFileName);
                            IWebElement TerritoryCode = driver._driver.FindElement(By.XPath("//i[@class=\"icon-download\"]"));
                            TerritoryCode.Click();
                        }
                    }
                    catch { }
                    
                }

                // Three ticks let the territory dialogs settle before they are read.
                CF.WaitUsingTicks(3);//the page is already processing the dialog boxes

                // clicking Okay on the Info Dialog Box
                if (browser.ElementByTextExists("INFO"))
                {
                   
                    // The info dialog's text is appended to pqMessages, one line per dialog,
                    // before the dialog is dismissed.
                    pqMessages += browser.DivByIdGetText("swal2-content") + Environment.NewLine;

                    infoBox.Update(browser.SafehWnd(), "Clicked Okay", LogFileName);
                    if (browser.ButtonByTextClick("Okay", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                }

                // A second Okay button may remain after the info dialog, so it is checked
                // separately.
                if (browser.ButtonByTextExists("Okay"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Okay", LogFileName);
                    if (browser.ButtonByTextClick("Okay", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // Verifying the Territory Record
                if (browser.DivByIdExists("terrTable1_wrapper"))
                {
                    // The click call's return is compared to the empty-table text; a match means
                    // the address found no territory record.
                    if (browser.TableCellByClassAndByIndexClick("dataTables_empty", 0) == "No matching records found")
                    {
                        if (handsFree)
                        {
                            // Hands-free runs stop here with an address-not-found zero quote;
                            // interactive runs wait until the user changes the entries so the
                            // table no longer shows the empty text.
                            CreateZeroQuote("Address was not able to be validated.");
                            result = "Address Not Found";
                            valid = false;
                            browser.LinkByTextClick("Logout");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "No matching records for the address were found. Update entries or close Atlas General to continue.", LogFileName, true);
                            while (browser.TableCellByClassAndByIndexClick("dataTables_empty", 0) == "No matching records found" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else //address found now for the double click to save the record
                    {
                        // Clicks the first territory table to take its record, then searches the
                        // page for the mailed wind exclusion notice and appends a note to addDesc
                        // when it is present. Errors are logged, and the Ok check below still
                        // runs.
                        try
                        {
                            if (browser is Automation.AutomateChrome driver)
                            {
                                ReadOnlyCollection<IWebElement> TerritoryTable = driver._driver.FindElements(By.XPath("//table[@id=\"terrTable1\"]"));
                                if (TerritoryTable.Count > 0)
                                {
                                    TerritoryTable[0].Click();
                                }
                                //check to see if we need to flag that we need to exclude wind on this territory
                                ReadOnlyCollection<IWebElement> WindMustBeExcluded = driver._driver.FindElements(By.XPath("//*[contains(text(), 'Signed Wind Exclusion MUST Be Mailed To Your Underwriter.')]"));
                                if (WindMustBeExcluded.Count > 0)
                                    addDesc += " Wind must be Excluded for this Property.";
                            }
                        }
                        catch (Exception ex) //we failed to get the table, let's go to the base process.
                        {
                            Logging.writeLog("Error getting the territory table " + ex.Message, LogFileName);
                        }

                        // Pressed only if an Ok button is showing after the table click.
                        if (browser.ButtonByValueExists("Ok"))//hit ok if we actually did anything after checking for the button
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Ok", LogFileName);
                            if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
                CF.WaitUsingTicks(1);

                // The discounts dialog is skipped for tenant/condo. Homeowners adds the builder
                // and alarm credits, and every other form goes straight to the roof fields.
                if (formType != "Tenant/Condo")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Discounts", LogFileName);
                    if (browser.ButtonByValueClick("Discounts", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    CF.WaitUsingTicks(1);//wait for modal window to display
                    if (formType == "Homeowners")
                    {
                        // Accredited builder credit applies only when the lead flags it and the
                        // home is at most 10 years old. For example, an 8-year-old home qualifies
                        // and an 11-year-old one does not.
                        if (ho.AccreditedBuilder && CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 10)
                        {
                            infoBox.Update(browser.SafehWnd(), "Checked Accredited Builder", LogFileName);
                            if (browser.CheckBoxByIdCheck("m_accrBuilder1", "NoRegEx", "Highlight", "Change") == "NoPage")
                            { return "Closed Unexpectedly"; }

                            infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder Name", LogFileName);
                            // Builder names are matched partially and in upper case, so the lead's
                            // name only needs to be contained in a list entry.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("m_accrBuilder_txt", ho.AccreditedBuilderName.ToUpper(), "NoRegEx", "Highlight", "Change") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }

                        if (alarmCredit)
                        {
                            infoBox.Update(browser.SafehWnd(), "Checked Monitored Alarm", LogFileName);
                            if (browser.CheckBoxByIdCheck("m_monAlarm1", "NoRegEx", "Highlight", "Change") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }


                        // Premise certification radio, traced: deadbolts without alarm picks
                        // m_premCertfx1; alarm without deadbolts fails the first test and picks
                        // m_premCertfx2; both fail the first two tests and pick m_premCertfx3. Yes
                        // then confirms the choice.
                        if (alarmCredit || ho.underwriting.Deadbolts)
                        {
                            if (!alarmCredit)
                            {//Deadbolts =Yes m_premCertfx1
                                infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                                if (browser.RadioButtonByIdClick("m_premCertfx1", "NoRegEx", "Highlight", "Change") == "NoPage")
                                { return "Closed Unexpectedly"; }
                            }
                            else if (!ho.underwriting.Deadbolts)
                            {//Alarm = Yes m_premCertfx2
                                infoBox.Update(browser.SafehWnd(), "Setting Alarm", LogFileName);
                                if (browser.RadioButtonByIdClick("m_premCertfx2", "NoRegEx", "Highlight", "Change") == "NoPage")
                                { return "Closed Unexpectedly"; }
                            }
                            else if (alarmCredit && ho.underwriting.Deadbolts)
                            {//Both m_premCertfx3
                                infoBox.Update(browser.SafehWnd(), "Setting Both", LogFileName);
                                if (browser.RadioButtonByIdClick("m_premCertfx3", "NoRegEx", "Highlight", "Change") == "NoPage")
                                { return "Closed Unexpectedly"; }
                            }
                            infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                            if (browser.ButtonByValueClick("Yes", "NoRegEx", "Highlight", "Change") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_hailRstRoof", hailResistantRoof, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Year Installed", LogFileName);
                    // The roof update year doubles as the install year for the hail-resistant
                    // roof.
                    if (browser.TextBoxByIdSetValue("m_dtInstall", ho.UpdateRoofYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    // The OK and Yes confirmations are pressed only when present, since the dialog
                    // differs by form.
                    if (browser.ButtonByValueExists("OK"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.ButtonByValueClick("OK", "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    if (browser.ButtonByValueExists("Yes"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                        if (browser.ButtonByValueClick("Yes", "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                }


                // Replacement cost endorsement by form: homeowners and tenant/condo have their
                // own, and dwelling fire gets one only for DP-3 leads. A DP-1 lead adds none.
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                    if (formType == "Homeowners")
                    {
                        if (AddEndorsement("HO-101 Replacement Cost - Personal Property") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else if (formType == "Tenant/Condo")
                    {
                        if (AddEndorsement("HO-101 Replacement Cost") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else if (ho.FormType.Contains("DP-3"))
                    {
                        if (AddEndorsement("TDP-002 Replacement Cost (TDP-3) - Personal Property Only") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                }

                // Law and ordinance endorsement: "10%" selects the 10 radio, and any other
                // non-blank value selects the 25 radio.
                if (!string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Cost-Codes", LogFileName);
                    if (formType == "Homeowners")
                    {
                        if (AddEndorsement("HO-135 Construction Cost-Codes") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        //TDP-027 Construction Cost-Codes

                        if (ho.FormType.Contains("DP-3"))
                        {
                            if (AddEndorsement("TDP-027 Construction Cost-Codes") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }
                        else
                        {
                            if (AddEndorsement("TDP-026 Construction Cost-Codes") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }
                    }
                    if (ho.AdditionalLawOrdinance == "10%")
                    {
                        if (browser.RadioButtonByIdClick("m_fmRadio10", "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("m_fmRadio25", "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.ButtonByValueClick("OK", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // Wind exclusion endorsement when the lead excludes wind/hail: homeowners, DP-3
                // and other dwelling forms each use a different endorsement.
                if (ho.WindHailDeductible == "Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm, Hurricane, and Hail Exclusion", LogFileName);
                    if (formType == "Homeowners")
                    {
                        if (AddEndorsement("HO-140 Windstorm, Hurricane, and Hail Exclusion") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        if (ho.FormType.Contains("DP-3"))
                        {
                            if (AddEndorsement("TDP-001A Wind Exclusion (TDP-3)") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }
                        else
                        {
                            if (AddEndorsement("TDP-001 Wind Exclusion") == "NoPage")
                            { return "Closed Unexpectedly"; }
                        }
                    }
                    //22Jan2020- Did Not Verify How Not Offered Appears on Atlas General's Quote Site, Used Their warning message in its place.
                    if (browser.DivByIdGetText("atlas-dialog-2").Contains("Invalid territory code for adding endorsement TDP-001."))
                    {
                        // If the dialog reports an invalid territory for the wind exclusion, a
                        // note is added to the description and the dialog is closed with Ok.
                        addDesc += " Invalid territory code for adding Wind Exclusion. ";
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                }

                // Personal injury is added only for homeowners, and the follow-up dialog, which
                // opens after a delay, is answered No.
                if (ho.PersonalInjuryCoverage && formType == "Homeowners")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                    if (AddEndorsement("HO-201 Personal Injury Coverage") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    CF.WaitUsingTicks(1);//it does not open right away

                    infoBox.Update(browser.SafehWnd(), "Clicked NO", LogFileName);
                    if (browser.ButtonByNameClick("bt_no", "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }


                // Loss assessment is added when the digits of the lead value are anything other
                // than "0", and never for dwelling fire.
                if (CF.GetNumbersOnly(ho.LossAssessment) != "0" && formType != "Dwelling Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    // The endorsement follows structureType. "Dwelling/Townhouse", from the
                    // tenant/condo mapping, contains "Townhouse" and so gets the townhouse form;
                    // "Condo" gets the condominium form; everything else gets the neighborhood
                    // form.
                    if (structureType.Contains("Townhouse"))
                    {
                        if (AddEndorsement("HO-310 Townhouse Loss Assessment Coverage") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else if (structureType == "Condo")
                    {
                        if (AddEndorsement("HO-382 Condominium Loss Assessment Coverage") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                    else//Single Family, Duplex?
                    {
                        if (AddEndorsement("HO-315 Neighborhood Loss Assessment Cov.") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }

                    // The amount dialog is filled only if its value box appears; the digits of the
                    // lead value are typed and saved.
                    if (browser.TextBoxByIdExists("m_fmValue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Amount", LogFileName);
                        if (browser.TextBoxByIdSetValue("m_fmValue", CF.GetNumbersOnly(ho.LossAssessment), "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }

                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.ButtonByNameClick("t_save", "NoRegEx", "Highlight") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                }

                if (ho.IdentityTheft && formType != "Dwelling Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Fraud Expense Coverage.", LogFileName);
                    if (AddEndorsement("HO-58244 Identity Fraud Expense Coverage.") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }


                // Additional insured is added when both co-applicant first and last names exist,
                // and not for dwelling fire. Three confirm buttons with slightly different value
                // texts follow, and each one must be found for the page to continue.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && formType != "Dwelling Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Insured", LogFileName);
                    if (AddEndorsement("HO-301 Additional Insured") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Additional Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("m_fmAdditonal", "Section 1 AND Section 2 Occupant", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.ButtonByValueClick(" OK  ", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                    if (browser.ButtonByValueClick("OK", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                    if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }


                // The unit owners rental endorsement applies only to rental use of a condo
                // structure.
                if (ho.UsageType == "Rental" && structureType == "Condo")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners", LogFileName);
                    if (AddEndorsement("HO-380 Unit Owners Rental Form  A-B") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // submit the coverages page
                infoBox.Update(browser.SafehWnd(), "Clicked Rate Quote", LogFileName);
                // Submits the form for rating; the checks below deal with what the site shows in
                // response.
                if (browser.ButtonByValueClick("Rate Quote", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }
                CF.WaitUsingTicks(1);

                // Handles the rating dialog. A prohibited risk becomes a zero quote; a minimum
                // dwelling value note is accepted and the quote is re-rated.
                CheckForErrorDiv2();
                //15OCT2020-Atlas has a dialog that shows if the quote screen does not save we should save it via Client Page
                if (browser.ElementByTextExists("You Must Save your Quote to Proceed"))
                {
                    // After the save-required dialog, ClientInfoPage runs from here. It fills and
                    // saves the client record and sets ClientInfoPageVisited, so the rating loop
                    // below records premiums instead of saving first.
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    ClientInfoPage();
                }

                //15JUN2021 - Atlas 5.7 Added a Check for any additional dialog boxes that were added
                if (browser.ButtonByValueExists("Ok"))
                {
                    // Extra Ok dialogs can follow rating; each check dismisses one if it is
                    // present, with a tick between them for a second dialog to appear.
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // 22JUN2021 - Atlas 5.8 Double Check the Message box that came up.
                CF.WaitUsingTicks(1);
                if (browser.ButtonByValueExists("Ok"))
                {
                    
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                       
                }
            }

            // Cleared so a total read on an earlier visit is not taken as the current rating.
            theQuote = "";
            // This loop keeps running while the rating page is up. A zero total keeps polling
            // because rating may not have finished.
            while (browser.ButtonByValueExists("Rate Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.ButtonByValueExists("Rate Quote"))
                {
                    // A visible error area is checked on each pass, so a prohibited risk ends the
                    // run before a total is read.
                    if (browser.DivByIdExists("errArea"))
                    {
                        CheckForErrorDiv();
                    }

                    // Digits of the cell after the "Policy Total" label; "0" keeps the loop
                    // polling.
                    theQuote = CF.GetNumbersOnly(browser.TableCellByTextGetNextSiblingText("Policy Total"));
                    //new v5.45 1/22/2020 get current coverages for logging.
                    GetCurrentCoverages();
                    // With a nonzero total, PQ has been refreshed by GetCurrentCoverages just
                    // above, so the recorded coverages match this total.
                    if (theQuote != "0")
                    {
                        // The premium is recorded only once the client page has run. Before that,
                        // the quote is saved, which takes the site to the client page, and the
                        // method returns once the rating page is gone.
                        if (ClientInfoPageVisited)
                        {
                            Premium();
                        }
                        else
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Save Quote", LogFileName);
                                // The save button moves the site off the rating page; the wait
                                // below ends when the Rate Quote button disappears.
                                if (browser.ButtonByValueClick("Print / Save Quote", "NoRegEx", "Highlight") == "NoPage")
                                { return "Closed Unexpectedly"; }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Print / Save Quote", LogFileName, true);
                            }
                            while (browser.ButtonByValueExists("Rate Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);

                            return "";
                        }
                    }
                }
                // Ticks between polls while the rating page is still up without a usable total.
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";

        }
        /// <summary>
        /// Fills the client record once: name, email, the mailing-address choice, the parsed
        /// mailing address, and the transfer-to-application box. It then saves (hands-free) or
        /// prompts, and waits until the first name box is gone. CoveragesPage also calls it
        /// directly after the save-required dialog.
        /// </summary>
        string ClientInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Information Page", LogFileName);

            if (!ClientInfoPageVisited)
            {
                // Set before any field is written, so a lost page mid-fill still counts as visited
                // and the rating loop can go on to record premiums.
                ClientInfoPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltFirstName1", client.NameFirst, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltLastName1", client.NameLast, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_cltEmail1", client.EmailAddress, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }


                // An exact string comparison; "12 Oak St" and "12 Oak Street" count as different,
                // so the No radio is chosen and the mailing fields below are filled from the
                // client address.
                if (client.Address == ho.Address)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Same as Mailing address", LogFileName);
                    if (browser.RadioButtonByIdClick("sameAsMailingRBtnY", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Same as Mailing address", LogFileName);
                    if (browser.RadioButtonByIdClick("sameAsMailingRBtnN", "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                }

                // The mailing fields are always filled from the parsed client address, even when
                // the same-as-property radio was chosen.
                StreetAddress addr = CF.ParseAddress(client.Address);
                //the page splits the address a little differently than it is entered so flip the client address to new variables.
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_unitnumber", client.Address2, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltHouseNum1", addr.StreetNumber, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                string streetDirection = GetStreetDirection(addr.PostStreetDirection);
                if (!string.IsNullOrWhiteSpace(streetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Direction", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_cltStreetDir1", streetDirection, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }


                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltStreet1", addr.StreetName, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                string streetTYpe = GetStreetType(addr.StreetType);
                if (!string.IsNullOrWhiteSpace(streetTYpe))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName);
                    if (browser.TextBoxByIdSetValue("m_cltStreetType1", streetTYpe, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltCity1", client.City, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The select list holds full state names, so the lead's abbreviation is expanded
                // first.
                if (browser.SelectListByIdSetBySelection("m_cltState1", CF.GetStateFromAbrev(client.State), "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("m_cltZip1", client.Zip, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }
                // Checks the box that carries this address onward to the application; its result
                // is not checked.
                browser.CheckBoxByIdCheck("m_tranAddrToApp1");

            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                // In hands-free mode the save button, found by its id, is clicked here; otherwise
                // the user saves, and the wait covers both.
                if (browser.ButtonByIdClick("verifyaddress", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save", LogFileName, true);
            }




            // Blocks until the first name box is gone, the sign that the save moved the site
            // forward.
            while (browser.TextBoxByIdExists("m_cltFirstName1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Records the current total when it is nonzero and differs from wo, the last recorded
        /// value. It then watches the policy total while the rating page is up and returns as soon
        /// as a different nonzero total appears. CoveragesPage's loop then reads and records that
        /// total, so each re-rate the user runs produces its own quote entry.
        /// </summary>
        string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // wo keeps the last premium recorded, so the same total is never recorded twice.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PremiumText = wo;


                if (handsFree)
                {
                    // Hands-free runs record the quote, log out without waiting, close any browser
                    // message dialog, and close the window, ending the rating loop.
                    CreateQuote();//just call create quote since we can not know for certain what the result is until now. 

                    browser.LinkByTextClick("Logout", "HighLight", "NoRegEx", "NoWait");
                    if (CF.DialogBoxExist("Message from webpage"))
                    {
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    //make sure we did not get any unexpected dialog boxes.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    // Interactive runs record the quote and leave the site open, so the user can
                    // adjust the description, keep going, or close the site.
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close the " + CarrierName + " site to continue with next quote, or click Next to continue filling out Client Information.", LogFileName, true);
                }
            }




            // Polls the total each tick. If the user changes coverages and re-rates to a new
            // nonzero total, the loop breaks so the caller records it.
            while (browser.ButtonByValueExists("Rate Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Digits of the policy total cell, passed on to CF.GetNumbersAndDecimalOnly before
                // the comparison with wo.
                string TestQuote = CF.GetNumbersOnly(browser.TableCellByTextGetNextSiblingText("Policy Total"));
                // 29OCT2020 - Found this dirty hack to remove the cents from the quote $805.12 
                TestQuote = CF.GetNumbersAndDecimalOnly(TestQuote);
                if (TestQuote != wo && TestQuote != "0")
                {
                    break;
                }

            }

            return "";
        }
        /// <summary>
        /// Answers the underwriting questions once. Select lists are found through their label
        /// text, and radio questions through the numeric index in the id of the label's next
        /// element. After each answer it checks for an underwriting popup. It then clicks Next
        /// (hands-free) or prompts, and waits while the last radio button it clicked still exists.
        /// </summary>
        string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            // Holds the id of the last radio button clicked; the final wait watches it. It stays
            // empty if no radio question was found.
            string radioId = "";

            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;

                // The select id is the id of the element right after the label with this exact
                // text; an empty id is passed on when the label is absent.
                string labelId = GetFieldIDByLabel("Have you ordered your Insurance Score & Loss History Report?");
                infoBox.Update(browser.SafehWnd(), "Setting Have you ordered your Insurance Score & Loss History Report?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, "No", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }


                // Cancel closes the prompt that appears after the report question is answered No.
                infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName);
                if (browser.ButtonByValueClick("Cancel", "NoRegEx", "Highlight") == "NoPage")
                { return "Closed Unexpectedly"; }

                labelId = GetFieldIDByLabel("Does the report indicate the score is :");
                infoBox.Update(browser.SafehWnd(), "Setting Does the report indicate the score is :", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, "Acceptable", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                labelId = GetFieldIDByLabel("Are there any losses due to water damage from a plumbing system?");
                infoBox.Update(browser.SafehWnd(), "Setting Are there any losses due to water damage from a plumbing system?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, plumbingLosses, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // The count and amount boxes appear only after plumbing losses are answered Yes.
                if (plumbingLosses == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting ", LogFileName);
                    // Count and total amount of plumbing claims, summed by the translator.
                    if (browser.TextBoxByIdSetValue("Question5NumOfLosses1", plumbingLossesCount.ToString(), "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting ", LogFileName);
                    if (browser.TextBoxByIdSetValue("Question5NumOfLosses2", plumbingLossesAmount.ToString(), "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                labelId = GetFieldIDByLabel("Are there any losses due to water damage from an appliance?");
                infoBox.Update(browser.SafehWnd(), "Setting Are there any losses due to water damage from an appliance?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, "No", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                // An empty id means the question is absent; when present, it is answered by the
                // user.
                labelId = GetFieldIDByLabel("Does Atlas have the primary dwelling with HO-225?");

                // 29JUN2021 - Sometimes a primary dwelling does have the HO-225 but the insured does not have it completed.
                if (!string.IsNullOrWhiteSpace(labelId))
                {
                    string answer = "";
                    // A modal combo box placed at the stored coordinates blocks until the user
                    // picks Yes or No, with No preselected. It appears in hands-free runs too.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Does Atlas have the primary dwelling with HO-225?", LogFileName, true);

                    CB = new FormFixComboBox(xCoordinate, yCoordinate)
                    {
                        txtMessage = { Text = "Please Select Does Atlas have the primary dwelling with HO-225?" },
                        cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
                        lblEntry = { Text = "primary dwelling with HO-225?" },
                        TopMost = true
                    };
                    CB.ShowDialog();

                    answer = CB.cboComboBox.Text;
                    infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling a secondary or seasonal residence?", LogFileName);
                    if (browser.SelectListByIdSetBySelection(labelId, answer, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);

                    
                }

                labelId = GetFieldIDByLabel("Is the dwelling a secondary or seasonal residence?");
                infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling a secondary or seasonal residence?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, secondaryResidence, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                labelId = GetFieldIDByLabel("Does the risk have any existing damage including flood damages which have not been properly repaired?");
                infoBox.Update(browser.SafehWnd(), "Setting Does the risk have any existing damage including flood damages which have not been properly repaired?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, "No", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                // "Yes" when the roof update year is more than 15 years back, as set in the
                // translator.
                labelId = GetFieldIDByLabel("Is the age of roof greater than 15 years?");
                infoBox.Update(browser.SafehWnd(), "Setting Is the age of roof greater than 15 years?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, roofAgeGreaterThan15Years, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);

                labelId = GetFieldIDByLabel("Is the roofing material 100% composition shingle over all living areas?");
                infoBox.Update(browser.SafehWnd(), "Setting Is the roofing material 100% composition shingle over all living areas?", LogFileName);
                if (browser.SelectListByIdSetBySelection(labelId, roofingMaterialCompositionShingle, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                CheckForDialogue(onUnderwritingPage: true);


                // 10OCT2020 - Change the radio button selection to use qut0 (Yes) or qut1 (No)
                int radioIndex = GetRadioIndexByLabel("Is the risk isolated, not visible to neighbors or situated on more than a total of 20 acres including adjoining property?");
                // An index of 0 doubles as the not-found value, so a question whose label is
                // missing, or whose next element's id has no digits, is skipped.
                if (radioIndex != 0)
                {
                    // For example, index 12 gives "qut12" for a true answer and "qut13" for a
                    // false one.
                    radioId = GetRadioIDUsingIndex(ho.underwriting.NotVisible, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the risk isolated, not visible to neighbors or situated on more than a total of 20 acres including adjoining property?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = GetRadioIndexByLabel("Is there any daycare, farming other business activities or rented rooms on the premises?");
                if (radioIndex != 0)
                {
                    // Any non-blank business-on-premises value other than "No" answers Yes.
                    radioId = GetRadioIDUsingIndex(!string.IsNullOrWhiteSpace(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No", radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is there any daycare, farming other business activities or rented rooms on the premises?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                // The remaining questions get the index by stripping the digits from
                // GetFieldIDByLabel's id. This matches GetRadioIndexByLabel, except that lookup
                // errors are caught and turn into an index of 0.
                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Are there any dogs from the restricted list or exotic pets on the premises?")));
                if (radioIndex != 0)
                {
                    // Answers Yes when any lead dog breed is on the restricted list.
                    radioId = GetRadioIDUsingIndex(restrictedDog, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Are there any dogs from the restricted list or exotic pets on the premises?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is there an unfenced swimming pool, hot tub, similar structure or does the home have an indoor pool on the premises?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(poolUnfenced, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is there an unfenced swimming pool, hot tub, similar structure or does the home have an indoor pool on the premises?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                    
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is any structure on the premises being constructed, reconstructed, renovated or remodeled?")));
                if (radioIndex != 0)
                {
                    // Yes when the lead marks the home as under construction or under renovation.
                    radioId = GetRadioIDUsingIndex(ho.UnderConstruction || ho.UnderRenovation, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is any structure on the premises being constructed, reconstructed, renovated or remodeled?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is there any unusual/atypical liability exposure?")));
                if (radioIndex != 0)
                {
                    // This question and several below are always answered No, whatever the lead
                    // holds.
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is there any unusual/atypical liability exposure?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the dwelling of unusual or unique design which could include but not limited to a dwelling converted from commercial property, portable buildings (Morgan Buildings, Pacific Yurts), apartment houses?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the dwelling of unusual or unique design which could include but not limited to a dwelling converted from commercial property, portable buildings (Morgan Buildings, Pacific Yurts), apartment houses?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the dwelling or any other structure located wholly or partially over water?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(ho.underwriting.OverWater, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the dwelling or any other structure located wholly or partially over water?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the current roof an overlay of the previous roof or are any portions of the roof flat over living areas?")));
                if (radioIndex != 0)
                {
                    // Answers Yes only when the lead roof shape is exactly "Flat".
                    radioId = GetRadioIDUsingIndex(ho.RoofShape == "Flat", radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the current roof an overlay of the previous roof or are any portions of the roof flat over living areas?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }


                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the dwelling a mobile or modular home?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the dwelling a mobile or modular home?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Has the applicant had a policy that has been cancelled, non-renewed, or rescinded on the basis of material misrepresentation in the past 3 years?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(ho.underwriting.InsuranceCanceled, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Has the applicant had a policy that has been cancelled, non-renewed, or rescinded on the basis of material misrepresentation in the past 3 years?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the house vacant?")));
                if (radioIndex != 0)
                {
                    // Yes only when the usage type is exactly "Vacant".
                    radioId = GetRadioIDUsingIndex(ho.UsageType == "Vacant", radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the house vacant?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the risk located 2 miles or more from \"Major Bodies of Salt Water\" except in Aransas & San Patricio counties where a 1/2 mile or more is acceptable?")));
                if (radioIndex != 0)
                {
                    // True only when the miles to coast parse to more than 2; for example "3.5"
                    // answers Yes.
                    radioId = GetRadioIDUsingIndex((CF.ConvertStringToDouble(ho.MilesToCoast) > 2), radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the property more than 2 miles away of salt water?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Does the dwelling have more than 2 solar panels?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Does the dwelling have more than 2 solar panels?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Does the risk have a basement with a sump pump?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Does the risk have a basement with a sump pump?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }

                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Has the applicant(s) ever been convicted or currently under investigation for arson, fraud, or other insurance related offenses?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(ho.underwriting.Conviction, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Has the applicant(s) ever been convicted or currently under investigation for arson, fraud, or other insurance related offenses?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }
                radioIndex = CF.ConvertStringToInteger(CF.GetNumbersOnly(GetFieldIDByLabel("Is the dwelling on a barrier island or on land completely surrounded by water?")));
                if (radioIndex != 0)
                {
                    radioId = GetRadioIDUsingIndex(false, radioIndex);
                    infoBox.Update(browser.SafehWnd(), "Selecting Is the dwelling on a barrier island or on land completely surrounded by water?", LogFileName);
                    if (browser.RadioButtonByIdClick(radioId, "NoRegEx", "Highlight") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    //Inserted custom checkdialogue to handle 3 questions dialoge boxes coming in as required
                    CheckForDialogue(onUnderwritingPage: true);
                }
            }

            // Hands-free clicks the application button. Otherwise the user checks the answers and
            // clicks Next, and the wait that follows lasts until the last clicked radio button is
            // gone.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("goApplication", "NoRegEx", "Highlight", "Change") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            //only verify answers when all the steps are ready.

            while (browser.RadioButtonByIdExists(radioId) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            //Page changed to next page

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the application page once: email, co-applicant details, the effective date
        /// confirmation, previous address, property address, marital status, birth date and
        /// occupation. It never clicks forward itself; it always prompts the user and then waits
        /// until the email box is gone.
        /// </summary>
        string ApplicationInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Application Page", LogFileName);
            if (!ApplicationPageVisited)
            {
                ApplicationPageVisited = true;
                // Dismisses an Ok dialog if one is showing; the result is not checked.
                browser.ButtonByValueClick("Ok");

                if (!string.IsNullOrWhiteSpace(email))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue("AppAddressEmail", email, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                // Co-applicant fields are filled only when both names exist and the page shows the
                // co-applicant block.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && browser.TextBoxByIdExists("SpNameFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co App First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("SpNameFt", client.CoApplicantNameFirst, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Co App Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("SpNameMd", client.CoApplicantNameMiddle, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Co App Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("SpNameLt", client.CoApplicantNameLast, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    // The co-applicant marital status is mapped like the applicant's: anything
                    // except "Married" becomes "Single".
                    if (!string.IsNullOrEmpty(client.CoApplicantMaritalStatus))
                    {
                        string CoAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("CoMaritalStatus", CoAppMaritalStatus, "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("CoDateOfBt", client.CoApplicantDateOfBirth, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                    if (browser.TextBoxByIdSetValue("CoApplicantOcp", client.CoApplicantOccupation, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Is Eff Date Correct?", LogFileName);
                // Confirms that the effective date shown on the application is correct.
                if (browser.RadioButtonByIdClick("EffAnsY", "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // The previous address comes from the lead service by client id. A null result
                // skips the field.
                PreviousAddress pa = new PreviousAddress();//getting the session
                pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                if (pa != null)
                {
                    // Joined as "Address Address2, City, State, Zip"; an empty second line leaves
                    // a double space after the street.
                    string prevAddr = pa.Address + " " + pa.Address2 + ", " + pa.City + ", " + pa.State + ", " + pa.Zip;
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("PreAddress1", prevAddr, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }
                }

                //User Start entering the property address and the client address is defaulted in.
                propertyAddress = CF.ParseAddress(ho.Address);

                // Only the street number, street name, city and ZIP are written here; unit,
                // direction and street type are not.
                infoBox.Update(browser.SafehWnd(), "Setting Property Street Number", LogFileName);
                if (browser.TextBoxByIdSetValue("LocaAddress1St1", propertyAddress.StreetNumber, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                //18OCT2020- corrected for the page names the streetname input different from just street
                infoBox.Update(browser.SafehWnd(), "Setting Property Street Name", LogFileName);
                if (browser.TextBoxByIdSetValue("LocaAddress1St2", propertyAddress.StreetName, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName);
                if (browser.TextBoxByIdSetValue("LocaAddress1Ct", ho.City, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("LocaAddress1Zp", ho.Zip, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("MaritalStatus", maritalStatus, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("DateOfBt", client.DateOfBirth, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantOcp", client.Occupation, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

            }
            // The prompt is shown in hands-free runs as well, because this page has no automatic
            // submit.
            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            while (browser.TextBoxByIdExists("AppAddressEmail") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the home details once: roof, size, stories, occupancy, values, purchase date, pool
        /// answers and update years. It then waits for the user to move past the page, and after
        /// that until the site is closed. It sets valid to false before returning.
        /// </summary>
        string HomeInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Info Page", LogFileName);

            if (!HomeInfoPageVisited)
            {
                HomeInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                if (browser.SelectListByIdSetBySelection("RoofMaterial", roofMaterial, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("SquareFeet", ho.SquareFeet, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                if (browser.SelectListByIdSetBySelection("NumOfStories", stories, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("Occupancy", occupancy, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Occupied Daily", LogFileName);
                if (browser.SelectListByIdSetBySelection("OccupiedDaily", occupiedDaily, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                // Replacement cost and market value are both filled with the lead's Coverage A.
                if (browser.TextBoxByIdSetValue("ReplacementCost", ho.CoverageA, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                if (browser.TextBoxByIdSetValue("PurchaseDate", ho.PurchaseDate, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName);
                if (browser.TextBoxByIdSetValue("MarketValue", ho.CoverageA, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                if (browser.RadioButtonByIdClick(poolRadioID, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // Fence, diving board and slide are answered only when the pool Yes radio was
                // chosen; the diving board and slide both follow the single diving board/slide
                // flag.
                if (poolRadioID == "SwimmingPoolSpaHotTub")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Approved Fence", LogFileName);
                    if (browser.RadioButtonByIdClick(fenceID, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Diving Board", LogFileName);
                    if (browser.RadioButtonByIdClick(divingBoardID, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Slide", LogFileName);
                    if (browser.RadioButtonByIdClick(slideID, "NoRegEx", "Highlight", "Change") == "NoPage")
                    { return "Closed Unexpectedly"; }

                }
                infoBox.Update(browser.SafehWnd(), "Setting Have there been any updates to the property?*", LogFileName);
                if (browser.RadioButtonByIdClick(anyUpdatesID, "NoRegEx", "Highlight", "Change") == "NoPage")
                { return "Closed Unexpectedly"; }

                // Update years are filled only when the Yes radio was chosen, and each year only
                // when it has a value.
                if (anyUpdatesID == "UpdateProperty")
                {
                    if (!string.IsNullOrWhiteSpace(wiringUpdate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wiring Update", LogFileName);
                        if (browser.TextBoxByIdSetValue("WiringUpdateYear", wiringUpdate, "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrWhiteSpace(plumbingUpdate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update", LogFileName);
                        if (browser.TextBoxByIdSetValue("PlumbingUpdateYear", plumbingUpdate, "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }

                    if (!string.IsNullOrWhiteSpace(heatingUpdate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Update", LogFileName);
                        if (browser.TextBoxByIdSetValue("HeatingUpdateYear", heatingUpdate, "NoRegEx", "Highlight", "Change") == "NoPage")
                        { return "Closed Unexpectedly"; }
                    }
                }
            }


            infoBox.Update(browser.SafehWnd(), "All Info to be entered by BelmeRo is completed. . . Exit the quote or click Next to continue with the Application.", LogFileName, true);
            //wait for square feet to disappear
            while (browser.SelectListByIdExists("NumOfStories") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            // Once the stories list is gone, the code keeps waiting while the window exists and
            // reports a URL, so control returns only after the user closes the site or the run is
            // skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "BelmeRo will resume once the site is closed", LogFileName, true);

            while (browser.Exists && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            valid = false;
            return "";
        }
        /// <summary>
        /// Copies the coverages on the rating page into PQ so each recorded premium carries the
        /// values actually rated. It runs on every pass of the rating loop. Homeowners reads A, B
        /// and C from the page; other forms take A from the lead. Deductibles are reduced to digits
        /// and then formatted by DeductibleFormatter.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            //18OCT2020- new check to see if homeowners page form was ddefaulted in, as this one did not show the triple play drops
            // 21Jan2021 Copied from clearskyquoting site to populate PQ fields for DataBase
            // added other coverages and named it as stated
            if (formType == "Homeowners")
            {
                // Coverage amounts are read back from the page because the site may have changed
                // them, for example by raising Coverage A to its minimum.
                PQ.CoverageA = browser.TextBoxByIdGetValue("m_amountDWG");
                PQ.CoverageB = browser.TextBoxByIdGetValue("m_amountOTS");
                PQ.CoverageC = browser.TextBoxByIdGetValue("m_amountUPP");
                //LOTS - 241351
                if (browser.SelectListByIdExists("m_limitLiab"))
                {
                    PQ.CoverageE = browser.SelectListByIdGetSelection("m_limitLiab");
                    PQ.CoverageF = browser.SelectListByIdGetSelection("m_limitMed");
                }

            }
            else
            {
                // Non-homeowners forms may not show a Coverage A box, so the lead's value is used.
                PQ.CoverageA = ho.CoverageA;
                PQ.CoverageC = browser.TextBoxByIdGetValue("m_amountUPP");
                //LOTS - 241351
                if (browser.SelectListByIdExists("m_limitLiab"))
                {
                    PQ.CoverageE = browser.SelectListByIdGetSelection("m_limitLiab");
                    PQ.CoverageF = browser.SelectListByIdGetSelection("m_limitMed");
                }
               
            }
            //LOTS - 241351
            if (browser.SelectListByIdExists("m_limitDed2"))
                PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("m_limitDed2"));
            // Each deductible is read only when its list exists; otherwise PQ keeps its earlier
            // value, which is still passed through the formatter below.
            if (browser.SelectListByIdExists("m_limitDed1"))
                PQ.WindHailDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("m_limitDed1"));

            // 22JUN2021 Check for replacement cost selected
            if (browser.SelectListByIdGetAllSelections("varSel").Contains("Replacement Cost"))
                PQ.OptionalPersonalPropertyReplacementCost = true;

            //Added Hard Formatting (02FEB2020) have not seen an instance of Atlas showing a % yet this is a guess at their hard formatting.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            // The same formatter is applied to both deductibles so dollar and percent values are
            // stored in one consistent shape.
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }
        /// <summary>
        /// Builds an XPath string literal that is safe for any quoting. For example, abc becomes
        /// 'abc', and It's becomes "It's". A value with both kinds, such as a'b"c, becomes
        /// concat('a',"'",'b"c'). A null value gives ''.
        /// </summary>
        private static string XPathLiteral(string value)
        {
            value = value ?? "";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
        /// <summary>
        /// Returns the id of the first element after the first label whose text equals the given
        /// text, or contains it when UseRegEx is true. It returns an empty string when the label is
        /// missing, the label has no following element, the browser is not Selenium-driven, or any
        /// lookup throws.
        /// </summary>
        private string GetFieldIDByLabel(string text, bool UseRegEx = false)
        {
            try
            {
                if (browser is Automation.AutomateChrome driver)
                {
                    ReadOnlyCollection<IWebElement> labelList;
                    if (UseRegEx)
                        labelList = driver._driver.FindElements(By.XPath("//label[contains(text(), " + XPathLiteral(text) + ")]"));
                    else
                        labelList = driver._driver.FindElements(By.XPath("//label[text()=" + XPathLiteral(text) + "]"));
                    if (labelList.Count > 0)
                        return labelList[0].FindElements(By.XPath("./following-sibling::*"))[0].GetAttribute("id");
                    else
                        return "";
                }
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Returns the digits of the id of the element after the matching label, as an integer,
        /// e.g. "qut12" gives 12; it returns 0 when no label matches or the browser is not
        /// Selenium-driven. There is no catch here, so a label with no following element lets the
        /// indexing exception reach the caller.
        /// </summary>
        private int GetRadioIndexByLabel(string text, bool UseRegEx = false)
        {
            if (browser is Automation.AutomateChrome driver)
            {
                ReadOnlyCollection<IWebElement> labelList;
                if (UseRegEx)
                    labelList = driver._driver.FindElements(By.XPath("//label[contains(text(), " + XPathLiteral(text) + ")]"));
                else
                    labelList = driver._driver.FindElements(By.XPath("//label[text()=" + XPathLiteral(text) + "]"));
                if (labelList.Count > 0)
                    return CF.ConvertStringToInteger(CF.GetNumbersOnly(labelList[0].FindElements(By.XPath("./following-sibling::*"))[0].GetAttribute("id")));
                else
                    return 0;
            }
            else
                return 0;
        }
        /// <summary>
        /// Yes/No radios sit in adjacent ids: the index itself is Yes and the next index is No,
        /// e.g. (true, 7) gives "qut7" and (false, 7) gives "qut8".
        /// </summary>
        private string GetRadioIDUsingIndex(bool condition, int index)
        {
            return condition ? "qut" + index : "qut" + (index + 1);
        }

        /// <summary>
        /// Checks the rating page's error area. Only a visible error containing both "Error :" and
        /// "Prohibited Risk" produces a message; any other error returns at once without waiting. A
        /// message creates a zero quote in both modes. Hands-free runs then log out and close;
        /// interactive runs wait for the user to clear the error.
        /// </summary>
        private void CheckForErrorDiv()
        {
            if (browser is Automation.AutomateChrome driver)
            {
                ReadOnlyCollection<IWebElement> errorDiv = driver._driver.FindElements(By.XPath("//*[@id=\"errArea\"]"));
                if (errorDiv.Count > 0 && errorDiv[0].Displayed)
                {
                    string message = "";
                    // Other errors in the area are left for the user and the rating loop.
                    if (!string.IsNullOrWhiteSpace(errorDiv[0].Text) && errorDiv[0].Text.Contains("Error :"))
                    {
                        if (errorDiv[0].Text.Contains("Prohibited Risk"))
                            message = "Prohibited Risk";
                    }
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        CreateZeroQuote(message);
                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.LinkByTextClick("Logout");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with the next quote.", LogFileName, true);
                        // errorDiv[0] is the element found before the wait. If the page reloads,
                        // Displayed can throw a stale element exception, which ends the wait.
                        try
                        {
                            // Waits on the element found before the prompt. A page reload makes it
                            // stale, and the caught exception ends the wait.
                            while (errorDiv[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                        catch (StaleElementReferenceException) { }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the dialog shown after rating. A prohibited-risk dialog becomes a zero quote with
        /// the dialog's first inner text, and the run closes (hands-free) or waits for the dialog
        /// to close. A minimum-dwelling-value dialog is noted in the description, dismissed, and
        /// followed by a second rate request. Any exception, such as a missing inner div, is
        /// swallowed.
        /// </summary>
        private void CheckForErrorDiv2()
        {
            try
            {
                if (browser is Automation.AutomateChrome driver)
                {
                    ReadOnlyCollection<IWebElement> errorDiv = driver._driver.FindElements(By.XPath("//div[@id=\"atlas-dialog-2\"]"));
                    if (errorDiv.Count > 0)
                    {
                        IWebElement container = errorDiv[0];
                        string message = "";
                        // A case-sensitive match on the lower-case word; the message is the text
                        // of the dialog's first child div.
                        if (container.Text.Contains("prohibited"))
                        {
                            ReadOnlyCollection<IWebElement> messageContainer = container.FindElements(By.XPath("./div"));
                            message = messageContainer[0].Text;
                        }
                        // Every digit in the dialog's whole text goes into the description note,
                        // so any other number in the message is joined into the same digit string.
                        if (container.Text.Contains("Minimum Dwelling value for your Square Footage"))
                        {
                            string updatedSite = CF.GetNumbersOnly(container.Text);
                            addDesc = addDesc + "Updated Coverage A to site's minimum of $" + updatedSite;
                            infoBox.Update(browser.SafehWnd(), "Clicked Ok", LogFileName);
                            if (browser.ButtonByValueClick("Ok", "NoRegEx", "Highlight") == "NoPage")
                            { return; }

                            infoBox.Update(browser.SafehWnd(), "Clicked Rate Quote Again", LogFileName);
                            if (browser.ButtonByValueClick("Rate Quote", "NoRegEx", "Highlight", "Change") == "NoPage")
                            { return; }
                            return;
                        }

                        if (!string.IsNullOrWhiteSpace(message))
                        {
                            CreateZeroQuote(message);
                            if (handsFree)
                            {
                                result = "Error";
                                valid = false;
                                browser.LinkByTextClick("Logout");
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return;
                            }
                            infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with the next quote.", LogFileName, true);
                            // Waits while the dialog is displayed; a page reload makes the element
                            // stale, and the outer catch ends the wait.
                            while (container.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Picks one endorsement from the endorsement list by its full text and clicks the add
        /// link. It returns "Closed Unexpectedly" when either step reports "NoPage", otherwise an
        /// empty string. Dialogs the endorsement opens are handled by the caller.
        /// </summary>
        private string AddEndorsement(string item)
        {
            if (browser.SelectListByIdSetBySelection("m_Endorlist", item, "NoRegEx", "Highlight", "Change") == "NoPage")
            { return "Closed Unexpectedly"; }
            if (browser.LinkByIdClick("bt_add", "NoRegEx", "Highlight") == "NoPage")
            { return "Closed Unexpectedly"; }
            return "";
        }


        /// <summary>
        /// Handles a visible site popup. Texts about underwriter approval, no new business, or a
        /// prohibited risk are treated as refusals: they create a zero quote (not on the
        /// underwriting page) with fieldSet appended, and hands-free runs log out and close. For
        /// any visible popup, including ones with other text, the method then waits while the popup
        /// stays displayed. All exceptions, including stale elements after a reload, end the method
        /// quietly.
        /// </summary>
        private void CheckForDialogue(string fieldSet = "", bool onUnderwritingPage = false)
        {
            try
            {
                if (browser is Automation.AutomateChrome driver)
                {
                    ReadOnlyCollection<IWebElement> errorDiv = driver._driver.FindElements(By.XPath("//div[@class=\"popup_Atlas\"]"));
                    string message = "";
                    if (errorDiv.Count > 0 && errorDiv[0].Displayed)
                    {
                        ReadOnlyCollection<IWebElement> messageContainer = errorDiv[0].FindElements(By.XPath("./div"));
                        if (messageContainer.Count > 0)
                        {
                            IWebElement container = messageContainer[0];

                            if (container.Displayed)
                            {
                                if (container.Text.Contains("Call Underwriter for Approval"))
                                    message = container.Text;
                                else if (container.Text.Contains("No New Business"))
                                    message = container.Text;
                                //2020-09-02-The server returned the following information: 'Risk is prohibited, your underwriter has the contact information'.
                                else if (container.Text.Contains("Risk is prohibited"))
                                    message = container.Text;

                                if (!string.IsNullOrWhiteSpace(message))
                                {
                                    // On the underwriting page no zero quote is created, so the
                                    // refusal text is only shown or ends the hands-free run.
                                    if (!onUnderwritingPage)
                                        CreateZeroQuote(container.Text + fieldSet);
                                    if (handsFree)
                                    {
                                        // A refusal found here is reported as needing underwriting
                                        // approval rather than as a general error.
                                        result = "Needs Underwriting Approval";
                                        valid = false;
                                        browser.LinkByTextClick("Logout");
                                        browser.Close();
                                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                        return;
                                    }
                                    infoBox.Update(browser.SafehWnd(), message + ", Fix issues or close site to continue.", LogFileName, true);
                                }
                            }
                            // For an interactive refusal this waits until the user closes the
                            // popup or the site; a popup with no refusal text waits the same way.
                            while (browser.Exists && !string.IsNullOrWhiteSpace(browser.GETURL()) && container.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Turns the lead into the site values stored in the private fields; it must run before any
        /// page handler reads them. formType is set before GetUsageType and GetStructureType
        /// because both read it. The claims are fetched from the lead service and counted here. It
        /// returns true on every path.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The lead date passes through CF.DateSetPolicyEffectiveDate, and a date more than 120
            // days out is replaced by today plus 120 days in month/day/year form.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            //27OCT2020 - if date is more than 120 days after the eff date sites will deny the quote
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 120)
                policyEffectiveDate = DateTime.Now.AddDays(120).ToString("MM/dd/yyyy");

            email = CF.GetValidEMail(client.EmailAddress);

            maritalStatus = GetMaritalStatus(client.MaritalStatus);

            formType = GetFormType(ho.FormType);

            aop = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            windHail = GetWindHailDeductible(ho.WindHailDeductible);
            coverageA = ho.CoverageA;
            // Homeowners clamps Coverage B and C against Coverage A, which may add notes to
            // addDesc. Other forms keep the lead's Coverage C and derive the third deductible from
            // the wind/hail choice and Coverage C.
            if (formType == "Homeowners")
            {
                coverageB = SetCoverageB(ho.CoverageB, coverageA);
                coverageC = SetCoverageC(ho.CoverageC, coverageA);
            }
            else
            {
                coverageC = ho.CoverageC;
                ho6Deductible = GetHO6Deductible(ho.WindHailDeductible, coverageC);
            }
            coverageD = ho.CoverageD;

            coverageE = GetCoverageE(ho.CoverageE);

            coverageF = GetCoverageF(ho.CoverageF);

            fireHydrantDistance = GetFireHydrant(ho.FireHydrant);

            fireStationDistance = GetFireStation(ho.FireStation);

            // Maps the trampoline answer to the Yes or No radio id on the coverages page.
            trampolineRadioId = ho.underwriting.Trampoline ? "m_trampY" : "m_trampN";//qut0 - Yes field - not the label

            // A central fire alarm or a burglar alarm counts for the alarm credit.
            alarmCredit = ho.FireAlarm.Contains("Central") || ho.BurglarAlarm.Contains("Burglar");

            hailResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);

            // Only rental usage is treated as a tenant-occupied property.
            occupancy = ho.UsageType == "Rental" ? "Tenant" : "Owner";

            usage = GetUsageType(ho.UsageType);

            // A construction description containing "Stucco" wins first, then an exact "Brick
            // Veneer"; otherwise the construction type maps masonry to "Brick" and everything else
            // to "Frame".
            construction = ho.Construction.Contains("Stucco") ? "Stucco" : ho.Construction == "Brick Veneer" ? "Brick Veneer" : GetConstructionType(ho.ConstructionType);

            structureType = GetStructureType(ho.StructureType);

            paymentPlan = GetBillTo(ho.BillTo);

            //claims from FrontDoor
            List<Claim> claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            // Counts weather-related claims and totals plumbing claims. For example, two hail
            // claims and one plumbing claim give numberOfClaims "2", plumbingLossesCount 1 and
            // plumbingLosses "Yes".
            int weatherClaims = 0;
            plumbingLossesCount = 0;
            plumbingLossesAmount = 0;
            foreach (Claim claim in claims)
            {
                if (CF.IsClaimWeatherRelated(claim))
                    weatherClaims++;

                // Only a claim detail of exactly "Plumbing" counts toward the plumbing answers.
                if (claim.ClaimDetail == "Plumbing")
                {
                    plumbingLossesAmount += CF.ConvertStringToInteger(claim.Amount);
                    plumbingLossesCount += 1;
                }
            }
            // The claims list tops out at 3, so for example 5 weather claims are sent as "3".
            if (weatherClaims > 3)
                weatherClaims = 3;

            numberOfClaims = weatherClaims.ToString();

            plumbingLosses = plumbingLossesCount > 0 ? "Yes" : "No";

            // Uses the mapped usage, so a seasonal tenant/condo lead, which maps to "Primary",
            // answers No.
            secondaryResidence = (usage == "Secondary" || usage == "Seasonal") ? "Yes" : "No";

            // More than 15 years since the roof update answers Yes; exactly 15 answers No.
            roofAgeGreaterThan15Years = CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) > 15 ? "Yes" : "No";

            // Only these two shingle types count as composition shingle.
            roofingMaterialCompositionShingle = ho.RoofMaterial == "Composite Shingle" || ho.RoofMaterial == "Architectural Shingle" ? "Yes" : "No";

            // A pool other than "None", a jacuzzi or a hot tub, together with no pool fence, makes
            // the property count as having an unfenced pool.
            poolUnfenced = (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" || ho.Jacuzzi || ho.HotTub) && !ho.PoolFence;

            // Breeds are stored separated by '*'; each part is compared exactly and
            // case-sensitively, so "Pit Bull*Beagle" matches but "pit bull" would not.
            string[] dogBreeds = ho.underwriting.DogBreeds.Split('*');

            string[] restricted = { "Akita", "Chow Chow", "Doberman Pinscher", "Mastiff", "Pit Bull", "Rottweiler", "German Shepherd", "Wolf" };

            restrictedDog = dogBreeds.Intersect(restricted).Any();

            // Composition shingle wins; otherwise exact "Metal" or "Wood Shingle" map to their
            // options, and everything else is "Other".
            roofMaterial = roofingMaterialCompositionShingle == "Yes" ? "Composition" : ho.RoofMaterial == "Metal" ? "Metal" : ho.RoofMaterial == "Wood Shingle" ? "Wood" : "Other";

            stories = GetStories(ho.Stories);

            // Non-vacant homes answer Yes; vacant homes pick the "Vacant" option.
            occupiedDaily = ho.UsageType != "Vacant" ? "Yes" : "Vacant";

            // Pool radio ids; the "1" suffix marks No. The fence, diving board and slide ids
            // follow the same pattern.
            poolRadioID = !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" ? "SwimmingPoolSpaHotTub" : "SwimmingPoolSpaHotTub1";

            fenceID = ho.PoolFence ? "ApprovedFence" : "ApprovedFence1";

            divingBoardID = ho.PoolDivingboardSlide ? "DivingBoard" : "DivingBoard1";

            slideID = ho.PoolDivingboardSlide ? "Slide" : "Slide1";

            // The updates radio is Yes when any of the electrical, plumbing or heating update
            // years is present, and each present year is kept for the home info page.
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) || !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) || !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
            {
                anyUpdatesID = "UpdateProperty";

                if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
                    wiringUpdate = ho.UpdateElectricalYear;

                if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
                    plumbingUpdate = ho.UpdatePlumbingYear;

                if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                    heatingUpdate = ho.UpdateHeatingYear;
            }
            else
            {
                anyUpdatesID = "UpdateProperty1";
            }

            if (handsFree)
            {
            }
            //all values filled correctly
            return true;
        }

        /// <summary>
        /// Maps lead stories to the site list: "1" and "1.5" give "1"; "2", "2.5" and "Bi-Level"
        /// give "2"; "3", "4" and "Tri-Level" give "3"; anything else gives an empty string.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                    return "1";
                case "2":
                case "2.5":
                case "Bi-Level":
                    return "2";
                case "3":
                case "4":
                case "Tri-Level":
                    return "3";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only "Married" passes through; every other value, including null, falls to the default
        /// "Single".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Married":
                    return "Married";
                case "Single":
                case "Widowed":
                case "Divorced":
                case "Separated":
                default:
                    return "Single";
            }
        }


        /// <summary>
        /// Chooses the third deductible for tenant/condo. A dollar wind/hail value is turned into a
        /// percent of Coverage C, e.g. $1,000 on $50,000 is 2%, which gives "1%", while $200 on
        /// $50,000 is 0.4%, which gives "1/2%". Percent or excluded values give "1%". When the
        /// all-other-perils deductible is "$250", the option with the $250 suffix is picked. Any
        /// other value returns an empty string.
        /// </summary>
        private string GetHO6Deductible(string Submitted, string CovC)
        {
            if (Submitted.Contains("$"))
            {
                // If Coverage C parses to zero, the division gives infinity, which is above 0.5
                // and so selects the 1% option.
                double percent = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovC))) * 100;
                if (percent <= 0.5)
                {
                    if (ho.AllOtherPerilsDeductible == "$250")
                        return "1/2% /$250";//split by spaces that is why there are no spaces
                    else
                        return "1/2%";
                }
                else
                {
                    if (ho.AllOtherPerilsDeductible == "$250")
                        return "1%/ $250";//split by spaces that is why there are no spaces
                    else
                        return "1%";
                }

            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                    case "1%":
                    case "2%":
                    case "3%":
                    case "4%":
                    case "5%":
                    case "10%":

                        if (ho.AllOtherPerilsDeductible == "$250")
                            return "1%/ $250";//split by spaces that is why there are no spaces
                        else
                            return "1%";

                }
                return "";
            }
        }

        /// <summary>
        /// Removes the space in the class names, e.g. "Class 3" gives "Class3"; empty, "None" and
        /// unknown values give "None".
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "None";
                case "Class 1":
                    return "Class1";
                case "Class 2":
                    return "Class2";
                case "Class 3":
                    return "Class3";
                case "Class 4":
                    return "Class4";
                default:
                    return "None";

            }
        }

        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "";
                case "Very Good":
                    return "";
                case "Average":
                    return "Acceptable";
                case "Below Average":
                    return "";
                case "Poor":
                    return "Acceptable";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only "Mortgage Billed" bills the mortgagee; every other value, including the insured
        /// plans, bills the insured.
        /// </summary>
        private string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "Bill Mortgagee(in full only)";
                case "Insured Pay Plan":
                case "Insured Full Pay":
                    return "Bill Insured";
                default:
                    return "Bill Insured";
            }
        }
        /// <summary>
        /// Maps the lead's full form descriptions to the site's line-of-business link text; any
        /// other text gives an empty string, which then takes the non-homeowners branches.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-6: Condo Owners Policy":
                    return "Tenant/Condo";
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "Dwelling Fire";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Secondary keeps its value; seasonal stays seasonal except for tenant/condo, where it
        /// becomes "Primary". Rental and unknown usages are sent as "Primary".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return formType == "Tenant/Condo" ? "Primary" : "Seasonal";
                case "Rental":
                    return "Primary";
                default:
                    return "Primary";

            }
        }

        /// <summary>
        /// Masonry becomes "Brick"; frame, mixed and unknown types become "Frame".
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    return "Brick";
                case "Frame":
                case "Mixed Masonry-Frame":
                    return "Frame";
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// For tenant/condo, houses, multi-family homes and townhouses all become
        /// "Dwelling/Townhouse", with "Condo" and "Apartment" passed through and unknown types
        /// empty. For other forms, townhouses and rowhouses give "Townhouse", duplex stays
        /// "Duplex", and everything else, including unknown types, gives "Dwelling".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            if (formType == "Tenant/Condo")
            {
                switch (Submitted)
                {
                    case "Single Family":
                    case "Mobile Home":
                    case "Triplex":
                    case "Quadplex":
                    case "Duplex":
                        return "Dwelling/Townhouse";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Dwelling/Townhouse";
                    case "Condo":
                        return "Condo";
                    case "Apartment":
                        return "Apartment";
                    default:
                        return "";
                }
            }
            switch (Submitted)
            {
                case "Single Family":
                case "Triplex":
                case "Quadplex":
                    return "Dwelling";//config filter for Dwelling Well Maintained (18)
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse";
                case "Duplex":
                    return "Duplex";
                default:
                    return "Dwelling";
            }
        }

        /// <summary>
        /// Keeps Coverage B between 10% and 80% of Coverage A and notes any change in addDesc. For
        /// example, with A 200000 and B 10000, B is 5% and becomes 20000; with B 180000, B is 90%
        /// and becomes 160000; 10% and 80% themselves are kept.
        /// </summary>
        private string SetCoverageB(string covB, string covA)
        {
            double dhc1 = CF.ConvertStringToDouble(covB);
            double dhc2 = CF.ConvertStringToDouble(covA);
            double result = (dhc1 / dhc2) * 100;
            if (result < 10)//lowest is 10% allowed 
            {
                addDesc = addDesc + "Coverage B was increased to the site's minimum of 10% of Coverage A. ";
                return (dhc2 * .1).ToString();
            }
            else if (result > 80)//max is 80% allowed
            {
                addDesc = addDesc + "Coverage B was reduced to the site's max of 80% of Coverage A. ";
                return (dhc2 * .8).ToString();
            }
            else
            {  //in between leave alone
                return covB;
            }
        }


        /// <summary>
        /// Sets Coverage C for homeowners. A custom amount is raised to 60% of A only when
        /// replacement cost is chosen, lowered to 80% when above it, and otherwise kept. A percent
        /// choice uses that percent of A with a floor of 60% with replacement cost and 30% without.
        /// For example, with A 200000 and "45%", C is 120000 with replacement cost and 90000
        /// without.
        /// </summary>
        private string SetCoverageC(string covC, string covA)
        {
            double dhc1 = CF.ConvertStringToDouble(covC);
            double dhc2 = CF.ConvertStringToDouble(covA);

            if (ho.CoverageCPercent == "Custom")
            {
                double result = (dhc1 / dhc2) * 100;
                if (result < 60 && ho.OptionalPersonalPropertyReplacementCost)
                {
                    addDesc = addDesc + "Coverage C was increased to the site's minimum of 60% of Coverage A when Replacement Cost is selected.";
                    return (dhc2 * .6).ToString();
                }
                else if (result > 80)
                {
                    addDesc = addDesc + "Coverage C was reduced to the site's max of 80% of Coverage A.";
                    return (dhc2 * .8).ToString();
                }
                else
                {  //in between leave alone
                    return covC;
                }
            }
            else //specified as a percent so set the Contents coverage based on the BelmeRoSite Percent Selection
            {
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    // Every choice at or below 60%, "0% - Excluded" included, becomes 60%, and any
                    // unlisted choice defaults to 60%.
                    switch (ho.CoverageCPercent)//#max coverage C is now 80%
                    {//#these are now 60% because of Replacement cost.
                        case "0% - Excluded":

                        case "20%":
                        case "25%":
                        case "30%":
                        case "35%":
                        case "40%":
                        case "45%":
                        case "50%":
                        case "55%":
                        case "60%":
                            return (dhc2 * .6).ToString();
                        case "65%":
                            return (dhc2 * .65).ToString();
                        case "70%":
                            return (dhc2 * .70).ToString();
                        case "75%":
                            return (dhc2 * .75).ToString();
                        default:
                            return (dhc2 * .6).ToString();

                    }
                }
                else//there is a no replacement cost available
                {
                    // Without replacement cost, choices at or below 30%, "0% - Excluded" included,
                    // become 30%, and any unlisted choice also gets 30%.
                    switch (ho.CoverageCPercent)
                    {
                        case "0% - Excluded":

                        case "20%":
                        case "25%":
                        case "30%":
                            return (dhc2 * .3).ToString();
                        case "35%":
                            return (dhc2 * .35).ToString();
                        case "40%":
                            return (dhc2 * .4).ToString();
                        case "45%":
                            return (dhc2 * .45).ToString();
                        case "50%":
                            return (dhc2 * .50).ToString();
                        case "55%":
                            return (dhc2 * .55).ToString();
                        case "60%":
                            return (dhc2 * .60).ToString();
                        case "65%":
                            return (dhc2 * .65).ToString();
                        case "70%":
                            return (dhc2 * .70).ToString();
                        case "75%":
                            return (dhc2 * .75).ToString();
                    }
                    return (dhc2 * .3).ToString();
                }
            }
        }

        /// <summary>
        /// Liability options top out at $300,000: $0 and $100,000 give $100,000; $400,000 up to
        /// $1,000,000 give $300,000; unlisted amounts give an empty string.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    return "$200,000";
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$300,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// $0 is sent as the lowest option, $500; $10,000 is lowered to $5,000; unlisted amounts
        /// give an empty string.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "$500";//Excluded
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                    return "$3,000";//dead zone no options between 
                case "$4,000":
                    return "$4,000";
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Dollar deductibles of $1,000 and above collapse to $1,000. "Excluded" is sent as "1 %",
        /// and 5% and 10% as "5 %". Percent options carry a space before the percent sign to match
        /// the site's option text, and unlisted values give an empty string.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return "$500";
                case "$1,000":
                case "$2,000":
                case "$2,500":
                case "$5,000":
                    return "$1,000";
                case "Excluded":
                case "1%":
                    return "1 %";
                case "2%":
                    return "2 %";
                case "3%":
                    return "3 %";
                case "4%":
                    return "4 %";
                case "5%":
                case "10%":
                    return "5 %";
                default:
                    return "";
            }
        }
        /// <summary>
        /// $100 rises to $250, $2,500 and $5,000 fall to $1,000, and unlisted values default to
        /// $1,000; percent values gain a space before the sign.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                    return "1 %";
                case "2%":
                    return "2 %";
                case "5%":
                    return "5 %";
                case "$100":
                case "$250":
                    return "$250";
                case "$500":
                    return "$500";
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    return "$1,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// "More than 5 Miles" gives "5"; blank, "Within 5 Miles" and any other value give "4".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "4";
                case "More than 5 Miles":
                    return "5";
                default:
                    return "4";
            }
        }

        /// <summary>
        /// "More than 1000 Feet" gives "1001-1500"; blank, "Within 1000 Feet" and any other value
        /// give "1-500".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "1-500";
                case "More than 1000 Feet":
                    return "1001-1500";
                default:
                    return "1-500";
            }
        }

        /// <summary>
        /// Expands a one- or two-letter compass abbreviation, e.g. "SE" gives "SouthEast"; blank
        /// and unknown values give an empty string, so the caller skips the field.
        /// </summary>
        private string GetStreetDirection(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "N":
                    return "North";
                case "NE":
                    return "NorthEast";
                case "NW":
                    return "NorthWest";
                case "S":
                    return "South";
                case "SE":
                    return "SouthEast";
                case "SW":
                    return "SouthWest";
                case "E":
                    return "East";
                case "W":
                    return "West";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Upper-cases the abbreviation and maps it to the site's street type word, e.g. "Pkwy"
        /// gives "PARKWAY" and "CT" gives "CIRCLE". Types the site has no entry for, such as "CV",
        /// "ISLE", "MNR", "STRM" and "XING", and any unlisted type return an empty string, so the
        /// caller leaves the field blank.
        /// </summary>
        private string GetStreetType(string Submitted)
        {
            switch (Submitted.ToUpper())
            {//#BelmeRo Value    #Carrier Value
                case "AVE":

                    return "AVENUE";
                case "BLVD":

                    return "BOULEVARD";
                case "DR":

                    return "DRIVE";
                case "ST":

                    return "STREET";
                case "RD":

                    return "ROAD";
                case "ALY":

                    return "ALLEY";
                case "BYP":

                    return "BYPASS";
                case "CIRCLE":

                    return "CIRCLE";
                case "CIR":

                    return "CIRCLE";
                case "CV":

                    return ""; //Empty
                case "CRES":

                    return "CRESCENT";
                case "CT":

                    return "CIRCLE";
                case "HWY":

                    return "HIGHWAY";
                case "ISLE":

                    return ""; //Empty
                case "LOOP":

                    return "LOOP";
                case "LN":

                    return "LANE";
                case "LANE":

                    return "LANE";
                case "MNR":

                    return ""; //empty
                case "PATH":

                    return "PATH";
                case "PKWY":

                    return "PARKWAY";
                case "PL":

                    return "PLACE";
                case "PT":

                    return "POINT";
                case "ROW":

                    return "ROW";
                case "RUN":

                    return "RUN";
                case "SQ":

                    return "SQUARE";
                case "STRM":

                    return ""; //Empty
                case "TER":
                case "TERRACE":

                    return "TERRACE";
                case "TRCE":

                    return "TERRACE";
                case "TRL":

                    return "TRAIL";
                case "WALK":

                    return "WALK";
                case "WAY":

                    return "WAY";
                case "XING":

                    return ""; //Empty
                default:
                    return "";
            }
        }
    }
}
