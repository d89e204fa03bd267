/*
 * Drives a carrier's homeowner (HO) and dwelling (DP) quoting website through a browser wrapper
 * and turns a lead into a rated quote. CarrierSpecificTranslator loads the login and converts the
 * lead's values into the option text and limits the site accepts. GetDefaults loads the user's
 * saved endorsement choices. ScanForPage attaches to the open browser, identifies the current page
 * from the controls on it, and returns a callback to CreateSite, LoginPage, Policy,
 * UnderwritingTab or Main. Per-page visited flags make each form fill happen once, however often
 * the page is scanned. Main fills the form, rates it, runs underwriting and hands the premium to
 * GetQuote. In hands-free mode failures close the browser with a zero quote; in manual mode the
 * code prompts the agent and waits.
 */
namespace CyviRix
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using OpenQA.Selenium;
    using CyviRix.Automation;
    using CyviRix.EllaNia;

    /// <summary>
    /// Carrier-specific overrides on top of WebSitePropertyCarrier. The page and translator state
    /// below is per instance, and the visited flags are only ever set to true here, so each page
    /// handler fills its page at most once per instance.
    /// </summary>
    public sealed class Site_ColumbiaLloyds_Home : WebSitePropertyCarrier
    {
        private string siteName;
        private string carrier;
        private string sFile;
        private string hfFile;

        /// <summary>
        /// Forwards every argument unchanged to the base constructor and does no work of its own.
        /// </summary>
        public Site_ColumbiaLloyds_Home(FormBelmeRo MainForm, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(MainForm, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Used in on-screen messages, in the already-open dialog and as the key for looking up and
        /// rechecking login credentials.
        /// </summary>
        public override string CarrierName { get => "Columbia Lloyds"; }
        /// <summary>
        /// Stamped onto each CarrierDefault record saved from the endorsement dialogs. Every get
        /// builds a new Guid from the same fixed string, so the value is constant.
        /// </summary>
        public override Guid Carrier_Id { get => new Guid("a0ff27db-33b1-11ea-b9f6-000d3a7ae61a"); }

        public FormBelmeRo MainForm { get; set; }
        /// <summary>
        /// Set from the stored carrier login in CarrierSpecificTranslator and replaced in LoginPage
        /// when the agent corrects the credentials; FillLogin types whatever is here at the time it
        /// runs.
        /// </summary>
        public string userName { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Makes ScanForPage maximize and raise the window only on the first scan that finds an
        /// existing browser.
        /// </summary>
        public bool siteMaxed { get; set; }
        /// <summary>
        /// Raw premium text read from the summary label, before it is reduced to digits and a
        /// decimal point for the stored quote.
        /// </summary>
        public string theQuote { get; set; }
        /// <summary>
        /// Reference number read from the quote page; GetQuote stores it as the quote's PolicyId.
        /// </summary>
        public string pid { get; private set; }
        /// <summary>
        /// The Policy and Main handlers check and set these flags so that repeated scans of the
        /// same page do not click or type twice.
        /// </summary>
        public bool PolicyVisited { get; private set; }
        public bool MainVisited { get; private set; }
        /// <summary>
        /// This group of underwriting flags is copied from the lead in CarrierSpecificTranslator;
        /// GetUnderwritingAnswers reads several of them to decide which question rows are answered
        /// Yes.
        /// </summary>
        public bool farm { get; private set; }
        public bool bankruptcy { get; private set; }
        public bool foreclosure { get; private set; }
        public bool forSale { get; private set; }
        public bool underConstruction { get; private set; }
        public bool boardingHouse { get; private set; }
        public bool felony { get; private set; }
        /// <summary>
        /// Effective date in MM/dd/yyyy form as typed into the quote date box;
        /// CarrierSpecificTranslator pushes it to 30 days out when the lead's date is more than 30
        /// days away.
        /// </summary>
        public string policyEffectiveDate { get; private set; }
        public string fireStation { get; private set; }
        public string fireHydrant { get; private set; }
        public string phoneNumber { get; private set; }
        public string wallConstruction { get; private set; }
        public string roofMaterial { get; private set; }
        /// <summary>
        /// Coverage limits held as digit-only strings so they can be typed straight into the site's
        /// text boxes and parsed by CheckCoveragesMax.
        /// </summary>
        public string coverageA { get; private set; }
        public string coverageB { get; private set; }
        public string coverageC { get; private set; }
        public string coverageCOffPremises { get; private set; }
        public string coverageE { get; private set; }
        public string coverageF { get; private set; }
        /// <summary>
        /// Deductible option text such as "2.0%" or "$500", chosen from the lead's deductible
        /// relative to coverage A.
        /// </summary>
        public string windHail { get; private set; }
        public string allOtherPerils { get; private set; }
        /// <summary>
        /// Stays null unless the lead asks for additional law and ordinance coverage;
        /// SetEndorsements skips the endorsement when it is blank.
        /// </summary>
        public string lawOrd { get; private set; }
        public string coverageD { get; private set; }
        /// <summary>
        /// Stays null unless the lead asks for water backup coverage; SetEndorsements skips the
        /// water damage endorsement when it is blank.
        /// </summary>
        public string waterDamage { get; private set; }
        public bool UnderwritingVisited { get; private set; }
        public bool dwellingUW { get; private set; }
        public bool unnacceptableAnimals { get; private set; }
        public bool secondary { get; private set; }
        public bool triplex { get; private set; }
        public bool business { get; private set; }
        /// <summary>
        /// Answer for the underwriting row currently being filled; GetUnderwritingAnswers writes it
        /// and UnderwritingTab selects it immediately afterwards.
        /// </summary>
        public string yesNo { get; private set; }
        /// <summary>
        /// Id of the applicant-name text box chosen in Main, since HO and DP forms use different
        /// ids.
        /// </summary>
        public string tempID { get; private set; }
        /// <summary>
        /// Either "OWNER OCCUPIED" or "TENANT OCCUPIED"; it drives the DP coverage C override, the
        /// DP occupancy list and whether DP liability is read back.
        /// </summary>
        public string occupancy { get; private set; }
        /// <summary>
        /// HO and DP are set independently from substrings of the lead's form type; most branches
        /// test HO and treat every other case as the dwelling form.
        /// </summary>
        public bool HO { get; private set; }
        public bool DP { get; private set; }
        public bool withinCityLimit { get; private set; }
        public string residenceGlassCoverage { get; private set; }
        public string TVCoverage { get; private set; }
        public string roofCosmeticDamageCoverage { get; private set; }
        public int index { get; private set; }
        /// <summary>
        /// Set by UnderwritingTab from whether the site moves past the underwriting step; Main
        /// checks it straight after to decide whether to end with a zero quote.
        /// </summary>
        public bool insurable { get; private set; }

        /// <summary>
        /// Choices offered in the automatic increase of limits dialog; "No" means the endorsement
        /// is left off.
        /// </summary>
        internal List<string> IncreaseLimitsPercentages = new List<string>() { "No", "2%", "4%", "6%", "8%" };
        /// <summary>
        /// The use flags are set by GetDefaults and decide whether SetEndorsements prompts the
        /// agent for that endorsement; a true flag means the saved-default lookup ran without an
        /// exception.
        /// </summary>
        public bool useTVCoverage { get; private set; }
        public bool useGlassCoverage { get; private set; }
        public bool useRoofCosmetic { get; private set; }
        public bool useIncreaseOfLimits { get; private set; }
        public bool useTVCoverageAmount { get; private set; }
        public int scanLoopCount { get; private set; }
        /// <summary>
        /// Percentage text such as "4%" chosen for automatic increase of limits; null, blank or
        /// "No" leaves the endorsement off.
        /// </summary>
        public string autoIncreaseLimits { get; private set; }
        /// <summary>
        /// Limit typed into the TV and radio antenna box; it comes from a saved default or from
        /// GetTVCoverageAmount.
        /// </summary>
        public string TVCoverageAmount { get; private set; }

        /// <summary>
        /// Fills the credentials once, then polls every tick while the login link is still on the
        /// page. An invalid-credential message ends a hands-free run with a zero quote and closes
        /// the browser. In manual mode the agent is asked once per call to fix the credentials,
        /// which are reloaded and typed again only if they changed. The method always returns an
        /// empty string.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName);
            // Limits the credential dialog to one showing per call, so a second failed login
            // leaves the loop waiting for the agent to log in by hand or close the site.
            bool hasBeenValidatedAlready = false;

            // Wait for page to progress, otherwise this would mess up a lot of other code in this site.  They could have put
            // us right on the Search screen from the previous quote.
            while (browser.LinkByIdExists("lnkLogin") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The first check passes no log file name and the second does; both look for the
                // site's error text while the login link remains.
                if (browser.SpanByTextExists("Invalid Password entered") || browser.SpanByTextExists("Invalid Login Name entered", LogFileName))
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
                        if (!hasBeenValidatedAlready)
                        {
                            hasBeenValidatedAlready = true;
                            infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);

                            // Opens the credential check for this carrier and the lead's state in
                            // upper case, so the agent can enter new values before they are
                            // reloaded.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                            // Reloads the credentials after the check dialog. FillLogin reads userName
                            // and password, which are updated below, so it sends the refreshed values.
                            CLI = LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, "", false);
                            // Tracks whether either value differs from what was typed, so the form
                            // is refilled only when there is something new to send.
                            bool UpdateAgntAccount = false;

                            if (userName != CLI.Username)
                            {
                                UpdateAgntAccount = true;
                                userName = CLI.Username;
                            }

                            if (password != CLI.Password)
                            {
                                UpdateAgntAccount = true;
                                password = CLI.Password;
                            }

                            if (UpdateAgntAccount)
                                FillLogin();
                        }
                    }
                }
            }

            // Reached once the login link is gone or quoting was moved on or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Logs the admin and browser state, then on the first call only creates a fresh browser
        /// instance and opens the login URL. A failed instance creation yields a zero quote and
        /// marks the run invalid. Navigation is tried up to three times with five-tick pauses, and
        /// each failure is only logged, so the next scan decides what page, if any, is showing.
        /// </summary>
        protected override string CreateSite()
        {
            if (CF.ProgramRunningAsAdmin())
                Logging.writeLog("Program Running as Admin", LogFileName);
            else
                Logging.writeLog("***** Program NOT Running as Admin *****", LogFileName);

            if (browser is AutomateChrome)
            {
                Logging.writeLog("Browser used: Chrome", LogFileName);
            }

            infoBox.Update(browser.SafehWnd(), "Creating Site", LogFileName);
            // Create New Session
            if (!CreateSiteVisited)
            {
                CreateSiteVisited = true;
                // A false result means no browser to drive, so pageFound is cleared and the scan
                // loop gets nothing to act on.
                if (!browser.CreateNewInstance(NoAddons, true))
                {
                    CreateZeroQuote("Error initializing browser, check logfiles for details.");
                    valid = false;
                    pageFound = false;
                    return "";
                }

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Maximizing Page", LogFileName);
                    browser.Maximize();
                    browser.BringToFront();
                    browser.Visible = true;
                    browser.WaitForComplete(30);
                    infoBox.Update(browser.SafehWnd(), "Creating Login Page", LogFileName);
                    // Pauses after maximizing so the new window has settled before the login URL
                    // is requested.
                    CF.WaitUsingTicks(5);
                    browser.GoTo(GetCreateSiteURL());
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Creating Site: " + ex.Message, LogFileName);
                    try
                    {
                        CF.WaitUsingTicks(5);
                        Logging.writeLog("Creating Login Page Again", LogFileName);
                        if (browser != null)
                            browser.GoTo(GetCreateSiteURL());
                    }
                    catch (Exception ex2)
                    {
                        Logging.writeLog("Second Attempt: Error Creating Site: " + ex2.Message, LogFileName);
                        try
                        {
                            CF.WaitUsingTicks(5);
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
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// Attaches to the carrier's page by URL and returns the handler for the page that is
        /// showing, or null. On the first run an already-open session is closed in hands-free mode
        /// or, in manual mode, kept or closed by the agent's choice. With no browser, the first run
        /// returns CreateSite and later runs return null with pageFound false.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            browser.AttachToPageByURL("agentree.com", AttachToPageTimeoutLength, true);

            // Only the first scan of a run asks about a pre-existing session; later scans treat an
            // open browser as the one this run created.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // The session is saved and exited before the window is closed, and the window
                    // is closed only if it still exists after the click.
                    browser.DivByTextClick("Save and Exit", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {

                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." +
                        Environment.NewLine + Environment.NewLine +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName +
                            " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.DivByTextClick("Save and Exit", "NoRegEx");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // After the first run a missing browser means the agent closed it or a handler closed
            // it, which ends the scan with no page.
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
            else
            {
                // Window errors are ignored because maximizing is cosmetic and must not stop page
                // detection.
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

                pageFound = true;
                firstRun = false;

                // The checks run in this order on purpose. Login is tested first. Policy needs the
                // Search link but also needs the telephone and name boxes to be absent, because
                // the Search link is also present on the Main page. Underwriting is tested before
                // Main.
                if (browser.TextBoxByIdExists("tbxUserId"))
                    return new PageCallback(LoginPage);
                else if (browser.LinkByTextExists("Search", "NoRegEx") && !browser.TextBoxByIdExists("ctl00_MasterMainContentPlaceHolder_tbxTelephone") && !browser.TextBoxByIdExists("ctl00_MasterMainContentPlaceHolder_tbxOtherThanProperName"))
                    return new PageCallback(Policy);
                else if (browser.LinkByIdExists("ctl00_MasterMessagePlaceHolder_lnkSubmitUnderwriting") && browser.SpanByTextExists("Quote Summary"))
                    return new PageCallback(UnderwritingTab);
                else if ((browser.TextBoxByIdExists("ctl00_MasterMainContentPlaceHolder_tbxTelephone") || browser.TextBoxByIdExists("ctl00_MasterMainContentPlaceHolder_tbxOtherThanProperName")) && browser.LinkByIdExists("ctl00_MasterMainContentHeaderPlaceHolder_lnkRate"))
                    return new PageCallback(Main);

                else
                {
                    // An open browser on an unrecognized page returns null with pageFound still
                    // true.
                    return null;
                }
            }
        }

        /// <summary>
        /// Types the user name and password and clicks the login link, stopping at the first step
        /// that reports "NoPage". The password call passes an extra "Password" argument that the
        /// user name call does not.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxUserId", userName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxPassword", password, LogFileName, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.LinkByIdClick("lnkLogin", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                return;

        }

        /// <summary>
        /// Loads five saved per-user choices from CarrierDefaults by name. Each lookup sits in its
        /// own try, so an exception in one clears only that use flag. A name with no saved entry
        /// yields null through the null-conditional access and leaves the flag true.
        /// </summary>
        protected override void GetDefaults()
        {
            try
            {
                TVCoverage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsTVCoverage")?.DefaultValue;
                useTVCoverage = true;
            }
            catch
            {
                useTVCoverage = false;

            }

            try
            {
                residenceGlassCoverage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsGlassCoverage")?.DefaultValue;
                useGlassCoverage = true;
            }
            catch
            {
                useGlassCoverage = false;

            }

            try
            {
                autoIncreaseLimits = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsIncreaseLimits")?.DefaultValue;
                useIncreaseOfLimits = true;
            }
            catch
            {
                useIncreaseOfLimits = false;

            }

            try
            {

                roofCosmeticDamageCoverage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsRoofCosmetic")?.DefaultValue;
                useRoofCosmetic = true;
            }
            catch
            {
                useRoofCosmetic = false;

            }

            try
            {

                TVCoverageAmount = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsTVCoverageAmount")?.DefaultValue;
                useTVCoverageAmount = true;
            }
            catch
            {
                useTVCoverageAmount = false;
            }

        }



        /// <summary>
        /// Loads the carrier login, then derives every page value from the lead and client. It
        /// returns false only when hands-free mode has no user name or password, after recording a
        /// zero quote with result "Missing Login". The order matters: occupancy must exist before
        /// the DP coverage C override, and coverage A must be clamped by CheckCoveragesMax before
        /// the deductibles are worked out as percentages of it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Login Information
            CLI = LoginToolBox.GetCarrierLogins("Columbia Lloyds", QRGlobals.User.EmailAddress, "", handsFree);

            // A missing login record becomes empty strings so the emptiness check below handles
            // both cases the same way.
            if (CLI != null)
            {
                userName = CLI.Username;
                password = CLI.Password;
            }
            else
            {
                userName = "";
                password = "";
            }

            // Arms ScanForPage's first-run logic so the next scan either creates the site or deals
            // with a session that is already open.
            firstRun = true;

            if ((string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password)) && handsFree)
            {
                CreateZeroQuote("Missing Login Credentials.  Unable to quote at this time.");
                result = "Missing Login";
                return false;
            }

            if (ho.FormType.Contains("HO"))
                HO = true;

            if (ho.FormType.Contains("DP"))
                DP = true;

            farm = ho.underwriting.FarmAnimals;
            bankruptcy = ho.underwriting.Bankruptcy;
            foreclosure = ho.underwriting.Foreclosure;
            forSale = ho.underwriting.ForSale;

            // The animals check also counts farm animals, which row 3 of underwriting already
            // answers from the farm flag.
            if (ho.StructureType.Contains("Townhouse") || ho.StructureType == "Apartment" || ho.StructureType == "Condo")
                dwellingUW = true;

            if (ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals || ho.underwriting.DogWithBiteHistory)
                unnacceptableAnimals = true;

            if (ho.UsageType == "Seasonal" || ho.UsageType == "Secondary")
                secondary = true;

            if (ho.StructureType == "Triplex" || ho.StructureType == "Quadplex")
                triplex = true;

            underConstruction = ho.UnderConstruction;

            // Any business value other than "No" or blank counts as a business on premises.
            if (ho.BusinessOnPremises != "No" && !String.IsNullOrWhiteSpace(ho.BusinessOnPremises))
                business = true;

            boardingHouse = ho.underwriting.RoommatesBoarders;
            felony = ho.underwriting.Conviction;

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            //FIXED 2/3/2021 GENERIC CHANGE - CLIENT WILL AUTOMATICALLY RESET TO 30 DAYS PRIOR TO OVER 30 DAYS. 
            // PUSH TO 30 DAYS OUT ON POLICY EFFECTIVE DATE
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
            {
                // Example: if the helper reports 45 days, the date becomes today plus 30 days,
                // written as MM/dd/yyyy.
                DateTime now = DateTime.Now;
                now = now.AddDays(30);
                policyEffectiveDate = now.ToString("MM/dd/yyyy");
            }

            fireStation = GetFireStation(ho.FireStation);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            // Digits only, so formatting characters in the client's phone number do not reach the
            // telephone box.
            phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
            occupancy = GetUsageType(ho.UsageType);
            wallConstruction = GetConstruction(ho.Construction);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageB = CF.GetNumbersOnly(ho.CoverageB);
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // For DP the lead's coverage C is replaced: tenant-occupied gets 1000 and
            // owner-occupied gets 15000. HO keeps the lead's value.
            coverageCOffPremises = "";
            if (DP && occupancy == "TENANT OCCUPIED")
                coverageC = "1000";
    else if (DP && occupancy == "OWNER OCCUPIED")
                coverageC = "15000";

            coverageD = CF.GetNumbersOnly(ho.CoverageD);
            // Clamping runs before the deductible mapping, so a $4,000 wind deductible on a lead
            // with $250,000 coverage A is measured against 200000, giving 2% and "2.0%".
            CheckCoveragesMax();
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);

            // Both deductibles receive the clamped coverage A string, not the lead's original
            // value.
            windHail = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);

            if (!String.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance))
                lawOrd = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);

            if (ho.WaterBackup)
                waterDamage = GetWaterBackupAmount(ho.WaterBackupAmount);

            //Add defaults in Run Setings Form and Carrier Menu for handsfree to add these defaults (request of Agency when added)
            if (handsFree)
            {
                // In hands-free mode no dialogs are shown, so blank choices become "No"; the later
                // Yes checks then leave those endorsements off. TVCoverageAmount gets no such
                // default.
                if (string.IsNullOrWhiteSpace(TVCoverage))
                    TVCoverage = "No";

                if (string.IsNullOrWhiteSpace(residenceGlassCoverage))
                    residenceGlassCoverage = "No";

                if (string.IsNullOrWhiteSpace(roofCosmeticDamageCoverage))
                    roofCosmeticDamageCoverage = "No";

                if (string.IsNullOrWhiteSpace(autoIncreaseLimits))
                    autoIncreaseLimits = "No";
            }

            return true;
        }

        /// <summary>
        /// Starts a new quote from the search page. The first "New" link is used for HO and the
        /// second for every other form. The handler then waits while the new quick-quote control is
        /// still present, or until quoting moves on or is cancelled. It always returns an empty
        /// string.
        /// </summary>
        private string Policy()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName);
            if (!PolicyVisited)
            {
                PolicyVisited = true;
                // Click New Policy
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
                if (HO)
                {
                    if (browser.LinkByTextAndIndexClick("New", 0, "Highlight", "NoRegex") == "NoPage")
                        return "";
                }
                else
                {
                    if (browser.LinkByTextAndIndexClick("New", 1, "Highlight", "NoRegex") == "NoPage")
                        return "";
                }

                // Waits for the click to take effect so the next scan sees the quote form and not
                // this page again.
                while (browser.ControlByIdExistsUsingJQuery(@"../pages/CLDFQuickQuote.aspx?ObjectType=Q&CLDFid=NEW") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills the applicant, location, property, coverage and endorsement fields once, rates the
        /// quote, reports any rule violation, starts the policy and runs underwriting. An early
        /// "NoPage" return leaves MainVisited set, so the form is not filled again. Every visit
        /// ends by reading the total premium and, if it is not "$0.00", passing it to GetQuote.
        /// </summary>
        private string Main()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant & Property Info Page", LogFileName);

            if (!MainVisited)
            {
                MainVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Coverage Start Date", LogFileName);
                if (browser.TextBoxByIdSetValue("tbxQuoteEffDate", policyEffectiveDate, "Highlight") == "NoPage")
                    return "";

                if (HO)
                    tempID = "tbxInsuredName";
                else
                    tempID = "tbxOtherThanProperName";

                infoBox.Update(browser.SafehWnd(), "Setting Applicant Name", LogFileName);
                // The applicant name is typed as the client's first and last name joined by a
                // single space.
                if (browser.TextBoxByIdSetValue(tempID, (client.NameFirst + " " + client.NameLast), "Highlight") == "NoPage")
                    return "";

                if (HO)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Telephone", LogFileName);
                    if (browser.TextBoxByIdSetValue("tbxTelephone", phoneNumber, "Highlight") == "NoPage")
                        return "";
                }
                else
                {
                    //DP Only Additional Inputs.
                    if (occupancy == "TENANT OCCUPIED")
                    {
                        //Do not put on policy if zero or not tenant occupied as it will show increase in premium on options.
                        if (ho.CoverageE != "$0" && ho.CoverageF != "$0")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Liability Coverage", LogFileName);
                            if (browser.CheckBoxByIdCheck("cbxCL_TDP_LIAB") == "NoPage")
                                return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Coverage E Liability", LogFileName);
                            // These two lists receive the same mapped text as the HO liability
                            // lists, for example "100,000" and "1,000".
                            if (browser.SelectListByIdSetBySelection("ddlCL_TDP_LIAB_LiabilityLimit", coverageE, "Highlight") == "NoPage")
                                return "NoPage";

                            infoBox.Update(browser.SafehWnd(), "Setting Coverage F Medical Payments", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlCL_TDP_LIAB_MedPayLimit", coverageF, "Highlight") == "NoPage")
                                return "NoPage";

                        }
                    }

                    //If customer input option to increase replacement cost, then select option
                    if (ho.IncreaseReplacementCostOnDwelling)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Liability Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck("cbxCL_TDP_AIL") == "NoPage")
                            return "";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("tbxZipCode", ho.Zip, "Highlight") == "NoPage")
                    return "";

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                // The search uses the zip code to fill the city list, so it has to come before the
                // city is selected.
                if (browser.LinkByIdClick("lnkBtnSearch", "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // Partial, upper-case match, so the lead's city only has to be contained in one of
                // the site's city entries.
                if (browser.SelectListByIdSetBySelectionPartialMatch("ddlCities", ho.City.ToUpper(), "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                //Columbia Lloyds added county in May of 2023
                if (browser.SelectListByIdGetSelection("ddlCounties") == "Select One")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("ddlCounties", ho.County.ToUpper(), "Highlight") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("tbxAddress", ho.Address, "Highlight") == "NoPage")
                    return "";

                // Protection classes 9 and 10 are the only ones that tick the unprotected box.
                if (ho.ProtectionClass == "9" || ho.ProtectionClass == "10")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unprotected?", LogFileName);
                    if (browser.CheckBoxByIdCheck("cbxUnprotected", "Highlight") == "NoPage")
                        return "";

                }

                if (ho.WithinCityLimits)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limit?", LogFileName);
                    if (browser.CheckBoxByIdCheck("cbxCityLimit", "Highlight") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Miles to Fire Department", LogFileName);

                if (browser.SelectListByIdSetBySelection("ddlMilesFromFireStation", fireStation, "Highlight") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Miles to Fire Hydrant", LogFileName);

                if (browser.SelectListByIdSetBySelection("ddlFeetFromFireHydrant", fireHydrant, "Highlight") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (browser.TextBoxByIdSetValue("tbxYearBuilt", ho.YearBuilt, "Highlight") == "NoPage")
                    return "";

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);

                // This call passes an extra "Change" argument that the other list selections here
                // do not.
                if (browser.SelectListByIdSetBySelection("ddlConstructionType", wallConstruction, "Highlight", "Change") == "NoPage")
                    return "NoPage";

                // The site may refuse brick right after the construction is chosen. For example, a
                // lead with "Solid Brick" maps to "BRICK", the site shows its refusal, the list is
                // set to "BRICK VENEER" and a note is added to both the quote description and the
                // quote messages.
                if (browser.SpanByIdExists("ctl00_lblMessageBar"))
                {
                    string sMessageError = (browser.SpanByIdGetText("ctl00_lblMessageBar"));
                    if (sMessageError == "Brick construction requires underwriting approval. Please select another type or contact us directly.")
                    {
                        addDesc += "Brick construction requires underwriting approval. Construction set to Brick Veneer on quote.";
                        pqMessages += $"Brick construction requires underwriting approval. Construction set to Brick Veneer on quote. Contact carrier directly to change to Brick.\r\n\r\n";
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Construction Type to Brick Veneer", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlConstructionType", "BRICK VENEER", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                    }

                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);

                if (browser.SelectListByIdSetBySelection("ddlRoofType", roofMaterial, "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                // SetHOCoverages and SetDPCoverages use different field ids; their return values
                // are not checked here, so a "NoPage" inside them only stops their remaining
                // fields.
                if (HO)
                {
                    SetHOCoverages();
                }
                else
                {
                    SetDPCoverages();
                }

                // In manual mode this can open up to four dialogs before the quote is rated.
                SetEndorsements();

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate This Button", LogFileName);
                    if (browser.LinkByIdClick("ctl00_MasterMainContentHeaderPlaceHolder_lnkRate", "Highlight") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Rate This", LogFileName, true);
                    // In manual mode this waits for the agent to rate the quote. It reattaches
                    // every second, and it stops when the summary appears, the browser is
                    // closed, or quoting moves on.
                    while (!browser.SpanByTextExists("Quote Summary") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        browser.AttachToPageByURL("agentree.com", 1, true);

                        if (browser.Exists)
                            CF.WaitUsingTicks(1);
                        else
                            return "";
                    }
                    if (QRGlobals.NextSite || QRGlobals.CancelQuoting)
                        return "";
                }
                CheckForError();

                infoBox.Update(browser.SafehWnd(), "Clicked Start Policy", LogFileName);
                // UnderwritingTab is called directly instead of waiting for the next scan, because
                // insurable has to be known before this method continues.
                if (browser.LinkByTextClick("Start Policy", "Highlight") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
                UnderwritingTab();
                // A closed browser skips this block, so a run the agent ended by hand does not add
                // an underwriting zero quote.
                if (!insurable && browser.Exists)
                {
                    addDesc += "The Risk or Applicant does not qualify for a policy with Columbia Lloyds Insurance Company";
                    if (handsFree)
                    {
                        CreateZeroQuote("Risk does not meet underwriting guidelines");
                        result = "Risk Invalid";
                        browser.LinkByTextClick("Log Out", "No Regex");
                        browser.Close();
                    }
                    else
                    {
                        CreateZeroQuote("Risk does not meet underwriting guidelines");
                        infoBox.Update(browser.SafehWnd(), "Close " + CarrierName + " site to continue with next quote.", LogFileName, true);
                    }

                    return "";
                }
            }
            // Runs on every visit, including after the form fill, so the premium is picked up once
            // the site shows a non-zero total.
            if (browser.TableCellByIdGetText("lblTotalPremium", "Highlight") != "$0.00")
                GetQuote();

            return "";
        }

        /// <summary>
        /// Reads the business-rule message span, where an empty result means no violation. A
        /// violation always records a zero quote with the site's text. Hands-free mode marks the
        /// run invalid with result "Error" and closes the browser. Manual mode polls once a tick
        /// until the site reports a successful insert or update, the browser is gone, or quoting
        /// moves on.
        /// </summary>
        private void CheckForError()
        {
            var spanWithClassErrorResult = browser.SpanByClassGetText("BusinessRuleViolationMessageText");
            if (spanWithClassErrorResult != "")
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), spanWithClassErrorResult, LogFileName);
                    CreateZeroQuote(spanWithClassErrorResult);
                    result = "Error";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), spanWithClassErrorResult, LogFileName);
                    CreateZeroQuote(spanWithClassErrorResult);
                    infoBox.Update(browser.SafehWnd(), "Verify and Fix errors or Close Columbia Lloyds site to continue with next quote", LogFileName, true);
                    // Read once before the loop so that a success message already on the page ends
                    // the wait at once.
                    var spanWithClassSuccess = browser.SpanByClassGetText("NotificationMessageText");
                    // This waits until the agent fixes the error and the site reports a successful
                    // insert or update, the site is closed, or quoting moves on.
                    while (!spanWithClassSuccess.Contains("Successfully Inserted") && !spanWithClassSuccess.Contains("Successfully Updated") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        browser.AttachToPageByURL("agentree.com", 1, true);
                        if (!browser.Exists)
                            break;
                        spanWithClassSuccess = browser.SpanByClassGetText("NotificationMessageText");
                        CF.WaitUsingTicks(1);
                    }
                }

            }
        }

        /// <summary>
        /// Fills the DP form: occupancy, dwelling limit, wind and hail deductible, contents limit
        /// and the other-perils deductible, stopping at the first "NoPage". The DP form takes no B,
        /// D, E or F limits here.
        /// </summary>
        private string SetDPCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Occupacy", LogFileName);

            if (browser.SelectListByIdSetBySelection("ddlOccupancy", occupancy, "Highlight") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage A Dwelling", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxDwellingLimit", coverageA, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Deductible (Wind & Hail)", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlDed_Dwelling", windHail, "Highlight") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage C Personal Property", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxContentsLimit", coverageC, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Deductible (Other)", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlDed_Contents", allOtherPerils, "Highlight") == "NoPage")
                return "NoPage";

            return "";
        }

        /// <summary>
        /// Fills the HO form's six coverage limits and both deductibles. A to D are typed as digit
        /// strings, E and F are picked by option text, and the method stops at the first step that
        /// reports "NoPage".
        /// </summary>
        private string SetHOCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Coverage A Dwelling", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxLimitsDwelling", coverageA, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage B Other Structures", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxLimitsOtherStructures", coverageB, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage C Personal Property", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxLimitsPersonalProperty", coverageC, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage D Loss Of Use", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxLimitsLossOfUse", coverageD, "Highlight") == "NoPage")
                return "";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage E Liability", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlLimitsLiability", coverageE, "Highlight") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Coverage F Medical Payments", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlLimitsMedicalPayments", coverageF, "Highlight") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Deductible (Wind & Hail)", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlDed1", windHail, "Highlight") == "NoPage")
                return "NoPage";

            infoBox.Update(browser.SafehWnd(), "Setting Deductible (Other)", LogFileName);
            if (browser.SelectListByIdSetBySelection("ddlDed2", allOtherPerils, "Highlight") == "NoPage")
                return "NoPage";

            return "";
        }

        /// <summary>
        /// Applies the optional endorsements in a fixed order. Glass, law and ordinance, and water
        /// damage apply to both forms; automatic increase of limits, TV and antenna, and roof
        /// cosmetic exclusion apply to HO only. A choice with no saved default is asked for in a
        /// dialog unless hands-free. Ticking "always use" saves the answer for this user and
        /// carrier.
        /// </summary>
        private string SetEndorsements()
        {
            if (!useGlassCoverage && !handsFree)
            {
                FormFixComboBox yesNoForm = new FormFixComboBox(0, 0);
                yesNoForm = null;

                infoBox.Update(browser.SafehWnd(), "Add Residence Glass Coverage?", LogFileName, true);

                // CB is the shared combo-box dialog, rebuilt for each question and cleared when
                // the question is done.
                CB = new FormFixComboBox(0, 0);
                CB.txtMessage.Text = "Would you like to Add Residence Glass Coverage";
                CB.cboComboBox.DataSource = yesNoList;
                CB.lblEntry.Text = "";
                CB.cboComboBox.SelectedItem = "No";
                CB.TopMost = true;
                CB.ShowDialog();
                residenceGlassCoverage = CB.cboComboBox.Text;

                if (CB.chkbxAlwaysUse.Checked == true)
                {
                    List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>();

                    // Reuses the Id of the saved default with the same name when one exists, or 0
                    // when there is none.
                    lstCarrierDefaults.Add(new CarrierDefault
                    {
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Carrier_Id = Carrier_Id,
                        DefaultName = "ColumbiaLloydsGlassCoverage",
                        DefaultValue = CB.cboComboBox.Text,
                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsGlassCoverage")?.Id ?? 0
                    });

                    QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                }
                CB = null;
            }

            // Only the exact text "Yes" adds the coverage; HO and DP use different checkbox ids
            // for it.
            if (residenceGlassCoverage == "Yes")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Residence Glass Coverage", LogFileName);
                if (HO)
                {
                    if (browser.CheckBoxByIdCheck("cbxHO105") == "NoPage")
                        return "";
                }
                else
                {
                    if (browser.CheckBoxByIdCheck("cbxTDP009") == "NoPage")
                        return "";
                }
            }

            if (!String.IsNullOrWhiteSpace(lawOrd))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Increased Costs Of Construction - Building Laws", LogFileName);

                if (HO)
                {
                    // The checkbox result is not checked here; only the percentage selection can
                    // end the method early.
                    browser.CheckBoxByIdCheck("cbxHO135", "Highlight");

                    if (browser.SelectListByIdSetBySelection("ddlHO135IncreasePercent", lawOrd, "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    browser.CheckBoxByIdCheck("cbxTDP026", "Highlight");

                    if (browser.SelectListByIdSetBySelection("ddlTDP026IncreasePercent", lawOrd, "Highlight") == "NoPage")
                        return "NoPage";
                }
            }

            // waterDamage was set only when the lead asked for water backup, so a blank value
            // leaves this endorsement off.
            if (!String.IsNullOrWhiteSpace(waterDamage))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Water Damage Policy Limit Coverage Endorsement", LogFileName);

                if (HO)
                {
                    browser.CheckBoxByIdCheck("cbxCL_HOA_WD", "Highlight");

                    if (browser.SelectListByIdSetBySelection("ddlCL_HOA_WD_Limit", waterDamage, "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    browser.CheckBoxByIdCheck("cbxCL_TDP_WD", "Highlight");

                    if (browser.SelectListByIdSetBySelection("ddlCL_TDP_WD_Limit", waterDamage, "Highlight") == "NoPage")
                        return "NoPage";
                }
            }


            if (HO)
            {

                if (!useIncreaseOfLimits && !handsFree)
                {
                    //Ask amount we could not find any limits when we tried to fix this, need to investigate.            
                    FormFixComboBox yesNoForm = new FormFixComboBox(0, 0);
                    yesNoForm = null;

                    infoBox.Update(browser.SafehWnd(), "Add Automatic Increase of Limits?", LogFileName, true);

                    CB = new FormFixComboBox(0, 0);
                    CB.txtMessage.Text = "Would you like to Add Automatic Increase of Limits?";
                    CB.cboComboBox.DataSource = IncreaseLimitsPercentages;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    autoIncreaseLimits = CB.cboComboBox.Text;

                    if (CB.chkbxAlwaysUse.Checked == true)
                    {
                        List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>();

                        lstCarrierDefaults.Add(new CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "ColumbiaLloydsIncreaseLimits",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsIncreaseLimits")?.Id ?? 0
                        });

                        QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                    }
                    CB = null;
                }

                // Example: "4%" ticks the checkbox and selects "4%"; null, blank or "No" leaves
                // the endorsement off.
                if (!string.IsNullOrWhiteSpace(autoIncreaseLimits) && autoIncreaseLimits != "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Automatic Increase of Limits", LogFileName);
                    if (browser.CheckBoxByIdCheck("cbxCL_HOA_AIL") == "NoPage")
                        return "";
                    if (browser.SelectListByIdSetBySelection("HOA_AIL_IncreasePercent", autoIncreaseLimits, "Highlight") == "NoPage")
                        return "";
                }

                if (!useTVCoverage && !handsFree)
                {
                    FormFixComboBox yesNoForm = new FormFixComboBox(0, 0);
                    yesNoForm = null;

                    infoBox.Update(browser.SafehWnd(), "Add Television and Radio Antenna Coverage?", LogFileName, true);

                    CB = new FormFixComboBox(0, 0);
                    CB.txtMessage.Text = "Would you like to Add Television and Radio Antenna Coverage?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    TVCoverage = CB.cboComboBox.Text;

                    if (CB.chkbxAlwaysUse.Checked == true)
                    {
                        List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>();

                        lstCarrierDefaults.Add(new CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "ColumbiaLloydsTVCoverage",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsTVCoverage")?.Id ?? 0
                        });

                        QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                    }
                    CB = null;
                }

                if (TVCoverage == "Yes")
                {
                    // The amount dialog does not depend on hands-free mode; it opens whenever the
                    // saved amount default could not be read.
                    if (!useTVCoverageAmount)
                    {
                        GetTVCoverageAmount();
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Television And Radio Antenna", LogFileName);
                    if (browser.CheckBoxByIdCheck("cbxHO120") == "NoPage")
                        return "";

                    if (browser.TextBoxByIdSetValue("tbxHO120Limit", TVCoverageAmount, "Highlight") == "NoPage")
                        return "";
                }


                if (!useRoofCosmetic && !handsFree)
                {
                    FormFixComboBox yesNoForm = new FormFixComboBox(0, 0);
                    yesNoForm = null;

                    infoBox.Update(browser.SafehWnd(), "Add Exclusion of Cosmetic Damage to Roof Coverings Caused by Hail?", LogFileName, true);

                    CB = new FormFixComboBox(0, 0);
                    CB.txtMessage.Text = "Would you like to Add Exclusion of Cosmetic Damage to Roof Coverings Caused by Hail?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    roofCosmeticDamageCoverage = CB.cboComboBox.Text;

                    if (CB.chkbxAlwaysUse.Checked == true)
                    {
                        List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>();

                        lstCarrierDefaults.Add(new CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "ColumbiaLloydsRoofCosmetic",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ColumbiaLloydsRoofCosmetic")?.Id ?? 0
                        });

                        QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                    }
                    CB = null;
                }

                // Only the exact text "Yes" adds the exclusion.
                if (roofCosmeticDamageCoverage == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exclusion Of Cosmetic Damage To Roof Coverings Caused By Hail", LogFileName);
                    if (browser.CheckBoxByIdCheck("cbxHO145") == "NoPage")
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Asks the agent for the TV and antenna limit and normalizes it. Text that int.TryParse
        /// rejects becomes "1000", and a parsed value above 10000 becomes "10000". For example
        /// "12,000" contains a comma, fails to parse and becomes "1000", while "15000" becomes
        /// "10000".
        /// </summary>
        private void GetTVCoverageAmount()
        {
            infoBox.Update(browser.SafehWnd(), "Television and Radio Antenna Coverage Amount", LogFileName, true);

            FormFixEntry changeEntry = new FormFixEntry(new string[] { "" });
            changeEntry.txtMessage.Text = "Please Enter Television and Radio Antenna Coverage Amount (Max is 10,000): ";
            changeEntry.lblEntry.Text = "Amount:";
            changeEntry.TopMost = true;
            changeEntry.ShowDialog();
            TVCoverageAmount = changeEntry.txtEntry.Text;
            changeEntry = null;

            try
            {
                //Reset to 1000 if not numerical or 10000 if above max...
                int n;
                if (int.TryParse(TVCoverageAmount, out n))
                {
                    if (n > 10000)
                        TVCoverageAmount = "10000";
                }
                else
                {
                    TVCoverageAmount = "1000";
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Answers the underwriting questions, submits them and decides insurability. The question
        /// table is found by the text of the vacancy question, two ancestors up, and each row's
        /// answer comes from GetUnderwritingAnswers by row number. An exception anywhere in the
        /// table work abandons the remaining rows. If the back link appears after submitting, the
        /// risk is insurable and the handler clicks back and then Cancel; otherwise an open browser
        /// means the risk was not accepted.
        /// </summary>
        private string UnderwritingTab()
        {
            try
            {
                IWebElement table = null;

                if (browser is AutomateChrome x)
                {
                    IWebElement SystemRec = x._driver.FindElement(By.XPath("//td[contains(text(), 'Is any covered Dwelling currently vacant or unoccupied?')]"));

                    // The question cell's parent is its row, and that row's parent is the table
                    // whose rows are counted.
                    IWebElement parentx = x.Parent(SystemRec, 1, "*");
                    table = x.Parent(parentx, 1, "*");
                }

                // Adding one lets the loop run from 1 through the row count. For example, 20 rows
                // give rows = 21 and row values 1 to 20, each reading row index row - 1.
                int rows = table.FindElements(By.TagName("tr")).Count + 1;

                for (int row = 1; row < rows; row++)
                {
                    
                    // Runs for every row, but the answer is used only when the row has three
                    // cells.
                    GetUnderwritingAnswers(row);

                    // The row list is fetched again on every pass rather than reused, so each pass
                    // sees the table as it is after the previous selection.
                    IWebElement thisRow = table.FindElements(By.TagName("tr"))[row-1];
                    ReadOnlyCollection<IWebElement> cols = thisRow.FindElements(By.TagName("td"));
                    if (cols.Count == 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting " + cols[2].Text, LogFileName);
                        // Dropdown ids carry the 1-based row number, which ties the numbers in
                        // GetUnderwritingAnswers to the site's question order.
                        browser.SelectListByIdSetBySelection("ctl00_MasterMessagePlaceHolder_ddlUWQuestion" + row, yesNo, "Highlight");
                        CF.WaitUsingTicks(.1);

                    }

                }
            }
            catch
            { }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                // "NoWait" returns at once so that a script dialog raised by the click can be
                // closed below.
                if (browser.LinkByIdClick("lnkSubmitUnderwriting", "Highlight", "NoWait") == "NoPage")
                    return "NoPage";
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // Waits while the submit link is still present, closing any script dialog that would
            // block the page.
            while (browser.LinkByIdExists("ctl00_MasterMessagePlaceHolder_lnkSubmitUnderwriting") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                }
            }

            if (browser.LinkByIdExists("ctl00_MasterMessagePlaceHolder_lnkback1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                insurable = true;

                infoBox.Update(browser.SafehWnd(), "Getting Premium...", LogFileName);
                // Leaves the underwriting summary; the short pause and the Cancel click that
                // follow are needed before the premium page can be read.
                if (browser.LinkByIdClick("lnkback1", "Highlight", "NoWait") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(0.5);

                if (browser.LinkByTextClick("Cancel", "Highlight", "NoWait") == "NoPage")
                    return "NoPage";
            }
            else if (browser.Exists)
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting Not Accepted", LogFileName);
                insurable = false;
            }
            return "";
        }

        /// <summary>
        /// Maps a 1-based question row to "Yes", "No" or "N/A". The default is "No". Rows 3, 4, 5,
        /// 6, 10 and 13 follow the farm, bankruptcy, foreclosure, for-sale, animal and boarder
        /// flags, rows 18 and 19 both follow the felony flag, row 14 is always "Yes" and row 20 is
        /// always "N/A". The row numbers do not overlap, so at most one rule applies; for example,
        /// row 4 with bankruptcy set gives "Yes" and row 7 gives "No".
        /// </summary>
        private void GetUnderwritingAnswers(int row)
        {
            yesNo = "No";

            if (row == 3 && farm)
                yesNo = "Yes";
            if (row == 4 && bankruptcy)
                yesNo = "Yes";
            if (row == 5 && foreclosure)
                yesNo = "Yes";
            if (row == 6 && forSale)
                yesNo = "Yes";

            if (row == 10 && unnacceptableAnimals)
                yesNo = "Yes";

            if (row == 13 && boardingHouse)
                yesNo = "Yes";

            if (row == 14)
                yesNo = "Yes"; //Do you have any business use for Fireworks can only write yes/yes not retail write no/yes.

            if ((row == 18 || row == 19) && felony)
                yesNo = "Yes";

            if (row == 20)
                //Experience has show manual UW card is required for this. no way to tell on the page. 
                yesNo = "N/A";
        }

        /// <summary>
        /// Reads the reference number, effective date and total premium into PQ, then the coverages
        /// shown on the page. A non-blank premium is reduced to numbers and a decimal point, and
        /// the quote is created. Hands-free mode then logs out, closes the browser and waits while
        /// the URL still contains the substring checked below. Both modes then wait for the summary
        /// to go away. Any exception ends the method with an empty result.
        /// </summary>
        private string GetQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Quote", LogFileName);
            try
            {
                theQuote = "";

                pid = browser.TableCellByIdGetText("lblReference", "Highlight");
                PQ.EffectiveDate = browser.TextBoxByIdGetValue("tbxQuoteEffDate", "Highlight");
                theQuote = browser.TableCellByIdGetText("lblTotalPremium", "Highlight");
                // Runs before the quote is created, so PQ already holds the coverages the site
                // accepted when CreateQuote is called.
                GetCurrentCoverages();

                if (!string.IsNullOrWhiteSpace(theQuote))
                {
                    wo = CF.GetNumbersAndDecimalOnly(theQuote);

                    PQ.PolicyId = pid;
                    PQ.PremiumText = wo;

                    if (handsFree)
                    {
                        //Need to close because it logs it out, better to close, create x date, then reopen if next quote...
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Clicking Logout", LogFileName);
                        browser.LinkByIdClick("ctl00_lbtnLogout", "NoRegEx", "Highlight");
                        browser.WaitForComplete(10);
                        browser.Close();

                        while (browser.GETURL().ToLower().Contains("hoaic"))
                            CF.WaitUsingTicks(.1);

                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        // In manual mode CreateQuote runs after the prompt, so the agent can
                        // adjust the description before the entry is added.
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Logout and close " + CarrierName + " to continue with next quote", LogFileName, true);
                    }
                }

                try
                {
                    // Blocks until the summary page is left, or quoting moves on or is cancelled,
                    // so the next scan does not read the same premium again.
                    while (browser.SpanByTextExists("Quote Summary") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                catch
                {
                }

            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Clamps the limits to the site's ranges. A above 200000 becomes 200000 and adds a quote
        /// message; HO A below 20000 becomes 20000 and DP A below 10000 becomes 10000. B and D are
        /// capped at 2000000, and C at 2000000 for HO or 50000 otherwise. A value Int32.Parse
        /// cannot read, such as an empty or over-long string, throws and skips every check after
        /// it.
        /// </summary>
        private void CheckCoveragesMax()
        {
            try
            {
                if (Int32.Parse(coverageA) > 200000)
                {
                    coverageA = "200000";
                    pqMessages += $"Coverage A was reduced to carrier's max of $200,000\n\n";
                }

                if (HO)
                {
                    // Example: HO coverage A "15000" becomes "20000", and no message is added for
                    // this raise.
                    if (Int32.Parse(coverageA) < 20000)
                    {
                        coverageA = "20000";
                    }
                }

                if (DP)
                {
                    if (Int32.Parse(coverageA) < 10000)
                    {
                        coverageA = "10000";
                    }
                }

                if (Int32.Parse(coverageB) > 2000000)
                {
                    coverageB = "2000000";
                }

                if (HO)
                {
                    if (Int32.Parse(coverageC) > 2000000)
                    {
                        coverageC = "2000000";
                    }
                }
                else
                {
                    if (Int32.Parse(coverageC) > 50000)
                    {
                        coverageC = "50000";
                    }
                }

                if (Int32.Parse(coverageD) > 2000000)
                {
                    coverageD = "2000000";
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rental is the only tenant-occupied case; every other value, including null or an unknown
        /// usage, is treated as owner-occupied.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return ("OWNER OCCUPIED");
                case "Rental":
                    return ("TENANT OCCUPIED");
            }

            return ("OWNER OCCUPIED");
        }

        /// <summary>
        /// Age in whole years, worked out as the current year minus the year parsed from the text.
        /// </summary>
        private int GetAgeOfHomeNum(string YearBuilt)
        {
            int year = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - year;
        }

        /// <summary>
        /// Maps the lead's construction text to the site's wall types. Mixed masonry at 50% or 67%
        /// counts as "FRAME". The 75% mix and any unlisted value fall through to "BRICK", which can
        /// trigger the brick refusal that Main turns into "BRICK VENEER".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    return "BRICK";
                case "Asbestos":
                    return "ASBESTOS CLAD & STUCCO";
                case "Aluminum Siding":
                case "Frame":
                case "Frame - Stucco":
                case "Logs":
                case "Hardiplank Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "FRAME";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "BRICK VENEER";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "FRAME";
                case "Masonry 75% - Frame 25%":
                    break;

            }

            return "BRICK";

        }

        /// <summary>
        /// Maps the lead's roof material to the site's roof option text; "Rubber", "Other" and any
        /// unlisted value become "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Superior Construction w/Poured Concrete":
                    return "Fiber Cement/Concrete";
                case "Wood Shingle":
                    return "Wood";
                case "Architectural Shingles":
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "Composition Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile (Concrete or Clay)";
                case "Metal":
                    return "Aluminum";
                case "Tar and Gravel":
                    return "Tar &amp; Gravel(Built-up)";
                case "Poured Concrete":
                    return "Fiber Cement/Concrete";
                case "Rolled Roofing":
                    return "Roll Roofing";
                case "Rubber":
                case "Other":
                    return "Other";
            }

            return "Other";

        }

        /// <summary>
        /// Maps the lead's liability limit to one of two options: "$0", "$100,000" and unlisted
        /// values give "100,000", and $200,000 through $1,000,000 give "300,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "100,000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "300,000";
            }
            return "100,000";
        }

        /// <summary>
        /// Only "$0" gives the "500" option; every other value, listed or not, gives "1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "500";
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "1,000";
            }

            return "1,000";
        }

        /// <summary>
        /// A dollar deductible is turned into a percent of coverage A and rounded up to the next
        /// allowed tier of 2, 2.5, 3, 4 or 5 percent. For example, $5,000 on 200000 is 2.5 and
        /// gives "2.5%", and $7,000 is 3.5 and gives "4.0%". Percent inputs are mapped directly,
        /// with "Excluded", "1%" and "2%" giving "2.0%" and "10%" giving "5.0%". Any other value
        /// gives "2.0%".
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            // Only show deductible options available based on the policy limits of coverage A.
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double covAD = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100);

                if (covAD <= 2)
                    return "2.0%";
                else if (covAD <= 2.5)
                    return "2.5%";
                else if (covAD <= 3)
                    return "3.0%";
                else if (covAD <= 4)
                    return "4.0%";
                else
                    return "5.0%";
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                    case "1%":
                    case "2%":
                        return "2.0%";
                    case "3%":
                        return "3.0%";
                    case "4%":
                        return "4.0%";
                    case "5%":
                    case "10%":
                        return "5.0%";
                }
            }

            return "2.0%";
        }

        /// <summary>
        /// DP uses fixed dollar options: the listed percentages and amounts up to $500 give "$500",
        /// $1,000 to $5,000 give "$1,000", and anything else gives "$500". HO uses the same percent
        /// tiers as the wind deductible for dollar amounts; for example, $1,000 on 100000 is 1 and
        /// gives "2.0%". A percent input on HO always gives "2.0%".
        /// </summary>
        private string GetAOPDeductible(string Submitted, string CovA)
        {
            // Dev is missing most deductible options, might been fixed in newer template, but if we could not choose a data deductible (since it is percent)
            //choose .5 percent above since it is not inclusive of the amount, unlike wind/hail option.

            if (DP)
            {
                switch (Submitted)
                {
                    case "1%":
                    case "2%":
                    case "5%":
                    case "$100":
                    case "$250":
                    case "$500":
                        return "$500";
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                        return "$1,000";
                }

                return "$500";
            }

            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double covAD = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100);
                if (covAD <= 2)
                    return "2.0%";
                else if (covAD <= 2.5)
                    return "2.5%";
                else if (covAD <= 3)
                    return "3.0%";
                else if (covAD <= 4)
                    return "4.0%";
                else
                    return "5.0%";
            }
            else
                return "2.0%";
        }

        /// <summary>
        /// A blank or unlisted distance is treated as within five miles; only "More than 5 Miles"
        /// selects the farther option.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "0 to 5 Miles";
                case "More than 5 Miles":
                    return "6 to 10 Miles";
            }

            return "0 to 5 Miles";
        }

        /// <summary>
        /// Blank and "Within 1000 Feet" both give the nearest option. A null or unlisted value
        /// matches no case, including the empty-string case, and gives the middle option "501 To
        /// 1,000 Feet".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "0 To 500 Feet";
                case "More than 1000 Feet":
                    return "Over 1,000 Feet";
            }

            return "501 To 1,000 Feet";
        }

        /// <summary>
        /// "25%" and "50%" both give "25%", and any other non-blank value gives "10%"; the
        /// translator calls this only for non-blank input.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "10%":
                    return "10%";
                case "25%":
                case "50%":
                    return "25%";
            }

            return "10%";
        }

        /// <summary>
        /// Rounds the lead's water backup amount to one of three site limits. Blank and "$2,000"
        /// give "$2,500", "$5,000" is kept, $10,000 through $50,000 give "$10,000", and unlisted
        /// values give "$2,500".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$10,000";
            }

            return "$2,500";
        }

        /// <summary>
        /// Handles an unrecognized page: hands-free mode marks the run invalid, records a zero
        /// quote and closes the browser, while manual mode asks the agent to keep going by hand.
        /// </summary>
        private void WebsiteLost()
        {
            // If page cannot be found, send a qrItem object with message back to calling program.
            if (handsFree)
            {
                valid = false;
                CreateZeroQuote("An error has occured and BelmeRo was not able to recognize the site.");
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "Page not recognized. Closing Site.", LogFileName);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Page not recognized, continue quote by hand until correct page is found.", LogFileName, true);
            }
        }

        #region GetCurrentCoverages

        /// <summary>
        /// Reads back the limits the site actually holds, so the stored quote shows clamped values
        /// and not the lead's. HO reads all six limits from the page. DP reads A and C from the
        /// page, takes B and D from the lead, and reads E and F from the tenant liability lists
        /// only when tenant-occupied, otherwise "$0". Deductibles are copied from the lead, and
        /// other perils is then passed through DeductibleFormatter.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (HO)
            {
                PQ.CoverageA = browser.TextBoxByIdGetValue("tbxLimitsDwelling", "Highlight");
                PQ.CoverageB = browser.TextBoxByIdGetValue("tbxLimitsOtherStructures", "Highlight");
                PQ.CoverageC = browser.TextBoxByIdGetValue("tbxLimitsPersonalProperty", "Highlight");
                PQ.CoverageD = browser.TextBoxByIdGetValue("tbxLimitsLossOfUse", "Highlight");
                PQ.CoverageE = browser.SelectListByIdGetSelection("ddlLimitsLiability", "Highlight");
                PQ.CoverageF = browser.SelectListByIdGetSelection("ddlLimitsMedicalPayments", "Highlight");
                PQ.AllOtherPerils = ho.AllOtherPerilsDeductible; //Shows as 2.0% need to convert to calculated $$$
                PQ.WindHailDeductible = ho.WindHailDeductible;   //Shows as 2.0% need to convert to calculated $$$
            }
            else
            {
                PQ.CoverageA = browser.TextBoxByIdGetValue("tbxDwellingLimit", "Highlight");
                PQ.CoverageB = ho.CoverageB;
                PQ.CoverageC = browser.TextBoxByIdGetValue("tbxContentsLimit", "Highlight");
                PQ.CoverageD = ho.CoverageD;

                //DP 3 coverages if landlord property.  match what is on policy if tenant occupied.
                if (occupancy == "TENANT OCCUPIED")
                {
                    PQ.CoverageE = browser.SelectListByIdGetSelection("ddlCL_TDP_LIAB_LiabilityLimit", "Highlight");
                    PQ.CoverageF = browser.SelectListByIdGetSelection("ddlCL_TDP_LIAB_MedPayLimit", "Highlight");
                }
                else
                {
                    PQ.CoverageE = "$0";
                    PQ.CoverageF = "$0";

                }

                PQ.AllOtherPerils = ho.AllOtherPerilsDeductible; //Shows as 2.0% need to convert to calculated $$$
                PQ.WindHailDeductible = ho.WindHailDeductible;   //Shows as 2.0% need to convert to calculated $$$

            }

            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);

        }
        #endregion

        #region OpenPolicy

        /// <summary>
        /// Reopens a saved quote by its reference number. A reference containing "H" uses the
        /// second "Search" link and any other uses the fourth. The reference is then typed and
        /// searched without waiting, and any step that reports "NoPage" ends the method.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Search button", LogFileName);

            if (PolicyID.Contains("H"))
            {
                if (browser.LinkByTextAndIndexClick("Search", 1, "Highlight", "NoRegex") == "NoPage")
                    return;
            }
            else
            {
                if (browser.LinkByTextAndIndexClick("Search", 3, "Highlight", "NoRegex") == "NoPage")
                    return;
            }

            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
            if (browser.TextBoxByIdSetValue("tbxReferenceNo", PolicyID) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search button", LogFileName);
            if (browser.LinkByIdClick("lnkBtnSearch", "NoWait") == "NoPage")
                return;
        }
        #endregion
    }
}
